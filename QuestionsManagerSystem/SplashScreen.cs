using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// Single splash window shown while the caller works.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen SplashScreenForm;
        private static Thread SplashScreenThread;
        private static Color TransparentKey;
        private ProgressBar progressBar1;
        #region 属性
        public Color SetTransparentKey
        {
            get
            {
                return TransparentKey;
            }
            set
            {
                TransparentKey = value;
                // Color.Empty is stored but leaves the form's transparency key unchanged.
                if (value != Color.Empty)
                    base.TransparencyKey = SetTransparentKey;
            }
        }

        /// <summary>
        /// Built lazily on first access.
        /// </summary>
        public static SplashScreen Current
        {
            get
            {
                if (SplashScreenForm == null)
                    SplashScreenForm = new SplashScreen();
                return SplashScreenForm;
            }
        }
        #endregion
        #region 启动定义方法
        public void ShowSplashScreen()
        {
            // Shown on the caller's thread: a window thread of its own could be closed before it
            // had made the window, and under Mono it holds up the clipboard the import works with.
            Show();
            Refresh();
        }
        public void CloseSplashScreen()
        {
            if (SplashScreenForm != null)
            {
                // A close from another thread is marshalled onto the window's thread.
                if (this.InvokeRequired)
                {
                    CloseSplash cs = new CloseSplash(HideSplash);
                    this.Invoke(cs);
                }
                else
                    HideSplash();
            }
        }

        public SplashScreen()
        {
            InitializeComponent();
            base.TopMost = true;
        }

        private static void ShowForm()
        {
            Application.Run(SplashScreenForm);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(556, 12);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // SplashScreen
            // 
            this.ClientSize = new System.Drawing.Size(556, 12);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例学院资源管理系统";
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.ResumeLayout(false);

        }
        private delegate void CloseSplash();

        private void SplashScreen_Load(object sender, EventArgs e)
        {

        }

        #endregion
        #region 设置处理方法
        private void HideSplash()
        {
            // Clearing the static lets Current build a fresh form later.
            SplashScreenForm = null;
            Dispose();
        }

        #endregion
    }
}
