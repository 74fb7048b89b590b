namespace ePaperDemo
{
    partial class QuestionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddQuestionItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ImportQuestionItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.UploadItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.QuestionTypeItem = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.Size = new System.Drawing.Size(851, 518);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddQuestionItem,
            this.toolStripSeparator1,
            this.ImportQuestionItem,
            this.toolStripSeparator2,
            this.UploadItem,
            this.toolStripSeparator3,
            this.QuestionTypeItem});
            this.toolStrip1.Location = new System.Drawing.Point(20, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(400, 25);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddQuestionItem
            // 
            this.AddQuestionItem.Image = global::ePaperDemo.Properties.Resources.Add;
            this.AddQuestionItem.ImageTransparentColor = System.Drawing.Color.White;
            this.AddQuestionItem.Name = "AddQuestionItem";
            this.AddQuestionItem.Size = new System.Drawing.Size(75, 22);
            this.AddQuestionItem.Text = "添加试题";
            this.AddQuestionItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ImportQuestionItem
            // 
            this.ImportQuestionItem.Image = global::ePaperDemo.Properties.Resources.NewSaveOut;
            this.ImportQuestionItem.ImageTransparentColor = System.Drawing.Color.White;
            this.ImportQuestionItem.Name = "ImportQuestionItem";
            this.ImportQuestionItem.Size = new System.Drawing.Size(75, 22);
            this.ImportQuestionItem.Text = "导入试题";
            this.ImportQuestionItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // UploadItem
            // 
            this.UploadItem.Image = global::ePaperDemo.Properties.Resources.Conn;
            this.UploadItem.ImageTransparentColor = System.Drawing.Color.White;
            this.UploadItem.Name = "UploadItem";
            this.UploadItem.Size = new System.Drawing.Size(75, 22);
            this.UploadItem.Text = "试题上传";
            this.UploadItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // QuestionTypeItem
            // 
            this.QuestionTypeItem.Image = global::ePaperDemo.Properties.Resources.EVPfNfyv_7Hpb_IZFF_Zrf3_DV3tp2SZc5o9;
            this.QuestionTypeItem.ImageTransparentColor = System.Drawing.Color.White;
            this.QuestionTypeItem.Name = "QuestionTypeItem";
            this.QuestionTypeItem.Size = new System.Drawing.Size(99, 22);
            this.QuestionTypeItem.Text = "试题属性设置";
            this.QuestionTypeItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // QuestionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 518);
            this.Controls.Add(this.toolStrip1);
            this.Name = "QuestionsForm";
            this.ShowIcon = false;
            this.Text = "试题管理";
            this.Controls.SetChildIndex(this.dockPanelBase, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton AddQuestionItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ImportQuestionItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton UploadItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton QuestionTypeItem;
    }
}
