// Stand-in for the file web service that FileServices.xml names (WebServiceUrl, DownServiceUrl), which
// FileCenter (011) and CommonUpLoader (001) call. An HTTP server on 127.0.0.1 answering as an ASMX
// HTTP-POST does (<string xmlns="http://tempuri.org/">value</string>) on a folder of its own:
// <folder>/files holds the files it serves, <folder>/FileStore.db3 its FileInfo table.
// Start: mono FileService.exe [port, default 8765] [folder, default FileStore beside the exe].
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace FileService
{
    public class FileServer
    {
        readonly string files, database;
        readonly HttpListener listener = new HttpListener();

        public FileServer(int port, string folder)
        {
            files = Path.Combine(folder, "files");
            database = Path.Combine(folder, "FileStore.db3");
            Directory.CreateDirectory(files);
            if (!File.Exists(database))
            {
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileStore.sql"));
                Execute(schema);
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileStore"));
            new FileServer(port, folder).Start();
            Console.WriteLine("File service on http://127.0.0.1:" + port + "/ over " + folder);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    try { Serve(context); }
                    catch (Exception e) { Reply(context, 500, Encoding.UTF8.GetBytes(e.Message)); }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve(HttpListenerContext context)
        {
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            string name = Uri.UnescapeDataString(path[path.Length - 1]);
            if (context.Request.HttpMethod == "GET")
            {
                string file = Path.Combine(files, Path.GetFileName(name));
                if (path.Length == 2 && path[0] == "files" && File.Exists(file)) Reply(context, 200, File.ReadAllBytes(file));
                else Reply(context, 404, new byte[0]);
                return;
            }
            Dictionary<string, string> fields = new Dictionary<string, string>();
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                foreach (string pair in reader.ReadToEnd().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    fields[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                }
            }
            string answer = Call(name, fields);
            if (answer == null)
            {
                Reply(context, 500, Encoding.UTF8.GetBytes("Unknown method " + name));
                return;
            }
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<string xmlns=\"http://tempuri.org/\">" + SecurityElement.Escape(answer) + "</string>";
            context.Response.ContentType = "text/xml; charset=utf-8";
            Reply(context, 200, Encoding.UTF8.GetBytes(xml));
        }

        string Call(string method, Dictionary<string, string> fields)
        {
            switch (method)
            {
                case "GetConnString":
                    return "Data Source=" + database;
                case "IfUpLoaded":
                    return (Length(fields["FileName"]) == long.Parse(fields["Filelen"])).ToString().ToLower();
                case "ExcuteFileDataBase":
                    return Execute("insert into FileInfo(ID, FileName, ExtensionName, FileSize, IfTransferd, FilePath, TransferType, RuquestUser) values("
                        + "@ID, @FileName, @ExtensionName, @FileSize, @IfTransferd, @FilePath, @TransferType, @RuquestUser)", fields).ToString();
                case "ExcuteDownRequest":
                    return Pack(fields["FileNameId"] + ".rar", fields["RequestInfo"]).ToString();
                case "RequestExcuteDownFileEnd":
                    return (Length(fields["FileNameId"] + ".rar") == long.Parse(fields["DownFilelen"])).ToString().ToLower();
                case "Uploadlen":
                    return Math.Max(Length(fields["FileName"]), 0).ToString();
            }
            return null;
        }

        /// <summary>The length of a file the service holds, -1 when it holds none of that name.</summary>
        long Length(string name)
        {
            FileInfo file = new FileInfo(Path.Combine(files, Path.GetFileName(name)));
            return file.Exists ? file.Length : -1;
        }

        /// <summary>Packs the files named in request (separated by '|') into a zip of the given name; its length,
        /// 0 when none of them is held.</summary>
        long Pack(string package, string request)
        {
            List<string> found = new List<string>();
            foreach (string name in request.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Length(name.Trim()) >= 0) found.Add(Path.GetFileName(name.Trim()));
            }
            if (found.Count == 0) return 0;
            string target = Path.Combine(files, Path.GetFileName(package));
            using (ZipArchive zip = ZipFile.Open(target, ZipArchiveMode.Create))
            {
                foreach (string name in found) zip.CreateEntryFromFile(Path.Combine(files, name), name);
            }
            return new FileInfo(target).Length;
        }

        /// <summary>Runs the service's own SQL; each @name in it takes the value of the field of that name.</summary>
        int Execute(string sql, Dictionary<string, string> fields = null)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                foreach (Match name in Regex.Matches(sql, @"@(\w+)")) command.Parameters.AddWithValue(name.Value, fields[name.Groups[1].Value]);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        static void Reply(HttpListenerContext context, int status, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
