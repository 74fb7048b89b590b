/*
 * Edits an existing question record. The question ID comes from the form's Tag. InitForm reads
 * that row from BIZ_NRM_QUESTIONS and fills the inherited editors, combos, bar drop-down and
 * knowledge list from it. button4_Click writes the values back with a parameterised UPDATE.
 * InitVar records the grid row the editor started from, and PageUp and PageDown move that index
 * through View.QuestionGridView, copy the row's Tag into this.Tag and rerun InitForm, so paging
 * reloads without saving. The bar position is stored as a first-level and a second-level name and
 * is found again by a depth-first search over node Tags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

using Common;
using Cyroto.Controls;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// Reuses AddQuestionForm's controls and data service, and expects this.Tag to hold the ID of
    /// the question being edited before InitForm runs.
    /// </summary>
    public class EditQuestionForm : AddQuestionForm
    {
        #region 参数
        /// <summary>
        /// Win32 message codes for an ordinary key press and for a key press with Alt held;
        /// ProcessCmdKey pages only on these two.
        /// </summary>
        const Int32 WM_KEYDOWN = 0x0100;
        const Int32 WM_SYSKEYDOWN = 0x0104;
        /// <summary>
        /// Row index in View.QuestionGridView of the question shown, moved by PageUp and PageDown.
        /// </summary>
        private int SelectedIndex;
        #endregion

        #region event
        protected override void button4_Click(object sender, System.EventArgs e)
        {
            // The checks run in order: question text, then knowledge points, then bar; the first
            // one that fails shows its message and nothing is written.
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
            //更新试题
            if (tvwInitBar.Value == null)
            {
                MessageBox.Show("没有选择栏目。");
                return;
            }
            // Tag holds the ID set by the caller or by the last PageUp/PageDown.
            string questionID = Tag.ToString();
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append("Update BIZ_NRM_QUESTIONS set COL_NRM_TYPE = @COL_NRM_TYPE,");
            cmdText.Append("COL_NRM_RTFCONTENT = @COL_NRM_RTFCONTENT,COL_NRM_TEXTCONTENT = @COL_NRM_TEXTCONTENT,");
            cmdText.Append("COL_NRM_ANSWER = @COL_NRM_ANSWER,COL_NRM_DIFFICULTY = @COL_NRM_DIFFICULTY,");
            cmdText.Append("COL_NRM_KNOWLEDGELIST = @COL_NRM_KNOWLEDGELIST,");
            cmdText.Append("COL_NRM_OWNER = @COL_NRM_OWNER,");
            cmdText.Append("COL_NRM_COL_QuesAddress = @COL_NRM_COL_QuesAddress,");
            // Every save resets the upload flag to "0".
            cmdText.Append("COL_NRM_UPLOAD = @COL_NRM_UPLOAD,");
            cmdText.Append("COL_NRM_ONEBARNAME = @COL_NRM_ONEBARNAME,");
            cmdText.Append("COL_NRM_TWOBARNAME = @COL_NRM_TWOBARNAME,");
            cmdText.Append("COL_NRM_Year = @COL_NRM_Year,");
            cmdText.Append("COL_NRM_key = @COL_NRM_key");
            cmdText.Append("  Where ID=@ID");
            List<IDataParameter> listParams = new List<IDataParameter>();
            DicItem dicItem = this.cbxKCName.SelectedItem as DicItem;
            listParams.Add(new SqlParameter("@COL_NRM_TYPE", dicItem.Code));
            listParams.Add(new SqlParameter("@COL_NRM_RTFCONTENT", this.QuestionEditor.Rtf));
            listParams.Add(new SqlParameter("@COL_NRM_TEXTCONTENT", this.QuestionEditor.Texts));
            listParams.Add(new SqlParameter("@COL_NRM_ANSWER", this.AnswerEditor.Rtf));
            dicItem = cbxGrade.SelectedItem as DicItem;
            listParams.Add(new SqlParameter("@COL_NRM_DIFFICULTY", dicItem.Code));
            List<string> listCode = new List<string>();
            foreach (CellInfo item in LsbKnowledge.Items)
            {
                listCode.Add(item.Code);
            }
            //拼出字符串
            string strKnowCode = "|";
            // Codes are wrapped in bars on both sides, e.g. A and B give "|A|B|", so each code
            // sits between two bars; InitForm splits this back apart.
            strKnowCode += string.Join("|", listCode.ToArray());
            strKnowCode += "|";
            listParams.Add(new SqlParameter("@COL_NRM_KNOWLEDGELIST", strKnowCode));
            listParams.Add(new SqlParameter("@COL_NRM_OWNER", this.txtZSDName.Text));
            listParams.Add(new SqlParameter("@COL_NRM_COL_QuesAddress", this.textBox10.Text));
            listParams.Add(new SqlParameter("@COL_NRM_UPLOAD", "0"));
            // A top-level node saves its own Tag as the first name and "" as the second; a child
            // node saves its parent's Tag as the first name and its own Tag as the second. Only
            // these two levels are recorded.
            string FirstParentName = ((TreeNode)tvwInitBar.Value).Parent == null ?
                ((TreeNode)tvwInitBar.Value).Tag.ToString() : ((TreeNode)tvwInitBar.Value).Parent.Tag.ToString();
            string SecondeParentName = ((TreeNode)tvwInitBar.Value).Parent == null ?
                "" : ((TreeNode)tvwInitBar.Value).Tag.ToString();
            listParams.Add(new SqlParameter("@COL_NRM_ONEBARNAME", FirstParentName));
            listParams.Add(new SqlParameter("@COL_NRM_TWOBARNAME", SecondeParentName));
            listParams.Add(new SqlParameter("@COL_NRM_Year", this.DataYear.Value));
            listParams.Add(new SqlParameter("@COL_NRM_key", this.tboxKeywords.Text.Trim()));
            listParams.Add(new SqlParameter("@ID", questionID));
            // Success is taken only when the call returns 1; any other value shows the failure
            // message.
            int result = dataService.ExcuteCommand(cmdText.ToString(), listParams);
            if (result == 1)
            {
                // The right-hand view is refreshed only when a column node is selected and its Tag
                // is a TagInfo; otherwise the grid keeps its old data.
                CourseManagerSystem.TagInfo info = View.Columns == null || View.Columns.SelectedNode == null ? null : View.Columns.SelectedNode.Tag as CourseManagerSystem.TagInfo;
                if (info != null)
                {
                    View.RefreshView(info.Code);//刷新右侧
                }
            }
            string strMessage = result == 1 ? "修改试题成功！" : "修改试题失败！";
            MessageBox.Show(strMessage);
            // The form closes after either message, so a failed update is not left open for retry.
            Close();
        }
        #endregion

        protected override void InitVar()
        {
            // Requires at least one selected row in the question grid; the first selected row
            // becomes the starting point for paging.
            this.SelectedIndex = View.QuestionGridView.SelectedRows[0].Index;
        }

        protected override void InitForm()
        {
            // The base setup runs before the stored values are applied, so the values below
            // replace whatever it set.
            base.InitForm();
            //取出id
            string questionID = this.Tag.ToString();
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append("Select COL_NRM_key ,COL_NRM_TYPE,COL_NRM_DIFFICULTY,COL_NRM_OWNER,COL_NRM_KNOWLEDGELIST,COL_NRM_RTFCONTENT,COL_NRM_ANSWER,COL_NRM_COL_QuesAddress,COL_NRM_TWOBARNAME,COL_NRM_ONEBARNAME,COL_NRM_Year From BIZ_NRM_QUESTIONS Where ID='");
            // Single quotes in the ID are doubled because the ID is placed inside a quoted SQL
            // literal.
            cmdText.Append(questionID.Replace("'", "''"));
            cmdText.Append("'");
            DataTable dt = dataService.GetDataTable(cmdText.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                string cource = row["COL_NRM_TYPE"].ToString();
                string keys = row["COL_NRM_key"].ToString();
                string grade = row["COL_NRM_DIFFICULTY"].ToString();
                string owner = row["COL_NRM_OWNER"].ToString();
                string knowledge = row["COL_NRM_KNOWLEDGELIST"].ToString();
                string rtf = row["COL_NRM_RTFCONTENT"].ToString();
                string answer = row["COL_NRM_ANSWER"].ToString();
                string year = row["COL_NRM_Year"].ToString();
                string quesAddress = row["COL_NRM_COL_QuesAddress"].ToString();
                string twoBarName = row["COL_NRM_TWOBARNAME"].ToString();
                string oneBarName = row["COL_NRM_ONEBARNAME"].ToString();
                DicItem ditem = new DicItem();
                ditem.Code = cource;
                // IndexOf compares the probe by Equals, and the probe carries only Code. When
                // nothing matches it gives -1 and the combo keeps its current selection.
                int index = this.cbxKCName.Items.IndexOf(ditem);
                if (index != -1)
                {
                    this.cbxKCName.SelectedIndex = index;
                }
                ditem = new DicItem();
                ditem.Code = grade;
                index = this.cbxGrade.Items.IndexOf(ditem);
                if (index != -1)
                {
                    this.cbxGrade.SelectedIndex = index;
                }
                this.QuestionEditor.Rtf = rtf;
                this.AnswerEditor.Rtf = answer;
                this.tboxKeywords.Text = keys;
                this.txtZSDName.Text = owner;
                this.textBox10.Text = quesAddress;
                // An empty year leaves the picker as it is; Value, as Mono's picker parses Text only in its own format.
                if (year.Length > 0) this.DataYear.Value = Convert.ToDateTime(year);
                //初始化目录
                DropDownNode Node;
                // The second-level name is used when present, matching how button4_Click saves a
                // child node. A top-level node was saved with an empty second name, so its first
                // name is looked up. If no node's Tag matches, the drop-down value is set to null.
                if (!string.IsNullOrEmpty(twoBarName))
                {
                    GetDropDownNode(twoBarName, out Node);
                    this.tvwInitBar.Value = Node;
                }
                else
                {
                    GetDropDownNode(oneBarName, out Node);
                    this.tvwInitBar.Value = Node;
                }
                //列出知识点列表
                string strCode = knowledge;
                // Empty entries from the surrounding bars are dropped: "|A|B|" gives ["A","B"]. An
                // empty list leaves LsbKnowledge as it was, without clearing it.
                string[] arry = strCode.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (arry.Length > 0)
                {
                    LsbKnowledge.Items.Clear();
                    StringBuilder builder = new System.Text.StringBuilder();
                    builder.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE in ('");
                    // Quotes are doubled across the joined string and then the doubled separators
                    // are put back. For codes A and B: "A','B" becomes "A'',''B" and then "A','B"
                    // again.
                    builder.Append(string.Join("','", arry).Replace("'", "''").Replace("'',''", "','"));
                    // Only rows flagged as knowledge points are listed, sorted by code, so a
                    // stored code without such a row does not appear.
                    builder.Append("') and COL_NRM_ISKNOWLEDGE = '是' order by COL_NRM_CODE");
                    DataTable points = dataService.GetDataTable(builder.ToString());
                    if (points != null)
                    {
                        foreach (DataRow dr in points.Rows)
                        {
                            string name = dr["COL_NRM_NAME"].ToString();
                            string code = dr["COL_NRM_CODE"].ToString();
                            CellInfo infoEntry = new CellInfo();
                            infoEntry.Code = code;
                            infoEntry.Text = name;
                            LsbKnowledge.Items.Add(infoEntry);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按编码查找节点
        /// </summary>
        /// <param name="NodeCode"></param>
        private void GetDropDownNode(string NodeCode, out DropDownNode Return)
        {
            Return = null;
            // Depth-first search over the top-level nodes for the first node whose Tag string
            // equals NodeCode. Return stays null when none matches.
            foreach (DropDownNode Node in this.tvwInitBar.DropDownControl.Nodes)
            {
                // Stops once a match was found in the previous node's subtree.
                if (Return != null) break;
                if (Node.Tag.ToString() == NodeCode)
                {
                    Return = Node;
                    break;
                }
                else
                    GetDropDownNode(Node, NodeCode, out Return);
            }
        }

        /// <summary>
        /// 直接子节点返回
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="NodeCode"></param>
        private void GetDropDownNode(DropDownNode Node, string NodeCode, out DropDownNode Return)
        {
            Return = null;
            // Same search one level down, recursing into each child's own children before moving
            // to the next sibling.
            foreach (DropDownNode TempNode in Node.Nodes)
            {
                if (Return != null) break;
                if (TempNode.Tag.ToString() == NodeCode)
                {
                    Return = TempNode;
                    break;
                }
                else
                    GetDropDownNode(TempNode, NodeCode, out Return);
            }
        }

        /// <summary>
        /// 通过PageUp,PageDown来切换试题
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Other messages and other keys go to the base handling unchanged.
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                if (keyData == Keys.PageUp)
                {
                    // At the first row the index stays 0, so PageUp reloads the same question and
                    // still returns true.
                    if (this.SelectedIndex > 0) this.SelectedIndex--;
                    if (this.SelectedIndex >= 0 && this.SelectedIndex < View.QuestionGridView.RowCount)
                    {
                        // Reloading replaces all field contents from the database, so unsaved
                        // edits to the previous question are discarded.
                        this.Tag = View.QuestionGridView.Rows[this.SelectedIndex].Tag.ToString();
                        InitForm();
                        return true;
                    }
                    return false;
                }
                else if (keyData == Keys.PageDown)
                {
                    // At the last row the index does not move; an empty grid fails the range check
                    // below and returns false.
                    if (this.SelectedIndex < View.QuestionGridView.RowCount - 1) this.SelectedIndex++;
                    if (this.SelectedIndex >= 0 && this.SelectedIndex < View.QuestionGridView.RowCount)
                    {
                        this.Tag = View.QuestionGridView.Rows[this.SelectedIndex].Tag.ToString();
                        InitForm();
                        return true;
                    }
                    return false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
