namespace PaperManagerSystem
{
    partial class PaperColumns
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.catlog = new PaperManagerSystem.PaperCatlogManager();
            this.SuspendLayout();
            // 
            // catlog
            // 
            this.catlog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.catlog.Location = new System.Drawing.Point(0, 0);
            this.catlog.Name = "catlog";
            this.catlog.Size = new System.Drawing.Size(220, 456);
            this.catlog.TabIndex = 0;
            // 
            // PaperColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 456);
            this.Controls.Add(this.catlog);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PaperColumns";
            this.ShowIcon = false;
            this.TabText = "试卷栏目";
            this.Text = "试卷栏目";
            this.ToolTipText = "试卷栏目";
            this.ResumeLayout(false);
        }

        #endregion

        private PaperCatlogManager catlog;
    }
}
