namespace PaperManagerSystem
{
    partial class PaperSchemaSaveWarning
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxNewName = new System.Windows.Forms.TextBox();
            this.BtnCover = new System.Windows.Forms.Button();
            this.BtnSaveAs = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "已有同名的组卷方案，覆盖它还是另存为新方案？";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Text = "新方案名称:";
            // 
            // tbxNewName
            // 
            this.tbxNewName.Location = new System.Drawing.Point(110, 52);
            this.tbxNewName.Name = "tbxNewName";
            this.tbxNewName.Size = new System.Drawing.Size(220, 20);
            this.tbxNewName.TabIndex = 0;
            // 
            // BtnCover
            // 
            this.BtnCover.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnCover.Location = new System.Drawing.Point(95, 95);
            this.BtnCover.Name = "BtnCover";
            this.BtnCover.Size = new System.Drawing.Size(75, 23);
            this.BtnCover.TabIndex = 1;
            this.BtnCover.Text = "覆盖";
            // 
            // BtnSaveAs
            // 
            this.BtnSaveAs.Location = new System.Drawing.Point(175, 95);
            this.BtnSaveAs.Name = "BtnSaveAs";
            this.BtnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.BtnSaveAs.TabIndex = 2;
            this.BtnSaveAs.Text = "另存为";
            this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(255, 95);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "取消";
            // 
            // PaperSchemaSaveWarning
            // 
            this.AcceptButton = this.BtnCover;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(355, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxNewName);
            this.Controls.Add(this.BtnCover);
            this.Controls.Add(this.BtnSaveAs);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperSchemaSaveWarning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "组卷方案已存在";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxNewName;
        private System.Windows.Forms.Button BtnCover;
        private System.Windows.Forms.Button BtnSaveAs;
        private System.Windows.Forms.Button BtnCancel;
    }
}
