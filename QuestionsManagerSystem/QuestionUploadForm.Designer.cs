namespace QuestionsManagerSystem
{
    partial class QuestionUploadForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvwQuestions = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colUpload = new System.Windows.Forms.ColumnHeader();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwQuestions
            // 
            this.lvwQuestions.CheckBoxes = true;
            this.lvwQuestions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colType,
            this.colUpload});
            this.lvwQuestions.FullRowSelect = true;
            this.lvwQuestions.Location = new System.Drawing.Point(12, 12);
            this.lvwQuestions.Name = "lvwQuestions";
            this.lvwQuestions.Size = new System.Drawing.Size(440, 260);
            this.lvwQuestions.TabIndex = 0;
            this.lvwQuestions.View = System.Windows.Forms.View.Details;
            // 
            // colNumber
            // 
            this.colNumber.Text = "试题编号";
            this.colNumber.Width = 200;
            // 
            // colType
            // 
            this.colType.Text = "题型";
            this.colType.Width = 120;
            // 
            // colUpload
            // 
            this.colUpload.Text = "是否上传";
            this.colUpload.Width = 80;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(296, 282);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 23);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(377, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // QuestionUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 316);
            this.Controls.Add(this.lvwQuestions);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuestionUploadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "试题上传";
            this.Load += new System.EventHandler(this.QuestionUploadForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvwQuestions;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colUpload;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnCancel;
    }
}
