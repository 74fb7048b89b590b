/*
 * Lets the user give a score to each question of the paper being built. The grid shows a read-only
 * header row for each question type, followed by that type's questions. The questions come from
 * the automatic or the manual paper form, chosen by ChooseQuestionForm.CreatPaperType. ShowTotal
 * recomputes the header sums and the grand total on load and after every edit. BtnOK_Click
 * validates the scores, then rewrites the two static dictionaries, which outlive the dialog and
 * seed the grid the next time it opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    /// <summary>
    /// 设置分数：每道试题一个分数（QuesScoreDic，按试题编号），大题的分数为其试题分数之和
    /// （BigQuesScoreDic，按题型名称）。0 表示不标分数。
    /// </summary>
    public partial class PaperStructScore : Form
    {
        /// <summary>
        /// Static, so scores survive between dialog instances. This dictionary is keyed by question
        /// number; the one below is keyed by question type name.
        /// </summary>
        public static Dictionary<string, int> QuesScoreDic = new Dictionary<string, int>();
        public static Dictionary<string, int> BigQuesScoreDic = new Dictionary<string, int>();
        string oneTitle;
        string twoTitle;

        /// <summary>
        /// Null titles become empty strings so the Contains checks in the load handler do not
        /// throw.
        /// </summary>
        public PaperStructScore(string oneTitle, string twoTitle)
        {
            InitializeComponent();
            this.oneTitle = oneTitle ?? "";
            this.twoTitle = twoTitle ?? "";
        }

        private void PaperStructScore_Load(object sender, EventArgs e)
        {
            int bignum = 1;
            // 自动出卷打开时用自动出卷的试题
            Dictionary<string, List<string>> quesNumList = ChooseQuestionForm.CreatPaperType == "自动出卷" ? AutoPapersForm.quesNumList : HandPapersForm.quesNumList;
            foreach (string type in quesNumList.Keys)
            {
                string big = oneTitle.Contains("一") ? Arabic_Numerals_Convert.Chinese_Numerals(bignum)
                    : oneTitle.Contains("I") ? Arabic_Numerals_Convert.ToRoman_Numerals(bignum) : bignum.ToString();
                int row = DgvScore.Rows.Add(big + "、" + type, "", BigQuesScoreDic.ContainsKey(type) ? BigQuesScoreDic[type].ToString() : "0");
                DgvScore.Rows[row].ReadOnly = true;
                // A non-null Tag is what ShowTotal and BtnOK_Click use to tell header rows from
                // question rows.
                DgvScore.Rows[row].Tag = type;
                DgvScore.Rows[row].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                int smallnum = 1;
                foreach (string num in quesNumList[type])
                {
                    // Question numbering restarts at 1 within each type, and a question with no
                    // stored score starts at 0.
                    DgvScore.Rows.Add(smallnum + ".", num, QuesScoreDic.ContainsKey(num) ? QuesScoreDic[num].ToString() : "0");
                    smallnum++;
                }
                bignum++;
            }
            ShowTotal();
        }

        /// <summary>大题分数与总分随试题分数更新；非整数分数返回 false。</summary>
        private bool ShowTotal()
        {
            int total = 0;
            DataGridViewRow big = null;
            int bigScore = 0;
            // Rows are read in order, so each header's sum is written only when the next header or
            // the end of the grid is reached. For example, header A, questions scored 3 and 5,
            // then header B gives A the value 8.
            foreach (DataGridViewRow row in DgvScore.Rows)
            {
                if (row.Tag != null)
                {
                    if (big != null) big.Cells["Score"].Value = bigScore.ToString();
                    big = row;
                    bigScore = 0;
                    continue;
                }
                int score;
                // An empty, non-integer or negative cell returns false at once. Headers already
                // passed keep their new sums, and the total label is not updated.
                if (!int.TryParse(Convert.ToString(row.Cells["Score"].Value), out score) || score < 0) return false;
                bigScore += score;
                total += score;
            }
            if (big != null) big.Cells["Score"].Value = bigScore.ToString();
            lblTotal.Text = "总分：" + total + "（试卷总分 " + (ChooseQuestionForm.CreatPaperType == "自动出卷" ? AutoPapersForm._Paperscore : HandPapersForm._Paperscore) + "）";
            return true;
        }

        private void DgvScore_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!ShowTotal())
            {
                MessageBox.Show("请输入整数分数！");
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!ShowTotal())
            {
                MessageBox.Show("请输入整数分数！");
                return;
            }
            // Clearing first drops entries for questions that are no longer in the grid.
            QuesScoreDic.Clear();
            BigQuesScoreDic.Clear();
            foreach (DataGridViewRow row in DgvScore.Rows)
            {
                // Parsing cannot fail here: ShowTotal has just checked every question cell and
                // written every header sum as an integer.
                int score = int.Parse(row.Cells["Score"].Value.ToString());
                if (row.Tag != null)
                    BigQuesScoreDic[row.Tag.ToString()] = score;
                else
                    QuesScoreDic[row.Cells["QuesNum"].Value.ToString()] = score;
            }
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
