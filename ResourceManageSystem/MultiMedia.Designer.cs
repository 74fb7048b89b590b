namespace ResourceManageSystem
{
    partial class MultiMedia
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
            this.viewer1 = new ResourceManageSystem.ImageViewer();
            this.mediaPlayer1 = new MediaPlayer.MediaPlayer();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer1.Name = "viewer1";
            // 
            // mediaPlayer1
            // 
            this.mediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediaPlayer1.Name = "mediaPlayer1";
            // 
            // MultiMedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 420);
            this.Controls.Add(this.mediaPlayer1);
            this.Controls.Add(this.viewer1);
            this.Name = "MultiMedia";
            this.TabText = "多媒体";
            this.Text = "多媒体";
            this.ResumeLayout(false);
        }

        public ImageViewer viewer1;
        public MediaPlayer.MediaPlayer mediaPlayer1;
    }
}
