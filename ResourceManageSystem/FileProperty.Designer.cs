namespace ResourceManageSystem
{
    partial class FileProperty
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
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "文件类型：";
            this.FileType = new System.Windows.Forms.TextBox();
            this.FileType.Location = new System.Drawing.Point(82, 12);
            this.FileType.Name = "FileType";
            this.FileType.ReadOnly = true;
            this.FileType.Size = new System.Drawing.Size(240, 21);
            this.label2 = new System.Windows.Forms.Label();
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "文件大小：";
            this.FileSize = new System.Windows.Forms.TextBox();
            this.FileSize.Location = new System.Drawing.Point(82, 39);
            this.FileSize.Name = "FileSize";
            this.FileSize.ReadOnly = true;
            this.FileSize.Size = new System.Drawing.Size(240, 21);
            this.label3 = new System.Windows.Forms.Label();
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Text = "文件路径：";
            this.FilePath = new System.Windows.Forms.TextBox();
            this.FilePath.Location = new System.Drawing.Point(82, 66);
            this.FilePath.Name = "FilePath";
            this.FilePath.ReadOnly = true;
            this.FilePath.Size = new System.Drawing.Size(240, 21);
            this.label4 = new System.Windows.Forms.Label();
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 16);
            this.label4.Name = "label4";
            this.label4.Text = "创建时间：";
            this.FileCreateTime = new System.Windows.Forms.TextBox();
            this.FileCreateTime.Location = new System.Drawing.Point(412, 12);
            this.FileCreateTime.Name = "FileCreateTime";
            this.FileCreateTime.ReadOnly = true;
            this.FileCreateTime.Size = new System.Drawing.Size(240, 21);
            this.label5 = new System.Windows.Forms.Label();
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(342, 43);
            this.label5.Name = "label5";
            this.label5.Text = "访问时间：";
            this.FileAccessTime = new System.Windows.Forms.TextBox();
            this.FileAccessTime.Location = new System.Drawing.Point(412, 39);
            this.FileAccessTime.Name = "FileAccessTime";
            this.FileAccessTime.ReadOnly = true;
            this.FileAccessTime.Size = new System.Drawing.Size(240, 21);
            this.label6 = new System.Windows.Forms.Label();
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(342, 70);
            this.label6.Name = "label6";
            this.label6.Text = "修改时间：";
            this.FileModifyTime = new System.Windows.Forms.TextBox();
            this.FileModifyTime.Location = new System.Drawing.Point(412, 66);
            this.FileModifyTime.Name = "FileModifyTime";
            this.FileModifyTime.ReadOnly = true;
            this.FileModifyTime.Size = new System.Drawing.Size(240, 21);
            this.cBoxHide = new System.Windows.Forms.CheckBox();
            this.cBoxHide.AutoCheck = false;
            this.cBoxHide.AutoSize = true;
            this.cBoxHide.Location = new System.Drawing.Point(82, 93);
            this.cBoxHide.Name = "cBoxHide";
            this.cBoxHide.Text = "隐藏";
            this.cBoxReadOnly = new System.Windows.Forms.CheckBox();
            this.cBoxReadOnly.AutoCheck = false;
            this.cBoxReadOnly.AutoSize = true;
            this.cBoxReadOnly.Location = new System.Drawing.Point(162, 93);
            this.cBoxReadOnly.Name = "cBoxReadOnly";
            this.cBoxReadOnly.Text = "只读";
            // 
            // FileProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(680, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FileType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FileSize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FilePath);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FileCreateTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.FileAccessTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.FileModifyTime);
            this.Controls.Add(this.cBoxHide);
            this.Controls.Add(this.cBoxReadOnly);
            this.Name = "FileProperty";
            this.TabText = "文件属性";
            this.Text = "文件属性";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox FileType;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox FileSize;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox FilePath;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox FileCreateTime;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox FileAccessTime;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox FileModifyTime;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.CheckBox cBoxHide;
        public System.Windows.Forms.CheckBox cBoxReadOnly;
    }
}
