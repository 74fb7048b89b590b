/*
 * A dialog for choosing knowledge points grouped by category, which reads and writes the shared
 * static list KnowCodeList. Load copies KnowCodeList for Cancel and fills the category tree,
 * pre-checking categories that prefix a selected code. Each check change clears the sheet, and
 * InitKnowledge redraws it: for each checked category, a bold red header row followed by its
 * knowledge points five per row, with selected ones highlighted. Clicking an 18-character cell
 * toggles its code in KnowCodeList. On OK, FormClosing turns the codes into CellList sorted by
 * name; on Cancel it restores the saved codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using Common;
using FarPoint.Win.Spread;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// Tag object for a sheet cell and the entry type of CellList: display text, code, and a State
    /// flag that is false for sheet cells and true for CellList entries. ToString gives Text, so
    /// lists of it display the name.
    /// </summary>
    public class CellInfo
    {
        public string Text;
        public string Code;
        public bool State;

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Used as a Comparison delegate by CellList.Sort; it compares only the two arguments'
        /// Text, using the current culture, and ignores the instance it is called on.
        /// </summary>
        public int Compare(CellInfo x, CellInfo y)
        {
            return string.Compare(x.Text, y.Text);
        }

    }

    /// <summary>
    /// Orders cells by the Code in their CellInfo tag. Cells without a CellInfo sort before tagged
    /// ones, and two untagged cells compare equal; for example, an empty cell against one tagged
    /// with a code returns -1.
    /// </summary>
    public class CellComparer : System.Collections.Generic.IComparer<Cell>
    {
        public int Compare(Cell x, Cell y)
        {
            CellInfo cix = x.Tag as CellInfo;
            CellInfo ciy = y.Tag as CellInfo;
            if (cix != null && ciy != null)
                return string.Compare(cix.Code, ciy.Code);
            else if (cix != null)
                return 1;
            else if (ciy != null)
                return -1;
            else
                return 0;
        }
    }

    public partial class ChooseKnowledge : Form
    {
        /// <summary>
        /// Static, so the selection outlives the dialog and is shared with callers; cell clicks add
        /// and remove codes in place.
        /// </summary>
        public static List<string> KnowCodeList = new List<string>();
        /// <summary>
        /// Rebuilt only when the dialog closes with OK; holds the selected codes with their names.
        /// </summary>
        internal static List<CellInfo> CellList = new List<CellInfo>();
        DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        ObjectListView objectListView = new ObjectListView();
        /// <summary>
        /// A separate copy taken at load, so in-place edits by clicks don't alter it and Cancel can
        /// swap it back in.
        /// </summary>
        private List<string> openCodes;
        /// <summary>
        /// 选择知识点
        /// </summary>
        public ChooseKnowledge()
        {
            InitializeComponent();
            KnowledgeList_Sheet.Protect = true;
        }

        void objectListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            e.Item.Checked = !e.Item.Checked;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void ChooseKnowledge_Load(object sender, EventArgs e)
        {
            // The copy is taken before the tree is filled and before any click can edit
            // KnowCodeList.
            openCodes = new List<string>(KnowCodeList);
            InitLbxOneBar();
        }

        #region 加载知识点列表
        /// <summary>
        /// With null, loads every 12-character category; otherwise runs one query per category name
        /// and merges the results. Each category's block is inserted at row 0, so blocks end up in
        /// reverse processing order. For the unfiltered query, which is ordered by code descending,
        /// that puts the smallest code at the top.
        /// </summary>
        private void InitKnowledge(List<string> OneBarList)
        {
            StringBuilder sb = new StringBuilder();
            System.Data.DataTable dt = null;
            if (OneBarList == null)
            {
                sb.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT Where Len(COL_NRM_CODE) = 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_CODE desc");
                dt = dataService.GetDataTable(sb.ToString());
            }
            else
            {
                // dt2 is replaced by each query's result; dt takes its schema from the first
                // result via Clone, and Merge adds every result's rows. With an empty list dt
                // stays null and nothing is drawn.
                DataTable dt2 = new DataTable();
                foreach (string obn in OneBarList)
                {
                    dt2.Rows.Clear();
                    sb.Remove(0, sb.Length);
                    sb.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT Where Len(COL_NRM_CODE) = 12 and COL_NRM_NAME ='" + obn.Replace("'", "''") + "' and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_CODE desc");
                    dt2 = dataService.GetDataTable(sb.ToString());
                    if (dt == null)
                        dt = dt2.Clone();
                    dt.Merge(dt2);
                }
            }
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string onecode = dr["COL_NRM_CODE"].ToString();
                    string onename = dr["COL_NRM_NAME"].ToString();
                    StringBuilder strsql = new StringBuilder();
                    // Children are matched by prefix: LIKE code + '_%' matches codes that start
                    // with the category code and have at least one more character, limited to rows
                    // flagged '是'.
                    strsql.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE like '");
                    strsql.Append(onecode.Replace("'", "''"));
                    strsql.Append("_%' and COL_NRM_ISKNOWLEDGE = '是' order by COL_NRM_CODE");
                    DataTable dtable = dataService.GetDataTable(strsql.ToString());
                    if (dtable != null)
                    {
                        int i = 1;
                        if (dtable.Rows.Count > 0)
                        {
                            // Five children per row, rounded up, with at least one row even when
                            // there are none. The extra row below is the category header; for
                            // example, 9 children give 2 + 1 = 3 rows.
                            i = (int)Math.Ceiling(dtable.Rows.Count * 1.0 / 5.0);
                        }
                        // Inserts the header row plus i item rows at the top, which is why the
                        // header and items below are addressed from row 0.
                        KnowledgeList_Sheet.Rows.Add(0, i + 1);
                        // The header also gets a CellInfo, but its code has 12 characters, so the
                        // click handler never toggles it.
                        KnowledgeList_Sheet.Cells[0, 0].Text = onename;
                        CellInfo cinfo = new CellInfo();
                        cinfo.Text = onename; cinfo.Code = onecode; cinfo.State = false;
                        KnowledgeList_Sheet.Cells[0, 0].Tag = cinfo;
                        KnowledgeList_Sheet.Cells[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
                        KnowledgeList_Sheet.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                        Font font = KnowledgeList_Spread.Font;
                        Font cFont = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                        KnowledgeList_Sheet.Cells[0, 0].Font = cFont;
                        KnowledgeList_Sheet.Cells[0, 0].ForeColor = Color.Red;
                        KnowledgeList_Sheet.Cells[0, 0].Locked = true;
                        int row = 1;
                        int column = 0;
                        foreach (DataRow dr1 in dtable.Rows)
                        {
                            string twocode = dr1["COL_NRM_CODE"].ToString();
                            string twoname = dr1["COL_NRM_NAME"].ToString();
                            KnowledgeList_Sheet.Cells[row, column].Text = twoname;
                            CellInfo info = new CellInfo();
                            info.Text = twoname; info.Code = twocode; info.State = false;
                            KnowledgeList_Sheet.Cells[row, column].Tag = info;
                            KnowledgeList_Sheet.Cells[row, column].VerticalAlignment = CellVerticalAlignment.Center;
                            KnowledgeList_Sheet.Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Center;
                            KnowledgeList_Sheet.Cells[row, column].Locked = true;
                            //计算选中的知识点并存入集合
                            SignSelected(info, KnowledgeList_Sheet.Cells[row, column]);
                            // Wraps after the fifth column: 7 items fill row 1 columns 0 to 4,
                            // then row 2 columns 0 and 1, matching the i rows reserved above.
                            if (column >= 4)
                            {
                                column = 0;
                                row++;
                            }
                            else
                            {
                                column++;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 初始化栏目列表
        /// <summary>
        /// Lists the 12-character categories as checkable nodes. A node is pre-checked when an
        /// already selected code starts with its code.
        /// </summary>
        public void InitLbxOneBar()
        {
            treeView7.Nodes.Clear();
            // Uses the same category filter as InitKnowledge's unfiltered query, ordered by
            // COL_NRM_ORDERNO instead. Node text is the name, and InitKnowledge later looks
            // categories up by that name rather than by code.
            DataTable dt = dataService.GetDataTable("select COL_NRM_NAME , COL_NRM_CODE  from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE = '否' and len(COL_NRM_CODE) = 12 order by COL_NRM_ORDERNO");
            foreach (DataRow row in dt.Rows)
            {
                TreeNode node1 = new TreeNode(row["COL_NRM_NAME"].ToString());
                treeView7.Nodes.Add(node1);
                // Setting Checked here raises AfterCheck, so each pre-checked category also
                // triggers a sheet reload while the tree is still being filled.
                foreach (string code in KnowCodeList)
                {
                    if (code.StartsWith(row["COL_NRM_CODE"].ToString()))
                    {
                        node1.Checked = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Only 18-character codes toggle; header cells and cells with no CellInfo are ignored. The
        /// first click on a code adds it and highlights the cell, and the next click removes it and
        /// turns the cell white. If anything throws, the cell is locked and no message is shown.
        /// </summary>
        private void KnowledgeList_Spread_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                Cell cell = KnowledgeList_Sheet.Cells[e.Row, e.Column];
                CellInfo info = cell.Tag as CellInfo;
                if (info != null)
                {
                    if (info.Code.Length == 18)
                    {
                        if (!KnowCodeList.Contains(info.Code))
                        {
                            cell.BackColor = Color.LightSkyBlue;
                            KnowCodeList.Add(info.Code);
                        }
                        else
                        {
                            cell.BackColor = Color.White;
                            KnowCodeList.Remove(info.Code);
                        }
                        cell.Tag = info;
                    }
                }
            }
            catch
            {
                KnowledgeList_Sheet.Cells[e.Row, e.Column].Locked = true;
            }
        }

        /// <summary>
        /// Rebuilds CellList from KnowCodeList, looking up each code's name among knowledge points
        /// ('是'); codes no longer there are left out. State is set true for every entry. Cancel
        /// restores the codes the dialog opened with.
        /// </summary>
        private void ChooseKnowledge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK, including closing with the window's close box, takes this
            // path.
            if (DialogResult != DialogResult.OK)
            {
                KnowCodeList = openCodes;
                return;
            }
            CellList.Clear();
            foreach (string code in KnowCodeList)
            {
                CellInfo ci = new CellInfo();
                object name = dataService.ExcuteScalar("Select COL_NRM_NAME From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE = '是' and COL_NRM_CODE = '" + (code ?? "").Replace("'", "''") + "'");
                if (name == null) continue;
                ci.Text = name.ToString();
                ci.Code = code;
                ci.State = true;
                CellList.Add(ci);
            }
            // Sorts by Text through CellInfo.Compare; the new instance only supplies the method.
            CellList.Sort(new CellInfo().Compare);
        }
        /// <summary>
        /// 清空列表
        /// </summary>
        public void ClearFarPoint()
        {
            // Removes every row so that InitKnowledge can insert fresh blocks from row 0.
            if (this.KnowledgeList_Sheet.Rows.Count > 0)
            {
                this.KnowledgeList_Sheet.RemoveRows(0,
                    this.KnowledgeList_Sheet.Rows.Count);
            }
        }

        /// <summary>
        /// Any check change clears the sheet and reloads it for every checked category name, not
        /// only the node that changed. A failed reload is shown.
        /// </summary>
        private void treeView7_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // With an empty tree the sheet is left unchanged. With every node unchecked,
                // OneBarList is empty, InitKnowledge draws nothing, and the sheet stays cleared.
                if (treeView7.Nodes.Count > 0)
                {
                    ClearFarPoint();
                    List<string> OneBarList = new List<string>();
                    foreach (TreeNode tn in treeView7.Nodes)
                    {
                        if (tn.Checked)
                        {
                            OneBarList.Add(tn.Text);
                        }
                    }
                    InitKnowledge(OneBarList);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 选中知识点标识
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cell"></param>
        private void SignSelected(CellInfo info, Cell cell)
        {
            // Highlighting comes from KnowCodeList, so codes chosen earlier, or before the dialog
            // opened, stay marked after every reload.
            if (KnowCodeList.Contains(info.Code))
            {
                cell.BackColor = Color.LightSkyBlue;
            }
            else
            {
                cell.BackColor = Color.White;
            }
        }
    }
}
