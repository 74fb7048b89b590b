namespace Cyroto.Service
{
    partial class FormUpdateFile
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_EscEnter = new System.Windows.Forms.Button();
            this.groupBox_Window = new System.Windows.Forms.GroupBox();
            this.richTextBox_File = new System.Windows.Forms.RichTextBox();
            this.groupBox_Window.SuspendLayout();
            this.SuspendLayout();

            // 
            // button_EscEnter
            // 
            this.button_EscEnter.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_EscEnter.Location = new System.Drawing.Point(444, 342);
            this.button_EscEnter.Name = "button_EscEnter";
            this.button_EscEnter.Size = new System.Drawing.Size(33, 23);
            this.button_EscEnter.TabIndex = 0;
            this.button_EscEnter.Text = "button";
            this.button_EscEnter.UseVisualStyleBackColor = true;
            this.button_EscEnter.Click += new System.EventHandler(this.button_EscEnter_Click);
            // 
            // groupBox_Window
            // 
            this.groupBox_Window.Controls.Add(this.richTextBox_File);
            this.groupBox_Window.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Window.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Window.Name = "groupBox_Window";
            this.groupBox_Window.Size = new System.Drawing.Size(503, 275);
            this.groupBox_Window.TabIndex = 1;
            this.groupBox_Window.TabStop = false;
            // 
            // richTextBox_File
            // 
            this.richTextBox_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_File.Location = new System.Drawing.Point(3, 17);
            this.richTextBox_File.Name = "richTextBox_File";
            this.richTextBox_File.Size = new System.Drawing.Size(497, 255);
            this.richTextBox_File.TabIndex = 0;
            this.richTextBox_File.Text = "";
            // 
            // FormUpdateFile
            // 
            this.AcceptButton = this.button_EscEnter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_EscEnter;
            this.ClientSize = new System.Drawing.Size(503, 275);
            this.Controls.Add(this.groupBox_Window);
            this.Controls.Add(this.button_EscEnter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUpdateFile";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更改信息";
            this.Load += new System.EventHandler(this.FormUpdateFile_Load);
            this.groupBox_Window.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 退出
        /// </summary>
        private System.Windows.Forms.Button button_EscEnter;
        /// <summary>
        /// 窗体
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Window;
        /// <summary>
        /// 文件
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_File;
    }
}
