/*
 * Drives the automatic paper wizard from end to end against a freshly built test database, through
 * the real forms and dialogs. The constructor rebuilds the database and points the wizard classes'
 * static DataService fields at it. It then seeds two knowledge points, one paper catalog and eight
 * questions. The helpers walk the wizard page by page, and each modal dialog is answered by a
 * handler set on Ui.OnModal before the click that opens it. The first test checks the
 * per-difficulty counts on page 3 and the random pick. The second adjusts, scores, previews and
 * saves the picked paper, and reads the preview back through the Word interop document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using ePaperDemo;
using FarPoint.Win.Spread;
using IS.DNS.WinUI.Wizard;
using PaperManagerSystem;
using Xunit;

namespace Tests
{
    public class AutoPaperTests
    {
        public AutoPaperTests()
        {
            // xUnit builds a new instance for each Fact, so both tests start from a newly created
            // database with the same seed rows.
            TestDb.Create();
            HandPaperTests.PlaceTemplates();
            GlobalConstants.LoginUser = "admin";
            // These classes keep the connection of the first database they met.
            foreach (Type type in new[] { typeof(ChooseQuestionForm), typeof(PaperCreate), typeof(SavePaper), typeof(PaperCreate).Assembly.GetType("PaperManagerSystem.PaperAnswerCreat") })
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                    if (field.FieldType == typeof(DataService)) field.SetValue(null, new DataService(TestDb.Folder, "test", "", ""));
            // The score dictionary is static and outlives a test, and the second test expects
            // exactly two values in it, so any leftovers would break that count.
            PaperStructScore.QuesScoreDic.Clear();
            // 代数 is the parent and is marked as not a knowledge point; 方程 and 函数 sit under it, and
            // the question rows refer to these two children by code in their knowledge lists.
            Exec("insert into BIZ_NRM_KNOWLEDGEPOINT (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO,COL_NRM_ISKNOWLEDGE) values"
                + " ('000001000001','代数','000001','000001000001','否'),('000001000001000001','方程','000001000001','1','是'),"
                + " ('000001000001000002','函数','000001000001','2','是')");
            // This single catalog entry is the code that the saved paper is looked up by at the
            // end of the second test.
            Exec("insert into BIZ_NRM_PAPERCATLOG (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO) values ('000000000001','期末试卷','000000','000000000001')");
            // 单选题: three 易 and one 中 on 方程, one 易 on 函数; 填空题 on 函数: two 中, one 易.
            Add("S1", "000001000001", "000002000001", "1+1=?", "|000001000001000001|");
            // S2 carries both knowledge points and is counted under 方程 like S1 and S3; S5 is the
            // only 单选题 that the 方程 choice leaves out.
            Add("S2", "000001000001", "000002000001", "2+2=?", "|000001000001000001|000001000001000002|");
            Add("S3", "000001000001", "000002000001", "3+3=?", "|000001000001000001|");
            Add("S4", "000001000001", "000002000002", "4+4=?", "|000001000001000001|");
            Add("S5", "000001000001", "000002000001", "f(1)=?", "|000001000001000002|");
            Add("F1", "000001000003", "000002000002", "x+1=3, x=____", "|000001000001000002|");
            Add("F2", "000001000003", "000002000002", "y-1=1, y=____", "|000001000001000002|");
            Add("F3", "000001000003", "000002000001", "z=____", "|000001000001000002|");
        }

        /// <summary>
        /// Every seed statement must change at least one row; ExcuteCommand gives 0 on failure, as
        /// DataServiceTests shows, so a bad insert fails the test here rather than later as a wrong
        /// count.
        /// </summary>
        static void Exec(string sql) { Assert.NotEqual(0, new DataService(TestDb.Folder, "test", "", "").ExcuteCommand(sql)); }

        /// <summary>
        /// Builds the insert by string concatenation, so the arguments must hold no single quotes.
        /// num is used as both the question number and the code. The text is wrapped in a minimal
        /// RTF body, every answer is the same RTF "A", and knowledge is a code list bounded by
        /// pipes, such as |a|b|.
        /// </summary>
        static void Add(string num, string type, string diff, string text, string knowledge)
        {
            Exec("insert into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM,COL_NRM_CODE,COL_NRM_TYPE,COL_NRM_DIFFICULTY,COL_NRM_RTFCONTENT,COL_NRM_TEXTCONTENT,COL_NRM_ANSWER,"
                + "COL_NRM_KNOWLEDGELIST) values ('" + num + "','" + num + "','" + type + "','" + diff + "','{\\rtf1\\ansi " + text + "\\par}','" + text
                + "','{\\rtf1\\ansi A\\par}','" + knowledge + "')");
        }

        static T F<T>(object owner, string name) { return Ui.Field<T>(owner, name); }
        /// <summary>
        /// Clicks the wizard's Next button, then runs Ui.Pump before the caller checks the page or
        /// the messages.
        /// </summary>
        static void Next(AutoPapersForm form) { F<Button>(F<Wizard>(form, "wizard1"), "btnNext").PerformClick(); Ui.Pump(); }
        /// <summary>
        /// Single throws unless exactly one wizard page is visible.
        /// </summary>
        static string Page(AutoPapersForm form) { return F<Wizard>(form, "wizard1").Pages.Single(p => p.Visible).Name; }

        /// <summary>自动出卷 from the papers window, then pages 1 (一级编号 as it opens) and 2: 单选题 on 方程, 填空题 on 函数.</summary>
        static AutoPapersForm ToPage3()
        {
            // This first part only proves that the papers window's PaperAuto button opens an
            // AutoPapersForm. The handler closes that dialog at once, and the wizard is then
            // driven on a separate, non-modal instance created below.
            MainForm main = new MainForm();
            main.Show();
            F<ToolStripMenuItem>(main, "paperMenu").PerformClick();
            Ui.Pump();
            Form opened = null;
            Ui.OnModal = dialog => { opened = dialog; dialog.Close(); };
            // MdiChildren.Single expects paperMenu to have opened exactly one child window.
            F<ToolStripButton>(main.MdiChildren.Single(), "PaperAuto").PerformClick();
            Assert.IsType<AutoPapersForm>(opened);

            AutoPapersForm form = new AutoPapersForm();
            form.Show();
            Ui.Pump();
            // Only 单选题 and 填空题 are checked, which later gives quesNumList its two keys in that
            // order.
            F<TextBox>(form, "tbxPaperName").Text = "自动卷";
            F<TextBox>(form, "tbxScore").Text = "100";
            F<TextBox>(form, "txtTestTime").Text = "90";
            foreach (ListViewItem item in F<ObjectListView>(form, "lvwQuesType").Items)
                if (item.Text == "单选题" || item.Text == "填空题") item.Checked = true;
            Next(form);
            Choose(form, "单选题", "方程");
            Choose(form, "填空题", "函数");
            Next(form);
            return form;
        }

        /// <summary>
        /// Selects a question type on page 2 and sets its knowledge point through the dialog that
        /// BtnEnter opens. The handler checks the tree's root node, then scans the sheet from row 1
        /// for cells whose text is point. For each such cell it calls the dialog's private
        /// cell-click handler with that row and column, and it confirms with BtnYes at the end.
        /// </summary>
        static void Choose(AutoPapersForm form, string type, string point)
        {
            F<ListBox>(form, "lbxSelectQues").SelectedItem = type;
            Ui.OnModal = dialog =>
            {
                F<TreeView>(dialog, "treeView1").Nodes[0].Checked = true;
                SheetView sheet = F<SheetView>(dialog, "KnowledgeList_Sheet");
                for (int r = 1; r < sheet.RowCount; r++)
                    for (int c = 0; c < sheet.ColumnCount; c++)
                        if (sheet.Cells[r, c].Text == point)
                            dialog.GetType().GetMethod("KnowledgeList_Spread_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, new CellClickEventArgs(r, c) });
                F<Button>(dialog, "BtnYes").PerformClick();
            };
            // The handler has to be set before this click, because the dialog opens inside it.
            Ui.Click(form, "BtnEnter");
        }

        /// <summary>
        /// Single throws if the page-3 grid has no row, or more than one row, for this type and
        /// difficulty.
        /// </summary>
        static DataGridViewRow Row(AutoPapersForm form, string type, string diff)
        {
            return F<DataGridView>(form, "DgvQuesType").Rows.Cast<DataGridViewRow>()
                .Single(r => r.Cells["QuestionsType"].Value.ToString() == type && r.Cells["DifficultLevel"].Value.ToString() == diff);
        }

        /// <summary>Page 4 with two 单选题 (易) and one 填空题 (中) picked.</summary>
        static AutoPapersForm ToPage4()
        {
            // Asks for two of the three 易 单选题 and one of the two 中 填空题, which is within what the
            // bank holds, so Next reaches page 4.
            AutoPapersForm form = ToPage3();
            Row(form, "单选题", "易").Cells["SetQuestionsCount"].Value = "2";
            Row(form, "填空题", "中").Cells["SetQuestionsCount"].Value = "1";
            Next(form);
            return form;
        }

        [Fact]
        public void PicksQuestionsAtRandomByTypeDifficultyAndKnowledgePointAndRefusesMoreThanTheBankHolds()
        {
            Ui.Run(() =>
            {
                AutoPapersForm form = ToPage3();
                // Counts after the knowledge filter: 单选题 on 方程 gives S1, S2 and S3 as 易 and S4 as
                // 中, while S5 is left out because it is on 函数 only. 填空题 on 函数 gives F3 as 易 and F1
                // and F2 as 中. Each type gets a 难 row even with 0.
                Assert.Equal(new[] { "单选题|易|3", "单选题|中|1", "单选题|难|0", "填空题|易|1", "填空题|中|2", "填空题|难|0" },
                    F<DataGridView>(form, "DgvQuesType").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells["QuestionsType"].Value,
                        r.Cells["DifficultLevel"].Value, r.Cells["QuestionsCount"].Value)));
                // Asking for 4 when the bank holds 3 must show the message and keep the wizard on
                // page 3.
                Row(form, "单选题", "易").Cells["SetQuestionsCount"].Value = "4";
                Next(form);
                Assert.Contains("单选题（易）设定的题数超出了已有的题数", Ui.Messages);
                Assert.Equal("wizardPage3", Page(form));

                Row(form, "单选题", "易").Cells["SetQuestionsCount"].Value = "2";
                Row(form, "填空题", "中").Cells["SetQuestionsCount"].Value = "1";
                Next(form);
                Assert.Equal("wizardPage4", Page(form));
                // quesNumList is static on AutoPapersForm. The two 单选题 picks must be distinct and
                // come only from S1 to S3, and the single 填空题 pick must be F1 or F2, so S4, S5 and
                // F3 never appear.
                Assert.Equal(new[] { "单选题", "填空题" }, AutoPapersForm.quesNumList.Keys);
                Assert.Equal(2, AutoPapersForm.quesNumList["单选题"].Distinct().Count());
                Assert.Subset(new HashSet<string> { "S1", "S2", "S3" }, new HashSet<string>(AutoPapersForm.quesNumList["单选题"]));
                Assert.Single(AutoPapersForm.quesNumList["填空题"]);
                Assert.Contains(AutoPapersForm.quesNumList["填空题"][0], new[] { "F1", "F2" });
            });
        }

        [Fact]
        public void StructureAdjustScoresPreviewAndSaveAsInHandMadePapers()
        {
            Ui.Run(() =>
            {
                AutoPapersForm form = ToPage4();
                string[] types = null, diffs = null;
                // The grid rows are copied out inside the handler, while the dialog is still open.
                Ui.OnModal = look =>
                {
                    types = F<DataGridView>(look, "DgvQuesStruct").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
                    diffs = F<DataGridView>(look, "DgvDiffLevelStruct").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
                    look.Close();
                };
                Ui.Click(form, "BtnLookStruct");
                Assert.Equal(new[] { "单选题|2", "填空题|1" }, types);
                // Difficulty totals across both types: two 易 from 单选题, one 中 from 填空题, and no 难.
                Assert.Equal(new[] { "易|2", "中|1", "难|0" }, diffs);

                // The pick is remembered before adjusting. With the first node at each of three
                // levels selected, button2 and then button3 are expected to drop this pick without
                // a replacement, which leaves one 单选题.
                string removed = AutoPapersForm.quesNumList["单选题"][0];
                Ui.OnModal = adjust =>
                {
                    TreeView tree = F<TreeView>(adjust, "treeView1");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                    F<Button>(adjust, "button2").PerformClick();
                    F<Button>(adjust, "button3").PerformClick();
                };
                Ui.Click(form, "BtnAdjust");
                Assert.Contains("试题调整成功！", Ui.Messages);
                Assert.DoesNotContain(removed, AutoPapersForm.quesNumList["单选题"]);
                Assert.Single(AutoPapersForm.quesNumList["单选题"]);

                Ui.OnModal = score =>
                {
                    // Only rows whose Tag is null get 5. Two questions remain after the
                    // adjustment, so the dictionary must hold exactly two 5s.
                    foreach (DataGridViewRow row in F<DataGridView>(score, "DgvScore").Rows)
                        if (row.Tag == null) row.Cells["Score"].Value = "5";
                    F<Button>(score, "BtnOK").PerformClick();
                };
                Ui.Click(form, "button4");
                Assert.Contains("试卷题目分数设置完成！", Ui.Messages);
                Assert.Equal(new[] { 5, 5 }, PaperStructScore.QuesScoreDic.Values);

                // BtnLookPaper writes the preview to PaperCreate.WordPaperFileName, and the test
                // reopens that file through a new Word application object to read its plain text.
                Ui.Click(form, "BtnLookPaper");
                object file = PaperCreate.WordPaperFileName;
                object missing = Missing.Value;
                Microsoft.Office.Interop.Word.ApplicationClass word = new Microsoft.Office.Interop.Word.ApplicationClass();
                string paper = word.Documents.Open(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing).Content.Text;
                Assert.Contains("一、单选题", paper);
                Assert.Contains("二、填空题", paper);
                string kept = AutoPapersForm.quesNumList["单选题"][0];
                // The kept question's text follows from its number: S2 becomes "2+2=?", shown as
                // question 1 with its 5-point score.
                Assert.Contains("1.(本题5分)" + kept.Replace("S", "") + "+" + kept.Replace("S", "") + "=?", paper);

                Ui.OnModal = save =>
                {
                    // The column dialog opens over the save dialog: its node is clicked from inside its own loop.
                    save.BeginInvoke((Action)(() =>
                    {
                        // Runs once the save dialog's loop handles queued calls again, which is
                        // while the column dialog opened by BtnSelectBar is showing. It passes the
                        // first child of the tree's root to the private click handler as a left
                        // click, then confirms with button1.
                        Form bar = Application.OpenForms.Cast<Form>().Single(f => f is PaperSelectBar);
                        TreeView tree = F<TreeView>(bar, "tvwSelectLanMu");
                        bar.GetType().GetMethod("tvwSelectLanMu_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(bar, new object[] { tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[0], MouseButtons.Left, 1, 0, 0) });
                        F<Button>(bar, "button1").PerformClick();
                    }));
                    F<Button>(save, "BtnSelectBar").PerformClick();
                    F<Button>(save, "BtnSave").PerformClick();
                };
                Ui.Click(form, "BtnAutoCreatPaper");
                Assert.Contains("试卷保存成功！", Ui.Messages);
                // The saved row is found by the paper name typed on page 1 and the catalog code
                // seeded in the constructor.
                Assert.Contains(kept.Replace("S", "") + "+", (string)TestDb.Scalar("select COL_NRM_TEXTCONTENT from BIZ_NRM_PAPER where COL_NRM_PAPERNAME = '自动卷' and COL_NRM_PAPERBAR = '000000000001'"));
                // Closing the wizard must empty both static score dictionaries.
                form.Close();
                Assert.Empty(PaperStructScore.QuesScoreDic);
                Assert.Empty(PaperStructScore.BigQuesScoreDic);
            });
        }
    }
}
