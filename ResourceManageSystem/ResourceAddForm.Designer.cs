namespace ResourceManageSystem
{
    partial class ResourceAddForm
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
            this.lblTarget = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lsbFiles = new System.Windows.Forms.ListBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "目标目录：";
            // 
            // lblTarget
            // 
            this.lblTarget.AutoEllipsis = true;
            this.lblTarget.Location = new System.Drawing.Point(82, 12);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(300, 16);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Text = "资源文件：";
            // 
            // lsbFiles
            // 
            this.lsbFiles.HorizontalScrollbar = true;
            this.lsbFiles.ItemHeight = 12;
            this.lsbFiles.Location = new System.Drawing.Point(82, 36);
            this.lsbFiles.Name = "lsbFiles";
            this.lsbFiles.Size = new System.Drawing.Size(300, 112);
            this.lsbFiles.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(388, 36);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.label3 = new System.Windows.Forms.Label();
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 164);
            this.label3.Name = "label3";
            this.label3.Text = "关键字：";
            this.ResourceKey = new System.Windows.Forms.TextBox();
            this.ResourceKey.Location = new System.Drawing.Point(82, 160);
            this.ResourceKey.Name = "ResourceKey";
            this.ResourceKey.Size = new System.Drawing.Size(300, 21);
            this.ResourceKey.TabIndex = 2;
            this.label4 = new System.Windows.Forms.Label();
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 191);
            this.label4.Name = "label4";
            this.label4.Text = "资源类型：";
            this.ResourceType = new System.Windows.Forms.ComboBox();
            this.ResourceType.Location = new System.Drawing.Point(82, 187);
            this.ResourceType.Name = "ResourceType";
            this.ResourceType.Size = new System.Drawing.Size(300, 21);
            this.ResourceType.TabIndex = 3;
            this.ResourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.label5 = new System.Windows.Forms.Label();
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 218);
            this.label5.Name = "label5";
            this.label5.Text = "作者：";
            this.ResourceOwner = new System.Windows.Forms.TextBox();
            this.ResourceOwner.Location = new System.Drawing.Point(82, 214);
            this.ResourceOwner.Name = "ResourceOwner";
            this.ResourceOwner.Size = new System.Drawing.Size(300, 21);
            this.ResourceOwner.TabIndex = 4;
            this.label6 = new System.Windows.Forms.Label();
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 245);
            this.label6.Name = "label6";
            this.label6.Text = "描述：";
            this.ResourceText = new System.Windows.Forms.TextBox();
            this.ResourceText.Location = new System.Drawing.Point(82, 241);
            this.ResourceText.Name = "ResourceText";
            this.ResourceText.Size = new System.Drawing.Size(300, 21);
            this.ResourceText.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(226, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(307, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += delegate { this.Close(); };
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "选择资源文件";
            // 
            // ResourceAddForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 308);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lsbFiles);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ResourceKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ResourceType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ResourceOwner);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ResourceText);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResourceAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加资源";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lsbFiles;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox ResourceKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ResourceType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ResourceOwner;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ResourceText;
        private System.Windows.Forms.Label label6;
    }
}
