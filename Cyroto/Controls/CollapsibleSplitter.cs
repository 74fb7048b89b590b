/*
 * Adds click-to-toggle to a standard Splitter. The pointer position is remembered at mouse-down;
 * if mouse-up happens at the same spot, ControlToHide's visibility flips.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cyroto.Controls
{
    /// <summary>
    /// 分隔条的绘制风格
    /// </summary>
    public enum VisualStyles
    {
        Win9x
    }

    /// <summary>
    /// 可折叠的分隔条：单击（不拖动）时隐藏或显示 ControlToHide，拖动时与 Splitter 相同
    /// </summary>
    public class CollapsibleSplitter : Splitter
    {
        private Point downAt;

        public int AnimationDelay { get; set; }
        public int AnimationStep { get; set; }
        public Border3DStyle BorderStyle3D { get; set; }
        public Control ControlToHide { get; set; }
        public bool ExpandParentForm { get; set; }
        public bool UseAnimations { get; set; }
        public VisualStyles VisualStyle { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downAt = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any movement, even a single pixel, counts as a drag and leaves visibility unchanged.
            if (e.Location == downAt && ControlToHide != null)
            {
                ControlToHide.Visible = !ControlToHide.Visible;
            }
        }
    }
}
