/*
 * Dialog that adds resources under the selected catalog node, or the root when nothing is
 * selected. On OK, the chosen files go through ResourceView.Copy. Each path left in
 * ResourceView.TargetFileList then gets one BIZ_NRM_Resource row with the shared key, type, author
 * and description. Last, the current view refreshes. The static resourceView must be set before OK
 * is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;

namespace ResourceManageSystem
{
    /// <summary>
    /// 添加资源：把选择的文件复制到所选目录，并在 BIZ_NRM_Resource 中登记
    /// </summary>
    public partial class ResourceAddForm : Form
    {
        public static ResourceView resourceView;

        private Folder folder;
        private TreeNode node;
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        public ResourceAddForm(Folder folder)
        {
            InitializeComponent();
            this.folder = folder;
            DBProperty.LoadResourceType(ResourceType);
            ResourceOwner.Text = GlobalConstants.LoginUser;
            // Falls back to the tree's root so a target path always exists.
            node = folder.treeCatlog1.SelectedNode ?? folder.treeCatlog1.RootNode;
            lblTarget.Text = folder.treeCatlog1.GetFullPath(node);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Files are appended, so browsing again adds to the list and can repeat a file.
                lsbFiles.Items.AddRange(openFileDialog1.FileNames);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string targetPath = lblTarget.Text;
            List<string> files = new List<string>();
            foreach (string file in lsbFiles.Items) files.Add(file);
            // Any nonzero result is treated as failure, and then no rows are inserted.
            if (ResourceView.Copy(files.ToArray(), targetPath) != 0)
            {
                MessageBox.Show("文件复制失败！", "添加资源");
                return;
            }
            // With no type selected this is null, and an empty code is stored.
            DicItem type = ResourceType.SelectedItem as DicItem;
            // Reads ResourceView.TargetFileList right after the Copy call, not the chosen source
            // paths. The stored name and path therefore come from that list.
            foreach (string path in ResourceView.TargetFileList)
            {
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append("Insert into BIZ_NRM_Resource(COL_NRM_Name,COL_NRM_Key,COL_NRM_TYPE,COL_NRM_Author,COL_NRM_Description,COL_NRM_FilePath,COL_NRM_AccessTime) ");
                sqlString.Append("Values(@COL_NRM_Name,@COL_NRM_Key,@COL_NRM_TYPE,@COL_NRM_Author,@COL_NRM_Description,@COL_NRM_FilePath,@COL_NRM_AccessTime)");
                List<IDataParameter> paralist = new List<IDataParameter>();
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Name", Path.GetFileName(path)));
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Key", ResourceKey.Text));
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_TYPE", type == null ? "" : type.Code));
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Author", ResourceOwner.Text));
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Description", ResourceText.Text));
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_FilePath", path));
                // Stored as text in the current culture's date format.
                paralist.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_AccessTime", DateTime.Now.ToString()));
                dataService.ExcuteCommand(sqlString.ToString(), paralist);
            }
            // In list mode, reselecting the node reloads its contents. Otherwise the thumbnail
            // view is redrawn in its current view mode.
            if (resourceView.listView1.Visible)
            {
                folder.treeCatlog1.SelectPath(node, true);
            }
            else
            {
                resourceView.RefreshThumnailView(resourceView.expList1.View);
            }
            this.Close();
        }
    }
}
