/*
 * The main MDI window. Each menu item opens one child window type and keeps it in the item's Tag,
 * so a second click activates the same window instead of making another. Each child gets its own
 * tab page plus a reference to the tab control, and picking a tab activates the child that owns
 * the page. The tab strip is only 24 pixels high, so it shows just the headers above the maximized
 * children.
 */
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
        public static new MainForm ParentForm;
        public static ResourceForm PrevResourseForm;
        private MenuStrip mainMenu;
        private TabControl tabWindows;
        private ToolStripMenuItem knowledgeMenu;
        public ToolStripMenuItem resoureMgrMenu;
        private ToolStripMenuItem paperMenu;
        private ToolStripMenuItem questionMenu;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu = new MenuStrip();
            this.tabWindows = new TabControl();
            this.knowledgeMenu = new ToolStripMenuItem();
            this.resoureMgrMenu = new ToolStripMenuItem();
            this.paperMenu = new ToolStripMenuItem();
            this.questionMenu = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.Add(this.knowledgeMenu);
            this.mainMenu.Items.Add(this.resoureMgrMenu);
            this.mainMenu.Items.Add(this.paperMenu);
            this.mainMenu.Items.Add(this.questionMenu);
            this.mainMenu.Name = "mainMenu";
            // 
            // knowledgeMenu
            // 
            this.knowledgeMenu.Name = "knowledgeMenu";
            this.knowledgeMenu.Text = "栏目及知识点管理";
            this.knowledgeMenu.Click += new EventHandler(this.knowledgeMenu_Click);
            // 
            // resoureMgrMenu
            // 
            this.resoureMgrMenu.Name = "resoureMgrMenu";
            this.resoureMgrMenu.Text = "资源管理";
            this.resoureMgrMenu.Click += new EventHandler(this.resoureMgrMenu_Click);
            // 
            // paperMenu
            // 
            this.paperMenu.Name = "paperMenu";
            this.paperMenu.Text = "试卷管理";
            this.paperMenu.Click += new EventHandler(this.paperMenu_Click);
            // 
            // questionMenu
            // 
            this.questionMenu.Name = "questionMenu";
            this.questionMenu.Text = "试题管理";
            this.questionMenu.Click += new EventHandler(this.questionMenu_Click);
            // 
            // tabWindows
            // 
            this.tabWindows.Dock = DockStyle.Top;
            this.tabWindows.Height = 24;
            this.tabWindows.Name = "tabWindows";
            this.tabWindows.SelectedIndexChanged += new EventHandler(this.tabWindows_SelectedIndexChanged);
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

        private void knowledgeMenu_Click(object sender, EventArgs e)
        {
            ShowWindow(typeof(KnowledgeForm), "栏目及知识点管理", knowledgeMenu);
        }

        private void resoureMgrMenu_Click(object sender, EventArgs e)
        {
            ShowWindow(typeof(ResourceForm), "资源管理", resoureMgrMenu);
        }

        private void paperMenu_Click(object sender, EventArgs e)
        {
            ShowWindow(typeof(PapersForm), "试卷管理", paperMenu);
        }

        private void questionMenu_Click(object sender, EventArgs e)
        {
            ShowWindow(typeof(QuestionsForm), "试题管理", questionMenu);
        }

        /// <summary>
        /// 打开菜单命令的窗口（已打开时激活它），并为它在选项卡中添加一页
        /// </summary>
        public void ShowWindow(Type formType, string caption, ToolStripMenuItem menu)
        {
            // 按视图布局重开的资源窗口：旧窗口已释放，它的选项卡页还在
            if (PrevResourseForm != null)
            {
                // Disposing the page removes its tab, and clearing the field makes this happen
                // only once.
                PrevResourseForm.TabPag.Dispose();
                PrevResourseForm = null;
            }
            MDIChild child = menu.Tag as MDIChild;
            // A closed child is disposed, so its menu falls through and gets a new window below.
            if (child != null && !child.IsDisposed)
            {
                child.Activate();
                return;
            }
            // formType must have a parameterless constructor and derive from MDIChild, or the cast
            // throws.
            child = (MDIChild)Activator.CreateInstance(formType);
            menu.Tag = child;
            TabPage page = new TabPage(caption);
            tabWindows.TabPages.Add(page);
            child.Text = caption;
            child.MdiParent = this;
            child.TabCtrl = tabWindows;
            child.TabPag = page;
            child.WindowState = FormWindowState.Maximized;
            child.Show();
        }

        private void tabWindows_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Form form in MdiChildren)
            {
                // Every MDI child is cast to MDIChild, so any other form type opened in this
                // container throws here.
                if (((MDIChild)form).TabPag == tabWindows.SelectedTab) form.Activate();
            }
        }
    }
}
