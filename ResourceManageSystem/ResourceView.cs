/*
 * Drives the docked browsing panel through two views that take turns: listView1 serves the detail,
 * list and small-icon modes, and expList1 serves the thumbnail and large-icon modes. Only one of
 * them is visible at a time, and both show the folder selected in folder.treeCatlog1, with every
 * item holding its full disk path in Tag. Selecting an item fills FileProperty from the file
 * system and DBProperty from a BIZ_NRM_Resource row looked up by that path, and opening or
 * previewing an item hands it to multiMedia. Copy and cut only record paths in FileList and
 * DoMode. Paste then passes them to SHFileOperation with the tree's folder as target, refills the
 * visible view and reselects the paths in TargetFileList. Handlers branch on listView1.Visible to
 * act on whichever view is showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using Common;
using ExplorerControls;
using System.Runtime.InteropServices;

namespace ResourceManageSystem
{
    public partial class ResourceView : DockContent
    {
        /// <summary>
        /// FO_* values pick the shell operation placed in wFunc, and FOF_* values are OR-ed
        /// together into fFlags of SHFILEOPSTRUCT.
        /// </summary>
        private const int FO_DELETE = 3; //删除 
        private const int FOF_SILENT = 4;//不显示进度 
        private const int FOF_NOCONFIRMATION = 0x0010;     //   不出现确认对话框 
        private const int FOF_ALLOWUNDO = 0x0040;         //   保存Undo信息,若可能的话 
        private const int FOF_NOCONFIRMMKDIR = 0x0200;  //   不需要确认建新文件夹 
        /// <summary>
        /// Shares the value 1 with FO_MOVE without conflict, because one goes into fFlags and the
        /// other into wFunc.
        /// </summary>
        private const int FOF_MULTIDESTFILES = 1;
        private const int FO_MOVE = 1;     //移动 
        private const int FO_COPY = 2;

        /// <summary>
        /// 选择的对象
        /// </summary>
        public static List<ListViewItem> SelectItems = new List<ListViewItem>();

        /// <summary>
        /// 目标拷贝粘贴或移动
        /// </summary>
        public static List<string> TargetFileList = new List<string>();

        /// <summary>
        /// Mirrors the shell's SHFILEOPSTRUCT field by field with Unicode strings so it can be passed
        /// by reference to SHFileOperation. pFrom and pTo each hold a list of paths separated by
        /// null characters and closed by an extra null, which Delete, Copy and Cut build with
        /// string.Join plus a trailing "\0".
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)] 
        private struct SHFILEOPSTRUCT 
        { 
            /// <summary>
            /// Owner window handle; every caller here sets 0, so the shell's dialogs open without
            /// an owner window.
            /// </summary>
            public int hwnd; 
            public int wFunc; 
            public string pFrom; 
            public string pTo; 
            public int fFlags; 
            public bool fAnyOperationsAborted; 
            public int hNameMappings; 
            public string lpszProgressTitle;
        }
        /// <summary>
        /// Returns 0 when the shell operation succeeds and a nonzero code otherwise; Delete, Copy
        /// and Cut return that value unchanged to their callers.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHFileOperation", CharSet = CharSet.Unicode)]
        private static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

        /// <summary>
        /// Releases the designer's components container, created in InitializeComponent, before the
        /// base DockContent cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pending clipboard mode, "Copy" or "Cut" as set by Copy(ListView) and Cut(ListView), and
        /// null until one of them runs; while it holds anything else, Peast moves no files and only
        /// refreshes the view.
        /// </summary>
        public string DoMode = null;

        /// <summary>
        /// 拷贝或者剪切对象
        /// </summary>
        public List<string> FileList = new List<string>();

        /// <summary>
        /// Last item picked in expList1 while exactly one item is selected, set in
        /// expList1_SelectedIndexChanged by casting the ListViewItem to ExpListItem.
        /// </summary>
        private ExpListItem expSelectItem;
       
        /// <summary>
        /// Database access for the catalogue lookup in both SelectedIndexChanged handlers, built
        /// from the connection settings held in GlobalConstants.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        /// <summary>
        /// Builds the right-click menu in code, links this panel into several static fields of
        /// other forms, and attaches expList1's handlers; listView1's handlers are attached in
        /// InitializeComponent instead.
        /// </summary>
        public  ResourceView()
        {
           
            InitializeComponent();
            ResourceCatlogManager._CurrResourceView = this.listView1;
            //切换成详细列表视图
            this.UpdateUI(this.DetailMenuItem);

           

            // The menu is built in this fixed order: 添加资源, 删除资源, separator, 创建目录, separator, 剪切,
            // 复制, 粘贴, separator, 重命名. All items share button_Click, which dispatches on Text, so a
            // changed caption must also be changed there. expList1_MouseClick and
            // listView1_MouseUp show or hide the last two entries by index, so 重命名 and the
            // separator before it must stay at the end.
            ToolStripMenuItem tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "添加资源";
            this.contextMenuStrip1.Items.Add(tm);

            tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "删除资源";
            this.contextMenuStrip1.Items.Add(tm);

            ToolStripSeparator ts1= new ToolStripSeparator();
            this.contextMenuStrip1.Items.Add(ts1);

            tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "创建目录";
            this.contextMenuStrip1.Items.Add(tm);

            ToolStripSeparator ts2 = new ToolStripSeparator();
            this.contextMenuStrip1.Items.Add(ts2);

            tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "剪切";
            this.contextMenuStrip1.Items.Add(tm);

            tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "复制";
            this.contextMenuStrip1.Items.Add(tm);

            tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "粘贴";
            this.contextMenuStrip1.Items.Add(tm);

            ToolStripSeparator ts3 = new ToolStripSeparator();
            this.contextMenuStrip1.Items.Add(ts3);


            tm = new ToolStripMenuItem();
            tm.Click += new EventHandler(button_Click);
            tm.Text = "重命名";
            this.contextMenuStrip1.Items.Add(tm);
            // Search, ResourceAddForm and ResourceCatlogManager reach this panel and listView1
            // through these static links, set once per construction; a second ResourceView would
            // overwrite them.
            Search.ListView = this.listView1;
            Search.resourceView = this;
            ResourceAddForm.resourceView = this;
            ResourceCatlogManager.resourceView = this;
            Search.ResourceView = this;

            // expList1 is created in the designer but its mouse, selection and key handlers are
            // wired here.
            expList1.MouseClick += new MouseEventHandler(expList1_MouseClick);
            expList1.MouseDoubleClick += new MouseEventHandler(expList1_MouseDoubleClick);
            expList1.SelectedIndexChanged += new EventHandler(expList1_SelectedIndexChanged);
            expList1.KeyUp += new KeyEventHandler(expList1_KeyUp);
        }

        /// <summary>
        /// Enter (key code 13) opens the single selected item. A folder is looked up among the
        /// children of the tree's selected node by comparing GetFullPath with the item's Tag and is
        /// then selected with SelectPath, while a file is stopped and replayed in multiMedia. The
        /// arrow keys (codes 37 to 40) only preview files that IsImage or IsMedia accepts. Nothing
        /// happens unless exactly one item is selected, and errors are swallowed.
        /// </summary>
        protected void expList1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                // IsCanProcess is set to true for Enter, while the arrow keys and single clicks
                // set it to false, always before any Play call.
                MultiMedia.IsCanProcess = true;
                if (expList1.SelectedItems.Count != 1) return;
                string FilePath = (string)expList1.SelectedItems[0].Tag;
                try
                {
                    if (this.IsFolder(FilePath))
                    {
                        // Only the direct children of the current tree node are searched, so an
                        // item that is not one of them leaves the tree unchanged.
                        TreeNode tNode = folder.treeCatlog1.SelectedNode;
                        TreeNode newTn = null;
                        foreach (TreeNode cNode in tNode.Nodes)
                        {
                            if (GetFullPath(cNode) == FilePath)
                            {
                                newTn = cNode;
                                break;
                            }
                        }
                        if (newTn != null)
                        {
                            folder.treeCatlog1.SelectPath(newTn, true);
                        }
                    }
                    else
                    {
                        try
                        {
                            this.multiMedia.Stop();
                            this.multiMedia.Play(FilePath, true);
                        }
                        catch
                        { }
                    }
                    expList1.SelectedItems[0].Selected = true;
                }
                catch (Exception ex)
                { }
            }
            else if (e.KeyValue == (int)Keys.Left || e.KeyValue == (int)Keys.Up || e.KeyValue == (int)Keys.Right || e.KeyValue == (int)Keys.Down)
            {
                MultiMedia.IsCanProcess = false;
                if (expList1.SelectedItems.Count != 1) return;
                string FilePath = (string)expList1.SelectedItems[0].Tag;
                FileInfo fileInfo = new FileInfo(FilePath);
                try
                {
                    if (this.IsFolder(FilePath))
                    {
                        TreeNode tNode = folder.treeCatlog1.SelectedNode;
                        TreeNode newTn = null;
                        foreach (TreeNode cNode in tNode.Nodes)
                        {
                            if (GetFullPath(cNode) == FilePath)
                            {
                                newTn = cNode;
                                break;
                            }
                        }
                        if (newTn != null)
                        {
                        }
                    }
                    else if (IsImage(FilePath) || IsMedia(FilePath))
                    {
                        try
                        {
                            this.multiMedia.Stop();
                            this.multiMedia.Play(FilePath, true);
                        }
                        catch
                        { }
                    }
                     expList1.Focus();
                }
                catch (Exception ex)
                { }
            }
            // Focus returns to expList1 after every key release, including keys that neither
            // branch handles.
            expList1.Focus();
        }

        /// <summary>
        /// Previews the single selected item when its extension is listed for images or media; a
        /// selected folder leaves the tree as it is.
        /// </summary>
        protected void expList1_KeyPress(object sender, KeyPressEventArgs e)
        {
            MultiMedia.IsCanProcess = false;
            //只能选择一个对象
            if (expList1.SelectedItems.Count != 1) return;
            string FilePath = (string)expList1.SelectedItems[0].Tag;
            FileInfo fileInfo = new FileInfo(FilePath);
            try
            {
                if (this.IsFolder(FilePath))
                {
                    TreeNode tNode = folder.treeCatlog1.SelectedNode;
                    TreeNode newTn = null;
                    foreach (TreeNode cNode in tNode.Nodes)
                    {
                        if (GetFullPath(cNode) == FilePath)
                        {
                            newTn = cNode;
                            break;
                        }
                    }
                    if (newTn != null)
                    {
                    }
                }
                else if (IsImage(fileInfo.FullName) || IsMedia(fileInfo.FullName))
                {
                    try
                    {
                        this.multiMedia.Stop();
                        this.multiMedia.Play(FilePath, true);
                    }
                    catch
                    { }
                }
                expList1.Focus();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Reads the path from the static MouseDoubleClickItemPath, which
        /// expList1_SelectedIndexChanged sets from the latest single selection, rather than from
        /// the item under the mouse. A folder matching a child of the selected tree node becomes
        /// the selected node, is expanded, and the thumbnail view is refilled in its current mode.
        /// An image is opened with Play(path, false), and other files are not played here.
        /// </summary>
        protected void expList1_MouseDoubleClick(object sender, MouseEventArgs e)
       {
           if (e.Button == MouseButtons.Left)
           {
               //只展开文件夹 加载图片
               try
               {
                   string FilePath = ResourceView.MouseDoubleClickItemPath;
                   if (Directory.Exists(FilePath))
                   {
                       TreeNode tNode = folder.treeCatlog1.SelectedNode;
                       //选中子节点
                       TreeNode newTn = null;
                       foreach (TreeNode cNode in tNode.Nodes)
                       {
                           if (GetFullPath(cNode) == FilePath)
                           {
                               newTn = cNode;
                               break;
                           }
                       }
                       if (newTn != null)
                       {
                           folder.treeCatlog1.SelectedNode = newTn;
                           folder.treeCatlog1.ExpandNode(newTn);
                           // RefreshThumnailView reads folder.treeCatlog1.SelectedNode, so it must
                           // run after the new node has been selected.
                           this.RefreshThumnailView(expList1.View);
                       }
                   }
                   if(this.IsImage(FilePath))
                   {
                       this.multiMedia.Stop();
                       this.multiMedia.Play(FilePath, false);
                   }
               }
               catch
               {
               }
               expList1.Focus();
           }
       }

        /// <summary>
        /// Fills the property panes for one selected item. FileProperty shows extension, size,
        /// dates and attributes for an existing file and is cleared for a folder. DBProperty is
        /// enabled only for files and is filled from the first BIZ_NRM_Resource row whose
        /// COL_NRM_FilePath equals the item's Tag. With several items selected it returns at once,
        /// so the panes keep showing the previous item.
        /// </summary>
        protected void expList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
                if (expList1.SelectedItems.Count > 1) return;
                if (expList1.SelectedItems.Count > 0)
                {
                    ListViewItem currSelectedItem = expList1.SelectedItems[0];
                    // The cast throws for an item that is not an ExpListItem; the outer catch then
                    // leaves the panes unchanged.
                    expSelectItem = (ExpListItem)currSelectedItem;
                    // Saved for expList1_MouseDoubleClick, which opens this path instead of
                    // looking at the clicked item.
                    MouseDoubleClickItemPath = currSelectedItem.Tag.ToString();
                    if (System.IO.File.Exists(currSelectedItem.Tag.ToString()))
                    {
                        FileInfo file = new FileInfo(currSelectedItem.Tag.ToString());
                        this.FileProperty.FileType.Text = file.Extension;
                        // Size in kilobytes without rounding: 2048 bytes gives "2KB", 1536 gives
                        // "1.5KB" and 1000 gives "0.9765625KB".
                        this.FileProperty.FileSize.Text = ((double)file.Length * 1.0 / 1024.0).ToString() + "KB";
                        this.FileProperty.FilePath.Text = file.FullName;

                        this.FileProperty.FileCreateTime.Text = file.CreationTime.ToString();
                        this.FileProperty.FileAccessTime.Text = file.LastAccessTime.ToString();
                        this.FileProperty.FileModifyTime.Text = file.LastWriteTime.ToString();

                        // Each box is checked when its bit is present in the file's attribute
                        // mask, whatever other bits are set.
                        this.FileProperty.cBoxHide.Checked = ((file.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);
                        this.FileProperty.cBoxReadOnly.Checked = ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);
                    
                        // Also records the file in ResourceUploadForm.SelectResource so another
                        // form can pick up the current selection.
                        this.SaveSelectResource(file);
                    }
                    else
                    {
                        this.FileProperty.FileType.Text = "";
                        this.FileProperty.FileSize.Text = "";
                        this.FileProperty.FilePath.Text = "";
                        this.FileProperty.FileCreateTime.Text = "";
                        this.FileProperty.FileAccessTime.Text = "";
                        this.FileProperty.FileModifyTime.Text = "";
                        this.FileProperty.cBoxHide.Checked = false;
                        this.FileProperty.cBoxReadOnly.Checked = false;
                    }
                    
                    // Folders get no catalogue lookup, and the DB pane is disabled for them.
                    bool isExist = System.IO.File.Exists(currSelectedItem.Tag.ToString());
                    this.DBProperty.panel1.Enabled = isExist;
                    if (isExist)
                    {
                        StringBuilder sqlString = new StringBuilder();
                        // The file path is sent as a SQL parameter rather than pasted into the
                        // query text, so quotes or other characters in file names need no
                        // escaping.
                        sqlString.Append("Select COL_NRM_Name,COL_NRM_Key,COL_NRM_TYPE,COL_NRM_Author,COL_NRM_Description From BIZ_NRM_Resource Where COL_NRM_FilePath = @COL_NRM_Name");
                        List<IDataParameter> paralist = new List<IDataParameter>();
                        paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Name", currSelectedItem.Tag.ToString()));
                        DataTable dataTable = dataService.GetDataTable(sqlString.ToString(), paralist);
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            this.DBProperty.ResourceName.Text = dataTable.Rows[0]["COL_NRM_Name"].ToString();
                            this.DBProperty.ResourceKey.Text = dataTable.Rows[0]["COL_NRM_Key"].ToString();
                            string currType = dataTable.Rows[0]["COL_NRM_TYPE"].ToString();
                            // Selects the ResourceType entry whose DicItem.Code equals the stored
                            // type; i tracks the position because foreach gives no index. If no
                            // code matches, the combo keeps its previous selection.
                            int i = 0;
                            foreach (DicItem item in this.DBProperty.ResourceType.Items)
                            {
                                if (item.Code == currType)
                                {
                                    this.DBProperty.ResourceType.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }

                            this.DBProperty.ResourceOwner.Text = dataTable.Rows[0]["COL_NRM_Author"].ToString();
                            this.DBProperty.ResourceText.Text = dataTable.Rows[0]["COL_NRM_Description"].ToString();
                        }
                        else
                        {
                            // No catalogue row exists yet, so the pane proposes the bare file name
                            // and the logged-in user as owner and clears key, type and description
                            // as defaults for a new entry.
                            this.DBProperty.ResourceName.Text = System.IO.Path.GetFileName(currSelectedItem.Tag.ToString()); 
                            this.DBProperty.ResourceKey.Text = "";
                            this.DBProperty.ResourceType.SelectedIndex = -1;
                            this.DBProperty.ResourceOwner.Text = GlobalConstants.LoginUser;
                            this.DBProperty.ResourceText.Text = "";
                        }
                    }
                }
                try
                {
                    // Every selection change is appended to the static SelectItems; with nothing
                    // selected the index access throws and the empty catch ignores it.
                    SelectItems.Add(expList1.SelectedItems[0]);
                }
                catch
                {}
            }
            catch
            {
            }
        }

        /// <summary>
        /// A right click shows contextMenuStrip1 at the cursor with its last two entries, the
        /// separator and 重命名, hidden, so renaming is offered only in listView1. A left click on a
        /// single file sends it to multiMedia unless its extension is one of the listed document,
        /// text or system types.
        /// </summary>
        protected void expList1_MouseClick(object sender, MouseEventArgs e)
        {
             try
            {
                if (this.expList1.Visible)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        Point Po = new Point(e.X, e.Y);
                        // Hides expList1's own ContextMenuStrip so that only this panel's menu
                        // appears.
                        this.expList1.ContextMenuStrip.Visible = false;

                        this.contextMenuStrip1.Items[this.contextMenuStrip1.Items.Count - 1].Visible = false;
                        this.contextMenuStrip1.Items[this.contextMenuStrip1.Items.Count - 2].Visible = false;

                        this.contextMenuStrip1.Show(expList1, Po);
                    }
                    else if (e.Button == MouseButtons.Left)
                    {
                        MultiMedia.IsCanProcess = false;
                        //只能选择一个对象
                        if (expList1.SelectedItems.Count != 1) return;
                        string FilePath = (string)expList1.SelectedItems[0].Tag;
                        FileInfo fileInfo = new FileInfo(FilePath);
                        try
                        {
                            if (this.IsFolder(FilePath))
                            {
                                TreeNode tNode = folder.treeCatlog1.SelectedNode;
                                TreeNode newTn = null;
                                foreach (TreeNode cNode in tNode.Nodes)
                                {
                                    if (GetFullPath(cNode) == FilePath)
                                    {
                                        newTn = cNode;
                                        break;
                                    }
                                }
                                if (newTn != null)
                                {
                                }
                            }
                            else if (fileInfo.Extension != ".doc" 
                                && fileInfo.Extension != ".xls"
                                 && fileInfo.Extension != ".pdf"
                                   && fileInfo.Extension != ".ppt"
                                   && fileInfo.Extension != ".htm"
                                   && fileInfo.Extension != ".txt"
                                   && fileInfo.Extension != ".dll"
                                   && fileInfo.Extension != ".bat"
                                   && fileInfo.Extension != ".dat"
                                   && fileInfo.Extension != ".ini"){
                                try
                                {
                                    this.multiMedia.Stop();
                                    this.multiMedia.Play(FilePath,true);
                                }
                                catch
                                { }
                            }
                            expList1.Focus();
                        }
                        catch (Exception ex)
                        { }
                    }
                }
             }catch
            {}
        }

        /// <summary>
        /// 右键菜单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            // Dispatches on the caption given in the constructor; a menu item whose Text matches
            // no case does nothing.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            switch (item.Text)
            {
                case "添加资源":
                    AddResource();
                    break;
                case "删除资源":
                    // Delete, rename, cut and copy act on whichever view is visible, and paste
                    // passes true when expList1, the thumbnail view, is showing.
                    if (listView1.Visible)
                    {
                        this.DeleteResource(listView1);
                    }
                    else
                    {
                        this.DeleteResource(expList1);
                    }
                    break;
                case "重命名":
                    if (listView1.Visible)
                    {
                        this.RenameResource(listView1);
                    }
                    else
                    {
                        this.RenameResource(expList1);
                    }
                    break;
                case "创建目录":
                    CreatDirectory();
                    break;
                case "剪切":
                    if (listView1.Visible)
                    {
                        this.Cut(this.listView1);
                    }
                    else
                    {
                        this.Cut(this.expList1);
                    }
                    break;
                case "复制":
                    if (listView1.Visible)
                    {
                        this.Copy(this.listView1);
                    }
                    else
                    {
                        this.Copy(this.expList1);
                    }
                    break;
                case "粘贴":
                    this.Peast(!this.listView1.Visible);
                    break;
            }
        }

        /// <summary>
        /// 初始化图片！
        /// </summary>
        private void InitImage()
        {
            //清空图片
            multiMedia.viewer1.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.multiMedia.viewer1.pictureBox1)).BeginInit();
            // Replaces the viewer's picture box with a fresh one placed at (24, 32), sized 296 by
            // 208 pixels, stretching its image and with the viewer's double-click handler
            // reattached. DeleteResource calls this after disposing the old box and its image.
            multiMedia.viewer1.SuspendLayout();

            this.multiMedia.viewer1.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.multiMedia.viewer1.pictureBox1.Location = new System.Drawing.Point(24, 32);
            this.multiMedia.viewer1.pictureBox1.Name = "pictureBox1";
            this.multiMedia.viewer1.pictureBox1.Size = new System.Drawing.Size(296, 208);
            this.multiMedia.viewer1.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.multiMedia.viewer1.pictureBox1.TabIndex = 0;
            this.multiMedia.viewer1.pictureBox1.TabStop = false;
            this.multiMedia.viewer1.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.multiMedia.viewer1.pictureBox1_MouseDoubleClick);
            this.multiMedia.viewer1.Controls.Add(this.multiMedia.viewer1.pictureBox1);
            ((System.ComponentModel.ISupportInitialize)(this.multiMedia.viewer1.pictureBox1)).EndInit();
            multiMedia.viewer1.ResumeLayout(false);
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="currView"></param>
        public void Copy(ListView currView)
        {
            // Only records the selected paths; nothing is copied until Peast runs. FileList is
            // cleared first, so copying with nothing selected leaves an empty list, and a later
            // paste then only refreshes the view.
            DoMode = "Copy";
            FileList.Clear();
            if (currView.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in currView.SelectedItems)
                {
                    // Items whose Tag converts to an empty string are skipped.
                    if (!string.IsNullOrEmpty(item.Tag.ToString())) FileList.Add(item.Tag.ToString());
                }
            }
        }

        public void Cut(ListView currView)
        {
            // Works like Copy(ListView) apart from DoMode; the files stay where they are until
            // Peast moves them.
            DoMode = "Cut";
            FileList.Clear();
            if (currView.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in currView.SelectedItems)
                {
                    if (!string.IsNullOrEmpty(item.Tag.ToString())) FileList.Add(item.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Pastes into the folder selected in the tree. FileList and DoMode stay as they are
        /// afterwards, so the same paths can be pasted again. The view chosen by isThumnailView is
        /// then refilled, and each path in TargetFileList that matches an item's Tag is selected
        /// and scrolled into view.
        /// </summary>
        public void Peast(bool isThumnailView)
        {
            try
            {
                // The target is the tree's current folder, not the folder of any selected item.
                string targetPath = this.folder.treeCatlog1.SelectedFullPath;
                if (DoMode== "Copy")
                {
                    ResourceView.Copy(this.FileList.ToArray(), targetPath);
                }else if(DoMode== "Cut")
                {
                    ResourceView.Cut(this.FileList.ToArray(), targetPath);
                }
                // isThumnailView picks the view to refill: expList1 through RefreshThumnailView in
                // its current mode, or listView1 through UpdateFileView.
                if (isThumnailView)
                {
                    
                    this.RefreshThumnailView(expList1.View);
                    bool isFirstSelect = true;
                    foreach(string path in TargetFileList)
                    {
                          // Items are matched by exact, case-sensitive comparison of Tag with the
                          // expected path, so a path that differs only in letter case is not
                          // selected.
                          foreach (ListViewItem curritem in expList1.Items)
                          {
                              if (curritem.Tag.ToString() == path)
                              {
                                  if (isFirstSelect)
                                  {
                                      curritem.Selected = true;
                                      curritem.EnsureVisible();
                                  }
                                  else
                                  {
                                      curritem.Selected = true;
                                  }
                              }
                          }
                    }

                }
                else
                {
                    this.UpdateFileView(this.folder.treeCatlog1.SelectedNode);
                    bool isFirstSelect = true;
                    foreach (string path in TargetFileList)
                    {
                        foreach (ListViewItem curritem in listView1.Items)
                        {
                            if (curritem.Tag.ToString() == path)
                            {
                                if (isFirstSelect)
                                {
                                    curritem.Selected = true;
                                    curritem.EnsureVisible();
                                }
                                else
                                {
                                    curritem.Selected = true;
                                }
                            }
                        }
                    }
                }
                
            }
            catch
            { 
            }
        }

        #region 框架方法
        /// <summary>
        /// 判断文件路径是媒体吗？
        /// </summary>
        ///<param name="FilePath"></param>
        /// <returns></returns>
        private bool IsMedia(string FilePath)
        {
            // Lower-cases the extension, dot included, and looks for it in
            // PathSetForm.SupportedMedia split on ';'. For "clip.AVI" the extension ".avi" matches
            // only if the setting holds exactly ".avi" between semicolons, so entries must be
            // lower case with a leading dot and no spaces. Any exception, such as an illegal path
            // character or a null setting, yields false.
            bool bFlag = false;
            try
            {
                string strExt = System.IO.Path.GetExtension(FilePath).ToLower();
                string strValid = PathSetForm.SupportedMedia;
                string[] arrValid = strValid.Split(';');
                for (int i = 0; i < arrValid.Length; i++)
                {
                    if (arrValid[i] == strExt)
                    {
                        bFlag = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return bFlag;
        }
        /// <summary>
        /// 判断文件路径是图片吗？
        /// </summary>
        ///<param name="FilePath"></param>
        /// <returns></returns>
        private bool IsImage(string FilePath)
        {
            // Same test as IsMedia, made against the list in PathSetForm.SupportedImage.
            bool bFlag = false;
            try
            {
                string strExt = System.IO.Path.GetExtension(FilePath).ToLower();
                string strValid = PathSetForm.SupportedImage;
                string[] arrValid = strValid.Split(';');
                for (int i = 0; i < arrValid.Length; i++)
                {
                    if (arrValid[i] == strExt)
                    {
                        bFlag = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return bFlag;
        }
        /// <summary>
        /// 创建目录
        /// </summary>
        private void CreatDirectory()
        {
            // Creates a folder inside the tree's selected folder, taking a numbered name when
            // 新建文件夹 already exists. It then expands the tree node and refreshes the visible view;
            // listView1 is refreshed by reselecting the same tree node.
            string Name = "新建文件夹";
            string RootName = folder.treeCatlog1.SelectedFullPath;
            string NewName = System.IO.Path.Combine(RootName, Name);
            if (System.IO.Directory.Exists(NewName))
            {
                NewName = GetRealPathName(RootName, Name);
            }
            // CreateDirectory also succeeds when the path already exists, so the call does not
            // fail if the chosen name appears in the meantime.
            System.IO.Directory.CreateDirectory(NewName);
            folder.treeCatlog1.ExpandNode(folder.treeCatlog1.SelectedNode);
            if (listView1.Visible)
            {
                folder.treeCatlog1.SelectPath(folder.treeCatlog1.SelectedNode, true);
            }
            else
            {
                this.RefreshThumnailView(expList1.View);
            }
        }
        /// <summary>
        /// 不重名的目录名称
        /// </summary>
        /// <param name="RootName"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        private string GetRealPathName(string RootName, string Name)
        {
            // Appends (1), (2) and so on to the combined path until no directory of that name
            // exists. With D:\Res already holding 新建文件夹 and 新建文件夹(1), it returns D:\Res\新建文件夹(2).
            int i = 1;
            string basePath = System.IO.Path.Combine(RootName, Name);
            string newPath = basePath;
            while (System.IO.Directory.Exists(newPath))
            {
                newPath = basePath + "(" + i.ToString() + ")";
                i++;
            }
            return newPath;
        }

      
       

        /// <summary>
        /// 增加资源
        /// </summary>
        public void AddResource()
        {
            // Opens ResourceAddForm without blocking, owned by the tree panel Folder, and passes
            // it that same panel.
            ResourceAddForm AddResource = new ResourceAddForm(this.Folder);
            AddResource.Show(this.Folder);
        }

        /// <summary>
        /// 删除文件夹或文件
        /// </summary>
        /// <param name="sPath">源文件名，路径</param>
        public static int Delete(string[] sPath, bool recycle) 
        {
            // An empty array returns -1 without calling the shell. Otherwise the paths are joined
            // with null characters and one more is appended, so ["a", "b"] becomes a\0b\0 followed
            // by the terminator the marshaller adds, giving the double null the shell expects.
            if (sPath.Length == 0) return -1;
            SHFILEOPSTRUCT operation = new SHFILEOPSTRUCT();
            operation.hwnd = 0;
            operation.wFunc = FO_DELETE;
            // fFlags starts at 0, so the shell shows its confirmation and progress dialogs; with
            // recycle set, FOF_ALLOWUNDO sends the items to the Recycle Bin instead of erasing
            // them.
            operation.fFlags = 0;
            operation.hNameMappings = 0;
            if (recycle) 
            { 
                operation.fFlags = operation.fFlags | FOF_ALLOWUNDO;
            }

            // More than one source also adds FOF_MULTIDESTFILES, as Copy and Cut do.
            if (sPath.Length > 1)
            {
                operation.fFlags = operation.fFlags | FOF_MULTIDESTFILES;
            }
            operation.pFrom =string.Join("\0",sPath) + "\0"; 
            // Deleting needs no destination, so pTo stays null.
            operation.pTo = null;
            
            return SHFileOperation(ref operation);
        }

        /// <summary>
        /// 删除资源
        /// </summary>
        public void DeleteResource(ListView currView)
        {
            //清空图片
            try
            {
                // Disposes the preview image and its picture box, then builds a new box with
                // InitImage so the preview no longer holds the image it was showing. If no image
                // is loaded, the first Dispose throws and the catch skips the rest of this step.
                this.multiMedia.viewer1.Image.Dispose();
                this.multiMedia.viewer1.pictureBox1.Dispose();
                InitImage();
            }
            catch { }
    
            // Collects the Tag paths of all selected items; with none selected nothing is deleted,
            // but the view is still refreshed below.
            if (currView.SelectedItems.Count > 0)
            {
                List<string> sourceFileList = new List<string>();
                foreach (ListViewItem item in currView.SelectedItems)
                {
                    if (!string.IsNullOrEmpty(item.Tag.ToString())) sourceFileList.Add(item.Tag.ToString());
                }
                try
                {
                    // Waits 800 ms, then deletes through the shell with recycling on. The message
                    // box appears only when Delete throws.
                    System.Threading.Thread.Sleep(800);
                    Delete(sourceFileList.ToArray(), true);
                }
                catch
                {
                    MessageBox.Show("文件正在运行中，无法进行删除操作！");
                }
            }
            // The detail list is refreshed by reselecting the tree's node, and the thumbnail view
            // is refilled directly.
            if (listView1.Visible)
            {
                folder.treeCatlog1.SelectPath(folder.treeCatlog1.SelectedNode, true);
            }
            else
            {
                this.RefreshThumnailView(expList1.View);
            }
        }
     
        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public static int Copy(string[] sPath, string To) 
        {
            // Builds one destination path per source and records them in TargetFileList, which
            // Peast uses to reselect the copies. A source already inside To is copied beside
            // itself with the prefix 复件: D:\Res\a.jpg copied to D:\Res gives D:\Res\复件 a.jpg,
            // while copied to D:\Out it gives D:\Out\a.jpg. An empty array returns -1 and leaves
            // TargetFileList untouched.
            if (sPath.Length == 0) return -1;

            SHFILEOPSTRUCT operation = new SHFILEOPSTRUCT();
            operation.hwnd = 0;
            operation.wFunc = FO_COPY;
            operation.fFlags = 0;
            // FOF_ALLOWUNDO is always set, so the shell can undo the copy.
            operation.fFlags = operation.fFlags | FOF_ALLOWUNDO;
            if (sPath.Length > 1)
            {
                operation.fFlags = operation.fFlags | FOF_MULTIDESTFILES;
            }
            operation.pFrom = string.Join("\0", sPath) + "\0";

            // TargetFileList is static, so Peast reads the destinations of whichever Copy call ran
            // last, drag and drop included.
            TargetFileList.Clear();
            for (int i = 0; i < sPath.Length; i++)
            {
                // Doubled backslashes in To are collapsed before comparing, so a target written as
                // D:\\Res still counts as the source's own folder D:\Res.
                if (System.IO.Path.GetDirectoryName(sPath[i]) == To.Replace("\\\\", "\\"))
                {
                    TargetFileList.Add(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sPath[i]), "复件 " + System.IO.Path.GetFileName(sPath[i])));
                }
                else {
                    TargetFileList.Add(System.IO.Path.Combine(To, System.IO.Path.GetFileName(sPath[i])));
                }
            }
            // pTo lists the destinations in the same order as pFrom, one for each source, in the
            // same null-separated form.
            operation.pTo = string.Join("\0", TargetFileList.ToArray()) + "\0";

            return SHFileOperation(ref operation);
        }

        /// <summary>
        /// 剪切文件
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public static int Cut(string[] sPath, string To)  
        {
            // Moves every source into the single folder To, keeping its name; pTo lists these
            // destinations, which TargetFileList records for Peast, one for each source as
            // FOF_MULTIDESTFILES asks. An empty array returns -1 and leaves TargetFileList untouched.
            if (sPath.Length == 0) return -1;
            TargetFileList.Clear();
            foreach (string path in sPath) TargetFileList.Add(System.IO.Path.Combine(To, System.IO.Path.GetFileName(path)));

            SHFILEOPSTRUCT operation = new SHFILEOPSTRUCT();
            operation.hwnd = 0;
            operation.wFunc = FO_MOVE;
            operation.fFlags = 0;
            operation.fFlags = operation.fFlags | FOF_ALLOWUNDO;
            if (sPath.Length > 1)                
            {                        
                operation.fFlags = operation.fFlags | FOF_MULTIDESTFILES;
            }
            operation.pFrom = string.Join("\0", sPath) + "\0";
            operation.pTo = string.Join("\0", TargetFileList.ToArray()) + "\0";

            return SHFileOperation(ref operation);
        }
 
      

        /// <summary>
        /// 重命名
        /// </summary>
        private void RenameResource(ListView currView)
        {
            // Renaming is offered only in listView1, so the method returns at once while expList1
            // is visible. Otherwise it starts label editing on the first selected item if its Tag
            // names an existing file or folder, and listView1_AfterLabelEdit applies the new name.
            if(this.expList1.Visible){
                return;
            }

            if (currView.SelectedItems.Count > 0)
            {
                if (System.IO.File.Exists(currView.SelectedItems[0].Tag.ToString()) || System.IO.Directory.Exists(currView.SelectedItems[0].Tag.ToString()))
                {
                    currView.LabelEdit = true;
                    currView.SelectedItems[0].BeginEdit();
                }
            }
        }
        /// <summary>
        /// Applies an edited label. A null label means editing was cancelled, and nothing changes.
        /// An empty label, or one containing '@', ',' or '!', is rejected with a message and
        /// editing restarts. A folder moves to the typed name inside the tree's selected folder. A
        /// file keeps its own folder and extension, so renaming a.jpg to b.png gives b.jpg.
        /// </summary>
        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    if (e.Label.IndexOfAny(new char[] { '@', ',', '!' }) == -1)
                    {
                        e.CancelEdit = false;
                        string path = this.listView1.Items[e.Item].Tag.ToString();
                        string targetFolder = this.folder.treeCatlog1.SelectedFullPath;
                        if (IsFolder(path))
                        {
                            try
                            {
                                DirectoryInfo DirInfo = new DirectoryInfo(path);
                                string FullPath = System.IO.Path.Combine(targetFolder, e.Label);
                                DirInfo.MoveTo(FullPath);
                                // The records below the folder and the tree follow the new name.
                                this.folder.treeCatlog1.UpdateDbProperty(targetFolder, e.Label, System.IO.Path.GetFileName(path));
                                this.folder.treeCatlog1.ExpandNode(this.folder.treeCatlog1.SelectedNode);
                                this.listView1.Items[e.Item].Tag = FullPath;
                            }
                            catch (Exception ex)
                            {
                                // MoveTo fails on a taken or invalid name; the label keeps the old one.
                                e.CancelEdit = true;
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                FileInfo FInfo = new FileInfo(path);
                                // Only the part of the label before its last dot is used, and the
                                // original extension is appended, so the file type cannot be
                                // changed by renaming.
                                string FullPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileNameWithoutExtension(e.Label)) + System.IO.Path.GetExtension(path);
                                FInfo.MoveTo(FullPath);
                                // After MoveTo to another name the old path no longer exists, and
                                // File.Delete does not throw for a missing file; the same name
                                // (letter case aside) is the renamed file itself and stays.
                                if (!string.Equals(FullPath, path, StringComparison.OrdinalIgnoreCase)) System.IO.File.Delete(path);
                                // The file's record follows it to the new path.
                                StringBuilder sqlString = new StringBuilder();
                                sqlString.Append("Update BIZ_NRM_Resource Set COL_NRM_FilePath = @NewPath Where COL_NRM_FilePath = @OldPath");
                                List<IDataParameter> paralist = new List<IDataParameter>();
                                paralist.Add(new System.Data.SqlClient.SqlParameter("@NewPath", FullPath));
                                paralist.Add(new System.Data.SqlClient.SqlParameter("@OldPath", path));
                                dataService.ExcuteCommand(sqlString.ToString(), paralist);
                                this.listView1.Items[e.Item].Tag = FullPath;
                            }
                            catch
                            {
                                // Any failure of the move, such as a locked file or a name that is
                                // already taken, shows this message and keeps the old label.
                                e.CancelEdit = true;
                                MessageBox.Show("文件正在使用中，无法重命名！");
                            }
                        }
                    }
                    else
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("无效的名称.\n无效的字符是: '@','.', ',', '!'", "编辑");
                        this.listView1.Items[e.Item].BeginEdit();
                    }
                }
                else
                {
                    e.CancelEdit = true;
                    MessageBox.Show("无效的名称.\n文本不能为空", "编辑");
                    this.listView1.Items[e.Item].BeginEdit();
                }
                // Label editing is switched off after every non-null result, so RenameResource
                // must turn it on again for the next rename.
                listView1.LabelEdit = false;
            }
        }
        /// <summary>
        /// 列举文件夹中的文件
        /// </summary>
        /// <param name="DirectoryName"></param>
        /// <param name="FileList"></param>
        private void EnumFiles(string DirectoryName, out List<string> FileList)
        {
            // Recursively collects the full path of every file below DirectoryName, descending
            // into each subfolder and leaving the folders themselves out. A missing directory
            // gives an empty list, not null.
            FileList = new List<string>();
            if (Directory.Exists(DirectoryName))
            {
                DirectoryInfo Dir = new DirectoryInfo(DirectoryName);
                FileSystemInfo[] FileSysInfos = Dir.GetFileSystemInfos();
                for (int i = 0; i < FileSysInfos.Length; i++)
                {
                    if (FileSysInfos[i] is System.IO.DirectoryInfo)
                    {
                        List<string> subFileList;
                        EnumFiles(FileSysInfos[i].FullName, out subFileList);
                        FileList.AddRange(subFileList);
                    }
                    else
                    {
                        FileList.Add(FileSysInfos[i].FullName);
                    }
                }
            }
        }
        /// <summary>
        /// Opens the single selected item: a folder that is a direct child of the tree's selected
        /// node becomes the selected path, and any other item goes to Play(path, false), with
        /// errors ignored.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.listView1.SelectedItems.Count != 1) return;
            string FilePath = (string)listView1.SelectedItems[0].Tag;
            try
            {
                if (this.IsFolder(FilePath))
                {
                    TreeNode tNode = folder.treeCatlog1.SelectedNode;
                    TreeNode newTn = null;
                    foreach (TreeNode cNode in tNode.Nodes)
                    {
                        if (GetFullPath(cNode) == FilePath)
                        {
                            newTn = cNode;
                            break;
                        }
                    }
                    if (newTn != null)
                    {
                        folder.treeCatlog1.SelectPath(newTn, true);
                    }
                }
                else
                {
                        try{
                        this.multiMedia.Stop();
                        this.multiMedia.Play(FilePath, false);
                        }catch
                        {}
                }
            }
            catch (Exception ex)
            { }
        }

       /// <summary>
        /// 更新文件缩略图
        /// </summary>
        /// <param name="Node"></param>
        public void UpdateFileView(TreeNode Node)
        {
            // Brings this panel to the front, then gives listView1.UpdateFileView the tree's root
            // node and the disk path of the given node. A null node throws here because
            // Node.TreeView is read.
            this.Activate();
            TreeNode tn = Node.TreeView.Nodes[0];
            string NodePath = GetFullPath(Node);
            listView1.UpdateFileView(tn,NodePath);
        }

        /// <summary>
        /// Turns a tree node into a disk path. The root node's Tag, with backslashes trimmed from
        /// both ends, is the base, and everything from the first separator in Node.FullPath is
        /// appended, which drops the root's display text. With root Tag "D:\Res\" and FullPath
        /// "资源\sub\a", the result is "D:\Res\sub\a". For the root itself FullPath has no separator,
        /// so the result is "D:\Res". A null node gives an empty string.
        /// </summary>
        public string GetFullPath(TreeNode Node)
        {
            if (Node == null) return "";
            string rootStr = Node.TreeView.Nodes[0].Tag.ToString();
            string rootName = rootStr.Trim('\\');
            string allpath = Node.FullPath;
            int nIndex = allpath.IndexOf(Node.TreeView.PathSeparator);
            if (nIndex != -1)
            {
                allpath = allpath.Substring(nIndex);
            }
            else
            {
                allpath = "";
            }
            return rootName + allpath;
        }

    

        /// <summary>
        /// Handles the tool strip buttons and the view-mode menu. Thumbnail and large-icon modes
        /// belong to expList1 and go through RefreshThumnailView, which also reloads the folder.
        /// Small-icon, list and detail modes switch to listView1 and only change its ViewMode,
        /// keeping whatever listView1 last loaded. UpdateUI then checks the chosen mode.
        /// </summary>
        private void toolStripItem_Click(object sender, System.EventArgs e)
        {
            if (sender == toolStripCopy)
            {
                if (listView1.Visible)
                {
                    this.Copy(this.listView1);
                }
                else
                {
                    this.Copy(this.expList1);
                }
            }
            else if (sender == toolStripCut)
            {
                if (listView1.Visible)
                {
                    this.Cut(this.listView1);
                }
                else
                {
                    this.Cut(this.expList1);
                }
            }
            else if (sender == toolStripPaste)
            {
                //检测是否包含剪切或者粘贴
                this.Peast(!this.listView1.Visible);

            }
            else if (sender == this.ThumbnailMenuItem)
            {
                try
                {
                    //显示缩略图
                    
                    this.RefreshThumnailView(ExpListView.Thumbnail);
                    this.UpdateUI(this.ThumbnailMenuItem);
                }
                catch
                {
                }
            }
            else if (sender == this.LargeMenuItem)
            {
                try
                {
                    this.RefreshThumnailView(ExpListView.LargeIcon);
                    this.UpdateUI(this.LargeMenuItem);
                }
                catch
                {
                }
            }
            else if (sender == this.SmallIconMenuItem)
            {
                this.listView1.Visible = true;
                this.expList1.Visible = false;
                
                this.listView1.View = Common.ThumbnailView.ViewMode.SmallIcons;
                this.UpdateUI(this.SmallIconMenuItem);
            }
            else if (sender == this.ListMenuItem)
            {
                this.listView1.Visible = true;
                this.expList1.Visible = false;
                this.listView1.View = Common.ThumbnailView.ViewMode.List;
                this.UpdateUI(this.ListMenuItem);
            }
            else if (sender == this.DetailMenuItem)
            {
                this.listView1.Visible = true;
                this.expList1.Visible = false;
                this.listView1.View = Common.ThumbnailView.ViewMode.Detail;
                this.UpdateUI(this.DetailMenuItem);
            }
        }


        /// <summary>
        /// Path of the last single item selected in expList1; it is static and is read by
        /// expList1_MouseDoubleClick.
        /// </summary>
        public static string MouseDoubleClickItemPath = "";
     
        /// <summary>
        /// Shows expList1 in the given mode, hides listView1 and fills expList1 from the tree's
        /// selected folder.
        /// </summary>
        public void RefreshThumnailView(ExplorerControls.ExpListView CurrView)
        {
            this.expList1.Visible = true;
            this.listView1.Visible = false;
            this.expList1.View = CurrView;
            CShItem cShItem = new CShItem(GetFullPath(folder.treeCatlog1.SelectedNode));
            //是否允许重命名等操作
            this.expList1.AllowNewFolders = true;
            this.expList1.FillExpList(cShItem, true);
       
            foreach (ExpListItem item in this.expList1.Items)
            {
                 // Text becomes the bare file name and Tag the full path; Peast, the key handlers
                 // and the property panes all read Tag as the item's path.
                 item.Text = System.IO.Path.GetFileName(item.CShItem.Path);
                 item.Tag = item.CShItem.Path;
            }
        }

        /// <summary>
        /// Shows a given list of files instead of a folder. expList1 is cleared, each file is
        /// passed to FillExpList with false, and Text and Tag are then set as in the folder
        /// overload.
        /// </summary>
        public void RefreshThumnailView(List<FileInfo> files, ExplorerControls.ExpListView CurrView)
        {
            this.expList1.Visible = true;
            this.listView1.Visible = false;
            this.expList1.Items.Clear();
            this.expList1.View = CurrView;
            this.expList1.AllowNewFolders = true;
            foreach (FileInfo file in files)
            {
                CShItem cShItem = new CShItem(file.FullName);
                this.expList1.FillExpList(cShItem, false);
            }
            foreach (ExpListItem item in this.expList1.Items)
            {
                item.Text = System.IO.Path.GetFileName(item.CShItem.Path);
                item.Tag = item.CShItem.Path;
            }
        }

        /// <summary>
        /// Checks the given mode entry and unchecks all the others. Every drop-down item must be a
        /// ToolStripMenuItem, because the cast result is used without a null check.
        /// </summary>
        private void UpdateUI(ToolStripMenuItem MenuItem)
        {
            for (int i = 0; i < this.toolStripViewMode.DropDownItems.Count; i++)
            {
                ToolStripMenuItem item = this.toolStripViewMode.DropDownItems[i] as ToolStripMenuItem;
                item.Checked = (item == MenuItem);
            }
        }
        /// <summary>
        /// True only for an existing directory; a file, a missing path or null gives false.
        /// </summary>
        public bool IsFolder(string Path)
        {
            return System.IO.Directory.Exists(Path);
        }

#endregion

        #region 拖拽相关


        /// <summary>
        /// 指示拖拽
        /// </summary>
        public static ListViewItem DropItem = null;

        /// <summary>
        /// Item being dragged in listView1; set in ListView_ItemDrag and cleared when the drag
        /// ends.
        /// </summary>
        private ListViewItem myDragItem = null;
        /// <summary>
        /// Item under the cursor at the last DragOver, so the highlight is redrawn only when the
        /// cursor reaches a different item.
        /// </summary>
        private ListViewItem mytempDragItem = null;
        /// <summary>
        /// Enabled on DragEnter and disabled on DragLeave or on a completed drop; timer_Tick
        /// scrolls listView1 while it runs.
        /// </summary>
        private Timer timer = new Timer();


        /// <summary>
        /// Starts a drag from listView1. The dragged item is also stored in the static DropItem,
        /// and a bitmap of its text becomes the single drag image in imageListDrag. The hotspot is
        /// the cursor's offset inside the item: a cursor at (50, 120) over an item starting at (10,
        /// 110) grabs the image at (40, 10). DoDragDrop blocks until the drop ends, and only then
        /// is the drag image released.
        /// </summary>
        private void ListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                myDragItem = e.Item as ListViewItem;
                ResourceView.DropItem = myDragItem;
                myDragItem.Selected = true;
                imageListDrag.Images.Clear();
                Graphics g = this.listView1.CreateGraphics();
                SizeF size = g.MeasureString(myDragItem.Text, myDragItem.Font);
                // The image size is set to the measured text size so the drawn text is stored at
                // its own size rather than scaled.
                imageListDrag.ImageSize = new Size((int)size.Width, (int)size.Height);

                Bitmap bitmap = new Bitmap((int)size.Width, (int)size.Height);
                Graphics bitmapGraphics = Graphics.FromImage(bitmap);

                // The text is drawn 1 pixel in from the corner, in the item's own color and font.
                bitmapGraphics.DrawString(myDragItem.Text, myDragItem.Font,
                  new SolidBrush(myDragItem.ForeColor), 1, 1);
                imageListDrag.Images.Add(bitmap);

               
                //拖曳中鼠标初始位置相对拖曳图片左上角的偏移量
                Point p = this.listView1.PointToClient(Control.MousePosition);
                Rectangle rect = this.listView1.GetItemRect(myDragItem.Index);

                int dragPoint_X = p.X - rect.Left;
                int dragPoint_Y = p.Y - rect.Top;
                if (DragHelper.ImageList_BeginDrag(this.imageListDrag.Handle, 0, dragPoint_X,
              dragPoint_Y))
                {
                   this.listView1.DoDragDrop(bitmap, DragDropEffects.Move);
                   DragHelper.ImageList_EndDrag();
                }
            }
            catch
            { }
            finally
            {
                // A drag cancelled or dropped elsewhere leaves no item for a later drop onto the list.
                myDragItem = null;
            }
        }

        /// <summary>
        /// Shows the drag image over listView1, with the drop point offset by the list's position,
        /// and starts the scroll timer.
        /// </summary>
        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                DragHelper.ImageList_DragEnter(this.listView1.Handle,
                  e.X - this.listView1.Left, e.Y - this.listView1.Top);
                timer.Enabled = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Hides the drag image and stops the scroll timer when the cursor leaves the list.
        /// </summary>
        private void ListView_DragLeave(object sender, EventArgs e)
        {
            try
            {
                DragHelper.ImageList_DragLeave(this.listView1.Handle);
                timer.Enabled = false;
            }
            catch
            { }
        }

        /// <summary>
        /// Moves the drag image with the cursor and allows a drop only over an item; empty space
        /// sets the effect to None. When the cursor reaches a different item, the selection is
        /// cleared and that item is selected only if its Tag is an existing folder, so files are
        /// never highlighted as targets.
        /// </summary>
        private void ListView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                Point p = this.PointToClient(new Point(e.X, e.Y));

                //移动鼠标管理器中显示鼠标的当前图片
                DragHelper.ImageList_DragMove(p.X - this.listView1.Left, p.Y - this.listView1.Top);
                Point point = this.listView1.PointToClient(new Point(e.X, e.Y));
                //获得鼠标处的选择项
                ListViewItem myDropItem = this.listView1.GetItemAt(point.X, point.Y);

                if (myDropItem == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // DragDropEffects.All leaves the choice between copy and move to
                // ListView_DragDrop.
                e.Effect = DragDropEffects.All;

                if (mytempDragItem != myDropItem)
                {
                    //隐藏拖曳图片，以避免在调用listbox的Invalidate方法时出现问题
                    DragHelper.ImageList_DragShowNolock(false);
                    this.listView1.SelectedItems.Clear();
                    if (System.IO.Directory.Exists(myDropItem.Tag.ToString()))
                    {
                        myDropItem.Selected = true;
                        this.listView1.Invalidate(myDropItem.Bounds);
                    }
                    //显示鼠标拖曳图片
                    DragHelper.ImageList_DragShowNolock(true);
                    mytempDragItem = myDropItem;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// During a move, listView1 shows the plain arrow instead of the system drag cursor, so the
        /// drag image stands alone; other effects keep the system cursors.
        /// </summary>
        private void ListView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    e.UseDefaultCursors = false;
                    this.listView1.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    e.UseDefaultCursors = true;
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Completes a drop onto a different item whose Tag is an existing folder, copying or
        /// moving the dragged file or folder into it. A moved item is then removed from
        /// listView1 without a reload. A drop on empty space leaves myDropItem null, and the
        /// resulting exception is swallowed, so nothing happens.
        /// </summary>
        private void ListView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //隐藏拖曳图片
                DragHelper.ImageList_DragLeave(this.listView1.Handle);
                Point p = this.listView1.PointToClient(new Point(e.X, e.Y));
                ListViewItem myDropItem = this.listView1.GetItemAt(p.X, p.Y);
                // Dropping an item onto itself, or onto a file, does nothing.
                if (myDragItem != myDropItem && System.IO.Directory.Exists(myDropItem.Tag.ToString()))
                {

                    // A key state with the Ctrl bit 8 copies; any other state, Shift included, moves.
                    if ((e.KeyState & 8) == 8)
                    {
                        string[] file = new string[1];
                        file[0] = myDragItem.Tag.ToString();
                        string folder = myDropItem.Tag.ToString(); ;
                        ResourceView.Copy(file, folder);
                       
                    }
                    else{

                        string[] file = new string[1];
                        file[0] = myDragItem.Tag.ToString();
                        string folder = myDropItem.Tag.ToString(); ;
                        ResourceView.Cut(file, folder);
                        // The moved item leaves the list; a copied one stays.
                        myDragItem.Remove();
                    }

                    myDragItem = null;
                    timer.Enabled = false;
                    // The list is repainted rather than reloaded.
                    this.listView1.Invalidate();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// With the cursor within 30 pixels of the top over item 5, item 4 is brought into view;
        /// within 30 pixels of the bottom over item 5, item 6 is. Near the top, i must be above 0,
        /// so this branch never scrolls to item 0. Over empty space nothing scrolls.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //根据鼠标的位置更新Listbox
            //当鼠标处于控件边缘30的距离时跳动两个item
            Point p = this.listView1.PointToClient(Control.MousePosition);
            ListViewItem indexItem = this.listView1.GetItemAt(p.X, p.Y);
            if (indexItem == null) return;

            int i;
            //display the above of indexed item
            if (p.Y < 30)
            {
                i = indexItem.Index - 1;
                if (i > 0)
                {
                    DragHelper.ImageList_DragShowNolock(false);
                    this.listView1.Items[i].EnsureVisible();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
            //display the below of indexed item
            else if (p.Y > this.listView1.Size.Height - 30)
            {
                i = indexItem.Index + 1;
                if (i < indexItem.ListView.Items.Count)
                {
                    DragHelper.ImageList_DragShowNolock(false);
                    this.listView1.Items[i].EnsureVisible();
                    this.listView1.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
        }
        #endregion

        #region 属性相关
        /// <summary>
        /// Copies the file's name, extension, size in kilobytes, full path and three timestamps
        /// into a new CSResource and stores it in the static ResourceUploadForm.SelectResource,
        /// where another form can read the last selected file. The size uses the same unrounded
        /// kilobyte text as FileProperty.
        /// </summary>
        public void SaveSelectResource(FileInfo file)
        {
            CSResource resource = new CSResource();
            resource.Name = file.Name;
            resource.Type = file.Extension;
            
            resource.Size = ((double)file.Length * 1.0 / 1024.0).ToString() +"KB";
            resource.FileFullPath = file.FullName;
            resource.CreateTime = file.CreationTime.ToString();
            resource.AccessTime = file.LastAccessTime.ToString();
            resource.ModifyTime = file.LastWriteTime.ToString();
            ResourceUploadForm.SelectResource = resource;
        }
        #endregion

        /// <summary>
        /// Fills the panes for listView1 the same way as expList1_SelectedIndexChanged. With
        /// several items selected it uses the first one instead of returning, and it sets neither
        /// MouseDoubleClickItemPath nor expSelectItem.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    var currSelectedItem = listView1.SelectedItems[0];
                    if (File.Exists(currSelectedItem.Tag.ToString()))
                    {
                        var file = new FileInfo(currSelectedItem.Tag.ToString());
                        FileProperty.FileType.Text = file.Extension;
                        FileProperty.FileSize.Text = (file.Length*1.0/1024.0).ToString() + "KB";
                        FileProperty.FilePath.Text = file.FullName;
                        FileProperty.FileCreateTime.Text = file.CreationTime.ToString();
                        FileProperty.FileAccessTime.Text = file.LastAccessTime.ToString();
                        FileProperty.FileModifyTime.Text = file.LastWriteTime.ToString();
                        FileProperty.cBoxHide.Checked = ((file.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);
                        FileProperty.cBoxReadOnly.Checked = ((file.Attributes & FileAttributes.ReadOnly) ==
                                                             FileAttributes.ReadOnly);
                        //保存当前选择类型，供上传时使用
                        SaveSelectResource(file);
                    }
                    else
                    {
                        FileProperty.FileType.Text = "";
                        FileProperty.FileSize.Text = "";
                        FileProperty.FilePath.Text = "";
                        FileProperty.FileCreateTime.Text = "";
                        FileProperty.FileAccessTime.Text = "";
                        FileProperty.FileModifyTime.Text = "";
                        FileProperty.cBoxHide.Checked = false;
                        FileProperty.cBoxReadOnly.Checked = false;
                    }

                    var isExist = File.Exists(currSelectedItem.Tag.ToString());
                    DBProperty.panel1.Enabled = isExist;
                    if (isExist)
                    {
                        var sqlString = new StringBuilder();
                        sqlString.Append(
                            "Select COL_NRM_Name,COL_NRM_Key,COL_NRM_TYPE,COL_NRM_Author,COL_NRM_Description From BIZ_NRM_Resource Where COL_NRM_FilePath = @COL_NRM_Name");
                        var paralist = new List<IDataParameter>();
                        paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Name", currSelectedItem.Tag.ToString()));
                        // A null table and an empty one are treated alike and fall through to the
                        // defaults below.
                        var dataTable = dataService.GetDataTable(sqlString.ToString(), paralist);
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            DBProperty.ResourceName.Text = dataTable.Rows[0]["COL_NRM_Name"].ToString();
                            DBProperty.ResourceKey.Text = dataTable.Rows[0]["COL_NRM_Key"].ToString();
                            var currType = dataTable.Rows[0]["COL_NRM_TYPE"].ToString();
                            var i = 0;
                            foreach (DicItem item in DBProperty.ResourceType.Items)
                            {
                                if (item.Code == currType)
                                {
                                    DBProperty.ResourceType.SelectedIndex = i;
                                    break;
                                }
                                i++;
                            }

                            DBProperty.ResourceOwner.Text = dataTable.Rows[0]["COL_NRM_Author"].ToString();
                            DBProperty.ResourceText.Text = dataTable.Rows[0]["COL_NRM_Description"].ToString();
                        }
                        else
                        {
                            DBProperty.ResourceName.Text = Path.GetFileName(currSelectedItem.Tag.ToString());
                            DBProperty.ResourceKey.Text = "";
                            DBProperty.ResourceType.SelectedIndex = -1;
                            DBProperty.ResourceOwner.Text = GlobalConstants.LoginUser;
                            DBProperty.ResourceText.Text = "";
                        }
                    }
                }
                try
                {
                    SelectItems.Add(listView1.SelectedItems[0]);
                }
                catch
                {}
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter opens the single selected item: a child folder becomes the tree's selected path,
        /// and a file goes to Play(path, false). listView1_KeyUp also handles Enter, with
        /// Play(path, true), so one press of Enter runs both handlers in turn.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                MultiMedia.IsCanProcess = true;
                if (listView1.SelectedItems.Count != 1) return;
                string FilePath = (string)listView1.SelectedItems[0].Tag;
                try
                {
                    if (this.IsFolder(FilePath))
                    {
                        TreeNode tNode = folder.treeCatlog1.SelectedNode;
                        TreeNode newTn = null;
                        foreach (TreeNode cNode in tNode.Nodes)
                        {
                            if (GetFullPath(cNode) == FilePath)
                            {
                                newTn = cNode;
                                break;
                            }
                        }
                        if (newTn != null)
                        {
                            folder.treeCatlog1.SelectPath(newTn, true);
                        }
                    }
                    else
                    {
                        try
                        {
                            multiMedia.Stop();
                            multiMedia.Play(FilePath, false);
                        }
                        catch
                        {
                        }
                    }
                    listView1.SelectedItems[0].Selected = true;
                }
                catch (Exception ex)
                {
                }
            }
            listView1.Focus();
        }

        /// <summary>
        /// Enter repeats the open action of listView1_KeyDown, passing true to Play. The arrow keys
        /// preview only images and media, using whatever item is selected when the key is released.
        /// </summary>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                MultiMedia.IsCanProcess = true;
                if (listView1.SelectedItems.Count != 1) return;
                string FilePath = (string) listView1.SelectedItems[0].Tag;
                try
                {
                    if (IsFolder(FilePath))
                    {
                        TreeNode tNode = folder.treeCatlog1.SelectedNode;
                        TreeNode newTn = null;
                        foreach (TreeNode cNode in tNode.Nodes)
                        {
                            if (GetFullPath(cNode) == FilePath)
                            {
                                newTn = cNode;
                                break;
                            }
                        }
                        if (newTn != null)
                        {
                            folder.treeCatlog1.SelectPath(newTn, true);
                        }
                    }
                    else
                    {
                        try
                        {
                            multiMedia.Stop();
                            multiMedia.Play(FilePath, true);
                        }
                        catch
                        {
                        }
                    }
                    listView1.SelectedItems[0].Selected = true;
                }
                catch (Exception ex)
                {
                }
            }
            else if (e.KeyValue == (int)Keys.Left || e.KeyValue == (int)Keys.Up || e.KeyValue == (int)Keys.Right || e.KeyValue == (int)Keys.Down)
            {
                MultiMedia.IsCanProcess = false;
                if (listView1.SelectedItems.Count != 1) return;
                string FilePath = (string) listView1.SelectedItems[0].Tag;
                var fileInfo = new FileInfo(FilePath);
                try
                {
                    if (IsFolder(FilePath))
                    {
                        TreeNode tNode = folder.treeCatlog1.SelectedNode;
                        TreeNode newTn = null;
                        foreach (TreeNode cNode in tNode.Nodes)
                        {
                            if (GetFullPath(cNode) == FilePath)
                            {
                                newTn = cNode;
                                break;
                            }
                        }
                        if (newTn != null)
                        {
                        }
                    }
                    else if (IsImage(FilePath) || IsMedia(FilePath))
                    {
                        try
                        {
                            multiMedia.Stop();
                            multiMedia.Play(FilePath,true);
                        }
                        catch
                        {
                        }
                    }
                    listView1.Focus();
                }
                catch (Exception ex)
                {
                }
            }
            listView1.Focus();
        }

        /// <summary>
        /// A right click shows the context menu with 重命名 and its separator visible again, undoing
        /// what expList1_MouseClick hides. A left click previews the first selected item if it is
        /// an image or media file; with nothing selected the index throws and is ignored.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var Po = new Point(e.X, e.Y);
                contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Visible = true;
                contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 2].Visible = true;
                contextMenuStrip1.Show(listView1, Po);
            }
            else if (e.Button == MouseButtons.Left)
            {
                try
                {
                    var fileFullName = (string)listView1.SelectedItems[0].Tag;
                    if (IsImage(fileFullName) || IsMedia(fileFullName))
                    {
                        multiMedia.Stop();
                        multiMedia.Play(fileFullName,true);
                    }
                }
                catch { }

                listView1.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the panel before the focused list. Ctrl+C and
        /// Ctrl+X record the selection of the visible view, Ctrl+V pastes into the tree's folder,
        /// and Delete sends the selection through the shell with recycling on.
        /// </summary>
        private void ResourceView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.C && e.Control)
                {
                    if (listView1.Visible)
                    {
                        Copy(listView1);
                    }
                    else
                    {
                        Copy(expList1);
                    }
                }
                if (e.KeyCode == Keys.X && e.Control)
                {
                    if (listView1.Visible)
                    {
                        Cut(listView1);
                    }
                    else
                    {
                        Cut(expList1);
                    }
                }
                if (e.KeyCode == Keys.V && e.Control)
                {
                    Peast(!listView1.Visible);
                }
                if (e.KeyCode == Keys.Delete)
                {
                    if (listView1.Visible)
                    {
                        DeleteResource(listView1);
                    }
                    else
                    {
                        DeleteResource(expList1);
                    }
                }
            }
            catch
            {
            }
        }

        
    }
}
