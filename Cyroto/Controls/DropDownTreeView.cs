/*
 * A read-only text box with a drop button that pops up a TreeView below itself and shows the
 * clicked node's text. The tree is not one of this control's children. Each opening moves it onto
 * the form and places it there, and a node click or loss of focus hides it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyroto.Controls
{
    /// <summary>
    /// 下拉树中的节点
    /// </summary>
    public class DropDownNode : TreeNode
    {
        public DropDownNode(string text) : base(text)
        {
        }
    }

    /// <summary>
    /// 下拉树：文本框显示选中的节点，按钮弹出 DropDownControl 中的树
    /// </summary>
    public class DropDownTreeView : UserControl
    {
        private TextBox txtValue = new TextBox();
        private Button btnDrop = new Button();
        private TreeView tree = new TreeView();
        private DropDownNode _value;

        public event EventHandler ValueChanged;

        public DropDownTreeView()
        {
            txtValue.ReadOnly = true;
            txtValue.BackColor = SystemColors.Window;
            txtValue.Dock = DockStyle.Fill;
            // Clicking the text opens or closes the tree as well.
            txtValue.Click += new EventHandler(btnDrop_Click);
            btnDrop.Text = "▼";
            btnDrop.Width = 21;
            btnDrop.Dock = DockStyle.Right;
            btnDrop.Click += new EventHandler(btnDrop_Click);
            tree.BorderStyle = BorderStyle.FixedSingle;
            tree.HideSelection = false;
            tree.Visible = false;
            tree.NodeMouseClick += new TreeNodeMouseClickEventHandler(tree_NodeMouseClick);
            tree.Leave += delegate { tree.Visible = false; };
            Controls.Add(txtValue);
            Controls.Add(btnDrop);
            Height = 21;
        }

        /// <summary>
        /// 下拉的树
        /// </summary>
        public TreeView DropDownControl
        {
            get { return tree; }
        }

        /// <summary>
        /// 选中的节点（DropDownNode），未选时为 null
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                // Anything that is not a DropDownNode, including a plain TreeNode, clears the
                // value; ValueChanged fires on every set, even when the value is unchanged.
                _value = value as DropDownNode;
                txtValue.Text = _value == null ? "" : _value.Text;
                if (_value != null) tree.SelectedNode = _value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 树放在窗体上、本控件之下
        /// </summary>
        private void btnDrop_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            // A second click closes the tree; without a form it is never shown.
            if (tree.Visible || form == null)
            {
                tree.Visible = false;
                return;
            }
            tree.Parent = form;
            // Maps a rectangle just under this control into form coordinates: a control at (100,
            // 50) in the form's client area with width 150 and height 21 puts the tree at (100,
            // 71), 200 wide and 240 high.
            tree.Bounds = form.RectangleToClient(RectangleToScreen(new Rectangle(0, Height, Math.Max(Width, 200), 240)));
            tree.ExpandAll();
            tree.Visible = true;
            tree.BringToFront();
            tree.Focus();
        }

        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicks left of the node's bounds, such as on the expand glyph or the indent, are
            // ignored, so expanding a branch does not select it.
            if (e.X < e.Node.Bounds.Left) return;
            Value = e.Node;
            tree.Visible = false;
        }
    }
}
