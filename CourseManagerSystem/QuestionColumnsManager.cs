/*
 * Keeps a two-level catalogue of question columns in one database table, shown as a tree of
 * first-level entries under a single root node and a list of the second-level entries that belong
 * to the selected tree entry. Rows point to their parent through COL_NRM_PARENTID and are ordered
 * by COL_NRM_ORDERNO. A second-level code begins with its parent's code, so a LIKE prefix on a
 * code selects that entry and everything beneath it for listing and deletion. Loading fills the
 * tree, and selecting a tree node reloads the list through RefreshItems. The add, rename, delete
 * and move handlers write through the shared DataService and then update the tree or list; moves
 * swap the stored order numbers of two rows, each found by name under its parent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Data;
using System.Data.SqlClient;
using Common;

namespace CourseManagerSystem
{
    public partial class QuestionColumnsManager : DockContent
    {

        /// <summary>
        /// The root is the only top-level node. Its Tag, set when the tree is loaded, is the parent
        /// id used to load, insert, check and reorder first-level rows, and the handlers compare
        /// the selected node with it to tell the root apart from a real entry.
        /// </summary>
        protected TreeNode Root = new TreeNode("试题栏目库");
        /// <summary>
        /// The table name is concatenated into every statement this class builds.
        /// </summary>
        protected string Table = "BIZ_NRM_KNOWLEDGEPOINT";
        /// <summary>
        /// A single DataService per form, built from the GlobalConstants connection settings; every
        /// query and command below goes through it.
        /// </summary>
        DataService Data = new global::Common.DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        public QuestionColumnsManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filling the tree waits until the form has loaded.
        /// </summary>
        private void QuestionColumnsManager_Load(object sender, EventArgs e)
        {
            InitQuestionColumns();
        }

        /// <summary>
        /// 初始化一级目录
        /// </summary>
        public void InitQuestionColumns()
        {
            // The tree is cleared first because the same Root node is reused each time this method
            // runs and is added again below.
            TvwOne.Nodes.Clear();
            // The Tag must be set before the query is built, because the query uses it as the
            // parent id.
            Root.Tag = "000000";
            TvwOne.SelectedNode = Root;
            TvwOne.Nodes.Add(Root);
            // First-level rows come back in stored order. Each node keeps the row's name as Text
            // and its code as Tag; that Tag later serves as the parent id of second-level rows and
            // as the LIKE prefix of their codes.
            foreach (DataRow r in Data.GetDataTable("select  Col_Nrm_Name,Col_Nrm_Code from  " +
                Table + " where COL_NRM_PARENTID = '" + Root.Tag.ToString() + "' order by COL_NRM_ORDERNO"
                ).Rows)
            {
                TreeNode Node = new TreeNode();

                Node.Text = r["Col_Nrm_Name"].ToString();
                Node.Tag = r["Col_Nrm_Code"].ToString();
                Root.Nodes.Add(Node);
            }
            Root.Expand();
        }


        /// <summary>
        /// 确定添加栏目按钮（一级目录）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOneOK_Click(object sender, EventArgs e)
        {
            // An empty box ends the handler with no message. The text is trimmed below, so the
            // duplicate check and the insert use the trimmed name.
            if (string.IsNullOrEmpty(tbxPaperOne.Text)) return;
            #region
            string text = tbxPaperOne.Text.Trim();
            StringBuilder strbud = new StringBuilder();
            //检查试题栏目是否已存在         
            strbud.Append("select count(ID) from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME" +
                " and COL_NRM_PARENTID = @COL_NRM_PARENTID");
            List<IDataParameter> _params = new List<IDataParameter>();
            _params.Add(new SqlParameter("@COL_NRM_NAME", tbxPaperOne.Text.Trim()));
            _params.Add(new SqlParameter("@COL_NRM_PARENTID", Root.Tag.ToString()));
            // The duplicate check counts rows with the same name whose parent is the root. Any
            // match stops the add, and the text is selected so it can be corrected.
            object count = Data.ExcuteScalar(strbud.ToString(), _params);
            if (Convert.ToInt32(count) >= 1)
            {
                MessageBox.Show("一级目录 ‘" + text + "’ 已存在。");
                tbxPaperOne.Focus();
                tbxPaperOne.SelectAll();
                return;
            }
            TreeNode node = new TreeNode();
            node.Text = text;
            // GetCurrID returns the smallest positive number not yet used by a child of Root,
            // padded to twelve digits. For example, children tagged "000000000001" and
            // "000000000003" give "000000000002".
            node.Tag = GetCurrID(Root);
            // The node is added to the tree before the insert is attempted; if the insert fails it
            // is taken out again and the error is shown.
            Root.Nodes.Add(node);
            Root.Expand();
            KnowledgePoint kg = new KnowledgePoint();
            kg.ParentID = Root.Tag.ToString();
            kg.KnowledgeID = node.Tag.ToString();
            kg.Caption = node.Text;
            // A new entry's order number starts equal to its code, so it sorts by code until it is
            // moved.
            string ord_no = kg.KnowledgeID;

            try
            {
                StringBuilder strbu = new StringBuilder();
                strbu.Append("insert into " + Table + " " +
                "(COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO,COL_NRM_ISKNOWLEDGE)" +
                " values(");
                strbu.Append("@COL_NRM_CODE,@COL_NRM_NAME,@COL_NRM_PARENTID,@COL_NRM_ORDERNO,@COL_NRM_ISKNOWLEDGE)");
                _params = new List<IDataParameter>();
                _params.Add(new SqlParameter("@COL_NRM_CODE", kg.KnowledgeID));
                _params.Add(new SqlParameter("@COL_NRM_NAME", kg.Caption));
                _params.Add(new SqlParameter("@COL_NRM_PARENTID", kg.ParentID));
                _params.Add(new SqlParameter("@COL_NRM_ORDERNO", ord_no));
                // "否" marks the row as a column rather than a knowledge point. The listing,
                // rename, order and second-level delete queries filter on this flag.
                _params.Add(new SqlParameter("@COL_NRM_ISKNOWLEDGE", "否"));

                // DataService reports a failed insert by a count of 0, not by an exception.
                if (Data.ExcuteCommand(strbu.ToString(), _params) < 1)
                    throw new Exception("添加一级目录失败！");
            }
            catch (Exception ex)
            {
                // This takes out the node that was added above the try.
                node.Remove();
                MessageBox.Show(ex.Message);
            }
            #endregion
            // After a successful insert, LastNode is the new node. After a failure it is the
            // previous last child. Setting the selection raises AfterSelect, which reloads the
            // list.
            TvwOne.SelectedNode = Root.LastNode;
        }

        /// <summary>
        /// 文件夹选择后，改变listbox1的内容
        /// </summary>
        private void TvwOne_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string key = e.Node.Tag.ToString();//栏目的标示ID

            // Only real entries have second-level rows. The value 18 is the second-level code
            // length: a twelve-digit first-level code plus the six digits that getID appends.
            if (e.Node != Root)
            {
                RefreshItems(18, e.Node, LsbTwo);
            }
            else
            {
                LsbTwo.Items.Clear();
            }
        }

        /// <summary>
        /// 添加二级目录的按扭（确定）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTwoOk_Click(object sender, EventArgs e)
        {
            // Second-level entries are always created under whatever is selected in the tree.
            TreeNode curr_node = TvwOne.SelectedNode;
            if (curr_node == null)
            {

                MessageBox.Show("请在左边的栏目中选择一个项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty box is ignored with no message.
            if (string.IsNullOrEmpty(tbxPaperTwo.Text)) return;
            #region
            // Only level-1 nodes, the direct children of Root, accept second-level entries. With
            // the root selected, nothing happens.
            if (curr_node != null && curr_node.Level == 1)
            {
                StringBuilder strbud = new StringBuilder();
                strbud.Append("select Count(ID) from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME" +
                    " and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '否'");
                List<IDataParameter> _params = new List<IDataParameter>();
                _params.Add(new SqlParameter("@COL_NRM_NAME", tbxPaperTwo.Text.Trim()));
                _params.Add(new SqlParameter("@COL_NRM_PARENTID", curr_node.Tag.ToString()));
                // The duplicate check is limited to the selected entry, so the same second-level
                // name may exist under different first-level entries.
                object count = Data.ExcuteScalar(strbud.ToString(), _params);
                // SQL Server returns COUNT as an int, so the boxed result unboxes directly to an
                // int.
                if ((int)count >= 1)
                {
                    MessageBox.Show("二级目录 ‘" + tbxPaperTwo.Text.Trim() + "’ 已存在！");
                    return;
                }
                KnowledgePoint kg = new KnowledgePoint();
                kg.Caption = tbxPaperTwo.Text.Trim();
                kg.ParentID = curr_node.Tag.ToString();
                // The code is the parent's code followed by six digits. For example, with parent
                // "000000000001" and existing children ending 000001 and 000002, the new code is
                // "000000000001000003".
                kg.KnowledgeID = getID(curr_node.Tag.ToString(), 18);
                string ord_no = kg.KnowledgeID;
                StringBuilder strbu = new StringBuilder();
                strbu.Append("insert into " + Table +
                    " (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO,COL_NRM_ISKNOWLEDGE)" +
                    " values(");
                strbu.Append("@COL_NRM_CODE,@COL_NRM_NAME,@COL_NRM_PARENTID,@COL_NRM_ORDERNO,@COL_NRM_ISKNOWLEDGE)");
                _params = new List<IDataParameter>();
                _params.Add(new SqlParameter("@COL_NRM_CODE", kg.KnowledgeID));
                _params.Add(new SqlParameter("@COL_NRM_NAME", kg.Caption));
                _params.Add(new SqlParameter("@COL_NRM_PARENTID", kg.ParentID));
                _params.Add(new SqlParameter("@COL_NRM_ORDERNO", ord_no));
                _params.Add(new SqlParameter("@COL_NRM_ISKNOWLEDGE", "否"));

                // The list is reloaded from the database instead of appended to, so it shows the
                // stored order.
                Data.ExcuteCommand(strbu.ToString(), _params);
                RefreshItems(18, curr_node, LsbTwo);
            }
            #endregion
        }

        /// <summary>
        /// 根据栏目名字获取
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        private string GetNodeID(string ItemName)
        {
            // The row is looked up by name alone with the column flag, not scoped to a parent.
            StringBuilder strbud = new StringBuilder();
            strbud.Append("select ID from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_ISKNOWLEDGE = '否'");
            List<IDataParameter> _params = new List<IDataParameter>();
            _params.Add(new SqlParameter("@COL_NRM_NAME", ItemName));
            object id = Data.ExcuteScalar(strbud.ToString(), _params);
            return id.ToString();
        }

        /// <summary>
        /// 根据栏目名字获取排序字段
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        private string GetOrderNo(string ItemName, string ParentID)
        {
            // A row is identified by name within its parent. The move handlers depend on this, and
            // the add and rename checks keep names unique within each parent.
            StringBuilder strbud = new StringBuilder();
            strbud.Append("select COL_NRM_ORDERNO from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_ISKNOWLEDGE = '否'");
            strbud.Append(" and COL_NRM_PARENTID = @COL_NRM_PARENTID");
            List<IDataParameter> _params = new List<IDataParameter>();
            _params.Add(new SqlParameter("@COL_NRM_NAME", ItemName));
            _params.Add(new SqlParameter("@COL_NRM_PARENTID", ParentID));
            object orderNo = Data.ExcuteScalar(strbud.ToString(), _params);
            return orderNo.ToString();
        }

        /// <summary>
        /// 更新节点的编号
        /// </summary>
        /// <param name="ItemNo"></param>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        private int UpdateOrderNo(string ItemNo, string ItemName, string ParentID)
        {
            // Writes the order number into the matching row and returns the affected count that
            // ExcuteCommand reports.
            StringBuilder strbud = new StringBuilder();
            strbud.Append("update " + Table + " set COL_NRM_ORDERNO = @COL_NRM_ORDERNO " +
                " where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_ISKNOWLEDGE = '否'");
            strbud.Append(" and COL_NRM_PARENTID = @COL_NRM_PARENTID");
            List<IDataParameter> _params = new List<IDataParameter>();
            _params.Add(new SqlParameter("@COL_NRM_ORDERNO", ItemNo));
            _params.Add(new SqlParameter("@COL_NRM_NAME", ItemName));
            _params.Add(new SqlParameter("@COL_NRM_PARENTID", ParentID));
            return Data.ExcuteCommand(strbud.ToString(), _params);
        }

        /// <summary>
        /// 选择二级目录上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTwoUp_Click(object sender, EventArgs e)
        {
            TreeNode curr_node = TvwOne.SelectedNode;
            try
            {
                // Index 0 is already at the top. With nothing selected the index is -1, so Items[i
                // - 1] throws before any update, and the empty catch leaves everything as it was.
                if (LsbTwo.SelectedIndex != 0)
                {
                    object moveItemName = LsbTwo.SelectedItem;
                    int i = LsbTwo.SelectedIndex;
                    object movedDownItemName = LsbTwo.Items[i - 1];
                    // Both order numbers are read before either write, because the first update
                    // overwrites one of them. Example: B (order 5) at index 2 and A (order 3) at
                    // index 1 become B with 3 and A with 5, and the reload lists B above A.
                    string moveItemNo = GetOrderNo(moveItemName.ToString(), curr_node.Tag.ToString());
                    string movedDownItemNo = GetOrderNo(movedDownItemName.ToString(), curr_node.Tag.ToString());
                    UpdateOrderNo(movedDownItemNo, moveItemName.ToString(), curr_node.Tag.ToString());
                    UpdateOrderNo(moveItemNo, movedDownItemName.ToString(), curr_node.Tag.ToString());
                    RefreshItems(18, curr_node, LsbTwo);
                    // After the reload, the moved item sits at i - 1. Selecting it again lets
                    // repeated clicks keep moving the same item.
                    LsbTwo.SelectedItem = LsbTwo.Items[i - 1];
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// 二级目录下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTwoDown_Click(object sender, EventArgs e)
        {
            TreeNode curr_node = TvwOne.SelectedNode;
            try
            {
                // The last index is already at the bottom. With an empty list both sides are -1,
                // so nothing happens.
                if (LsbTwo.SelectedIndex != LsbTwo.Items.Count - 1)
                {
                    object moveItemName = LsbTwo.SelectedItem;
                    int i = LsbTwo.SelectedIndex;
                    object movedUpItemName = LsbTwo.Items[i + 1];
                    // Same swap as moving up, but with the item below. For example, A (order 3) at
                    // index 1 and B (order 5) at index 2 become A with 5 and B with 3, which puts
                    // A below B.
                    string moveItemNo = GetOrderNo(moveItemName.ToString(), curr_node.Tag.ToString());
                    string movedUpItemNo = GetOrderNo(movedUpItemName.ToString(), curr_node.Tag.ToString());
                    UpdateOrderNo(movedUpItemNo, moveItemName.ToString(), curr_node.Tag.ToString());
                    UpdateOrderNo(moveItemNo, movedUpItemName.ToString(), curr_node.Tag.ToString());
                    RefreshItems(18, curr_node, LsbTwo);
                    LsbTwo.SelectedItem = LsbTwo.Items[i + 1];
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Deletes the selected first-level entry together with every row whose code starts with
        /// its code, which takes its second-level entries with it. The user must confirm first.
        /// </summary>
        private void BtnOneDel_Click(object sender, EventArgs e)
        {
            try
            {
                #region
                // The root cannot be deleted. If nothing is selected, reading Text throws and the
                // empty catch ends the handler.
                if (TvwOne.SelectedNode != Root)
                {
                    string str = "确定删除一级目录 ‘" + TvwOne.SelectedNode.Text + "’ 及所有二级目录吗？";
                    if (MessageBox.Show(str, "删除目录", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        #region
                        TreeNode currnode = TvwOne.SelectedNode;
                        // The previous sibling is captured before removal, because a removed node
                        // no longer has one.
                        TreeNode prevnode = currnode.PrevNode;
                        currnode.Parent.Nodes.Remove(currnode);
                        StringBuilder strbud = new StringBuilder();
                        strbud.Append("delete from " + Table + " where COL_NRM_CODE like @COL_NRM_CODE");
                        List<IDataParameter> _params = new List<IDataParameter>();
                        // With code "000000000002", the pattern "000000000002%" matches the entry
                        // itself and children such as "000000000002000001".
                        _params.Add(new SqlParameter("@COL_NRM_CODE", currnode.Tag.ToString() + "%"));
                        int i = Data.ExcuteCommand(strbud.ToString(), _params);
                        // The previous sibling is selected when there is one, otherwise the root;
                        // the new selection raises AfterSelect, and the list is cleared in any
                        // case.
                        if (i >= 1)
                        {
                            if (prevnode != null)
                            {
                                TvwOne.SelectedNode = prevnode;
                            }
                            else
                            {
                                TvwOne.SelectedNode = Root;
                            }
                            currnode.Remove();
                            LsbTwo.Items.Clear();
                        }
                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 一级目录修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOneUpdate_Click(object sender, EventArgs e)
        {
            // Label editing is switched on only for this one edit. TvwOne_AfterLabelEdit switches
            // it off, so clicking a label does not start an edit at other times.
            TreeNode node = TvwOne.SelectedNode;
            if (node != null)
            {
                TvwOne.LabelEdit = true;
                node.BeginEdit();
            }
        }

        /// <summary>
        /// 修改节点后，保存修改内容到数据库中去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvwOne_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string str = e.Node.Text;
            try
            {
                TreeNode node = e.Node;
                int index = e.Node.Index;
                // During this event e.Node.Text still holds the old name, and e.Label holds the
                // new one.
                string newLable = e.Label;
                // The label is null when the edit is cancelled (Esc); the stored name stays.
                if (newLable == null)
                {
                    TvwOne.LabelEdit = false;
                    return;
                }
                //检查试题栏目是否已存在

                StringBuilder strbud = new StringBuilder();
                strbud.Append("select count(ID) from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME" +
                    " and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '否'");
                List<IDataParameter> _params = new List<IDataParameter>();
                _params.Add(new SqlParameter("@COL_NRM_NAME", newLable));
                // Names are checked only against children of the root, where first-level entries
                // live.
                _params.Add(new SqlParameter("@COL_NRM_PARENTID", Root.Tag.ToString()));
                object count = Data.ExcuteScalar(strbud.ToString(), _params);
                if ((int)count >= 1)
                {
                    MessageBox.Show("一级目录 ‘" + newLable + "’ 已存在！");
                    // Cancelling the edit puts the old label back on the node.
                    e.CancelEdit = true;
                    return;
                }
                StringBuilder strbu = new StringBuilder();
                // The row is found by its code from Tag, so the update does not depend on the old
                // name.
                strbu.Append("update " + Table + " set COL_NRM_NAME = @COL_NRM_NAME " +
                " where COL_NRM_CODE = @COL_NRM_CODE and COL_NRM_ISKNOWLEDGE = '否'");
                _params = new List<IDataParameter>();
                _params.Add(new SqlParameter("@COL_NRM_NAME", newLable));
                _params.Add(new SqlParameter("@COL_NRM_CODE", e.Node.Tag.ToString()));
                Data.ExcuteCommand(strbu.ToString(), _params);
            }
            catch
            {
                TvwOne.LabelEdit = false;
            }
            // Label editing is switched off after the save, and after a failure as well.
            TvwOne.LabelEdit = false;
        }

        /// <summary>
        /// 二级目录删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTwoDel_Click(object sender, EventArgs e)
        {
            try
            {
                #region
                // With nothing selected in the list, nothing is deleted.
                if (LsbTwo.SelectedItem != null)
                {
                    StringBuilder strbud = new StringBuilder();
                    strbud.Append("select COL_NRM_CODE from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME" +
                        " and COL_NRM_ISKNOWLEDGE = '否'");
                    strbud.Append(" and COL_NRM_PARENTID = @COL_NRM_PARENTID");
                    List<IDataParameter> _params = new List<IDataParameter>();
                    _params.Add(new SqlParameter("@COL_NRM_NAME", LsbTwo.SelectedItem.ToString()));
                    _params.Add(new SqlParameter("@COL_NRM_PARENTID", TvwOne.SelectedNode.Tag.ToString()));
                    // The code is fetched by name under the selected first-level entry before the
                    // user confirms. Its value with %
                    // appended becomes the prefix of the delete.
                    object code = Data.ExcuteScalar(strbud.ToString(), _params);
                    // The dialog runs only after the code lookup, so a failed lookup never shows
                    // it.
                    if (MessageBox.Show("你确认要删除二级目录 ‘" + LsbTwo.SelectedItem.ToString() + "’ 吗？",
                    "删除二级目录", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        _params = new List<IDataParameter>();
                        _params.Add(new SqlParameter("@COL_NRM_CODE", code.ToString() + "%"));
                        // The prefix match removes the entry together with any longer codes that
                        // begin with it.
                        int i = Data.ExcuteCommand("delete from " + Table + " where COL_NRM_CODE" +
                            " like @COL_NRM_CODE", _params);
                        // The list item is removed only when exactly one row was deleted. A larger
                        // count leaves the list as it is until the next refresh.
                        if (i == 1)
                        {
                            LsbTwo.Items.Remove(LsbTwo.SelectedItem);
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 二级目录修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTwoUpdate_Click(object sender, EventArgs e)
        {

            // With nothing selected in the list, there is nothing to rename.
            if (LsbTwo.SelectedItem != null)
            {
                #region
                try
                {
                    // The dialog keeps reopening until the user cancels, leaves the name empty, or
                    // enters a name that is not yet used under the selected entry.
                    while (true)
                    {
                        string oldName = LsbTwo.SelectedItem as string;
                        // The dialog's textBox1 is set directly, pre-filled with the old name and
                        // selected for typing over.
                        KnowledgeconfirmForm confirmForm = new KnowledgeconfirmForm();
                        confirmForm.textBox1.Text = oldName;
                        confirmForm.textBox1.Focus();
                        confirmForm.textBox1.SelectAll();
                        // Any result other than OK ends the loop without changes.
                        if (DialogResult.OK != confirmForm.ShowDialog())
                        {
                            break;
                        }
                        TreeNode curr_node = TvwOne.SelectedNode;
                        if (!string.IsNullOrEmpty(confirmForm.textBox1.Text))
                        {

                            StringBuilder strbud = new StringBuilder();
                            strbud.Append("select Count(ID) from " + Table + " where COL_NRM_NAME = @COL_NRM_NAME" +
                                " and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '否'");
                            List<IDataParameter> _params = new List<IDataParameter>();
                            _params.Add(new SqlParameter("@COL_NRM_NAME", confirmForm.textBox1.Text));
                            _params.Add(new SqlParameter("@COL_NRM_PARENTID", curr_node.Tag.ToString()));
                            object count = Data.ExcuteScalar(strbud.ToString(), _params);
                            // Zero matches under this parent means the new name is free.
                            if ((int)count < 1)
                            {
                                StringBuilder strbu = new StringBuilder();
                                // The subquery collects the codes of flagged rows named oldName
                                // under any parent. The outer filter then limits the rename to
                                // rows under the selected entry.
                                strbu.Append("update " + Table + " set COL_NRM_NAME = @COL_NRM_NAME where" +
                                    " COL_NRM_CODE in (select COL_NRM_CODE from " + Table +
                                " where COL_NRM_NAME = @COL_NRM_NAME1 and COL_NRM_ISKNOWLEDGE = '否')" +
                                " and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '否'");
                                _params = new List<IDataParameter>();
                                _params.Add(new SqlParameter("@COL_NRM_NAME", confirmForm.textBox1.Text));
                                _params.Add(new SqlParameter("@COL_NRM_NAME1", oldName));
                                _params.Add(new SqlParameter("@COL_NRM_PARENTID", curr_node.Tag.ToString()));
                                Data.ExcuteCommand(strbu.ToString(), _params);
                                LsbTwo.Items.Clear();
                                RefreshItems(18, curr_node, LsbTwo);
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                        // This is reached only when the name is already taken; the loop then
                        // reopens the dialog with the old name.
                        MessageBox.Show("二级目录 ‘" + confirmForm.textBox1.Text + "’ 已存在！");
                    }
                }
                catch (Exception)
                {


                } 
                #endregion
            }
        }

        /// <summary>
        /// 一级目录上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTreeUp_Click(object sender, EventArgs e)
        {
            TreeNode curr_node = TvwOne.SelectedNode;
            try
            {
                // The first child has no previous sibling, and the root has no siblings, so both
                // cases return early.
                if (TvwOne.SelectedNode == null || TvwOne.SelectedNode.PrevNode == null) return;
                TreeNode node_now = TvwOne.SelectedNode;
                TreeNode node_pro = TvwOne.SelectedNode.PrevNode;
                int index = node_now.Index;
                #region 解决节点的编号使用GetNodeID方法的问题
                node_now.Name = GetNodeID(node_now.Text);
                // Both order numbers are read before either write, as in the second-level moves.
                string ord_no1 = GetOrderNo(node_now.Text, Root.Tag.ToString());
                string ord_no2 = GetOrderNo(node_pro.Text, Root.Tag.ToString());
                // The stored order numbers of the two rows are swapped, with each row found by its
                // name under the root.
                UpdateOrderNo(ord_no2, node_now.Text, Root.Tag.ToString());
                UpdateOrderNo(ord_no1, node_pro.Text, Root.Tag.ToString());
                #endregion
                // Removing node_pro shifts node_now to index - 1. Inserting node_pro at the old
                // index then swaps them; for example, positions 2 and 3 become node_now at 2 and
                // node_pro at 3.
                TvwOne.SelectedNode = node_now;
                Root.Nodes.Remove(node_pro);
                Root.Nodes.Insert(index, node_pro);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 一级目录下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTreeDown_Click(object sender, EventArgs e)
        {
            TreeNode curr_node = TvwOne.SelectedNode;
            try
            {
                if (TvwOne.SelectedNode == null || TvwOne.SelectedNode.NextNode == null) return;
                TreeNode node_now = TvwOne.SelectedNode;
                TreeNode node_next = TvwOne.SelectedNode.NextNode;
                int index = node_now.Index;
                string nowText = TvwOne.SelectedNode.Text;
                // The selected node is a child of Root here, so the next item in Root.Nodes is
                // node_next.
                string nextText = Root.Nodes[index + 1].Text;

                // 解决节点编号的问题
                string ordno1 = GetOrderNo(nowText, Root.Tag.ToString());
                string ordno2 = GetOrderNo(nextText, Root.Tag.ToString());
                UpdateOrderNo(ordno2, nowText, Root.Tag.ToString());
                UpdateOrderNo(ordno1, nextText, Root.Tag.ToString());
                TvwOne.SelectedNode = node_now;
                Root.Nodes.Remove(node_next);
                // After node_next is removed, node_now keeps its index, and inserting there puts
                // node_next in front of it. For example, now at 1 and next at 2 become next at 1
                // and now at 2.
                Root.Nodes.Insert(curr_node.Index, node_next);
            }
            catch (Exception ex)
            {

                // Unlike the other move handlers, this one shows the error message.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 获取类别的ID
        /// </summary>
        /// <param name="p_id"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string getID(string p_id, int len)
        {

            // Collects the codes that are p_id followed by a digit and parses the remaining text
            // as a number. It then returns p_id plus the smallest positive number not in that set,
            // so gaps left by deletions are reused.
            StringBuilder strbud = new StringBuilder();
            DataTable dt;
            strbud.Append("select COL_NRM_CODE,COL_NRM_NAME from " + Table + " where COL_NRM_CODE like '");
            strbud.Append(p_id);
            strbud.Append("[0-9]%'");
            dt = Data.GetDataTable(strbud.ToString());
            List<int> strID = new List<int>();
            foreach (DataRow dr in dt.Rows)
            {
                strID.Add(Convert.ToInt32(dr["COL_NRM_CODE"].ToString().Substring(p_id.Length)));
            }
            int i = 1;
            while (strID.Contains(i))
            {
                i++;
            }
            // The custom format pads to at least six digits; for example, 7 becomes "000007".
            string str = "000000";
            return p_id + i.ToString(str);
        }

        /// <summary>
        /// 更新二级目录
        /// </summary>
        /// <param name="le"></param>
        private void RefreshItems(int le, TreeNode tn, ListBox l)
        {
            // The LIKE prefix together with the exact length le keeps only the direct children of
            // tn. The entry itself (twelve characters) and longer codes are excluded. Only names
            // reach the list, which is why other handlers look rows up by name.
            l.Items.Clear();
            StringBuilder strbud = new StringBuilder();
            strbud.Append("select COL_NRM_CODE,COL_NRM_NAME from " + Table + " " +
                "where COL_NRM_CODE like '");
            strbud.Append(tn.Tag.ToString());
            strbud.Append("%' and Len(COL_NRM_CODE) = ");
            strbud.Append(le);
            strbud.Append(" and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_ORDERNO");
            foreach (DataRow r in Data.GetDataTable(strbud.ToString()).Rows)
            {
                l.Items.Add(r["COL_NRM_NAME"].ToString());
            }
        }

        /// <summary>
        /// 查找当前目录的下一个位置最大的子栏目
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static string GetCurrID(TreeNode node)
        {

            string p_id = node.Text == "栏目库" ? "000000" : node.Tag.ToString();

            // Every child Tag must parse as an integer; for example, "000000000002" parses to 2.
            List<int> strID = new List<int>();
            foreach (TreeNode n in node.Nodes)
            {
                strID.Add(int.Parse(n.Tag.ToString()));
            }
            int i = 1;
            while (strID.Contains(i))
            {
                i++;
            }
            // The format pads to twelve digits; for example, 2 becomes "000000000002".
            return i.ToString("000000000000");
        }

        private void TvwOne_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Clicking a first-level entry copies its name into the first-level box. Clicking
                // the root is ignored.
                if (e.Node.Level == 1)
                    tbxPaperOne.Text = e.Node.Text;
            }
            catch
            {
            }
        }

        private void LsbTwo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When the list is cleared and nothing is selected, SelectedItem is null, so the
                // call throws and the empty catch leaves the box unchanged.
                tbxPaperTwo.Text = LsbTwo.SelectedItem.ToString();
            }
            catch
            {
            }
        }

        private void LsbTwo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double click runs the rename handler through the button, so both follow the
                // same path.
                BtnTwoUpdate.PerformClick();
            }
            catch
            {

            }
        }
    }
}
