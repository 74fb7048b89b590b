/*
 * Builds a tree of paper catalog columns from BIZ_NRM_PAPERCATLOG under one fixed root node, and
 * passes node clicks on to an attached column view. When the control loads outside designer mode,
 * InitCatlog clears the tree and rebuilds it, and InitTreeCatlog recurses by parent code. Each
 * node's Tag holds its COL_NRM_CODE. A click stores the node in the static selectNode and, when
 * Columns has a live View, refreshes that view with the node's code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Common;

namespace PaperManagerSystem
{
    public class PaperCatlogManager : Common.CatlogManager
    {
        private IContainer components = null;

        /// <summary>
        /// The same root node instance is reused on every rebuild, so its children are cleared
        /// before the tree is refilled.
        /// </summary>
        TreeNode RootNode = new TreeNode("栏目库");

        Common.DataService dataService = new Common.DataService(Common.GlobalConstants.ServerName,
                                                               Common.GlobalConstants.DBaseName,
                                                               Common.GlobalConstants.UserName,
                                                               Common.GlobalConstants.Password);

        private PaperColumns PaperColumns;

        private PaperColumns _Columns;

        public PaperCatlogManager()
        {
            InitializeComponent();
            this.treeCatlog.ImageList = IconList.ImageList;
        }

        public override void InitCatlog()
        {
            base.InitCatlog();
            this.RootNode.Nodes.Clear();
            this.treeCatlog.Nodes.Clear();
            this.treeCatlog.Nodes.Add(this.RootNode);
            // "000000" serves as the parent id matched by top-level rows, so a row whose
            // COL_NRM_PARENTID equals it becomes a direct child of the root.
            this.RootNode.Tag = "000000";
            InitTreeCatlog(this.RootNode.Nodes, this.RootNode.Tag.ToString());
            this.RootNode.ExpandAll();
        }

        /// <summary>
        /// 初始化树形目录栏目
        /// </summary>
        /// <param name="Nds"></param>
        /// <param name="parentId"></param>
        private void InitTreeCatlog(TreeNodeCollection Nds, string parentId)
        {
            //本级子节点
            DataView dv = new DataView();
            TreeNode node;
            DataTable basetreeData = new DataTable();

            // The full table is queried again on every call, so a rebuild queries once for the
            // root and once more for each catalog node.
            basetreeData = dataService.GetDataTable("select * from BIZ_NRM_PAPERCATLOG order by COL_NRM_ORDERNO");
            dv.Table = basetreeData;

            // The parent code goes into the filter unquoted; matching rows keep the
            // COL_NRM_ORDERNO order from the query.
            dv.RowFilter = "COL_NRM_PARENTID=" + parentId;
            foreach (DataRowView tmpView in dv)
            {
                node = new TreeNode();
                node.Tag = tmpView["COL_NRM_CODE"].ToString();
                node.Text = tmpView["COL_NRM_NAME"].ToString();

                node.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, Common.IconReader.FolderType.Closed);
                node.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, Common.IconReader.FolderType.Open);

                Nds.Add(node);
                node.Expand();
                // Recursing on the child's own code nests each row under its parent, to whatever
                // depth the data has.
                InitTreeCatlog(node.Nodes, node.Tag.ToString());
            }
        }

        private void PaperCatlogManager_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                InitCatlog();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // treeCatlog
            // 
            this.treeCatlog.FullRowSelect = true;
            this.treeCatlog.HideSelection = false;
            this.treeCatlog.LineColor = System.Drawing.Color.Black;
            this.treeCatlog.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCatlog_NodeMouseClick);
            // 
            // PaperCatlogManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PaperCatlogManager";
            this.Load += new System.EventHandler(this.PaperCatlogManager_Load);
            this.ResumeLayout(false);

        }
        public PaperColumns Columns
        {
            get
            {
                return _Columns;
            }
            set
            {
                _Columns = value;

            }
        }


        private DataGridView View
        {
            get
            {
                // Reading this throws unless Columns and its View are set.
                return this.Columns.View.dgvInfo;
            }
        }

        public TreeNode SelectedNode
        {
            get
            {
                return this.treeCatlog.SelectedNode;
            }
        }



        /// <summary>
        /// Static, so it holds the node last clicked in any instance of this control.
        /// </summary>
        public static TreeNode selectNode = null;
        private void treeCatlog_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectNode = e.Node;
            // Without attached Columns, the click only records selectNode.
            if (Columns == null)
            {
                return;
            }
            if (Columns.View != null && !Columns.View.IsDisposed)
            {
                Columns.View.RefreshView(e.Node.Tag.ToString());
            }
        }

    }
}
