/*
 * Runs a wizard that builds an exam paper automatically. Page one collects the paper's settings
 * and the question types in the order they were ticked. Page two gives each type a set of
 * knowledge points. Page three shows how many bank questions exist for each type and difficulty,
 * then draws the requested counts at random into quesNumList. The final page reads quesNumList to
 * show the paper structure, adjust questions, set scores, generate Word files and save. State
 * passes between pages, and to the other dialogs, through public static fields, and FormClosed
 * clears several of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystem
{
    /// <summary>
    /// 自动出卷：试卷信息和题型、各题型的知识点、各题型各难度的题数，再从题库中随机抽题；
    /// 最后一页同手动出卷：试卷结构、编辑试卷、设置分数、预览和保存。对话框读写下面的静态成员。
    /// </summary>
    public partial class AutoPapersForm : Form
    {
        /// <summary>
        /// Total paper score entered on page one; static so other forms can read it.
        /// </summary>
        public static string _Paperscore;
        /// <summary>
        /// Number of question types in quesNumList, as a string; written only by GetCount.
        /// </summary>
        public static string OneQuesCount = null;
        public static string SmallQuesCount = null;
        /// <summary>
        /// Maps each type to how many questions were drawn for it; rebuilt by GetCount.
        /// </summary>
        public static Dictionary<string, int> SelectQuesDic = new Dictionary<string, int>();
        /// <summary>
        /// Selected types in tick order; page one fills it and GetCount rebuilds it from
        /// quesNumList's keys.
        /// </summary>
        public static List<string> SelectQuesList = new List<string>();
        /// <summary>
        /// Maps each difficulty name to a count; InitDiffDic resets every count to 0, and GetCount
        /// tallies the drawn questions into it.
        /// </summary>
        public static Dictionary<string, int> QuesDiffDic = new Dictionary<string, int>();
        /// <summary>
        /// Maps each type to the knowledge codes used as the LIKE filter in GetBankQuestions.
        /// </summary>
        public static Dictionary<string, List<string>> QuestionKnowCodeDic = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps each type to the question numbers drawn for it; it drives structure, adjustment,
        /// generation and saving.
        /// </summary>
        public static Dictionary<string, List<string>> quesNumList = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps each type to the knowledge texts shown in lbxQuesSelectKnow; duplicates are dropped
        /// in BtnEnter_Click.
        /// </summary>
        public static Dictionary<string, List<string>> QuesAndKnowDictionary = new Dictionary<string, List<string>>();

        /// <summary>
        /// Page-one values, captured only after validation passes.
        /// </summary>
        string _paperName, _FpaperName, _paperStyle, _oneTitle, _twoTitle, _testtime;
        DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// A single instance shared by every draw in wizardPage3.
        /// </summary>
        Random random = new Random();

        public AutoPapersForm()
        {
            InitializeComponent();
            ChooseQuestionForm.CreatPaperType = "自动出卷";
        }

        private void wizard1_Load(object sender, EventArgs e)
        {
            foreach (string name in GetDicNames("题型")) lvwQuesType.Items.Add(name);
            foreach (string name in GetDicNames("一级编号")) cbxOneNumber.Items.Add(name);
            foreach (string name in GetDicNames("二级编号")) cbxTwoNumber.Items.Add(name);
            foreach (string name in GetDicNames("试卷模板")) cbxPaperStyle.Items.Add(name);
            // Each dictionary category must return at least one name; with an empty combo,
            // SelectedIndex = 0 throws ArgumentOutOfRangeException.
            cbxPaperStyle.SelectedIndex = 0;
            cbxOneNumber.SelectedIndex = 0;
            cbxTwoNumber.SelectedIndex = 0;
        }

        /// <summary>
        /// 字典中一类的各项名称，按编号排序。
        /// </summary>
        private List<string> GetDicNames(string ParentName)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ps.Add(new SqlParameter("@name", ParentName));
            StringBuilder sb = new StringBuilder();
            // Keeps entries whose 12-character order number starts with the named entry's order
            // number, which makes the order number a hierarchical prefix.
            sb.Append("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where len(COL_NRM_ORDERNO) = 12 and COL_NRM_ORDERNO like");
            sb.Append(" (select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = @name)+'%' order by COL_NRM_ORDERNO");
            List<string> names = new List<string>();
            foreach (DataRow row in dataService.GetDataTable(sb.ToString(), ps).Rows)
            {
                names.Add(row[0].ToString());
            }
            return names;
        }

        /// <summary>
        /// 题型顺序即勾选的顺序。
        /// </summary>
        private void lvwQuesType_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The Contains check keeps a type from being listed twice if the event fires again for
            // an item that is already checked.
            if (e.Item.Checked && !lbxCheckQuesType.Items.Contains(e.Item.Text))
            {
                lbxCheckQuesType.Items.Add(e.Item.Text);
            }
            else if (!e.Item.Checked)
            {
                lbxCheckQuesType.Items.Remove(e.Item.Text);
            }
        }

        private void wizardPage1_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            int number;
            // On any failure the page is set back to wizardPage1, so the wizard stays on it. The
            // parsed numbers are discarded; score and time are kept as text.
            if (tbxPaperName.Text == "")
            {
                MessageBox.Show("未输入试卷标题！");
                e.Page = wizardPage1;
            }
            else if (!int.TryParse(tbxScore.Text, out number))
            {
                MessageBox.Show("请输入整数分数！");
                e.Page = wizardPage1;
            }
            else if (!int.TryParse(txtTestTime.Text, out number))
            {
                MessageBox.Show("请输入整数时间！");
                e.Page = wizardPage1;
            }
            else if (lbxCheckQuesType.Items.Count == 0)
            {
                MessageBox.Show("未选择题型！");
                e.Page = wizardPage1;
            }
            else
            {
                _paperName = tbxPaperName.Text;
                _FpaperName = textBox1.Text;
                _Paperscore = tbxScore.Text;
                _testtime = txtTestTime.Text;
                _paperStyle = cbxPaperStyle.Text;
                _oneTitle = cbxOneNumber.Text;
                _twoTitle = cbxTwoNumber.Text;
                // 已为题型选好的知识点保留
                SelectQuesList.Clear();
                lbxSelectQues.Items.Clear();
                foreach (object item in lbxCheckQuesType.Items)
                {
                    string type = item.ToString();
                    SelectQuesList.Add(type);
                    lbxSelectQues.Items.Add(type);
                    if (!QuestionKnowCodeDic.ContainsKey(type)) QuestionKnowCodeDic.Add(type, new List<string>());
                    if (!QuesAndKnowDictionary.ContainsKey(type)) QuesAndKnowDictionary.Add(type, new List<string>());
                }
                // Selecting index 0 raises lbxSelectQues_SelectedIndexChanged, which lists the
                // first type's knowledge points. At least one type exists because of the check
                // above.
                lbxSelectQues.SelectedIndex = 0;
            }
        }

        private void lbxSelectQues_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbxQuesSelectKnow.Items.Clear();
            if (lbxSelectQues.SelectedItem == null) return;
            string type = lbxSelectQues.SelectedItem.ToString();
            // Tells the knowledge dialog which type it is editing, through its static field.
            PaperChooseKnowledge.SelectQuestionType = type;
            foreach (string know in QuesAndKnowDictionary[type])
            {
                lbxQuesSelectKnow.Items.Add(know);
            }
        }

        /// <summary>
        /// 所选题型的知识点改为对话框中选中的；取消则不变。
        /// </summary>
        private void BtnEnter_Click(object sender, EventArgs e)
        {
            if (lbxSelectQues.SelectedItem == null)
            {
                MessageBox.Show("请选择题型！");
                return;
            }
            string type = lbxSelectQues.SelectedItem.ToString();
            PaperChooseKnowledge Frm = new PaperChooseKnowledge();
            // Snapshot of the codes taken before the dialog opens, so that a cancel can put back
            // whatever the dialog left in QuestionKnowCodeDic[type].
            List<string> codes = new List<string>(QuestionKnowCodeDic[type]);
            if (Frm.ShowDialog() != DialogResult.OK)
            {
                QuestionKnowCodeDic[type] = codes;
                return;
            }
            List<string> KnowList = new List<string>();
            foreach (CellInfo c in Frm.CellList)
            {
                if (!KnowList.Contains(c.Text)) KnowList.Add(c.Text);
            }
            // On OK only the display texts are written here; the codes are left as they stand
            // after the dialog.
            QuesAndKnowDictionary[type] = KnowList;
            // Called directly to refresh the visible list, because the selection did not change.
            lbxSelectQues_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 每个题型都要有知识点；然后列出各题型各难度在题库中可抽的题数。
        /// </summary>
        private void wizardPage2_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            foreach (string type in SelectQuesList)
            {
                // This check also means GetBankQuestions never builds an empty OR group for these
                // types.
                if (QuestionKnowCodeDic[type].Count == 0)
                {
                    MessageBox.Show("没有为'" + type + "'配置知识点");
                    e.Page = wizardPage2;
                    return;
                }
            }
            InitDiffDic();
            DataTable table = new DataTable();
            table.Columns.Add("QUES");
            table.Columns.Add("DIFF");
            table.Columns.Add("COUNT");
            foreach (string type in SelectQuesList)
            {
                foreach (string diff in QuesDiffDic.Keys)
                {
                    // One row, and one query, per type and difficulty; for example, 2 types and 3
                    // difficulties give 6 rows. Rows are added type by type, so rows of one type
                    // sit next to each other.
                    table.Rows.Add(type, diff, GetBankQuestions(type, diff).Count);
                }
            }
            DgvQuesType.DataSource = table;
        }

        private void InitDiffDic()
        {
            QuesDiffDic.Clear();
            foreach (string diff in GetDicNames("题型难度"))
            {
                QuesDiffDic.Add(diff, 0);
            }
        }

        /// <summary>
        /// 题库中该题型、该难度且含该题型任一所选知识点的试题编号。
        /// </summary>
        private List<string> GetBankQuestions(string type, string diff)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ps.Add(new SqlParameter("@type", type));
            ps.Add(new SqlParameter("@diff", diff));
            StringBuilder sb = new StringBuilder();
            sb.Append("select COL_NRM_QUESNUM from BIZ_NRM_QUESTIONS");
            sb.Append(" where COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = @type)");
            sb.Append(" and COL_NRM_DIFFICULTY = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = @diff) and (");
            List<string> codes = QuestionKnowCodeDic[type];
            for (int i = 0; i < codes.Count; i++)
            {
                // Builds "k0 or k1 or …", so a question matches if its knowledge list contains any
                // selected code.
                sb.Append((i == 0 ? "" : " or ") + "COL_NRM_KNOWLEDGELIST like @k" + i);
                // Each code is wrapped in bars, so it matches only a whole entry. For example, K1
                // matches "|K1|K2|" but not "|K10|".
                ps.Add(new SqlParameter("@k" + i, "%|" + codes[i] + "|%"));
            }
            sb.Append(") order by COL_NRM_QUESNUM");
            List<string> nums = new List<string>();
            foreach (DataRow row in dataService.GetDataTable(sb.ToString(), ps).Rows)
            {
                nums.Add(row[0].ToString());
            }
            return nums;
        }

        private void DgvQuesType_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Passes the type column's name to the shared merge routine; this relies on the
            // adjacent rows described in wizardPage2.
            HandPapersForm.MergeCells(DgvQuesType, e, "QuestionsType");
        }

        /// <summary>
        /// 检查设置的题数，再按题数从题库中随机抽题；题数超出题库则不抽。
        /// </summary>
        private void wizardPage3_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            // Commits a cell still being edited, so its value is read below.
            DgvQuesType.EndEdit();
            Dictionary<string, List<string>> picked = new Dictionary<string, List<string>>();
            foreach (string type in SelectQuesList)
            {
                picked.Add(type, new List<string>());
            }
            int total = 0;
            foreach (DataGridViewRow row in DgvQuesType.Rows)
            {
                string type = row.Cells["QuestionsType"].Value.ToString();
                string diff = row.Cells["DifficultLevel"].Value.ToString();
                // A blank cell counts as 0 questions. Anything else must parse as a non-negative
                // integer.
                string set = Convert.ToString(row.Cells["SetQuestionsCount"].Value).Trim();
                int count = 0;
                if (set != "" && (!int.TryParse(set, out count) || count < 0))
                {
                    MessageBox.Show("请输入整数！");
                    e.Page = wizardPage3;
                    return;
                }
                // Compared with the count shown on page three; the bank is then queried again to
                // draw from.
                if (count > int.Parse(row.Cells["QuestionsCount"].Value.ToString()))
                {
                    MessageBox.Show(type + "（" + diff + "）设定的题数超出了已有的题数");
                    e.Page = wizardPage3;
                    return;
                }
                List<string> bank = GetBankQuestions(type, diff);
                // Draws without replacement: each chosen number is removed from the bank, so no
                // question repeats. For example, a bank of 5 with count 2 picks an index in 0–4,
                // then an index in 0–3.
                for (int i = 0; i < count; i++)
                {
                    int index = random.Next(bank.Count);
                    picked[type].Add(bank[index]);
                    bank.RemoveAt(index);
                }
                total += count;
            }
            // At least one question must be drawn over all rows; a type may still end up with zero
            // questions.
            if (total == 0)
            {
                MessageBox.Show("未设置题数！");
                e.Page = wizardPage3;
                return;
            }
            quesNumList.Clear();
            foreach (string type in picked.Keys)
            {
                quesNumList.Add(type, picked[type]);
            }
            // 新抽的题，旧的 Word 文件不再用
            PaperCreate.WordPaperFileName = null;
            // Makes paper-only the default generation mode on the last page.
            RbnOnlyCreatPaper.Checked = true;
        }

        /// <summary>
        /// 试卷结构按已选的试题计数，编辑试卷之后也对。
        /// </summary>
        private void GetCount()
        {
            // Rebuilds the shared type list, per-type counts and difficulty tally from quesNumList
            // as it now stands.
            SelectQuesList.Clear();
            SelectQuesDic.Clear();
            InitDiffDic();
            int total = 0;
            foreach (string type in quesNumList.Keys)
            {
                SelectQuesList.Add(type);
                SelectQuesDic.Add(type, quesNumList[type].Count);
                foreach (string num in quesNumList[type])
                {
                    List<IDataParameter> ps = new List<IDataParameter>();
                    ps.Add(new SqlParameter("@num", num));
                    // One scalar query per question, mapping its difficulty code to the dictionary
                    // name.
                    object diff = dataService.ExcuteScalar("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = (select COL_NRM_DIFFICULTY from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = @num)", ps);
                    // A difficulty that is missing, or not among the configured names, is not
                    // tallied, but it still counts toward total.
                    if (diff != null && QuesDiffDic.ContainsKey(diff.ToString())) QuesDiffDic[diff.ToString()]++;
                    total++;
                }
            }
            OneQuesCount = quesNumList.Count.ToString();
            SmallQuesCount = total.ToString();
        }

        private void BtnLookStruct_Click(object sender, EventArgs e)
        {
            GetCount();
            PaperStructLook.PaperType = "Auto";
            PaperStructLook Frm = new PaperStructLook();
            Frm.ShowDialog();
        }

        private void BtnAdjust_Click(object sender, EventArgs e)
        {
            // Set again just before the dialog opens because the field is static and shared with
            // other forms.
            ChooseQuestionForm.CreatPaperType = "自动出卷";
            QuestionAdjustForm Adjust = new QuestionAdjustForm(quesNumList);
            Adjust.ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            PaperStructScore frm = new PaperStructScore(_oneTitle, _twoTitle);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("试卷题目分数设置完成！");
            }
            else
            {
                MessageBox.Show("未设置分数！");
            }
        }

        private void RbnCreatAnswerAndQues_CheckedChanged(object sender, EventArgs e)
        {
            // groupBox16 is enabled only in the combined question-and-answer mode, whose two
            // branches below also check RbnOneAnswerAfterQues or RbtAllAnswerAfterQues.
            this.groupBox16.Enabled = this.RbnCreatAnswerAndQues.Checked;
        }

        private void BtnLookPaper_Click(object sender, EventArgs e)
        {
            LookPaper(true);
        }

        /// <summary>
        /// 按所选方式生成 Word 文件；IsLook 为 true 时打开它。
        /// </summary>
        private void LookPaper(bool IsLook)
        {
            StringBuilder CodeList = new StringBuilder();
            foreach (List<string> nums in quesNumList.Values)
            {
                // Each number is quoted with its single quotes doubled, and a comma is left after
                // every item. For example, A1 and B'2 give "'A1','B''2',".
                foreach (string num in nums) CodeList.Append("'" + num.Replace("'", "''") + "',");
            }
            try
            {
                // The first checked mode in this chain decides what is generated. Paper modes copy
                // the template first, while answer-only modes do not.
                if (RbnCreateAnswerPaper.Checked)
                {
                    PaperAnswerCreat.CreateAnswerKard(quesNumList, _oneTitle, _twoTitle);
                    if (IsLook)
                        PaperCreate.OpenDocument(PaperAnswerCreat.AnswerFileName.ToString());
                }
                else if (RbnOnlyCreatPaper.Checked)
                {
                    HandPapersForm.CopyPaperStyle(_paperStyle);
                    PaperCreate.CreatPaper(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, CodeList, quesNumList);
                    if (IsLook)
                        PaperCreate.OpenDocument(PaperCreate.WordPaperFileName.ToString());
                }
                else if (RbnOnlyCreateAnswer.Checked)
                {
                    PaperAnswerCreat.CreateAnswerPaper(quesNumList, _oneTitle, _twoTitle);
                    if (IsLook)
                        PaperCreate.Look(PaperAnswerCreat.AnswerFileName.ToString());
                }
                else if (RbnCreatAnswerAndQues.Checked && RbnOneAnswerAfterQues.Checked)
                {
                    HandPapersForm.CopyPaperStyle(_paperStyle);
                    PaperCreate.CreatPaperContentAnswerAfterQuestion(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, CodeList, quesNumList);
                    if (IsLook)
                        PaperCreate.OpenDocument(PaperCreate.WordPaperFileName.ToString());
                }
                else if (RbnCreatAnswerAndQues.Checked && RbtAllAnswerAfterQues.Checked)
                {
                    HandPapersForm.CopyPaperStyle(_paperStyle);
                    PaperCreate.CreatPaperContentAnswerAfter(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, CodeList, quesNumList);
                    if (IsLook)
                        PaperCreate.OpenDocument(PaperCreate.WordPaperFileName.ToString());
                }
                else
                {
                    MessageBox.Show("请选择试卷生成模式！");
                }
            }
            catch
            {
                // Any exception during generation or opening leads to this call.
                PaperCreate.SearchWord();
            }
        }

        /// <summary>
        /// 还没有生成 Word 文件时先生成，再打开保存对话框。
        /// </summary>
        private void BtnAutoCreatPaper_Click(object sender, EventArgs e)
        {
            try
            {
                // Generates the paper only when no file name is recorded or the file is gone;
                // wizardPage3 clears the name after each new draw.
                if (PaperCreate.WordPaperFileName == null || !File.Exists(PaperCreate.WordPaperFileName.ToString()))
                {
                    LookPaper(false);
                }
                SavePaper Save = new SavePaper();
                Save.PaperFileName = PaperCreate.WordPaperFileName.ToString();
                Save.PaperName = _paperName;
                Save.PaperContent = SavePaper.GetPaperContent(quesNumList);

                PaperSaveDataBase Frm = new PaperSaveDataBase(Save);
                Frm.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 静态成员比窗体活得长，关闭时清空，下次打开从头开始。
        /// </summary>
        private void AutoPapersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            QuestionKnowCodeDic.Clear();
            QuesAndKnowDictionary.Clear();
            quesNumList.Clear();
            // Score settings from PaperStructScore are also reset, along with the recorded Word
            // and answer file names.
            PaperStructScore.QuesScoreDic.Clear();
            PaperStructScore.BigQuesScoreDic.Clear();
            PaperCreate.WordPaperFileName = null;
            PaperAnswerCreat.AnswerFileName = null;
        }
    }
}
