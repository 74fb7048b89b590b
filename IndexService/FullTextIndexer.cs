/*
 * Builds a Lucene full-text index in StartupPath\Index from doc, xls, ppt, htm, txt and pdf files,
 * walking a folder and all its subfolders on a background thread. BuildIndex recreates the index
 * from FilePath, while AppendIndex adds one given folder to the existing index. Each file becomes
 * a document with its parsed text (indexed, not stored), its path (stored as a single term) and
 * its file name (stored and tokenized). Progress text goes to the first item of Status, which must
 * be set before a run starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using System.Threading;

namespace IndexService
{
    public class FullTextIndexer
    {
        /// <summary>
        /// Each run creates a new writer here and disposes it at the end. addFolder and the add
        /// methods write through this field.
        /// </summary>
        private IndexWriter indexWriter = null;
        private IndexSearcher searcher = null;
        /// <summary>
        /// buildIndex zeroes these totals, but appendIndex keeps adding to the totals from earlier
        /// runs.
        /// </summary>
        private long bytesTotal = 0;
        private int countTotal = 0;
        private int countSkipped = 0;
        /// <summary>
        /// Directory.GetFiles treats a three-character extension pattern as a prefix, so "*.doc"
        /// also matches .docx and "*.htm" matches .html.
        /// </summary>
        private List<String> patterns = new List<String>();
        /// <summary>
        /// Static, so every instance shares one source folder. FilePath reads and writes this same
        /// value.
        /// </summary>
        public static string m_Path;
        private StatusStrip m_Status;
        Label m_msg = null;
        private bool m_IsBusy;
        public delegate void UpdateInfoHandler(string msg);
        private PDFParser pdfParser = new PDFParser();

        /// <summary>
        /// Leaves the path empty, so FilePath must be set before BuildIndex is called.
        /// </summary>
        public FullTextIndexer()
            : this("",null)
        { 
        
        }

        public FullTextIndexer(string Path, Label msg)
        {
            m_Path = Path;
            m_msg = msg;
            patterns.AddRange(new string[] { "*.doc", "*.xls", "*.ppt", "*.htm", "*.txt", "*.pdf" });
        }

        public void BuildIndex()
        {
            // A background thread does not keep the process alive. BuildIndex returns at once, so
            // IsBusy may still read false just after the call.
            Thread myThread = new Thread(new ThreadStart(buildIndex));
            myThread.IsBackground = true;
            myThread.Priority = ThreadPriority.BelowNormal;
            myThread.Name = "IndexService";
            myThread.Start();
        }

        private void buildIndex() 
        {
            m_IsBusy = true;

            // The index location is fixed and does not depend on m_Path.
            string path = Application.StartupPath + "\\Index";
            // OpenMode.CREATE makes the index anew and drops every earlier entry in
            // StartupPath\Index.
            indexWriter = new IndexWriter(FSDirectory.Open(path), new IndexWriterConfig(LuceneVersion.LUCENE_48, new StandardAnalyzer(LuceneVersion.LUCENE_48)) { OpenMode = OpenMode.CREATE });
            bytesTotal = 0;
            countTotal = 0;
            countSkipped = 0;
            DirectoryInfo folder = new DirectoryInfo(m_Path);
            addFolder(folder);
            // Merging into a single segment happens before Dispose commits the index.
            indexWriter.ForceMerge(1);
            indexWriter.Dispose();
            status("索引更新完成.更新时间于" + System.DateTime.Now.ToString());

            m_IsBusy = false;
        } 

        public void AppendIndex(DirectoryInfo directory)
        {
            Thread myThread = new Thread(new ParameterizedThreadStart(appendIndex));
            myThread.IsBackground = true;
            myThread.Priority = ThreadPriority.BelowNormal;
            myThread.Name = "IndexService";
            myThread.Start(directory);
        }

        private void appendIndex(object param)
        {
            m_IsBusy = true;

            // A null argument or a non-DirectoryInfo argument gives null here. addFolder's outer
            // catch then absorbs the failure, and nothing is added.
            DirectoryInfo directory = param as DirectoryInfo;
            string path = Application.StartupPath + "\\Index";
            // OpenMode.APPEND opens the existing index and adds to it, so BuildIndex must have run
            // at least once.
            indexWriter = new IndexWriter(FSDirectory.Open(path), new IndexWriterConfig(LuceneVersion.LUCENE_48, new StandardAnalyzer(LuceneVersion.LUCENE_48)) { OpenMode = OpenMode.APPEND });            
            // AddDocument never replaces entries, so appending a folder that is already indexed
            // adds its files again as separate documents.
            addFolder(directory);
            indexWriter.ForceMerge(1);
            indexWriter.Dispose();
            status("索引更新完成.更新时间于" + System.DateTime.Now.ToString());

            m_IsBusy = false;
        }

        /// <summary>
        /// Depth-first: a folder's files are indexed pattern by pattern, and its subfolders are
        /// handled after that.
        /// </summary>
        private void addFolder(DirectoryInfo directory)
        {
            // If listing fails, for example when access is denied, the rest of this folder and its
            // subfolders are skipped without any message.
            try
            {
                foreach (string pattern in patterns)
                {
                    FileInfo[] files = directory.GetFiles(pattern);

                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo file = files[i];

                        if (file.Name.StartsWith("~"))  //忽略掉临时文件以"~"开始
                            continue;

                        // A file that fails to parse is counted in countSkipped and reported
                        // nowhere, and the loop moves on to the next file.
                        try
                        {
                            // The extension check ignores case. Every file that is not a pdf,
                            // including txt and htm, goes to OfficeParser.
                            if (Path.GetExtension(file.FullName).ToLower() == ".pdf")
                                addPdfDocument(file.FullName);
                            else
                                addOfficeDocument(file.FullName);

                            // The counters and the status line are updated only after the document
                            // has been added.
                            countTotal++;
                            bytesTotal += file.Length;
                            status("正在创建文件索引:" + file.FullName);
                        }
                        catch
                        {
                            countSkipped++;
                        }
                    }
                }

                DirectoryInfo[] folders = directory.GetDirectories();

                for (int i = 0; i < folders.Length; i++)
                {
                    DirectoryInfo folder = folders[i];
                    addFolder(folder);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Ofice 解析
        /// </summary>
        /// <param name="path"></param>
        private void addOfficeDocument(string path)
        {
            Document doc = new Document();
            string title = Path.GetFileName(path);
            // Text is searchable, but it cannot be read back from hits. Path is indexed whole for
            // exact matching and stored for display.
            doc.Add(new TextField(DocField.Text.ToString(), OfficeParser.Parse(path), Field.Store.NO));
            doc.Add(new StringField(DocField.Path.ToString(), path, Field.Store.YES));
            doc.Add(new TextField(DocField.Title.ToString(), title, Field.Store.YES));
            indexWriter.AddDocument(doc);
        }

        /// <summary>
        /// PDF解析
        /// </summary>
        /// <param name="path"></param>
        private void addPdfDocument(string path)
        {
            Document doc = new Document();
            string title = Path.GetFileName(path);
            // Same fields as the Office case, but the text comes from the PdfPig-based parser.
            doc.Add(new TextField(DocField.Text.ToString(), pdfParser.parseUsingPdfPig(path), Field.Store.NO));
            doc.Add(new StringField(DocField.Path.ToString(), path, Field.Store.YES));
            doc.Add(new TextField(DocField.Title.ToString(), title, Field.Store.YES));
            indexWriter.AddDocument(doc);
        }
        
        //检查入口
        private void CheckIndex()
        {
            try
            {
                // Opens a reader on the m_Path folder and disposes it at once. An IOException,
                // such as no index there, is absorbed.
                searcher = new IndexSearcher(DirectoryReader.Open(FSDirectory.Open(m_Path)));
                searcher.IndexReader.Dispose();
            }
            catch (IOException)
            { }
        }

        private void status(string msg)
        {
            // Calls from the worker thread are passed to the UI thread through Invoke, which
            // blocks until Upate finishes.
            if (Status.InvokeRequired)
            {
                UpdateInfoHandler handler = new UpdateInfoHandler(Upate);
                Status.Invoke(handler, msg);
            }
            else
            {
                Upate(msg);            
            }
        }

        private void Upate(string msg)
        {
            // The status strip needs at least one item, since only the first item's text is
            // replaced.
            Status.Items[0].Text = msg;            
        }

        /// <summary>
        /// 索引完成后，状态更上显示
        /// </summary>
        public StatusStrip Status
        {
            get { return this.m_Status; }
            set { this.m_Status = value; }
        }

        /// <summary>
        /// 全文的目录
        /// </summary>
        public string FilePath
        {
            get { return m_Path; }
            set { m_Path = value; }
        }


        /// <summary>
        /// 表明更新索引是否正在更新索引
        /// </summary>
        public bool IsBusy
        {
            // Read-only. The worker sets it true at the start of a run and false after the index
            // is closed.
            get { return this.m_IsBusy; }
        }
    }
}
