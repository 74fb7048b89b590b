/*
 * Uploads the questions ticked in the shared results grid. Load copies each ticked row of the
 * static DataGrid, which must be set beforehand, into the list and keeps the row in Tag; the row's
 * own Tag holds the question's database ID. Upload, for each checked item, reads the question's
 * RTF by that ID, writes it to a file, hands the file to FileCenter and marks the question
 * uploaded both in the database and in the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Common;
using UpDownCenter;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 试题上传：把试题视图中勾选的试题加入上传队列，并记为已上传
    /// </summary>
    public partial class QuestionUploadForm : Form
    {
        /// <summary>
        /// 试题视图的表格，由 QuestionsView 加载时设置
        /// </summary>
        public static DataGridView DataGrid;
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        public QuestionUploadForm()
        {
            InitializeComponent();
        }

        private void QuestionUploadForm_Load(object sender, EventArgs e)
        {
            if (DataGrid == null) return;
            foreach (DataGridViewRow row in DataGrid.Rows)
            {
                // EditedFormattedValue also counts a tick still being edited; its text is compared
                // in lower case with true.
                if (row.Cells["Choose"].EditedFormattedValue.ToString().ToLower() == "true")
                {
                    ListViewItem item = new ListViewItem(row.Cells["QuestionCode"].Value.ToString());
                    item.SubItems.Add(Convert.ToString(row.Cells["QuestionType"].Value));
                    item.SubItems.Add(Convert.ToString(row.Cells["IsUpload"].Value));
                    item.Tag = row;
                    item.Checked = true;
                    lvwQuestions.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 上传：每道试题的内容写成 RTF 文件交给 FileCenter
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (lvwQuestions.CheckedItems.Count == 0)
            {
                MessageBox.Show("没有勾选要上传的试题！");
                return;
            }
            string folder = Path.Combine(Application.StartupPath, "Questions");
            Directory.CreateDirectory(folder);
            int count = 0;
            try
            {
                FileCenter center = new FileCenter();
                foreach (ListViewItem item in lvwQuestions.CheckedItems)
                {
                    DataGridViewRow row = (DataGridViewRow)item.Tag;
                    List<IDataParameter> paras = new List<IDataParameter>();
                    paras.Add(new SqlParameter("@ID", row.Tag.ToString()));
                    // The file is named after the ID, so uploading a question again overwrites its
                    // earlier file.
                    string path = Path.Combine(folder, "Question" + row.Tag + ".rtf");
                    // Convert.ToString turns a missing or null content into an empty string, which
                    // gives an empty file.
                    File.WriteAllText(path, Convert.ToString(dataService.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where ID = @ID", paras)));
                    center.startUploader(GlobalConstants.LoginUser, path);
                    paras = new List<IDataParameter>();
                    paras.Add(new SqlParameter("@ID", row.Tag.ToString()));
                    // The flag is set only after startUploader has returned for that file.
                    dataService.ExcuteCommand("update BIZ_NRM_QUESTIONS set COL_NRM_UPLOAD = '1' where ID = @ID", paras);
                    row.Cells["IsUpload"].Value = "是";
                    count++;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop; questions handled before it stay marked, and the
                // count message and Close still follow.
                MessageBox.Show("上传失败：" + ex.Message);
            }
            MessageBox.Show("已加入上传队列的试题：" + count + " 道");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
