/*
 * Exercises the paper management part of the program against the test database: listing papers by
 * column with paging, searching, opening, deleting, importing and uploading them, and the
 * PaperManager and PaperSchemeManager data classes. The constructor gives every test the same
 * start: a fresh database, admin as the logged-in user, SavePaper's static data service set to
 * that database, no saved docking layout, and two columns with codes 000000000001 and
 * 000000000002. Helpers insert rows through new DataService instances, open the paper window from
 * MainForm's menu, and reach private controls and handlers by name through Ui.Field and
 * reflection. Papers are inserted as an RTF blob together with their plain text, so both the
 * opened file and the keyword search can be checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using ePaperDemo;
using PaperManagerSystem;
using Xunit;

namespace Tests
{
    public class PaperTests
    {
        /// <summary>
        /// Folder of the assembly that holds PaperView; the docking layout, FileServices.xml and
        /// FileStore.db3 are found there.
        /// </summary>
        static readonly string Program = Path.GetDirectoryName(typeof(PaperView).Assembly.Location);
        /// <summary>
        /// A stubs folder four levels above the test output folder; the double-click test puts it
        /// first on PATH so the desktop open command resolves to the stub there.
        /// </summary>
        static readonly string Opener = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "Opener"));

        public PaperTests()
        {
            TestDb.Create();
            GlobalConstants.LoginUser = "admin";
            // SavePaper keeps the connection of the first database it met.
            typeof(SavePaper).GetField("dataService", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Db);
            // Deleting the saved layout means no test opens the paper window with panes arranged
            // by an earlier one.
            File.Delete(Path.Combine(Program, "DockingConfig", "PaperDockPanel.config"));
            // Both columns share parent 000000 and are looked up by name among the children of the
            // tree's first node, both by ClickColumn and by the column dialog.
            Exec("insert into BIZ_NRM_PAPERCATLOG (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO) values "
                + "('000000000001','语文','000000','000000000001'),('000000000002','数学','000000','000000000002')");
        }

        /// <summary>
        /// Every use builds a new DataService on the test folder with database test and two empty
        /// arguments.
        /// </summary>
        static DataService Db { get { return new DataService(TestDb.Folder, "test", "", ""); } }

        static void Exec(string sql, params object[] values)
        {
            // Each value becomes a parameter named @p plus its index, so the SQL must use @p0, @p1
            // and so on in the order the values are passed.
            List<IDataParameter> ps = values.Select((v, i) => (IDataParameter)new System.Data.SqlClient.SqlParameter("@p" + i, v)).ToList();
            // Any statement reported as affecting zero rows fails the test at once.
            Assert.NotEqual(0, Db.ExcuteCommand(sql, ps));
        }

        /// <summary>A paper stored as the program stores it: an RTF file as its blob.</summary>
        static void AddPaper(string id, string name, string founder, string time, string bar, string text)
        {
            // Encoding.ASCII turns each non-ASCII character into '?', so only ASCII text comes
            // back intact from the blob, while the plain text column keeps the text as given.
            byte[] file = System.Text.Encoding.ASCII.GetBytes(@"{\rtf1\ansi " + text + @"\par}");
            // A null id gets a new 32-character GUID in N format, so callers pass an id only when
            // a test has to refer to it.
            Exec("insert into BIZ_NRM_PAPER (ID,COL_NRM_PAPERNAME,COL_NRM_PAPERFOUNDER,COL_NRM_PAPERCREATETIME,COL_NRM_PAPERINFO,COL_NRM_PAPERBAR,COL_NRM_TEXTCONTENT)"
                + " values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)", id ?? Guid.NewGuid().ToString("N"), name, founder, time, file, bar, text);
        }

        static object Call(object owner, string method, params object[] args)
        {
            // Public and private instance methods are searched by name; a missing name makes
            // GetMethod return null and the Invoke call then throws.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>试卷管理 from the main window's menu.</summary>
        static PapersForm Open()
        {
            // A new main window is made on each call, and the paper window must be the only MDI
            // child not yet disposed after the menu click, or Single throws.
            MainForm main = new MainForm();
            main.Show();
            Ui.Field<ToolStripMenuItem>(main, "paperMenu").PerformClick();
            Ui.Pump();
            return (PapersForm)main.MdiChildren.Single(f => !f.IsDisposed);
        }

        /// <summary>A click on a paper column in the columns pane.</summary>
        static PaperView ClickColumn(PapersForm form, string name)
        {
            // The column tree sits in the PaperCatlogManager held in the catlog field of the
            // columns pane.
            PaperCatlogManager catlog = Ui.Field<PaperCatlogManager>(Ui.Field<PaperColumns>(form, "PaperColumns"), "catlog");
            TreeView tree = Ui.Field<TreeView>(catlog, "treeCatlog");
            // Single fails if the column name is missing or appears twice.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            // The node is selected as well as passed to the private handler, matching what a real
            // mouse click leaves behind.
            tree.SelectedNode = node;
            Call(catlog, "treeCatlog_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            return Ui.Field<PaperView>(form, "PaperView");
        }

        /// <summary>The search pane, brought to the front as a click on its tab does.</summary>
        static PaperSearch Search(PapersForm form)
        {
            PaperSearch search = Ui.Field<PaperSearch>(form, "PaperSearch");
            search.Activate();
            Ui.Pump();
            return search;
        }

        static string[] Names(PaperView view)
        {
            // Names are read from the PapersName cell of each grid row, in grid order.
            return view.dgvInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PapersName"].Value.ToString()).ToArray();
        }

        static void Page(PaperView view, string button)
        {
            Ui.Field<ToolStripButton>(view, button).PerformClick();
        }

        static void Tick(PaperView view, string name)
        {
            // Sets the CHOOCE check cell of the one row with that name; the delete and upload
            // tests act on rows ticked this way.
            view.dgvInfo.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PapersName"].Value.ToString() == name).Cells["CHOOCE"].Value = true;
        }

        [Fact]
        public void AColumnListsItsPapersThirtyToAPageWithFirstPreviousNextLastAndATypedPage()
        {
            // 61 papers in the first column make pages of 30, 30 and 1, and the one paper in the
            // second column must not appear in any of them.
            for (int i = 0; i < 61; i++) AddPaper(null, "语文" + i, "admin", "2026-01-01 08:00:00", "000000000001", "");
            AddPaper(null, "数学卷", "admin", "2026-01-01 08:00:00", "000000000002", "");
            Ui.Run(() =>
            {
                PaperView view = ClickColumn(Open(), "语文");
                string[] first = Names(view);
                Assert.Equal(30, first.Length);
                Assert.Equal("3", Ui.Field<ToolStripLabel>(view, "lblPageCount").Text);
                Page(view, "toolStripNextPage");
                string[] second = Names(view);
                Page(view, "toolStripLastPage");
                string[] last = Names(view);
                Assert.Equal("3", Ui.Field<ToolStripTextBox>(view, "txtCurrentPage").Text);
                // The three pages together must hold all 61 names with no repeats, since Distinct
                // would drop a paper shown on two pages and lower the count.
                Assert.Equal(61, first.Concat(second).Concat(last).Distinct().Count(n => n.StartsWith("语文")));
                Page(view, "toolStripPrevPage");
                // Previous from page 3 returns to page 2, and First to page 1, each showing the
                // same rows as on the way forward.
                Assert.Equal(second, Names(view));
                Page(view, "toolStripFirstPage");
                Assert.Equal(first, Names(view));
                Ui.Field<ToolStripTextBox>(view, "txtCurrentPage").Text = "3";
                // Typing 3 only changes the box; the carriage return passed to the private key
                // handler is what loads that page.
                Call(view, "txtCurrentPage_KeyPress", view, new KeyPressEventArgs('\r'));
                Assert.Equal(last, Names(view));
            });
        }

        [Fact]
        public void PapersAreFoundByNameKeywordOfTheirTextFounderAndDateRange()
        {
            // The times sit on the edges of the date ranges used below: 23:59:59 on the last day
            // and 00:00:00 on the day after.
            AddPaper(null, "期中语文", "王老师", "2026-03-01 09:00:00", "000000000001", "阅读 古诗 默写");
            AddPaper(null, "期末语文", "李老师", "2026-06-30 23:59:59", "000000000001", "作文 修辞");
            AddPaper(null, "期末数学", "王老师", "2026-07-01 00:00:00", "000000000002", "函数 方程");
            Ui.Run(() =>
            {
                PapersForm form = Open();
                PaperSearch search = Search(form);
                PaperView view = Ui.Field<PaperView>(form, "PaperView");
                Func<string, string, string, string, string[]> find = (name, key, founder, dates) =>
                {
                    Ui.Field<TextBox>(search, "tbxPaperName").Text = name;
                    Ui.Field<TextBox>(search, "tbxKeyWords").Text = key;
                    Ui.Field<TextBox>(search, "tbxFounder").Text = founder;
                    DateTimePicker start = Ui.Field<DateTimePicker>(search, "dtpStart"), end = Ui.Field<DateTimePicker>(search, "dtpEnd");
                    // Unchecked pickers leave the dates out of the search; both are checked only
                    // when a range is given.
                    start.Checked = end.Checked = dates != null;
                    if (dates != null) { start.Value = DateTime.Parse(dates.Split('~')[0]); end.Value = DateTime.Parse(dates.Split('~')[1]); }
                    Ui.Click(search, "BtnSearch");
                    // Sorting makes the checks independent of the grid's order.
                    return Names(view).OrderBy(n => n).ToArray();
                };
                // The name part 期末 matches papers in both columns.
                Assert.Equal(new[] { "期末数学", "期末语文" }, find("期末", "", "", null));
                Assert.Equal(new[] { "期中语文" }, find("", "古诗", "", null));
                // The founder part 王 matches both papers of 王老师, so founder search matches part of
                // a name.
                Assert.Equal(new[] { "期中语文", "期末数学" }, find("", "", "王", null));
                // The range keeps the paper at 23:59:59 on the end day and drops the one at
                // 00:00:00 the next day, so the end date counts as a whole day.
                Assert.Equal(new[] { "期末语文" }, find("", "", "", "2026-04-01~2026-06-30"));
                // With name, founder and a one-day range together, only the paper that matches all
                // three remains.
                Assert.Equal(new[] { "期末数学" }, find("期末", "", "王老师", "2026-07-01~2026-07-01"));
            });
        }

        [Fact]
        public void ADoubleClickWritesThePaperAndOpensItWithTheDesktopOpenerEvenWhenAnotherIdSharesItsPrefix()
        {
            // Both ids share their first six characters, and the grid shows only those six as
            // PapersNumber, so the opened file must be picked by the full id.
            AddPaper("abcdef0000000001", "一号卷", "admin", "2026-01-01 08:00:00", "000000000001", "first paper");
            AddPaper("abcdef0000000002", "二号卷", "admin", "2026-01-01 08:00:00", "000000000001", "second paper");
            string log = Path.Combine(TestDb.Folder, "opened.txt");
            string path = Environment.GetEnvironmentVariable("PATH");
            // The stub is found first on PATH and the log path is passed in XDG_OPEN_LOG; both are
            // restored in finally so later tests see the usual PATH.
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Opener + Path.PathSeparator + path);
            try
            {
                Ui.Run(() =>
                {
                    PaperView view = ClickColumn(Open(), "语文");
                    DataGridViewRow row = view.dgvInfo.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PapersName"].Value.ToString() == "二号卷");
                    Assert.Equal("abcdef", row.Cells["PapersNumber"].Value);
                    view.dgvInfo.ClearSelection();
                    row.Selected = true;
                    Call(view, "dgvInfo_MouseDoubleClick", view.dgvInfo, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                    // The opener runs as a separate process, so the test waits up to 30 seconds
                    // (300 times 100 ms) for the log, then 200 ms more for it to be written.
                    for (int i = 0; i < 300 && !File.Exists(log); i++) Thread.Sleep(100);
                    Thread.Sleep(200);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
            }
            // The first line must be a path whose file name starts with Paper, and the second must
            // be the second paper's text, which tells it apart from the paper sharing its prefix.
            string[] lines = File.ReadAllLines(log);
            Assert.StartsWith("Paper", Path.GetFileName(lines[0].Replace('\\', '/')));
            Assert.Equal("second paper", lines[1]);
        }

        [Fact]
        public void TheTickedPapersAreDeletedAfterConfirming()
        {
            foreach (string name in new[] { "甲卷", "乙卷", "丙卷" }) AddPaper(null, name, "admin", "2026-01-01 08:00:00", "000000000001", "");
            Ui.Run(() =>
            {
                PapersForm form = Open();
                PaperView view = ClickColumn(form, "语文");
                Tick(view, "甲卷");
                Tick(view, "丙卷");
                // The delete confirmation is answered Yes before the delete button is clicked.
                Ui.Answer = DialogResult.Yes;
                Ui.Field<ToolStripButton>(form, "PaperDetele").PerformClick();
                // Only 乙卷 remains, both in the grid and in the table, so the two ticked rows are
                // removed from both.
                Assert.Equal(new[] { "乙卷" }, Names(view));
                Assert.Equal("乙卷", TestDb.Scalar("select COL_NRM_PAPERNAME from BIZ_NRM_PAPER"));
            });
        }

        [Fact]
        public void AWordPaperIsImportedWithItsTextIntoAChosenColumnAndFoundByAWordOfIt()
        {
            string file = Path.Combine(TestDb.Folder, "光合作用.doc");
            File.WriteAllText(file, @"{\rtf1\ansi\ansicpg936{\fonttbl{\f0 SimSun;}}\f0 \u19968?\u12289?photosynthesis quiz\par}");
            Ui.Run(() =>
            {
                PapersForm form = Open();
                Ui.OnModal = dialog =>
                {
                    Ui.Field<TextBox>(dialog, "tbxFile").Text = file;
                    Ui.Field<TextBox>(dialog, "tbxPaperName").Text = "光合作用";
                    // This second assignment holds the steps for the column dialog that BtnBar
                    // opens; choosing 数学 there puts the paper in the second column.
                    Ui.OnModal = modal =>
                    {
                        // The column dialog is found among the open forms, and Single fails if
                        // more than one is open.
                        PaperSelectBar bar = Application.OpenForms.OfType<PaperSelectBar>().Single();
                        TreeView tree = Ui.Field<TreeView>(bar, "tvwSelectLanMu");
                        TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "数学");
                        Call(bar, "tvwSelectLanMu_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                        Ui.Click(bar, "button1");
                    };
                    Ui.Click(dialog, "BtnBar");
                    // The box shows the chosen column's name, not its code.
                    Assert.Equal("数学", Ui.Field<TextBox>(dialog, "tbxBar").Text);
                    Ui.Click(dialog, "BtnOK");
                };
                Ui.Field<ToolStripButton>(form, "PaperImport").PerformClick();
                Assert.Equal(new[] { "试卷导入成功！" }, Ui.Messages);
                Assert.Equal(new[] { "光合作用" }, Names(ClickColumn(form, "数学")));
                PaperSearch search = Search(form);
                Ui.Field<TextBox>(search, "tbxKeyWords").Text = "photosynthesis";
                Ui.Click(search, "BtnSearch");
                Assert.Equal(new[] { "光合作用" }, Names(Ui.Field<PaperView>(form, "PaperView")));
            });
            // The stored text is read after the window closes, from the one row the import added.
            Assert.Equal("一、photosynthesis quiz\r", TestDb.Scalar("select COL_NRM_TEXTCONTENT from BIZ_NRM_PAPER"));
        }

        [Fact]
        public void TheSelectedPapersAreQueuedForUploadAndMarkedUploaded()
        {
            // Binding port 0 lets the system choose a free port, and the listener is stopped at
            // once so the file server can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string service = Path.Combine(TestDb.Folder, "service");
            FileService.FileServer server = new FileService.FileServer(port, service);
            server.Start();
            // FileServices.xml beside the program points the upload client at the local server's
            // port.
            File.WriteAllText(Path.Combine(Program, "FileServices.xml"), "<UpDownServices><Service Value=\"ClientConfig\">"
                + "<add key=\"WebServiceUrl\" value=\"http://127.0.0.1:" + port + "/FileService.asmx\"/></Service></UpDownServices>");
            // Pooled connections are cleared so none still holds FileStore.db3 when it is deleted,
            // leaving an empty queue for this test.
            Mono.Data.Sqlite.SqliteConnection.ClearAllPools();
            File.Delete(Path.Combine(Program, "FileStore.db3"));
            AddPaper("1234567890", "上传卷", "admin", "2026-01-01 08:00:00", "000000000001", "upload me");
            AddPaper(null, "留下卷", "admin", "2026-01-01 08:00:00", "000000000001", "");
            try
            {
                Ui.Run(() =>
                {
                    PapersForm form = Open();
                    PaperView view = ClickColumn(form, "语文");
                    Tick(view, "上传卷");
                    Ui.OnModal = dialog => Ui.Click(dialog, "BtnUpload");
                    // The shared toolStripItem_Click handler is called with the upload button as
                    // sender, and BtnUpload confirms the dialog it opens.
                    Call(form, "toolStripItem_Click", Ui.Field<ToolStripButton>(form, "PaperUpload"), EventArgs.Empty);
                    Assert.Equal(new[] { "试卷已加入上传列表！" }, Ui.Messages);
                    // Ordering by whether the name is 留下卷 puts the uploaded paper first, since
                    // false sorts before true, so its Ispass cell must read 是 and the other 否.
                    Assert.Equal(new[] { "是", "否" }, view.dgvInfo.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells["PapersName"].Value.ToString() == "留下卷")
                        .Select(r => r.Cells["Ispass"].Value.ToString()).ToArray());
                });
            }
            finally
            {
                server.Stop();
            }
            // Only the ticked paper is marked with COL_NRM_UPLOAD '1'.
            Assert.Equal(1, TestDb.Scalar("select count(*) from BIZ_NRM_PAPER where COL_NRM_UPLOAD = '1' and ID = '1234567890'"));
            Assert.Equal(0, TestDb.Scalar("select count(*) from BIZ_NRM_PAPER where COL_NRM_UPLOAD = '1' and ID <> '1234567890'"));
            // The paper is written beside the program as Paper plus its id with a .doc extension,
            // holding the blob unchanged.
            string written = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Paper1234567890.doc");
            Assert.Equal(@"{\rtf1\ansi upload me\par}", File.ReadAllText(written));
            File.Delete(written);
            // The queue in FileStore.db3 must hold that file name with transfer type Up.
            using (Mono.Data.Sqlite.SqliteConnection connection = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Program, "FileStore.db3")))
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand("select FileName || '|' || TransferType from FileInfo", connection))
            {
                connection.Open();
                Assert.Equal("Paper1234567890.doc|Up", command.ExecuteScalar());
            }
        }

        [Fact]
        public void PaperManagerReplacesUpdatesQueriesAndDeletesByNameAndAnUpdatedPaperKeepsItsDateSearchable()
        {
            string file = Path.Combine(TestDb.Folder, "p.doc");
            File.WriteAllText(file, @"{\rtf1\ansi paper\par}");
            PaperManager manager = new PaperManager();
            SavePaper paper = new SavePaper { PaperName = "单元卷", PaperFounder = "王老师", PaperFileName = file, PaperBar = "000000000001", PaperContent = "paper" };
            Assert.True(manager.Create(paper));
            // A second Create of the same paper still returns true, and the single row read back
            // below shows it replaced the first one instead of adding another.
            Assert.True(manager.Create(paper));
            paper.PaperBar = "000000000002";
            // Update moves the paper to the second column; the row read back holds the new bar and
            // the unchanged text.
            Assert.True(manager.Update(paper));
            DataTable rows = manager.QueryData("BIZ_NRM_PAPER", new List<string> { "COL_NRM_PAPERBAR", "COL_NRM_TEXTCONTENT" }, "COL_NRM_PAPERNAME = '单元卷'").Tables[0];
            Assert.Equal("000000000002|paper", string.Join("|", rows.Rows.Cast<DataRow>().Single().ItemArray));
            Ui.Run(() =>
            {
                PaperSearch search = Search(Open());
                // Both pickers are checked with their default values, and the updated paper must
                // still be found in that range.
                Ui.Field<DateTimePicker>(search, "dtpStart").Checked = Ui.Field<DateTimePicker>(search, "dtpEnd").Checked = true;
                Ui.Click(search, "BtnSearch");
                Assert.Equal(new[] { "单元卷" }, Names(search.View));
            });
            manager.Delete(paper);
            // After Delete the table is empty, so the one remaining row was removed.
            Assert.Equal(0, manager.QueryData("select * from BIZ_NRM_PAPER").Tables[0].Rows.Count);
        }

        [Fact]
        public void PaperSchemeManagerReplacesUpdatesQueriesAndDeletesAScheme()
        {
            PaperSchemeManager manager = new PaperSchemeManager();
            PaperScheme scheme = new PaperScheme { PaperHeader = "期中方案", OneName = "期中考试", Score = "100", TemplateType = "A4带密封线" };
            Assert.True(manager.Create(scheme));
            // As with papers, a second Create of the same scheme returns true and still leaves one
            // row.
            Assert.True(manager.Create(scheme));
            scheme.Score = "120";
            Assert.True(manager.Update(scheme));
            DataTable rows = manager.QueryData("BIZ_NRM_PAPERSCHEME", new List<string> { "COL_NRM_ONENAME", "COL_NRM_SCORE", "COL_NRM_TEMPLATETYPE" }, null).Tables[0];
            // The row read back holds the updated score 120 with the other values unchanged.
            Assert.Equal("期中考试|120|A4带密封线", string.Join("|", rows.Rows.Cast<DataRow>().Single().ItemArray));
            manager.Delete(scheme);
            Assert.Equal(0, manager.QueryData("select * from BIZ_NRM_PAPERSCHEME").Tables[0].Rows.Count);
        }

        [Fact]
        public void AnEmptyColumnsLastPageIsPageOneAndAPaperThatCannotBeListedIsReported()
        {
            // The five-character id is shorter than the six characters the grid shows for longer
            // ids; listing the column that holds this paper is expected to raise exactly one
            // message.
            AddPaper("12345", "短号卷", "admin", "2026-01-01 08:00:00", "000000000001", "");
            Ui.Run(() =>
            {
                PapersForm form = Open();
                PaperView view = ClickColumn(form, "数学");
                // With no papers the last page is still reported as page 1, and no message
                // appears.
                Page(view, "toolStripLastPage");
                Assert.Equal("1", Ui.Field<ToolStripTextBox>(view, "txtCurrentPage").Text);
                Assert.Empty(Ui.Messages);
                ClickColumn(form, "语文");
                Assert.Single(Ui.Messages);
            });
        }

        [Fact]
        public void TheColumnDialogConfirmedBeforeAnyClickChoosesNoColumnNotAnEarlierOne()
        {
            Ui.Run(() =>
            {
                PaperSelectBar bar = new PaperSelectBar();
                bar.Show();
                TreeView tree = Ui.Field<TreeView>(bar, "tvwSelectLanMu");
                // The first dialog gets a click on the first column, which sets CurrInfo to that
                // column's code.
                Call(bar, "tvwSelectLanMu_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[0], MouseButtons.Left, 1, 0, 0));
                Ui.Click(bar, "button1");
                Assert.Equal("000000000001", PaperSelectBar.CurrInfo);
                // CurrInfo is static, so a new dialog confirmed without a click must reset it to
                // null instead of keeping the earlier code.
                bar = new PaperSelectBar();
                bar.Show();
                Ui.Click(bar, "button1");
                Assert.Null(PaperSelectBar.CurrInfo);
            });
        }
    }
}
