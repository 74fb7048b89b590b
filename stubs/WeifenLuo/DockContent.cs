// Stand-in for DockPanelSuite 2.x (WeifenLuo.WinFormsUI.Docking.DockContent): a form that is
// shown as a tab inside a DockPanel, or as an ordinary window until it is docked.
using System;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContent : Form, IDockContent
    {
        DockPanel dockPanel;
        TabPage page;
        string tabText, toolTipText;

        public DockContent()
        {
            Disposed += delegate
            {
                TabPage disposedPage = page;
                page = null;
                if (disposedPage != null && !disposedPage.Disposing && !disposedPage.IsDisposed) disposedPage.Dispose();
                if (dockPanel != null && !dockPanel.Disposing && !dockPanel.IsDisposed) dockPanel.CheckActiveDocument();
            };
        }

        public DockState DockState { get; private set; }
        public DockAreas DockAreas { get; set; }
        public bool CloseButtonVisible { get; set; }

        public string TabText
        {
            get { return tabText ?? Text; }
            set { tabText = value; if (page != null) page.Text = TabText; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; if (page != null) page.ToolTipText = value; }
        }

        public virtual string GetPersistString()
        {
            return GetType().ToString();
        }

        /// <summary>Puts the content on a tab of the pane for the state and shows it.</summary>
        public void Show(DockPanel dockPanel, DockState dockState)
        {
            if (page != null)
            {
                base.Hide();
                page.Controls.Remove(this);
                page.Dispose();
            }
            this.dockPanel = dockPanel;
            DockState = dockState;
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            page = new TabPage(TabText);
            page.ToolTipText = toolTipText;
            page.Controls.Add(this);
            dockPanel.Pane(dockState).TabPages.Add(page);
            dockPanel.CheckActiveDocument();
            base.Show();
        }

        /// <summary>Brings the content's tab to the front of its pane.</summary>
        public new void Activate()
        {
            if (page == null || page.Parent == null) return;
            ((TabControl)page.Parent).SelectedTab = page;
            dockPanel.CheckActiveDocument();
        }

        /// <summary>Takes the content's tab out of the panel until it is shown again.</summary>
        public new void Hide()
        {
            if (page != null && page.Parent != null) page.Parent.Controls.Remove(page);
            base.Hide();
            if (dockPanel != null) dockPanel.CheckActiveDocument();
        }
    }
}
