namespace Cyroto.Service {
    partial class UpDownLoaderUI {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null; 

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.ProgressBar_Main = new System.Windows.Forms.ProgressBar();
            this.ProgressBar_Sub = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Tip = new System.Windows.Forms.Label();
            this.button_Find = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label(); 
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ProgressBar_Main
            // 
            this.ProgressBar_Main.Location = new System.Drawing.Point(122, 20);
            this.ProgressBar_Main.Name = "ProgressBar_Main";
            this.ProgressBar_Main.Size = new System.Drawing.Size(359, 23);
            this.ProgressBar_Main.TabIndex = 1;

            // 
            // ProgressBar_Sub
            // 
            this.ProgressBar_Sub.Location = new System.Drawing.Point(122, 49);
            this.ProgressBar_Sub.Name = "ProgressBar_Sub";
            this.ProgressBar_Sub.Size = new System.Drawing.Size(359, 23);
            this.ProgressBar_Sub.TabIndex = 2;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(429, 160);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(58, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "关闭(&C)";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(365, 160);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(58, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "开始(&S)";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_Tip
            // 
            this.label_Tip.AutoSize = true;
            this.label_Tip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Tip.ForeColor = System.Drawing.Color.Blue;
            this.label_Tip.Location = new System.Drawing.Point(10, 163);
            this.label_Tip.Name = "label_Tip";
            this.label_Tip.Size = new System.Drawing.Size(119, 14);
            this.label_Tip.TabIndex = 5;
            this.label_Tip.Text = "点击确定开始工作";
            // 
            // button_Find
            // 
            this.button_Find.Location = new System.Drawing.Point(254, 160);
            this.button_Find.Name = "button_Find";
            this.button_Find.Size = new System.Drawing.Size(105, 23);
            this.button_Find.TabIndex = 6;
            this.button_Find.Text = "查看更改信息(&F)";
            this.button_Find.UseVisualStyleBackColor = true;
            this.button_Find.Click += new System.EventHandler(this.button_Find_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.ProgressBar_Main);
            this.groupBox1.Controls.Add(this.ProgressBar_Sub);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 143);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false; 
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(122, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 45);
            this.label1.TabIndex = 6;
            this.label1.Text = "如果数据量过大，建议分成多次上传或下载";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::UpDownLoader.Properties.Resources.UpDownImagePublic;
            this.pictureBox1.Location = new System.Drawing.Point(7, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(109, 110);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false; 
            // 
            // UpDownLoaderUI
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(503, 190);
            this.Controls.Add(this.label_Tip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Find);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpDownLoaderUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上传下载";
            this.Load += new System.EventHandler(this.UpDownLoaderUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpDownLoaderUI_FormClosed);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        } 
        #endregion

        private System.Windows.Forms.ProgressBar ProgressBar_Main;
        private System.Windows.Forms.ProgressBar ProgressBar_Sub;
        private System.Windows.Forms.Label label_Tip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.Button button_OK;
        public System.Windows.Forms.Button button_Find;
    }
}
