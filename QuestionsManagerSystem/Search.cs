/*
 * Builds a question search from the filled-in fields of this dockable panel and lists the matches
 * in the grid of the QuestionsView set through View. Load fills the type and difficulty lists from
 * dictionary child entries and adds the relation and point combo columns to the knowledge-point
 * grid, whose point items come from ChooseKnowledge.CellList after the >> dialog returns OK. A
 * search makes two passes over that grid: the first adds 包含, 仅包含 and 不包含 rows to the
 * and-conditions, the second gathers 或者 rows into one or-group. The combined text becomes the
 * WHERE clause of a parameterized query, and each result row keeps its database ID in Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Common;
using QuestionsManagerSystem;
using WeifenLuo.WinFormsUI.Docking;

namespace QuestionsManagerSystem
{
    public class Search : DockContent
    {
        private QuestionsView _View;
        private Panel panel1;
        private Label label6;
        private Button button1;
        private ComboBox cbxDifficulty;
        private ComboBox cbxKCName;
        private TextBox txtZSDName;
        private Label label2;
        private Label label9;
        private Button button7;
        private TextBox textBox8;
        private Label label7;
        private DateTimePicker FinishDateTime;
        private DateTimePicker StartDateTime;
        private Label label8;
        private TextBox textBox1;
        private Label label10;
        private CheckBox checkBox1;
        private Panel PLookDate;
        private DataGridView dgvConfigKnowPoint;
        private Button button3;
        private Button BtnAdd;
        private Label label4;
        private Label label3;
        private Label label1;
        private TextBox tboxKeywords;
        private Label label5;
        private DateTimePicker dateTimePicker1;
        private CheckBox checkBox2;

        /// <summary>
        /// Relation column of the knowledge-point grid; Load names it KnowRelaShip and fills it
        /// with the keys of KnowRelShDic.
        /// </summary>
        private DataGridViewComboBoxColumn cbxRe=new DataGridViewComboBoxColumn();
        /// <summary>
        /// Only the keys are read, as the relation choices; each value list stays empty. Being
        /// static, it is shared by every Search instance.
        /// </summary>
        private static Dictionary<string,List<string>> KnowRelShDic=new Dictionary<string,List<string>>();
        /// <summary>
        /// Point column, named SelectKnow in Load. Its CellInfo items are replaced each time the
        /// &gt;&gt; dialog returns OK, and KnowCode searches them to turn a cell's text back into a
        /// code.
        /// </summary>
        private DataGridViewComboBoxColumn cbxKnow = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Each panel opens its own DataService from the GlobalConstants connection settings.
        /// </summary>
        protected DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        private IContainer components = null;

        public Search()
        {
            // Must run first, since the lines after it use panel1 and the pickers it creates.
            InitializeComponent();
            // The font scaling (Mono's fallback for 宋体) grows the panel but not the scroll size.
            AutoScrollMinSize = panel1.Size;
            // The date range defaults to one month back up to now; it filters only once checkBox1
            // enables PLookDate.
            StartDateTime.Value = DateTime.Now.AddMonths(-1);
            checkBox1.Checked = false;
            // Both the year and the date-range filters start off; the year picker becomes usable
            // only through checkBox2.
            dateTimePicker1.Enabled = false;
        }
        /// <summary>
        /// Each filled-in text field adds one condition: content, source and keywords match
        /// anywhere in their column through %text% patterns, while the owner must match whole.
        /// Every value travels as a parameter; only fixed column and parameter names go into the
        /// SQL text.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                List<IDataParameter> paraList = new List<IDataParameter>();
                List<string> strWhere = new List<string>();

                if (textBox8.Text.Trim().Length > 0)
                {

                    strWhere.Add("COL_NRM_TEXTCONTENT like @COL_NRM_TEXTCONTENT");
                    paraList.Add(new SqlParameter("@COL_NRM_TEXTCONTENT", string.Format("%{0}%", textBox8.Text.Trim())));
                }
                if (textBox1.Text.Trim().Length > 0)
                {
                    strWhere.Add("COL_NRM_COL_QuesAddress like @COL_NRM_COL_QuesAddress");
                    paraList.Add(new SqlParameter("@COL_NRM_COL_QuesAddress", string.Format("%{0}%", textBox1.Text.Trim())));
                }
                // Only a DicItem selection filters, and its code, not its shown name, is compared
                // with the stored column.
                DicItem tempItem = cbxKCName.SelectedItem as DicItem;
                if (tempItem != null)
                {
                    strWhere.Add("COL_NRM_TYPE=@COL_NRM_TYPE");
                    paraList.Add(new SqlParameter("@COL_NRM_TYPE", tempItem.Code));
                }
                tempItem = cbxDifficulty.SelectedItem as DicItem;
                if (tempItem != null)
                {
                    strWhere.Add("COL_NRM_DIFFICULTY=@COL_NRM_DIFFICULTY");
                    paraList.Add(new SqlParameter("@COL_NRM_DIFFICULTY", tempItem.Code));
                }
                if (txtZSDName.Text.Trim().Length > 0)
                {
                    strWhere.Add("COL_NRM_OWNER=@COL_NRM_OWNER");
                    paraList.Add(new SqlParameter("@COL_NRM_OWNER", txtZSDName.Text.Trim()));
                }
                if (tboxKeywords.Text.Trim().Length > 0)
                {
                    strWhere.Add("COL_NRM_key like @COL_NRM_key");
                    paraList.Add(new SqlParameter("@COL_NRM_key", string.Format("%{0}%", tboxKeywords.Text.Trim())));
                }
                if (checkBox2.Checked)
                {
                    // The picker's Text is used rather than its Value; with the yyyy custom format
                    // that is just the four-digit year, matched anywhere in the column.
                    strWhere.Add("COL_NRM_year like @COL_NRM_year");
                    paraList.Add(new SqlParameter("@COL_NRM_year", string.Format("%{0}%", dateTimePicker1.Text)));
                }
                // The bounds are day-start and day-end strings, so both chosen days count in full;
                // picking the same day twice finds every question created that day.
                if (PLookDate.Enabled)
                {
                    strWhere.Add("COL_NRM_CREATEDATE Between @COL_NRM_CREATEDATE1 and @COL_NRM_CREATEDATE2");
                    paraList.Add(new SqlParameter("@COL_NRM_CREATEDATE1", GetStartDateTime(StartDateTime.Value)));
                    paraList.Add(new SqlParameter("@COL_NRM_CREATEDATE2", GetFinishDateTime(FinishDateTime.Value)));
                }
                // First pass: every complete row whose relation is 包含, 仅包含 or 不包含 adds its own
                // and-condition.
                if (dgvConfigKnowPoint.Rows.Count > 0)
                {
                    foreach (DataGridViewRow d in dgvConfigKnowPoint.Rows)
                    {
                        // A row without both a relation and a point chosen is left out.
                        if (d.Cells["SelectKnow"].Value == null || d.Cells["KnowRelaShip"].Value == null) continue;
                        // KnowCode accepts either a CellInfo or the cell's text, so a row works
                        // whichever of the two the grid stored.
                        string selectKnow = KnowCode(d.Cells["SelectKnow"].Value);
                        // The row index keeps the parameter names unique when several rows are
                        // added, e.g. rows 0 and 2 give @COL_NRM_KNOWLEDGE0 and
                        // @COL_NRM_KNOWLEDGE2.
                        string param = "@COL_NRM_KNOWLEDGE" + d.Index;
                        string paramv="";
                        if (d.Cells["KnowRelaShip"].Value.ToString() == "包含")
                        {
                            strWhere.Add("COL_NRM_KNOWLEDGELIST like " + param);
                            // The stored list is matched with bars on both sides of the code, so
                            // code 12 gives the pattern %|12|%, which does not match a list that
                            // holds only 123.
                            paramv = "%|" + selectKnow + "|%";
                        }
                        else if (d.Cells["KnowRelaShip"].Value.ToString() == "仅包含")
                        {
                            strWhere.Add("COL_NRM_KNOWLEDGELIST = " + param);
                            // Exact match: the question's whole list must be this single code
                            // wrapped in bars, e.g. |12|.
                            paramv = "|" + selectKnow + "|";
                        }
                        else if (d.Cells["KnowRelaShip"].Value.ToString() == "不包含")
                        {
                            strWhere.Add("COL_NRM_KNOWLEDGELIST not like " + param);
                            paramv = "%|" + selectKnow + "|%";
                        }
                        // Rows whose relation is 或者 leave paramv empty here and are handled in the
                        // second pass below, so they add no parameter in this loop.
                        if (paramv != "") paraList.Add(new SqlParameter(param, paramv));
                    }

                }
                // With no and-conditions this is an empty string, which the combining step below
                // checks for.
                string andWhere = string.Join(" and ", strWhere.ToArray());


                List<string> strWhereOr = new List<string>();


                // The or-group is joined with this word, so a question must meet all
                // and-conditions and at least one 或者 row.
                string orAndOr = "and";
                if (dgvConfigKnowPoint.Rows.Count > 0)
                {
                    // Second pass over the same rows in grid order; e.g. 或者 rows 0 and 1 on points
                    // 12 and 34 give two like conditions on @COL_NRM_KNOWLEDGEOR0 and
                    // @COL_NRM_KNOWLEDGEOR1 with values %|12|% and %|34|%, joined by or.
                    for (int i = 0; i < dgvConfigKnowPoint.Rows.Count; i++)
                    {
                        DataGridViewRow d = dgvConfigKnowPoint.Rows[i];
                        if (d.Cells["SelectKnow"].Value == null || d.Cells["KnowRelaShip"].Value == null) continue;
                        string selectKnow = KnowCode(d.Cells["SelectKnow"].Value);
                        if (d.Cells["KnowRelaShip"].Value.ToString() == "或者")
                        {
                            if (d.Index == 0)
                            {
                                orAndOr = "and";
                            }
                            // Uses the "OR" infix with the loop index, so these names cannot clash
                            // with the @COL_NRM_KNOWLEDGE names from the first pass.
                            string orParam = "@COL_NRM_KNOWLEDGEOR" + i;
                            strWhereOr.Add("  COL_NRM_KNOWLEDGELIST like " + orParam + " ");
                            paraList.Add(new SqlParameter(orParam, "%|" + selectKnow + "|%"));
                        } 
                        
                    }
                }
                string orWhere = string.Join(" or ", strWhereOr.ToArray());
                string text=null;
                // When only one side has conditions it is used alone without parentheses, e.g. two
                // 或者 rows alone give a bare "... or ..." clause.
                if (andWhere == "")
                {
                    text = orWhere;
                }
                else if (orWhere == "")
                {
                    text = andWhere;
                }
                else
                {

                    // Only the or-group gets parentheses: (all and-conditions) and (any
                    // or-condition).
                    text = andWhere + " " + orAndOr + @" ( " + orWhere + ")";
                }

                // With no condition at all the search returns early and the grid keeps its current
                // rows, so an empty form never lists the whole table.
                if (string.IsNullOrEmpty(text)) return;
                // The select list matches the reading loop below; alias a lets the dictionary
                // subqueries refer to the question's own code columns.
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("select ID,COL_NRM_CODE,COL_NRM_QUESNUM,COL_NRM_OWNER");
                strSQL.Append(",");
                // Type and difficulty are stored as dictionary codes. The subqueries swap them for
                // display names and keep the original column names, so the reading code below
                // stays the same.
                strSQL.Append("(Select COL_NRM_NAME From BIZ_NRM_DICTIONARY as b where b.COL_NRM_CODE=a.COL_NRM_TYPE) as COL_NRM_TYPE");
                strSQL.Append(",");
                strSQL.Append("(Select COL_NRM_NAME From BIZ_NRM_DICTIONARY as c where c.COL_NRM_CODE=a.COL_NRM_DIFFICULTY) as COL_NRM_DIFFICULTY");
                strSQL.Append(",COL_NRM_CREATEDATE,COL_NRM_UPLOAD,COL_NRM_COL_QuesAddress  from BIZ_NRM_QUESTIONS as a where ");
                strSQL.Append(text);
                // Results come oldest first by creation date.
                strSQL.Append(@"    order by COL_NRM_CREATEDATE");

                // The shared grid is cleared before the query runs, so a failing query leaves it
                // empty and not showing stale results.
                GridView.Rows.Clear();
                // The parameter list holds the names that both passes and the field checks put
                // into the WHERE text.
                DataTable dt = dataService.GetDataTable(strSQL.ToString(), paraList);
                // A null table leaves the grid empty, as it was cleared above.
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        string id = row["ID"].ToString();
                        string questemp = row["COL_NRM_QUESNUM"].ToString();
                        string code = row["COL_NRM_CODE"].ToString();
                        string type = Convert.ToString(row["COL_NRM_TYPE"]);
                        string owner = Convert.ToString(row["COL_NRM_OWNER"]);
                        string di = row["COL_NRM_DIFFICULTY"].ToString();
                        string cteadate = row["COL_NRM_CREATEDATE"].ToString();
                        string upload= Convert.ToString(row["COL_NRM_UPLOAD"]);
                        string courseaddress= Convert.ToString(row["COL_NRM_COL_QuesAddress"]); ;
                        List<object> itemArray = new List<object>();
                        // The values are added in the column order of View.QuestionGridView: a
                        // leading checkbox (unchecked), then number, type, difficulty, owner,
                        // source, creation date and upload flag.
                        itemArray.Add(false);
                        itemArray.Add(questemp);
                        itemArray.Add(type);
                        itemArray.Add(di);
                        itemArray.Add(owner);
                        itemArray.Add(courseaddress);
                        itemArray.Add(cteadate);
                        // Only "0" shows as 否. Any other value, including an empty string from a
                        // database null, shows as 是.
                        itemArray.Add((upload == "0" ? "否" : "是"));
                        // Rows.Add returns the index of the new row, which the next line uses to
                        // reach it.
                        int rowcount = GridView.Rows.Add(itemArray.ToArray());

                        // The row keeps the database ID in Tag, because the ID is not one of the
                        // visible columns.
                        GridView.Rows[rowcount].Tag = id;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unset View or a point name the database does not know,
                // ends the search with its message in a box.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The code of a chosen point: the cell holds its CellInfo, or (under Mono) its text, which
        /// is looked for among the points picked in ChooseKnowledge first.
        /// </summary>
        private string KnowCode(object value)
        {
            CellInfo info = value as CellInfo;
            if (info != null) return info.Code;
            // Compares the cell text with each CellInfo's Text; the first equal item gives the
            // code without any database lookup.
            foreach (CellInfo item in cbxKnow.Items)
            {
                if (item.Text == value.ToString()) return item.Code;
            }
            // Reached only when no listed point has that text.
            return GetKnowCode(value.ToString());
        }

        /// <summary>
        /// Looks up the code of a knowledge point by its display name, counting only rows marked as
        /// a knowledge point (是). Duplicate names give the first row's code. With no match, Rows[0]
        /// throws.
        /// </summary>
        private string GetKnowCode(string KnowName)
        {
            List<IDataParameter> paraList = new List<IDataParameter>();
            paraList.Add(new SqlParameter("@COL_NRM_NAME", KnowName));
            DataTable dt = dataService.GetDataTable("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME = @COL_NRM_NAME and COL_NRM_ISKNOWLEDGE ='是'", paraList);
            return dt.Rows[0]["COL_NRM_CODE"].ToString();
        }

        /// <summary>
        /// Gives the end of the chosen day as a yyyy-MM-dd 23:59:59 string, so the BETWEEN bound
        /// includes that whole day; e.g. 3 Mar 2014 gives 2014-03-03 23:59:59.
        /// </summary>
        private string GetFinishDateTime(DateTime Value)
        {
            // Month and day are padded to two digits so the string has the fixed yyyy-MM-dd form,
            // e.g. month 3 becomes 03.
            StringBuilder sb = new StringBuilder();
            sb.Append(Value.Year);
            sb.Append("-");
            sb.Append(Value.Month.ToString("00"));
            sb.Append("-");
            sb.Append(Value.Day.ToString("00"));
            sb.Append(" ");
            sb.Append(@"23:59:59");
            return sb.ToString();
        }

        /// <summary>
        /// Gives the start of the chosen day as a yyyy-MM-dd 00:00:00 string; together with
        /// GetFinishDateTime this forms a day-inclusive range.
        /// </summary>
        private string GetStartDateTime(DateTime Value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Value.Year);
            sb.Append("-");
            sb.Append(Value.Month.ToString("00"));
            sb.Append("-");
            sb.Append(Value.Day.ToString("00"));
            sb.Append(" ");
            sb.Append(@"00:00:00");
            return sb.ToString();
        }

        /// <summary>
        /// Sets up the knowledge grid first, then the type and difficulty lists; a missing
        /// dictionary category makes GetDicType throw out of this handler.
        /// </summary>
        private void Search_Load(object sender, EventArgs e)
        {
            dgvConfigKnowPoint.DataError += new DataGridViewDataErrorEventHandler(dgvConfigKnowPoint_DataError);
            // The relation keys must exist before they are copied into the relation column below.
            InitKnowDic();
            cbxKnow.HeaderText = "选择知识点";
            cbxKnow.Width = 80;
            cbxKnow.Name = "SelectKnow";
            cbxRe.HeaderText = "逻辑关系";
            cbxRe.Width = 70;
            cbxRe.Name = "KnowRelaShip";
            foreach (string s in KnowRelShDic.Keys)
            {
                // These strings must stay identical to the literals compared in button7_Click. A
                // renamed key would match no branch, and its rows would be left out of the search
                // without notice.
                cbxRe.Items.Add(s);
            }
            // The column Name values SelectKnow and KnowRelaShip are the keys the search reads the
            // cells by.
            dgvConfigKnowPoint.Columns.Add(cbxRe);
            // The relation column is added first, so it is the left column of each row.
            dgvConfigKnowPoint.Columns.Add(cbxKnow);

            // Each child entry of the 题型 category becomes a DicItem carrying its name and code;
            // the search filters by the code.
            foreach (DataRow row in GetDicType("题型").Rows)
            {
                string Code = row["COL_NRM_CODE"].ToString();
                string Name = row["COL_NRM_NAME"].ToString();
                DicItem ditem = new DicItem();
                ditem.Name = Name;
                ditem.Code = Code;
                cbxKCName.Items.Add(ditem);
            }


            // 全部 is inserted as a plain string, not a DicItem, so the "as DicItem" cast in the
            // search yields null and no type filter is added.
            cbxKCName.Items.Insert(0, "全部");
            // Selecting 全部 by default means a fresh panel filters on neither type nor difficulty.
            if (cbxKCName.Items.Count > 0) cbxKCName.SelectedIndex = 0;
            cbxDifficulty.Items.Clear();
            // Filled the same way from the 题型难度 category.
            foreach (DataRow row in GetDicType("题型难度").Rows)
            {
                string Code = row["COL_NRM_CODE"].ToString();
                string Name = row["COL_NRM_NAME"].ToString();
                DicItem ditem = new DicItem();
                ditem.Name = Name;
                ditem.Code = Code;
                cbxDifficulty.Items.Add(ditem);
            }


            // As with type, 全部 is a plain string, so choosing it applies no difficulty filter.
            cbxDifficulty.Items.Insert(0, "全部");
            if (cbxDifficulty.Items.Count > 0) cbxDifficulty.SelectedIndex = 0;
        }

        /// <summary>
        /// Left empty so that a combo cell whose value is not in its item list, for example after
        /// the point list is reloaded, does not raise the grid's default error dialog.
        /// </summary>
        private void dgvConfigKnowPoint_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Returns the child entries of a dictionary category. Children are rows whose code is the
        /// parent code followed by at least one digit, so for parent code 01 the pattern 01[0-9]%
        /// matches 0101 but not 01 itself. If the category name is missing, Rows[0] throws.
        /// </summary>
        private DataTable GetDicType(string ParentName)
        {
            // The first query finds the category's code by its name; if several rows share that
            // name, the first one's code is used.
            List<IDataParameter> nameParams = new List<IDataParameter>();
            nameParams.Add(new SqlParameter("@COL_NRM_NAME", ParentName));
            DataTable codeTable = dataService.GetDataTable("select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = @COL_NRM_NAME", nameParams);
            object QDicCode = codeTable.Rows[0]["COL_NRM_CODE"];
            List<IDataParameter> codeParams = new List<IDataParameter>();
            codeParams.Add(new SqlParameter("@COL_NRM_CODE", QDicCode.ToString() + "[0-9]%"));
            // The query has no order by, so the entries appear in whatever order the database
            // returns them.
            return dataService.GetDataTable("select COL_NRM_NAME,COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_CODE like @COL_NRM_CODE", codeParams);
        }

        /// <summary>
        /// Opens ChooseKnowledge modally and, on OK, reloads the point column from its static
        /// CellList.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ChooseKnowledge c = new ChooseKnowledge();
                if (DialogResult.OK == c.ShowDialog())
                {
                    // The point choices are replaced each time the dialog returns OK. Cells that
                    // already hold an old choice may no longer match an item, which the empty
                    // DataError handler then absorbs.
                    cbxKnow.Items.Clear();
                    foreach (CellInfo item in ChooseKnowledge.CellList)
                    {
                        cbxKnow.Items.Add(item);
                    }

                }
                // Reached only when nothing above threw; any exception is swallowed by the empty
                // catch below.
                c.Dispose();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Links this panel to the QuestionsView whose grid receives the results; GridView reads
        /// through it.
        /// </summary>
        public QuestionsView View
        {
            get { return _View; }
            set { _View = value; }
        }

        public DataGridView GridView
        {
            // Requires View to be set before a search runs; otherwise this throws and the outer
            // catch shows the failure.
            get { return View.QuestionGridView; }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Adds one blank row; its cells stay null until both combos are chosen, and until then
            // both passes skip it.
            dgvConfigKnowPoint.Rows.Add(1);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the last row. On an empty grid the index is -1, and the catch turns that
                // into doing nothing.
                dgvConfigKnowPoint.Rows.RemoveAt(dgvConfigKnowPoint.Rows.Count - 1);
            }
            catch { }


        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the date panel exactly when the box is ticked; the search tests
            // PLookDate.Enabled, not the box.
            if (checkBox1.Checked)
                PLookDate.Enabled = true;
            else
                PLookDate.Enabled = false;
        }
    
        private void InitKnowDic()
        {
            // The dictionary is static and shared by all Search instances, so it is cleared first
            // to stop Add from throwing on duplicate keys when a second panel loads.
            KnowRelShDic.Clear();
            // These four keys become the relation choices of the grid.
            KnowRelShDic.Add("包含", new List<string>());
            KnowRelShDic.Add("仅包含", new List<string>());
            KnowRelShDic.Add("或者", new List<string>());
            KnowRelShDic.Add("不包含", new List<string>());
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // The search reads checkBox2.Checked itself; the picker's Enabled only decides whether
            // the year can be changed.
            dateTimePicker1.Enabled = checkBox2.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out every filter inside panel1 from top to bottom: content, type, difficulty,
        /// owner, source, keywords, year, knowledge points and creation date, with the search
        /// button last.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.checkBox2 = new CheckBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.tboxKeywords = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.button3 = new Button();
            this.BtnAdd = new Button();
            this.PLookDate = new Panel();
            this.label8 = new Label();
            this.label6 = new Label();
            this.StartDateTime = new DateTimePicker();
            this.FinishDateTime = new DateTimePicker();
            this.dgvConfigKnowPoint = new DataGridView();
            this.checkBox1 = new CheckBox();
            this.textBox1 = new TextBox();
            this.label10 = new Label();
            this.label7 = new Label();
            this.button1 = new Button();
            this.cbxDifficulty = new ComboBox();
            this.cbxKCName = new ComboBox();
            this.txtZSDName = new TextBox();
            this.label2 = new Label();
            this.label9 = new Label();
            this.button7 = new Button();
            this.textBox8 = new TextBox();
            this.panel1.SuspendLayout();
            this.PLookDate.SuspendLayout();
            ((ISupportInitialize)this.dgvConfigKnowPoint).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.tboxKeywords);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.BtnAdd);
            this.panel1.Controls.Add(this.PLookDate);
            this.panel1.Controls.Add(this.dgvConfigKnowPoint);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cbxDifficulty);
            this.panel1.Controls.Add(this.cbxKCName);
            this.panel1.Controls.Add(this.txtZSDName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.textBox8);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(254, 670);
            this.panel1.TabIndex = 0;
            // 
            // checkBox2
            // 
            this.checkBox2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(17, 286);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(60, 16);
            this.checkBox2.TabIndex = 160;
            this.checkBox2.Text = "年份：";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dateTimePicker1.CustomFormat = "yyyy";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(19, 304);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(215, 21);
            this.dateTimePicker1.TabIndex = 144;
            this.dateTimePicker1.Value = new DateTime(2009, 12, 8, 0, 0, 0, 0);
            // 
            // tboxKeywords
            // 
            this.tboxKeywords.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tboxKeywords.BackColor = Color.White;
            this.tboxKeywords.Location = new Point(19, 263);
            this.tboxKeywords.Name = "tboxKeywords";
            this.tboxKeywords.Size = new Size(214, 21);
            this.tboxKeywords.TabIndex = 159;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(16, 247);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 158;
            this.label5.Text = "关键字：";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(18, 330);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 157;
            this.label4.Text = "知识点：";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 118);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 156;
            this.label3.Text = "题型难度：";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 71);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 155;
            this.label1.Text = "题型：";
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Left;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Location = new Point(39, 349);
            this.button3.Name = "button3";
            this.button3.Size = new Size(20, 20);
            this.button3.TabIndex = 154;
            this.button3.Text = "--";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Anchor = AnchorStyles.Left;
            this.BtnAdd.FlatStyle = FlatStyle.Popup;
            this.BtnAdd.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.Location = new Point(20, 349);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(20, 20);
            this.BtnAdd.TabIndex = 153;
            this.BtnAdd.Text = "+";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // PLookDate
            // 
            this.PLookDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.PLookDate.Controls.Add(this.label8);
            this.PLookDate.Controls.Add(this.label6);
            this.PLookDate.Controls.Add(this.StartDateTime);
            this.PLookDate.Controls.Add(this.FinishDateTime);
            this.PLookDate.Enabled = false;
            this.PLookDate.Location = new Point(19, 555);
            this.PLookDate.Name = "PLookDate";
            this.PLookDate.Size = new Size(223, 61);
            this.PLookDate.TabIndex = 152;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(9, 14);
            this.label8.Name = "label8";
            this.label8.Size = new Size(17, 12);
            this.label8.TabIndex = 141;
            this.label8.Text = "从";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 37);
            this.label6.Name = "label6";
            this.label6.Size = new Size(17, 12);
            this.label6.TabIndex = 75;
            this.label6.Text = "到";
            // 
            // StartDateTime
            // 
            this.StartDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.StartDateTime.Location = new Point(33, 8);
            this.StartDateTime.Name = "StartDateTime";
            this.StartDateTime.Size = new Size(183, 21);
            this.StartDateTime.TabIndex = 142;
            // 
            // FinishDateTime
            // 
            this.FinishDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.FinishDateTime.Location = new Point(33, 33);
            this.FinishDateTime.Name = "FinishDateTime";
            this.FinishDateTime.Size = new Size(182, 21);
            this.FinishDateTime.TabIndex = 143;
            // 
            // dgvConfigKnowPoint
            // 
            this.dgvConfigKnowPoint.AllowUserToAddRows = false;
            this.dgvConfigKnowPoint.AllowUserToDeleteRows = false;
            this.dgvConfigKnowPoint.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dgvConfigKnowPoint.BackgroundColor = Color.White;
            this.dgvConfigKnowPoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConfigKnowPoint.Location = new Point(18, 375);
            this.dgvConfigKnowPoint.Name = "dgvConfigKnowPoint";
            this.dgvConfigKnowPoint.RowTemplate.Height = 23;
            this.dgvConfigKnowPoint.Size = new Size(217, 150);
            this.dgvConfigKnowPoint.TabIndex = 151;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(18, 533);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(72, 16);
            this.checkBox1.TabIndex = 147;
            this.checkBox1.Text = "创建时间";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.BackColor = Color.White;
            this.textBox1.Location = new Point(19, 223);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(214, 21);
            this.textBox1.TabIndex = 146;
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new Point(18, 207);
            this.label10.Name = "label10";
            this.label10.Size = new Size(41, 12);
            this.label10.TabIndex = 145;
            this.label10.Text = "出处：";
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(12, 3);
            this.label7.Name = "label7";
            this.label7.Size = new Size(174, 12);
            this.label7.TabIndex = 140;
            this.label7.Text = "按下面任意或所有条件搜索。";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Right;
            this.button1.Location = new Point(198, 347);
            this.button1.Name = "button1";
            this.button1.Size = new Size(37, 23);
            this.button1.TabIndex = 71;
            this.button1.Text = ">>";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // cbxDifficulty
            // 
            this.cbxDifficulty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxDifficulty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDifficulty.FormattingEnabled = true;
            this.cbxDifficulty.Location = new Point(19, 133);
            this.cbxDifficulty.Name = "cbxDifficulty";
            this.cbxDifficulty.Size = new Size(216, 20);
            this.cbxDifficulty.TabIndex = 70;
            // 
            // cbxKCName
            // 
            this.cbxKCName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxKCName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxKCName.FormattingEnabled = true;
            this.cbxKCName.Location = new Point(19, 89);
            this.cbxKCName.Name = "cbxKCName";
            this.cbxKCName.Size = new Size(216, 20);
            this.cbxKCName.TabIndex = 67;
            // 
            // txtZSDName
            // 
            this.txtZSDName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtZSDName.Location = new Point(19, 177);
            this.txtZSDName.Name = "txtZSDName";
            this.txtZSDName.Size = new Size(215, 21);
            this.txtZSDName.TabIndex = 66;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 162);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 64;
            this.label2.Text = "出题人：";
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Font = new Font("宋体", 9F);
            this.label9.Location = new Point(17, 25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(161, 12);
            this.label9.TabIndex = 61;
            this.label9.Text = "试题内容中的一个字或词组：";
            // 
            // button7
            // 
            this.button7.Anchor = AnchorStyles.Right;
            this.button7.Location = new Point(171, 629);
            this.button7.Name = "button7";
            this.button7.Size = new Size(71, 26);
            this.button7.TabIndex = 63;
            this.button7.Text = "搜索";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // textBox8
            // 
            this.textBox8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox8.BackColor = Color.White;
            this.textBox8.Location = new Point(18, 42);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(217, 21);
            this.textBox8.TabIndex = 62;
            // 
            // Search
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(254, 670);
            this.ClientSize = new Size(256, 620);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Search";
            this.ShowIcon = false;
            this.TabText = "搜索";
            this.Text = "搜索";
            this.ToolTipText = "试题的搜索";
            this.Load += new EventHandler(this.Search_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PLookDate.ResumeLayout(false);
            this.PLookDate.PerformLayout();
            ((ISupportInitialize)this.dgvConfigKnowPoint).EndInit();
            this.ResumeLayout(false);
        }
    }
}
