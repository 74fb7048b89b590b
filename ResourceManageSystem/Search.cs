/*
 * Searches the resource root named in the ini file, including all its subfolders, for files whose
 * names contain the typed text. It shows them as large icons in the ResourceView set through
 * Viewer, reports the count and activates that view, so Viewer must be set before the first
 * search.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Common;
using WeifenLuo.WinFormsUI.Docking;

namespace ResourceManageSystem
{
    /// <summary>
    /// 搜索窗格：按文件名在资源库中查找文件，结果显示在资源视图中
    /// </summary>
    public partial class Search : DockContent
    {
        public static ListView ListView;
        public static ResourceView resourceView;
        public static ResourceView ResourceView;
        private ResourceView viewer;

        public Search()
        {
            InitializeComponent();
        }

        public ResourceView Viewer
        {
            set { viewer = value; }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string root = IniFile.IniReadValue(GlobalConstants.ConfigFile, "资源管理", "Path", Application.StartupPath);
            List<FileInfo> files = new List<FileInfo>();
            if (Directory.Exists(root))
            {
                // Blank text gives the pattern "**", which matches every file. A root that doesn't
                // exist leaves the list empty, and that empty list is still shown with a count of
                // 0.
                foreach (string file in Directory.GetFiles(root, "*" + tBoxName.Text.Trim() + "*", SearchOption.AllDirectories))
                {
                    files.Add(new FileInfo(file));
                }
            }
            viewer.RefreshThumnailView(files, ExplorerControls.ExpListView.LargeIcon);
            lblCount.Text = "找到 " + files.Count + " 个文件";
            viewer.Activate();
        }
    }
}
