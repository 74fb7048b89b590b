/*
 * Shows papers from BIZ_NRM_PAPER in a grid inside a docked window, either as database pages for
 * one catalogue code or as an unpaged filtered search. RefreshView(code) keeps the code, counts
 * the matching rows into _Count, resets _Index to 0 and fills the grid from GetCurrentPage. The
 * toolbar buttons and the page box then change _Index and refill the grid through that same query.
 * Each grid row shows only the first six characters of ID and keeps the full ID in its Tag;
 * deleting, ticking and double-click opening all read that Tag. Double-clicking writes the paper's
 * stored bytes to a .doc file and starts a process to open it, and closing the form tries to kill
 * that process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Common;
using System.Windows.Forms;
using System.Data.SqlClient;
using PaperManagerSystem;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;

namespace PaperManagerSystem
{
    public partial class PaperView : DockContent, IPage
    {
        public Dictionary<string, string> FileAndNumDic = new Dictionary<string, string>();
        /// <summary>
        /// One Process object is shared by Bytes2File, which sets its StartInfo and starts it, and
        /// PaperView_FormClosed, which tries to kill it.
        /// </summary>
        private Process pro = new Process();
        private ProcessStartInfo psi = new ProcessStartInfo();
        private int pageSize = 0;//每页显示的记录数
        private int nMax = 0;//总行数
        private int pageCount = 0;//总页数
        private int pageCurrent = 0;//当前页码
        private int nCurrent = 0;//起始行
        /// <summary>
        /// 试卷目录对象
        /// </summary>
        private PaperColumns PaperColumns;
        /// <summary>
        /// 数据服务类
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// 数据表体
        /// </summary>
        private DataTable dtInfo = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Columns">试卷目录对象</param>
        public PaperView(PaperColumns Columns)
        {
            InitializeComponent();
            this.PaperColumns = Columns;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public PaperView()
            : this(null)
        {
        }
        /// <summary>
        /// Sets the rows per database page, read through RowCount by PageCount and GetCurrentPage.
        /// For example, 65 papers give ceil(65/30) = 3 pages.
        /// </summary>
        private int _rowCount = 30;

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, so it's
            // becomes it''s. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 删除试卷
        /// </summary>
        public void DeletePaper()
        {
            // The tick check comes first, so the confirmation box only appears when at least one
            // row is ticked.
            if (CheckSelectPaper())
            {
                if (DialogResult.Yes == MessageBox.Show("你确认要删除选中试卷吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    foreach (DataGridViewRow dr in dgvInfo.Rows)
                    {
                        // EditedFormattedValue reads the checkbox as currently shown, so a tick
                        // the user has just made counts even before the edit is committed.
                        if (dr.Cells["CHOOCE"].EditedFormattedValue.ToString().ToLower() == "true")
                        {
                            string ID = dr.Tag.ToString();
                            StringBuilder SQL = new StringBuilder();
                            // The trailing % makes this delete every row whose ID begins with the
                            // row's Tag value.
                            SQL.Append("Delete From BIZ_NRM_PAPER Where ID like '");
                            SQL.Append(EscapeSql(ID));
                            SQL.Append("%'");
                            // The affected-row count is not checked; the loop goes on with the
                            // next ticked row either way.
                            int reulst = dataService.ExcuteCommand(SQL.ToString());
                        }
                    }
                    // The grid is reloaded for the code in the selected node's Tag. Columns must
                    // therefore be set, and the parameterless constructor leaves it null.
                    string ColumnsCode = Columns.SelectedNode.Tag.ToString();
                    RefreshView(ColumnsCode);
                }
            }
            else
            {
                MessageBox.Show("没有勾选要删除的试卷！");
            }
        }

        /// <summary>
        /// 检查有没有选中的试卷
        /// </summary>
        /// <returns>有返回 true,没有返回 false</returns>
        private bool CheckSelectPaper()
        {
            bool Result = false;
            foreach (DataGridViewRow dr in dgvInfo.Rows)
            {
                if (dr.Cells["CHOOCE"].EditedFormattedValue.ToString().ToLower() == "true")
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }
        private string _ColumnCode = null;
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="ColumnsCode">目录编号</param>
        public void RefreshView(string ColumnsCode)
        {
            // The code is kept so that later page moves reuse it. GetCurrentPage returns an empty
            // table while it is null or empty.
            _ColumnCode = ColumnsCode;
            StringBuilder SQL = new StringBuilder();
            // Counts the papers whose COL_NRM_PAPERBAR starts with the code. The result feeds
            // PageCount and the size of the last page.
            SQL.Append("select count(ID) from BIZ_NRM_PAPER  where  COL_NRM_PAPERBAR like '");
            SQL.Append(EscapeSql(ColumnsCode));
            SQL.Append("%'");
            try
            {
                // The unboxing cast expects the scalar to be an int, which is what count returns
                // in SQL Server.
                _Count =(int)dataService.ExcuteScalar(SQL.ToString());
                dgvInfo.Rows.Clear();
                // Every refresh starts again at the first page.
                _Index = 0;
                DataTable myData = GetCurrentPage();
                if (myData != null)
                {
                    foreach (DataRow dr in myData.Rows)
                    {
                        string ID = dr["ID"].ToString();
                        string Name = dr["COL_NRM_PAPERNAME"].ToString();
                        string Time = dr["COL_NRM_PAPERCREATETIME"].ToString();
                        string Founder = dr["COL_NRM_PAPERFOUNDER"].ToString();
                        string isPass=dr["COL_NRM_UPLOAD"].ToString();
                        List<object> colCellValues = new List<object>();
                            // The leading false leaves the CHOOCE checkbox unticked.
                            colCellValues.Add(false);
                            // Throws if an ID is shorter than six characters; the catch below shows
                            // the error and the grid stays half filled.
                            colCellValues.Add(ID.Substring(0, 6));
                            colCellValues.Add(Name);
                            colCellValues.Add(Time);
                            colCellValues.Add(Founder);
                            // Only "0" shows 否. Any other value shows 是, including the empty
                            // string that DBNull gives.
                            colCellValues.Add(isPass=="0"?"否":"是");
                        int index = dgvInfo.Rows.Add(colCellValues.ToArray());
                        dgvInfo.Rows[index].Tag = ID;
                    }
                }
                // With no papers the label shows 0 while the page box shows 1, because the box is
                // 1-based from _Index.
                lblPageCount.Text = PageCount.ToString();
                txtCurrentPage.Text = (_Index+1).ToString();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        /// <summary>
        /// Formats the date as the last second of its day, zero-padded. Month 3 and day 7 give
        /// year-03-07 23:59:59.
        /// </summary>
        private string GetFinishDateTime(DateTime Value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Value.Year);
            sb.Append("-");
            sb.Append(Value.Month.ToString("00"));
            sb.Append("-");
            sb.Append(Value.Day.ToString("00"));
            sb.Append(" ");
            sb.Append("23:59:59");
            return sb.ToString();
        }
        /// <summary>
        /// Formats the same date string as GetFinishDateTime but with 00:00:00, so the search range
        /// starts at the beginning of the start day.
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
            sb.Append("00:00:00");
            return sb.ToString();
        }
        /// <summary>
        /// 根据查询结果刷新试卷视图
        /// </summary>
        public void RefreshView(string PaperName, string PaperKeyWords, string PaperFounder, string StartDate, string EndDate)
        {
           
            // Each active filter adds one clause to lstWhere and its matching parameters to
            // lstPara, so the two lists stay in step.
            List<string> lstWhere = new List<string>();
            List<IDataParameter> lstPara = new List<IDataParameter>();

            // Trim is called on each text filter, so none may be null. Blank or whitespace-only
            // text skips the filter, while other text is matched untrimmed inside %…%.
            if (!string.IsNullOrEmpty(PaperName.Trim()))
            {
                lstWhere.Add("COL_NRM_PAPERNAME like @COL_NRM_PAPERNAME");
                lstPara.Add(new SqlParameter("@COL_NRM_PAPERNAME", "%" + PaperName + "%"));
            }
            if (!string.IsNullOrEmpty(PaperKeyWords.Trim()))
            {
                lstWhere.Add("COL_NRM_TEXTCONTENT like @COL_NRM_TEXTCONTENT");
                lstPara.Add(new SqlParameter("@COL_NRM_TEXTCONTENT", "%" + PaperKeyWords + "%"));
            }
            if (!string.IsNullOrEmpty(PaperFounder.Trim()))
            {
                lstWhere.Add("COL_NRM_PAPERFOUNDER like @COL_NRM_PAPERFOUNDER");
                lstPara.Add(new SqlParameter("@COL_NRM_PAPERFOUNDER", "%" + PaperFounder + "%"));
            }
            // The date range applies only when both ends are given. Convert.ToDateTime throws on
            // unparsable text, and nothing in this method catches it.
            if (!string.IsNullOrEmpty(StartDate) && !string.IsNullOrEmpty(EndDate))
            {
                
                // Because the upper bound is 23:59:59, papers created on any time of the end day
                // are included.
                lstWhere.Add("COL_NRM_PAPERCREATETIME between @COL_NRM_PAPERCREATETIME1 and @COL_NRM_PAPERCREATETIME2");
                lstPara.Add(new SqlParameter("@COL_NRM_PAPERCREATETIME1", GetStartDateTime(Convert.ToDateTime(StartDate))));
                lstPara.Add(new SqlParameter("@COL_NRM_PAPERCREATETIME2", GetFinishDateTime(Convert.ToDateTime(EndDate))));
            }
            string Where = string.Join(" and ", lstWhere.ToArray());
            // With no filter at all the method returns before clearing the grid, so the current
            // rows stay on screen.
            if (string.IsNullOrEmpty(Where)) return;
            dgvInfo.Rows.Clear();
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select ID,COL_NRM_PAPERNAME,COL_NRM_PAPERCREATETIME");
            SQL.Append(",");
            SQL.Append("COL_NRM_PAPERFOUNDER");
            SQL.Append(",");
            // Correlated subquery giving the catalogue name. It is never shown.
            SQL.Append("(Select COL_NRM_NAME From BIZ_NRM_PAPERCATLOG  where BIZ_NRM_PAPER.COL_NRM_PAPERBAR=BIZ_NRM_PAPERCATLOG.COL_NRM_CODE) Bar");
            // The search is not paged. It returns every match, and the page label and page box
            // keep their old values.
            SQL.Append(",COL_NRM_UPLOAD from BIZ_NRM_PAPER  where  ");
            SQL.Append(Where);

            DataTable myData = dataService.GetDataTable(SQL.ToString(), lstPara);
            if (myData != null)
            {
                foreach (DataRow dr in myData.Rows)
                {
                    string ID = dr["ID"].ToString();
                    string Name = dr["COL_NRM_PAPERNAME"].ToString();
                    string Time = dr["COL_NRM_PAPERCREATETIME"].ToString();
                    string Founder = dr["COL_NRM_PAPERFOUNDER"].ToString();
                    string isPass = dr["COL_NRM_UPLOAD"].ToString();
                    List<object> colCellValues = new List<object>();
                    colCellValues.Add(false);
                    colCellValues.Add(ID.Substring(0, 6));
                    colCellValues.Add(Name);
                    colCellValues.Add(Time);
                    colCellValues.Add(Founder);
                    colCellValues.Add(isPass == "0" ? "否" : "是");
                    int index = dgvInfo.Rows.Add(colCellValues.ToArray());
                    dgvInfo.Rows[index].Tag = ID;
                }
            }
        }

        /// <summary>
        /// 试卷目录对象
        /// </summary>
        public PaperColumns Columns
        {
            get { return this.PaperColumns; }
            set { this.PaperColumns = value; }
        }
        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaperView_Load(object sender, EventArgs e)
        {
            // When the form loads, this instance is assigned to PaperUploadForm.PaperView.
            PaperUploadForm.PaperView = this;
        }
        /// <summary>
        /// 初始化分页参数
        /// </summary>
        private void InitDataSet()
        {
            pageSize = 20;
            nMax = dtInfo.Rows.Count;
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0) pageCount++;
            pageCurrent = 1;
            nCurrent = 0;
            LoadData();
        }
        /// <summary>
        /// 计算内存分页的起止行
        /// </summary>
        private void LoadData()
        {
            int nBegin = 0;
            int nEnd = 0;
            DataTable tabPage = dtInfo.Clone();
            if (pageCurrent == pageCount) nEnd = nMax;
            else nEnd = pageSize * pageCurrent;
            nBegin = nCurrent;
        }


        /// <summary>
        /// 单元格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any data row empties the static SelectListGuid. Header clicks have RowIndex
            // -1 and are ignored.
            if (e.RowIndex >= 0 && e.RowIndex < dgvInfo.Rows.Count)
            {
                SelectListGuid.Clear();
            }
        }
        /// <summary>
        /// Static, so one list is shared by every PaperView instance.
        /// </summary>
        public static List<string> SelectListGuid = new List<string>();

        /// <summary>
        /// 获取选中的试卷编号
        /// </summary>
        /// <returns></returns>
        public List<string> GetSelectPaperNum()
        {
            // Collects the full IDs of ticked rows in grid order and returns an empty list when
            // none is ticked.
            List<string> paperNum = new List<string>();
            foreach (DataGridViewRow item in dgvInfo.Rows)
            {
                if (item.Cells["CHOOCE"].EditedFormattedValue.ToString().ToLower() == "true")
                {

                    // The full ID kept in the row's Tag; the grid shows only its first six characters.
                    paperNum.Add(item.Tag.ToString());
                }
            }

            return paperNum;
        }

        /// <summary>
        /// 双击显示试卷信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The grid has MultiSelect off and FullRowSelect on, so the first selected row is the
            // row that was double-clicked.
            if (dgvInfo.SelectedRows.Count > 0)
            {
                string paperNum = dgvInfo.Rows[dgvInfo.SelectedRows[0].Index].Tag.ToString();
                // The full ID from the row's Tag, so only this paper's document is read.
                object obj = dataService.ExcuteScalar("select COL_NRM_PAPERINFO from BIZ_NRM_PAPER where ID like '" + EscapeSql(paperNum) + "%'");
                // If the query finds no row, the cast of null gives null and Bytes2File returns at
                // once. A DBNull value makes the cast throw InvalidCastException.
                Byte[] bytes = (Byte[])obj;
                // A new GUID in the name means each open writes a separate file in the startup
                // folder.
                string fileName = Application.StartupPath + @"\Paper" + Guid.NewGuid().ToString() + ".doc";
                Bytes2File(fileName, bytes);
            }
            
        }
        public void Bytes2File(string fileName, Byte[] imageData)
        {
            // Nothing is written or started when there are no bytes.
            if (imageData == null) return;
            FileInfo file = new FileInfo(fileName);
            // FileMode.Create makes a new file or truncates an existing one of that name.
            FileStream fs = file.Open(FileMode.Create);
            // Fewer than 10 bytes only shows a message; the bytes are still written and the file
            // is still opened.
            if (imageData.Length < 10)
            {
                MessageBox.Show("转换错误！");
            }
            int length = imageData.Length;
            fs.Write(imageData, 0, length);
            fs.Close();
            fs = null;
            // Passing a document path makes the shell open it in the default program for .doc
            // files. Mono's shell open does not hand a document on, so there the desktop's opener
            // xdg-open is named.
            psi.FileName = Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : fileName;
            psi.Arguments = Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + fileName + "\"" : "";
            pro.StartInfo = psi;
            pro.Start();

        }
        private void PaperView_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Kill throws when the process was never started or has already exited; the empty
                // catch lets the form close anyway.
                pro.Kill();
               
            }
            catch
            {
            }

        }








        public int Count
        {
            get
            {
                return _Count;
            }
            set
            {
                _Count=value;
            }
        }

        /// <summary>
        /// The page number is zero-based; the page box shows it plus one.
        /// </summary>
        public int CurrentPage
        {
            get { return _Index; }
        }

        /// <summary>
        /// With no catalogue code it returns an empty table without querying, so the grid ends up
        /// empty.
        /// </summary>
        public DataTable GetCurrentPage()
        {
            if (string.IsNullOrEmpty(_ColumnCode)) return new DataTable();
            // With Count 65 and RowCount 30, page _Index 2 gets inner TOP 90 and middle TOP
            // min(30, 65 - 60) = 5, which yields papers 61 to 65 by ID.
            StringBuilder SQL = new StringBuilder();

            // Nested TOP paging. The inner query takes the first rows up to the end of this page by
            // ID ascending, the middle query keeps the last ones of them (RowCount, fewer on the
            // last page), and the outer query reorders them ascending. For example, _Index 2 with
            // RowCount 30 gives an inner TOP of 90.
            SQL.Append("SELECT * FROM ( SELECT Top "+Math.Min(RowCount, Count-(_Index*RowCount)).ToString()+" * FROM (SELECT Top "+((_Index*RowCount)+RowCount).ToString()+" * FROM ");
            SQL.Append("(");
            SQL.Append("select ID,COL_NRM_PAPERNAME,COL_NRM_PAPERCREATETIME");
            SQL.Append(",");
            SQL.Append("COL_NRM_PAPERFOUNDER");
            SQL.Append(",");
            SQL.Append("(Select COL_NRM_NAME From BIZ_NRM_PAPERCATLOG  where BIZ_NRM_PAPER.COL_NRM_PAPERBAR=BIZ_NRM_PAPERCATLOG.COL_NRM_CODE) Bar");
            SQL.Append(",COL_NRM_UPLOAD from BIZ_NRM_PAPER  where  COL_NRM_PAPERBAR like '");
            SQL.Append(EscapeSql(_ColumnCode));
            SQL.Append("%')  as t0 ");
            SQL.Append("Order by t0.ID asc) as t1 Order by t1.ID desc) as t2 Order by t2.ID asc");

            
            return dataService.GetDataTable(SQL.ToString());
        }

        public bool MoveNextPage()
        {
            // Stops at the last page, PageCount - 1. With no papers PageCount is 0, so the index
            // never moves.
            if (_Index < (PageCount - 1))
            {
                _Index += 1;
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool MovePrevPage()
        {
            // Stops at page 0 and reports false instead of going negative.
            if (_Index > 0)
            {
                _Index -= 1;
                return true;
            }
            else
            {
                return false;
            }
        }

        public int PageCount
        {
            get
            {
                // Rounds up so that a partial last page counts, so 61 papers at 30 per page give
                // 3. Count 0 gives 0.
                return (int)Math.Ceiling(Count * 1.0 / RowCount);
            }
        }

        public int RowCount
        {
            get
            {
                return _rowCount;
            }
            set
            {
                _rowCount = value;
            }
        }
        private int _Count = 0;

        private int _Index = 0;
        /// <summary>
        /// The page-count label is wired here too. Since it matches no branch, clicking it only
        /// reloads the current page.
        /// </summary>
        private void toolStrip_Click(object sender, EventArgs e)
        {



            if (sender == toolStripFirstPage)
            {
                _Index = 0;


            }
            else if (sender == toolStripLastPage)
            {
                // With no papers there are no pages; the last page is then the first.
                _Index = Math.Max(PageCount - 1, 0);


            }
            else if (sender == toolStripNextPage)
            {
                // The bool result is ignored, so at the last page the same page is simply
                // reloaded.
                MoveNextPage();

            }
            else if (sender == toolStripPrevPage)
            {
                MovePrevPage();

            }
            // Every button, even one that did not move, clears the grid and fetches the page for
            // _Index from the database again.
            dgvInfo.Rows.Clear();
            DataTable myData = GetCurrentPage();
            if (myData != null)
            {
                foreach (DataRow dr in myData.Rows)
                {
                    string ID = dr["ID"].ToString();
                    string Name = dr["COL_NRM_PAPERNAME"].ToString();
                    string Time = dr["COL_NRM_PAPERCREATETIME"].ToString();
                    string Founder = dr["COL_NRM_PAPERFOUNDER"].ToString();
                    string isPass = dr["COL_NRM_UPLOAD"].ToString();
                    List<object> colCellValues = new List<object>();
                    colCellValues.Add(false);
                    colCellValues.Add(ID.Substring(0, 6));
                    colCellValues.Add(Name);
                    colCellValues.Add(Time);
                    colCellValues.Add(Founder);
                    colCellValues.Add(isPass == "0" ? "否" : "是");
                    int index = dgvInfo.Rows.Add(colCellValues.ToArray());
                    dgvInfo.Rows[index].Tag = ID;
                }
            }
            // Both labels are rewritten because Count is not re-read here, so PageCount stays as
            // of the last RefreshView(code).
            lblPageCount.Text = PageCount.ToString();
            txtCurrentPage.Text = (_Index + 1).ToString();
        }

        private void txtCurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            int currpage = 0;
            // KeyPress fires before the typed character reaches the box, so this parses the text
            // as it was before the key. Numbers outside 1 to PageCount leave _Index unchanged.
            if (int.TryParse(txtCurrentPage.Text, out currpage))
            {
                if (currpage >= 1 && currpage <= PageCount)
                {
                    _Index = currpage - 1;
                }
            }
            // Only Enter reloads the grid, and the page label and page box are not rewritten here.
            if (e.KeyChar == '\r')
            {
                dgvInfo.Rows.Clear();
                DataTable myData = GetCurrentPage();
                if (myData != null)
                {
                    foreach (DataRow dr in myData.Rows)
                    {
                        string ID = dr["ID"].ToString();
                        string Name = dr["COL_NRM_PAPERNAME"].ToString();
                        string Time = dr["COL_NRM_PAPERCREATETIME"].ToString();
                        string Founder = dr["COL_NRM_PAPERFOUNDER"].ToString();
                        string isPass = dr["COL_NRM_UPLOAD"].ToString();
                        List<object> colCellValues = new List<object>();
                        colCellValues.Add(false);
                        colCellValues.Add(ID.Substring(0, 6));
                        colCellValues.Add(Name);
                        colCellValues.Add(Time);
                        colCellValues.Add(Founder);
                        colCellValues.Add(isPass == "0" ? "否" : "是");
                        int index = dgvInfo.Rows.Add(colCellValues.ToArray());
                        dgvInfo.Rows[index].Tag = ID;
                    }
                }
            }
        }
    }
}
