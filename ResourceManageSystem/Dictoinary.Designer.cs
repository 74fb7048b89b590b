namespace ResourceManageSystem
{
    partial class Dictoinary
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
            // 
            // Dictoinary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 405);
            this.Name = "Dictoinary";
            this.ShowInTaskbar = false;
            this.Text = "资源属性设置";
            this.Load += new System.EventHandler(this.Dictoinary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
