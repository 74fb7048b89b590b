/*
 * Dockable pane that hosts the column tree and links it both ways: the constructor gives the tree
 * a reference back to this pane, and setting View gives the view the same reference.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷栏目：停靠窗格中的试卷栏目树，单击栏目时试卷视图列出它的试卷
    /// </summary>
    public partial class PaperColumns : DockContent
    {
        private PaperView _View;

        public PaperColumns()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates catlog.
            catlog.Columns = this;
        }

        /// <summary>
        /// 列出试卷的视图；视图删除试卷后按本窗格选中的栏目刷新
        /// </summary>
        public PaperView View
        {
            get { return _View; }
            set
            {
                _View = value;
                // The setter dereferences value, so assigning null throws here.
                _View.Columns = this;
            }
        }

        public TreeNode SelectedNode
        {
            get { return catlog.SelectedNode; }
        }

        public void InitCatlog()
        {
            catlog.InitCatlog();
        }
    }
}
