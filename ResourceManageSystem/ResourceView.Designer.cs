using System.Windows.Forms;
using Common;
namespace ResourceManageSystem
{
    partial class ResourceView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceView));
            this.listView1 = new Common.ThumbnailView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colFilePath = new System.Windows.Forms.ColumnHeader();
            this.colFiletype = new System.Windows.Forms.ColumnHeader();
            this.colFileSize = new System.Windows.Forms.ColumnHeader();
            this.colFileCreateTime = new System.Windows.Forms.ColumnHeader();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripViewMode = new System.Windows.Forms.ToolStripSplitButton();
            this.ThumbnailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LargeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallIconMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DetailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripPaste = new System.Windows.Forms.ToolStripButton();
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expList1 = new ExplorerControls.ExpList();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colFilePath,
            this.colFiletype,
            this.colFileSize,
            this.colFileCreateTime});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LabelEdit = true;
            this.listView1.Location = new System.Drawing.Point(0, 25);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(674, 395);
            this.listView1.TabIndex = 25;
            this.listView1.ThumbBorderColor = System.Drawing.Color.Wheat;
            this.listView1.ThumbNailSize = 80;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListView_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListView_DragEnter);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            this.listView1.DragLeave += new System.EventHandler(this.ListView_DragLeave);
            this.listView1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ListView_GiveFeedback);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ListView_ItemDrag);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.ListView_DragOver);
            // 
            // colFileName
            // 
            this.colFileName.Text = "文件名称";
            this.colFileName.Width = 111;
            // 
            // colFilePath
            // 
            this.colFilePath.Text = "所在目录";
            this.colFilePath.Width = 277;
            // 
            // colFiletype
            // 
            this.colFiletype.Text = "文件类型";
            // 
            // colFileSize
            // 
            this.colFileSize.Text = "文件大小";
            // 
            // colFileCreateTime
            // 
            this.colFileCreateTime.Text = "创建时间";
            this.colFileCreateTime.Width = 140;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripViewMode,
            this.toolStripSeparator2,
            this.toolStripCopy,
            this.toolStripCut,
            this.toolStripPaste});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(674, 25);
            this.toolStrip2.TabIndex = 23;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripViewMode
            // 
            this.toolStripViewMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripViewMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ThumbnailMenuItem,
            this.LargeMenuItem,
            this.SmallIconMenuItem,
            this.ListMenuItem,
            this.DetailMenuItem});
            this.toolStripViewMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripViewMode.Image")));
            this.toolStripViewMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripViewMode.Name = "toolStripViewMode";
            this.toolStripViewMode.Size = new System.Drawing.Size(45, 22);
            this.toolStripViewMode.Text = "模式";
            // 
            // ThumbnailMenuItem
            // 
            this.ThumbnailMenuItem.Name = "ThumbnailMenuItem";
            this.ThumbnailMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ThumbnailMenuItem.Text = "缩略图";
            this.ThumbnailMenuItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // LargeMenuItem
            // 
            this.LargeMenuItem.Name = "LargeMenuItem";
            this.LargeMenuItem.Size = new System.Drawing.Size(118, 22);
            this.LargeMenuItem.Text = "大图标";
            this.LargeMenuItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // SmallIconMenuItem
            // 
            this.SmallIconMenuItem.Name = "SmallIconMenuItem";
            this.SmallIconMenuItem.Size = new System.Drawing.Size(118, 22);
            this.SmallIconMenuItem.Text = "小图标";
            this.SmallIconMenuItem.Visible = false;
            this.SmallIconMenuItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // ListMenuItem
            // 
            this.ListMenuItem.Name = "ListMenuItem";
            this.ListMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ListMenuItem.Text = "列表";
            this.ListMenuItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // DetailMenuItem
            // 
            this.DetailMenuItem.Name = "DetailMenuItem";
            this.DetailMenuItem.Size = new System.Drawing.Size(118, 22);
            this.DetailMenuItem.Text = "详细列表";
            this.DetailMenuItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripCopy
            // 
            this.toolStripCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCopy.Image")));
            this.toolStripCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCopy.Name = "toolStripCopy";
            this.toolStripCopy.Size = new System.Drawing.Size(33, 22);
            this.toolStripCopy.Text = "复制";
            this.toolStripCopy.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripCut
            // 
            this.toolStripCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCut.Image")));
            this.toolStripCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCut.Name = "toolStripCut";
            this.toolStripCut.Size = new System.Drawing.Size(33, 22);
            this.toolStripCut.Text = "剪切";
            this.toolStripCut.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripPaste
            // 
            this.toolStripPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPaste.Image")));
            this.toolStripPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPaste.Name = "toolStripPaste";
            this.toolStripPaste.Size = new System.Drawing.Size(33, 22);
            this.toolStripPaste.Text = "粘贴";
            this.toolStripPaste.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // expList1
            // 
            this.expList1.AllowColumnReorder = true;
            this.expList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expList1.LabelEdit = true;
            this.expList1.Location = new System.Drawing.Point(0, 25);
            this.expList1.Name = "expList1";
            this.expList1.ShowItemToolTips = true;
            this.expList1.Size = new System.Drawing.Size(674, 395);
            this.expList1.TabIndex = 26;
            this.expList1.UseCompatibleStateImageBehavior = false;
            this.expList1.Visible = false;
            // 
            // ResourceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 420);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.expList1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "ResourceView";
            this.ShowIcon = false;
            this.TabText = "资源视图";
            this.Text = "资源视图";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ResourceView_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// 选择的缩略图
        /// </summary>
        public static Common.ThumbnailView WaitThumNailView
        {
            get
            {
                return ResourceView.waitThumNailView;
            }
            set
            {
                ResourceView.waitThumNailView = value;
            }
        }
        /// <summary>
        /// 目录树形控件
        /// </summary>
        public Folder Folder
        {
            get
            {
                return folder;
            }
            set
            {
                folder = value;
            }
        }
        /// <summary>
        /// 数据库属性！
        /// </summary>
        public DBProperty DBProperty
        {
            get
            {
                return dbProperty;
            }
            set
            {
                dbProperty = value;
            }
        }
        /// <summary>
        /// 文件属性
        /// </summary>
        public FileProperty FileProperty
        {
            get
            {
                return fileProperty;
            }
            set
            {
                fileProperty = value;
            }
        }
        /// <summary>
        /// 多媒体
        /// </summary>
        public MultiMedia MultiMedia
        {
            get
            {
                return multiMedia;
            }
            set
            {
                multiMedia = value;
            }
        }

        #endregion

        private ToolStrip toolStrip2;
        private ToolStripSplitButton toolStripViewMode;
        private ToolStripButton toolStripCopy;
        private ToolStripButton toolStripCut;
        private ToolStripButton toolStripPaste;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ListMenuItem;
        private ToolStripMenuItem DetailMenuItem;
        private ToolStripMenuItem SmallIconMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem LargeMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ThumbnailMenuItem;
        private ImageList imageListDrag;
        private ContextMenuStrip contextMenuStrip1;
        private ColumnHeader colFileName;
        private ColumnHeader colFilePath;
        private ColumnHeader colFiletype;
        private ColumnHeader colFileSize;
        private ColumnHeader colFileCreateTime;
        public ExplorerControls.ExpList expList1;
        public static string SelectNodePath = null;

        private Folder folder;
        private DBProperty dbProperty;
        private FileProperty fileProperty;
        private MultiMedia multiMedia;

        public ThumbnailView listView1;


        private static Common.ThumbnailView waitThumNailView;

        public  static string _ViewType=null;
    }
}
