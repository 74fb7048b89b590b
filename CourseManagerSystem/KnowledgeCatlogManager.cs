/*
 * Builds a two-level category tree from BIZ_NRM_KNOWLEDGEPOINT and sends node clicks to a question
 * view. On load, outside the designer, InitCatlog resets the tree under a fixed root. InitTree
 * then fills it with one query for top-level rows and one more query per top-level row for its
 * 18-character children. Each category node carries a TagInfo with its code, ID and parent code;
 * the root carries none. A click stores the node in the static selectNode. Once Columns holds a
 * live View, the click refreshes that view by the node's code, or clears its grid for the root.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;

namespace CourseManagerSystem
{
    /// <summary>
    /// Per-node data kept in TreeNode.Tag; GetNodeID and the click handler read it back by casting
    /// Tag to this type.
    /// </summary>
    public class TagInfo
    {
        public string Code;
        public string ID;
        public string ParentCode;
    }

    public partial class KnowledgeCatlogManager : CatlogManager
    {
        private QuestionsManagerSystem.QuestionColumns _Columns;

        /// <summary>
        /// Created once and reused: InitCatlog empties its children and re-adds it, so repeated
        /// calls don't stack roots. It has no Tag, which the click handler treats as the clear-grid
        /// case.
        /// </summary>
        private TreeNode RootNode = new TreeNode("栏目库");
        /// <summary>
        /// Static, so the last clicked node is shared by all instances and readable without a
        /// reference to this control; it is set only by mouse clicks.
        /// </summary>
        public static System.Windows.Forms.TreeNode selectNode = null;
        DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        public KnowledgeCatlogManager()
        {
            InitializeComponent();
            treeCatlog.ImageList = IconList.ImageList;
        }

        private void KnowledgeCatlogManager_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitCatlog();
            }
        }

        /// <summary>
        /// RootNode's own children must be cleared as well as the tree, because the same RootNode
        /// object is added back; otherwise the previous categories would reappear under it.
        /// </summary>
        public override void InitCatlog()
        {
            RootNode.Nodes.Clear();
            treeCatlog.Nodes.Clear();
            treeCatlog.Nodes.Add(RootNode);
            InitTree();
            // The first-level categories show expanded.
            RootNode.Expand();
 
        }
        //加载知识点目录树
        private void InitTree()
        {
            StringBuilder strsql = new StringBuilder();
            // Top level: rows flagged '否' whose code is at most 12 characters, in COL_NRM_ORDERNO
            // order; each becomes a direct child of the root.
            strsql.Append("select ID,COL_NRM_CODE,COL_NRM_PARENTID,COL_NRM_NAME,COL_NRM_COURSE,COL_NRM_GRADE,COL_NRM_DESCRIPTION from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) <= 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_ORDERNO");
            DataTable dataTable = dataService.GetDataTable(strsql.ToString());
            if (dataTable != null)
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    TagInfo Info = new TagInfo();
                    Info.Code = dr["COL_NRM_CODE"].ToString();
                    Info.ID = dr["ID"].ToString();
                    Info.ParentCode = dr["COL_NRM_PARENTID"].ToString();
                    string strText = dr["COL_NRM_NAME"].ToString();
                    TreeNode node = new TreeNode(strText);
                    node.Tag = Info;
                    node.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Closed);
                    node.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Open);
                    RootNode.Nodes.Add(node);

                    StringBuilder strsql2 = new StringBuilder();
                    // Second level: 18-character codes whose COL_NRM_PARENTID equals the top-level
                    // row's code (not its ID), with quotes in the code doubled. This is one query
                    // per top-level row, and no level below 18 characters is loaded.
                    strsql2.Append("select ID,COL_NRM_CODE,COL_NRM_PARENTID,COL_NRM_NAME,COL_NRM_COURSE,COL_NRM_GRADE,COL_NRM_DESCRIPTION from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 18 and COL_NRM_ISKNOWLEDGE ='否' and  COL_NRM_PARENTID = '");
                    strsql2.Append(Info.Code.Replace("'", "''"));
                    strsql2.Append("' order by COL_NRM_ORDERNO");
                    DataTable dataTable2 = dataService.GetDataTable(strsql2.ToString());
                    if (dataTable2 != null)
                    {
                        foreach (DataRow drn in dataTable2.Rows)
                        {
                            TagInfo Infon = new TagInfo();
                            Infon.Code = drn["COL_NRM_CODE"].ToString();
                            Infon.ID = drn["ID"].ToString();
                            Infon.ParentCode = drn["COL_NRM_PARENTID"].ToString();
                            string strTextn = drn["COL_NRM_NAME"].ToString();

                            TreeNode noden = new TreeNode(strTextn);
                            noden.Tag = Infon;
                            noden.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Closed);
                            noden.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Open);
                            node.Nodes.Add(noden);
                        }
                    }
                }
            }

        }
        //获取栏目ID
        public static string GetNodeID(TreeNode node)
        {
            // Reads the ID from the TagInfo that InitTree stored; the root node carries no
            // TagInfo.
            TagInfo info = node.Tag as TagInfo;
            return info.ID;
        }

        public QuestionsManagerSystem.QuestionColumns Columns
        {
            set
            {
                _Columns = value;
            }
            get
            {
                return _Columns;
            }
        }

        /// <summary>
        /// The tree's own selection, which keyboard navigation also changes, unlike selectNode.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return treeCatlog.SelectedNode; }
        }

        private void treeCatlog_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectNode = e.Node;
            // There is nothing to refresh until Columns and its view have been assigned.
            if (Columns == null || Columns.View == null || Columns.View.IsDisposed) return;
            // The root has no TagInfo, so clicking it empties the question grid instead of loading
            // rows.
            TagInfo info = e.Node.Tag as TagInfo;
            if (info == null)
            {
                Columns.View.QuestionGridView.Rows.Clear();
            }
            else
            {
                if (Columns.View != null && !Columns.View.IsDisposed)
                {
                    Columns.View.RefreshView(info.Code);
                }
                // After refreshing, the view is brought forward and focus moved to its question
                // grid so input goes straight to the new rows.
                Columns.View.Activate();
                Columns.View.QuestionGridView.Focus();
                Columns.View.QuestionGridView.Select();
            }
        }
        
    }
}
