/*
 * A dockable pane holding a catalog tree: the constructor gives the tree a back-reference to this
 * pane, and SelectedNode and InitCatlog pass straight through to it.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 试题栏目：栏目树，单击栏目在试题视图中列出它的试题
    /// </summary>
    public partial class QuestionColumns : DockContent
    {
        private QuestionsView _View;

        public QuestionColumns()
        {
            InitializeComponent();
            // Needs InitializeComponent first, which creates catlogManager.
            catlogManager.Columns = this;
        }

        public QuestionsView View
        {
            get { return _View; }
            set { _View = value; }
        }

        public TreeNode SelectedNode
        {
            get { return catlogManager.SelectedNode; }
        }

        public void InitCatlog()
        {
            catlogManager.InitCatlog();
        }
    }
}
