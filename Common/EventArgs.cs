/*
 * Defines event argument types for a list subitem click, the end of subitem editing and the choice
 * of a special character. SubItem is a column index into the item's SubItems, and
 * SpecialCharActionArgs inherits Handled from HandledEventArgs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 单击列表子项时的参数
    /// </summary>
    public class SubItemEventArgs : System.EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }
        public int SubItem { get; private set; }
    }

    /// <summary>
    /// 子项编辑结束时的参数
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        /// <summary>
        /// Adds nothing to its base; it only gives the end of editing event its own type.
        /// </summary>
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem) : base(item, subItem)
        {
        }
    }

    /// <summary>
    /// 特殊字符输入框选定字符时的参数；处理者置 Handled 时输入框不关闭
    /// </summary>
    public class SpecialCharActionArgs : HandledEventArgs
    {
        public ListViewItem Selecteditem { get; set; }
        public string SpecialString { get; set; }
    }
}
