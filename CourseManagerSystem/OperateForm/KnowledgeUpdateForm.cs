/*
 * Builds a fixed-size rename dialog in code, where OK and Cancel set DialogResult and answer Enter
 * and Esc; callers then read the new name from tbxNewKnowName.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CourseManagerSystem.OperateForm
{
    /// <summary>
    /// 修改知识点名称的对话框
    /// </summary>
    public class KnowledgeUpdateForm : Form
    {
        public TextBox tbxNewKnowName;
        private Label label1;
        private Button btnOK;
        private Button btnCancel;

        public KnowledgeUpdateForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbxNewKnowName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Text = "新名称:";
            // 
            // tbxNewKnowName
            // 
            this.tbxNewKnowName.Location = new Point(70, 16);
            this.tbxNewKnowName.Name = "tbxNewKnowName";
            this.tbxNewKnowName.Size = new Size(220, 21);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(134, 52);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(215, 52);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // KnowledgeUpdateForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 88);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxNewKnowName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KnowledgeUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改知识点";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
