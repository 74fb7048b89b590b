/*
 * Extends a details-view list so that releasing the mouse over a cell raises SubItemClicked with
 * the row and column index. A caller can then lay an edit control over that cell.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 可单击并就地编辑子项的列表
    /// </summary>
    public class ObjectListView : ListView
    {
        public event SubItemEventHandler SubItemClicked;

        public ObjectListView()
        {
            this.View = View.Details;
            this.FullRowSelect = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item == null || hit.SubItem == null || SubItemClicked == null) return;
            SubItemClicked(this, new SubItemEventArgs(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem)));
        }

        /// <summary>
        /// 把编辑控件放在子项上，显示子项文字并取得焦点
        /// </summary>
        public void StartEditing(Control c, ListViewItem item, int subItem)
        {
            Rectangle bounds = item.SubItems[subItem].Bounds;
            // The first subitem's bounds span the whole row, so for column 0 the width is cut to
            // that column's width.
            if (subItem == 0 && Columns.Count > 0) bounds.Width = Columns[0].Width;
            c.Bounds = bounds;
            c.Text = item.SubItems[subItem].Text;
            // The editor is added to the list's controls only once; later calls just move it,
            // refill it and refocus it.
            if (c.Parent != this) Controls.Add(c);
            c.Visible = true;
            c.BringToFront();
            c.Focus();
        }
    }
}
