/*
 * Drives the question bank window through its private fields and handlers to check paging, adding,
 * editing, deleting, searching, uploading and knowledge-point picking. Before each test, the
 * constructor rebuilds the database and deletes the saved dock layout. It then inserts a knowledge
 * tree of two columns, a branch and six points, and empties the static
 * ChooseKnowledge.KnowCodeList. Helpers insert question rows with raw SQL and open the window from
 * MainForm's menu. They reach members with Ui.Field and Call. Each dialog is answered by setting
 * Ui.OnModal before the action that opens it, and shown messages are read back from Ui.Messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CourseManagerSystem;
using ePaperDemo;
using FarPoint.Win.Spread;
using Mono.Data.Sqlite;
using QuestionsManagerSystem;
using Xunit;

namespace Tests
{
    /// <summary>The question bank window 试题管理 on a database with two columns and their knowledge points.</summary>
    public class QuestionTests
    {
        /// <summary>
        /// A child code is its parent's code followed by six digits. Sub1 is Col1 plus "000001",
        /// and the points below also start with their column's code.
        /// </summary>
        const string Col1 = "000000000001", Sub1 = "000000000001000001", Col2 = "000000000002";
        // 方程 of column 1; a same-named point of column 2 is stored before it.
        const string Equation = "000000000001000011", Function = "000000000001000012", OtherEquation = "000000000002000011";

        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs once per test.
        /// </summary>
        public QuestionTests()
        {
            TestDb.Create();
            // Deletes the question window's saved layout next to the executable, so no test opens
            // the window with panes left by an earlier one.
            File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockingConfig", "QuestionDockPanel.config"));
            // A parent id of '000000' marks a top-level column. ORDERNO repeats each code. '是'
            // flags a knowledge point and '否' a column or branch. The three points 集合, 数列 and 概率
            // are never picked; they only fill the sheet.
            Sql("insert into BIZ_NRM_KNOWLEDGEPOINT (COL_NRM_CODE, COL_NRM_NAME, COL_NRM_PARENTID, COL_NRM_ORDERNO, COL_NRM_ISKNOWLEDGE) values "
                + "('" + Col1 + "', '数学', '000000', '" + Col1 + "', '否'), ('" + Col2 + "', '物理', '000000', '" + Col2 + "', '否'), "
                + "('" + Sub1 + "', '代数', '" + Col1 + "', '" + Sub1 + "', '否'), ('" + OtherEquation + "', '方程', '" + Col2 + "', '" + OtherEquation + "', '是'), "
                + "('" + Equation + "', '方程', '" + Col1 + "', '" + Equation + "', '是'), ('" + Function + "', '函数', '" + Col1 + "', '" + Function + "', '是'), "
                + "('000000000001000013', '集合', '" + Col1 + "', '000000000001000013', '是'), ('000000000001000014', '数列', '" + Col1 + "', '000000000001000014', '是'), "
                + "('000000000001000015', '概率', '" + Col1 + "', '000000000001000015', '是')");
            // The list is static, so picks made in one test would otherwise still be there in the
            // next.
            ChooseKnowledge.KnowCodeList.Clear();
        }

        /// <summary>
        /// Runs one statement through the program's own DataService against the database in
        /// TestDb.Folder.
        /// </summary>
        static void Sql(string sql)
        {
            new Common.DataService(TestDb.Folder, "test", "", "").ExcuteCommand(sql);
        }

        /// <summary>A question of a column; its content is the RTF of its text.</summary>
        static void Question(string text, string column = Col1, string num = null, string type = "000001000001", string level = "000002000001",
            string owner = "张三", string key = "", string year = null, string date = "2026-01-05 10:00:00", string points = "|" + Equation + "|")
        {
            // The question number defaults to the text, so the grid's QuestionCode column shows
            // the text. The answer is "答" plus the text. The second-level column is left empty. A
            // null year is written as SQL null, and the knowledge list is pipe-delimited with
            // pipes at both ends. Values are pasted into the SQL as they are, so none may contain
            // an apostrophe.
            Sql("insert into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM, COL_NRM_TYPE, COL_NRM_DIFFICULTY, COL_NRM_OWNER, COL_NRM_RTFCONTENT, COL_NRM_TEXTCONTENT, "
                + "COL_NRM_ANSWER, COL_NRM_KNOWLEDGELIST, COL_NRM_CREATEDATE, COL_NRM_ONEBARNAME, COL_NRM_TWOBARNAME, COL_NRM_Year, COL_NRM_key) values ('"
                + (num ?? text) + "', '" + type + "', '" + level + "', '" + owner + "', '" + Rtf(text) + "', '" + text + "', '" + Rtf("答" + text) + "', '"
                + points + "', '" + date + "', '" + column + "', '', " + (year == null ? "null" : "'" + year + "'") + ", '" + key + "')");
        }

        static string Rtf(string text)
        {
            return @"{\rtf1\ansi " + string.Concat(text.Select(c => c < 128 ? c.ToString() : "\\u" + (int)c + "?")) + "}";
        }

        /// <summary>The next modal window of a type gets the handler (the open dialog under it is passed over).</summary>
        static void When<T>(Action<T> handler) where T : Form
        {
            // The handler is kept for the next modal window of any type. If no form of type T is
            // open yet, it registers itself again, so unrelated dialogs in between are skipped
            // until a T appears.
            Ui.OnModal = f =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form != null) handler(form); else When(handler);
            };
        }

        /// <summary>ChooseKnowledge's result list (internal).</summary>
        static List<CellInfo> Picked
        {
            // Reads the private static field CellList, which holds what the last confirmed pick
            // produced.
            get { return (List<CellInfo>)typeof(ChooseKnowledge).GetField("CellList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        static QuestionsForm Open()
        {
            MainForm main = new MainForm();
            main.Show();
            // The menu click only creates the child; the pump lets queued work finish before the
            // child is looked up.
            Ui.Field<ToolStripMenuItem>(main, "questionMenu").PerformClick();
            Ui.Pump();
            // Single throws unless exactly one live MDI child exists, which catches a second
            // window opened by mistake.
            return (QuestionsForm)main.MdiChildren.Single(f => !f.IsDisposed);
        }

        static object Call(object owner, string method, params object[] args)
        {
            // Each level of the hierarchy is searched with DeclaredOnly, from the runtime type up
            // to object. A private handler declared on a base class is visible only when that
            // class is searched directly.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                // GetMethod by name alone throws AmbiguousMatchException if one level declares
                // overloads of that name, so this fits only handlers that are not overloaded.
                if (info != null) return info.Invoke(owner, args);
            }
            // Reached only when no class in the chain declares the method.
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        static QuestionsView View(QuestionsForm form) { return Ui.Field<QuestionsView>(form, "QuestionsView"); }
        static DataGridView Grid(QuestionsForm form) { return View(form).QuestionGridView; }
        static Search SearchPane(QuestionsForm form) { return Ui.Field<Search>(form, "Search"); }

        /// <summary>Clicks a column (or the root 栏目库) in the column tree.</summary>
        static void ClickColumn(QuestionColumns columns, string name)
        {
            // The first node in depth-first order with the given text is used, so a name repeated
            // deeper in the tree is never reached.
            KnowledgeCatlogManager catlog = Ui.Field<KnowledgeCatlogManager>(columns, "catlogManager");
            TreeView tree = Ui.Field<TreeView>(catlog, "treeCatlog");
            TreeNode node = All(tree.Nodes).First(n => n.Text == name);
            // Setting the selection first means the handler sees the same selected node that a
            // real click would leave.
            tree.SelectedNode = node;
            Call(catlog, "treeCatlog_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Yields each node before its children, recursively, which gives pre-order over the
            // whole tree.
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes)) yield return child;
            }
        }

        static string[] Numbers(QuestionsForm form)
        {
            // Row order as displayed. A null QuestionCode cell would throw here.
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["QuestionCode"].Value.ToString()).ToArray();
        }

        static void Tick(QuestionsForm form, params int[] rows)
        {
            // Ticks the Choose checkbox cell of each listed row. Row indexes are zero-based and
            // must exist.
            foreach (int row in rows) Grid(form).Rows[row].Cells["Choose"].Value = true;
        }

        static string Preview(QuestionsForm form, string box)
        {
            // Trimmed because the RichTextBox text can carry a trailing line break after the RTF
            // is loaded.
            return Ui.Field<RichTextBox>(View(form), box).Text.Trim();
        }

        /// <summary>In ChooseKnowledge: ticks a column and clicks the named points on the sheet.</summary>
        static void Pick(Form choose, string column, params string[] points)
        {
            // Only top-level nodes of the column tree are searched. Checking the column loads its
            // points into the sheet that is scanned next.
            Ui.Field<TreeView>(choose, "treeView7").Nodes.Cast<TreeNode>().First(n => n.Text == column).Checked = true;
            SheetView sheet = Ui.Field<SheetView>(choose, "KnowledgeList_Sheet");
            FpSpread spread = Ui.Field<FpSpread>(choose, "KnowledgeList_Spread");
            foreach (string point in points)
            {
                // Every cell of the sheet is compared with each name, and each match gets a click,
                // so a name shown in two cells is clicked twice.
                for (int r = 0; r < sheet.RowCount; r++)
                    for (int c = 0; c < sheet.ColumnCount; c++)
                        if (sheet.Cells[r, c].Text == point) Call(choose, "KnowledgeList_Spread_CellClick", spread, new CellClickEventArgs(r, c));
            }
        }

        [Fact]
        public void AColumnsQuestionsAreShownFortyToAPageWithThePreview()
        {
            // 85 questions of column 1 with the same date, plus R1 of column 2, which must never
            // appear under 数学.
            for (int i = 1; i <= 85; i++) Question("Q" + i.ToString("00"));
            Question("R1", Col2);
            Ui.Run(() =>
            {
                QuestionsForm form = Open();
                ClickColumn(Ui.Field<QuestionColumns>(form, "QuestionColumns"), "数学");
                QuestionsView view = View(form);
                // At 40 rows a page, 85 questions give pages of 40, 40 and 5, so three pages. The
                // first page holds the newest block, Q46 to Q85, listed in ascending order.
                Assert.Equal(40, Grid(form).Rows.Count);
                Assert.Equal("Q46", Numbers(form)[0]);
                Assert.Equal("3", Ui.Field<ToolStripLabel>(view, "lblPageCount").Text);
                Grid(form).Rows[1].Selected = true;
                // Selecting a row fills both preview boxes from that row's question and answer.
                Assert.Equal("Q47", Preview(form, "rboxQuestionContent"));
                Assert.Equal("答Q47", Preview(form, "rboxQuestionAnswer"));

                List<string> seen = new List<string>(Numbers(form));
                Ui.Field<ToolStripButton>(view, "toolStripNextPage").PerformClick();
                // Page two holds Q06 to Q45, and the preview jumps to that page's first row
                // without another selection.
                Assert.Equal("Q06", Numbers(form)[0]);
                Assert.Equal("Q06", Preview(form, "rboxQuestionContent"));
                seen.AddRange(Numbers(form));
                Ui.Field<ToolStripButton>(view, "toolStripLastPage").PerformClick();
                Assert.Equal(new[] { "Q01", "Q02", "Q03", "Q04", "Q05" }, Numbers(form));
                seen.AddRange(Numbers(form));
                // The three pages together cover all 85 numbers with no overlap or gap.
                Assert.Equal(85, seen.Distinct().Count());
                Ui.Field<ToolStripButton>(view, "toolStripNextPage").PerformClick();
                // Next on the last page stays on page 3.
                Assert.Equal("3", Ui.Field<ToolStripTextBox>(view, "txtCurrentPage").Text);
                Ui.Field<ToolStripButton>(view, "toolStripPrevPage").PerformClick();
                Assert.Equal("Q06", Numbers(form)[0]);
                Ui.Field<ToolStripButton>(view, "toolStripFirstPage").PerformClick();
                Assert.Equal("Q46", Numbers(form)[0]);
                Ui.Field<ToolStripTextBox>(view, "txtCurrentPage").Text = "3";
                // Typing a page number and pressing Enter (carriage return) jumps there. The
                // handler is called with a null sender.
                Call(view, "txtCurrentPage_KeyPress", null, new KeyPressEventArgs('\r'));
                // Page 3 holds the oldest five, and the answer preview follows its first row, Q01.
                Assert.Equal(5, Grid(form).Rows.Count);
                Assert.Equal("答Q01", Preview(form, "rboxQuestionAnswer"));

                // No question names 代数 as its second-level column, so the branch lists nothing,
                // and the last-page button on an empty list must not throw.
                ClickColumn(Ui.Field<QuestionColumns>(form, "QuestionColumns"), "代数");
                Assert.Empty(Numbers(form));
                Ui.Field<ToolStripButton>(view, "toolStripLastPage").PerformClick();
                Assert.Empty(Numbers(form));
            });
        }

        [Fact]
        public void AQuestionIsAddedWithTheKnowledgePointsPickedUnderTheSelectedColumn()
        {
            Ui.Run(() =>
            {
                QuestionsForm form = Open();
                ClickColumn(Ui.Field<QuestionColumns>(form, "QuestionColumns"), "代数");
                Ui.OnModal = add =>
                {
                    Ui.Field<ComboBox>(add, "cbxKCName").SelectedIndex = 2;
                    Ui.Field<ComboBox>(add, "cbxGrade").SelectedIndex = 1;
                    Ui.Field<TextBox>(add, "txtZSDName").Text = "王五";
                    // Registered before btnKnowledge opens the chooser. button41 confirms the
                    // picks, and these appear in LsbKnowledge.
                    When<ChooseKnowledge>(choose => { Pick(choose, "数学", "方程", "函数"); Ui.Click(choose, "button41"); });
                    Ui.Click(add, "btnKnowledge");
                    // Both sides are sorted, so the order in which the picks are listed does not
                    // matter.
                    Assert.Equal(new[] { "方程", "函数" }.OrderBy(s => s), Ui.Field<ListBox>(add, "LsbKnowledge").Items.Cast<object>().Select(o => o.ToString()).OrderBy(s => s));
                    RichTextBox content = Ui.Field<RichTextBox>(Ui.Field<QuestionEditBox>(add, "QuestionEditor"), "richText");
                    content.Text = "解方程 x+1=2";
                    // Puts the caret at the end, so the special character is appended after the
                    // typed text.
                    content.Select(content.TextLength, 0);
                    When<Common.CharForm>(chars =>
                    {
                        Ui.Field<ListView>(chars, "MainlistView").Items[1].Selected = true;
                        Ui.Click(chars, "btn_Submit");
                    });
                    Ui.Field<ToolStripButton>(Ui.Field<QuestionEditBox>(add, "QuestionEditor"), "btnChar").PerformClick();
                    Ui.Field<RichTextBox>(Ui.Field<QuestionEditBox>(add, "AnswerEditor"), "richText").Text = "x=1";
                    // button4 saves the question and closes the dialog.
                    Ui.Click(add, "button4");
                };
                Ui.Field<ToolStripButton>(form, "AddQuestionItem").PerformClick();
                // Exactly one message is shown, the success notice.
                Assert.Equal(new[] { "添加试题成功！" }, Ui.Messages);
                Assert.Equal(1, Grid(form).Rows.Count);
                Assert.Equal("解方程 x+1=2。", Preview(form, "rboxQuestionContent"));
                // COL_NRM_UPLOAD starts at 0 for a new question.
                Assert.Equal("000001000003|000002000002|王五|" + Col1 + "|" + Sub1 + "|0",
                    TestDb.Scalar("select COL_NRM_TYPE || '|' || COL_NRM_DIFFICULTY || '|' || COL_NRM_OWNER || '|' || COL_NRM_ONEBARNAME || '|' || COL_NRM_TWOBARNAME || '|' || COL_NRM_UPLOAD from BIZ_NRM_QUESTIONS"));
                string points = (string)TestDb.Scalar("select COL_NRM_KNOWLEDGELIST from BIZ_NRM_QUESTIONS");
                // Both orders of the two picked codes are accepted.
                Assert.True(points == "|" + Equation + "|" + Function + "|" || points == "|" + Function + "|" + Equation + "|", points);
            });
        }

        [Fact]
        public void AQuestionFoundBySearchIsEditedAfterPagingToItsNeighbour()
        {
            // Dates rise one second apart, and only 丙题 has a year.
            Question("甲题");
            Question("乙题", date: "2026-01-05 10:00:01");
            Question("丙题", date: "2026-01-05 10:00:02", year: "2010-05-01 00:00:00");
            Ui.Run(() =>
            {
                QuestionsForm form = Open();
                Ui.Field<TextBox>(SearchPane(form), "textBox8").Text = "题";
                Ui.Click(SearchPane(form), "button7");
                // The search term matches all three, and they are listed in date order.
                Assert.Equal(new[] { "甲题", "乙题", "丙题" }, Numbers(form));
                Grid(form).Rows[1].Selected = true;
                Ui.OnModal = edit =>
                {
                    RichTextBox content = Ui.Field<RichTextBox>(Ui.Field<QuestionEditBox>(edit, "QuestionEditor"), "richText");
                    Assert.Equal("乙题", content.Text.Trim());
                    // A bare WM_KEYDOWN message; only the key argument matters to ProcessCmdKey
                    // here.
                    Message key = Message.Create(IntPtr.Zero, 0x0100, IntPtr.Zero, IntPtr.Zero);
                    // PageDown in the editor loads the next row's question, and with it that
                    // question's year of 2010.
                    Call(edit, "ProcessCmdKey", key, Keys.PageDown);
                    Assert.Equal("丙题", content.Text.Trim());
                    Assert.Equal(2010, Ui.Field<DateTimePicker>(edit, "DataYear").Value.Year);
                    // Two PageUps step back from 丙题 through 乙题 to 甲题.
                    Call(edit, "ProcessCmdKey", key, Keys.PageUp);
                    Call(edit, "ProcessCmdKey", key, Keys.PageUp);
                    Assert.Equal("甲题", content.Text.Trim());
                    // The column dropdown shows the name of the question's first-level column,
                    // Col1.
                    Assert.Equal("数学", ((TreeNode)Ui.Field<Cyroto.Controls.DropDownTreeView>(edit, "tvwInitBar").Value).Text);
                    content.Text = "甲题改";
                    Ui.Field<TextBox>(edit, "txtZSDName").Text = "赵六";
                    Ui.Click(edit, "button4");
                };
                View(form).ModifyQuestion();
                Assert.Equal(new[] { "修改试题成功！" }, Ui.Messages);
                // The save goes to the question shown last, 甲题, not 乙题, which was selected when
                // the editor opened. The creation date stays unchanged and the upload flag stays
                // 0.
                Assert.Equal("甲题改|赵六|2026-01-05 10:00:00|0", TestDb.Scalar("select COL_NRM_TEXTCONTENT || '|' || COL_NRM_OWNER || '|' || COL_NRM_CREATEDATE || '|' || COL_NRM_UPLOAD from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '甲题'"));
            });
        }

        [Fact]
        public void TickedQuestionsAreDeletedByTheirRowsAndTheSameNumberElsewhereKept()
        {
            // 一 and 二 share the number 7, so a delete keyed on the number alone could not tell
            // them apart.
            Question("一", num: "7");
            Question("二", num: "7");
            Question("三", num: "8");
            Ui.Run(() =>
            {
                QuestionsForm form = Open();
                ClickColumn(Ui.Field<QuestionColumns>(form, "QuestionColumns"), "数学");
                Grid(form).Rows[1].Selected = true;
                // The previewed row 1 is 二, the row that is not ticked.
                Assert.Equal("二", Preview(form, "rboxQuestionContent"));
                Tick(form, 0, 2);
                // Answers the delete confirmation with Yes.
                Ui.Answer = DialogResult.Yes;
                Call(View(form), "QuestionMenu_Click", Ui.Field<ToolStripMenuItem>(View(form), "deleteQuestion"), EventArgs.Empty);
                // Rows 0 and 2 are removed, and 二 is kept even though it shares number 7 with the
                // deleted 一.
                Assert.Equal(new[] { "7" }, Numbers(form));
                Assert.Equal("二", TestDb.Scalar("select group_concat(COL_NRM_TEXTCONTENT) from BIZ_NRM_QUESTIONS"));
                Ui.Answer = DialogResult.None;
                // With nothing ticked, the delete shows a notice instead of asking. Answer is
                // reset beforehand so a stray confirmation cannot pass.
                View(form).DeleteQuestion();
                Assert.Equal("没有勾选要删除的试题！", Ui.Messages.Last());
            });
        }

        [Fact]
        public void SearchFiltersByEachFieldAndByKnowledgePointsWithTheOtherFilters()
        {
            // Three questions that differ in type, difficulty, owner, key, year, creation date and
            // knowledge points, so each filter below leaves a known subset.
            Question("勾股定理", key: "几何", year: "2009-05-01 00:00:00");
            Question("二次方程", type: "000001000003", level: "000002000003", owner: "李四", key: "代数", year: "2010-05-01 00:00:00",
                date: "2025-06-01 09:00:00", points: "|" + Equation + "|" + Function + "|");
            Question("函数图像", level: "000002000002", key: "函数", year: "2010-05-01 00:00:00", date: "2025-06-02 09:00:00", points: "|" + Function + "|");
            Ui.Run(() =>
            {
                QuestionsForm form = Open();
                Search search = SearchPane(form);
                // Applies a setting, runs the search and returns the numbers listed.
                Func<Action, string[]> find = set =>
                {
                    set();
                    Ui.Click(search, "button7");
                    return Numbers(form);
                };
                // Resets every text box, combo, date checkbox and knowledge row, so each case
                // filters on one field only.
                Action clear = () =>
                {
                    foreach (string box in new[] { "textBox8", "textBox1", "txtZSDName", "tboxKeywords" }) Ui.Field<TextBox>(search, box).Text = "";
                    Ui.Field<ComboBox>(search, "cbxKCName").SelectedIndex = 0;
                    Ui.Field<ComboBox>(search, "cbxDifficulty").SelectedIndex = 0;
                    Ui.Field<CheckBox>(search, "checkBox1").Checked = false;
                    Ui.Field<CheckBox>(search, "checkBox2").Checked = false;
                    Ui.Field<DataGridView>(search, "dgvConfigKnowPoint").Rows.Clear();
                };
                Assert.Equal(new[] { "二次方程" }, find(() => Ui.Field<TextBox>(search, "textBox8").Text = "方程"));
                clear();
                // Index 3 of the type combo selects type 000001000003, which only 二次方程 has.
                Assert.Equal(new[] { "二次方程" }, find(() => Ui.Field<ComboBox>(search, "cbxKCName").SelectedIndex = 3));
                clear();
                // Index 1 of the difficulty combo selects 000002000001, the default level that
                // only 勾股定理 kept.
                Assert.Equal(new[] { "勾股定理" }, find(() => Ui.Field<ComboBox>(search, "cbxDifficulty").SelectedIndex = 1));
                clear();
                Assert.Equal(new[] { "二次方程" }, find(() => Ui.Field<TextBox>(search, "txtZSDName").Text = "李四"));
                clear();
                // The keyword filter matches part of a key, here 代 within 代数.
                Assert.Equal(new[] { "二次方程" }, find(() => Ui.Field<TextBox>(search, "tboxKeywords").Text = "代"));
                clear();
                Assert.Equal(new[] { "勾股定理" }, find(() =>
                {
                    // checkBox2 turns on the year filter. 勾股定理 is the only question from 2009.
                    Ui.Field<CheckBox>(search, "checkBox2").Checked = true;
                    Ui.Field<DateTimePicker>(search, "dateTimePicker1").Value = new DateTime(2009, 1, 1);
                }));
                clear();
                Assert.Equal(new[] { "二次方程", "函数图像" }, find(() =>
                {
                    // checkBox1 turns on the creation-date range. 函数图像 was created at 09:00 on the
                    // finish day and is still found, so the end day counts in full.
                    Ui.Field<CheckBox>(search, "checkBox1").Checked = true;
                    Ui.Field<DateTimePicker>(search, "StartDateTime").Value = new DateTime(2025, 6, 1);
                    Ui.Field<DateTimePicker>(search, "FinishDateTime").Value = new DateTime(2025, 6, 2);
                }));
                clear();

                // Picks 方程 and 函数 under 数学 to fill the choices offered in the knowledge-point
                // rows.
                Ui.OnModal = choose => { Pick(choose, "数学", "方程", "函数"); Ui.Click(choose, "button41"); };
                Ui.Click(search, "button1");
                DataGridView points = Ui.Field<DataGridView>(search, "dgvConfigKnowPoint");
                // The grid keeps the text of the chosen point, as Mono's combo cell does; a row left
                // empty is passed over.
                Func<string, string, string[]> relation = (kind, name) =>
                {
                    Ui.Click(search, "BtnAdd");
                    // The row just added is the last one in the grid.
                    DataGridViewRow row = points.Rows[points.Rows.Count - 1];
                    row.Cells["KnowRelaShip"].Value = kind;
                    row.Cells["SelectKnow"].Value = name;
                    return find(() => { });
                };
                // Adds a row that is left empty for the rest of the test.
                Ui.Click(search, "BtnAdd");
                // 包含 matches any question whose list holds 方程. Both matches store Equation, not
                // the same-named OtherEquation of column 2, so the name is resolved within 数学.
                Assert.Equal(new[] { "二次方程", "勾股定理" }, relation("包含", "方程"));
                clear();
                // 仅包含 requires the list to hold 方程 alone, which only 勾股定理 does.
                Assert.Equal(new[] { "勾股定理" }, relation("仅包含", "方程"));
                clear();
                // 不包含 keeps only questions without 方程.
                Assert.Equal(new[] { "函数图像" }, relation("不包含", "方程"));
                clear();
                // 或者 rows widen the knowledge-point filter but keep the others.
                Ui.Field<TextBox>(search, "textBox8").Text = "图像";
                relation("不包含", "方程");
                relation("或者", "方程");
                Assert.Equal(new[] { "函数图像" }, relation("或者", "函数"));
                // A point name not in the bank is reported.
                clear();
                relation("包含", "三角");
                // Exactly one message is shown for the unknown name.
                Assert.Single(Ui.Messages);
            });
        }

        [Fact]
        public void TheQuestionDictionaryIsEditedFromItsToolbarButton()
        {
            Ui.Run(() =>
            {
                QuestionsForm form = Open();
                Ui.OnModal = dictionary =>
                {
                    ListBox types = Ui.Field<ListBox>(dictionary, "LsbDictionaryType");
                    // Selects the 题型 entry by its text, not by its position in the list.
                    types.SelectedIndex = types.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("题型");
                    Ui.Field<TextBox>(dictionary, "tBoxDictionaryItems").Text = "解答题";
                    Ui.Click(dictionary, "BtnAddItem");
                    dictionary.Close();
                };
                Ui.Field<ToolStripButton>(form, "QuestionTypeItem").PerformClick();
                // The new item is coded with the 000001 prefix that question types use.
                Assert.Equal("000001000006", TestDb.Scalar("select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '解答题'"));
            });
        }

        [Fact]
        public void UploadQueuesTheTickedQuestionsAndMarksThem()
        {
            Question("一");
            Question("二");
            // The upload client reads FileServices.xml and its local FileStore.db3 from the folder
            // of the UpDownCenter assembly.
            string program = Path.GetDirectoryName(typeof(UpDownCenter.FileCenter).Assembly.Location);
            string service = Path.Combine(TestDb.Folder, "service");
            // Binding port 0 lets the system choose a free port, which is read back before the
            // probe is released for the file server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            FileService.FileServer server = new FileService.FileServer(port, service);
            server.Start();
            string url = "http://127.0.0.1:" + port;
            File.WriteAllText(Path.Combine(program, "FileServices.xml"), "<UpDownServices><Service Value=\"ClientConfig\">"
                + "<add key=\"WebServiceUrl\" value=\"" + url + "/FileService.asmx\"/><add key=\"DownServiceUrl\" value=\"" + url + "/files\"/></Service></UpDownServices>");
            // Pooled SQLite connections can keep the file open, so the pools are cleared before
            // the local store is deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(Path.Combine(program, "FileStore.db3"));
            try
            {
                Ui.Run(() =>
                {
                    QuestionsForm form = Open();
                    ClickColumn(Ui.Field<QuestionColumns>(form, "QuestionColumns"), "数学");
                    // Only the second row, 二, is ticked.
                    Tick(form, 1);
                    Ui.OnModal = upload => Ui.Click(upload, "btnUpload");
                    Ui.Field<ToolStripButton>(form, "UploadItem").PerformClick();
                    // The grid marks the uploaded row at once.
                    Assert.Equal("是", Grid(form).Rows[1].Cells["IsUpload"].Value);
                });
                // Ordered by ID, only the second question is flagged as uploaded.
                Assert.Equal("0,1", TestDb.Scalar("select group_concat(COL_NRM_UPLOAD) from (select COL_NRM_UPLOAD from BIZ_NRM_QUESTIONS order by ID)"));
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(service, "FileStore.db3")))
                using (SqliteCommand command = new SqliteCommand("select FileName || '|' || TransferType from FileInfo", connection))
                {
                    connection.Open();
                    // The service's own store records one upload, Question2.rtf.
                    Assert.Equal("Question2.rtf|Up", command.ExecuteScalar());
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no server or open SQLite file outlives the
                // test.
                server.Stop();
                SqliteConnection.ClearAllPools();
            }
        }

        [Fact]
        public void ChooseKnowledgeCancelKeepsTheOpeningPicksAndOkSkipsADeletedPoint()
        {
            Ui.Run(() =>
            {
                // Opens the chooser with Equation and a code that has no row in the table, as if
                // that point had been deleted.
                ChooseKnowledge.KnowCodeList.AddRange(new[] { Equation, "000000000001999999" });
                Ui.OnModal = choose =>
                {
                    // The column of the preset pick starts checked.
                    Assert.True(Ui.Field<TreeView>(choose, "treeView7").Nodes[0].Checked);
                    Pick(choose, "数学", "函数");
                    // Clicking 函数 adds it beside the preset 方程, giving two rows. The unknown code
                    // adds no row.
                    Assert.Equal(2, Ui.Field<SheetView>(choose, "KnowledgeList_Sheet").RowCount);
                    // button42 cancels the dialog.
                    Ui.Click(choose, "button42");
                };
                new ChooseKnowledge().ShowDialog();
                // Cancelling restores the list exactly as it was when the dialog opened, including
                // the unknown code and without 函数.
                Assert.Equal(new[] { Equation, "000000000001999999" }, ChooseKnowledge.KnowCodeList);
                Ui.OnModal = choose => Ui.Click(choose, "button41");
                new ChooseKnowledge().ShowDialog();
                // Confirming with the same preset keeps only 方程 in the result and passes over the
                // code without a row.
                Assert.Equal(new[] { "方程" }, Picked.Select(c => c.Text));
            });
        }

        [Fact]
        public void AColumnTreeWithoutAViewLoadsAndTakesClicks()
        {
            Ui.Run(() =>
            {
                // A column tree built alone, with no question view attached to receive clicks.
                QuestionColumns columns = new QuestionColumns();
                columns.InitCatlog();
                TreeView tree = Ui.Field<TreeView>(Ui.Field<KnowledgeCatlogManager>(columns, "catlogManager"), "treeCatlog");
                // InitCatlog expands the root node.
                Assert.True(tree.Nodes[0].IsExpanded);
                columns.Show();
                // Clicking the root 栏目库 and then a column must work without a view, and the column
                // ends up selected.
                ClickColumn(columns, "栏目库");
                ClickColumn(columns, "数学");
                Assert.Equal("数学", columns.SelectedNode.Text);
            });
        }
    }
}
