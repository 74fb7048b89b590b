/*
 * Shows the name, size and full path of the static SelectResource, then hands that path and the
 * login user to a new FileCenter's startUploader. On success it confirms and closes; on an
 * exception it shows the message and stays open.
 */
using System;
using System.Windows.Forms;
using Common;

namespace ResourceManageSystem
{
    /// <summary>
    /// 上传资源：把资源视图中选中的文件交给文件传输中心上传
    /// </summary>
    public partial class ResourceUploadForm : Form
    {
        /// <summary>
        /// The constructor reads this only once, so it must be set before the form is created.
        /// </summary>
        public static CSResource SelectResource;

        public ResourceUploadForm()
        {
            InitializeComponent();
            if (SelectResource != null)
            {
                lblName.Text = SelectResource.Name;
                lblSize.Text = SelectResource.Size;
                lblPath.Text = SelectResource.FileFullPath;
            }
            btnUpload.Enabled = SelectResource != null;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                UpDownCenter.FileCenter center = new UpDownCenter.FileCenter();
                center.startUploader(GlobalConstants.LoginUser, SelectResource.FileFullPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("上传失败：" + ex.Message, "上传资源");
                return;
            }
            MessageBox.Show("已加入上传列表！", "上传资源");
            this.Close();
        }
    }
}
