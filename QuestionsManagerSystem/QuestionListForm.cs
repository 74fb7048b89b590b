/*
 * Lets the user check imported questions and store them under one chosen column, type and
 * difficulty. Load fills the three combos, rewrites each question's Mono-written RTF through
 * MonoRtf and lists it with a plain-text preview, and selecting a row shows its content and
 * answer. The Question objects are the caller's own and Load overwrites their Content and Answer,
 * so the rewritten RTF is what gets shown and saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 导入的试题列表：查看每题的内容和答案，选好栏目、题型、难度后把勾选的试题存入题库
    /// </summary>
    public partial class QuestionListForm : Form
    {
        protected DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// The caller's list itself; each item is also kept in its list row's Tag.
        /// </summary>
        private List<Question> Questions;

        public QuestionListForm(List<Question> questions, ImportQuestionForm importForm)
        {
            InitializeComponent();
            Questions = questions;
            Owner = importForm;
        }

        private void QuestionListForm_Load(object sender, EventArgs e)
        {
            AddQuestionForm.FillDic(dataService, cbxType, "题型");
            AddQuestionForm.FillDic(dataService, cbxDifficulty, "题型难度");
            // Only rows with COL_NRM_ISKNOWLEDGE 否 count as columns; each 12-character top-level
            // entry is followed by its own 18-character children, so the list reads parent,
            // children, next parent.
            DataTable dt = dataService.GetDataTable("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_ORDERNO");
            foreach (DataRow dr in dt.Rows)
            {
                DicItem bar = new DicItem();
                bar.Code = dr["COL_NRM_CODE"].ToString();
                bar.Name = dr["COL_NRM_NAME"].ToString();
                cbxColumn.Items.Add(bar);
                List<IDataParameter> paras = new List<IDataParameter>();
                paras.Add(new SqlParameter("@COL_NRM_PARENTID", bar.Code));
                DataTable dt2 = dataService.GetDataTable("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 18 and COL_NRM_ISKNOWLEDGE = '否' and COL_NRM_PARENTID = @COL_NRM_PARENTID order by COL_NRM_ORDERNO", paras);
                foreach (DataRow dr2 in dt2.Rows)
                {
                    DicItem child = new DicItem();
                    child.Code = dr2["COL_NRM_CODE"].ToString();
                    // A child shows with its parent's name before a full-width slash, e.g. parent
                    // 数学 and child 代数 give 数学／代数.
                    child.Name = bar.Name + "／" + dr2["COL_NRM_NAME"].ToString();
                    cbxColumn.Items.Add(child);
                }
            }
            if (cbxColumn.Items.Count > 0) cbxColumn.SelectedIndex = 0;
            RichTextBox box = new RichTextBox();
            foreach (Question ques in Questions)
            {
                ques.Content = MonoRtf(ques.Content);
                ques.Answer = MonoRtf(ques.Answer);
                box.Rtf = ques.Content;
                ListViewItem item = new ListViewItem(ques.QuestionID);
                item.SubItems.Add(box.Text.Replace("\n", " "));
                item.Checked = true;
                item.Tag = ques;
                lvwQuestions.Items.Add(item);
            }
            if (lvwQuestions.Items.Count > 0) lvwQuestions.Items[0].Selected = true;
        }

        private void lvwQuestions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwQuestions.SelectedItems.Count == 0) return;
            Question ques = (Question)lvwQuestions.SelectedItems[0].Tag;
            rtbContent.Rtf = ques.Content;
            // Cleared first so a question without an answer does not keep showing the previous
            // answer.
            rtbAnswer.Clear();
            if (!string.IsNullOrEmpty(ques.Answer)) rtbAnswer.Rtf = ques.Answer;
        }

        /// <summary>
        /// 保存勾选的试题
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbxColumn.SelectedItem == null || cbxType.SelectedItem == null || cbxDifficulty.SelectedItem == null)
            {
                MessageBox.Show("请选择栏目、题型和难度。");
                return;
            }
            string bar = ((DicItem)cbxColumn.SelectedItem).Code;
            DateTime now = DateTime.Now;
            RichTextBox box = new RichTextBox();
            int count = 0;
            foreach (ListViewItem item in lvwQuestions.CheckedItems)
            {
                Question ques = (Question)item.Tag;
                box.Rtf = ques.Content;
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append("Insert Into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM,COL_NRM_TYPE,COL_NRM_RTFCONTENT,COL_NRM_TEXTCONTENT,COL_NRM_ANSWER,");
                cmdText.Append("COL_NRM_DIFFICULTY,COL_NRM_KNOWLEDGELIST,COL_NRM_OWNER,COL_NRM_COL_QuesAddress,COL_NRM_CREATEDATE,COL_NRM_UPLOAD,");
                cmdText.Append("COL_NRM_ONEBARNAME,COL_NRM_TWOBARNAME,COL_NRM_Year,COL_NRM_key) values (@COL_NRM_QUESNUM,@COL_NRM_TYPE,");
                // Knowledge list, owner, source and key are stored empty and the upload flag as
                // '0'; the upload form later sets it to '1'.
                cmdText.Append("@COL_NRM_RTFCONTENT,@COL_NRM_TEXTCONTENT,@COL_NRM_ANSWER,@COL_NRM_DIFFICULTY,'','','',@COL_NRM_CREATEDATE,'0',");
                cmdText.Append("@COL_NRM_ONEBARNAME,@COL_NRM_TWOBARNAME,@COL_NRM_Year,'')");
                List<IDataParameter> listParams = new List<IDataParameter>();
                // 编号取保存时刻，每题递增一毫秒，不会重号
                listParams.Add(new SqlParameter("@COL_NRM_QUESNUM", now.AddMilliseconds(count).ToString("yyyyMMddHHmmssfff")));
                listParams.Add(new SqlParameter("@COL_NRM_TYPE", ((DicItem)cbxType.SelectedItem).Code));
                listParams.Add(new SqlParameter("@COL_NRM_RTFCONTENT", ques.Content));
                listParams.Add(new SqlParameter("@COL_NRM_TEXTCONTENT", box.Text));
                listParams.Add(new SqlParameter("@COL_NRM_ANSWER", ques.Answer ?? ""));
                listParams.Add(new SqlParameter("@COL_NRM_DIFFICULTY", ((DicItem)cbxDifficulty.SelectedItem).Code));
                // The creation date comes from the imported question, while COL_NRM_Year gets the
                // save time itself.
                listParams.Add(new SqlParameter("@COL_NRM_CREATEDATE", GlobalConstants.GetDateTimeFormat(ques.CreateDate)));
                // ONEBARNAME always gets the first 12 characters; TWOBARNAME gets the whole code
                // only for an 18-character sub-column, else an empty string.
                listParams.Add(new SqlParameter("@COL_NRM_ONEBARNAME", bar.Substring(0, 12)));
                listParams.Add(new SqlParameter("@COL_NRM_TWOBARNAME", bar.Length > 12 ? bar : ""));
                listParams.Add(new SqlParameter("@COL_NRM_Year", now));
                // count grows by what ExcuteCommand returns and is both the shown total and the
                // millisecond offset of the next number; with one row per insert, the third
                // question gets now plus 2 ms.
                count += dataService.ExcuteCommand(cmdText.ToString(), listParams);
            }
            MessageBox.Show("保存了" + count + "个试题！");
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Mono 的 RichTextBox 把非 ASCII 字符写成 \' 加上不定位数的十六进制码（如 \'4E00），
        /// 它自己也读不回。这里改写成 RTF 的 \uN，位数不明时取常见的字符。
        /// </summary>
        private static string MonoRtf(string rtf)
        {
            // RTF from other writers, and null, come back untouched.
            if (rtf == null || !rtf.Contains("generator Mono RichTextBox")) return rtf;
            // Up to four hex digits are taken, so digits of the following text may be caught too;
            // the loop tries the longest reading first.
            return Regex.Replace(rtf, @"\\'([0-9A-F]{2,4})", delegate (Match m)
            {
                string hex = m.Groups[1].Value;
                for (int k = hex.Length; k >= 2; k--)
                {
                    int c = Convert.ToInt32(hex.Substring(0, k), 16);
                    if (k == 4 ? c >= 0x2000 && c < 0x3400 || c >= 0x4E00 && c < 0xA000 || c >= 0xAC00 && c < 0xD800 || c >= 0xF900 : k == 3 ? c >= 0x100 && c < 0x530 : c >= 0x80)
                        return @"\u" + (short)c + "?" + hex.Substring(k);
                }
                // When no reading fits, the match stays as it was.
                return m.Value;
            });
        }
    }
}
