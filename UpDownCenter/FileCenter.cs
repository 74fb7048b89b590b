/*
 * Coordinates upload and download requests between this client and a remote web service, and
 * records each accepted transfer as a row in the FileInfo table of FileStore.db3, which sits
 * beside the assembly. The constructor reads both service URLs from FileServices.xml, so it must
 * succeed before any other method is used. Downloads start in SendDownRequest, which makes two web
 * calls and then hands off to StartDownFile for a length check and a Down row. Uploads start in
 * startUploader, which checks the file with the server, then inserts an Up row locally and mirrors
 * it to the server through DoTaskInfo. Any error is rethrown as a plain Exception that carries the
 * original message.
 */
using System;
using System.Collections;
using FileUtility;
using System.Xml;
using System.IO;
namespace UpDownCenter
{
    public class FileCenter
    {

        /// <summary>
        /// Endpoint for every web method call; it stays empty when FileServices.xml has no
        /// WebServiceUrl entry.
        /// </summary>
        private string WebServiceUrl = string.Empty;

        /// <summary>
        /// Base address that is joined to a file name to build the FilePath stored for downloads.
        /// </summary>
        private string DownServiceUrl = string.Empty;
        public FileCenter()
        {
            // Directory of this assembly's first loaded module, where both FileServices.xml and
            // FileStore.db3 are looked up.
            string strExecutionPath = this.GetType().Assembly.GetLoadedModules()[0].FullyQualifiedName;
            strExecutionPath = Path.GetDirectoryName(strExecutionPath);
            try
            {
                XmlDocument ConfigDoc = new XmlDocument();
                // With no resolver, external entities or DTDs referenced by the XML are not
                // fetched.
                ConfigDoc.XmlResolver = null;
                ConfigDoc.Load(strExecutionPath + "\\FileServices.xml");
                // A missing UpDownServices root makes this line throw, and the catch turns that
                // into a plain Exception.
                XmlNodeList NodeList = ConfigDoc.SelectSingleNode("UpDownServices").SelectNodes("*");
                foreach (XmlNode Node in NodeList)
                {
                    XmlElement Ele = (XmlElement)Node;
                    string NodeKey = Ele.GetAttribute("Value");
                    // Only elements whose Value attribute is ClientConfig are read, and their
                    // children supply key/value pairs. If a key appears twice, the last value
                    // wins.
                    if (NodeKey == "ClientConfig")
                    {
                        XmlNodeList ChildNodeList = Ele.SelectNodes("*");
                        foreach (XmlNode ChildNode in ChildNodeList)
                        {
                            XmlElement ChildEle = (XmlElement)ChildNode;
                            string ChildNodeKey = ChildEle.GetAttribute("key");
                            if (ChildNodeKey == "WebServiceUrl")
                            {
                                WebServiceUrl = ChildEle.GetAttribute("value");
                            }
                            if (ChildNodeKey == "DownServiceUrl")
                            {
                                DownServiceUrl = ChildEle.GetAttribute("value");
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        public void SendDownRequest(string RuquestUser, string RequestInfo)
        {
            long Datalen = 0;
            string FileId = Guid.NewGuid().ToString();
            Hashtable Ht = new Hashtable();
            Ht["RuquestUser"] = RuquestUser;
            Ht["RequestInfo"] = RequestInfo;
            Ht["FileNameId"] = FileId;
            // The reply text is parsed as the length of the prepared data; a reply that is not a
            // number leaves Datalen at 0, so nothing more happens.
            XmlDocument RetDoc = WebSvcCaller.QueryPostWebService(WebServiceUrl, "ExcuteDownRequest", Ht);
            long.TryParse(RetDoc.DocumentElement.InnerText, out Datalen);
            if (Datalen > 0)
            {
                Ht = new Hashtable();
                Ht["FileNameId"] = FileId;
                Ht["DownFilelen"] = Datalen;
                // The second call sends the same FileId and the length. A reply that parses as
                // true, such as "True", starts the download of FileId plus ".rar".
                RetDoc = WebSvcCaller.QueryPostWebService(WebServiceUrl, "RequestExcuteDownFileEnd", Ht);
                bool IfEnd = false;
                bool.TryParse(RetDoc.DocumentElement.InnerText, out IfEnd);
                if (IfEnd)
                {
                    StartDownFile(RuquestUser, FileId+".rar");
                }
            }


        }



        public void StartDownFile(string RuquestUser, string FileName)
        {
            try
            {
                string FileUrl = DownServiceUrl + "/" + FileName;
                long numBytes = 0;
                Hashtable Ht = new Hashtable();
                Ht["FileName"] = FileName;
                // The server is asked for the file's length. Only a positive reply creates a row,
                // so a zero, negative or unparsable reply records nothing.
                XmlDocument RetDoc = WebSvcCaller.QueryPostWebService(WebServiceUrl, "Uploadlen", Ht);
                long.TryParse(RetDoc.DocumentElement.InnerText, out numBytes);
                if (numBytes > 0)
                {
                    string FileId = Guid.NewGuid().ToString();
                    // The row gets its own new GUID, separate from the one in the file name, with
                    // IfTransferd set to 0 and TransferType set to Down.
                    string Sql = "insert into FileInfo(ID, FileName,FileSize,IfTransferd,FilePath,TransferType,RuquestUser) values('" 
                                + FileId + "','" + EscapeSql(FileName) + "'," + numBytes 
                                + ",0,'" + EscapeSql(FileUrl) + "','Down','" + EscapeSql(RuquestUser) + "')";
                    StartDataBaseInfo(Sql);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        private void StartDataBaseInfo(string Sql)
        {
            string strExecutionPath = this.GetType().Assembly.GetLoadedModules()[0].FullyQualifiedName;
            strExecutionPath = Path.GetDirectoryName(strExecutionPath);
            string strCon = "Data Source=" + strExecutionPath + "\\FileStore.db3";
            // The connection string is a static member on DataBaseService, so it is set again
            // before every statement.
            DataBaseService.connectionString = strCon;
            DataBaseService.ExecuteSql(Sql);

        }


        public void startUploader(string RuquestUser, string filename)
        {
            try
            {
                FileInfo fi = new FileInfo(filename);
                string fname = fi.Name;
                string extensionname = fi.Extension;
                // The extension check ignores case, so setup.Exe becomes .EXE and the method
                // returns without a web call.
                if (extensionname.ToUpper() == ".EXE")
                {
                    return;
                }
                string FileId = Guid.NewGuid().ToString();
                // Opening the file supplies its length and throws if the file is missing or
                // unreadable.
                using (FileStream fs = fi.OpenRead())
                {
                    long numBytes = fs.Length;
                    Hashtable Ht = new Hashtable();
                    Ht["Filelen"] = numBytes;
                    Ht["FileName"] = fname;
                    XmlDocument RetDoc = WebSvcCaller.QueryPostWebService(WebServiceUrl, "IfUpLoaded", Ht);
                    bool IfUpLoaded = false;
                    bool.TryParse(RetDoc.DocumentElement.InnerText, out IfUpLoaded);
                    // A true reply means the server already has a file with this name and length,
                    // so no row is created.
                    if (IfUpLoaded)
                    {
                        return;
                    }
                    StartDataBaseInfo(FileId, fi, numBytes, RuquestUser);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        private void DoTaskInfo(string Sql, Hashtable Ht)
        {
            try
            {
                string strExecutionPath = this.GetType().Assembly.GetLoadedModules()[0].FullyQualifiedName;
                strExecutionPath = Path.GetDirectoryName(strExecutionPath);
                string strCon = "Data Source=" + strExecutionPath + "\\FileStore.db3";
                DataBaseService.connectionString = strCon;
                // The local insert runs first, so if it throws the server is never told; the
                // server's reply is ignored.
                DataBaseService.ExecuteSql(Sql);
                WebSvcCaller.QueryPostWebService(WebServiceUrl, "ExcuteFileDataBase", Ht);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        private void StartDataBaseInfo(string FileId, FileInfo fi, long numBytes, string RuquestUser)
        {
            try
            {
                string fname = fi.Name;
                string extensionname = fi.Extension;
                string filePath = fi.FullName;
                // FilePath holds the full local path, and the hashtable below repeats these column
                // values for the server.
                string sql =
                    "insert into FileInfo(ID, FileName,ExtensionName,FileSize,IfTransferd,FilePath,TransferType,RuquestUser) values('"
                    + FileId + "','" + EscapeSql(fname) + "','" + EscapeSql(extensionname) + "'," + numBytes + ","
                    + 0 + ",'" + EscapeSql(filePath) + "','Up','" + EscapeSql(RuquestUser) + "')";
                Hashtable Ht = new Hashtable();
                Ht["ID"] = FileId;
                Ht["FileName"] = fname;
                Ht["ExtensionName"] = extensionname;
                Ht["FileSize"] = numBytes;
                Ht["IfTransferd"] = 0;
                Ht["FilePath"] = filePath;
                Ht["TransferType"] = "Up";
                Ht["RuquestUser"] = RuquestUser;
                DoTaskInfo(sql, Ht);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null is returned as is and concatenates as an empty literal.
        /// </summary>
        private static string EscapeSql(string Value)
        {
            if (Value == null)
            {
                return Value;
            }
            return Value.Replace("'", "''");
        }


    }
}
