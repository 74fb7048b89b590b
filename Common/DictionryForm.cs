/*
 * Edits a two-level dictionary kept in BIZ_NRM_DICTIONARY. Six-digit codes are types, shown in an
 * owner-drawn list box. Twelve-character codes are items, made of a type code plus a six-digit
 * serial, and appear in a tree once a type is selected. Each level has add, modify and delete
 * buttons that run SQL through the shared dataService and check names through Exists; the deletes
 * also consult the overridable IsReference first. A module filter given to LoadDictionaryType is
 * kept in moduleIndex and reused when a new type is added, while two arrow buttons reorder tree
 * items by swapping their stored order numbers and then their nodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    public partial class DictionryForm : Form
    {
        public DictionryForm()
        {
            InitializeComponent();
            // The connection is made from the GlobalConstants settings before any handler can run
            // a query.
            dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        }
        /// <summary>
        /// Shared by every query here and by derived forms, for example through IsTypeUsedIn.
        /// </summary>
        protected DataService dataService;
        /// <summary>
        /// The module bit mask of the last load, where "-1" means no module filter. BtnAddType
        /// parses it into the new row, so adding a type before any load stores -1.
        /// </summary>
        private string moduleIndex = "-1";
        /// <summary>
        /// Stays false until ScaleChildren is first read; the getter then sets it and nothing
        /// clears it.
        /// </summary>
        private bool childrenScaled;

        /// <summary>
        /// A derived form's designer code asks for scaling again. .NET scales each control once;
        /// Mono would scale the children twice, so they are scaled the first time only.
        /// </summary>
        protected override bool ScaleChildren
        {
            get
            {
                bool first = !childrenScaled;
                childrenScaled = true;
                return first;
            }
        }

        /// <summary>
        /// Refills the type list from rows whose code is exactly six digits, sorted by order
        /// number. With a filter other than "-1", a row matches only when every bit of the filter
        /// is set in COL_NRM_ModuleIndex: filter 4 keeps index 5 (101 &amp; 100 = 100) and drops
        /// index 2. A null table leaves the list empty.
        /// </summary>
        protected void LoadDictionaryType(string WhereConditon)
        {
            // Stored first so that later adds and reloads reuse the same filter.
            moduleIndex = WhereConditon;
            LsbDictionaryType.Items.Clear();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select COL_NRM_CODE,COL_NRM_NAME From BIZ_NRM_DICTIONARY Where COL_NRM_CODE like '[0-9][0-9][0-9][0-9][0-9][0-9]' ");
            if (WhereConditon != "-1")
            {
                sbSql.Append("and COL_NRM_ModuleIndex & ");
                sbSql.Append(WhereConditon);
                sbSql.Append(" = ");
                sbSql.Append(WhereConditon);
            }
            sbSql.Append(" Order by COL_NRM_ORDERNO ");
            System.Data.DataTable dt = dataService.GetDataTable(sbSql.ToString());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    DictionaryType dicType = new DictionaryType();
                    dicType.DictionaryName = row["COL_NRM_NAME"].ToString();
                    dicType.DictionaryCode = row["COL_NRM_CODE"].ToString();
                    LsbDictionaryType.Items.Add(dicType);
                }
            }
        }

        /// <summary>
        /// True when any row carries the name Text. For a code longer than six characters the
        /// search is narrowed to siblings: "000003000008" matches only "000003" followed by six
        /// digits. A six-character code adds no prefix, so a type name is compared with every row,
        /// items included. A row renamed to its current name finds itself and counts as a
        /// duplicate.
        /// </summary>
        private bool Exists(string DicCode, string Text)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select COL_NRM_CODE,COL_NRM_NAME From BIZ_NRM_DICTIONARY Where ");
            if (DicCode.Length > 6)
            {
                sbSql.Append("COL_NRM_CODE like '");
                sbSql.Append(DicCode.Substring(0, DicCode.Length - 6));
                sbSql.Append("[0-9][0-9][0-9][0-9][0-9][0-9]' and ");
            }
            sbSql.Append("COL_NRM_NAME = '");
            sbSql.Append(Text == null ? null : Text.Replace("'", "''"));
            sbSql.Append("'");

            DataTable dt = dataService.GetDataTable(sbSql.ToString());
            if (dt != null && dt.Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Gate for both deletes. This form returns true, so every delete here is refused with the
        /// referenced message unless a derived form overrides it.
        /// </summary>
        public virtual bool IsReference(string DicCode)
        {
            return true;
        }

        /// <summary>
        /// Whether a row of the table has a COL_NRM_TYPE that starts with the code.
        /// </summary>
        protected bool IsTypeUsedIn(string table, string DicCode)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_TYPE", DicCode + "%"));
            // The pattern is the code plus '%', so "000003" also counts rows whose type is an item
            // code such as "000003000001". The table name is joined into the text as given.
            object obj = dataService.ExcuteScalar("Select Count(ID) From " + table + " Where COL_NRM_TYPE like @COL_NRM_TYPE", parameters);
            // Convert.ToString of a null result gives an empty string, which is not "0", so a
            // missing count reads as in use.
            return Convert.ToString(obj) != "0";
        }

        /// <summary>
        /// Shows the selected type's items in the tree and copies its text into the type box, where
        /// BtnModifyType reads it. Any exception is swallowed.
        /// </summary>
        private void LsbDictionaryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (LsbDictionaryType.SelectedItem == null) return;
                TreeViewLoader tvl = new TreeViewLoader();
                DictionaryType dictype = LsbDictionaryType.SelectedItem as DictionaryType;
                tvl.LoadTreeData(dictype.DictionaryCode, 2, tViewDictionaryItems);
                tBoxDictionaryType.Text = LsbDictionaryType.SelectedItem.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Copies the clicked node's text into the item box, where BtnModifyItem and BtnAddItem
        /// read it.
        /// </summary>
        private void tViewDictionaryItems_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                tBoxDictionaryItems.Text = e.Node.Text;
            }
            catch { }
        }
        /// <summary>
        /// Draws each entry with its own ToString text. The state is compared by exact equality, so
        /// a state with any flag besides Selected, such as Selected with Focus, takes the else
        /// branch. An index of -1 makes the Items indexer throw, and the empty catch swallows it.
        /// </summary>
        private void LsbDictionaryType_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                LsbDictionaryType.DrawMode = DrawMode.OwnerDrawFixed;
                //绘制背景色
                e.DrawBackground();
                if (e.State == DrawItemState.Selected)
                {
                    Brush textBrush;
                    if (e.State == DrawItemState.Focus)
                        textBrush = new SolidBrush(e.BackColor);
                    else
                        textBrush = new SolidBrush(e.ForeColor);
                    e.Graphics.DrawString(
                        LsbDictionaryType.Items[e.Index].ToString(),
                        e.Font, textBrush, e.Bounds, StringFormat.GenericDefault);
                    e.DrawFocusRectangle();//框焦点
                }
                else
                {
                    Brush textBrush = new SolidBrush(e.ForeColor);
                    //绘制字体
                    e.Graphics.DrawString(
                        LsbDictionaryType.Items[e.Index].ToString(),
                        e.Font, textBrush, e.Bounds, StringFormat.GenericDefault);
                }

            }
            catch { }
        }

        /// <summary>
        /// Adds a type under the next six-digit code after the current maximum. An empty table
        /// gives a DBNull result whose text "" fails to parse, so num stays 0 and the code becomes
        /// "000001"; a maximum of "000012" gives "000013". The order number is set equal to the
        /// code.
        /// </summary>
        private void BtnAddType_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tBoxDictionaryType.Text)) return;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select Max(COL_NRM_CODE) From BIZ_NRM_DICTIONARY Where Len(COL_NRM_CODE)=6");
            object obj = dataService.ExcuteScalar(sbSql.ToString());
            int num = 0;
            int.TryParse(obj.ToString(), out num);

            string nextcode = (num + 1).ToString("000000");
            string order = nextcode;

            sbSql = new StringBuilder();
            sbSql.Append("Insert into BIZ_NRM_DICTIONARY(COL_NRM_CODE,COL_NRM_NAME,COL_NRM_ORDERNO,COL_NRM_ISREFERENCE,COL_NRM_ModuleIndex) Values(");
            sbSql.Append("@COL_NRM_CODE,@COL_NRM_NAME,@COL_NRM_ORDERNO,@COL_NRM_ISREFERENCE,@COL_NRM_ModuleIndex)");
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", nextcode));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", tBoxDictionaryType.Text));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ORDERNO", order));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ISREFERENCE", "0"));
            // A new type carries this window's module bit, so its filtered list shows it.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ModuleIndex", int.Parse(moduleIndex)));

            if (!Exists(nextcode, tBoxDictionaryType.Text))
            {
                int i = dataService.ExcuteCommand(sbSql.ToString(), parameters);
                // Exactly one inserted row counts as success; any other count is reported as a
                // failure.
                if (i == 1)
                {
                    // Reloads with this window's module filter and selects the last row, which is
                    // the new type because its order number is the highest.
                    LoadDictionaryType(moduleIndex);
                    if (LsbDictionaryType.Items.Count > 0)
                        LsbDictionaryType.SelectedIndex = LsbDictionaryType.Items.Count - 1;
                }
                else
                {
                    MessageBox.Show("添加字典类型失败！");
                }
            }
            else
            {
                MessageBox.Show("字典类型重名！");
            }
        }

        /// <summary>
        /// Renames the selected type in place. The row is found by code and the name is checked
        /// with Exists first; on success the list object is changed and redrawn rather than
        /// reloaded, so the selection stays where it was.
        /// </summary>
        private void BtnModifyType_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tBoxDictionaryType.Text)) return;
            if (LsbDictionaryType.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择一种字典类型。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DictionaryType dictype = LsbDictionaryType.SelectedItem as DictionaryType;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Update BIZ_NRM_DICTIONARY set COL_NRM_NAME = @COL_NRM_NAME");
            sbSql.Append(" where COL_NRM_CODE = @COL_NRM_CODE");
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", tBoxDictionaryType.Text));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", dictype.DictionaryCode));
            if (!Exists(dictype.DictionaryCode, tBoxDictionaryType.Text))
            {
                int i = dataService.ExcuteCommand(sbSql.ToString(), parameters);
                if (i == 1)
                {
                    dictype.DictionaryName = tBoxDictionaryType.Text;
                    // Changing the object does not by itself repaint the owner-drawn list;
                    // Invalidate forces a redraw with the new text.
                    LsbDictionaryType.Invalidate();
                }
                else
                {
                    MessageBox.Show("修改字典类型失败！");
                }
            }
            else
            {
                MessageBox.Show("字典类型重名！");
            }

        }

        /// <summary>
        /// Deletes with a prefix match, so the type row goes together with every item code that
        /// starts with it. More than one row can be affected, hence i &gt;= 1. Afterwards the last
        /// remaining type is selected, which fires SelectedIndexChanged and reloads the tree.
        /// </summary>
        private void BtnDeteleType_Click(object sender, EventArgs e)
        {
            if (LsbDictionaryType.SelectedItems.Count > 0)
            {
                DictionaryType dictype = LsbDictionaryType.SelectedItem as DictionaryType;
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("Delete From BIZ_NRM_DICTIONARY where COL_NRM_CODE like '");
                sbSql.Append(dictype.DictionaryCode);
                sbSql.Append("%'");

                if (!IsReference(dictype.DictionaryCode))
                {
                    int i = dataService.ExcuteCommand(sbSql.ToString());
                    if (i >= 1)
                    {
                        LsbDictionaryType.Items.Remove(LsbDictionaryType.SelectedItem);
                        if (LsbDictionaryType.Items.Count > 0)
                            LsbDictionaryType.SelectedIndex = LsbDictionaryType.Items.Count - 1;
                    }
                    else
                    {
                        MessageBox.Show("删除字典类型失败！");
                    }
                }
                else
                {
                    MessageBox.Show("字典被引用，不能删除字典！");
                }

            }
        }

        /// <summary>
        /// Adds an item under the selected type, taking the serial from the largest
        /// twelve-character code with that prefix. For type "000003" and a maximum of
        /// "000003000007", the last six digits give 7 and the new code is "000003000008". With no
        /// items the result is DBNull, whose text "" does not contain the type code, so the serial
        /// starts at 000001.
        /// </summary>
        private void BtnAddItem_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tBoxDictionaryItems.Text)) return;
            if (LsbDictionaryType.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择一种字典类型。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DictionaryType dictype = LsbDictionaryType.SelectedItem as DictionaryType;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select Max(COL_NRM_CODE) From BIZ_NRM_DICTIONARY Where Len(COL_NRM_CODE)=12 and COL_NRM_CODE like '");
            sbSql.Append(dictype.DictionaryCode);
            sbSql.Append("%'");
            object obj = dataService.ExcuteScalar(sbSql.ToString());
            int num = 0;
            string strTemp = obj.ToString();
            if (strTemp.IndexOf(dictype.DictionaryCode) != -1)
            {
                int.TryParse(strTemp.Substring(strTemp.Length - 6, 6), out num);
            }

            string nextcode = dictype.DictionaryCode + (num + 1).ToString("000000");

            string order = nextcode;

            sbSql = new StringBuilder();
            // Unlike a new type, an item row is written without COL_NRM_ModuleIndex.
            sbSql.Append("Insert into BIZ_NRM_DICTIONARY(COL_NRM_CODE,COL_NRM_NAME,COL_NRM_ORDERNO,COL_NRM_ISREFERENCE) Values(");
            sbSql.Append("@COL_NRM_CODE,@COL_NRM_NAME,@COL_NRM_ORDERNO,@COL_NRM_ISREFERENCE)");
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", nextcode));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", tBoxDictionaryItems.Text));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ORDERNO", order));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ISREFERENCE", "0"));

            if (!Exists(nextcode, tBoxDictionaryItems.Text))
            {
                int i = dataService.ExcuteCommand(sbSql.ToString(), parameters);
                if (i == 1)
                {
                    // The node goes to the tree's root level with its code in Tag, the key that
                    // the modify, delete and move handlers read back.
                    TreeNode node = new TreeNode(tBoxDictionaryItems.Text);
                    node.Tag = nextcode;
                    tViewDictionaryItems.Nodes.Add(node);
                }
                else
                {
                    MessageBox.Show("添加字典项失败！");
                }
            }
            else
            {
                MessageBox.Show("字典项重名！");
            }

        }

        /// <summary>
        /// Renames the selected node's row, found by the code in its Tag. Exists checks the new
        /// name only among siblings with the same type prefix.
        /// </summary>
        private void BtnModifyItem_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tBoxDictionaryItems.Text)) return;
            if (tViewDictionaryItems.SelectedNode == null)
            {
                MessageBox.Show("请选中一个字典项！");
                return;
            }
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Update BIZ_NRM_DICTIONARY set COL_NRM_NAME = @COL_NRM_NAME");
            sbSql.Append(" where COL_NRM_CODE = @COL_NRM_CODE");
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", tBoxDictionaryItems.Text));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", tViewDictionaryItems.SelectedNode.Tag.ToString()));

            if (!Exists(tViewDictionaryItems.SelectedNode.Tag.ToString(), tBoxDictionaryItems.Text))
            {
                int i = dataService.ExcuteCommand(sbSql.ToString(), parameters);
                if (i == 1)
                {
                    // After a single updated row only the node text changes; the tree is not
                    // reloaded.
                    tViewDictionaryItems.SelectedNode.Text = tBoxDictionaryItems.Text;
                }
                else
                {
                    MessageBox.Show("修改字典项失败！");
                }
            }
            else
            {
                MessageBox.Show("字典项重名！");
            }
        }
        private void BtnDeleteItem_Click(object sender, EventArgs e)
        {
            // Returns early when nothing is selected, since every later step reads
            // SelectedNode.Tag.
            if (tViewDictionaryItems.SelectedNode == null)
            {
                MessageBox.Show("请选中一个字典项！");
                return;
            }
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Delete From BIZ_NRM_DICTIONARY where COL_NRM_CODE like '");
            sbSql.Append(tViewDictionaryItems.SelectedNode.Tag.ToString());
            sbSql.Append("%'");

            // The prefix delete takes the item together with the items below it.
            if (!IsReference(tViewDictionaryItems.SelectedNode.Tag.ToString()))
            {
                // Any positive count succeeds, because the prefix can match more than one row.
                int i = dataService.ExcuteCommand(sbSql.ToString());
                if (i >= 1)
                {
                    tViewDictionaryItems.SelectedNode.Remove();
                }
                else
                {
                    MessageBox.Show("删除资源类型失败！");
                }
            }
            else
            {
                MessageBox.Show("资源类型被引用，无法删除！");
            }


        }

        private void DictionryForm_Load(object sender, EventArgs e)
        {
            // Gives both move buttons their text at load; the font it is drawn in comes from the
            // designer settings.
            button1.Text = new string('p', 2);
            button2.Text = new string('q', 2);
        }

        /// <summary>
        /// Moves the selected item up one place among its siblings. Both order numbers are read
        /// before the swap: the selected node's row receives its neighbour's number and the
        /// neighbour receives the selected one. The tree changes only after the database reports
        /// two changed rows, and any exception is shown as a message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TreeNode node = tViewDictionaryItems.SelectedNode;
            try
            {
                if (node == null)
                {
                    MessageBox.Show("请选中一个项。");
                    return;
                }
                if (node.PrevNode != null)
                {
                    TreeNode node1 = tViewDictionaryItems.SelectedNode;
                    TreeNode node2 = tViewDictionaryItems.SelectedNode.PrevNode;
                    int selectedIndex = node1.Index;
                    // Rows are found by the codes the nodes keep in Tag.
                    object selectedOrder = dataService.ExcuteScalar(SelectOrder, CodeParameters(node1, null));
                    object neighbourOrder = dataService.ExcuteScalar(SelectOrder, CodeParameters(node2, null));

                    // The two order numbers are swapped in one statement, so a failure changes
                    // neither row; it is shown and the tree stays as it is.
                    if (dataService.ExcuteCommand(SwapOrder, SwapParameters(node1, neighbourOrder, node2, selectedOrder)) != 2)
                    {
                        MessageBox.Show("移动字典项失败！");
                        return;
                    }
                    // The selection is set back to node1 before its neighbour moves. Removing the
                    // neighbour and inserting it at node1's old index swaps them: siblings [A, B]
                    // with B selected at index 1 become [B], then [B, A].
                    tViewDictionaryItems.SelectedNode = node1;
                    node2.Remove();
                    (node1.Parent == null ? tViewDictionaryItems.Nodes : node1.Parent.Nodes).Insert(selectedIndex, node2);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Moves the selected item down using the same steps as button1_Click, but with the next
        /// sibling. With [A, B] and A selected at index 0, removing B gives [A] and inserting B at
        /// index 0 gives [B, A].
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            TreeNode node = tViewDictionaryItems.SelectedNode;
            try
            {
                if (node == null)
                {
                    MessageBox.Show("请选中一个项。");
                    return;
                }
                if (node.NextNode != null)
                {
                    TreeNode node1 = tViewDictionaryItems.SelectedNode;
                    TreeNode node2 = tViewDictionaryItems.SelectedNode.NextNode;
                    int selectedIndex = node1.Index;
                    object selectedOrder = dataService.ExcuteScalar(SelectOrder, CodeParameters(node1, null));
                    object neighbourOrder = dataService.ExcuteScalar(SelectOrder, CodeParameters(node2, null));

                    if (dataService.ExcuteCommand(SwapOrder, SwapParameters(node1, neighbourOrder, node2, selectedOrder)) != 2)
                    {
                        MessageBox.Show("移动字典项失败！");
                        return;
                    }
                    tViewDictionaryItems.SelectedNode = node1;
                    node2.Remove();
                    (node1.Parent == null ? tViewDictionaryItems.Nodes : node1.Parent.Nodes).Insert(selectedIndex, node2);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private const string SelectOrder = "select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_CODE = @COL_NRM_CODE";
        private const string SwapOrder = "update BIZ_NRM_DICTIONARY set COL_NRM_ORDERNO = case when COL_NRM_CODE = @COL_NRM_CODE then @COL_NRM_ORDERNO else @OTHER_ORDERNO end"
            + " where COL_NRM_CODE in (@COL_NRM_CODE, @OTHER_CODE)";

        private List<IDataParameter> CodeParameters(TreeNode node, object order)
        {
            List<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", node.Tag.ToString()));
            if (order != null)
                parameters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ORDERNO", order));
            return parameters;
        }

        /// <summary>
        /// Pairs each node with the order it is to receive. The move handlers pass the selected
        /// node with its neighbour's order and the neighbour with the selected node's order, which
        /// swaps the two.
        /// </summary>
        private List<IDataParameter> SwapParameters(TreeNode node, object order, TreeNode other, object otherOrder)
        {
            List<IDataParameter> parameters = CodeParameters(node, order);
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OTHER_CODE", other.Tag.ToString()));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OTHER_ORDERNO", otherOrder));
            return parameters;
        }
    }
}
