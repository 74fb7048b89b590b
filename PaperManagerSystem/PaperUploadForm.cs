/*
 * Lists the papers selected in the static PaperView by name. On upload, it writes each paper's
 * stored bytes to a .doc file beside the executable, queues the file with FileCenter, flags the
 * record as uploaded in the database and marks the matching grid row. PaperView must be set before
 * this form loads. Any exception stops the loop and reports failure, but papers handled before it
 * stay queued and flagged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Common;
using UpDownCenter;

namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷上传：把视图中勾选的试卷文件交给文件传输列表上传，并记为已上传
    /// </summary>
    public partial class PaperUploadForm : Form
    {
        /// <summary>
        /// 打开的试卷视图，由视图载入时设置
        /// </summary>
        public static PaperView PaperView;

        /// <summary>
        /// Connection settings are taken from GlobalConstants when the form is created.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        public PaperUploadForm()
        {
            InitializeComponent();
        }

        private void PaperUploadForm_Load(object sender, EventArgs e)
        {
            // Each selected ID is queried on its own. The paper name becomes the item text, and
            // the ID is kept in Tag for the upload step.
            foreach (string id in PaperView.GetSelectPaperNum())
            {
                List<IDataParameter> parms = new List<IDataParameter>();
                parms.Add(new SqlParameter("@ID", id));
                ListViewItem item = new ListViewItem(Convert.ToString(dataService.ExcuteScalar("select COL_NRM_PAPERNAME from BIZ_NRM_PAPER where ID = @ID", parms)));
                item.Tag = id;
                lvwPapers.Items.Add(item);
            }
        }

        /// <summary>
        /// 每份试卷写成 Paper＜编号＞.doc 后排入上传列表
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            // The list holds only what was selected when the form loaded, so an empty list means
            // nothing was selected.
            if (lvwPapers.Items.Count == 0)
            {
                MessageBox.Show("没有勾选要上传的试卷！");
                return;
            }
            try
            {
                FileCenter center = new FileCenter();
                foreach (ListViewItem item in lvwPapers.Items)
                {
                    string id = item.Tag.ToString();
                    List<IDataParameter> parms = new List<IDataParameter>();
                    parms.Add(new SqlParameter("@ID", id));
                    byte[] bytes = (byte[])dataService.ExcuteScalar("select COL_NRM_PAPERINFO from BIZ_NRM_PAPER where ID = @ID", parms);
                    // For an ID of 12 the file is Paper12.doc in the startup folder. WriteAllBytes
                    // overwrites any existing file with that name.
                    string fileName = Application.StartupPath + @"\Paper" + id + ".doc";
                    File.WriteAllBytes(fileName, bytes);
                    center.startUploader(GlobalConstants.LoginUser, fileName);

                    parms = new List<IDataParameter>();
                    parms.Add(new SqlParameter("@ID", id));
                    dataService.ExcuteCommand("update BIZ_NRM_PAPER set COL_NRM_UPLOAD = '1' where ID = @ID", parms);
                    foreach (DataGridViewRow row in PaperView.dgvInfo.Rows)
                    {
                        // Grid rows are matched through their Tag, which holds the paper ID.
                        if (row.Tag.ToString() == id) row.Cells["Ispass"].Value = "是";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("试卷上传失败：" + ex.Message);
                return;
            }
            // Reached only when every listed paper was processed without an exception.
            MessageBox.Show("试卷已加入上传列表！");
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
