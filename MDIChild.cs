/*
 * Hosts a docking panel in a form that restores its pane layout from a saved file on load and
 * writes it back to that file on close. On Load the panel's layout is suspended, and panes are
 * either rebuilt from the saved XML through ReloadContent or laid out fresh by CreateBasicLayout.
 * ShowNewForm then runs once, after layout resumes. Activation selects the linked page in an outer
 * tab control, and closing disposes that page before saving. Subclasses supply panes by overriding
 * the three virtual hooks, whose base versions do nothing or return null.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;

namespace ePaperDemo
{
    /// <summary>
    /// Base MDI child that hosts a DockPanel. Subclasses set ConfigFilename before Load and supply
    /// panes through CreateBasicLayout, ReloadContent and ShowNewForm.
    /// </summary>
    public class MDIChild : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the client area, and the arrangement of its panes is what gets saved to and loaded
        /// from ConfigFilename.
        /// </summary>
        protected DockPanel dockPanelBase;
        private TabControl tabCtrl;
        private TabPage tabPag;
        protected DockManager.ToolBarManager _toolBarManager;
        protected string ConfigFilename;
        protected DeserializeDockContent dockcontent;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
            DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
            TabGradient tabGradient1 = new TabGradient();
            DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
            DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
            TabGradient tabGradient2 = new TabGradient();
            DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
            TabGradient tabGradient3 = new TabGradient();
            DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
            TabGradient tabGradient4 = new TabGradient();
            TabGradient tabGradient5 = new TabGradient();
            DockPanelGradient dockPanelGradient4 = new DockPanelGradient();
            TabGradient tabGradient6 = new TabGradient();
            TabGradient tabGradient7 = new TabGradient();
            this.dockPanelBase = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.SuspendLayout();
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.ActiveAutoHideContent = null;
            this.dockPanelBase.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dockPanelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.ButtonFace;
            this.dockPanelBase.DockBottomPortion = 0.23D;
            this.dockPanelBase.DockLeftPortion = 0.23D;
            this.dockPanelBase.DockRightPortion = 0.23D;
            this.dockPanelBase.DockTopPortion = 0.23D;
            this.dockPanelBase.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingMdi;
            this.dockPanelBase.Location = new System.Drawing.Point(0, 0);
            this.dockPanelBase.Name = "dockPanelBase";
            this.dockPanelBase.Size = new System.Drawing.Size(558, 479);
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient2;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient4.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient4.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient4;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanelBase.Skin = dockPanelSkin1;
            this.dockPanelBase.TabIndex = 0;
            // 
            // MDIChild
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(558, 479);
            this.Controls.Add(this.dockPanelBase);
            this.DoubleBuffered = true;
            this.Name = "MDIChild";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MDIChild";
            this.Load += new System.EventHandler(this.MDIChild_Load);
            this.Activated += new System.EventHandler(this.MDIChild_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIChild_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
        System.ComponentModel.IContainer components = null;

        public MDIChild()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Load hands this delegate to LoadFromXml, so each saved pane is rebuilt through the
            // overridable ReloadContent.
            dockcontent = new DeserializeDockContent(ReloadContent);
        }

        /// <summary>
        /// TabPag can be read and written, while TabCtrl is write-only and is used just to select
        /// TabPag on activation.
        /// </summary>
        public TabPage TabPag
        {
            set { tabPag = value; }
            get { return tabPag; }
        }
        public TabControl TabCtrl
        {
            set { tabCtrl = value; }
        }

        private void MDIChild_Activated(object sender, EventArgs e)
        {
            // TabCtrl and TabPag must be assigned before the form is first activated.
            tabCtrl.SelectedTab = tabPag;
        }

        private void MDIChild_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Disposing the page also removes it from its tab control, so the outer tab strip
            // loses this window's tab before the layout is written.
            tabPag.Dispose();
            dockPanelBase.SaveAsXml(ConfigFilename);
     
        }

        private void MDIChild_Load(object sender, EventArgs e)
        {
            dockPanelBase.ActiveAutoHideContent = null;
            dockPanelBase.Parent = this;
            // Layout stays suspended while panes are loaded or created, so the panel lays out once
            // when it resumes.
            dockPanelBase.SuspendLayout(true);

            // File.Exists is false for a null or missing path, so the default layout is built
            // instead.
            if (File.Exists(ConfigFilename))
            {
                dockPanelBase.LoadFromXml(ConfigFilename, dockcontent);
            }
            else
            {
                CreateBasicLayout();
            }

            // Layout resumes for the panel and its windows, so ShowNewForm sees the final set of
            // panes whichever branch ran.
            dockPanelBase.ResumeLayout(true, true);

            // 新建表单
            ShowNewForm(sender, e);
        }
        protected virtual void ShowNewForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The base maps no persist string to any content.
        /// </summary>
        protected virtual IDockContent ReloadContent(string persistString)
        {
            return null;
        }

        protected virtual void CreateBasicLayout()
        {
        }

    }





}
