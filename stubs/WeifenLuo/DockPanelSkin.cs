// Stand-in for DockPanelSuite 2.x skin classes (WeifenLuo.WinFormsUI.Docking.DockPanelSkin and
// the gradients it holds): the properties the designer code sets. The stand-in draws plain tabs.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Holds the skin's colours and gradients only as set values; unlike DockPanelSuite, nothing
    /// here paints tabs or strips with them.
    /// </summary>
    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; set; }
        public DockPaneStripSkin DockPaneStripSkin { get; set; }
    }

    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient TabGradient { get; set; }
    }

    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; set; }
        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; }
    }

    public class DockPanelGradient
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public LinearGradientMode LinearGradientMode { get; set; }
    }

    public class TabGradient : DockPanelGradient
    {
        public Color TextColor { get; set; }
    }

    public class DockPaneStripGradient
    {
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient ActiveTabGradient { get; set; }
        public TabGradient InactiveTabGradient { get; set; }
    }

    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        public TabGradient ActiveCaptionGradient { get; set; }
        public TabGradient InactiveCaptionGradient { get; set; }
    }
}
