/*
 * Walks HandPapersForm, the five-page wizard for assembling a paper by hand, through its named
 * controls. Private handlers are invoked by reflection with built event arguments, and the tests
 * check the lists, the database and the Word files the wizard writes. Each test starts in the
 * constructor, which resets the database and templates, repoints static connection fields of
 * several classes, and clears static dictionaries that hold picks and scores across tests. It then
 * seeds a knowledge tree, a paper column and five questions. The helpers build on each other:
 * Page1 fills page one, ToPage3 chooses points and counts, ToPage5 picks three questions, and
 * Preview and Read bring the written file back as text through Word.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    public class HandPaperTests
    {
        public HandPaperTests()
        {
            TestDb.Create();
            PlaceTemplates();
            GlobalConstants.LoginUser = "admin";
            // These classes keep the connection of the first database they met.
            foreach (Type type in new[] { typeof(HandPapersForm), typeof(ChooseQuestionForm), typeof(PaperCreate), typeof(SavePaper),
                typeof(PaperCreate).Assembly.GetType("PaperManagerSystem.PaperAnswerCreat") })
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    // Every static DataService field is replaced by a connection to this test's
                    // database. Fields named serverName and databaseName take the current
                    // GlobalConstants values.
                    if (field.FieldType == typeof(DataService)) field.SetValue(null, Db);
                    if (field.Name == "serverName") field.SetValue(null, GlobalConstants.ServerName);
                    if (field.Name == "databaseName") field.SetValue(null, GlobalConstants.DBaseName);
                }
            // These static collections outlive a form and a test, so picks, question scores and
            // section scores from an earlier test are cleared here.
            HandPapersForm.QuesAndKnowDictionary.Clear();
            PaperStructScore.QuesScoreDic.Clear();
            PaperStructScore.BigQuesScoreDic.Clear();
            // 代数 is a column marked 否 under root 000001. 方程 and 函数 are knowledge points marked 是,
            // with order numbers 1 and 2; ClickColumn and the filters look them up by name.
            Exec("insert into BIZ_NRM_KNOWLEDGEPOINT (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO,COL_NRM_ISKNOWLEDGE) values"
                + " ('000001000001','代数','000001','000001000001','否'),('000001000001000001','方程','000001000001','1','是'),"
                + " ('000001000001000002','函数','000001000001','2','是')");
            // A single paper column, 期末试卷, coded 000000000001. The save test picks it as the first
            // child of the first root node.
            Exec("insert into BIZ_NRM_PAPERCATLOG (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO) values ('000000000001','期末试卷','000000','000000000001')");
            // Two choice questions on 方程, one on 函数, two fill-in questions on 函数, all 易.
            AddQuestion("Q1", "000001000001", "1+1=? A.1 B.2", "B", "|000001000001000001|");
            AddQuestion("Q12", "000001000001", "2+2=? A.4 B.5", "A", "|000001000001000001|");
            AddQuestion("Q4", "000001000001", "f(x)=x, f(1)=? A.1 B.0", "A", "|000001000001000002|");
            AddQuestion("Q2", "000001000003", "x+1=3, x=____", "2", "|000001000001000002|");
            AddQuestion("Q3", "000001000003", "y-1=1, y=____", "2", "|000001000001000002|");
        }

        /// <summary>
        /// Each read builds a new DataService on TestDb.Folder with database name test and empty
        /// remaining arguments; no instance is kept.
        /// </summary>
        static DataService Db { get { return new DataService(TestDb.Folder, "test", "", ""); } }

        /// <summary>The program reads its templates beside the running program and writes its papers there.</summary>
        internal static void PlaceTemplates()
        {
            // Templates beside the PaperCreate assembly are copied over any existing ones. Every
            // .doc directly in the startup folder is then deleted, so a test reads only the files
            // it wrote. GetFiles without a search option looks only at the top folder, so the
            // copied templates stay.
            string templates = Path.Combine(Application.StartupPath, "wordTemplate");
            Directory.CreateDirectory(templates);
            foreach (string file in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(PaperCreate).Assembly.Location), "wordTemplate")))
                File.Copy(file, Path.Combine(templates, Path.GetFileName(file)), true);
            foreach (string file in Directory.GetFiles(Application.StartupPath, "*.doc")) File.Delete(file);
        }

        /// <summary>
        /// Fails the test when ExcuteCommand returns 0 for a seed statement.
        /// </summary>
        static void Exec(string sql) { Assert.NotEqual(0, Db.ExcuteCommand(sql)); }

        static void AddQuestion(string num, string type, string text, string answer, string knowledge)
        {
            // Stores the number as both QUESNUM and CODE, with difficulty 000002000001 and column
            // 000001000001. The text goes into a minimal RTF body and into the plain-text column,
            // and the answer only into RTF. The written answer files show these RTF answers as
            // plain text, such as 1.A.
            Exec("insert into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM,COL_NRM_CODE,COL_NRM_TYPE,COL_NRM_DIFFICULTY,COL_NRM_RTFCONTENT,COL_NRM_TEXTCONTENT,"
                + "COL_NRM_ANSWER,COL_NRM_KNOWLEDGELIST,COL_NRM_ONEBARNAME) values ('" + num + "','" + num + "','" + type + "','000002000001','{\\rtf1\\ansi "
                + text + "\\par}','" + text + "','{\\rtf1\\ansi " + answer + "\\par}','" + knowledge + "','000001000001')");
        }

        static object Call(object owner, string method, params object[] args)
        {
            // Finds an instance method, public or not, by name. GetMethod throws
            // AmbiguousMatchException when overloads share the name, and a method that is not
            // found leaves null, so the Invoke call throws. An exception from the method itself
            // arrives wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Short form of Ui.Field&lt;T&gt;, used for controls and values inside forms, dialogs and
        /// the wizard.
        /// </summary>
        static T F<T>(object owner, string name) { return Ui.Field<T>(owner, name); }

        /// <summary>A handler for a dialog opened from another dialog: the outer one is modal too.</summary>
        static Action<Form> Inner<T>(Action<Form> act) where T : Form
        {
            // The returned handler ignores the form it is given and acts on the last open form of
            // type T. When an outer dialog is also open, that is the inner one. Last throws if no
            // such form is open.
            return form => act(Application.OpenForms.OfType<T>().Last());
        }

        static HandPapersForm Open()
        {
            HandPapersForm form = new HandPapersForm();
            form.Show();
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// Each presses the wizard's own button, found by field name, then calls Ui.Pump before the
        /// page is read.
        /// </summary>
        static void Next(HandPapersForm form) { F<Button>(F<Wizard>(form, "wizard1"), "btnNext").PerformClick(); Ui.Pump(); }
        static void Back(HandPapersForm form) { F<Button>(F<Wizard>(form, "wizard1"), "btnBack").PerformClick(); Ui.Pump(); }
        /// <summary>
        /// Single throws unless exactly one wizard page is visible. That page's name tells which
        /// step the wizard is on.
        /// </summary>
        static string Page(HandPapersForm form) { return F<Wizard>(form, "wizard1").Pages.Single(p => p.Visible).Name; }
        static string[] Items(ListBox list) { return list.Items.Cast<object>().Select(i => i.ToString()).ToArray(); }

        /// <summary>Page 1 filled: header, 一、二、三 numbering, 单选题 and 填空题.</summary>
        static void Page1(HandPapersForm form)
        {
            // The title 期末考试, subject 数学, score 100 and time 90 reappear in the written paper's
            // header and score table. Only 单选题 and 填空题 are ticked in the type list.
            F<TextBox>(form, "tbxPaperName").Text = "期末考试";
            F<TextBox>(form, "textBox1").Text = "数学";
            F<TextBox>(form, "tbxScore").Text = "100";
            F<TextBox>(form, "txtTestTime").Text = "90";
            F<ComboBox>(form, "cbxOneNumber").SelectedItem = "一、二、三";
            foreach (ListViewItem item in F<ObjectListView>(form, "lvwQuesType").Items)
                if (item.Text == "单选题" || item.Text == "填空题") item.Checked = true;
        }

        /// <summary>页 2: the type's points picked in PaperChooseKnowledge (a click toggles a point).</summary>
        static void ChooseKnowledge(HandPapersForm form, string type, DialogResult result, params string[] points)
        {
            // The type is selected first, and BtnEnter then opens the dialog for it. The handler
            // given to Ui.OnModal checks the root of treeView1 and calls the dialog's CellClick
            // handler for each cell whose text matches a point. It then presses BtnYes for OK and
            // BtnClose otherwise. The r > 0 test skips row 0, so matching text in that row is not
            // clicked.
            F<ListBox>(form, "lbxSelectQues").SelectedItem = type;
            Ui.OnModal = dialog =>
            {
                F<TreeView>(dialog, "treeView1").Nodes[0].Checked = true;
                SheetView sheet = F<SheetView>(dialog, "KnowledgeList_Sheet");
                foreach (string point in points)
                    for (int r = 0; r < sheet.RowCount; r++)
                        for (int c = 0; c < sheet.ColumnCount; c++)
                            if (sheet.Cells[r, c].Text == point && r > 0)
                                Call(dialog, "KnowledgeList_Spread_CellClick", null, new CellClickEventArgs(r, c));
                F<Button>(dialog, result == DialogResult.OK ? "BtnYes" : "BtnClose").PerformClick();
            };
            Ui.Click(form, "BtnEnter");
        }

        static DataGridViewRow Row(DataGridView grid, string type, string diff, string typeColumn, string diffColumn)
        {
            // Finds the one non-new row whose type and difficulty cells match. The page-three grid
            // and the selection grid use different column names, hence the two name parameters.
            // Single throws when no row matches or when several do.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Single(r => r.Cells[typeColumn].Value.ToString() == type && r.Cells[diffColumn].Value.ToString() == diff);
        }

        /// <summary>Page 3 reached with 方程 for 单选题 and 函数 for 填空题; counts set to single, fill.</summary>
        static void ToPage3(HandPapersForm form, int single, int fill)
        {
            // 单选题 gets both 方程 and 函数, and 填空题 gets only 函数. The later page-four picks need this:
            // Q4 of 函数 is offered as a 单选题.
            Page1(form);
            Next(form);
            ChooseKnowledge(form, "单选题", DialogResult.OK, "方程", "函数");
            ChooseKnowledge(form, "填空题", DialogResult.OK, "函数");
            Next(form);
            DataGridView grid = F<DataGridView>(form, "DgvQuesType");
            SetCount(form, Row(grid, "单选题", "易", "QuestionsType", "DifficultLevel"), single.ToString());
            SetCount(form, Row(grid, "填空题", "易", "QuestionsType", "DifficultLevel"), fill.ToString());
        }

        /// <summary>
        /// Setting a cell's Value in code does not raise CellEndEdit, so the form's handler is
        /// called directly with that cell's column and row, as a hand edit would end.
        /// </summary>
        static void SetCount(HandPapersForm form, DataGridViewRow row, string count)
        {
            DataGridView grid = row.DataGridView;
            row.Cells["SetQuestionsCount"].Value = count;
            Call(form, "DgvQuesType_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["SetQuestionsCount"].Index, row.Index));
        }

        /// <summary>Page 4: a click on 代数 in the column tree lists its questions.</summary>
        static DataGridView ClickColumn(HandPapersForm form)
        {
            // Setting SelectedNode raises the tree's selection events, and DgvQuesList is returned
            // only after Ui.Pump.
            TreeView tree = F<TreeView>(form, "treeView1");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "代数");
            Ui.Pump();
            return F<DataGridView>(form, "DgvQuesList");
        }

        /// <summary>
        /// Calls the form's double-click handler with a left double click on column 0 of the row
        /// whose Number cell holds num. A missing or repeated number makes Single throw.
        /// </summary>
        static void Pick(HandPapersForm form, string num)
        {
            DataGridView list = F<DataGridView>(form, "DgvQuesList");
            int row = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Number"].Value.ToString() == num).Index;
            Call(form, "DgvQuesList_CellMouseDoubleClick", list, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        /// <summary>Page 5 with Q12, Q1 (单选题) and Q2 (填空题) picked.</summary>
        static HandPapersForm ToPage5()
        {
            // Counts of 2 and 1 allow exactly these three picks. Q12 is picked before Q1, and the
            // written paper keeps that order.
            HandPapersForm form = Open();
            ToPage3(form, 2, 1);
            Next(form);
            ClickColumn(form);
            Pick(form, "Q12");
            Pick(form, "Q1");
            Pick(form, "Q2");
            Next(form);
            return form;
        }

        /// <summary>The text of a written file as Word reads it (a cell ends with \r\a), blank lines dropped.</summary>
        static string Read(object file)
        {
            // Every optional Open argument is passed as Missing.Value by ref. The whole content
            // text is read before Word quits, and the regex collapses each run of \r to one, so
            // the \a cell marks stay for the table checks.
            object missing = Missing.Value;
            Microsoft.Office.Interop.Word.ApplicationClass word = new Microsoft.Office.Interop.Word.ApplicationClass();
            string text = word.Documents.Open(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing).Content.Text;
            word.Quit(ref missing, ref missing, ref missing);
            return System.Text.RegularExpressions.Regex.Replace(text, "\r+", "\r");
        }

        /// <summary>
        /// Reads the public static AnswerFileName of the non-public PaperAnswerCreat type by
        /// reflection. It names the file the two answer-only modes write.
        /// </summary>
        static object AnswerFile { get { return typeof(PaperCreate).Assembly.GetType("PaperManagerSystem.PaperAnswerCreat").GetField("AnswerFileName").GetValue(null); } }

        /// <summary>预览 in one output mode; returns the written file's text.</summary>
        static string Preview(HandPapersForm form, string mode, string where = null)
        {
            // Checks the output-mode radio button and, when given, the answer-placement one, then
            // presses BtnLookPaper. The two answer-only modes are read from AnswerFile, and every
            // other mode from PaperCreate.WordPaperFileName.
            F<RadioButton>(form, mode).Checked = true;
            if (where != null) F<RadioButton>(form, where).Checked = true;
            Ui.Click(form, "BtnLookPaper");
            return Read(mode == "RbnCreateAnswerPaper" || mode == "RbnOnlyCreateAnswer" ? AnswerFile : PaperCreate.WordPaperFileName);
        }

        /// <summary>设置分数: every question scored 5, 填空题 questions 10.</summary>
        static void SetScores(HandPapersForm form)
        {
            // Rows carrying a Tag are left unscored. Q2 is the only 填空题 picked by ToPage5, so Q12
            // and Q1 at 5 each and Q2 at 10 give 10 per section.
            Ui.OnModal = dialog =>
            {
                foreach (DataGridViewRow row in F<DataGridView>(dialog, "DgvScore").Rows)
                    if (row.Tag == null) row.Cells["Score"].Value = row.Cells["QuesNum"].Value.ToString() == "Q2" ? "10" : "5";
                F<Button>(dialog, "BtnOK").PerformClick();
            };
            Ui.Click(form, "button4");
        }

        /// <summary>A knowledge filter row on page 4 or in ChooseQuestionForm.</summary>
        static void Filter(DataGridView grid, string relation, string point)
        {
            // Rows.Add(1) appends one row, and the relation and the point name are written into
            // the last row.
            grid.Rows.Add(1);
            grid.Rows[grid.Rows.Count - 1].Cells["col_RelShip"].Value = relation;
            grid.Rows[grid.Rows.Count - 1].Cells["SelectKnow"].Value = point;
        }

        [Fact]
        public void Page1LoadsAppliesAndDeletesASchemeOrdersTypesEditsADescriptionAndRefusesAnEmptyName()
        {
            // A stored scheme whose fields the load check reads back in this order: title,
            // subject, score, time, numbering, template.
            Exec("insert into BIZ_NRM_PAPERSCHEME (COL_NRM_PAPERNAME,COL_NRM_ONENAME,COL_NRM_TWONAME,COL_NRM_PRIMARYTITLE,COL_NRM_SECONDARYTITLE,"
                + "COL_NRM_TESTTIME,COL_NRM_SCORE,COL_NRM_TEMPLATETYPE) values ('期中','期中考试','物理','一、二、三','1、2、3','120','150','A3带密封线')");
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                // The paper menu opens an MDI child. Its PaperHand button must open HandPapersForm
                // modally, and the handler records the dialog and closes it at once.
                Ui.Field<ToolStripMenuItem>(main, "paperMenu").PerformClick();
                Ui.Pump();
                Form opened = null;
                Ui.OnModal = dialog => { opened = dialog; dialog.Close(); };
                F<ToolStripButton>(main.MdiChildren.Single(), "PaperHand").PerformClick();
                Assert.IsType<HandPapersForm>(opened);

                HandPapersForm form = Open();
                ComboBox schemes = F<ComboBox>(form, "cbxPaperSchmea");
                Assert.Equal(new object[] { "期中" }, schemes.Items.Cast<object>());
                // Choosing the scheme fills page one from its row. button5 then deletes it from
                // both the combo box and the table.
                schemes.SelectedIndex = 0;
                Assert.Equal("期中考试|物理|150|120|一、二、三|A3带密封线", string.Join("|", F<TextBox>(form, "tbxPaperName").Text, F<TextBox>(form, "textBox1").Text,
                    F<TextBox>(form, "tbxScore").Text, F<TextBox>(form, "txtTestTime").Text, F<ComboBox>(form, "cbxOneNumber").Text, F<ComboBox>(form, "cbxPaperStyle").Text));
                Ui.Click(form, "button5");
                Assert.Contains("删除成功！", Ui.Messages);
                Assert.Empty(schemes.Items);
                Assert.Equal(0, TestDb.Scalar("select count(*) from BIZ_NRM_PAPERSCHEME"));

                Page1(form);
                ListBox order = F<ListBox>(form, "lbxCheckQuesType");
                Assert.Equal(new[] { "单选题", "填空题" }, Items(order));
                order.SelectedIndex = 1;
                // BtnUp moves the selected second type ahead of the first.
                Ui.Click(form, "BtnUp");
                Assert.Equal(new[] { "填空题", "单选题" }, Items(order));

                ObjectListView types = F<ObjectListView>(form, "lvwQuesType");
                // A click on subitem 2 of the 填空题 row places an editing TextBox in the list view;
                // the last TextBox among its controls is taken as that editor. Calling t_LostFocus
                // saves its text as the type's COL_NRM_DESCRIPTION.
                Call(form, "lvwQuesType_SubItemClicked", types, new SubItemEventArgs(types.Items.Cast<ListViewItem>().Single(i => i.Text == "填空题"), 2));
                TextBox editor = types.Controls.OfType<TextBox>().Last();
                editor.Text = "每空2分";
                Call(form, "t_LostFocus", editor, EventArgs.Empty);
                Assert.Equal("每空2分", TestDb.Scalar("select COL_NRM_DESCRIPTION from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '填空题'"));

                F<TextBox>(form, "tbxPaperName").Text = "";
                // An empty title keeps the wizard on page one with 未输入试卷标题！.
                Next(form);
                Assert.Contains("未输入试卷标题！", Ui.Messages);
                Assert.Equal("wizardPage1", Page(form));
            });
        }

        [Fact]
        public void KnowledgeFiltersPassOverAnUnchosenRowAndOrTheOrRowsWithinTheOthers()
        {
            Ui.Run(() =>
            {
                // 或者 方程, a row not chosen yet, 不包含 方程, 或者 函数: only Q4 of the 单选题.
                Action<DataGridView> rows = grid => { Filter(grid, "或者", "方程"); grid.Rows.Add(1); Filter(grid, "不包含", "方程"); Filter(grid, "或者", "函数"); };
                // Lists the Number cell of each row in grid order.
                Func<DataGridView, string[]> numbers = grid => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()).ToArray();
                HandPapersForm form = Open();
                ToPage3(form, 2, 1);
                // The type tab selected again on page 3 keeps the picks countable.
                Call(form, "tabControl1_Selecting", null, new TabControlCancelEventArgs(F<TabPage>(form, "tabPage2"), 0, false, TabControlAction.Selecting));
                Next(form);
                // The second tab of tabControl2 holds the filter grid dgvConfigKnowPoint.
                F<TabControl>(form, "tabControl2").SelectedIndex = 1;
                DataGridView filter = F<DataGridView>(form, "dgvConfigKnowPoint");
                rows(filter);
                // The two 或者 rows join as 方程 or 函数, which matches Q1, Q12 and Q4. 不包含 方程 then
                // drops Q1 and Q12, and the blank row adds no condition, leaving only Q4.
                Ui.Click(form, "button1");
                Assert.Equal(new[] { "Q4" }, numbers(F<DataGridView>(form, "DgvQuesList")));
                Pick(form, "Q4");
                // The pick is stored in the static quesNumList under its type.
                Assert.Equal(new[] { "Q4" }, HandPapersForm.quesNumList["单选题"]);
                // Another type leaves no filter row.
                F<ComboBox>(form, "cbxQuesType").SelectedItem = "填空题";
                Assert.Equal(0, filter.Rows.Count);

                // The dialog is given only 单选题 through QuestionAdjustForm.itemslist before it is
                // built. The same four rows must find the same single question.
                QuestionAdjustForm.itemslist.Clear();
                QuestionAdjustForm.itemslist.Add("单选题");
                ChooseQuestionForm choose = new ChooseQuestionForm();
                choose.Show();
                F<ComboBox>(choose, "cbxDiffLevel").SelectedItem = "易";
                rows(F<DataGridView>(choose, "dataGridView1"));
                F<Button>(choose, "BtnSearch").PerformClick();
                Assert.Equal(new[] { "Q4" }, numbers(F<DataGridView>(choose, "dgvQuesList")));
                choose.Close();
            });
        }

        [Fact]
        public void Page2PicksKnowledgePointsPerTypeAndNextShowsTheBankCountsPerTypeAndDifficulty()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = Open();
                Page1(form);
                Next(form);
                Assert.Equal("wizardPage2", Page(form));
                ChooseKnowledge(form, "单选题", DialogResult.OK, "方程");
                ChooseKnowledge(form, "填空题", DialogResult.OK, "函数");
                // After the second choice, the point list shows the points of 填空题, the type
                // selected last.
                Assert.Equal(new[] { "函数" }, Items(F<ListBox>(form, "lbxQuesSelectKnow")));
                Next(form);
                Assert.Equal("wizardPage3", Page(form));
                DataGridView grid = F<DataGridView>(form, "DgvQuesType");
                // Six rows: the two ticked types, each with three difficulties.
                Assert.Equal(6, grid.Rows.Count);
                // The counts are the whole 易 bank of each type, 3 and 2, although only 方程 was
                // chosen for 单选题. No 难 fill-in question is seeded, so that row shows 0.
                Assert.Equal("3", Row(grid, "单选题", "易", "QuestionsType", "DifficultLevel").Cells["QuestionsCount"].Value.ToString());
                Assert.Equal("2", Row(grid, "填空题", "易", "QuestionsType", "DifficultLevel").Cells["QuestionsCount"].Value.ToString());
                Assert.Equal("0", Row(grid, "填空题", "难", "QuestionsType", "DifficultLevel").Cells["QuestionsCount"].Value.ToString());
            });
        }

        [Fact]
        public void Page3SetsTheCountsRefusingMoreThanTheBankAndShowsTheStructure()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = Open();
                ToPage3(form, 2, 1);
                DataGridViewRow fill = Row(F<DataGridView>(form, "DgvQuesType"), "填空题", "易", "QuestionsType", "DifficultLevel");
                // 5 is more than the 2 fill-in questions in the bank, so the count is refused and
                // the cell emptied. 1 is accepted afterwards.
                SetCount(form, fill, "5");
                Assert.Contains("设定的题数超出了已有的题数", Ui.Messages);
                Assert.Equal("", fill.Cells["SetQuestionsCount"].Value);
                SetCount(form, fill, "1");

                string[] structure = null;
                string total = null;
                Ui.OnModal = dialog =>
                {
                    structure = F<DataGridView>(dialog, "DgvQuesStruct").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value).ToArray();
                    total = F<TextBox>(dialog, "tbxShowTwoQues").Text;
                    dialog.Close();
                };
                // The structure dialog lists each type with its count and share of the 3
                // questions: 2 of 3 shows as 66.66 and 1 of 3 as 33.33. StartsWith allows further
                // digits after those. tbxShowTwoQues shows the total of 3.
                Ui.Click(form, "BtnLookStruct");
                Assert.Equal(2, structure.Length);
                Assert.StartsWith("单选题 2 66.66", structure[0]);
                Assert.StartsWith("填空题 1 33.33", structure[1]);
                Assert.Equal("3", total);
            });
        }

        [Fact]
        public void Page4PicksByColumnAndKnowledgePointWithPreviewAndRefusesPicksPastTheCount()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = Open();
                ToPage3(form, 2, 1);
                Next(form);
                Assert.Equal("wizardPage4", Page(form));
                DataGridView list = ClickColumn(form);
                // The 代数 column lists all five seeded questions.
                Assert.Equal(5, list.Rows.Count);
                int q1 = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Number"].Value.ToString() == "Q1").Index;
                // A single click on Q1's row shows its text in rtBoxLook.
                Call(form, "DgvQuesList_CellClick", list, new DataGridViewCellEventArgs(0, q1));
                Assert.Contains("1+1=?", F<RichTextBox>(form, "rtBoxLook").Text);
                // Q1 is free after Q12 is picked; a third 单选题 is past the count of 2.
                Pick(form, "Q12");
                Pick(form, "Q1");
                Pick(form, "Q4");
                Pick(form, "Q1");
                // The two refusals arrive in this order: Q4, past the count of 2, and then Q1
                // picked again.
                Assert.Equal(new[] { "已经达到您选题的上限！", "您已经添加过此试题，请重新选择！" }, Ui.Messages);
                Assert.Equal(new[] { "Q12", "Q1" }, HandPapersForm.quesNumList["单选题"]);
                // ChooseNumber in the selection grid counts the picks of that type and difficulty.
                Assert.Equal("2", Row(F<DataGridView>(form, "DgvQuesSelect"), "单选题", "易", "dgvtype", "dgvDiff").Cells["ChooseNumber"].Value);

                F<TabControl>(form, "tabControl2").SelectedIndex = 1;
                F<ComboBox>(form, "cbxQuesType").SelectedItem = "填空题";
                // On the filter tab, 填空题 with 包含 函数 lists Q2 and Q3. Their grid order is not fixed
                // by this check, hence the sort.
                Filter(F<DataGridView>(form, "dgvConfigKnowPoint"), "包含", "函数");
                Ui.Click(form, "button1");
                Assert.Equal(new[] { "Q2", "Q3" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()).OrderBy(n => n));
                Pick(form, "Q3");
                Assert.Equal(new[] { "Q3" }, HandPapersForm.quesNumList["填空题"]);
            });
        }

        [Fact]
        public void Page5SetsScoresAndWritesEachOutputModeFromTheTemplateAndOpensIt()
        {
            // log is the file named by XDG_OPEN_LOG, which the final wait reads. The old PATH is
            // kept so finally can restore it.
            string log = Path.Combine(TestDb.Folder, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH"), opened = null;
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            // Puts the Opener folder, found four levels above the test output, first on PATH, so
            // an opener of that name there is found before any other.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "Opener")) + Path.PathSeparator + path);
            try
            {
            Ui.Run(() =>
            {
                HandPapersForm form = ToPage5();
                Assert.Equal("wizardPage5", Page(form));
                // Page five starts with paper-only output selected.
                Assert.True(F<RadioButton>(form, "RbnOnlyCreatPaper").Checked);
                SetScores(form);
                Assert.Contains("试卷题目分数设置完成！", Ui.Messages);

                string paper = Preview(form, "RbnOnlyCreatPaper");
                opened = Path.GetFileName(PaperCreate.WordPaperFileName.ToString());
                // The header table shows 10 for each section and the total 100 entered on page
                // one. The sections come after 评卷人, and the questions follow pick order, Q12 then
                // Q1, each with its score.
                Assert.StartsWith("期末考试\r-----数学(考试时间：90分钟)\r", paper);
                Assert.Contains("题  号\r\a一\r\a二\r\a总  分\r\a", paper);
                Assert.Contains("题  分\r\a10\r\a10\r\a100\r\a", paper);
                Assert.True(paper.IndexOf("评卷人") < paper.IndexOf("一、单选题(本题共计10分)"));
                Assert.Contains("1.(本题5分)2+2=? A.4 B.5\r2.(本题5分)1+1=? A.1 B.2\r二、填空题(本题共计10分)\r1.(本题10分)x+1=3, x=____\r", paper);

                string answers = Preview(form, "RbnOnlyCreateAnswer");
                // The answer file and the answer sheet number the answers per section and leave
                // the section parentheses empty. The sheet has bare numbers where the answers
                // would be.
                Assert.Contains("答案\r一、单选题()\r1.A\r2.B\r二、填空题()\r1.2\r", answers);
                string sheet = Preview(form, "RbnCreateAnswerPaper");
                Assert.Contains("答题卡\r一、单选题()\r1.\r2.\r二、填空题()\r1.\r", sheet);
                // With one answer after each question, each question line is followed by its
                // answer. With all answers at the end, the answer block comes after the last
                // question, x+1=3, and shows the section scores.
                Assert.Contains("2.(本题5分)1+1=? A.1 B.2\r答案：2.B\r", Preview(form, "RbnCreatAnswerAndQues", "RbnOneAnswerAfterQues"));
                string atEnd = Preview(form, "RbnCreatAnswerAndQues", "RbtAllAnswerAfterQues");
                Assert.Contains("答案\r一、单选题(本题共计10分)\r1.A\r2.B\r", atEnd.Substring(atEnd.IndexOf("x+1=3")));

                // The next wizard starts with no scores.
                form.Close();
                // Without scores, the section parentheses are empty and no question line carries a
                // 本题 part.
                string next = Preview(ToPage5(), "RbnOnlyCreatPaper");
                Assert.Contains("一、单选题()\r1.2+2=? A.4 B.5\r", next);
                Assert.DoesNotContain("本题", next);
            });
            }
            finally
            {
                // PATH and XDG_OPEN_LOG are put back even when a check fails, so later tests run
                // with the earlier environment.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
            }
            // The desktop's opener was handed the written paper.
            for (int i = 0; i < 300 && !(File.Exists(log) && File.ReadAllText(log).Contains(opened)); i++) System.Threading.Thread.Sleep(100);
            // The wait above allows up to 300 polls of 100 ms, 30 seconds in all. If no log was
            // ever written, ReadAllText throws instead of the assertion failing.
            Assert.Contains(opened, File.ReadAllText(log));
        }

        [Fact]
        public void Page5AdjustsThePaperAddingAQuestionInChooseQuestionForm()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = ToPage5();
                SetScores(form);
                // In the adjust dialog, Q12 is selected in the first section and button2 takes it
                // out. The handler is then replaced, so ChooseQuestionForm, opened by
                // BtnChooseQues, gets the inner handler. button3 ends the adjustment.
                Ui.OnModal = adjust =>
                {
                    TreeView tree = F<TreeView>(adjust, "treeView1");
                    // Selected by keyboard, not clicked.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Q12");
                    F<Button>(adjust, "button2").PerformClick();
                    Ui.OnModal = Inner<ChooseQuestionForm>(choose =>
                    {
                        F<ComboBox>(choose, "cbxSelectQuesType").SelectedItem = "单选题";
                        F<ComboBox>(choose, "cbxDiffLevel").SelectedItem = "易";
                        Filter(F<DataGridView>(choose, "dataGridView1"), "包含", "函数");
                        F<Button>(choose, "BtnSearch").PerformClick();
                        // A click on a cell of the found question, not on its row header.
                        DataGridView found = F<DataGridView>(choose, "dgvQuesList");
                        // Mouse down and up inside column 1 of row 0 go through the grid's
                        // protected handlers, as a click on the cell would.
                        System.Drawing.Rectangle cell = found.GetCellDisplayRectangle(1, 0, false);
                        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
                        Call(found, "OnMouseDown", click);
                        Call(found, "OnMouseUp", click);
                        F<Button>(choose, "button1").PerformClick();
                    });
                    F<Button>(adjust, "BtnChooseQues").PerformClick();
                    F<Button>(adjust, "button3").PerformClick();
                };
                Ui.Click(form, "BtnAdjust");
                Assert.Contains("试题调整成功！", Ui.Messages);
                // Q12 is gone and Q4 is appended. Among the 单选题, only Q4 is both 易 and on 函数.
                Assert.Equal(new[] { "Q1", "Q4" }, HandPapersForm.quesNumList["单选题"]);
                // Q4 has no score yet: it is written without one.
                string paper = Preview(form, "RbnOnlyCreatPaper");
                // Q1 keeps its score of 5 and is now question 1.
                Assert.Contains("1.(本题5分)1+1=? A.1 B.2\r2.f(x)=x, f(1)=? A.1 B.0\r二、填空题", paper);
            });
        }

        [Fact]
        public void Page5SavesThePaperIntoAColumnWhereThePapersWindowShowsItAndSavesTheScheme()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = ToPage5();
                // BtnHandCreatPaper opens the save dialog, and BtnSelectBar opens PaperSelectBar
                // above it. There, a left click on the first child of the first root picks 期末试卷,
                // coded 000000000001, before BtnSave.
                Ui.OnModal = save =>
                {
                    Ui.OnModal = Inner<PaperSelectBar>(bar =>
                    {
                        TreeView tree = F<TreeView>(bar, "tvwSelectLanMu");
                        Call(bar, "tvwSelectLanMu_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[0], MouseButtons.Left, 1, 0, 0));
                        F<Button>(bar, "button1").PerformClick();
                    });
                    F<Button>(save, "BtnSelectBar").PerformClick();
                    F<Button>(save, "BtnSave").PerformClick();
                };
                Ui.Click(form, "BtnHandCreatPaper");
                Assert.Contains("试卷保存成功！", Ui.Messages);
                // The written paper is stored as bytes in COL_NRM_PAPERINFO. The question text is
                // found by reading those bytes as ASCII, which suffices because that text has no
                // Chinese characters.
                byte[] file = (byte[])TestDb.Scalar("select COL_NRM_PAPERINFO from BIZ_NRM_PAPER where COL_NRM_PAPERNAME = '期末考试' and COL_NRM_PAPERBAR = '000000000001'");
                Assert.Contains("2+2=? A.4 B.5", Encoding.ASCII.GetString(file));

                MainForm main = new MainForm();
                main.Show();
                Ui.Field<ToolStripMenuItem>(main, "paperMenu").PerformClick();
                Ui.Pump();
                // A new main window's paper menu opens the papers MDI child. A click on the column
                // node must list 期末考试 in the PaperView grid.
                PaperCatlogManager catlog = F<PaperCatlogManager>(F<PaperColumns>(main.MdiChildren.Single(), "PaperColumns"), "catlog");
                TreeView columns = F<TreeView>(catlog, "treeCatlog");
                TreeNode node = columns.Nodes[0].Nodes[0];
                Call(catlog, "treeCatlog_NodeMouseClick", columns, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                DataGridView papers = F<DataGridView>(F<PaperView>(main.MdiChildren.Single(), "PaperView"), "dgvInfo");
                Assert.Contains("期末考试", papers.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["PapersName"].Value)));

                // The first scheme save succeeds at once. The second opens PaperSchemaSaveWarning,
                // where the name 期末B and BtnSaveAs store a second scheme, so two success messages
                // are expected.
                Ui.Click(form, "BtnSavePaperSchema");
                Ui.OnModal = warning => { ((PaperSchemaSaveWarning)warning).PaperSchemaName = "期末B"; F<Button>(warning, "BtnSaveAs").PerformClick(); };
                Ui.Click(form, "BtnSavePaperSchema");
                Assert.Equal(2, Ui.Messages.Count(m => m == "组卷方案保存成功！"));
                // The stored scheme keeps page one's score of 100 and the template the form held,
                // A4带密封线.
                Assert.Equal("100|A4带密封线", TestDb.Scalar("select COL_NRM_SCORE || '|' || COL_NRM_TEMPLATETYPE from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = '期末B'"));
            });
        }

        [Fact]
        public void KnowledgePointsFollowTheDialogAndACancelKeepsThem()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = Open();
                Page1(form);
                Next(form);
                ListBox points = F<ListBox>(form, "lbxQuesSelectKnow");
                // Choosing 函数 a second time toggles it off, so 方程 alone is left for 单选题. Selecting
                // 单选题 again after 填空题 shows its points.
                ChooseKnowledge(form, "单选题", DialogResult.OK, "方程", "函数");
                ChooseKnowledge(form, "单选题", DialogResult.OK, "函数");
                ChooseKnowledge(form, "填空题", DialogResult.OK);
                F<ListBox>(form, "lbxSelectQues").SelectedItem = "单选题";
                Assert.Equal(new[] { "方程" }, Items(points));
                // A cancelled dialog changes neither the list nor QuestionKnowCodeDic, even though
                // 方程 was clicked. The dictionary holds 方程's code under 单选题.
                ChooseKnowledge(form, "单选题", DialogResult.Cancel, "方程");
                Assert.Equal(new[] { "方程" }, Items(points));
                Assert.Equal(new[] { "000001000001000001" }, HandPapersForm.QuestionKnowCodeDic["单选题"]);
            });
        }

        [Fact]
        public void KnowledgeFilterOrsAnOrRowToleratesABlankRowAndBackClearsAllRows()
        {
            Ui.Run(() =>
            {
                HandPapersForm form = Open();
                ToPage3(form, 2, 1);
                Next(form);
                F<TabControl>(form, "tabControl2").SelectedIndex = 1;
                DataGridView filter = F<DataGridView>(form, "dgvConfigKnowPoint");
                DataGridView list = F<DataGridView>(form, "DgvQuesList");
                // Two 或者 rows join as 方程 or 函数, which lists the three 单选题.
                Filter(filter, "或者", "方程");
                Filter(filter, "或者", "函数");
                Ui.Click(form, "button1");
                Assert.Equal(3, list.Rows.Count);
                filter.Rows.Clear();
                // BtnAdd adds a row with no point chosen. Filtering with that row alone still
                // lists the same three questions.
                Ui.Click(form, "BtnAdd");
                Ui.Click(form, "button1");
                Assert.Equal(3, list.Rows.Count);
                Ui.Click(form, "BtnAdd");
                Ui.Click(form, "BtnAdd");
                // Going back to page three empties both the question list and the filter grid,
                // including the two rows just added.
                Back(form);
                Assert.Equal("wizardPage3", Page(form));
                Assert.Equal(0, list.Rows.Count);
                Assert.Equal(0, filter.Rows.Count);
            });
        }

        [Fact]
        public void TheScoreTableHoldsFiveSectionsABlockWithTheTotalAfterTheLastAndEachSectionsScore()
        {
            Ui.Run(() =>
            {
                // Six sections, the last named 易, scored 1 to 6 by position. Their sum, 21, is the
                // total passed to CreatPaper.
                string[] sections = { "单选题", "多选题", "填空题", "判断题", "简答题", "易" };
                Dictionary<string, List<string>> paper = sections.ToDictionary(s => s, s => new List<string> { "Q1" });
                for (int i = 0; i < sections.Length; i++) PaperStructScore.BigQuesScoreDic[sections[i]] = i + 1;
                // CreatPaper writes into the file named by WordPaperFileName, so a copy of
                // 卷A4NO.doc is placed there first to go with the A4不带密封线 argument.
                PaperCreate.WordPaperFileName = Path.Combine(TestDb.Folder, "paper.doc");
                File.Copy(Path.Combine(Application.StartupPath, "wordTemplate", "卷A4NO.doc"), PaperCreate.WordPaperFileName.ToString());
                PaperCreate.CreatPaper("期末考试", "数学", "21", "一、二、三", "1、2、3", "90", "A4不带密封线", new StringBuilder(), paper);
                string text = Read(PaperCreate.WordPaperFileName);
                // The first block holds sections 一 to 五 and two empty cells. The second holds 六
                // and the total, 21.
                Assert.Contains("题  号\r\a一\r\a二\r\a三\r\a四\r\a五\r\a\r\a\r\a", text);
                Assert.Contains("题  分\r\a1\r\a2\r\a3\r\a4\r\a5\r\a\r\a\r\a", text);
                Assert.Contains("题  号\r\a六\r\a总  分\r\a", text);
                Assert.Contains("题  分\r\a6\r\a21\r\a", text);
            });
        }

        [Fact]
        public void ASectionOrQuestionMissingFromTheDatabaseIsWrittenEmptyAndTheRestFollows()
        {
            Ui.Run(() =>
            {
                // 历史题 is not a seeded type and Q0 is not a seeded question, while Q1 and Q12
                // exist. The answers therefore read 1. empty and 2.B under 历史题, and 1.A under 单选题.
                Dictionary<string, List<string>> paper = new Dictionary<string, List<string>> { { "历史题", new List<string> { "Q0", "Q1" } }, { "单选题", new List<string> { "Q12" } } };
                Type answers = typeof(PaperCreate).Assembly.GetType("PaperManagerSystem.PaperAnswerCreat");
                // Both answer writers are static. They take the paper, the top-level numbering and
                // an empty second-level numbering, and write to AnswerFile.
                answers.GetMethod("CreateAnswerPaper").Invoke(null, new object[] { paper, "一、二、三", "" });
                Assert.Contains("答案\r一、历史题()\r1.\r2.B\r二、单选题()\r1.A\r", Read(AnswerFile));
                answers.GetMethod("CreateAnswerKard").Invoke(null, new object[] { paper, "一、二、三", "" });
                Assert.Contains("答题卡\r一、历史题()\r1.\r2.\r二、单选题()\r1.\r", Read(AnswerFile));
                PaperCreate.WordPaperFileName = Path.Combine(TestDb.Folder, "paper.doc");
                File.Copy(Path.Combine(Application.StartupPath, "wordTemplate", "卷A4NO.doc"), PaperCreate.WordPaperFileName.ToString());
                // With the answer after each question, Q0 is written as an empty question followed
                // by an empty answer, and the later questions still follow.
                PaperCreate.CreatPaperContentAnswerAfterQuestion("期末考试", "数学", "100", "一、二、三", "", "90", "A4不带密封线", new StringBuilder(), paper);
                Assert.Contains("一、历史题()\r1.\r答案：1.\r2.1+1=? A.1 B.2\r答案：2.B\r二、单选题()\r1.2+2=? A.4 B.5\r答案：1.A\r", Read(PaperCreate.WordPaperFileName));
                Assert.Empty(Ui.Messages);

                // A paper with no sections has no score table to write after.
                paper.Clear();
                // Each of the three writers gives one message for an empty paper, so exactly three
                // are expected.
                PaperCreate.CreatPaper("期末考试", "数学", "100", "一、二、三", "", "90", "A4不带密封线", new StringBuilder(), paper);
                PaperCreate.CreatPaperContentAnswerAfter("期末考试", "数学", "100", "一、二、三", "", "90", "A4不带密封线", new StringBuilder(), paper);
                PaperCreate.CreatPaperContentAnswerAfterQuestion("期末考试", "数学", "100", "一、二、三", "", "90", "A4不带密封线", new StringBuilder(), paper);
                Assert.Equal(3, Ui.Messages.Count);
            });
        }
    }
}
