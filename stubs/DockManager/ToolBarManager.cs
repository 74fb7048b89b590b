// Stand-in for the DockManager toolbar docker (DockManager.ToolBarManager): docks the toolbars
// it is given along an edge of the form, without the floating and dragging of the original.
using System.Windows.Forms;

namespace DockManager
{
    public enum VisualStyles { OfficeXP, Office2003 }

    public class ToolBarManager
    {
        readonly ScrollableControl dockStation;

        public ToolBarManager(ScrollableControl dockStation, Form mainForm)
        {
            this.dockStation = dockStation;
        }

        public Control AddControl(Control control, DockStyle style, VisualStyles visualStyle)
        {
            control.Dock = style;
            dockStation.Controls.Add(control);
            // Behind the other children, so it is docked before the window's filling panel.
            control.SendToBack();
            return control;
        }
    }
}
