// Stand-in for DockPanelSuite 2.x (WeifenLuo.WinFormsUI.Docking.DockPanel): the members the
// project calls. Contents are laid out by DockState: documents as tabs in the middle, the
// DockLeft/DockRight/DockBottom panes beside them sized by the Dock*Portion values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Lays out DockContent forms as tab pages of four TabControls, one per DockState, unlike
    /// DockPanelSuite's own panes. There are no floating, top-docked, auto-hide or hidden states,
    /// and no dragging or splitters.
    /// </summary>
    public enum DockState { Unknown, Document, DockLeft, DockRight, DockBottom }

    public enum DocumentStyle { DockingMdi }

    [Flags]
    public enum DockAreas { Document = 32 }

    public interface IDockContent
    {
    }

    public delegate IDockContent DeserializeDockContent(string persistString);

    public class DockPanel : Control
    {
        readonly Dictionary<DockState, TabControl> panes = new Dictionary<DockState, TabControl>();
        IDockContent activeDocument;

        public DockPanel()
        {
            SuspendLayout();
            foreach (DockState state in new[] { DockState.Document, DockState.DockLeft, DockState.DockRight, DockState.DockBottom })
            {
                TabControl pane = new TabControl();
                pane.Visible = false;
                pane.SelectedIndexChanged += delegate { CheckActiveDocument(); };
                panes[state] = pane;
                Controls.Add(pane);
            }
            DockLeftPortion = DockRightPortion = DockTopPortion = DockBottomPortion = 0.25;
            ResumeLayout(false);
        }

        /// <summary>
        /// These are only stored: unlike DockPanelSuite, nothing here auto-hides, and the back
        /// colour and skin are never drawn.
        /// </summary>
        public IDockContent ActiveAutoHideContent { get; set; }
        public Color DockBackColor { get; set; }
        public double DockBottomPortion { get; set; }
        public double DockLeftPortion { get; set; }
        public double DockRightPortion { get; set; }
        /// <summary>
        /// Stored but unused, since there is no top pane.
        /// </summary>
        public double DockTopPortion { get; set; }
        public DocumentStyle DocumentStyle { get; set; }
        public DockPanelSkin Skin { get; set; }

        public event EventHandler ActiveDocumentChanged;

        /// <summary>The document on the selected document tab.</summary>
        public IDockContent ActiveDocument
        {
            get { return Content(Selected(panes[DockState.Document])); }
        }

        /// <summary>
        /// allWindows is ignored and only this control is suspended, unlike DockPanelSuite, which
        /// also suspends its other windows.
        /// </summary>
        public void SuspendLayout(bool allWindows)
        {
            SuspendLayout();
        }

        public void ResumeLayout(bool performLayout, bool allWindows)
        {
            ResumeLayout(performLayout);
        }

        internal TabControl Pane(DockState state)
        {
            return panes[state];
        }

        internal void CheckActiveDocument()
        {
            foreach (TabControl pane in panes.Values) pane.Visible = pane.TabCount > 0;
            LayoutPanes();
            if (ActiveDocument == activeDocument) return;
            activeDocument = ActiveDocument;
            if (ActiveDocumentChanged != null) ActiveDocumentChanged(this, EventArgs.Empty);
        }

        /// <summary>The selected tab; Mono's TabControl may keep an index past the last tab after one is removed.</summary>
        static TabPage Selected(TabControl pane)
        {
            return pane.SelectedIndex >= 0 && pane.SelectedIndex < pane.TabCount ? pane.TabPages[pane.SelectedIndex] : null;
        }

        static DockContent Content(TabPage page)
        {
            return page == null || page.Controls.Count == 0 ? null : page.Controls[0] as DockContent;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            LayoutPanes();
            base.OnLayout(levent);
        }

        /// <summary>Places the panes now, even while layout is suspended, so contents are sized before they are shown.</summary>
        void LayoutPanes()
        {
            if (panes.Count < 4) return;
            Rectangle r = ClientRectangle;
            int left = Size(DockState.DockLeft, DockLeftPortion, r.Width);
            int right = Size(DockState.DockRight, DockRightPortion, r.Width);
            int bottom = Size(DockState.DockBottom, DockBottomPortion, r.Height);
            panes[DockState.DockLeft].Bounds = new Rectangle(r.X, r.Y, left, r.Height);
            panes[DockState.DockRight].Bounds = new Rectangle(r.Right - right, r.Y, right, r.Height);
            panes[DockState.DockBottom].Bounds = new Rectangle(r.X + left, r.Bottom - bottom, r.Width - left - right, bottom);
            panes[DockState.Document].Bounds = new Rectangle(r.X + left, r.Y, r.Width - left - right, r.Height - bottom);
        }

        int Size(DockState state, double portion, int whole)
        {
            if (panes[state].TabCount == 0) return 0;
            return (int)(portion < 1 ? portion * whole : portion);
        }

        /// <summary>Writes each shown content's persist string, state and whether it is on the selected tab.</summary>
        public void SaveAsXml(string fileName)
        {
            // Writes a flat list of Content elements with a DockState attribute, not the layout
            // format DockPanelSuite saves, so neither can load the other's files.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("DockPanel");
                foreach (KeyValuePair<DockState, TabControl> pane in panes)
                {
                    foreach (TabPage page in pane.Value.TabPages)
                    {
                        writer.WriteStartElement("Content");
                        writer.WriteAttributeString("PersistString", Content(page).GetPersistString());
                        writer.WriteAttributeString("DockState", pane.Key.ToString());
                        writer.WriteAttributeString("Selected", (page == Selected(pane.Value)).ToString());
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Shows the content the callback gives for each saved persist string where it was saved.</summary>
        public void LoadFromXml(string fileName, DeserializeDockContent deserializeContent)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            List<DockContent> selected = new List<DockContent>();
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Content"))
            {
                DockContent content = deserializeContent(element.GetAttribute("PersistString")) as DockContent;
                if (content == null) continue;
                content.Show(this, (DockState)Enum.Parse(typeof(DockState), element.GetAttribute("DockState")));
                if (element.GetAttribute("Selected") == "True") selected.Add(content);
            }
            foreach (DockContent content in selected) content.Activate();
        }
    }
}
