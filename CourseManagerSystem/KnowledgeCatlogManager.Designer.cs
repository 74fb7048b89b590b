namespace CourseManagerSystem
{
    partial class KnowledgeCatlogManager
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
            // treeCatlog
            // 
            this.treeCatlog.HideSelection = false;
            this.treeCatlog.LineColor = System.Drawing.Color.Black;
            this.treeCatlog.ShowLines = false;
            this.treeCatlog.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCatlog_NodeMouseClick);
            // 
            // KnowledgeCatlogManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "KnowledgeCatlogManager";
            this.Load += new System.EventHandler(this.KnowledgeCatlogManager_Load);
            this.ResumeLayout(false);
        }
    }
}
