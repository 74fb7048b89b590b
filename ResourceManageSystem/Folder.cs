/*
 * Dock pane that holds the resource catalog tree and builds it in the constructor. Setting View
 * links that view back to this pane.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace ResourceManageSystem
{
    /// <summary>
    /// 资源库：资源目录树窗格
    /// </summary>
    public partial class Folder : DockContent
    {
        private ResourceView view;

        public Folder()
        {
            InitializeComponent();
            treeCatlog1.InitCatlog();
        }

        /// <summary>
        /// 显示所选目录的资源视图；视图也由此得到它的目录树
        /// </summary>
        public ResourceView View
        {
            get { return view; }
            set
            {
                view = value;
                // Setting null throws here, because the back-link is written through the new
                // value.
                view.Folder = this;
            }
        }
    }
}
