using System;
using System.Data;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystem
{
    public partial class PaperSelectBar : Form
    {
        public static string CurrInfo;
        /// <summary>
        /// The node clicked in this opening of the form; Load starts each opening with a blank one.
        /// </summary>
        public static TreeNode selectNode = new TreeNode();
        public static string BarLevel = null;
        public PaperSelectBar()
        {
            InitializeComponent();
        }

        private TreeNode RootNode = new TreeNode("栏目库");
        private DataService dataService = new DataService
            (GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);// 创建一个数据访问类
        private void PaperSelectBar_Load(object sender, EventArgs e)
        {
            selectNode = new TreeNode();
            tvwSelectLanMu.Nodes.Add(RootNode);
            // The root carries ID "000000"; top-level categories are the rows whose parent ID
            // matches it.
            RootNode.Tag = "000000";//设置栏目库的ID为000000
            InitTreeCatlog(RootNode.Nodes, RootNode.Tag.ToString());
            RootNode.ExpandAll();
        }
        /// <summary>
        /// 初始化树形目录
        /// </summary>
        private void InitTreeCatlog(TreeNodeCollection Nds, string parentId)
        {
            DataView v = new DataView();
            TreeNode N;
            DataTable dt = new DataTable();
            // The whole category table is read again on every recursive call, once per node in the
            // tree.
            dt = dataService.GetDataTable("select * from BIZ_NRM_PAPERCATLOG order by COL_NRM_ORDERNO");
            v.Table = dt;
            // The parent ID is concatenated unquoted into the filter, so it is compared as a
            // number and leading zeros do not matter.
            v.RowFilter = "COL_NRM_PARENTID=" + parentId;
            foreach (DataRowView R in v)
            {
                N = new TreeNode();
                N.Tag = R["COL_NRM_CODE"].ToString();
                N.Text = R["COL_NRM_NAME"].ToString();
                Nds.Add(N);
                N.Expand();
                // Recursion ends at nodes that no row names as parent; a row that is its own
                // ancestor would recurse without end.
                InitTreeCatlog(N.Nodes, N.Tag.ToString());

            }
        }
        #region  鼠标事件
        private void tvwSelectLanMu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectNode = e.Node;
        }
        #endregion

        /// <summary>
        /// Before any click selectNode is a blank node whose Tag is null, so confirming at once
        /// gives a null CurrInfo, which the callers take as no column chosen.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
            // CurrInfo is read by the caller after the dialog returns; it holds the chosen node's
            // category code.
            CurrInfo = selectNode.Tag as string;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
