using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

using WordApplication = Microsoft.Office.Interop.Word.ApplicationClass;
using WordDocument = Microsoft.Office.Interop.Word.DocumentClass;
using DocumentPerview = Microsoft.Office.Interop.Word.DocumentClass;
using System.Data.OleDb;
using System.Collections;
using System.Runtime;
namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷模板类型
    /// </summary>
    public enum PaperTemplateType
    {
        /// <summary>
        /// A3几纯(不要密封线)
        /// </summary>
        A3_无密封线,

        /// <summary>
        /// A3几纯(有密封线)
        /// </summary>
        A3_有密封线,

        /// <summary>
        /// A4几纯(不要密封线)
        /// </summary>
        A4_无密封线,

        /// <summary>
        /// A4几纯(有密封线)
        /// </summary>
        A4_有密封线,
    }

    /// <summary>
    /// 字符串枚举器。
    /// </summary>
    public interface IEnumerator
    {
        /// <summary>
        /// 当前元素
        /// </summary>
        string Current
        {
            get;
        }

        /// <summary>
        /// 移到下一个元素。
        /// </summary>
        /// <returns></returns>
        bool MoveNext();

        /// <summary>
        /// 重置到初始位置。
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// 前后缀符号。
    /// </summary>
    public interface IMark
    {
        /// <summary>
        /// 前缀符号
        /// </summary>
        string LeftMark
        {
            get;
            set;
        }

        /// <summary>
        /// 后缀符号
        /// </summary>
        string RightMark
        {
            get;
            set;
        }

        /// <summary>
        /// 是否需要前后缀符号。
        /// </summary>
        bool IsNeeded
        {
            // Read-only; implementers decide from their own state whether AppendMark should add
            // anything.
            get;
        }

        /// <summary>
        /// 自动加前后缀符号。
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        string AppendMark(string Source);
    }



    /// <summary>
    /// 序号类型
    /// </summary>
    public enum SerialNumberType
    {
        //-- 罗马大写(含括号)
        Roman_Numerals_WithBrackets,

        //-- 罗马大写(无括号)
        Roman_Numerals_WithoutBrackets,

        //-- 阿拉伯(含括号)
        Arabic_Numerals_WithBrackets,

        //-- 阿拉伯(无括号)
        Arabic_Numerals_WithoutBrackets,

        //-- 中文小写(含括号)
        Chinese_Numerals_WithBrackets,

        //-- 中文小写(无括号)
        Chinese_Numerals_WithoutBrackets
    }

    /// <summary>
    /// 分数与标题前后关系
    /// </summary>
    public enum ScoreTitleRelation
    {
        None,

        ScoreBeforeTitle,

        TitleBeforeScore
    }

}
