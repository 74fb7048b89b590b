/*
 * Dock pane of read-only boxes for a file's type, size, path, times and flags.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace ResourceManageSystem
{
    /// <summary>
    /// 文件属性窗格
    /// </summary>
    public partial class FileProperty : DockContent
    {
        public FileProperty()
        {
            InitializeComponent();
        }
    }
}
