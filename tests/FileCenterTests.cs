/*
 * Exercises FileCenter and CommonUpLoader against an in-process FileServer, then reads the
 * FileInfo tables of the local and service SQLite files to see which transfers were queued. Each
 * instance has its own service folder and port. The program folder's FileServices.xml and
 * FileStore.db3 are shared, so the constructor rewrites the config and deletes the database before
 * every test. Held places files the service already holds, and each test compares the rows its
 * calls left with the expected rows. Dispose stops the server and deletes the service folder
 * together with its database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FileService;
using Mono.Data.Sqlite;
using UpDownCenter;
using Xunit;

namespace Tests
{
    /// <summary>FileCenter and CommonUpLoader against the file service stand-in, started on a free loopback port
    /// with a FileServices.xml beside the program (ePaperDemo.exe) that points at it.</summary>
    public class FileCenterTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps each test's service files and database apart from those of
        /// other tests.
        /// </summary>
        readonly string service = Path.Combine(Path.GetTempPath(), "FileService" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Folder of the FileCenter assembly. The config and the local FileStore.db3 are written
        /// here, and every test shares this folder.
        /// </summary>
        readonly string program = Path.GetDirectoryName(typeof(FileCenter).Assembly.Location);
        readonly string url;
        readonly FileServer server;

        public FileCenterTests()
        {
            // Binding to port 0 makes the system pick a free loopback port, which is read back,
            // released and then handed to the server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port;
            server = new FileServer(port, service);
            server.Start();
            // Both URLs share one base: the asmx path for the web service, and /files for
            // downloads, which the download rows are expected to show in FilePath.
            File.WriteAllText(Path.Combine(program, "FileServices.xml"), "<UpDownServices><Service Value=\"ClientConfig\">"
                + "<add key=\"WebServiceUrl\" value=\"" + url + "/FileService.asmx\"/><add key=\"DownServiceUrl\" value=\"" + url + "/files\"/>"
                + "</Service></UpDownServices>");
            // Pooled connections are cleared so the previous test's database file is not held open
            // when it is deleted. File.Delete does nothing when the file is missing.
            SqliteConnection.ClearAllPools();
            File.Delete(Path.Combine(program, "FileStore.db3"));
        }

        /// <summary>
        /// The server is stopped before its folder is removed, and pools are cleared so the
        /// service's FileStore.db3 can be deleted with it.
        /// </summary>
        public void Dispose()
        {
            server.Stop();
            SqliteConnection.ClearAllPools();
            Directory.Delete(service, true);
        }

        /// <summary>
        /// Joins the seven FileInfo columns of each row with '|' and sorts the rows by FileName. A
        /// missing database gives an empty list, which the tests read as nothing queued. A NULL or
        /// empty column shows as nothing between two bars.
        /// </summary>
        static List<string> Rows(string database)
        {
            List<string> rows = new List<string>();
            if (!File.Exists(database)) return rows;
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            using (SqliteCommand command = new SqliteCommand("select FileName, ExtensionName, FileSize, IfTransferd, FilePath, TransferType, RuquestUser from FileInfo order by FileName", connection))
            {
                connection.Open();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(string.Join("|", values));
                    }
                }
            }
            return rows;
        }

        List<string> LocalRows { get { return Rows(Path.Combine(program, "FileStore.db3")); } }
        List<string> ServiceRows { get { return Rows(Path.Combine(service, "FileStore.db3")); } }

        /// <summary>
        /// Writes a file with the given text into the service's files folder and returns its path.
        /// The folder is not created here, so WriteAllText throws if it does not exist yet.
        /// </summary>
        string Held(string name, string text)
        {
            string path = Path.Combine(service, "files", name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void UploadQueuesANewFileButNoProgramAndNothingTheServiceHolds()
        {
            string folder = Path.Combine(service, "local");
            Directory.CreateDirectory(folder);
            string fresh = Path.Combine(folder, "张三's 资料.txt"), exe = Path.Combine(folder, "setup.exe"), known = Path.Combine(folder, "试卷.doc");
            string other = Path.Combine(folder, "b.txt");
            File.WriteAllText(fresh, "abc");
            File.WriteAllText(other, "b");
            File.WriteAllText(exe, "MZ");
            File.WriteAllText(known, "12345");
            Held("试卷.doc", "54321");
            // Of the four files, setup.exe and 试卷.doc get no row; the service already holds a file
            // named 试卷.doc, though with other content. The other two are recorded in both
            // databases with their byte sizes, 1 and 3. SQLite's default binary ordering puts
            // b.txt ahead of the Chinese name, and the apostrophe must be stored as written.
            FileCenter center = new FileCenter();
            center.startUploader("admin", fresh);
            center.startUploader("admin", exe);
            center.startUploader("admin", known);
            center.startUploader("admin", other);
            string[] rows = { "b.txt|.txt|1|0|" + other + "|Up|admin", "张三's 资料.txt|.txt|3|0|" + fresh + "|Up|admin" };
            Assert.Equal(rows, LocalRows);
            Assert.Equal(rows, ServiceRows);
        }

        [Fact]
        public void DownloadQueuesAFileTheServiceHoldsWithItsUrlAndLength()
        {
            Held("课件.ppt", "0123456789");
            FileCenter center = new FileCenter();
            // The held file is queued with an empty extension, its 10-byte length and its /files
            // URL. The unknown name adds no row, and no download is recorded on the service side.
            center.StartDownFile("admin", "课件.ppt");
            center.StartDownFile("admin", "没有.ppt");
            Assert.Equal(new[] { "课件.ppt||10|0|" + url + "/files/课件.ppt|Down|admin" }, LocalRows);
            Assert.Equal("0123456789", new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(url + "/files/课件.ppt"));
            Assert.Empty(ServiceRows);
        }

        [Fact]
        public void DownRequestBuildsThePackageOnTheServiceAndQueuesIt()
        {
            Held("a.txt", "first");
            Held("b.txt", "second");
            // A single name the service does not hold queues nothing.
            new FileCenter().SendDownRequest("admin", "c.txt");
            Assert.Empty(LocalRows);
            // Two held names joined by '|' produce one package in the service's files folder. Its
            // name ends in .rar, ZipFile reads it with the two entries in the given order, and its
            // row carries the package's size, its /files URL and the Down type.
            new FileCenter().SendDownRequest("admin", "a.txt|b.txt");
            string[] row = Assert.Single(LocalRows).Split('|');
            string package = Path.Combine(service, "files", row[0]);
            Assert.EndsWith(".rar", row[0]);
            Assert.Equal(new FileInfo(package).Length.ToString(), row[2]);
            Assert.Equal(url + "/files/" + row[0], row[4]);
            Assert.Equal("Down", row[5]);
            using (ZipArchive zip = ZipFile.OpenRead(package))
            {
                Assert.Equal(new[] { "a.txt", "b.txt" }, zip.Entries.Select(e => e.FullName));
            }
        }

        [Fact]
        public void CommentsInTheConfigAreSkippedAndAMissingConfigIsReported()
        {
            string config = Path.Combine(program, "FileServices.xml");
            // Inserts XML comments before the Service and add elements. The upload still reaching
            // the service database shows that the comments are skipped when the settings are read.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<Service ", "<!-- 文件服务 --><Service ").Replace("<add ", "<!-- 地址 --><add "));
            string file = Path.Combine(service, "a.txt");
            File.WriteAllText(file, "abc");
            new FileCenter().startUploader("admin", file);
            Assert.Single(ServiceRows);
            File.Delete(config);
            // With no config file, the constructor must throw. Assert.Throws requires exactly
            // System.Exception, not a subtype.
            Assert.Throws<Exception>(() => new FileCenter());
        }

        [Fact]
        public void AFailureToRecordATransferReachesTheCaller()
        {
            string file = Path.Combine(service, "a.txt");
            File.WriteAllText(file, "abc");
            Held("课件.ppt", "0123456789");
            // Replaces the local database with plain text, which cannot be opened as SQLite. Both
            // queueing calls must let an exception of exactly type Exception reach the caller.
            File.WriteAllText(Path.Combine(program, "FileStore.db3"), "坏的数据库文件，不是 SQLite 的格式。");
            FileCenter center = new FileCenter();
            Assert.Throws<Exception>(() => center.startUploader("admin", file));
            Assert.Throws<Exception>(() => center.StartDownFile("admin", "课件.ppt"));
        }

        [Fact]
        public void ConnectionStringComesFromTheService()
        {
            // GetSerDBCOnfigStr reads the config under Application.StartupPath, which need not be
            // the assembly folder, so the file is copied there. The expected string points at the
            // service folder's FileStore.db3.
            File.Copy(Path.Combine(program, "FileServices.xml"), Path.Combine(System.Windows.Forms.Application.StartupPath, "FileServices.xml"), true);
            Assert.Equal("Data Source=" + Path.Combine(service, "FileStore.db3"), Common.CommonUpLoader.GetSerDBCOnfigStr());
        }
    }
}
