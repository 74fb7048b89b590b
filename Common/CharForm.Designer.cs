namespace Common
{
    partial class CharForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Submit;
        private System.Windows.Forms.TabControl MainTab;
        private System.Windows.Forms.TabPage tabPageBD;
        private System.Windows.Forms.TabPage tabPageTS;
        private System.Windows.Forms.TabPage tabPageSX;
        private System.Windows.Forms.TabPage tabPageDW;
        private System.Windows.Forms.TabPage tabPageSZ;
        private System.Windows.Forms.TabPage tabPagePY;
        private System.Windows.Forms.Label txtInfo;
        private System.Windows.Forms.ListView MainlistView;

        [System.ComponentModel.Category("Action")]
        public event SpecialCharAction SpecialCharExcute
        {
            add
            {
                Events.AddHandler(SpecialCharObj, value);
            }
            remove
            {
                Events.RemoveHandler(SpecialCharObj, value);
            }
        }

        protected virtual void OnSpecialCharExcute(object sender, SpecialCharActionArgs e)
        {
            SpecialCharAction handler = Events[SpecialCharObj] as SpecialCharAction;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.MainTab = new System.Windows.Forms.TabControl();
            this.tabPageBD = new System.Windows.Forms.TabPage();
            this.tabPageTS = new System.Windows.Forms.TabPage();
            this.tabPageSX = new System.Windows.Forms.TabPage();
            this.tabPageDW = new System.Windows.Forms.TabPage();
            this.tabPageSZ = new System.Windows.Forms.TabPage();
            this.tabPagePY = new System.Windows.Forms.TabPage();
            this.txtInfo = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Submit = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.MainTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.MainTab);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtInfo);
            this.splitContainer1.Panel2.Controls.Add(this.btn_Cancel);
            this.splitContainer1.Panel2.Controls.Add(this.btn_Submit);
            this.splitContainer1.Size = new System.Drawing.Size(506, 405);
            this.splitContainer1.SplitterDistance = 387;
            this.splitContainer1.TabIndex = 0;
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.tabPageBD);
            this.MainTab.Controls.Add(this.tabPageTS);
            this.MainTab.Controls.Add(this.tabPageSX);
            this.MainTab.Controls.Add(this.tabPageDW);
            this.MainTab.Controls.Add(this.tabPageSZ);
            this.MainTab.Controls.Add(this.tabPagePY);
            this.MainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTab.Location = new System.Drawing.Point(0, 0);
            this.MainTab.Multiline = true;
            this.MainTab.Name = "MainTab";
            this.MainTab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MainTab.SelectedIndex = 0;
            this.MainTab.Size = new System.Drawing.Size(387, 405);
            this.MainTab.TabIndex = 0;
            this.MainTab.SelectedIndexChanged += new System.EventHandler(this.MainTab_SelectedIndexChanged);
            // 
            // tabPageBD
            // 
            this.tabPageBD.Location = new System.Drawing.Point(4, 21);
            this.tabPageBD.Name = "tabPageBD";
            this.tabPageBD.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBD.Size = new System.Drawing.Size(379, 380);
            this.tabPageBD.TabIndex = 0;
            this.tabPageBD.Tag = "BDFH";
            this.tabPageBD.Text = "标点符号";
            this.tabPageBD.UseVisualStyleBackColor = true;
            // 
            // tabPageTS
            // 
            this.tabPageTS.Location = new System.Drawing.Point(4, 21);
            this.tabPageTS.Name = "tabPageTS";
            this.tabPageTS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTS.Size = new System.Drawing.Size(379, 380);
            this.tabPageTS.TabIndex = 1;
            this.tabPageTS.Tag = "TSFH";
            this.tabPageTS.Text = "特殊符号";
            this.tabPageTS.UseVisualStyleBackColor = true;
            // 
            // tabPageSX
            // 
            this.tabPageSX.Location = new System.Drawing.Point(4, 21);
            this.tabPageSX.Name = "tabPageSX";
            this.tabPageSX.Size = new System.Drawing.Size(379, 380);
            this.tabPageSX.TabIndex = 2;
            this.tabPageSX.Tag = "SXFH";
            this.tabPageSX.Text = "数学符号";
            this.tabPageSX.UseVisualStyleBackColor = true;
            // 
            // tabPageDW
            // 
            this.tabPageDW.Location = new System.Drawing.Point(4, 21);
            this.tabPageDW.Name = "tabPageDW";
            this.tabPageDW.Size = new System.Drawing.Size(379, 380);
            this.tabPageDW.TabIndex = 3;
            this.tabPageDW.Tag = "DWFH";
            this.tabPageDW.Text = "单位符号";
            this.tabPageDW.UseVisualStyleBackColor = true;
            // 
            // tabPageSZ
            // 
            this.tabPageSZ.Location = new System.Drawing.Point(4, 21);
            this.tabPageSZ.Name = "tabPageSZ";
            this.tabPageSZ.Size = new System.Drawing.Size(379, 380);
            this.tabPageSZ.TabIndex = 5;
            this.tabPageSZ.Tag = "SZFH";
            this.tabPageSZ.Text = "数字符号";
            this.tabPageSZ.UseVisualStyleBackColor = true;
            // 
            // tabPagePY
            // 
            this.tabPagePY.Location = new System.Drawing.Point(4, 21);
            this.tabPagePY.Name = "tabPagePY";
            this.tabPagePY.Size = new System.Drawing.Size(379, 380);
            this.tabPagePY.TabIndex = 6;
            this.tabPagePY.Tag = "PYFH";
            this.tabPagePY.Text = "拼音符号";
            this.tabPagePY.UseVisualStyleBackColor = true;
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtInfo.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInfo.Location = new System.Drawing.Point(14, 103);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(88, 85);
            this.txtInfo.TabIndex = 3;
            this.txtInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(14, 54);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(88, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Submit
            // 
            this.btn_Submit.Location = new System.Drawing.Point(14, 12);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(88, 23);
            this.btn_Submit.TabIndex = 0;
            this.btn_Submit.Text = "确定";
            this.btn_Submit.UseVisualStyleBackColor = true;
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // CharForm
            // 
            this.AcceptButton = this.btn_Submit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(506, 405);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.Name = "CharForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "特殊字符输入框";
            this.Load += new System.EventHandler(this.CharForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.MainTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
