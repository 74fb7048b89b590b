using System;
using System.Drawing;
using System.Windows.Forms;

namespace ePaperDemo
{
    /// <summary>
    /// 主窗口：MDI 容器，每个打开的窗口在选项卡中占一页
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip mainMenu;
        private TabControl tabWindows;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu = new MenuStrip();
            this.tabWindows = new TabControl();
            this.SuspendLayout();
            // 
            // tabWindows
            // 
            this.tabWindows.Dock = DockStyle.Top;
            this.tabWindows.Height = 24;
            this.tabWindows.Name = "tabWindows";
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.tabWindows);
            this.Controls.Add(this.mainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "教学资源管理系统";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
