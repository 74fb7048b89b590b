namespace QuestionsManagerSystem
{
    partial class QuestionColumns
    {
        private System.ComponentModel.IContainer components = null;
        private CourseManagerSystem.KnowledgeCatlogManager catlogManager;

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
            this.catlogManager = new CourseManagerSystem.KnowledgeCatlogManager();
            this.SuspendLayout();
            // 
            // catlogManager
            // 
            this.catlogManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.catlogManager.Location = new System.Drawing.Point(0, 0);
            this.catlogManager.Name = "catlogManager";
            this.catlogManager.Size = new System.Drawing.Size(220, 500);
            this.catlogManager.TabIndex = 0;
            // 
            // QuestionColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 500);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.catlogManager);
            this.Name = "QuestionColumns";
            this.TabText = "试题栏目";
            this.Text = "试题栏目";
            this.ResumeLayout(false);
        }
    }
}
