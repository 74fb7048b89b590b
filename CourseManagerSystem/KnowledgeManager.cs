/*
 * Shows a dockable document window for editing knowledge points stored in table
 * BIZ_NRM_KNOWLEDGEPOINT, grouped under a tree of categories. On load the tree gets the direct
 * children of a fixed root code. Selecting a node whose code is 12 characters long fills the list
 * box with that node's rows flagged '是', in descending order-number order. The add, delete, rename
 * and move buttons each write through the shared DataService and then reload the list. SQL finds a
 * knowledge point by its name plus its parent code, not by its own code, so add and rename refuse
 * a name that already exists in the category.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using CourseManagerSystem.OperateForm;
using Cyroto.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace CourseManagerSystem
{
    /// <summary>
    /// The form's text box mirrors the selected list entry and supplies the name for a new
    /// knowledge point.
    /// </summary>
    public class KnowledgeManager : DockContent
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private SplitContainer splitContainer1;
        private GroupBox groupBox5;
        private TreeView TvwColumns;
        private GroupBox groupBox6;
        private ListBox lbxkonw;
        private Panel panel7;
        private Button MoveUpButton;
        private Button DelKnowledge;
        private Button ModifyKnowledge;
        private Button MoveDownButton;
        private Button AppendKnowledge;
        private TextBox tBoxKnowledgeText;

        private System.ComponentModel.IContainer components = null;

        // 缺省的根知识点代码
        private string RootCode = "000000";
        /// <summary>
        /// One DataService instance, built from the global connection constants, runs every query
        /// and command in this form.
        /// </summary>
        private Common.DataService Data = new Common.DataService(Common.GlobalConstants.ServerName,
            Common.GlobalConstants.DBaseName, Common.GlobalConstants.UserName, Common.GlobalConstants.Password);

        // 新建一个TreeView认节点
        private static TreeNode TvwColumnsSelectNode = null;

        public KnowledgeManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base DockContent
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a bottom group with the name box and the action buttons, and a
        /// filling group split into the category tree (left) and the knowledge point list (right).
        /// It also wires every event handler this class uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.panel7 = new Panel();
            this.MoveUpButton = new Button();
            this.DelKnowledge = new Button();
            this.ModifyKnowledge = new Button();
            this.MoveDownButton = new Button();
            this.AppendKnowledge = new Button();
            this.tBoxKnowledgeText = new TextBox();
            this.groupBox2 = new GroupBox();
            this.splitContainer1 = new SplitContainer();
            this.groupBox5 = new GroupBox();
            this.TvwColumns = new TreeView();
            this.groupBox6 = new GroupBox();
            this.lbxkonw = new ListBox();
            this.groupBox1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.AppendKnowledge);
            this.groupBox1.Controls.Add(this.tBoxKnowledgeText);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Location = new Point(0, 374);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(640, 124);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "知识点管理";
            // 
            // panel7
            // 
            this.panel7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel7.Controls.Add(this.MoveUpButton);
            this.panel7.Controls.Add(this.DelKnowledge);
            this.panel7.Controls.Add(this.ModifyKnowledge);
            this.panel7.Controls.Add(this.MoveDownButton);
            this.panel7.Location = new Point(331, 19);
            this.panel7.MinimumSize = new Size(298, 92);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(298, 92);
            this.panel7.TabIndex = 9;
            // 
            // MoveUpButton
            // 
            this.MoveUpButton.ImageAlign = ContentAlignment.BottomCenter;
            this.MoveUpButton.Location = new Point(24, 31);
            this.MoveUpButton.Name = "MoveUpButton";
            this.MoveUpButton.Size = new Size(57, 23);
            this.MoveUpButton.TabIndex = 2;
            this.MoveUpButton.Text = "向上";
            this.MoveUpButton.UseVisualStyleBackColor = true;
            this.MoveUpButton.Click += new EventHandler(this.MoveUpButton_Click);
            // 
            // DelKnowledge
            // 
            this.DelKnowledge.ImageAlign = ContentAlignment.BottomCenter;
            this.DelKnowledge.Location = new Point(160, 31);
            this.DelKnowledge.Name = "DelKnowledge";
            this.DelKnowledge.Size = new Size(57, 23);
            this.DelKnowledge.TabIndex = 4;
            this.DelKnowledge.Text = "删除";
            this.DelKnowledge.UseVisualStyleBackColor = true;
            this.DelKnowledge.Click += new EventHandler(this.DelKnowledge_Click);
            // 
            // ModifyKnowledge
            // 
            this.ModifyKnowledge.ImageAlign = ContentAlignment.BottomCenter;
            this.ModifyKnowledge.Location = new Point(227, 31);
            this.ModifyKnowledge.Name = "ModifyKnowledge";
            this.ModifyKnowledge.Size = new Size(57, 23);
            this.ModifyKnowledge.TabIndex = 5;
            this.ModifyKnowledge.Text = "修改";
            this.ModifyKnowledge.UseVisualStyleBackColor = true;
            this.ModifyKnowledge.Click += new EventHandler(this.ModifyKnowledge_Click);
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.ImageAlign = ContentAlignment.BottomCenter;
            this.MoveDownButton.Location = new Point(91, 31);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.Size = new Size(57, 23);
            this.MoveDownButton.TabIndex = 3;
            this.MoveDownButton.Text = "向下";
            this.MoveDownButton.UseVisualStyleBackColor = true;
            this.MoveDownButton.Click += new EventHandler(this.MoveDownButton_Click);
            // 
            // AppendKnowledge
            // 
            this.AppendKnowledge.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AppendKnowledge.Location = new Point(241, 48);
            this.AppendKnowledge.Name = "AppendKnowledge";
            this.AppendKnowledge.Size = new Size(75, 23);
            this.AppendKnowledge.TabIndex = 8;
            this.AppendKnowledge.Text = "增加知识点";
            this.AppendKnowledge.UseVisualStyleBackColor = true;
            this.AppendKnowledge.Click += new EventHandler(this.AppendKnowledge_Click);
            // 
            // tBoxKnowledgeText
            // 
            this.tBoxKnowledgeText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tBoxKnowledgeText.Location = new Point(21, 50);
            this.tBoxKnowledgeText.Name = "tBoxKnowledgeText";
            this.tBoxKnowledgeText.Size = new Size(202, 21);
            this.tBoxKnowledgeText.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.splitContainer1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(640, 374);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox6);
            this.splitContainer1.Size = new Size(634, 354);
            this.splitContainer1.SplitterDistance = 316;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.TvwColumns);
            this.groupBox5.Dock = DockStyle.Fill;
            this.groupBox5.Location = new Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(316, 354);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "试题栏目";
            // 
            // TvwColumns
            // 
            this.TvwColumns.Dock = DockStyle.Fill;
            this.TvwColumns.Font = new Font("宋体", 11.25F);
            this.TvwColumns.ForeColor = Color.Blue;
            this.TvwColumns.FullRowSelect = true;
            this.TvwColumns.HideSelection = false;
            this.TvwColumns.Location = new Point(3, 17);
            this.TvwColumns.Name = "TvwColumns";
            this.TvwColumns.ShowRootLines = false;
            this.TvwColumns.Size = new Size(310, 334);
            this.TvwColumns.TabIndex = 1;
            this.TvwColumns.AfterSelect += new TreeViewEventHandler(this.TvwColumns_AfterSelect);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lbxkonw);
            this.groupBox6.Dock = DockStyle.Fill;
            this.groupBox6.Location = new Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(317, 354);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "知识点";
            // 
            // lbxkonw
            // 
            this.lbxkonw.Dock = DockStyle.Fill;
            this.lbxkonw.Font = new Font("宋体", 11.25F);
            this.lbxkonw.ForeColor = Color.Blue;
            this.lbxkonw.FormattingEnabled = true;
            this.lbxkonw.ItemHeight = 15;
            this.lbxkonw.Location = new Point(3, 17);
            this.lbxkonw.Name = "lbxkonw";
            this.lbxkonw.Size = new Size(311, 334);
            this.lbxkonw.TabIndex = 1;
            this.lbxkonw.MouseDoubleClick += new MouseEventHandler(this.lbxkonw_MouseDoubleClick);
            this.lbxkonw.SelectedIndexChanged += new EventHandler(this.lbxkonw_SelectedIndexChanged);
            // 
            // KnowledgeManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 498);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DockAreas = DockAreas.Document;
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "KnowledgeManager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TabText = "知识点管理";
            this.Text = "知识点管理";
            this.Load += new EventHandler(this.KnowledgeManager_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tree is first filled here, so the category list is empty until the form has loaded.
        /// </summary>
        private void KnowledgeManager_Load(object sender, EventArgs e)
        {
            InitKnowledge();
        }
        
        /// <summary>
        /// 系统初始化加载知识点
        /// </summary>
        public void InitKnowledge()
        {
            // Clearing first lets InitKnowledge be called again without duplicating nodes.
            TvwColumns.Nodes.Clear();
            // InitTree is not recursive, so the tree holds only one level: rows whose parent is
            // RootCode and whose code has at most 12 characters.
            InitTree(TvwColumns.Nodes, RootCode, 12);
            TvwColumns.ExpandAll();
            if (TvwColumns.Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, which fills the knowledge point list
                // for the first node.
                TvwColumns.SelectedNode = TvwColumns.TopNode;
            }
        }

        /// <summary>
        /// 知识点初始化
        /// </summary>
        /// <param name="TreeNodes">节点集合</param>
        /// <param name="ParentID">父节点ID</param>
        /// <param name="CodeLength">代码最大长度</param>
        private void InitTree(TreeNodeCollection TreeNodes, string ParentID, int CodeLength)
        {
            TreeNode TN;
            // The whole table is read on every call and then narrowed in memory by the DataView
            // filter below.
            DataTable dTable = Data.GetDataTable("select Col_Nrm_Name,Col_Nrm_Code,COL_NRM_PARENTID from BIZ_NRM_KNOWLEDGEPOINT order by COL_NRM_ORDERNO");
            DataView dView = new DataView();
            dView.Table = dTable;
            // Keeps only the rows whose parent column matches ParentID, in the COL_NRM_ORDERNO
            // order of the query.
            dView.RowFilter = "COL_NRM_PARENTID=" + ParentID;
            foreach (DataRowView dr in dView)
            {
                TN = new TreeNode();
                TN.Tag = dr["COL_NRM_CODE"].ToString();
                TN.Text = dr["COL_NRM_NAME"].ToString();

                // Each node's Tag holds its code string; a row whose code is longer than
                // CodeLength is skipped and gets no node.
                if (TN.Tag.ToString().Length > CodeLength)
                {
                    continue;
                }

                TreeNodes.Add(TN);
                TN.Expand();
            }
        }

        // 更新知识点输入树
        private void TvwColumns_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any exception while loading the list is shown to the user rather than propagated.
            try
            {
                // 获取当前节点
                TreeNode CurrentNode = e.Node;

                // 根据当前节点更新知识点输入树
                lbxKnowItemsChange(CurrentNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the knowledge point list for the given category node; the list is always cleared
        /// first.
        /// </summary>
        private void lbxKnowItemsChange(TreeNode node)
        {
            TreeNode tn = TvwColumns.SelectedNode;
            lbxkonw.Items.Clear();

            // 加载知识点树节点
            if (node.Tag != null && 12 == node.Tag.ToString().Length)
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append("select COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_PARENTID = @COL_NRM_PARENTID");
                // Descending order number is the same order RefreshItems uses, so list positions
                // agree whichever method filled the list last.
                SqlText.Append(" and COL_NRM_ISKNOWLEDGE = '是' order by COL_NRM_ORDERNO DESC");

                List<IDataParameter> Paramters = new List<IDataParameter>();
                Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", node.Tag.ToString()));
                DataTable dttable = Data.GetDataTable(SqlText.ToString(), Paramters);
                foreach (DataRow dr in dttable.Rows)
                {
                    string KnowledgePoint = dr["COL_NRM_NAME"].ToString();
                    lbxkonw.Items.Add(KnowledgePoint);
                }
            }
        }

        // 添加知识点
        private void AppendKnowledge_Click(object sender, EventArgs e)
        {
            // Adding needs a selected category, because the new point's parent code and code
            // prefix come from the node's Tag.
            if (this.TvwColumns.SelectedNode == null)
            {
                MessageBox.Show("请选择一个增加知识点的栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // An empty box adds nothing; a box holding only spaces passes this check and is
            // trimmed to an empty name below.
            if (string.IsNullOrEmpty(tBoxKnowledgeText.Text))
            {
                return;
            }

            TreeNode tn = this.TvwColumns.SelectedNode;
            // Stores the category node in the static field, which is shared by every instance of
            // this form.
            TvwColumnsSelectNode = tn;
            // A node whose code is not 12 characters long skips the insert, and only the list
            // reload at the end runs.
            if (tn.Tag.ToString().Length == 12)
            {
                string NewKnowName = tBoxKnowledgeText.Text.Trim();

                StringBuilder SqlText1 = new StringBuilder();
                // Counts knowledge points with the same name under this category; only a count of
                // 0 allows the insert.
                SqlText1.Append("select count(ID) from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '是'");

                List<IDataParameter> Paramters = new List<IDataParameter>();
                Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", NewKnowName));
                Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", tn.Tag.ToString()));
                object count = Data.ExcuteScalar(SqlText1.ToString(), Paramters);

                if (0 == Convert.ToInt32(count))
                {
                    #region 加载控件参数
                    KnowledgePoint KP = new KnowledgePoint();
                    KP.Caption = NewKnowName;
                    KP.ParentID = tn.Tag.ToString();
                    // The new code is the category code plus a six-digit number, e.g. category
                    // 000000000001 with suffixes 1 and 2 in use gives 000000000001000003, 18
                    // characters.
                    KP.KnowledgeID = getID(tn.Tag.ToString(), 18);
                    // The new row's order number is set to its own code, so its first position in
                    // the descending list follows from that code.
                    string OrderNo = KP.KnowledgeID;
                    #endregion 加载控件参数

                    #region 生成知识点代码,并更新到数据库的表COL_NRM_KNOWLEDGEPOINT
                    StringBuilder SqlText2 = new StringBuilder();
                    SqlText2.Append("insert into BIZ_NRM_KNOWLEDGEPOINT (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO,COL_NRM_ISKNOWLEDGE) values(");
                    SqlText2.Append("@COL_NRM_CODE,@COL_NRM_NAME,@COL_NRM_PARENTID,@COL_NRM_ORDERNO,@COL_NRM_ISKNOWLEDGE)");

                    Paramters = new List<IDataParameter>();
                    Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", KP.KnowledgeID));
                    Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", KP.Caption));
                    Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", KP.ParentID));
                    Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ORDERNO", OrderNo));
                    Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ISKNOWLEDGE", "是"));
                    Data.ExcuteCommand(SqlText2.ToString(), Paramters);
                    #endregion 生成知识点代码,并更新到数据库的表COL_NRM_KNOWLEDGEPOINT

                    // 更新输入树菜单
                    #region 更新输入树
                    RefreshItems(18, tn, lbxkonw);
                    #endregion 更新输入树
                }
                else
                {
                    // On a duplicate the name stays selected in the box, so the user can retype it
                    // directly.
                    MessageBox.Show("知识点 ‘" + tBoxKnowledgeText.Text + "’ 已存在！");
                    tBoxKnowledgeText.Focus();
                    tBoxKnowledgeText.SelectAll();
                }
            }

            // 更新知识点输入树
            lbxKnowItemsChange(tn);

            // 菜单状态
            TvwColumns.SelectedNode = tn;
            // Reselects the entry matching the box text; the selection change copies that entry
            // back into the box.
            lbxkonw.SelectedItem = tBoxKnowledgeText.Text;
        }

        // 删除知识点
        private void DelKnowledge_Click(object sender, EventArgs e)
        {
            // Any exception during the delete is swallowed, and the list is left as it was at that
            // point.
            try
            {
                // The category is taken from the tree selection, and the point to delete is taken
                // from the list by its name.
                if (lbxkonw.SelectedItem != null)
                {
                    // 获取当前选择的树节点
                    TreeNode tn = TvwColumns.SelectedNode;

                    if (MessageBox.Show("确定删除您所选的知识点吗？", "删除知识点", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        #region 删除数据库中的该知识点
                        StringBuilder SqlText = new StringBuilder();
                        // The delete matches on name and parent, so every knowledge-point row with
                        // that name in the category is removed.
                        SqlText.Append("delete from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '是'");

                        List<IDataParameter> Paramters = new List<IDataParameter>();
                        Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", lbxkonw.SelectedItem.ToString()));
                        Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", tn.Tag.ToString()));
                        int ret = Data.ExcuteCommand(SqlText.ToString(), Paramters);
                        #endregion 删除数据库中的该知识点

                        // 删除成功之后删除右边listbox中相对应项
                        if (ret == 1)
                        {
                            // The entry leaves the list only when the command returned 1; any
                            // other result leaves the list unchanged.
                            lbxkonw.Items.Remove(lbxkonw.SelectedItem);
                        }
                    }
                }
                // After any delete attempt, including a cancel, the last entry is selected, which
                // also copies its name into the box.
                if (lbxkonw.Items.Count > 0)
                {
                    lbxkonw.SelectedIndex = lbxkonw.Items.Count - 1;
                }
            }
            catch (Exception)
            {
            }
        }

        // 修改知识点
        private void ModifyKnowledge_Click(object sender, EventArgs e)
        {
            // Renaming needs a selected list entry; its text is the old name used to find the row.
            if (lbxkonw.SelectedItem != null)
            {
                TreeNode tn = TvwColumns.SelectedNode;

                try
                {
                    KnowledgeUpdateForm OldKnowForm = null;
                    // The dialog reopens until the user cancels, leaves the name empty, keeps the
                    // old name or enters a name free in this category.
                    while (true)
                    {
                        // List entries are the name strings added by the list loaders, so the cast
                        // yields the old name.
                        string SelectOldName = lbxkonw.SelectedItem as string;

                        OldKnowForm = new KnowledgeUpdateForm();
                        OldKnowForm.tbxNewKnowName.Text = SelectOldName;
                        OldKnowForm.tbxNewKnowName.Focus();
                        OldKnowForm.tbxNewKnowName.SelectAll();
                        if (DialogResult.OK == OldKnowForm.ShowDialog())
                        {
                            // 防止修改后的知识点为空
                            if (string.IsNullOrEmpty(OldKnowForm.tbxNewKnowName.Text))
                            {
                                // An empty new name ends the loop without changing anything.
                                break;
                            }

                            StringBuilder SqlText1 = new StringBuilder();
                            // A null result is taken to mean that no knowledge point in this
                            // category already has the new name.
                            SqlText1.Append("select * from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '是'");

                            List<IDataParameter> Paramters = new List<IDataParameter>();
                            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", OldKnowForm.tbxNewKnowName.Text));
                            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", tn.Tag.ToString()));
                            object obj = Data.ExcuteScalar(SqlText1.ToString(), Paramters);

                            if (null == obj)
                            {
                                // Clearing here is followed by RefreshItems, which refills the
                                // list after the update.
                                lbxkonw.Items.Clear();

                                #region 更新知识点表中的数据
                                StringBuilder SqlText2 = new StringBuilder();
                                // The subquery collects codes carrying the old name in any
                                // category, and the outer conditions limit the rename to rows of
                                // this category.
                                SqlText2.Append("update BIZ_NRM_KNOWLEDGEPOINT set COL_NRM_NAME = @COL_NRM_NAME where COL_NRM_CODE in (select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME = @COL_NRM_Old_NAME ) and COL_NRM_PARENTID = @COL_NRM_PARENTID and COL_NRM_ISKNOWLEDGE = '是'");

                                Paramters = new List<IDataParameter>();
                                Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", OldKnowForm.tbxNewKnowName.Text));
                                Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_Old_NAME", SelectOldName));
                                Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", tn.Tag.ToString()));
                                Data.ExcuteCommand(SqlText2.ToString(), Paramters);
                                #endregion

                                // 更新输入树菜单
                                #region 更新输入树
                                RefreshItems(18, tn, lbxkonw);
                                #endregion
                                // The rename has been written and the list reloaded, so the loop
                                // ends.
                                break;
                            }
                            else
                            {
                                // 名称未改变时直接结束
                                if (OldKnowForm.tbxNewKnowName.Text == SelectOldName)
                                {
                                    // The match found is the point's own unchanged name, so there
                                    // is nothing to write; any other match is a conflict and the
                                    // dialog reopens.
                                    break;
                                }
                                MessageBox.Show("知识点 ‘" + OldKnowForm.tbxNewKnowName.Text + "’ 已存在！");
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Selects the entry equal to the dialog's final text, which is the new name
                    // after a successful rename.
                    if (lbxkonw.Items.Count > 0)
                    {
                        lbxkonw.SelectedItem = OldKnowForm.tbxNewKnowName.Text;
                    }
                }
                catch
                {
                }
            }
        }

        //向上
        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            // Moves the selected point up one place by swapping its stored order number with the
            // entry above, then reloading the list.
            TreeNode tn = TvwColumns.SelectedNode;

            try
            {
                if (tn == null)
                {
                    MessageBox.Show("请在左边的栏目中选择一个项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (lbxkonw.Items.Count == 0)
                    return;

                // With no selection, the last entry is the one moved up.
                if (lbxkonw.SelectedIndex == -1)
                {
                    lbxkonw.SelectedIndex = lbxkonw.Items.Count - 1;
                }

                // The first entry cannot move further up.
                if (lbxkonw.SelectedIndex != 0)
                {
                    object moveItemName = lbxkonw.SelectedItem;
                    int moveItemIndex = lbxkonw.SelectedIndex;
                    // The list is in descending order number, so the entry above holds the larger
                    // order number.
                    object movedDownItemName = lbxkonw.Items[moveItemIndex - 1];

                    // Both order numbers are read before either update, because the first update
                    // overwrites one of them.
                    string moveItemNo = GetOrderNo(moveItemName.ToString(), tn.Tag.ToString());
                    string movedDownItemNo = GetOrderNo(movedDownItemName.ToString(), tn.Tag.ToString());

                    // Swap, e.g. selected 5 and above 7: the selected entry gets 7 and the other
                    // gets 5, so the descending reload lists the selected entry first.
                    UpdateOrderNo(movedDownItemNo, moveItemName.ToString(), tn.Tag.ToString());
                    UpdateOrderNo(moveItemNo, movedDownItemName.ToString(), tn.Tag.ToString());

                    // 更新输入树菜单
                    #region 更新输入树
                    RefreshItems(18, tn, lbxkonw);
                    #endregion
                    // After the reload, the moved entry sits one place higher, so that index is
                    // reselected.
                    lbxkonw.SelectedItem = lbxkonw.Items[moveItemIndex - 1];
                }
            }
            catch (Exception)
            {
            }
        }

        //向下
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            // Mirror of MoveUpButton_Click: it swaps order numbers with the entry below and
            // reloads the list.
            TreeNode tn = TvwColumns.SelectedNode;

            try
            {
                if (tn == null)
                {
                    MessageBox.Show("请在左边的栏目中选择一个项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (lbxkonw.Items.Count == 0)
                    return;

                if (lbxkonw.SelectedIndex == -1)
                {
                    // With no selection, the first entry is the one moved down.
                    lbxkonw.SelectedIndex = 0;
                }

                //记录将下移的项的信息
                object moveItemName = lbxkonw.SelectedItem;
                int moveItemIndex = lbxkonw.SelectedIndex;

                // The last entry cannot move further down.
                if (moveItemIndex < lbxkonw.Items.Count - 1)
                {
                    //记录将被上移的项
                    object movedUpItemName = lbxkonw.Items[moveItemIndex + 1];

                    //获取将下移的项的排序号
                    string moveItemNo = GetOrderNo(moveItemName.ToString(), tn.Tag.ToString());

                    //获取被上移的项的排序号
                    string movedUpItemNo = GetOrderNo(movedUpItemName.ToString(), tn.Tag.ToString());

                    //互换两个项的排序号
                    UpdateOrderNo(movedUpItemNo, moveItemName.ToString(), tn.Tag.ToString());
                    UpdateOrderNo(moveItemNo, movedUpItemName.ToString(), tn.Tag.ToString());

                    // 更新输入树菜单
                    #region 更新输入树
                    RefreshItems(18, tn, lbxkonw);
                    #endregion
                    // After the reload, the moved entry sits one place lower, so that index is
                    // reselected.
                    lbxkonw.SelectedItem = lbxkonw.Items[moveItemIndex + 1];
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取知识点的排序号
        /// </summary>
        private string GetOrderNo(string ItemName, string ParentID)
        {
            // The order number is returned as text, and the move handlers pass it straight back to
            // UpdateOrderNo.
            StringBuilder SqlText = new StringBuilder();
            // The point is found by its name within the category; if no row matches, obj is null
            // and ToString throws.
            SqlText.Append("select COL_NRM_ORDERNO from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_ISKNOWLEDGE = '是'");
            SqlText.Append(" and COL_NRM_PARENTID = @COL_NRM_PARENTID");

            List<IDataParameter> Paramters = new List<IDataParameter>();
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", ItemName));
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", ParentID));
            object obj = Data.ExcuteScalar(SqlText.ToString(), Paramters);

            return obj.ToString();
        }

        /// <summary>
        /// 更新知识点的排序号
        /// </summary>
        private int UpdateOrderNo(string ItemNo, string ItemName, string ParentID)
        {
            // Writes the order number to every knowledge-point row with this name in the category;
            // the move handlers ignore the returned result.
            StringBuilder SqlText = new StringBuilder();
            SqlText.Append("update BIZ_NRM_KNOWLEDGEPOINT set COL_NRM_ORDERNO = @COL_NRM_ORDERNO  where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_ISKNOWLEDGE = '是'");
            SqlText.Append(" and COL_NRM_PARENTID = @COL_NRM_PARENTID");

            List<IDataParameter> Paramters = new List<IDataParameter>();
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_ORDERNO", ItemNo));
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_NAME", ItemName));
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PARENTID", ParentID));

            return Data.ExcuteCommand(SqlText.ToString(), Paramters);
        }

        /// <summary>
        /// 为新建知识点生成ID
        /// </summary>
        private string getID(string p_id, int len)
        {
            // Finds the smallest unused positive suffix below the category code p_id, so codes
            // freed by deletes are reused.
            StringBuilder SqlText = new StringBuilder();
            SqlText.Append("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE like @COL_NRM_CODE");

            List<IDataParameter> Paramters = new List<IDataParameter>();
            // This LIKE pattern matches every code that starts with p_id followed by a digit,
            // whatever its length and whatever its flag.
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", p_id + "[0-9]%"));
            DataTable dtable = Data.GetDataTable(SqlText.ToString(), Paramters);
            List<int> list = new List<int>();
            foreach (DataRow dr in dtable.Rows)
            {
                // The part after p_id is parsed as one integer, e.g. 000003 gives 3; a longer
                // code's suffix such as 000001000002 gives 1000002.
                list.Add(Convert.ToInt32(dr["COL_NRM_CODE"].ToString().Substring(p_id.Length)));
            }

            // Counts up from 1 past every value in use, e.g. suffixes {1, 2, 4} give 3.
            int i = 1;
            while (list.Contains(i))
            {
                i++;
            }

            string format = "000000";

            // The format pads to six digits (3 becomes 000003); a value above 999999 would produce
            // more digits.
            return p_id + i.ToString(format);
        }

        // 刷新界面
        private void RefreshItems(int le, TreeNode tn, ListBox l)
        {
            // Refills the list with knowledge points whose code starts with the node's code plus a
            // digit and has exactly le characters, in descending order-number order.
            l.Items.Clear();

            StringBuilder SqlText = new StringBuilder();
            SqlText.Append("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE like @COL_NRM_CODE and Len(COL_NRM_CODE) = @COL_NRM_CODE_Length and COL_NRM_ISKNOWLEDGE = '是' order by COL_NRM_ORDERNO DESC");

            List<IDataParameter> Paramters = new List<IDataParameter>();
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE", tn.Tag.ToString() + "[0-9]%"));
            Paramters.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_CODE_Length", le));
            DataTable dTable = Data.GetDataTable(SqlText.ToString(), Paramters);


            foreach (DataRow dr in dTable.Rows)
            {
                // Column 1 of the selected columns is COL_NRM_NAME, so the list holds names only.
                string item = dr.ItemArray[1].ToString();
                l.Items.Add(item);
            }
        }

        //选中的知识点发生变化时知识点输入框也变化
        private void lbxkonw_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When the selection is cleared, SelectedItem is null and ToString throws; the
                // catch leaves the box text unchanged.
                tBoxKnowledgeText.Text = lbxkonw.SelectedItem.ToString();
            }
            catch
            {
            }
        }

        //双击知识点修改知识点
        private void lbxkonw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click runs the rename handler for the entry under the selection.
                ModifyKnowledge.PerformClick();
            }
            catch
            {

            }
        }
    }
}
