/*
 * Runs one data transfer inside a dialog. A caller first chooses the work with UpLoad, DownLoad,
 * ExportDataToFile, ImportDataFromFile or UpLoadFromFile. These only store the tables, the flags
 * and the operation kind; the OK button then calls StartThread, which runs Start on a new thread.
 * Start builds an UpDownLoader, copies the batch size and reload flag onto it, and subscribes this
 * form's handlers to its progress, error, finish and before/after events. Each handler first
 * re-raises the event to the form's own subscribers, with the form as sender. A subscriber that
 * sets Handled stops the default reaction, such as moving the progress bars, writing the error log
 * or showing the change report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Cyroto.Client.BizUIS; 
using Cyroto.Common.ContextCache;
using Cyroto.Common.Encoder;
using Cyroto.Interfaces.Interfaces;

using Cyroto.Client.Resources;
 

namespace Cyroto.Service
{
    /// <summary>
    /// 上传下载
    /// </summary>
    public partial class UpDownLoaderUI : System.Windows.Forms.Form
    {
        private DataSet _SplitSet;
        public DataSet SplitSet
        {
            get { return _SplitSet; }
            set { _SplitSet = value; }
        }

        private DataRow _SplitRow;
        public DataRow SplitRow
        {
            get { return _SplitRow; }
            set { _SplitRow = value; }
        }

        private string[] _NeedRedownFiles;
        /// <summary>
        /// 重新下载的文件
        /// </summary>
        public string[] NeedRedownFiles
        {
            get { return _NeedRedownFiles; }
            set { _NeedRedownFiles = value; }
        }
        private string _NeedRedownFile;
        /// <summary>
        /// 重新下载的文件
        /// </summary>
        public string NeedRedownFile
        {
            get { return _NeedRedownFile; }
            set { _NeedRedownFile = value; }
        }
         
        private bool _ISDowningPreErrorFile = false;
        /// <summary>
        /// 下载错误文件
        /// </summary>
        public bool ISDowningPreErrorFile
        {
            get { return _ISDowningPreErrorFile; }
            set { _ISDowningPreErrorFile = value; }
        }

        /// <summary>
        /// Copied onto the loader's ReLoadUser at the start of every run; defaults to true.
        /// </summary>
        public bool ReLoadUser
        {
            get { return _ReLoad; }
            set { _ReLoad = value; }
        }
        bool _ReLoad = true;

        /// <summary>
        /// 工作线程
        /// </summary>
        public System.Threading.Thread th;

        #region 委托事件

        #region	TransferError传输错误事件
        /// <summary>传输错误事件</summary>
        private object TransferErrorObj = new object();
        /// <summary>
        /// Handlers are kept in the form's Events list under a private key object, not in a
        /// delegate field, so the list holds an entry only once someone subscribes. OnTransferError
        /// looks the delegate up by the same key and does nothing when none is attached.
        /// </summary>
        public event TransferHandler TransferError
        {
            add { Events.AddHandler(TransferErrorObj, value); }
            remove { Events.RemoveHandler(TransferErrorObj, value); }
        }
        public void OnTransferError(object sender, TransferArgs e)
        {
            TransferHandler handler = Events[TransferErrorObj] as TransferHandler;
            if (handler != null)
                handler(sender, e);
        }
        #endregion

        #region	TransferFinished传输完成事件
        /// <summary>传输完成事件</summary>
        private object TransferFinishedObj = new object();
        public event TransferHandler TransferFinished
        {
            add { Events.AddHandler(TransferFinishedObj, value); }
            remove { Events.RemoveHandler(TransferFinishedObj, value); }
        }
        public void OnTransferFinished(object sender, TransferArgs e)
        {
            TransferHandler handler = Events[TransferFinishedObj] as TransferHandler;
            if (handler != null)
                handler(sender, e);
        }
        #endregion

        #region	TransferBeforeExcute传输前事件
        /// <summary>传输前事件</summary>
        private object TransferBeforeExcuteObj = new object();
        public event TransferHandler TransferBeforeExcute
        {
            add { Events.AddHandler(TransferBeforeExcuteObj, value); }
            remove { Events.RemoveHandler(TransferBeforeExcuteObj, value); }
        }
        public void OnTransferBeforeExcute(object sender, TransferArgs e)
        {
            TransferHandler handler = Events[TransferBeforeExcuteObj] as TransferHandler;
            if (handler != null)
                handler(sender, e);
        }
        #endregion

        #region	TransferAfterExcute传输后事件
        /// <summary>传输后事件</summary>
        private object TransferAfterExcuteObj = new object();
        public event TransferHandler TransferAfterExcute
        {
            add { Events.AddHandler(TransferAfterExcuteObj, value); }
            remove { Events.RemoveHandler(TransferAfterExcuteObj, value); }
        }
        public void OnTransferAfterExcute(object sender, TransferArgs e)
        {
            TransferHandler handler = Events[TransferAfterExcuteObj] as TransferHandler;
            if (handler != null)
                handler(sender, e);
        }
        #endregion

        #region	BeforeDo在传输动作前事件
        /// <summary>	在传输动作前事件</summary>
        private object BeforeDoObj = new object();
        public event TransferHandler BeforeDo
        {
            add { Events.AddHandler(BeforeDoObj, value); }
            remove { Events.RemoveHandler(BeforeDoObj, value); }
        }
        public void OnBeforeDo(object sender, TransferArgs e)
        {
            TransferHandler handler = Events[BeforeDoObj] as TransferHandler;
            if (handler != null)
                handler(sender, e);
        }
        #endregion

        #region	Progressing进度条
        /// <summary>进度条事件</summary>
        private object ProgressingHandlerObj = new object();
        /// <summary>
        /// Uses the same keyed lookup as the transfer events. It is raised from upd_Progressing
        /// before the per-table bar moves.
        /// </summary>
        public event Cyroto.Interfaces.Interfaces.ProgressingHandler Progressing
        {
            add { Events.AddHandler(ProgressingHandlerObj, value); }
            remove { Events.RemoveHandler(ProgressingHandlerObj, value); }
        }

        /// <summary>
        /// 进度条的事件
        /// </summary>
        protected virtual void OnProgressing(object sender, ProgressArgs e)
        {
            // Protected virtual, so a subclass can react by overriding instead of subscribing.
            ProgressingHandler handler = Events[ProgressingHandlerObj] as ProgressingHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        #endregion

        #region	OuterProgressing进度总条
        /// <summary>进度条事件</summary>
        private object OuterProgressingObj = new object();
        /// <summary>
        /// Raised from upd_OuterProgressing with the loader's overall count, before the main bar
        /// and the tip label change.
        /// </summary>
        public event Cyroto.Interfaces.Interfaces.ProgressingHandler OuterProgressing
        {
            add { Events.AddHandler(OuterProgressingObj, value); }
            remove { Events.RemoveHandler(OuterProgressingObj, value); }
        }

        /// <summary>
        /// 进度条的事件
        /// </summary>
        protected virtual void OnOuterProgressing(object sender, ProgressArgs e)
        {
            ProgressingHandler handler = Events[OuterProgressingObj] as ProgressingHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        #endregion

        #endregion

        #region 属性
        /// <summary>
        /// Read only in the Load handler. When it is false and the client is not on a local
        /// service, the start button is disabled.
        /// </summary>
        private bool _CanRemote = false;
        /// <summary>
        /// CanRemote
        /// </summary>
        public bool CanRemote
        {
            get { return _CanRemote; }
            set { _CanRemote = value; }
        }

        
        /// <summary>
        /// h获取线程，好手动控制
        /// </summary>
        public System.Threading.Thread DoingThread
        {
            // Null until StartThread runs. Each StartThread call made while no worker is alive
            // replaces it with the newest worker.
            get { return th; }
        }

        /// <summary>
        /// 上传时的数据表
        /// </summary>
        public System.Collections.Generic.Dictionary<string, TableProperty> UpLoadTables
        {
            get { return _UpLoadTables; }
            set { _UpLoadTables = value; }
        }

        /// <summary>
        /// 下载时的数据表
        /// </summary>
        public System.Collections.Generic.Dictionary<string, TableProperty> DownLoadTables
        {
            get { return _DownLoadTables; }
            set { _DownLoadTables = value; }
        }

        /// <summary>
        /// 导出时的数据表
        /// </summary>
        public System.Collections.Generic.Dictionary<string, TableProperty> ExportTables
        {
            get { return _ExportTables; }
            set { _ExportTables = value; }
        }
        private System.Collections.Generic.Dictionary<string, TableProperty> _UpLoadTables;
        private System.Collections.Generic.Dictionary<string, TableProperty> _DownLoadTables;
        private System.Collections.Generic.Dictionary<string, TableProperty> _ExportTables;

        private bool _UploadNotCareVersion = false;
        /// <summary>
        /// 上传时的不考虑版本
        /// </summary>
        public bool UploadNotCareVersion
        {
            get { return _UploadNotCareVersion; }
            set { _UploadNotCareVersion = value; }
        }

        private bool _DownloadNotCareVersion = false;
        /// <summary>
        /// 下载时的不考虑版本
        /// </summary>
        public bool DownloadNotCareVersion
        {
            get { return _DownloadNotCareVersion; }
            set { _DownloadNotCareVersion = value; }
        }

        /// <summary>
        /// Also used by UpLoadFromFile, so import and upload-from-file share one version setting.
        /// </summary>
        private bool _ImportNotCareVersion = false;
        /// <summary>
        /// 导入时的不考虑版本
        /// </summary>
        public bool ImportNotCareVersion
        {
            get { return _ImportNotCareVersion; }
            set { _ImportNotCareVersion = value; }
        }

        /// <summary>
        /// Start overwrites this with the path picked in the save dialog, so a value set beforehand
        /// is not the one passed on.
        /// </summary>
        private string _ExportFileName = "";
        /// <summary>
        /// 导出时的文件名
        /// </summary>
        public string ExportFileName
        {
            get { return _ExportFileName; }
            set { _ExportFileName = value; }
        }

        /// <summary>
        /// Start sets this from the open dialog, for both import and upload-from-file.
        /// </summary>
        private string _ImportFileName = "";
        /// <summary>
        /// 导入时的文件名
        /// </summary>
        public string ImportFileName
        {
            get { return _ImportFileName; }
            set { _ImportFileName = value; }
        }

        /// <summary>
        /// This flag and RenewVersion are passed to the loader only for export.
        /// </summary>
        private bool _OnlyAddedOrModified = false;
        public bool OnlyAddedOrModified
        {
            get { return _OnlyAddedOrModified; }
            set { _OnlyAddedOrModified = value; }
        }

        private bool _RenewVersion = false;
        public bool RenewVersion
        {
            get { return _RenewVersion; }
            set { _RenewVersion = value; }
        }

        /// <summary>
        /// Defaults to NONE. Zero matches no bit tested in Start, so running before any setup
        /// method does nothing.
        /// </summary>
        private UpDownType _UpDownType = UpDownType.NONE;
        /// <summary>
        /// 定义要执行的操作的类型
        /// </summary>
        public UpDownType UpDownType
        {
            get { return _UpDownType; }
            set { _UpDownType = value; }
        }

        /// <summary>
        /// Holds the report text of the last operation Start ran. The change-report button shows it
        /// unless EndReport is set.
        /// </summary>
        string lastReport = string.Empty;

        /// <summary>
        /// Load changes the picture only for 1 or 2; any other value keeps the designer's image.
        /// </summary>
        private int _IntImage = 0;
        /// <summary>
        /// 用什么图片，0默认,1数据备份和恢复 
        /// </summary>
        public int IntImage
        {
            get { return _IntImage; }
            set { _IntImage = value; }
        }

        /// <summary>
        /// Batch size handed to the loader. The setter caps it at 500 but sets no lower bound: 800
        /// becomes 500, while 0 or a negative value is kept as given.
        /// </summary>
        private int _NumPerTime = 100;
        /// <summary>
        /// 每批数量
        /// </summary>
        public int NumPerTime
        {
            get { return _NumPerTime; }
            set
            {
                if (value > 500)
                {
                    _NumPerTime = 500;
                }
                else
                {
                    _NumPerTime = value;
                }
            }
        }

        #endregion

        #region Click事件
        //取消按钮的事件
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Abort raises ThreadAbortException inside the worker. Any exception from Abort itself
            // is swallowed so the dialog still closes.
            if (th != null)
            {
                try
                {
                    th.Abort();
                }
                catch { }
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //确定按钮的事件
        private void button_OK_Click(object sender, EventArgs e)
        {
            StartThread();
        }

        //查看更改信息按钮的事件
        private void button_Find_Click(object sender, EventArgs e)
        {
            // EndReport is set when the finish event carried a return value. It takes precedence
            // over the per-operation text in lastReport.
            string report = lastReport;
            if (!string.IsNullOrEmpty(EndReport))
            {
                report = EndReport;
            }

            // Shown modeless, so the dialog stays usable and several report windows can be open at
            // once.
            FormUpdateFile fuf = new FormUpdateFile(report);
            fuf.Show();
        }

        private void UpDownLoaderUI_Load(object sender, EventArgs e)
        {
            // Blocks transfers when the client is connected straight to the remote server, unless
            // CanRemote explicitly allows it. The dialog still opens.
            if (!CanRemote && !Cyroto.Common.ContextCache.ClientLoginInfos.ClientLoginInfo.ISLocalService)
            {
                MessageBox.Show("现在是直接远程连接到服务器，不允许上传、下载！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                button_OK.Enabled = false;
            }

            try
            {
                // A failure loading either resource image is swallowed, and the designer's picture
                // stays.
                if (IntImage == 1)
                {
                    pictureBox1.Image = IcoResource.DataBackImage;
                }

                if (IntImage == 2)
                {
                    pictureBox1.Image = IcoResource.DatacomebackImage;
                }
            }
            catch { }
        }

        private void UpDownLoaderUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing by any route aborts a worker still held in th. The base Dispose call runs
            // only when th is not null, and errors from either call are swallowed.
            if (th != null)
            {
                try
                {
                    th.Abort();
                    base.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// 上传数据表
        /// </summary>
        /// <param name="Tables"></param>
        /// <param name="NotCareVersion"></param>
        public void UpLoad(Dictionary<string, TableProperty> Tables, bool NotCareVersion)
        {
            // Only records the work; nothing transfers until StartThread or Start runs.
            UpLoadTables = Tables;
            UploadNotCareVersion = NotCareVersion;
            // Assigning the kind replaces any earlier one, so calling UpLoad and then DownLoad
            // leaves only the download.
            this.UpDownType = UpDownType.UPLOAD;
        }

        /// <summary>
        /// 下载数据表
        /// </summary>
        /// <param name="Tables"></param>
        /// <param name="NotCareVersion"></param>
        public void DownLoad(Dictionary<string, TableProperty> Tables, bool NotCareVersion)
        {
            DownLoadTables = Tables;
            DownloadNotCareVersion = NotCareVersion;
            this.UpDownType = UpDownType.DOWNLOAD;
        }

        /// <summary>
        /// 导入数据表
        /// </summary>
        /// <param name="NotCareVersion"></param>
        public void ImportDataFromFile(bool NotCareVersion)
        {
            // No tables are given here; the data comes from the file chosen in Start's open
            // dialog.
            ImportNotCareVersion = NotCareVersion;
            this.UpDownType = UpDownType.IMPORT;
        }

        /// <summary>
        /// 导出备份
        /// </summary>
        /// <param name="Tables"></param>
        /// <param name="OnlyAddedOrModified"></param>
        /// <param name="RenewVersion"></param>
        public void ExportDataToFile(Dictionary<string, TableProperty> Tables, bool OnlyAddedOrModified, bool RenewVersion)
        {
            ExportTables = Tables;
            this.OnlyAddedOrModified = OnlyAddedOrModified;
            this.RenewVersion = RenewVersion;
            this.UpDownType = UpDownType.EXPORT;
        }

        /// <summary>
        /// 上传数据表从文件
        /// </summary>
        /// <param name="NotCareVersion"></param>
        public void UpLoadFromFile(bool NotCareVersion)
        {
            // Like import, it takes its file from the dialog that Start shows.
            ImportNotCareVersion = NotCareVersion;
            this.UpDownType = UpDownType.UploadFromFile;
        }


        /// <summary>
        /// 启动线程工作
        /// </summary>
        public void StartThread()
        {
            // A call while the worker is still alive (OK clicked again) is ignored; else it makes a
            // fresh thread. Start and the handlers touch the controls and show
            // SaveFileDialog/OpenFileDialog on the form's own thread (Invoke): under Mono a
            // window touched from this thread races the form's painting and can crash the process.
            if (th != null && th.IsAlive)
            {
                return;
            }
            th = new System.Threading.Thread(new System.Threading.ThreadStart(this.Start));
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.Start();
        }


         /// <summary>
        /// 启动工作，不用启动线程
        /// </summary>
        public virtual void Start()
        {
            // Public and virtual. When called directly it runs on the caller's thread. The report
            // button stays hidden until an operation that actually ran makes it visible.
            this.Invoke(new MethodInvoker(delegate { this.button_Find.Visible = false; }));

            //执行工作
            UpDownLoader ud = new UpDownLoader();
            // Settings are copied onto a new loader for each run, so later changes to NumPerTime
            // do not reach a run already under way.
            ud.NumPerTime = this.NumPerTime;
            ud.ReLoadUser = this.ReLoadUser;

            // Subscribed before any transfer call, so events from the very first table reach the
            // form.
            ud.OuterProgressing += new Cyroto.Interfaces.Interfaces.ProgressingHandler(upd_OuterProgressing);
            ud.Progressing += new Cyroto.Interfaces.Interfaces.ProgressingHandler(upd_Progressing);
            ud.TransferError += new TransferHandler(upd_TransferError);
            ud.TransferFinished += new TransferHandler(upd_TransferFinished);
            ud.TransferBeforeExcute += new TransferHandler(upd_TransferBeforeExcute);
            ud.TransferAfterExcute += new TransferHandler(upd_TransferAfterExcute);
            ud.BeforeDo += new TransferHandler(upd_BeforeDo);

            string tip;

            // Tests the UPLOAD bit. The value modulo twice the flag keeps only the bits at or
            // below that flag, and the result reaches the flag only when its bit is set. With kind
            // 5 (UPLOAD plus EXPORT): 5 % 2 = 1 ≥ 1 runs upload, 5 % 4 = 1 < 2 skips download, and
            // 5 % 8 = 5 ≥ 4 runs export. The blocks run in a fixed order: upload, download,
            // export, import, upload-from-file.
            if (((int)this.UpDownType % ((int)UpDownType.UPLOAD * 2)) >= (int)UpDownType.UPLOAD)
            {
                // If no table dictionary was set, the bit is passed over without any message.
                if (this.UpLoadTables != null)
                {
                    ud.UpLoad(UpLoadTables, this.UploadNotCareVersion, out tip);
                    // Each later operation overwrites this text, so with several bits set the
                    // button shows only the last report.
                    lastReport = tip;
                    this.Invoke(new MethodInvoker(delegate { button_Find.Visible = true; }));
                }
            }

            if (((int)this.UpDownType % ((int)UpDownType.DOWNLOAD * 2)) >= (int)UpDownType.DOWNLOAD)
            {
                if (this.DownLoadTables != null)
                {
                    ud.DownLoad(DownLoadTables, this.DownloadNotCareVersion, out tip);
                    lastReport = tip;
                    this.Invoke(new MethodInvoker(delegate { button_Find.Visible = true; }));
                }
            }

            if (((int)this.UpDownType % ((int)UpDownType.EXPORT * 2)) >= (int)UpDownType.EXPORT)
            {
                if (this.ExportTables != null)
                {
                    // The user must pick a .YBK path. Cancelling the dialog skips the export with
                    // no message.
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "备份文件(*.YBK)|*.YBK";

                    if ((DialogResult)this.Invoke(new Func<DialogResult>(sfd.ShowDialog)) == DialogResult.OK)
                    {
                        this.ExportFileName = sfd.FileName;
                        ud.ExportDataToFile(this.ExportTables, this.ExportFileName, this.OnlyAddedOrModified, RenewVersion, out tip);
                        lastReport = tip;
                        this.Invoke(new MethodInvoker(delegate { button_Find.Visible = true; }));
                    }
                }
            }

            // Import needs no table list; the data comes from the chosen backup file.
            if (((int)this.UpDownType % ((int)UpDownType.IMPORT * 2)) >= (int)UpDownType.IMPORT)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "备份文件(*.YBK)|*.YBK";
              
                if ((DialogResult)this.Invoke(new Func<DialogResult>(ofd.ShowDialog)) == DialogResult.OK)
                {
                    this.ImportFileName = ofd.FileName;
                    ud.ImportDataFromFile(this.ImportFileName, this.ImportNotCareVersion, out tip);
                    lastReport = tip;
                    this.Invoke(new MethodInvoker(delegate { button_Find.Visible = true; }));
                }
            }

            // Uses the same file dialog as import, but calls the loader's UpLoadFromFile with the
            // chosen path.
            if (((int)this.UpDownType % ((int)UpDownType.UploadFromFile * 2)) >= (int)UpDownType.UploadFromFile)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "备份文件(*.YBK)|*.YBK";

                if ((DialogResult)this.Invoke(new Func<DialogResult>(ofd.ShowDialog)) == DialogResult.OK)
                {
                    this.ImportFileName = ofd.FileName;
                    ud.UpLoadFromFile(this.ImportFileName, this.ImportNotCareVersion, out tip);
                    lastReport = tip;
                    this.Invoke(new MethodInvoker(delegate { button_Find.Visible = true; }));
                }
            }
        }


        /// <summary>
        /// Relays the loader's event to the form's BeforeDo subscribers, with the form as sender.
        /// </summary>
        private void upd_BeforeDo(object sender, TransferArgs e)
        {
            OnBeforeDo(this, e);
            if (e.Handled)
            {
                return;
            }
        }

        /// <summary>
        /// Relays to the form's TransferAfterExcute subscribers, with the form as sender.
        /// </summary>
        private void upd_TransferAfterExcute(object sender, TransferArgs e)
        {
            OnTransferAfterExcute(this, e);
            if (e.Handled)
            {
                return;
            }
        }

        /// <summary>
        /// Relays to the form's TransferBeforeExcute subscribers, with the form as sender.
        /// </summary>
        private void upd_TransferBeforeExcute(object sender, TransferArgs e)
        {
            OnTransferBeforeExcute(this, e);
            if (e.Handled)
            {
                return;
            }

        }

        /// <summary>
        /// Runs on the form's thread. If a subscriber sets Handled, everything below is skipped,
        /// including the report dialog and any close or exit.
        /// </summary>
        private void upd_TransferFinished(object sender, TransferArgs e)
        {
            try
            {
                if (this.InvokeRequired) { this.Invoke(new TransferHandler(upd_TransferFinished), sender, e); return; }
                OnTransferFinished(this, e);
                if (e.Handled)
                {
                    return;
                }

                button_Find.Visible = true;

                // The loader's return value becomes EndReport, so the report button shows it from
                // then on. ShowDialog blocks the calling thread until the report is closed.
                if (e.HaveReturnValue && e.ReturnValue != null)
                {
                    EndReport = e.ReturnValue.ToString();
                    FormUpdateFile fuf = new FormUpdateFile(EndReport);
                    fuf.ShowDialog();
                }

                // Only this dialog closes, and only when th exists and is alive (the worker waits
                // for this handler). When Start was called directly without StartThread, th is null
                // and the form stays open.
                if (e.CloseForm)
                {
                    try
                    {
                        if (th != null)
                        {
                            if (th.IsAlive)
                            {
                                this.Close();
                            }
                        }
                    }
                    catch { }
                }

                // Exits the whole application, whether or not CloseForm was set.
                if (e.ExitApplication)
                {
                    try
                    {
                        Application.Exit();
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// 出错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upd_TransferError(object sender, TransferArgs e)
        {
            // Subscribers run first; setting Handled suppresses the log entry.
            OnTransferError(this, e);
            if (e.Handled)
            {
                return;
            }

            try
            {
                // The log goes to log\UpErrorLog.xml under the executable's folder. The folder is
                // created on the first error, and a failure to create it is ignored.
                string file = Application.StartupPath + "\\log\\UpErrorLog.xml";
                string path = Path.GetDirectoryName(file);

                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch { }

                // Each entry is a separator line with the time, then the server login user name,
                // then the SQL condition and the error text when the loader supplied them.
                string errorMessage = "\r\n-------------------" + DateTime.Now.ToString() + "出现错误-------------------\r\n" + "当前用户：" + Cyroto.Common.ContextCache.ServerLoginInfos.ServerLoginInfo.UserName + ":" + DateTime.Now.ToString() + "---->\r\n";
                if (!string.IsNullOrEmpty(e.SQL))
                {
                    errorMessage += "传输出现错误，条件如下：" + e.SQL + "\r\n";
                }
                if (!string.IsNullOrEmpty(e.ExceptionString))
                    errorMessage += "错误信息：" + e.ExceptionString + "\r\n";

                errorMessage = errorMessage + "\r\n---------------------------------------------------------\r\n\r\n";
                // Appended as UTF-8. A failure while writing is swallowed, so logging problems do
                // not propagate back to the loader.
                FileIO.AppendFile(errorMessage, "utf-8", file);
            }
            catch { }
        }

        /// <summary>
        /// 进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void upd_Progressing(object sender, Cyroto.Interfaces.Interfaces.ProgressArgs e)
        {
            if (this.InvokeRequired) { this.Invoke(new ProgressingHandler(upd_Progressing), sender, e); return; }
            OnProgressing(this, e);
            if (e.Handled)
            {
                return;
            }
            // Maximum is set before Value because a ProgressBar throws when Value falls outside
            // Minimum..Maximum. For example, going from 3/10 to 40/50, setting Value to 40 while
            // Maximum is still 10 would throw.
            this.ProgressBar_Sub.Maximum = e.MaxNum;
            this.ProgressBar_Sub.Value = e.CurrentValue;
            this.ProgressBar_Sub.Refresh();
            // Refresh repaints at once instead of waiting for the next paint message.
            this.Refresh();
        }

        /// <summary>
        /// 总的进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void upd_OuterProgressing(object sender, Cyroto.Interfaces.Interfaces.ProgressArgs e)
        {
            if (this.InvokeRequired) { this.Invoke(new ProgressingHandler(upd_OuterProgressing), sender, e); return; }
            OnOuterProgressing(this, e);
            if (e.Handled)
            {
                return;
            }

            // Same order as the sub bar: Maximum first, so the new Value is always within range.
            this.ProgressBar_Main.Maximum = e.MaxNum;
            this.ProgressBar_Main.Value = e.CurrentValue;
            this.ProgressBar_Main.Refresh();

            // While running, the tip shows the count, e.g. "3/12". Once Finished is true it shows
            // the completion text instead.
            if (e.Finished == false)
            {
                label_Tip.Text = e.CurrentValue.ToString() + "/" + e.MaxNum.ToString();
            }
            else
            {
                label_Tip.Text = "全部完成";
            }

            label_Tip.Refresh();

            this.Refresh();
        }
        #endregion

        /// <summary>
        /// 处理报告
        /// </summary>
        string EndReport = "";

        public UpDownLoaderUI()
        {
            Cyroto.Client.BizCommon.TitleImage(this);
            InitializeComponent();     
        }
    }
}
