namespace ResourceManageSystem
{
    partial class Folder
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
            this.treeCatlog1 = new ResourceManageSystem.ResourceCatlogManager(this);
            this.SuspendLayout();
            // 
            // treeCatlog1
            // 
            this.treeCatlog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCatlog1.Name = "treeCatlog1";
            this.treeCatlog1.TabIndex = 0;
            // 
            // Folder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 446);
            this.Controls.Add(this.treeCatlog1);
            this.Name = "Folder";
            this.TabText = "资源库";
            this.Text = "资源库";
            this.ResumeLayout(false);
        }

        public ResourceCatlogManager treeCatlog1;
    }
}
