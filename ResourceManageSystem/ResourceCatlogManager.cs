/*
 * Shows a folder tree rooted at a directory read from an ini file, loads subfolders only when a
 * node expands, and turns tree actions into file-system operations on that directory. Every node
 * maps to a disk path through GetFullPath, which drops the root node's label and prefixes
 * RootPath, so all operations depend on node text matching folder names. Expanding a node reloads
 * its subfolders from disk and gives each subfolder that has its own subfolders an empty
 * placeholder child, so its expand arrow appears. Selecting a node passes it to the Folder's view.
 * The context menu renames, recycles or opens folders, and drag-and-drop moves or copies folders
 * within the tree or moves files dropped from the resource view. Static fields shared with the
 * resource view must be set before clicks and drops reach these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Common;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing;

namespace ResourceManageSystem
{
    /// <summary>
    /// Drives the inherited treeCatlog TreeView; InitializeComponent only configures it and wires
    /// its events here.
    /// </summary>
    public class ResourceCatlogManager : CatlogManager
    {
        /// <summary>
        /// Shell operation code that Delete passes to SHFileOperation.
        /// </summary>
        private const int FO_DELETE = 3;
        private const int FOF_SILENT = 4;
        private const int FOF_NOCONFIRMATION = 16;
        /// <summary>
        /// Added to the Shell flags in Delete when recycle is true, so the folder goes to the
        /// recycle bin instead of being removed for good.
        /// </summary>
        private const int FOF_ALLOWUNDO = 64;
        private const int FOF_NOCONFIRMMKDIR = 512;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private ImageList imageListDrag;

        /// <summary>
        /// Static and shared by every instance; DragDrop removes a moved file's item from this
        /// list, so it must be assigned before a file is dropped from the list view.
        /// </summary>
        public static ListView _CurrResourceView;
        /// <summary>
        /// Static; NodeMouseClick reads its view-mode menu items and DragDrop reads which of its
        /// lists is visible, so it must be assigned before the tree handles clicks or drops. Those
        /// reads sit inside try blocks, so a null here makes the action stop without a message.
        /// </summary>
        public static ResourceView resourceView;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built from global connection settings when the control is created; only UpdateDbProperty
        /// queries through it.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Its Tag holds the root directory (see RootPath); its Text is only a label, because
        /// GetFullPath strips the first segment of every tree path.
        /// </summary>
        private TreeNode rootNode = new TreeNode("资源库");
        /// <summary>
        /// Node picked up by ItemDrag; DragDrop treats null as a drop from the file list, and the
        /// field is cleared when the drag ends, dropped or not.
        /// </summary>
        TreeNode myDragNode = null;
        /// <summary>
        /// Last node hovered in DragOver, so the target is reselected only when the pointer reaches
        /// a different node.
        /// </summary>
        TreeNode mytempDragNode = null;
        /// <summary>
        /// Enabled by DragEnter and disabled by DragLeave or a completed tree drop; timer_Tick
        /// scrolls near the edges while it runs.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Ini file whose "资源管理" section supplies the root path in InitCatlog.
        /// </summary>
        string configfilename = GlobalConstants.ConfigFile;
        [Browsable(false)]
        string _indexPath = null;
        #region 属性
        public string IndexPath
        {
            get { return _indexPath; }
            set { _indexPath = value; }
        }
        [Browsable(false)]
        public TreeNode SelectedNode
        {
            get { return treeCatlog.SelectedNode; }
            set { treeCatlog.SelectedNode = value; }
        }
        [Browsable(false)]
        public string SelectedFullPath
        {
            get { return GetFullPath(SelectedNode); }
        }
        [Browsable(false)]
        public string RootPath
        {
            get
            {
                // Yields an empty string when no path is set or the directory is missing, and
                // GetFullPath then returns paths such as "\A" with no root directory in front.
                if (rootNode.Tag != null && System.IO.Directory.Exists(rootNode.Tag.ToString()))
                    return rootNode.Tag.ToString();
                else
                    return "";
            }
            set
            {
                // Stored unchecked; the getter checks the directory on every read.
                rootNode.Tag = value;
            }
        }
        [Browsable(false)]
        public TreeNode RootNode
        {
            get { return rootNode; }
            set { rootNode = value; }
        }
        [Browsable(false)]
        public Folder Folder
        {
            get { return folder; }
            set { folder = value; }
        }
        [Browsable(false)]
        ListView View
        {
            get { return folder.View.listView1; }
        }
        #endregion
        /// <summary>
        /// Chains with a null Folder; the View property, UpdateFileView and AddResource dereference
        /// it, so one must be assigned through Folder before those run.
        /// </summary>
        public ResourceCatlogManager()
            : this(null)
        {
        }
        Folder folder;
        public ResourceCatlogManager(Folder folder)
        {
            // Stores this instance in a static slot of PathSetForm, so the most recently
            // constructed manager is the one held there.
            PathSetForm.Resource = this;
            // Must run before the menu items are added, since it creates contextMenuStrip1.
            InitializeComponent();
            
            this.Folder = folder;
            ToolStripSeparator tss = new ToolStripSeparator();
            ToolStripMenuItem tsmi = new ToolStripMenuItem();
            // Every item shares button_Click, which dispatches on Text, so each Text must match a
            // case label there exactly.
            tsmi.Click += new EventHandler(button_Click);
            tsmi.Text = "展开";
            contextMenuStrip1.Items.Add(tsmi);
            tsmi = new ToolStripMenuItem();
            tsmi.Click += new EventHandler(button_Click);
            tsmi.Text = "重命名";
            contextMenuStrip1.Items.Add(tsmi);
            tss = new ToolStripSeparator();
            contextMenuStrip1.Items.Add(tss);
            tsmi = new ToolStripMenuItem();
            tsmi.Click += new EventHandler(button_Click);
            tsmi.Text = "删除目录";
            contextMenuStrip1.Items.Add(tsmi);
            tsmi = new ToolStripMenuItem();
            tsmi.Click += new EventHandler(button_Click);
            tsmi.Text = "打开所在的文件夹";
            contextMenuStrip1.Items.Add(tsmi);
            // Node icons come from the shared IconList, whose indexes ExpandNode assigns.
            treeCatlog.ImageList = IconList.ImageList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void InitCatlog()
        {
            // The same rootNode object is reused across calls, so it is collapsed before being
            // added back.
            treeCatlog.Nodes.Clear();
            // Falls back to the application's startup folder when the ini key is missing.
            RootPath = IniFile.IniReadValue(configfilename, "资源管理", "Path", System.Windows.Forms.Application.StartupPath);
            rootNode.Collapse();
            treeCatlog.Nodes.Add(rootNode);
            // For the root node GetFullPath returns RootPath itself, which is empty when the
            // directory does not exist, so this check then fails and the root gets no children.
            string dir = GetFullPath(rootNode);
            if (System.IO.Directory.Exists(dir))
            {
                try
                {
                    // The placeholder gives the root an expand arrow; Expand then raises
                    // BeforeExpand, whose ExpandNode call replaces it with the real subfolders.
                    rootNode.Nodes.Add(string.Empty);
                    rootNode.Expand();
                }
                catch (System.Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Rebuilds Node's children from disk on every call, listing directories only, since files
        /// appear in the separate file view. An error keeps whatever children were added before it
        /// and is swallowed.
        /// </summary>
        public void ExpandNode(TreeNode Node)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.treeCatlog.BeginUpdate();
                // Clearing first removes the placeholder and any stale children, so repeated calls
                // never duplicate nodes.
                Node.Nodes.Clear();
                string dir = GetFullPath(Node);
                DirectoryInfo di = new System.IO.DirectoryInfo(dir);
                FileSystemInfo[] fsi = di.GetFileSystemInfos();
                foreach (FileSystemInfo fi in fsi)
                {
                    if (fi is DirectoryInfo)
                    {
                        TreeNode newnode = new TreeNode();
                        newnode.Text = fi.Name;
                        newnode.ImageIndex = IconList.GetFolderImageIndex(fi.Name, IconReader.FolderType.Closed);
                        newnode.SelectedImageIndex = IconList.GetFolderImageIndex(fi.Name, IconReader.FolderType.Open);
                        Node.Nodes.Add(newnode);
                        // Adds a placeholder only when the subfolder has subfolders, so leaf
                        // folders show no expand arrow; this costs one extra directory listing per
                        // child.
                        if (HasFolder(newnode))
                            newnode.Nodes.Add(string.Empty);
                        treeCatlog.Invalidate(newnode.Bounds);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            // Reached even after an error because the catch swallows everything, so the cursor is
            // restored and BeginUpdate is always paired with EndUpdate.
            Cursor.Current = Cursors.Default;
            this.treeCatlog.EndUpdate();
        }
        /// <summary>
        /// Returns false on any error, including a missing or inaccessible directory.
        /// </summary>
        bool HasFolder(TreeNode Node)
        {
            try
            {
                string dir = GetFullPath(Node);
                DirectoryInfo di = new System.IO.DirectoryInfo(dir);
                FileSystemInfo[] fsi = di.GetDirectories();
                return fsi.Length > 0;
            }
            catch
            {
            }
            return false;
        }
        private void treeCatlog_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Every expansion reloads from disk, so the tree picks up changes made outside the
            // program.
            ExpandNode(e.Node);
        }
        void UpdateFileView(TreeNode Node)
        {
            folder.View.UpdateFileView(Node);
        }
        delegate void UpdateFile(TreeNode Node);
       
        /// <summary>
        /// Thread entry point taking a ThreadParams; it forwards the Node it carries to
        /// UpdateFiles.
        /// </summary>
        void UpdateLoop(object Params)
        {
            ThreadParams param = Params as ThreadParams;
            UpdateFiles(param.Node);
        }
        /// <summary>
        /// Calls the file view update on the list's UI thread through Invoke when called from
        /// another thread; exceptions from the invoked call are ignored.
        /// </summary>
        void UpdateFiles(TreeNode Node)
        {
            UpdateFile update = new UpdateFile(folder.View.UpdateFileView);
            if (View.InvokeRequired)
            {
                try
                {
                    View.Invoke(update, new object[] { Node });
                }
                catch { }
            }
            else
                update(Node);
        }
        private void treeCatlog_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Both static paths are set before the button check, so right clicks and clicks off
            // the label update them too. SelectNodePath gets the disk path, while
            // _thumnailViewPath gets the tree path, which includes the root label.
            ResourceView.SelectNodePath = GetFullPath(e.Node);
            Common.ThumbnailView._thumnailViewPath = e.Node.FullPath;
            try
            {
                // Only a left click on the node's label area selects and loads it; clicks on the
                // indent or expand glyph fall through.
                if (e.Button == MouseButtons.Left && e.Node.Bounds.Contains(e.X, e.Y))
                {
                    
                    if(resourceView.expList1.Visible)
                    {
                        // The thumbnail refresh happens only when the selection actually changes,
                        // in whichever of the large or thumbnail modes is checked.
                        if (this.treeCatlog.SelectedNode != e.Node)
                        {
                            treeCatlog.SelectedNode = e.Node;
                            if (resourceView.LargeMenuItem.Checked)
                            {
                                resourceView.RefreshThumnailView(ExplorerControls.ExpListView.Large);
                            }
                            else if (resourceView.ThumbnailMenuItem.Checked)
                            {
                                resourceView.RefreshThumnailView(ExplorerControls.ExpListView.Thumbnail);
                            }
                        }
                    }
                    // Runs for every qualifying left click, so clicking the selected node again
                    // reloads its children and its file view.
                    SelectPath(e.Node, true);
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        /// <summary>
        /// Prepares a ThumbnailView in Down mode and stores it in ResourceView's static slot.
        /// </summary>
        void InitThumNailView()
        {
            ThumbnailView tw = new ThumbnailView();
            tw.View = ThumbnailView.ViewMode.Down;
            ResourceView.WaitThumNailView = tw;
                
        }
        /// <summary>
        /// Selects Node, optionally reloads its children, then passes it to the file view. Expand
        /// on a collapsed node raises BeforeExpand, which reloads it; an expanded node raises no
        /// event, so ExpandNode is called directly, and either way the children are refreshed.
        /// </summary>
        public void SelectPath(TreeNode Node, bool expandNode)
        {
            treeCatlog.SelectedNode = Node;
            if (expandNode)
            {
                if (!Node.IsExpanded)
                {
                    Node.Expand();
                }
                else
                    ExpandNode(Node);
            }
            UpdateFileView(Node);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeCatlog
            // 
            this.treeCatlog.AllowDrop = true;
            this.treeCatlog.FullRowSelect = true;
            this.treeCatlog.HideSelection = false;
            this.treeCatlog.LabelEdit = true;
            this.treeCatlog.LineColor = System.Drawing.Color.Black;
            this.treeCatlog.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            this.treeCatlog.Size = new System.Drawing.Size(170, 416);
            this.treeCatlog.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.TreeView_GiveFeedback);
            this.treeCatlog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeCatlog_MouseClick);
            this.treeCatlog.DragLeave += new System.EventHandler(this.TreeView_DragLeave);
            this.treeCatlog.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeCatlog_AfterLabelEdit);
            this.treeCatlog.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeCatlog_BeforeExpand);
            this.treeCatlog.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView_DragDrop);
            this.treeCatlog.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeView_DragEnter);
            this.treeCatlog.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCatlog_NodeMouseClick);
            this.treeCatlog.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeCatlog_BeforeLabelEdit);
            this.treeCatlog.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
            this.treeCatlog.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView_DragOver);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ResourceCatlogManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResourceCatlogManager";
            this.Size = new System.Drawing.Size(170, 446);
            this.Controls.SetChildIndex(this.treeCatlog, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Dispatches context-menu clicks by the item's Text, so renaming a menu item requires
        /// changing the matching case.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            switch (tsmi.Text)
            {
                case "添加资源":
                    AddResource();
                    break;
                case "删除目录":
                    DeleteResource();
                    break;
                case "重命名":
                    RenameResource();
                    break;
                case "创建目录":
                    CreatDirectory();
                    break;
                case "展开":
                    // Expanding a collapsed node raises BeforeExpand, which reloads its children
                    // from disk.
                    this.treeCatlog.SelectedNode.Expand();
                    break;
                case "打开所在的文件夹":
                    OpenFolder();
                    break;
                default:
                    break;
            }
        }

        private void OpenFolder()
        {
            string serverPath = GetFullPath(this.SelectedNode);
            // Starting a directory path makes the Windows shell open that folder in Explorer.
            System.Diagnostics.Process.Start(serverPath);
        }
        public void AddResource()
        {            
            ResourceAddForm ra = new ResourceAddForm(folder);
            // Shown modeless, with the Folder control as owner.
            ra.Show(this.Folder);
        }
        /// <summary>
        /// Creates "新建文件夹" under the selected folder, using GetRealPathName when that name is
        /// taken, then reloads and reselects the selected folder.
        /// </summary>
        void CreatDirectory()
        {
            TreeNode newNode = new TreeNode();
            newNode.Text = "新建文件夹";
            string RootName = GetFullPath(treeCatlog.SelectedNode);
            RootName = Path.Combine(RootName, newNode.Text);
            string dirName = RootName;
            if (Directory.Exists(dirName))
            {
                dirName = GetRealPathName(GetFullPath(treeCatlog.SelectedNode), newNode.Text);
            }
            // CreateDirectory also creates any missing intermediate folders along dirName.
            Directory.CreateDirectory(dirName);
            ExpandNode(treeCatlog.SelectedNode);
            SelectPath(treeCatlog.SelectedNode, true);
            newNode.BeginEdit();
        }
        /// <summary>
        /// Appends (1), (2) and so on to the name inside the parent RootName until a path is free.
        /// With parent "R", if "R\新建文件夹" exists it tries "R\新建文件夹(1)", then "R\新建文件夹(2)", and
        /// so on.
        /// </summary>
        string GetRealPathName(string RootName, string Name)
        {
            int i = 1;
            string dirName = Path.Combine(RootName, Name);
            while (Directory.Exists(dirName))
            {
                dirName = Path.Combine(RootName, Name) + "(" + i.ToString() + ")";
                i++;
            }
            return dirName;
        }
        void RenameResource()
        {
            // LabelEdit must be on for BeginEdit to take effect; treeCatlog_AfterLabelEdit turns
            // it off again once a label is submitted.
            treeCatlog.LabelEdit = true;
            treeCatlog.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// e.Label is null when an edit ends without a change, and nothing happens then. During
        /// this event e.Node.Text still holds the old name, so the dir computed below is the
        /// folder's current path and the new path is built from e.Label.
        /// </summary>
        private void treeCatlog_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {

                    // Accepts only names free of '@', '.', ',' and '!'.
                    if (e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) == -1)
                    {
                        // Stop editing without canceling the label change.
                        e.Node.EndEdit(false);
                        string dir = GetFullPath(e.Node);
                        string ParentDir = GetFullPath(e.Node.Parent);
                        // Only an existing directory is moved; if the old path is missing, the
                        // label changes with no change on disk.
                        if (IsFolder(dir))
                        {
                            try
                            {
                                DirectoryInfo di = new DirectoryInfo(dir);
                                string newpath = Path.Combine(ParentDir, e.Label);
                                // The target sits in the same parent directory, so MoveTo renames the
                                // folder in place.
                                di.MoveTo(newpath);
                                // Arguments are parent, new name, old name, in UpdateDbProperty's
                                // parameter order.
                                UpdateDbProperty(ParentDir, e.Label, e.Node.Text);
                                e.Node.Text = e.Label;
                                SelectPath(e.Node, true);
                            }
                            catch (Exception ex)
                            {
                                // MoveTo fails on a taken or invalid name; the label keeps the old one.
                                e.CancelEdit = true;
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        /* Cancel the label edit action, inform the user, and 
                           place the node in edit mode again. */
                        e.CancelEdit = true;
                        MessageBox.Show("无效的树节点文本.\n无效的字符是: '@','.', ',', '!'",
                           "编辑节点");
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    /* Cancel the label edit action, inform the user, and 
                       place the node in edit mode again. */
                    e.CancelEdit = true;
                    MessageBox.Show("无效的树节点文本.\n文本不能为空", "编辑节点");
                    e.Node.BeginEdit();
                }
                // Runs after every submitted label, valid or not, and leaves label editing off
                // until RenameResource or BeforeLabelEdit turns it back on.
                treeCatlog.LabelEdit = false;
            }
             
        }
        /// <summary>
        /// newName is the new folder name and oldName the old one, as passed by treeCatlog_AfterLabelEdit.
        /// </summary>
        public void UpdateDbProperty(string ParentPath, string newName, string oldName)
        {
            string oldPath = Path.Combine(ParentPath, oldName);
            string newPath = Path.Combine(ParentPath, newName);
            StringBuilder strBuild = new StringBuilder();
            strBuild.Append("Select COL_NRM_AccessTime From BIZ_NRM_Resource Where COL_NRM_FilePath like @COL_NRM_FilePath");
            List<IDataParameter> paramList = new List<IDataParameter>();
            // The pattern matches every row whose path lies below the old folder; for parent "R"
            // and old name "A" it is "R\A\%". The value is sent as a parameter, not spliced into
            // the SQL text.
            paramList.Add(new SqlParameter("@COL_NRM_FilePath", Path.Combine(oldPath, "%")));
            DataTable dt = dataService.GetDataTable(strBuild.ToString(), paramList);
            if (dt != null && dt.Rows.Count > 0)
            {
                // The records below the folder take the new folder path in place of the old one.
                strBuild = new StringBuilder();
                strBuild.Append("Update BIZ_NRM_Resource Set COL_NRM_FilePath = Replace(COL_NRM_FilePath, @OldPath, @NewPath) Where COL_NRM_FilePath like @COL_NRM_FilePath");
                paramList.Add(new SqlParameter("@OldPath", oldPath + Path.DirectorySeparatorChar));
                paramList.Add(new SqlParameter("@NewPath", newPath + Path.DirectorySeparatorChar));
                dataService.ExcuteCommand(strBuild.ToString(), paramList);
            }
        }

        /// <summary>
        /// The root node can never be renamed; for any other node label editing is switched on
        /// before the edit starts.
        /// </summary>
        private void treeCatlog_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node == rootNode)
            {
                e.CancelEdit = true;
                treeCatlog.LabelEdit = false;
                return;
            }
            treeCatlog.LabelEdit = true;
        }
        public bool IsFolder(string Path)
        {
            return Directory.Exists(Path);
        }

        /// <summary>
        /// Recursively collects the full paths of all files below DirectoryName, depth first and in
        /// the order GetFileSystemInfos returns entries. The list is always created, so a missing
        /// directory yields an empty list rather than null.
        /// </summary>
        void EnumFiles(string DirectoryName, out List<string> FileList)
        {
            FileList = new List<string>();
            if (Directory.Exists(DirectoryName))
            {
                DirectoryInfo di = new DirectoryInfo(DirectoryName);
                FileSystemInfo[] fsi = di.GetFileSystemInfos();
                for (int i = 0; i < fsi.Length; i++)
                {
                    if (fsi[i] is DirectoryInfo)
                    {
                        List<string> subFileList;
                        EnumFiles(fsi[i].FullName, out subFileList);
                        FileList.AddRange(subFileList);
                    }
                    else
                    {
                        FileList.Add(fsi[i].FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Sequential layout makes the fields marshal in the order the Shell API structure expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEOPSTRUCT
        {
            public int hwnd;
            public int wFunc;
            public string pFrom;
            public string pTo;
            public int fFlags;
            public bool fAnyOperationsAborted;
            public int hNameMappings;
            public string lpszProgressTitle;
        }
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

        /// <summary>
        /// Sends one path to the Shell's delete operation and returns its result, where 0 means
        /// success. hwnd 0 gives no owner window, and neither the silent nor the no-confirmation
        /// flag is set, so the Shell's own confirmation and progress dialogs apply.
        /// </summary>
        private static int Delete(string sPath, bool recycle)
        {
            SHFILEOPSTRUCT FileOp = new SHFILEOPSTRUCT();
            FileOp.hwnd = 0;
            FileOp.wFunc = FO_DELETE;
            FileOp.fFlags = 0;
            if (recycle)
            {
                FileOp.fFlags |= FOF_ALLOWUNDO;
            }
            // pFrom is a list of paths ended by two null characters; marshalling adds one
            // terminator, and this appended '\0' supplies the second.
            FileOp.pFrom = sPath + '\0';
            FileOp.pTo = null;
            return SHFileOperation(ref FileOp);
        }

        public void DeleteResource()
        {
            string folderPath = GetFullPath(this.treeCatlog.SelectedNode);
            TreeNode ParentNode = this.treeCatlog.SelectedNode.Parent;
            // The root node has no parent, so it is never deleted; the && skips the Shell call
            // entirely in that case.
            if (ParentNode != null && Delete(folderPath, true) == 0)
            {
                ExpandNode(ParentNode);
                SelectPath(ParentNode, true);
            }
        }
        /// <summary>
        /// Maps a node to its disk path by cutting the tree path at the first separator and
        /// prefixing RootPath. With RootPath "R" and FullPath "资源库\A\B", i is 3, the tail is "\A\B"
        /// and the result is "R\A\B". The root itself has no separator and maps to RootPath, and a
        /// null node yields "".
        /// </summary>
        public string GetFullPath(TreeNode Node)
        {
            if (Node == null)
                return "";
            string P = Node.FullPath;
            int i = P.IndexOf(this.treeCatlog.PathSeparator);
            if (i != -1)
            {
                P = P.Substring(i);
            }
            else
            {
                P = "";
            }
            return RootPath + P;
        }
        #region 拖动代码
        //树形目录下拖动
        private void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Records and selects the dragged node, draws its icon and text into a bitmap used as
            // the drag image, and runs DoDragDrop, which blocks until the drop or cancel.
            try
            {
                // Save the node being dragged. 
                myDragNode = (TreeNode)e.Item;
                myDragNode.TreeView.SelectedNode = myDragNode;

                //  Creates the Drag with the ImageList. 
                imageListDrag.Images.Clear();
                System.Drawing.Graphics tempGraphics = treeCatlog.CreateGraphics();
                SizeF strSizeF = tempGraphics.MeasureString(myDragNode.Text, treeCatlog.Font);
                imageListDrag.ImageSize = new
                    Size(myDragNode.Bounds.Size.Width + myDragNode.TreeView.Indent, myDragNode.Bounds.Height);
                // The bitmap is sized to the measured text only; the icon is drawn at its left
                // edge and the text is offset by the tree's Indent.
                Bitmap tempBitmap = new Bitmap((int)strSizeF.Width, (int)strSizeF.Height);
                Graphics tempDrawGraphics = Graphics.FromImage(tempBitmap);
                tempDrawGraphics.DrawImage(myDragNode.TreeView.ImageList.Images[myDragNode.ImageIndex], 0, 0);
                tempDrawGraphics.DrawString(myDragNode.Text, myDragNode.TreeView.Font, new SolidBrush(myDragNode.TreeView.ForeColor), myDragNode.TreeView.Indent, 1);
                imageListDrag.Images.Add(tempBitmap);

                Point p = treeCatlog.PointToClient(Control.MousePosition);
                Rectangle bounds = myDragNode.Bounds;
                // This hotspot offset keeps the image positioned where the pointer grabbed the
                // node.
                int tempDX = p.X - bounds.Left;
                int tempDY = p.Y - bounds.Top;

                if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, tempDX, tempDY))
                {
                    // The bitmap is the drag payload, but DragDrop ignores the data and works from
                    // myDragNode instead.
                    treeCatlog.DoDragDrop(tempBitmap, DragDropEffects.Move);
                    // Cleans up the drag-image. 
                    DragHelper.ImageList_EndDrag();

                }

            }
            catch
            {

            }
            finally
            {
                // Whether the folder was dropped, dropped elsewhere or the drag cancelled, a later
                // drop from the file list must not be taken for this folder.
                myDragNode = null;
            }
        }

        private void TreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                // For a move the default drag cursors are turned off and the plain arrow is used,
                // so the drag image takes the place of the move cursor.
                if (e.Effect == DragDropEffects.Move)
                {
                    e.UseDefaultCursors = false;
                    treeCatlog.Cursor = Cursors.Default;
                }
                else
                    e.UseDefaultCursors = true;
            }
            catch
            {

            }
        }

        private void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Shows the drag image over the tree and starts the edge-scroll timer.
                DragHelper.ImageList_DragEnter(treeCatlog.Handle, e.X - treeCatlog.Left, e.Y - treeCatlog.Top);
                timer.Enabled = true;
            }
            catch
            {

            }

        }

        private void TreeView_DragLeave(object sender, EventArgs e)
        {
            try
            {
                //Receives notification that the drag-and-drop operation has left the control. 
                DragHelper.ImageList_DragLeave(treeCatlog.Handle);
                // Stopping the timer ends edge scrolling once the pointer leaves the tree.
                timer.Enabled = false;

            }
            catch
            {

            }
        }

        private void TreeView_DragOver(object sender, DragEventArgs e)
        {

            try
            {
                // Drag coordinates are on screen; they are converted to this control's client area
                // and then offset by the tree's position inside it to place the image.
                Point formP = this.PointToClient(new Point(e.X, e.Y));
                DragHelper.ImageList_DragMove(formP.X - treeCatlog.Left, formP.Y - treeCatlog.Top);
                //The mouse locations are relative to the screen, so they must be 
                //converted to client coordinates.
                Point p = treeCatlog.PointToClient(new Point(e.X, e.Y));
                TreeNode tempDragTargetNode = treeCatlog.GetNodeAt(p.X, p.Y);

                if (tempDragTargetNode == null)
                {
                    // No node under the pointer means no drop is allowed there.
                    e.Effect = DragDropEffects.None;
                    return;
                }

                //由用户自己选择复制和移动
                e.Effect = DragDropEffects.All;

                // Checks that the node being passed over is at a new location. 
                if (mytempDragNode != tempDragTargetNode)
                {
                    //If the node being passed over is a new node, selects it.
                    DragHelper.ImageList_DragShowNolock(false);
                    // Selecting the hovered node highlights the drop target; the drag image is
                    // hidden during the change so the repaint does not leave image remnants.
                    treeCatlog.SelectedNode = tempDragTargetNode;
                    DragHelper.ImageList_DragShowNolock(true);

                    mytempDragNode = tempDragTargetNode;
                }
                // Checks that the target node is not a descendant of the node being dragged. 
                TreeNode tempNode = tempDragTargetNode;
                // Walks up from the target and refuses the drop if the dragged node is an
                // ancestor, so a folder cannot move into its own subtree. For a drag from the file
                // list myDragNode is null and nothing matches.
                while (tempNode.Parent != null)
                {
                    if (tempNode.Parent == myDragNode)
                        e.Effect = DragDropEffects.None;
                    tempNode = tempNode.Parent;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// When myDragNode is null, a file item from the resource view is moved into the target
        /// folder; otherwise the dragged tree folder is copied or moved. Errors, such as a file
        /// already existing at the target, are swallowed.
        /// </summary>
        private void TreeView_DragDrop(object sender, DragEventArgs e)
        {

            // This is dragged and dropped into the treeView from the FileListView.
            // Retrieves the location of the drop. 

            DragHelper.ImageList_DragLeave(treeCatlog.Handle);
            Point treeP = treeCatlog.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = treeCatlog.GetNodeAt(treeP.X, treeP.Y);
            try
            {
                if (myDragNode == null)
                {
                    if (resourceView.listView1.Visible)
                    {
                        // In list view mode the file path comes from the static DropItem's Tag,
                        // and that same item is removed from _CurrResourceView after the move.
                        FileInfo fi = new FileInfo(ResourceView.DropItem.Tag.ToString());
                        string newFileName = Path.Combine(GetFullPath(targetNode), fi.Name);
                        File.Move(fi.FullName, newFileName);
                        _CurrResourceView.Items.Remove(ResourceView.DropItem);
                    }
                    else if (resourceView.expList1.Visible)
                    {
                        // In the explorer list only the first selected item is moved, even if more
                        // are selected.
                        FileInfo fi = new FileInfo(resourceView.expList1.SelectedItems[0].CShItem.Path);
                        string newFileName = Path.Combine(GetFullPath(targetNode), fi.Name);
                        File.Move(fi.FullName, newFileName);
                        resourceView.expList1.Items.Remove(resourceView.expList1.SelectedItems[0]);
                    }                    
                }
                else
                {
                    //不是拖动到自身及父节点
                    if (myDragNode != targetNode && (myDragNode != rootNode))
                    {
                        //复制文件
                        //如果按下了Ctrl
                        if ((e.KeyState & 8) == 8)
                        {
                            // KeyState bit 8 is Ctrl, so a Ctrl-drop copies as in Explorer; any
                            // other key state, Shift included, moves.
                            string[] sourceFiles = new string[1];
                            sourceFiles[0] = GetFullPath(myDragNode);
                            string destPath = GetFullPath(targetNode);
                            ResourceView.Copy(sourceFiles, destPath);
                        }
                        else
                        {
                            string[] sourceFiles = new string[1];
                            sourceFiles[0] = GetFullPath(myDragNode);
                            string destPath = GetFullPath(targetNode);
                            ResourceView.Cut(sourceFiles, destPath);
                        }

                        // If the target is the dragged node's parent, reloading it detaches
                        // myDragNode, whose Parent is then null, so the second reload below is
                        // skipped.
                        ExpandNode(targetNode);
                        SelectPath(targetNode, true);
                        if (myDragNode.Parent != null)
                            ExpandNode(myDragNode.Parent);
                        // The drag is over; ItemDrag clears the node as well once DoDragDrop
                        // returns.
                        myDragNode = null;
                        timer.Enabled = false;
                    }
                }
            }
            catch
            {

            }

        }
        #endregion
        /// <summary>
        /// During a drag, when the pointer is within 30 pixels of the top or bottom edge, brings
        /// the node before the one under the pointer into view, hiding the drag image while the
        /// tree scrolls.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                Point treeP = treeCatlog.PointToClient(System.Windows.Forms.Control.MousePosition);
                TreeNode tempDragTargetNode = treeCatlog.GetNodeAt(treeP.X, treeP.Y);
                if (tempDragTargetNode == null)
                    return;
                TreeNode SelectNode;
                if (treeP.Y < 30)
                {
                    SelectNode = tempDragTargetNode.PrevVisibleNode;
                    if (SelectNode != null)
                    {
                        DragHelper.ImageList_DragShowNolock(false);
                        SelectNode.EnsureVisible();
                        DragHelper.ImageList_DragShowNolock(true);
                    }
                }
                else if (treeP.Y > treeCatlog.Size.Height - 30)
                {
                    SelectNode = tempDragTargetNode.PrevVisibleNode;
                    if (SelectNode != null)
                    {
                        DragHelper.ImageList_DragShowNolock(false);
                        SelectNode.EnsureVisible();
                        DragHelper.ImageList_DragShowNolock(true);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// A right click on a node's label selects it first, so the menu actions, which all work on
        /// SelectedNode, act on the clicked folder.
        /// </summary>
        private void treeCatlog_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode tn = treeCatlog.GetNodeAt(e.X, e.Y);
            if (tn == null)
                return;
            if (e.Button == MouseButtons.Right && tn.Bounds.Contains(e.X, e.Y))
            {
                this.treeCatlog.SelectedNode = tn;
                contextMenuStrip1.Show(treeCatlog, e.X, e.Y);
            }
            // Reached for any click on a node, so focus returns to the tree even after a left
            // click.
            treeCatlog.Focus();
        }
    }
}
