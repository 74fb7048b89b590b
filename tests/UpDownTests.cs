/*
 * Drives the UpDownLoaderUI transfer dialog end to end against SQLite files, with tables TA and TB
 * in the local "test" database and in "remote". Each test seeds rows with Exec and runs a job
 * through Run, which clicks OK, pumps messages until DoingThread ends and reads the report that
 * button_Find opens. It then checks both databases through Rows. File jobs answer their file
 * dialog through Choose, called in the setup before OK is clicked. Some tests change static state,
 * namely GlobalConstants.DBaseName and Control.CheckForIllegalCrossThreadCalls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Cyroto.Service;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
    /// <summary>The transfer dialog UpDownLoaderUI on two tables, TA and TB (TB with a long text and a long
    /// binary column), in the test database and in the remote server's stand-in database "remote".</summary>
    public class UpDownTests
    {
        /// <summary>
        /// Run against test, remote and, in the backup test, empty, so every database involved
        /// holds the same schema; the asserted rows show how SCAP and SCCT govern which rows move
        /// and which are marked.
        /// </summary>
        const string Tables = "CREATE TABLE TA (ID TEXT PRIMARY KEY, NAME TEXT, SCAP REAL, SCCT INT);"
            + "CREATE TABLE TB (ID TEXT PRIMARY KEY, NOTE TEXT, PHOTO BLOB, SCAP REAL, SCCT INT);";
        /// <summary>
        /// 13 characters repeated 2000 times gives 26,000 characters of mixed text, which fills
        /// TB.NOTE as a long text column; Rows prints an equal value as note.
        /// </summary>
        static readonly string Note = string.Concat(Enumerable.Repeat("长文本0123456789", 2000));
        /// <summary>
        /// 25,000 bytes of i * 7 truncated to a byte (i = 40 gives 280, stored as 24); Rows prints
        /// an equal array as photo and any other byte array as bytes.
        /// </summary>
        static readonly byte[] Photo = Enumerable.Range(0, 25000).Select(i => (byte)(i * 7)).ToArray();

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public UpDownTests()
        {
            TestDb.Create();
            Exec("test", Tables);
            Exec("remote", Tables);
            // ServerName gets the test folder and DBName gets remote, the same folder and database
            // that Exec and Rows use for "remote"; UserName and Password both get Downloader.
            foreach (string key in new[] { "ServerName", "DBName", "UserName", "Password" })
                IniFile.IniWriteValue(GlobalConstants.ConfigFile, "RemoteServer", key, key == "ServerName" ? TestDb.Folder : key == "DBName" ? "remote" : "Downloader");
            // Points Agent at the config file that was just written.
            Cyroto.Services.Agent.ConfigFile = GlobalConstants.ConfigFile;
        }

        static void Exec(string db, string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(TestDb.Folder, db + ".db")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static string[] Rows(string db, string sql)
        {
            // Each row becomes one string of its values joined by |, with Note and Photo
            // shortened, so TB's row compares as b1|note|photo|1|1.
            return new DataService(TestDb.Folder, db, "", "").GetDataTable(sql).Rows.Cast<System.Data.DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(v => v is byte[] ? ((byte[])v).SequenceEqual(Photo) ? "photo" : "bytes" : v.ToString() == Note ? "note" : v.ToString()))).ToArray();
        }

        static Dictionary<string, TableProperty> Both(params string[] names)
        {
            Dictionary<string, TableProperty> tables = new Dictionary<string, TableProperty>();
            // With no names, both tables are used; only TB lists long data columns, NOTE and
            // PHOTO, while TA gets null.
            foreach (string name in names.Length > 0 ? names : new[] { "TA", "TB" })
                tables.Add(name, new TableProperty { TableName = name, LongDataColumns = name == "TB" ? new List<string> { "NOTE", "PHOTO" } : null });
            return tables;
        }

        /// <summary>Answers the open or save dialog that Start shows with the given file.</summary>
        static void Choose(string file)
        {
            // Runs when the file dialog goes modal: it reaches the dialog's private owner, types
            // the path and presses its open/save button, so the test never waits for input.
            Ui.OnModal = dialog =>
            {
                object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                Ui.Field<ComboBox>(owner, "fileNameComboBox").Text = file;
                Ui.Field<Button>(owner, "openSaveButton").PerformClick();
            };
        }

        /// <summary>Opens the dialog, lets setup choose the job, clicks 开始 and waits for the job;
        /// gives the text that 查看更改信息 shows.</summary>
        static string Run(Action<UpDownLoaderUI> setup)
        {
            string report = null;
            Ui.Run(() =>
            {
                UpDownLoaderUI form = new UpDownLoaderUI();
                setup(form);
                form.Show();
                // Starts the job on DoingThread; the loop below keeps pumping messages until that
                // thread ends.
                Ui.Click(form, "button_OK");
                while (form.DoingThread.IsAlive) Ui.Pump();
                // button_Find opens a FormUpdateFile; the last one open is the one just shown, and
                // its text has one line per table, each ending in \n.
                Ui.Click(form, "button_Find");
                Form shown = Application.OpenForms.Cast<Form>().Last(f => f is FormUpdateFile);
                report = Ui.Field<RichTextBox>(shown, "richTextBox_File").Text;
            });
            return report;
        }

        static void LocalRows()
        {
            // a1 to a4 carry SCCT 1, 2, 2 and 32, and b1 carries 1; the expected results show a4,
            // at 32, is never sent by an upload.
            Exec("test", "INSERT INTO TA VALUES ('a1', '新增', 1, 1), ('a2', '修改后', 2, 2), ('a3', '旧的修改', 1, 2), ('a4', '已上传', 1, 32)");
            Exec("test", "INSERT INTO TB VALUES ('b1', @0, @1, 1, 1)", Note, Photo);
        }

        [Fact]
        public void UpLoadSendsAddedAndModifiedRowsWithTheirLongColumnsAndMarksThem()
        {
            LocalRows();
            // For a2, local SCAP 2 is above the remote's 1; for a3, local SCAP 1 is below the
            // remote's 3.
            Exec("remote", "INSERT INTO TA VALUES ('a2', '修改前', 1, 32), ('a3', '服务器上更新', 3, 32)");
            string report = Run(form => form.UpLoad(Both(), false));
            Assert.Equal("TA 上传成功！\nTB 上传成功！\n", report);
            Assert.Equal(new[] { "a1|新增|1|1", "a2|修改后|2|2", "a3|服务器上更新|3|32" }, Rows("remote", "SELECT * FROM TA ORDER BY ID"));
            Assert.Equal(new[] { "b1|note|photo|1|1" }, Rows("remote", "SELECT * FROM TB"));
            // The sent rows a1, a2 and b1 end at SCCT 32, a3 keeps the server's values and stays
            // at 2, and a4 was already 32.
            Assert.Equal(new[] { "a1|32", "a2|32", "a3|2", "a4|32", "b1|32" }, Rows("test", "SELECT ID, SCCT FROM TA UNION SELECT ID, SCCT FROM TB ORDER BY ID"));
        }

        [Fact]
        public void DownLoadBringsTheRemoteRowsThatAreNewer()
        {
            // For a1, the remote SCAP 2 beats the local 1; for a2, the remote 1 loses to the local
            // 5. Only a1 is therefore replaced locally.
            Exec("remote", "INSERT INTO TA VALUES ('a1', '服务器', 2, 32), ('a2', '服务器旧', 1, 32)");
            Exec("remote", "INSERT INTO TB VALUES ('b1', @0, @1, 1, 32)", Note, Photo);
            Exec("test", "INSERT INTO TA VALUES ('a1', '本地旧', 1, 32), ('a2', '本地新', 5, 2)");
            Assert.Equal("TA 下载成功！\nTB 下载成功！\n", Run(form => form.DownLoad(Both(), false)));
            Assert.Equal(new[] { "a1|服务器|2|32", "a2|本地新|5|2" }, Rows("test", "SELECT * FROM TA ORDER BY ID"));
            Assert.Equal(new[] { "b1|note|photo|1|32" }, Rows("test", "SELECT * FROM TB"));
        }

        [Fact]
        public void BackupIsRestoredIntoAnEmptyDatabase()
        {
            LocalRows();
            string file = Path.Combine(TestDb.Folder, "备份.YBK");
            Assert.Equal("TA 备份成功！\nTB 备份成功！\n", Run(form => { Choose(file); form.ExportDataToFile(Both(), false, true); }));
            // After the backup, every local row in both tables reads SCCT 32.
            Assert.Equal(new[] { "32" }, Rows("test", "SELECT DISTINCT SCCT FROM TA UNION SELECT SCCT FROM TB"));

            Exec("empty", Tables);
            // The restore goes into "empty", as the rows read below show.
            GlobalConstants.DBaseName = "empty";
            Assert.Equal("TA 还原成功！\nTB 还原成功！\n", Run(form => { Choose(file); form.ImportDataFromFile(false); }));
            // Restored rows keep their SCCT values from before the backup marked them, and a4 at
            // 32 is restored as well.
            Assert.Equal(new[] { "a1|新增|1|1", "a2|修改后|2|2", "a3|旧的修改|1|2", "a4|已上传|1|32" }, Rows("empty", "SELECT * FROM TA ORDER BY ID"));
            Assert.Equal(new[] { "b1|note|photo|1|1" }, Rows("empty", "SELECT * FROM TB"));
        }

        [Fact]
        public void UpLoadFromFileSendsTheBackupToTheRemote()
        {
            LocalRows();
            string file = Path.Combine(TestDb.Folder, "上传.YBK"), log;
            // Writes the backup through the service class directly, so only UpLoadFromFile goes
            // through the dialog.
            new Cyroto.Service.UpDownLoader().ExportDataToFile(Both(), file, true, false, out log);
            Assert.Equal("TA 上传成功！\nTB 上传成功！\n", Run(form => { Choose(file); form.UpLoadFromFile(false); }));
            // a4, at SCCT 32, is absent from the remote, while a3 arrives because the remote had
            // no row for it.
            Assert.Equal(new[] { "a1|新增|1|1", "a2|修改后|2|2", "a3|旧的修改|1|2" }, Rows("remote", "SELECT * FROM TA ORDER BY ID"));
            Assert.Equal(new[] { "b1|note|photo|1|1" }, Rows("remote", "SELECT * FROM TB"));
        }

        /// <summary>The remote changes the uploaded name (a trigger) and holds its columns in another order:
        /// the batch does not verify, so the table fails and the log tells which column of which type.</summary>
        [Fact]
        public void ATableWhoseRowsDoNotArriveIntactFailsAndTheLogSaysWhy()
        {
            // Reordered columns plus a trigger that rewrites a1's NAME after insert make the
            // stored row differ from the row sent.
            Exec("remote", "DROP TABLE TA; CREATE TABLE TA (SCCT INT, SCAP REAL, ID TEXT PRIMARY KEY, NAME TEXT);"
                + "CREATE TRIGGER TA_NAME AFTER INSERT ON TA WHEN new.ID = 'a1' BEGIN UPDATE TA SET NAME = '改了' WHERE ID = new.ID; END;");
            LocalRows();
            string log = Path.Combine(Application.StartupPath, "log", "UpErrorLog.xml");
            // Takes the length before the run, or 0 when no log exists yet, so only bytes appended
            // by this upload are read.
            long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
            Assert.Equal("TA 上传失败！\nTB 上传成功！\n", Run(form => form.UpLoad(Both(), false)));
            // TA failed, so no TA row was marked, and its SCCT values still match LocalRows.
            Assert.Equal(new[] { "a1|1", "a2|2", "a3|2", "a4|32" }, Rows("test", "SELECT ID, SCCT FROM TA ORDER BY ID"));
            string entry = System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(log).Skip((int)logged).ToArray());
            Assert.Contains("错误信息：目标数据与源数据不一致。表名称：TAID：a1；列名称：NAME；原始数据：新增；目标数据：改了列的类型：System.String", entry);
        }

        [Fact]
        public void DownLoadErrorsAreDownLoadErrors()
        {
            // The trigger overwrites NAME after every insert, so the downloaded row differs from
            // the remote one.
            Exec("test", "CREATE TRIGGER TA_NAME AFTER INSERT ON TA BEGIN UPDATE TA SET NAME = '改了' WHERE ID = new.ID; END;");
            Exec("remote", "INSERT INTO TA VALUES ('a1', '服务器', 2, 32)");
            List<UpDownType> actions = new List<UpDownType>();
            // The handler is attached in the setup, before OK is clicked; exactly one error is
            // raised, and its action is DOWNLOAD.
            Assert.Equal("TA 下载失败！\n", Run(form => { form.DownLoad(Both("TA"), false); form.TransferError += (s, e) => actions.Add(e.Action); }));
            Assert.Equal(UpDownType.DOWNLOAD, Assert.Single(actions));
        }

        /// <summary>OK clicked again while the job runs starts no second job; a finish handler asking to close
        /// closes the dialog, whose controls are touched on its own thread only.</summary>
        [Fact]
        public void OkTwiceRunsOneJobAndCloseFormClosesTheDialog()
        {
            LocalRows();
            // Makes any control access from another thread throw; the setting is static, so
            // finally resets it.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Ui.Run(() =>
                {
                    UpDownLoaderUI form = new UpDownLoaderUI();
                    form.UpLoad(Both("TA"), false);
                    // The 500 ms pause keeps the job alive while OK is clicked a second time.
                    form.TransferBeforeExcute += (s, e) => Thread.Sleep(500);
                    form.TransferFinished += (s, e) => e.CloseForm = true;
                    form.Show();
                    Ui.Click(form, "button_OK");
                    Thread thread = form.DoingThread;
                    Ui.Click(form, "button_OK");
                    // The same Thread object shows that the second click started nothing.
                    Assert.Same(thread, form.DoingThread);
                    while (thread.IsAlive) Ui.Pump();
                    Assert.True(form.IsDisposed);
                });
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void CancelStopsARunningJob()
        {
            LocalRows();
            Ui.Run(() =>
            {
                UpDownLoaderUI form = new UpDownLoaderUI();
                form.UpLoad(Both(), false);
                bool sending = false;
                // Sleeps 30 s, far longer than the 5 s Join below, so a successful Join shows that
                // Cancel ended the job early.
                form.TransferBeforeExcute += (s, e) => { sending = true; Thread.Sleep(30000); };
                form.Show();
                Ui.Click(form, "button_OK");
                while (!sending) Ui.Pump();
                Thread thread = form.DoingThread;
                Ui.Click(form, "button_Cancel");
                Assert.True(thread.Join(5000));
                Assert.True(form.IsDisposed);
            });
            // Nothing reached the remote, and the local SCCT values are unchanged from LocalRows.
            Assert.Empty(Rows("remote", "SELECT ID FROM TA UNION SELECT ID FROM TB"));
            Assert.Equal(new[] { "1", "2", "32" }, Rows("test", "SELECT DISTINCT SCCT FROM TA ORDER BY SCCT"));
        }
    }
}
