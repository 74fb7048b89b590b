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
        private ToolStripDropDown dropDown = new ToolStripDropDown();
        private DropDownNode _value;

        public event EventHandler ValueChanged;

        public DropDownTreeView()
        {
            txtValue.ReadOnly = true;
            txtValue.BackColor = SystemColors.Window;
            txtValue.Dock = DockStyle.Fill;
            txtValue.Click += new EventHandler(btnDrop_Click);
            btnDrop.Text = "▼";
            btnDrop.Width = 21;
            btnDrop.Dock = DockStyle.Right;
            btnDrop.Click += new EventHandler(btnDrop_Click);
            tree.BorderStyle = BorderStyle.None;
            tree.HideSelection = false;
            tree.NodeMouseClick += new TreeNodeMouseClickEventHandler(tree_NodeMouseClick);
            ToolStripControlHost host = new ToolStripControlHost(tree);
            host.Margin = Padding.Empty;
            host.AutoSize = false;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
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
                _value = value as DropDownNode;
                txtValue.Text = _value == null ? "" : _value.Text;
                if (_value != null) tree.SelectedNode = _value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private void btnDrop_Click(object sender, EventArgs e)
        {
            tree.Size = new Size(Math.Max(Width, 200), 240);
            dropDown.Items[0].Size = tree.Size;
            tree.ExpandAll();
            dropDown.Show(this, new Point(0, Height));
        }

        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.X < e.Node.Bounds.Left) return;
            Value = e.Node;
            dropDown.Close();
        }
    }
}
