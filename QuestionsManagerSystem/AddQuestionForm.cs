/*
 * A dialog that stores one new question in BIZ_NRM_QUESTIONS under a chosen column. On load it
 * fills the type and difficulty lists from the dictionary table and builds a two-level column tree
 * from the knowledge-point table, preselecting the column currently selected in the attached
 * QuestionsView. Knowledge points are exchanged with ChooseKnowledge through its static lists.
 * Saving checks the input, inserts one row, refreshes the view if it has a selected column, then
 * reports the result and closes. InitVar, InitForm and the save handler are virtual so a subclass
 * can change them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Common;
using CourseManagerSystem;
using Cyroto.Controls;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 添加试题：存入所选栏目
    /// </summary>
    public partial class AddQuestionForm : Form
    {
        /// <summary>
        /// Each form instance opens its own data service from the GlobalConstants connection
        /// settings; it is protected so subclasses query through the same object.
        /// </summary>
        protected DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        private QuestionsView _View;

        public AddQuestionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Optional: when no view is set, SelectedColumn yields null, so nothing is preselected and
        /// nothing is refreshed after saving.
        /// </summary>
        public QuestionsView View
        {
            get { return _View; }
            set { _View = value; }
        }

        private void AddQuestionForm_Load(object sender, EventArgs e)
        {
            // InitVar runs before InitForm, so a subclass can prepare state that the control
            // filling then uses.
            InitVar();
            InitForm();
        }

        protected virtual void InitVar()
        {
        }

        /// <summary>
        /// 题型、难度、栏目树；默认选中试题视图当前的栏目
        /// </summary>
        protected virtual void InitForm()
        {
            FillDic(dataService, cbxKCName, "题型");
            FillDic(dataService, cbxGrade, "题型难度");
            LsbKnowledge.Items.Clear();
            tvwInitBar.DropDownControl.Nodes.Clear();
            // Top-level columns are rows with a 12-character code and '否' in COL_NRM_ISKNOWLEDGE;
            // for each one a second query fetches the 18-character rows whose parent id is that
            // code, so the tree has exactly two levels.
            DataTable dt = dataService.GetDataTable("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_ORDERNO");
            foreach (DataRow dr in dt.Rows)
            {
                DropDownNode node = new DropDownNode(dr["COL_NRM_NAME"].ToString());
                node.Tag = dr["COL_NRM_CODE"].ToString();
                tvwInitBar.DropDownControl.Nodes.Add(node);
                List<IDataParameter> paras = new List<IDataParameter>();
                paras.Add(new SqlParameter("@COL_NRM_PARENTID", node.Tag));
                DataTable dt2 = dataService.GetDataTable("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 18 and COL_NRM_ISKNOWLEDGE = '否' and COL_NRM_PARENTID = @COL_NRM_PARENTID order by COL_NRM_ORDERNO", paras);
                foreach (DataRow dr2 in dt2.Rows)
                {
                    DropDownNode child = new DropDownNode(dr2["COL_NRM_NAME"].ToString());
                    child.Tag = dr2["COL_NRM_CODE"].ToString();
                    node.Nodes.Add(child);
                    // A node becomes the value only when its code equals the view's selected code;
                    // a 12-character code can only match a parent and an 18-character one only a
                    // child, and a null selection matches neither.
                    if (SelectedColumn() == (string)child.Tag) tvwInitBar.Value = child;
                }
                if (SelectedColumn() == (string)node.Tag) tvwInitBar.Value = node;
            }
        }

        /// <summary>
        /// 试题视图中选中栏目的编码
        /// </summary>
        private string SelectedColumn()
        {
            // Any missing link in the chain View, Columns, SelectedNode, or a tag that is not a
            // TagInfo, gives null.
            if (View == null || View.Columns == null || View.Columns.SelectedNode == null) return null;
            TagInfo info = View.Columns.SelectedNode.Tag as TagInfo;
            return info == null ? null : info.Code;
        }

        /// <summary>
        /// 字典类型下的各项填入下拉框（导入试题的列表也用它）
        /// </summary>
        internal static void FillDic(DataService dataService, ComboBox box, string typeName)
        {
            box.Items.Clear();
            List<IDataParameter> paras = new List<IDataParameter>();
            paras.Add(new SqlParameter("@COL_NRM_NAME", typeName));
            object code = dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = @COL_NRM_NAME", paras);
            paras = new List<IDataParameter>();
            // The pattern takes codes that extend the type's code with a digit and anything after
            // it: for a type code T01, the pattern T01[0-9]% matches T010 and T0105 but not T01
            // itself.
            paras.Add(new SqlParameter("@COL_NRM_CODE", code + "[0-9]%"));
            DataTable dt = dataService.GetDataTable("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE like @COL_NRM_CODE order by COL_NRM_ORDERNO", paras);
            foreach (DataRow dr in dt.Rows)
            {
                DicItem item = new DicItem();
                item.Code = dr["COL_NRM_CODE"].ToString();
                item.Name = dr["COL_NRM_NAME"].ToString();
                box.Items.Add(item);
            }
            // The first item is preselected when there is one; an empty list is left with no
            // selection.
            if (box.Items.Count > 0) box.SelectedIndex = 0;
        }

        /// <summary>
        /// 选择知识点
        /// </summary>
        private void btnKnowledge_Click(object sender, EventArgs e)
        {
            // The current codes go into the static KnowCodeList before the dialog opens. On OK the
            // list box is replaced by the dialog's CellList; on cancel the current entries stay.
            ChooseKnowledge.KnowCodeList.Clear();
            foreach (CellInfo item in LsbKnowledge.Items)
            {
                ChooseKnowledge.KnowCodeList.Add(item.Code);
            }
            ChooseKnowledge frm = new ChooseKnowledge();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                LsbKnowledge.Items.Clear();
                foreach (CellInfo item in ChooseKnowledge.CellList)
                {
                    LsbKnowledge.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected virtual void button4_Click(object sender, EventArgs e)
        {
            // The checks run in this order; the first one that fails shows its message and returns
            // without saving.
            if (this.QuestionEditor.Texts.Length == 0)
            {
                MessageBox.Show("还有没有输入试题。");
                return;
            }
            if (this.LsbKnowledge.Items.Count == 0)
            {
                MessageBox.Show("还没有选择知识点。");
                return;
            }
            if (tvwInitBar.Value == null)
            {
                MessageBox.Show("没有选择栏目。");
                return;
            }
            TreeNode bar = (TreeNode)tvwInitBar.Value;
            List<string> listCode = new List<string>();
            foreach (CellInfo item in LsbKnowledge.Items)
            {
                listCode.Add(item.Code);
            }
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append("Insert Into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM,COL_NRM_TYPE,COL_NRM_RTFCONTENT,COL_NRM_TEXTCONTENT,COL_NRM_ANSWER,");
            cmdText.Append("COL_NRM_DIFFICULTY,COL_NRM_KNOWLEDGELIST,COL_NRM_OWNER,COL_NRM_COL_QuesAddress,COL_NRM_CREATEDATE,COL_NRM_UPLOAD,");
            cmdText.Append("COL_NRM_ONEBARNAME,COL_NRM_TWOBARNAME,COL_NRM_Year,COL_NRM_key) values (@COL_NRM_QUESNUM,@COL_NRM_TYPE,");
            cmdText.Append("@COL_NRM_RTFCONTENT,@COL_NRM_TEXTCONTENT,@COL_NRM_ANSWER,@COL_NRM_DIFFICULTY,@COL_NRM_KNOWLEDGELIST,@COL_NRM_OWNER,");
            cmdText.Append("@COL_NRM_COL_QuesAddress,@COL_NRM_CREATEDATE,'0',@COL_NRM_ONEBARNAME,@COL_NRM_TWOBARNAME,@COL_NRM_Year,@COL_NRM_key)");
            List<IDataParameter> listParams = new List<IDataParameter>();
            // The question number is the current time to the millisecond as 17 digits: 4 for the
            // year, 2 each for month, day, hour, minute and second, and 3 for milliseconds.
            listParams.Add(new SqlParameter("@COL_NRM_QUESNUM", DateTime.Now.ToString("yyyyMMddHHmmssfff")));
            listParams.Add(new SqlParameter("@COL_NRM_TYPE", ((DicItem)cbxKCName.SelectedItem).Code));
            listParams.Add(new SqlParameter("@COL_NRM_RTFCONTENT", this.QuestionEditor.Rtf));
            listParams.Add(new SqlParameter("@COL_NRM_TEXTCONTENT", this.QuestionEditor.Texts));
            listParams.Add(new SqlParameter("@COL_NRM_ANSWER", this.AnswerEditor.Rtf));
            listParams.Add(new SqlParameter("@COL_NRM_DIFFICULTY", ((DicItem)cbxGrade.SelectedItem).Code));
            // Codes are stored with a bar on both sides of each one, so codes A and B become
            // |A|B|; the earlier check ensures at least one code.
            listParams.Add(new SqlParameter("@COL_NRM_KNOWLEDGELIST", "|" + string.Join("|", listCode.ToArray()) + "|"));
            listParams.Add(new SqlParameter("@COL_NRM_OWNER", this.txtZSDName.Text));
            listParams.Add(new SqlParameter("@COL_NRM_COL_QuesAddress", this.textBox10.Text));
            listParams.Add(new SqlParameter("@COL_NRM_CREATEDATE", GlobalConstants.GetDateTimeFormat(DateTime.Now)));
            // A top-level column stores its own code here and an empty TWOBARNAME; a child stores
            // its parent's code here and its own code in TWOBARNAME.
            listParams.Add(new SqlParameter("@COL_NRM_ONEBARNAME", bar.Parent == null ? bar.Tag.ToString() : bar.Parent.Tag.ToString()));
            listParams.Add(new SqlParameter("@COL_NRM_TWOBARNAME", bar.Parent == null ? "" : bar.Tag.ToString()));
            // The picker displays only the year, but its full DateTime value is what gets stored.
            listParams.Add(new SqlParameter("@COL_NRM_Year", this.DataYear.Value));
            listParams.Add(new SqlParameter("@COL_NRM_key", this.tboxKeywords.Text.Trim()));
            int result = dataService.ExcuteCommand(cmdText.ToString(), listParams);
            // The view is refreshed only when exactly one row was inserted, and it uses the column
            // selected in the view, which may differ from the column the question was saved to;
            // the message and Close run either way.
            if (result == 1 && SelectedColumn() != null)
            {
                View.RefreshView(SelectedColumn());
            }
            MessageBox.Show(result == 1 ? "添加试题成功！" : "添加试题失败！");
            Close();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
