namespace PaperManagerSystem
{
    partial class PaperSaveDataBase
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
            this.tbxPaperName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPaperBar = new System.Windows.Forms.TextBox();
            this.BtnSelectBar = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "试卷名称:";
            // 
            // tbxPaperName
            // 
            this.tbxPaperName.Location = new System.Drawing.Point(90, 20);
            this.tbxPaperName.Name = "tbxPaperName";
            this.tbxPaperName.Size = new System.Drawing.Size(250, 20);
            this.tbxPaperName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "所属栏目:";
            // 
            // tbxPaperBar
            // 
            this.tbxPaperBar.Location = new System.Drawing.Point(90, 55);
            this.tbxPaperBar.Name = "tbxPaperBar";
            this.tbxPaperBar.ReadOnly = true;
            this.tbxPaperBar.Size = new System.Drawing.Size(170, 20);
            this.tbxPaperBar.TabIndex = 1;
            // 
            // BtnSelectBar
            // 
            this.BtnSelectBar.Location = new System.Drawing.Point(265, 53);
            this.BtnSelectBar.Name = "BtnSelectBar";
            this.BtnSelectBar.Size = new System.Drawing.Size(75, 23);
            this.BtnSelectBar.TabIndex = 2;
            this.BtnSelectBar.Text = "选择栏目";
            this.BtnSelectBar.Click += new System.EventHandler(this.BtnSelectBar_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(184, 100);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(75, 23);
            this.BtnSave.TabIndex = 3;
            this.BtnSave.Text = "保存";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(265, 100);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "取消";
            // 
            // PaperSaveDataBase
            // 
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(365, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxPaperName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxPaperBar);
            this.Controls.Add(this.BtnSelectBar);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperSaveDataBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存试卷";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxPaperName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxPaperBar;
        private System.Windows.Forms.Button BtnSelectBar;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnCancel;
    }
}
