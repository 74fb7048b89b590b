/*
 * Lets the user pick knowledge points for one question type and writes each pick straight into a
 * static dictionary owned by HandPapersForm or AutoPapersForm; ChooseQuestionForm.CreatPaperType
 * decides which one. Loading fills a checkbox tree of categories, and categories that already hold
 * chosen codes get checked. Each check change fires AfterCheck, which clears the grid and calls
 * InitKnowledge with the checked category names. InitKnowledge queries each category's points and
 * lays them out five per row, colouring earlier picks through SignSelected. Cell clicks toggle
 * codes in the dictionary, and closing the form rebuilds CellList from that dictionary, looking up
 * each point's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystem
{
    /// <summary>
    /// 选择知识点窗体
    /// </summary>
    public class PaperChooseKnowledge : Form
    {
        /// <summary>
        /// Static selection state: shared by every instance of this form and kept between openings.
        /// </summary>
        public static List<string> KnowCodeList = new List<string>();
        /// <summary>
        /// Key into the owning form's QuestionKnowCodeDic; it must already be present there before
        /// the form loads, or lookups throw.
        /// </summary>
        public static string SelectQuestionType = "";

        private GroupBox groupBox23;
        /// <summary>
        /// Grid of category titles and point cells; its only sheet is KnowledgeList_Sheet, and
        /// every filled cell carries a CellInfo in its Tag.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread KnowledgeList_Spread;
        private FarPoint.Win.Spread.SheetView KnowledgeList_Sheet;
        private Button BtnYes;
        private Button BtnClose;
        private TreeView treeView1;

        /// <summary>
        /// Built from the global connection settings when the form is constructed; every query in
        /// this form goes through this one instance.
        /// </summary>
        private DataService dataService = new DataService(Common.GlobalConstants.ServerName,
            Common.GlobalConstants.DBaseName, Common.GlobalConstants.UserName, Common.GlobalConstants.Password);

        private IContainer components = null;

        /// <summary>
        /// Filled only in the FormClosed handler, so a caller reads it after the dialog has closed;
        /// every entry has State set to true.
        /// </summary>
        internal List<CellInfo> CellList = new List<CellInfo>();

        /// <summary>
        /// Colour restored when a chosen point is clicked again; it is white, the same as
        /// SignSelected's unselected colour, so a deselected cell in a striped category loses its
        /// YellowGreen background.
        /// </summary>
        private Color cellback = Color.White;

        public PaperChooseKnowledge()
        {
            this.InitializeComponent();
            // Leaves the grid out of edit mode; the cells are also locked one by one as
            // InitKnowledge fills them.
            this.KnowledgeList_Spread.EditMode = false;
        }

        private void PaperChooseKnowledge_Load(object sender, EventArgs e)
        {
            // Only the tree is built here; the grid fills as a side effect, because checking the
            // restored categories fires AfterCheck.
            this.InitLbxOneBar();
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so names and codes can sit inside SQL string literals; null
            // passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        public void InitLbxOneBar()
        {
            // Clearing the nodes does not touch the grid; it is cleared and rebuilt only through
            // AfterCheck.
            this.treeView1.Nodes.Clear();
            // Categories are the 12-character codes not flagged as knowledge points; the leaf
            // points are their 18-character children.
            DataTable dt = dataService.GetDataTable("select COL_NRM_NAME ,COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE = '否' and len(COL_NRM_CODE) = 12 order by COL_NRM_ORDERNO");
            // Only the two assembly modes fill the tree; any other CreatPaperType leaves it empty.
            if (ChooseQuestionForm.CreatPaperType == "手动出卷")
            {
            foreach (DataRow item in dt.Rows)
            {
                TreeNode treenode = new TreeNode(item["COL_NRM_NAME"].ToString());
                // The node is added before it may be checked, so the AfterCheck triggered below
                // already sees it among the tree's nodes. Categories later in the loop are not
                // there yet, so the final rebuild is the one started by the last category checked.
                this.treeView1.Nodes.Add(treenode);

                // Contains matches the category code anywhere in the stored point code, not only
                // at its start.
                foreach (string strCode in HandPapersForm.QuestionKnowCodeDic[SelectQuestionType])       
                {
                    // A category is checked when any stored point code contains its code, so prior
                    // selections reopen their categories. Setting Checked fires AfterCheck, which
                    // rebuilds the grid each time.
                    if (strCode.Contains(item["COL_NRM_CODE"].ToString()))
                    {
                        treenode.Checked = true; //设置TreeNode为已选中的
                    }
                }
            }
            }
            else if (ChooseQuestionForm.CreatPaperType == "自动出卷")
            {
                // Same loop as the manual branch, but reading the automatic form's dictionary.
                foreach (DataRow item in dt.Rows)
                {
                    TreeNode treenode = new TreeNode(item["COL_NRM_NAME"].ToString());
                    this.treeView1.Nodes.Add(treenode);

                    foreach (string strCode in AutoPapersForm.QuestionKnowCodeDic[SelectQuestionType])
                    {
                        if (strCode.Contains(item["COL_NRM_CODE"].ToString()))
                        {
                            treenode.Checked = true; //设置TreeNode为已选中的
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 初始化知识点
        /// </summary>
        /// <param name="OneBarList"></param>
        private void InitKnowledge(List<string> OneBarList)
        {
            // One builder is reused for every per-name query and emptied before each use.
            StringBuilder strbld = new StringBuilder();
            // Stays null until a query result gives it a schema; the null check after the branches
            // relies on this.
            DataTable dt = null;
            // Null means load every category; an empty list leaves dt null and the method returns
            // with nothing shown.
            if (OneBarList == null)
            {
                strbld.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT Where Len(COL_NRM_CODE) = 12" +
                    " and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_CODE desc");
                dt = dataService.GetDataTable(strbld.ToString());
            }
            else
            {
                // Placeholder only; each pass of the loop replaces it with a fresh query result.
                DataTable dt1 = new DataTable();
                foreach (string s in OneBarList)
                {
                    // Each name gets its own query; results merge into one table shaped by the
                    // first result's schema.
                    dt1.Rows.Clear();
                    strbld.Remove(0, strbld.Length);
                    strbld.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT Where Len(COL_NRM_CODE)" +
                    " = 12 and COL_NRM_NAME ='" + EscapeSql(s) + "' and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_CODE desc");

                    dt1 = dataService.GetDataTable(strbld.ToString());
                    // Clone copies only the columns, so the first result's rows enter dt once,
                    // through Merge. For example, two names that each match one row leave dt with
                    // 2 rows.
                    if (dt == null)
                        dt = dt1.Clone();
                    dt.Merge(dt1);
                }
            }
            // Counts the categories drawn so far; its parity picks which categories get the stripe
            // colour.
            int iChange = 0;
            if (dt == null)
            {
                return;
            }
            // One more database query runs for each category row.
            foreach (DataRow row in dt.Rows)
            {
                string code = row["COL_NRM_CODE"].ToString();
                string name = row["COL_NRM_NAME"].ToString();
                StringBuilder strbuild = new StringBuilder();
                strbuild.Append("Select COL_NRM_NAME,COL_NRM_CODE From" +
                    " BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE like '");
                strbuild.Append(EscapeSql(code));
                // The '_%' suffix picks codes strictly longer than the category code that start
                // with it, i.e. its descendants.
                strbuild.Append("_%' and COL_NRM_ISKNOWLEDGE = '是' order by COL_NRM_CODE");
                DataTable data = dataService.GetDataTable(strbuild.ToString());
                if (data != null)
                {
                    // A category with no points still gets one empty row under its title. For
                    // example, 0 points add 1 + 1 = 2 rows, and 9 points add 2 + 1 = 3.
                    int rowCount = 1;
                    if (data.Rows.Count > 0)
                    {
                        // Five points per row; for example 9 points give Ceiling(9/5) = 2 rows.
                        rowCount = (int)Math.Ceiling(data.Rows.Count / 5.0);
                    }
                    // Rows go in at the top, so categories processed later appear above earlier
                    // ones; the extra row holds the category title.
                    this.KnowledgeList_Sheet.Rows.Add(0, rowCount + 1);
                    // Row 0 is this category's title row, because the new block was just inserted
                    // at the top.
                    this.KnowledgeList_Sheet.Cells[0, 0].Text = name;
                    CellInfo cellBerak = new CellInfo();
                    cellBerak.Text = name;
                    cellBerak.Code = code;
                    cellBerak.State = false;
                    // The tag carries the 12-character category code, which the click handler's
                    // length test ignores.
                    this.KnowledgeList_Sheet.Cells[0, 0].Tag = cellBerak;
                    this.KnowledgeList_Sheet.Cells[0, 0].VerticalAlignment =
                        FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    this.KnowledgeList_Sheet.Cells[0, 0].HorizontalAlignment =
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    Font DIFont = this.KnowledgeList_Spread.Font;
                    // A new bold font is made for each category title from the grid's own font
                    // family and size.
                    Font F = new Font(DIFont.FontFamily, DIFont.Size, FontStyle.Bold);
                    this.KnowledgeList_Sheet.Cells[0, 0].Font = F;
                    this.KnowledgeList_Sheet.Cells[0, 0].ForeColor = Color.Red;
                    this.KnowledgeList_Sheet.Cells[0, 0].Locked = true;
                    // Columns advance 0 to 4 before wrapping, five cells per row.
                    int Row = 1, Column = 0;
                    foreach (DataRow dr in data.Rows)
                    {
                        string c = dr["COL_NRM_CODE"].ToString();
                        string n = dr["COL_NRM_NAME"].ToString();
                        // Row and Column are relative to the new block, so Row 1 is the line just
                        // below the title.
                        this.KnowledgeList_Sheet.Cells[Row, Column].Text = n;
                        CellInfo childCel = new CellInfo();
                        childCel.Text = n;
                        childCel.Code = c;
                        childCel.State = false;
                        this.KnowledgeList_Sheet.Cells[Row, Column].Tag = childCel;
                        this.KnowledgeList_Sheet.Cells[Row, Column].VerticalAlignment =
                             FarPoint.Win.Spread.CellVerticalAlignment.Center;
                        this.KnowledgeList_Sheet.Cells[Row, Column].HorizontalAlignment =
                        FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                        this.KnowledgeList_Sheet.Cells[Row, Column].Locked = true;
                        // SignSelected sets the background to blue or white first, so the stripe
                        // test below only recolours white cells.
                        SignSelected(childCel, this.KnowledgeList_Sheet.Cells[Row, Column]);
                        // Alternating categories get a green background where no point is chosen.
                        if (iChange % 2 == 0 && this.KnowledgeList_Sheet.Cells[Row, Column].BackColor == Color.White)
                        {
                            this.KnowledgeList_Sheet.Cells[Row, Column].BackColor = Color.YellowGreen;
                        }
                        if (Column >= 4)
                        {
                            Column = 0;
                            Row++;
                        }
                        else
                        {
                            Column++;
                        }
                    }
                    // Incremented only for categories whose query returned a table, so only those
                    // take part in the alternation.
                    iChange++;
                }
            }
        }

        /// <summary>
        /// 选择知识点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KnowledgeList_Spread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.Cell cell = KnowledgeList_Sheet.Cells[e.Row, e.Column];
                // The as cast gives null for cells without a CellInfo tag, such as the unused
                // trailing cells of a block. For example, 7 points fill row 2 only up to column 1,
                // so a click on columns 2 to 4 raises an exception and ends up in the catch.
                CellInfo info = cell.Tag as CellInfo;
                // Only 18-character codes toggle; the category header cells hold 12-character
                // codes and are ignored.
                if (info.Code.Length == 18)
                {
                    // Each branch edits the dictionary immediately; closing with Cancel keeps the
                    // changes.
                    if (ChooseQuestionForm.CreatPaperType == "手动出卷")
                    {
                        // Clicking toggles membership: a missing code is added and shown blue, a
                        // present one removed and reset.
                        if (!HandPapersForm.QuestionKnowCodeDic[SelectQuestionType].Contains(info.Code))
                        {
                            cell.BackColor = Color.LightSkyBlue;
                            HandPapersForm.QuestionKnowCodeDic[SelectQuestionType].Add(info.Code);
                        }
                        else
                        {
                            cell.BackColor = cellback;
                            HandPapersForm.QuestionKnowCodeDic[SelectQuestionType].Remove(info.Code);
                        }
                        cell.Tag = info;
                    }
                    else
                        if (ChooseQuestionForm.CreatPaperType == "自动出卷")
                        {
                            if (!AutoPapersForm.QuestionKnowCodeDic[SelectQuestionType].Contains(info.Code))
                            {
                                cell.BackColor = Color.LightSkyBlue;
                                AutoPapersForm.QuestionKnowCodeDic[SelectQuestionType].Add(info.Code);
                            }
                            else
                            {
                                cell.BackColor = cellback;
                                AutoPapersForm.QuestionKnowCodeDic[SelectQuestionType].Remove(info.Code);
                            }
                            cell.Tag = info;
                        }
                }
            }
            catch
            {
                // Any failure in the handler just locks the clicked cell and is not reported.
                this.KnowledgeList_Sheet.Cells[e.Row, e.Column].Locked = true;
            }
        }

        public void ClearFarPoint()
        {
            // The guard skips RemoveRows when the sheet has no rows left to remove.
            if (this.KnowledgeList_Sheet.Rows.Count > 0)
            {
                // Removes all rows, including the two the designer creates, before the grid is
                // rebuilt.
                this.KnowledgeList_Sheet.RemoveRows(0, this.KnowledgeList_Sheet.Rows.Count);
            }
        }



        /// <summary>
        /// 对已经知识点标记
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cell"></param>
        private void SignSelected(CellInfo info, FarPoint.Win.Spread.Cell cell)
        {
            // Marks already chosen points blue so reopening the dialog shows the earlier choices.
            if (ChooseQuestionForm.CreatPaperType == "手动出卷")
            {
                // Called for each point cell as it is created, before the stripe colour is
                // applied.
                if (HandPapersForm.QuestionKnowCodeDic[SelectQuestionType].Contains(info.Code))
                {
                    cell.BackColor = Color.LightSkyBlue;
                }
                else
                {
                    cell.BackColor = Color.White;
                }
            }
            else 
                if (ChooseQuestionForm.CreatPaperType == "自动出卷")
            {
                if (AutoPapersForm.QuestionKnowCodeDic[SelectQuestionType].Contains(info.Code))
                {
                    cell.BackColor = Color.LightSkyBlue;
                }
                else
                {
                    cell.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// 知识点分类勾选变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //描述：清空FarPoint，根据当前的选中树形节点来确定是否进行重新加载
            try
            {
                // The grid is always rebuilt from scratch so unchecked categories disappear.
                this.ClearFarPoint();

                // Unchecking the last category leaves this list empty, so the grid stays empty
                // after being cleared.
                List<string> lst = new List<string>();
                // Only top-level nodes are scanned; the tree built by InitLbxOneBar has no child
                // nodes.
                foreach (TreeNode node in this.treeView1.Nodes)
                {
                    if (node.Checked)
                    {
                        // Category names, not codes, are passed on, so InitKnowledge looks
                        // categories up by name.
                        lst.Add(node.Text);
                    }
                }
                InitKnowledge(lst);
            }

            catch (Exception ex)
            {
                // The message is shown after a failure, and the grid keeps whatever rows had been
                // added before it.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 在窗体关闭的时候，整理出选择的知识点
        /// 将数据向上一个界面传递
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaperChooseKnowledge_FormClosed(object sender, FormClosedEventArgs e)
        {
          
            // CellList is rebuilt for the calling form from the shared dictionary, which is
            // updated at once on every click, whether the dialog closed with OK or Cancel.
            this.CellList.Clear();
            if (ChooseQuestionForm.CreatPaperType == "手动出卷")
            {
                // CellList follows the order in which the dictionary enumerates the codes.
                foreach (String strCode in HandPapersForm.QuestionKnowCodeDic[SelectQuestionType])
                {
                    CellInfo info = new CellInfo();
                    // Each code costs one query; a code with no matching point row makes
                    // ExcuteScalar's result null and ToString throws.
                    info.Text = this.dataService.ExcuteScalar("Select COL_NRM_NAME From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE = '是' and COL_NRM_CODE = '" + EscapeSql(strCode) + "'").ToString();
                    info.Code = strCode;
                    // State true marks the entry as a confirmed choice for the calling form.
                    info.State = true;
                    this.CellList.Add(info);
                }

            }
            else
                if (ChooseQuestionForm.CreatPaperType == "自动出卷")
                {
                    // Mirrors the manual branch against AutoPapersForm's dictionary.
                    foreach (String strCode in AutoPapersForm.QuestionKnowCodeDic[SelectQuestionType])
                    {
                        CellInfo info = new CellInfo();
                        info.Text = this.dataService.ExcuteScalar("Select COL_NRM_NAME From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE = '是' and COL_NRM_CODE = '" + EscapeSql(strCode) + "'").ToString();
                        info.Code = strCode;
                        info.State = true;
                        this.CellList.Add(info);
                    }
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The sheet gets five columns of width 140 to match InitKnowledge's five-per-row layout.
        /// Its two initial rows are removed by ClearFarPoint on the first rebuild. BtnYes and
        /// BtnClose carry OK and Cancel dialog results, so either button closes the form when it is
        /// shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.KnowledgeList_Spread = new FarPoint.Win.Spread.FpSpread();
            this.KnowledgeList_Sheet = new FarPoint.Win.Spread.SheetView();
            this.BtnYes = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.treeView1);
            this.groupBox23.Controls.Add(this.KnowledgeList_Spread);
            this.groupBox23.Location = new System.Drawing.Point(8, 12);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(937, 575);
            this.groupBox23.TabIndex = 8;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "选择知识点";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.Font = new System.Drawing.Font("宋体", 10F);
            this.treeView1.Location = new System.Drawing.Point(3, 17);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowLines = false;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(184, 555);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // KnowledgeList_Spread
            // 
            this.KnowledgeList_Spread.AccessibleDescription = "";
            this.KnowledgeList_Spread.CausesValidation = false;
            this.KnowledgeList_Spread.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.NoHeaders;
            this.KnowledgeList_Spread.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.KnowledgeList_Spread.Dock = System.Windows.Forms.DockStyle.Right;
            this.KnowledgeList_Spread.EnableCrossSheetReference = false;
            this.KnowledgeList_Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.KnowledgeList_Spread.Location = new System.Drawing.Point(189, 17);
            this.KnowledgeList_Spread.MoveActiveOnFocus = false;
            this.KnowledgeList_Spread.Name = "KnowledgeList_Spread";
            this.KnowledgeList_Spread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.KnowledgeList_Spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.KnowledgeList_Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.KnowledgeList_Sheet});
            this.KnowledgeList_Spread.Size = new System.Drawing.Size(745, 555);
            this.KnowledgeList_Spread.TabIndex = 0;
            this.KnowledgeList_Spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.KnowledgeList_Spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.KnowledgeList_Spread_CellClick);
            // 
            // KnowledgeList_Sheet
            // 
            this.KnowledgeList_Sheet.Reset();
            this.KnowledgeList_Sheet.SheetName = "Sheet1";
            this.KnowledgeList_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.KnowledgeList_Sheet.ColumnCount = 5;
            this.KnowledgeList_Sheet.RowCount = 2;
            this.KnowledgeList_Sheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.KnowledgeList_Sheet.Columns.Get(0).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(1).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(2).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(3).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(4).Width = 140F;
            this.KnowledgeList_Sheet.RestrictRows = true;
            this.KnowledgeList_Sheet.RowHeader.Visible = false;
            this.KnowledgeList_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // BtnYes
            // 
            this.BtnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnYes.Location = new System.Drawing.Point(786, 590);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(75, 23);
            this.BtnYes.TabIndex = 3;
            this.BtnYes.Text = "确 定";
            this.BtnYes.UseVisualStyleBackColor = true;
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(866, 590);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 9;
            this.BtnClose.Text = "关 闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // PaperChooseKnowledge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 615);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.groupBox23);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperChooseKnowledge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择知识点";
            this.Load += new System.EventHandler(this.PaperChooseKnowledge_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaperChooseKnowledge_FormClosed);
            this.groupBox23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Sheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Holds a grid cell's display text and knowledge point code; State is true for entries handed
    /// back as chosen.
    /// </summary>
    public class CellInfo
    {
        /// <summary>
        /// Name shown in the grid and returned by ToString.
        /// </summary>
        public string Text;

        /// <summary>
        /// An 18-character code marks a point and a 12-character code marks a category; the click
        /// handler relies on this difference.
        /// </summary>
        public string Code;

        /// <summary>
        /// Set to false for grid cells and true for the entries built when the form closes.
        /// </summary>
        public bool State;

        /// <summary>
        /// Returning Text lets list controls that display objects show the point's name.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }


        //正序排序 
        public int Compare(CellInfo x, CellInfo y)
        {
            // A culture-sensitive comparison of Text; a null Text sorts before any string.
            return string.Compare(x.Text, y.Text);
        }
    }
}
