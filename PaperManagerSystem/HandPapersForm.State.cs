/*
 * Static state shared by the manual paper wizard: connection settings, per-type knowledge-point
 * maps, per type-and-difficulty tallies and the lists of chosen types. Because these collections
 * are static, they outlive a single form instance. HandPapersForm_FormClosed clears only some of
 * them, and the wizard pages clear and refill the others as the user moves forward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CourseManagerSystem;
using Common;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;

namespace PaperManagerSystem
{
    public partial class HandPapersForm : Form
    {
        /// <summary>
        /// Maps a template display name to its file path; GetFileName clears and refills it on
        /// every call.
        /// </summary>
        static Dictionary<string, string> DicStyle = new Dictionary<string, string>();
        //数据服务类
        static string serverName = Common.GlobalConstants.ServerName;
        /// <summary>
        /// Connection settings are copied once, when the class is first used, so later changes to
        /// GlobalConstants do not reach dataService.
        /// </summary>
        static string databaseName = Common.GlobalConstants.DBaseName;
        static string userName = Common.GlobalConstants.UserName;
        static string password = Common.GlobalConstants.Password;
        /// <summary>
        /// Holds the knowledge-point codes for each question type. BindCheckQues rebuilds it with
        /// an empty list per ordered type, and button2_Click_1 removes a code after looking up its
        /// name.
        /// </summary>
        public static Dictionary<string, List<String>> QuestionKnowCodeDic = new Dictionary<string, List<string>>();
        //试题类型和次数 用于限制
        public static Dictionary<string, int> QuesDic = new Dictionary<string, int>();
        //试题类型和知识点 的input
        public static Dictionary<string, List<string>> QuesAndKnowDictionary = new Dictionary<string, List<string>>();
        //总试题数
        private static int QuesTotal = 0;
        /// <summary>
        /// Counts stored as text. BtnLookStruct_Click fills them just before the structure preview
        /// opens: the number of checked types and the sum of the set counts.
        /// </summary>
        public static string OneQuesCount = null;
        public static string SmallQuesCount = null;
        //试题类型和试题 已入筐
        public static Dictionary<string, int> SelectQuesDic = new Dictionary<string, int>();
        //已经选择的题型
        public static List<string> SelectQuesList = new List<string>();
        //已经保存的题型
        public static List<string> LastQuesTypeList = new List<string>();


        public class QuesTpye
        {
            CheckBox _itemCbx;
            public CheckBox ItemCbx
            {
                get { return _itemCbx; }
                set { _itemCbx = value; }
            }
            string _quesname;
            public string QuesName
            {
                get { return _quesname; }
                set { _quesname = value; }
            }

        }
    }
}
