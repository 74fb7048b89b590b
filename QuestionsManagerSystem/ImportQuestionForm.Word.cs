/*
 * Word-automation part of the import form: preparing a paper and splitting question keys into
 * title numbers. CheckDocumentReName quits any Word instance already held without saving and
 * copies the chosen file into the temp folder. ReadPaper then opens that copy in a new, visible
 * Word instance, hooks Word's events to handlers on this form and resets the insert formats and
 * Index. The two calls must run in that order, since ReadPaper opens PaperCopy and ignores its own
 * argument.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 打开试卷：提取时要从文档中剪切，所以打开的是试卷的副本
    /// </summary>
    public partial class ImportQuestionForm
    {
        /// <summary>
        /// Set by CheckDocumentReName and read by ReadPaper.
        /// </summary>
        private string PaperCopy;

        /// <summary>
        /// 关掉上一份试卷，把所选试卷复制成临时目录中的副本；复制不了时提示并返回 false
        /// </summary>
        private bool CheckDocumentReName(string path)
        {
            if (_wordApplication != null)
            {
                object o_false = false;
                Microsoft.Office.Interop.Word.Application word = _wordApplication;
                // Passing false as the first argument tells Word to quit without saving, so edits
                // to the previous copy are discarded.
                word.Quit(ref o_false, ref Nothing, ref Nothing);
                _wordApplication = null;
            }
            // The copy keeps the original file name behind a fixed prefix, and copying with
            // overwrite means reopening a paper replaces the earlier copy; papers with the same
            // file name from different folders share this path.
            PaperCopy = Path.Combine(Path.GetTempPath(), "导入_" + Path.GetFileName(path));
            try
            {
                File.Copy(path, PaperCopy, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法打开试卷：" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在 Word 中打开试卷副本并显示，接上 Word 的事件，设定插入标记所用的字体
        /// </summary>
        private void ReadPaper(string path)
        {
            _wordApplication = new ApplicationClass();
            _wordApplication.WindowActivate += new ApplicationEvents4_WindowActivateEventHandler(_wordApplication_WindowActivate);
            _wordApplication.WindowBeforeDoubleClick += new ApplicationEvents4_WindowBeforeDoubleClickEventHandler(_wordApplication_WindowBeforeDoubleClick);
            _wordApplication.DocumentBeforeClose += new ApplicationEvents4_DocumentBeforeCloseEventHandler(_wordApplication_DocumentBeforeClose);
            _wordApplication.DocumentBeforeSave += new ApplicationEvents4_DocumentBeforeSaveEventHandler(_wordApplication_DocumentBeforeSave);
            object file = PaperCopy;
            _wordDocument = _wordApplication.Documents.Open(ref file, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            _wordApplication.Visible = true;
            // Answer and tag formats are set up identically: 10.5 pt, bold and red.
            AnswerFormat = new TextFormat();
            AnswerFormat.Font.Size = 10.5f;
            AnswerFormat.Font.Bold = 1;
            AnswerFormat.Font.Color = WdColor.wdColorRed;
            TagFormat = new TextFormat();
            TagFormat.Font.Size = 10.5f;
            TagFormat.Font.Bold = 1;
            TagFormat.Font.Color = WdColor.wdColorRed;
            // Reset for each newly opened paper.
            Index = 0;
        }

        /// <summary>
        /// 试题或答案的键中大标题号和小标题号（键为“大标题|小标题”）
        /// </summary>
        private string Section(string key)
        {
            // The key is split at the first bar, with the bar kept in the first part; without a
            // bar IndexOf gives -1, so the first part is empty and the whole key is searched for
            // the second title. Each title pattern is sliced to drop CutPattern's length from the
            // front and 15 characters from the end, and a part with no match contributes an empty
            // string, so the result is | when neither matches.
            int bar = key.IndexOf('|');
            Match first = Regex.Match(key.Substring(0, bar + 1), FirstTitlePattern.Substring(CutPattern.Length, FirstTitlePattern.Length - (CutPattern.Length + 15)));
            Match second = Regex.Match(key.Substring(bar + 1), SecondTitlePattern.Substring(CutPattern.Length, SecondTitlePattern.Length - (CutPattern.Length + 15)));
            return first.Value + "|" + second.Value;
        }
    }
}
