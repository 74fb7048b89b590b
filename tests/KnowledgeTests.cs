/*
 * Tests of the column and knowledge-point window, opened from the main window's menu as docked
 * panes. They cover first- and second-level question columns, the same operations on paper columns
 * in their own table, knowledge points under a chosen column, saving and restoring the pane
 * layout, and the codes new entries receive. Each test starts from a recreated database and no
 * layout file. It works the panes' controls through the small helpers here, then checks both what
 * the controls show and, through Names or TestDb.Scalar, what the tables hold. A tree node or list
 * index is always selected before the button that acts on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CourseManagerSystem;
using ePaperDemo;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Tests
{
    public class KnowledgeTests
    {
        /// <summary>
        /// Deleted before each test, so a layout saved by an earlier test cannot change which pane
        /// is active or where panes dock.
        /// </summary>
        static readonly string Layout = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockingConfig", "ColumnsDockPanel.config");

        public KnowledgeTests()
        {
            TestDb.Create();
            File.Delete(Layout);
        }

        /// <summary>Opens 栏目及知识点管理 from the main window's menu.</summary>
        static KnowledgeForm Open(MainForm main)
        {
            Ui.Field<ToolStripMenuItem>(main, "knowledgeMenu").PerformClick();
            Ui.Pump();
            // Closed windows are skipped by the disposed check, so reopening on the same main
            // window still finds exactly one.
            return (KnowledgeForm)main.MdiChildren.Single(f => !f.IsDisposed);
        }

        static KnowledgeForm Open()
        {
            MainForm main = new MainForm();
            main.Show();
            return Open(main);
        }

        /// <summary>A pane of the window, brought to the front as a click on its tab does.</summary>
        static T Pane<T>(KnowledgeForm form) where T : DockContent
        {
            // Each pane is held in a field named exactly after its type, such as KnowledgeManager.
            // Activating it brings it to the front before its controls are used.
            T pane = Ui.Field<T>(form, typeof(T).Name);
            pane.Activate();
            Ui.Pump();
            return pane;
        }

        static string[] Items(object pane, string list)
        {
            // Items and node texts are returned in display order, for comparison with expected
            // arrays.
            return Ui.Field<ListBox>(pane, list).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        static string[] Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>The names stored under a parent (all rows when null), in their order.</summary>
        static string[] Names(string table, string parent)
        {
            // Parent 000000 selects first-level columns. Ordering by COL_NRM_ORDERNO makes moves
            // show up in the stored order.
            string sql = "select COL_NRM_NAME from " + table + (parent == null ? "" : " where COL_NRM_PARENTID = '" + parent + "'") + " order by COL_NRM_ORDERNO";
            return new Common.DataService(TestDb.Folder, "test", "", "").GetDataTable(sql).Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        static TreeNode Node(TreeView tree, string text)
        {
            // Looks only among the children of the first root, the first-level columns. Single
            // throws when the text is missing or repeated, and the selection is what the column
            // buttons act on.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == text);
            tree.SelectedNode = node;
            return node;
        }

        static void Type(object pane, string box, string text, string button)
        {
            Ui.Field<TextBox>(pane, box).Text = text;
            Ui.Click(pane, button);
        }

        /// <summary>The rename dialog of a list item gets the new name and OK.</summary>
        static void Rename(object pane, string list, int index, string name, string button)
        {
            Ui.Field<ListBox>(pane, list).SelectedIndex = index;
            // Set before the click that opens the rename dialog. The lambda fills the dialog's
            // new-name box and presses OK.
            Ui.OnModal = dialog => { Ui.Field<TextBox>(dialog, "tbxNewKnowName").Text = name; Ui.Click(dialog, "btnOK"); };
            Ui.Click(pane, button);
        }

        /// <summary>Label editing of a first-level node, typed and confirmed.</summary>
        static void EditLabel(object pane, TreeNode node, string name)
        {
            // The update button starts label editing of the selected node. After pumping, the tree
            // hosts one edit TextBox, and EndEdit(false) commits the typed text instead of
            // cancelling it.
            Ui.Click(pane, "BtnOneUpdate");
            Ui.Pump();
            node.TreeView.Controls.OfType<TextBox>().Single().Text = name;
            node.EndEdit(false);
        }

        /// <summary>
        /// Shared by both column managers, given the table the pane stores into. Traced: 语文 then 数学
        /// appear in adding order; moving 数学 up gives 数学, 语文 in both the tree and the table, and
        /// moving it down restores 语文, 数学.
        /// </summary>
        static void ColumnsJob(QuestionColumnsManager pane, string table)
        {
            TreeView tree = Ui.Field<TreeView>(pane, "TvwOne");
            Type(pane, "tbxPaperOne", "语文", "BtnOneOK");
            Type(pane, "tbxPaperOne", "数学", "BtnOneOK");
            Node(tree, "数学");
            Ui.Click(pane, "BtnTreeUp");
            Assert.Equal(new[] { "数学", "语文" }, Nodes(tree.Nodes[0].Nodes));
            Assert.Equal(new[] { "数学", "语文" }, Names(table, "000000"));
            Node(tree, "数学");
            Ui.Click(pane, "BtnTreeDown");
            Assert.Equal(new[] { "语文", "数学" }, Nodes(tree.Nodes[0].Nodes));
            Assert.Equal(new[] { "语文", "数学" }, Names(table, "000000"));
            EditLabel(pane, Node(tree, "数学"), "英语");

            // Second level under 语文: with 写作 at index 1, up gives 写作, 阅读, and the selection
            // follows the item, so down restores 阅读, 写作. Index 0 is then renamed and index 1, 写作,
            // deleted after a Yes.
            Node(tree, "语文");
            Type(pane, "tbxPaperTwo", "阅读", "BtnTwoOk");
            Type(pane, "tbxPaperTwo", "写作", "BtnTwoOk");
            Ui.Field<ListBox>(pane, "LsbTwo").SelectedIndex = 1;
            Ui.Click(pane, "BtnTwoUp");
            Assert.Equal(new[] { "写作", "阅读" }, Items(pane, "LsbTwo"));
            Ui.Click(pane, "BtnTwoDown");
            Assert.Equal(new[] { "阅读", "写作" }, Items(pane, "LsbTwo"));
            Rename(pane, "LsbTwo", 0, "现代文阅读", "BtnTwoUpdate");
            Ui.Field<ListBox>(pane, "LsbTwo").SelectedIndex = 1;
            Ui.Answer = DialogResult.Yes;
            Ui.Click(pane, "BtnTwoDel");
            Assert.Equal(new[] { "现代文阅读" }, Items(pane, "LsbTwo"));

            // Deleting 语文 empties the second-level list and leaves only 英语 in the whole table, so
            // 现代文阅读 under 语文 is removed with it.
            Node(tree, "语文");
            Ui.Click(pane, "BtnOneDel");
            Assert.Empty(Items(pane, "LsbTwo"));
            Assert.Equal(new[] { "英语" }, Nodes(tree.Nodes[0].Nodes));
            Assert.Equal(new[] { "英语" }, Names(table, null));
        }

        [Fact]
        public void QuestionColumnsAreAddedRenamedMovedAndDeletedAtBothLevels()
        {
            Ui.Run(() =>
            {
                QuestionColumnsManager pane = Pane<QuestionColumnsManager>(Open());
                ColumnsJob(pane, "BIZ_NRM_KNOWLEDGEPOINT");
            });
        }

        [Fact]
        public void PaperColumnsAreKeptTheSameWayInTheirOwnTable()
        {
            Ui.Run(() =>
            {
                // PaperColumnsManager is passed to ColumnsJob, so it is accepted as a
                // QuestionColumnsManager.
                PaperColumnsManager pane = Pane<PaperColumnsManager>(Open());
                Assert.Equal("试卷栏目库", Ui.Field<TreeView>(pane, "TvwOne").Nodes[0].Text);
                ColumnsJob(pane, "BIZ_NRM_PAPERCATLOG");
                // The question table must stay empty while paper columns are edited.
                Assert.Equal(0, TestDb.Scalar("select count(*) from BIZ_NRM_KNOWLEDGEPOINT"));
            });
        }

        [Fact]
        public void KnowledgePointsAreAddedRenamedMovedAndDeletedForAChosenColumn()
        {
            Ui.Run(() =>
            {
                KnowledgeForm form = Open();
                QuestionColumnsManager columns = Pane<QuestionColumnsManager>(form);
                Type(columns, "tbxPaperOne", "语文", "BtnOneOK");
                Type(columns, "tbxPaperOne", "数学", "BtnOneOK");
                KnowledgeManager pane = Pane<KnowledgeManager>(form);
                TreeView tree = Ui.Field<TreeView>(pane, "TvwColumns");
                // The knowledge pane lists the first-level columns as root nodes, in adding order.
                Assert.Equal(new[] { "语文", "数学" }, Nodes(tree.Nodes));
                tree.SelectedNode = tree.Nodes[1];
                // Points go to whichever column is selected: 函数 to 数学, then 字词 and 语法 to 语文.
                Type(pane, "tBoxKnowledgeText", "函数", "AppendKnowledge");
                tree.SelectedNode = tree.Nodes[0];
                Type(pane, "tBoxKnowledgeText", "字词", "AppendKnowledge");
                Type(pane, "tBoxKnowledgeText", "语法", "AppendKnowledge");
                // Newest first: 语法, added last, sits at index 0.
                Assert.Equal(new[] { "语法", "字词" }, Items(pane, "lbxkonw"));
                Ui.Field<ListBox>(pane, "lbxkonw").SelectedIndex = 1;
                Ui.Click(pane, "MoveUpButton");
                Assert.Equal(new[] { "字词", "语法" }, Items(pane, "lbxkonw"));
                Ui.Click(pane, "MoveDownButton");
                Assert.Equal(new[] { "语法", "字词" }, Items(pane, "lbxkonw"));
                Rename(pane, "lbxkonw", 0, "修辞", "ModifyKnowledge");
                Assert.Equal(new[] { "修辞", "字词" }, Items(pane, "lbxkonw"));
                Ui.Field<ListBox>(pane, "lbxkonw").SelectedIndex = 1;
                // Deleting a point is confirmed with OK, while column deletes elsewhere answer
                // Yes.
                Ui.Answer = DialogResult.OK;
                Ui.Click(pane, "DelKnowledge");
                Assert.Equal(new[] { "修辞" }, Items(pane, "lbxkonw"));
                // 数学 still shows only 函数, so all the edits stayed within 语文.
                tree.SelectedNode = tree.Nodes[1];
                Assert.Equal(new[] { "函数" }, Items(pane, "lbxkonw"));
            });
        }

        [Fact]
        public void ThePaneLayoutIsSavedOnCloseAndRestoredOnReopen()
        {
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                KnowledgeForm form = Open(main);
                DockPanel panel = Ui.Field<DockPanel>(form, "dockPanelBase");
                // With no layout file, the question-column pane is the active document.
                Assert.IsType<QuestionColumnsManager>(panel.ActiveDocument);
                // The layout departs from the default: the knowledge pane is docked right and the
                // paper pane made active. Closing the window must also remove its tab from the
                // main window.
                Ui.Field<KnowledgeManager>(form, "KnowledgeManager").Show(panel, DockState.DockRight);
                Pane<PaperColumnsManager>(form);
                form.Close();
                Assert.Empty(Ui.Field<TabControl>(main, "tabWindows").TabPages);

                // Reopening in the same main window must bring back the paper pane as active, the
                // document tab order, and the knowledge pane docked right and visible, with a
                // single tab in the main window.
                form = Open(main);
                panel = Ui.Field<DockPanel>(form, "dockPanelBase");
                Assert.Same(Ui.Field<PaperColumnsManager>(form, "PaperColumnsManager"), panel.ActiveDocument);
                Assert.Equal(new[] { "试题栏目管理", "试卷栏目管理" }, panel.Controls.Cast<TabControl>().First().TabPages.Cast<TabPage>().Select(p => p.Text));
                KnowledgeManager points = Ui.Field<KnowledgeManager>(form, "KnowledgeManager");
                Assert.Equal(DockState.DockRight, points.DockState);
                Assert.True(points.Visible);
                Assert.Single(Ui.Field<TabControl>(main, "tabWindows").TabPages);
            });
        }

        /// <summary>Second-level columns and knowledge points of one column take codes from one sequence.</summary>
        [Fact]
        public void DeletingASecondLevelColumnLeavesTheKnowledgePointsOfItsColumn()
        {
            Ui.Run(() =>
            {
                KnowledgeForm form = Open();
                QuestionColumnsManager columns = Pane<QuestionColumnsManager>(form);
                Type(columns, "tbxPaperOne", "语文", "BtnOneOK");
                KnowledgeManager points = Pane<KnowledgeManager>(form);
                Type(points, "tBoxKnowledgeText", "字词", "AppendKnowledge");
                // Each pane is activated again before use, as a click on its tab would do.
                Pane<QuestionColumnsManager>(form);
                Node(Ui.Field<TreeView>(columns, "TvwOne"), "语文");
                Type(columns, "tbxPaperTwo", "阅读", "BtnTwoOk");
                Pane<KnowledgeManager>(form);
                Type(points, "tBoxKnowledgeText", "语法", "AppendKnowledge");
                // Traced: the column 语文, the points 字词 and 语法, and the second-level 阅读 give four
                // distinct codes.
                Assert.Equal(4, TestDb.Scalar("select count(distinct COL_NRM_CODE) from BIZ_NRM_KNOWLEDGEPOINT"));
                Pane<QuestionColumnsManager>(form);
                Ui.Field<ListBox>(columns, "LsbTwo").SelectedIndex = 0;
                Ui.Answer = DialogResult.Yes;
                Ui.Click(columns, "BtnTwoDel");
                Assert.Empty(Items(columns, "LsbTwo"));
                // Deleting 阅读 leaves both points, still listed newest first.
                Assert.Equal(new[] { "语法", "字词" }, Items(Pane<KnowledgeManager>(form), "lbxkonw"));
            });
        }

        [Fact]
        public void MovingAndDeletingLeaveTheSameNamesUnderAnotherColumnAlone()
        {
            Ui.Run(() =>
            {
                KnowledgeForm form = Open();
                QuestionColumnsManager columns = Pane<QuestionColumnsManager>(form);
                TreeView tree = Ui.Field<TreeView>(columns, "TvwOne");
                // Both columns get 阅读 and 写作. The loop ends with 英语, the last added, selected in
                // the tree.
                foreach (string column in new[] { "语文", "英语" })
                {
                    Type(columns, "tbxPaperOne", column, "BtnOneOK");
                    Node(tree, column);
                    Type(columns, "tbxPaperTwo", "阅读", "BtnTwoOk");
                    Type(columns, "tbxPaperTwo", "写作", "BtnTwoOk");
                }
                // In 英语, 阅读 moves down to index 1 and the selection follows it. The delete
                // therefore removes 阅读 and leaves 写作, while 语文's identical names keep their order.
                Ui.Field<ListBox>(columns, "LsbTwo").SelectedIndex = 0;
                Ui.Click(columns, "BtnTwoDown");
                Ui.Answer = DialogResult.Yes;
                Ui.Click(columns, "BtnTwoDel");
                Assert.Equal(new[] { "写作" }, Items(columns, "LsbTwo"));
                Node(tree, "语文");
                Assert.Equal(new[] { "阅读", "写作" }, Items(columns, "LsbTwo"));

                KnowledgeManager points = Pane<KnowledgeManager>(form);
                TreeView columnTree = Ui.Field<TreeView>(points, "TvwColumns");
                // Each column gets the same two points, listed 语法, 字词. The loop ends on 英语, so the
                // move below changes only 英语's list.
                foreach (TreeNode column in columnTree.Nodes)
                {
                    columnTree.SelectedNode = column;
                    Type(points, "tBoxKnowledgeText", "字词", "AppendKnowledge");
                    Type(points, "tBoxKnowledgeText", "语法", "AppendKnowledge");
                }
                Ui.Field<ListBox>(points, "lbxkonw").SelectedIndex = 1;
                Ui.Click(points, "MoveUpButton");
                Assert.Equal(new[] { "字词", "语法" }, Items(points, "lbxkonw"));
                columnTree.SelectedNode = columnTree.Nodes[0];
                Assert.Equal(new[] { "语法", "字词" }, Items(points, "lbxkonw"));
            });
        }

        [Fact]
        public void ANameIsStoredTrimmedAndRefusedWhenItIsTakenAtItsLevel()
        {
            Ui.Run(() =>
            {
                KnowledgeForm form = Open();
                QuestionColumnsManager columns = Pane<QuestionColumnsManager>(form);
                // Surrounding spaces are trimmed before the duplicate check. 语文 is refused at the
                // first level, 阅读 at the second and 字词 among the points, each with its own
                // message, and one row per name is stored, in adding order.
                Type(columns, "tbxPaperOne", " 语文 ", "BtnOneOK");
                Type(columns, "tbxPaperOne", "语文", "BtnOneOK");
                Node(Ui.Field<TreeView>(columns, "TvwOne"), "语文");
                Type(columns, "tbxPaperTwo", "阅读 ", "BtnTwoOk");
                Type(columns, "tbxPaperTwo", "阅读", "BtnTwoOk");
                KnowledgeManager points = Pane<KnowledgeManager>(form);
                Type(points, "tBoxKnowledgeText", " 字词", "AppendKnowledge");
                Type(points, "tBoxKnowledgeText", "字词", "AppendKnowledge");
                Assert.Equal(new[] { "一级目录 ‘语文’ 已存在。", "二级目录 ‘阅读’ 已存在！", "知识点 ‘字词’ 已存在！" }, Ui.Messages.ToArray());
                Assert.Equal(new[] { "语文", "阅读", "字词" }, Names("BIZ_NRM_KNOWLEDGEPOINT", null));
            });
        }

        [Fact]
        public void AFirstLevelColumnAddedWhileTheTreeIsScrolledGoesUnderTheRoot()
        {
            Ui.Run(() =>
            {
                QuestionColumnsManager pane = Pane<QuestionColumnsManager>(Open());
                TreeView tree = Ui.Field<TreeView>(pane, "TvwOne");
                // Thirty columns make the tree scroll.
                for (int i = 1; i <= 30; i++)
                    Type(pane, "tbxPaperOne", "栏目" + i, "BtnOneOK");
                // The eleventh child is put at the top of the view. The new column must still go
                // last under the root rather than under that node, and all 31 columns get distinct
                // codes.
                tree.TopNode = tree.Nodes[0].Nodes[10];
                Type(pane, "tbxPaperOne", "新栏目", "BtnOneOK");
                Assert.Equal("新栏目", tree.Nodes[0].LastNode.Text);
                Assert.Equal(31, TestDb.Scalar("select count(distinct COL_NRM_CODE) from BIZ_NRM_KNOWLEDGEPOINT"));
            });
        }

        [Fact]
        public void NextCodeUnderAColumnFollowsTheLastSixDigitsOfItsChildren()
        {
            // Runs without any window. Traced: the column code 000000000001 plus the children's
            // six-digit suffixes 000001 and 000002 give the next code as the column code followed
            // by 000003, zero-padded to six digits.
            TreeNode column = new TreeNode("语文") { Tag = "000000000001" };
            column.Nodes.Add(new TreeNode("阅读") { Tag = "000000000001000001" });
            column.Nodes.Add(new TreeNode("写作") { Tag = "000000000001000002" });
            Assert.Equal("000000000001000003", KnowledgeForm.GetCurrID(column));
        }
    }
}
