/*
 * Lists the questions of one category from BIZ_NRM_QUESTIONS in a paged grid, previews the
 * selected question's content and answer, and lets the user edit the selected row or delete ticked
 * rows. RefreshView must run first: it stores the category code, counts matching rows into _Count,
 * resets _Index to 0 and loads the first page through GetCurrentPage. The page buttons and the
 * page box then change _Index and reload the grid through the same GetCurrentPage, which reads
 * _ColumnCode, _Count, _Index and RowCount. Each grid row's Tag holds the database ID, which the
 * edit, delete and preview code read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Text;
using System.Windows.Forms;
using System.Data;
using Common;

using WeifenLuo.WinFormsUI.Docking;
namespace QuestionsManagerSystem
{
    /// <summary>
    /// A dockable page. The members in the IPage region let a caller choose a category, read the
    /// totals and move between pages.
    /// </summary>
    public class QuestionsView : DockContent,IPage
    {
        /// <summary>
        /// Holds the context menu and the navigator, which were created with it, so Dispose
        /// releases them together.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Every query and delete in this view goes through this instance. It is built from
        /// GlobalConstants when the view is constructed, before InitializeComponent runs.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Page size defaults to 40. PageCount and the TOP sizes in GetCurrentPage both read
        /// RowCount, so changing it changes both.
        /// </summary>
        private int _rowCount = 40;//每页信息数量
        /// <summary>
        /// Set by the constructor and the Columns setter. In this class it is read only by the
        /// Columns getter.
        /// </summary>
        private QuestionColumns QuestionsColumns;//试题栏目类

        /// <summary>
        /// Set only by RefreshView. A length of 12 or 18 picks the filter column, and null or empty
        /// makes GetCurrentPage return an empty table.
        /// </summary>
        private String _ColumnCode;//当前选中栏目编码
        /// <summary>
        /// Total number of matching rows for _ColumnCode. It sizes the last page's TOP and
        /// PageCount, so it must belong to the same category that GetCurrentPage queries.
        /// </summary>
        private int _Count;
        /// <summary>
        /// This is a 0-based page index.
        /// </summary>
        private int _Index; //当前页

        #region "界面组件"
        private ContextMenuStrip QuestionMenu;
        private ToolStripMenuItem editQuestion;
        private ToolStripMenuItem deleteQuestion;
        /// <summary>
        /// Every built-in navigator item is set to null in InitializeComponent, so the bar does not
        /// move through a binding source. Its buttons only raise toolStrip_Click.
        /// </summary>
        private BindingNavigator bdnInfo;
        private ToolStripButton toolStripPrevPage;
        private ToolStripTextBox txtCurrentPage;
        private ToolStripLabel lblPageCount;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton toolStripNextPage;
        private ToolStripButton toolStripFirstPage;
        private ToolStripButton toolStripLastPage;
        private ToolStripLabel toolStripLabel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Splitter splitter1;
        /// <summary>
        /// Public. QuestionsView_Load also hands it to QuestionUploadForm.
        /// </summary>
        public DataGridView QuestionGridView;
        private RichTextBox rboxQuestionContent;
        private RichTextBox rboxQuestionAnswer;
        /// <summary>
        /// DeleteQuestion and CheckSelectQuestion look up this column by the name "Choose", so
        /// renaming it breaks both.
        /// </summary>
        private DataGridViewCheckBoxColumn Choose;
        private DataGridViewTextBoxColumn QuestionCode;
        private DataGridViewTextBoxColumn QuestionType;
        private DataGridViewTextBoxColumn QuestionDifficulty;
        private DataGridViewTextBoxColumn TOwner;
        /// <summary>
        /// Shows COL_NRM_COL_QuesAddress under the 出处 header.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn ImportDbDate;
        private DataGridViewTextBoxColumn IsUpload;


        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// and then lets the base class release the docking resources.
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
        /// Designer layout and event wiring. Both menu items go to QuestionMenu_Click, and the four
        /// page buttons plus lblPageCount go to toolStrip_Click. QuestionMenu is never attached to
        /// the grid as its ContextMenuStrip, so it appears only when QuestionView_MouseClick shows
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionsView));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.QuestionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editQuestion = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteQuestion = new System.Windows.Forms.ToolStripMenuItem();
            this.bdnInfo = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripFirstPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrevPage = new System.Windows.Forms.ToolStripButton();
            this.txtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblPageCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripNextPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLastPage = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.rboxQuestionContent = new System.Windows.Forms.RichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rboxQuestionAnswer = new System.Windows.Forms.RichTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.QuestionGridView = new System.Windows.Forms.DataGridView();
            this.Choose = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.QuestionCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuestionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuestionDifficulty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportDbDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsUpload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuestionMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).BeginInit();
            this.bdnInfo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuestionGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // QuestionMenu
            // 
            this.QuestionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editQuestion,
            this.deleteQuestion});
            this.QuestionMenu.Name = "QuestionMenu";
            this.QuestionMenu.Size = new System.Drawing.Size(119, 48);
            // 
            // editQuestion
            // 
            this.editQuestion.Name = "editQuestion";
            this.editQuestion.Size = new System.Drawing.Size(118, 22);
            this.editQuestion.Text = "编辑试题";
            this.editQuestion.Click += new System.EventHandler(this.QuestionMenu_Click);
            // 
            // deleteQuestion
            // 
            this.deleteQuestion.Name = "deleteQuestion";
            this.deleteQuestion.Size = new System.Drawing.Size(118, 22);
            this.deleteQuestion.Text = "删除试题";
            this.deleteQuestion.Click += new System.EventHandler(this.QuestionMenu_Click);
            // 
            // bdnInfo
            // 
            this.bdnInfo.AddNewItem = null;
            this.bdnInfo.CountItem = null;
            this.bdnInfo.DeleteItem = null;
            this.bdnInfo.GripMargin = new System.Windows.Forms.Padding(3);
            this.bdnInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripFirstPage,
            this.toolStripPrevPage,
            this.txtCurrentPage,
            this.toolStripLabel1,
            this.lblPageCount,
            this.toolStripNextPage,
            this.toolStripLastPage,
            this.bindingNavigatorSeparator2});
            this.bdnInfo.Location = new System.Drawing.Point(0, 0);
            this.bdnInfo.MoveFirstItem = null;
            this.bdnInfo.MoveLastItem = null;
            this.bdnInfo.MoveNextItem = null;
            this.bdnInfo.MovePreviousItem = null;
            this.bdnInfo.Name = "bdnInfo";
            this.bdnInfo.PositionItem = null;
            this.bdnInfo.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bdnInfo.Size = new System.Drawing.Size(570, 25);
            this.bdnInfo.TabIndex = 24;
            this.bdnInfo.Text = "bindingNavigator1";
            // 
            // toolStripFirstPage
            // 
            this.toolStripFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFirstPage.Image")));
            this.toolStripFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripFirstPage.Name = "toolStripFirstPage";
            this.toolStripFirstPage.Size = new System.Drawing.Size(33, 22);
            this.toolStripFirstPage.Text = "首页";
            this.toolStripFirstPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripPrevPage
            // 
            this.toolStripPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrevPage.Name = "toolStripPrevPage";
            this.toolStripPrevPage.Size = new System.Drawing.Size(45, 22);
            this.toolStripPrevPage.Text = "上一页";
            this.toolStripPrevPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(100, 25);
            this.txtCurrentPage.Text = "0";
            this.txtCurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCurrentPage_KeyPress);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel1.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(41, 22);
            this.lblPageCount.Text = "总页数";
            this.lblPageCount.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripNextPage
            // 
            this.toolStripNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNextPage.Name = "toolStripNextPage";
            this.toolStripNextPage.Size = new System.Drawing.Size(45, 22);
            this.toolStripNextPage.Text = "下一页";
            this.toolStripNextPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripLastPage
            // 
            this.toolStripLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLastPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLastPage.Image")));
            this.toolStripLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLastPage.Name = "toolStripLastPage";
            this.toolStripLastPage.Size = new System.Drawing.Size(33, 22);
            this.toolStripLastPage.Text = "末页";
            this.toolStripLastPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControl1.Location = new System.Drawing.Point(0, 366);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(570, 100);
            this.tabControl1.TabIndex = 29;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.rboxQuestionContent);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(562, 72);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "试题内容";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // rboxQuestionContent
            // 
            this.rboxQuestionContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rboxQuestionContent.Location = new System.Drawing.Point(3, 3);
            this.rboxQuestionContent.Name = "rboxQuestionContent";
            this.rboxQuestionContent.ReadOnly = true;
            this.rboxQuestionContent.Size = new System.Drawing.Size(556, 66);
            this.rboxQuestionContent.TabIndex = 0;
            this.rboxQuestionContent.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rboxQuestionAnswer);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(562, 72);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "试题答案";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rboxQuestionAnswer
            // 
            this.rboxQuestionAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rboxQuestionAnswer.Location = new System.Drawing.Point(3, 3);
            this.rboxQuestionAnswer.Name = "rboxQuestionAnswer";
            this.rboxQuestionAnswer.ReadOnly = true;
            this.rboxQuestionAnswer.Size = new System.Drawing.Size(556, 66);
            this.rboxQuestionAnswer.TabIndex = 1;
            this.rboxQuestionAnswer.Text = "";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 363);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(570, 3);
            this.splitter1.TabIndex = 30;
            this.splitter1.TabStop = false;
            // 
            // QuestionGridView
            // 
            this.QuestionGridView.AllowUserToAddRows = false;
            this.QuestionGridView.AllowUserToDeleteRows = false;
            this.QuestionGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.QuestionGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.QuestionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.QuestionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Choose,
            this.QuestionCode,
            this.QuestionType,
            this.QuestionDifficulty,
            this.TOwner,
            this.Column1,
            this.ImportDbDate,
            this.IsUpload});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.QuestionGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.QuestionGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuestionGridView.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.QuestionGridView.Location = new System.Drawing.Point(0, 25);
            this.QuestionGridView.MultiSelect = false;
            this.QuestionGridView.Name = "QuestionGridView";
            this.QuestionGridView.RowTemplate.Height = 23;
            this.QuestionGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.QuestionGridView.Size = new System.Drawing.Size(570, 338);
            this.QuestionGridView.TabIndex = 31;
            this.QuestionGridView.SelectionChanged += new System.EventHandler(this.QuestionGridView_SelectionChanged);
            this.QuestionGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.QuestionGridView_CellClick);
            // 
            // Choose
            // 
            this.Choose.HeaderText = "选择";
            this.Choose.Name = "Choose";
            this.Choose.Width = 60;
            // 
            // QuestionCode
            // 
            this.QuestionCode.HeaderText = "试题编号";
            this.QuestionCode.Name = "QuestionCode";
            this.QuestionCode.ReadOnly = true;
            this.QuestionCode.Width = 200;
            // 
            // QuestionType
            // 
            this.QuestionType.HeaderText = "题型";
            this.QuestionType.Name = "QuestionType";
            this.QuestionType.ReadOnly = true;
            this.QuestionType.Width = 120;
            // 
            // QuestionDifficulty
            // 
            this.QuestionDifficulty.HeaderText = "难度";
            this.QuestionDifficulty.Name = "QuestionDifficulty";
            this.QuestionDifficulty.ReadOnly = true;
            this.QuestionDifficulty.Width = 120;
            // 
            // TOwner
            // 
            this.TOwner.HeaderText = "出题人";
            this.TOwner.Name = "TOwner";
            this.TOwner.ReadOnly = true;
            this.TOwner.Width = 200;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "出处";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // ImportDbDate
            // 
            this.ImportDbDate.HeaderText = "入库时间";
            this.ImportDbDate.Name = "ImportDbDate";
            this.ImportDbDate.ReadOnly = true;
            this.ImportDbDate.Width = 200;
            // 
            // IsUpload
            // 
            this.IsUpload.HeaderText = "是否上传";
            this.IsUpload.Name = "IsUpload";
            this.IsUpload.ReadOnly = true;
            this.IsUpload.Width = 200;
            // 
            // QuestionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(570, 466);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.QuestionGridView);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bdnInfo);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QuestionsView";
            this.TabText = "试题视图";
            this.Text = "试题视图";
            this.Load += new System.EventHandler(this.QuestionsView_Load);
            this.QuestionMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).EndInit();
            this.bdnInfo.ResumeLayout(false);
            this.bdnInfo.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QuestionGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Chains to the other constructor with null, so Columns starts unset.
        /// </summary>
        public QuestionsView()
            : this(null)
        {
        }
        /// <summary>
        /// Columns may be null, as the parameterless constructor passes null. Rows are loaded only
        /// when RefreshView is called.
        /// </summary>
        public QuestionsView(QuestionColumns Columns)
        {
            InitializeComponent();
            // Stored as given. No query runs here, so the grid stays empty until RefreshView.
            QuestionsColumns = Columns;

            // A double-click anywhere on the grid edits the selected row, just like the 编辑试题 menu
            // item.
            QuestionGridView.DoubleClick += new EventHandler(QuestionView_DoubleClick);
            // Right-clicking a row header opens QuestionMenu for that row.
            QuestionGridView.MouseClick += new MouseEventHandler(QuestionView_MouseClick);
        }

        /// <summary>
        /// Any exception from hit-testing or showing the menu is swallowed by the empty catch.
        /// </summary>
        void QuestionView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a right-click on a row header opens the menu; clicks on cells do nothing
                // here.
                if (e.Button == MouseButtons.Right)
                {
                    // The event comes from the grid itself, so e.X and e.Y are already grid client
                    // coordinates, which is what HitTest expects.
                    DataGridView.HitTestInfo hitTest = QuestionGridView.HitTest(e.X, e.Y);
                    if (hitTest.Type == DataGridViewHitTestType.RowHeader)
                    {
                        // Other selected rows are cleared first, so the context menu acts only on
                        // the row whose header was right-clicked. MultiSelect is off, so this is
                        // normally at most one row.
                        for (int i = 0; i < QuestionGridView.SelectedRows.Count; i++)
                        {
                            QuestionGridView.SelectedRows[i].Selected = false;
                        }
                        // RowIndex is a real row here because the hit type is RowHeader. Selecting
                        // it raises SelectionChanged, which reloads the preview.
                        QuestionGridView.Rows[hitTest.RowIndex].Selected = true;
                        Point pt = new Point(e.X, e.Y);
                        // The point is relative to sender, the grid, so the menu opens at the
                        // cursor.
                        QuestionMenu.Show(sender as Control, pt);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same handler serves both menu items.
        /// </summary>
        private void QuestionMenu_Click(object sender, EventArgs e)
        {
            // Both menu items share this handler; the sender decides which action runs. A failed
            // edit shows nothing to the user; a failed delete is shown.
            if (sender == editQuestion)
            {
                try
                {
                    ModifyQuestion();
                }
                catch
                {
                }
            }
            else if (sender == deleteQuestion)
            {
                // DeleteQuestion shows its own messages. Only exceptions, for example from the
                // database call, reach this catch.
                try
                {
                    DeleteQuestion();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Fires for a double-click anywhere on the grid, headers included. ModifyQuestion then
        /// acts on whatever row is selected.
        /// </summary>
        private void QuestionView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ModifyQuestion();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 修改试题
        /// </summary>
        public void ModifyQuestion()
        {
            // Edit works on the selected row, not on ticked rows. With nothing selected, nothing
            // happens.
            if (QuestionGridView.SelectedRows.Count > 0)
            {
                // The row Tag holds the ID column set when the row was added. The edit form
                // receives it through its own Tag and gets this view through View.
                string code = QuestionGridView.SelectedRows[0].Tag.ToString();

                EditQuestionForm frm = new EditQuestionForm();
                frm.View = this;
                frm.Tag = code;
                // Modal. Nothing in this method reloads the grid after the dialog closes.
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Acts on every ticked row, not on the selected row. One confirmation covers all of them.
        /// </summary>
        public void DeleteQuestion()
        {
            if (CheckSelectQuestion())
            {
                if (DialogResult.Yes == MessageBox.Show("你确认要删除这道试题吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    // Records whether any ticked row's delete affected something other than
                    // exactly one row.
                    bool failed = false;
                    // Rows are walked from last to first so that removing a row does not shift the
                    // indexes still to be visited.
                    for (int rowIndex = QuestionGridView.Rows.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        DataGridViewRow dr = QuestionGridView.Rows[rowIndex];
                        // EditedFormattedValue is read so that a tick still being edited in the
                        // cell counts as checked, even before it is committed.
                        if (dr.Cells["Choose"].EditedFormattedValue.ToString().ToLower() == "true")
                        {
                            // Deletion keys on the row Tag, which holds the ID.
                            string code = dr.Tag.ToString();
                            StringBuilder sb = new StringBuilder();
                            sb.Append("Delete From BIZ_NRM_QUESTIONS Where ID='");
                            sb.Append(code.Replace("'", "''"));
                            sb.Append("'");
                            // The return value is treated as an affected-row count. If this call
                            // throws, the exception goes to QuestionMenu_Click, and rows removed
                            // before it stay removed.
                            int delresult = dataService.ExcuteCommand(sb.ToString());
                            // A row leaves the grid only when exactly one database row was
                            // deleted. Otherwise it stays visible and stays ticked, and the
                            // failure is shown once all ticked rows are tried.
                            if (delresult == 1)
                            {
                                QuestionGridView.Rows.Remove(dr);
                            }
                            else
                            {
                                failed = true;
                            }
                        }
                    }
                    // _Count is not lowered here, so PageCount and the last page's TOP keep using
                    // the old total until RefreshView runs again.
                    if (failed)
                    {
                        MessageBox.Show("删除试题失败！");
                    }
                }
            }
            else
            {
                // Shown when no row is ticked, even if a row is selected.
                MessageBox.Show("没有勾选要删除的试题！");
            }
        }

        /// <summary>
        /// 判断表格是否有选中记录
        /// </summary>
        /// <returns></returns>
        private bool CheckSelectQuestion()
        {
            // This only checks for at least one tick, so it stops at the first ticked row.
            bool bdelete = false;//是否有选中要删除的记录

            foreach (DataGridViewRow dr in QuestionGridView.Rows)
            {
                if (dr.Cells["Choose"].EditedFormattedValue.ToString().ToLower() == "true")
                {
                    bdelete = true;
                    break;
                }
            }

            return bdelete;
        }

        #region "IPage接口实现"

        /// <summary>
        /// 要绑定的题库栏目
        /// </summary>
        public QuestionColumns Columns
        {
            get
            {
                return QuestionsColumns;
            }
            set
            {
                QuestionsColumns = value;
            }
        }


        /// <summary>
        /// 根据题库栏目切换试题视图
        /// </summary>
        /// <param name="ColumnsCode"></param>
        /// <returns></returns>
        public void RefreshView(string ColumnsCode)
        {
            // Stored before the count query so that GetCurrentPage, called below, filters on the
            // new code.
            _ColumnCode = ColumnsCode;
            StringBuilder sb = new StringBuilder();
            // A 12-character code filters on COL_NRM_ONEBARNAME and an 18-character code on
            // COL_NRM_TWOBARNAME. GetCurrentPage applies the same rule, so the count and the rows
            // shown come from the same filter. Any other length adds no text to the query.
            if (ColumnsCode.Length == 12)
            {
                sb.Append("select count(*) from BIZ_NRM_QUESTIONS where COL_NRM_ONEBARNAME = '");
                sb.Append(ColumnsCode.Replace("'", "''"));
                sb.Append("'");
            }
            else if (ColumnsCode.Length == 18)
            {
                sb.Append("select count(*) from BIZ_NRM_QUESTIONS where COL_NRM_TWOBARNAME = '");
                sb.Append(ColumnsCode.Replace("'", "''"));
                sb.Append("'");
            }

            try
            {
                // The total drives PageCount, so it is read before the first page loads; a
                // category change always restarts at page 0.
                _Count = (int)dataService.ExcuteScalar(sb.ToString());
                QuestionGridView.Rows.Clear();
                // A new category always starts on the first page, even if the previous one was
                // further along.
                _Index = 0;

                DataTable dt = GetCurrentPage();

                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Column names here must match the SELECT list in GetCurrentPage. A
                        // missing column throws, and the catch shows the message.
                        string id = dr["ID"].ToString();
                        string QuestionNum = dr["COL_NRM_QUESNUM"].ToString();
                        string qType = dr["COL_NRM_CODE"].ToString();
                        string qTypeName = dr["COL_NRM_TYPE"].ToString();
                        string qTOwner = dr["COL_NRM_OWNER"].ToString();
                        string qLev = dr["COL_NRM_DIFFICULTY"].ToString();
                        string qImportDate = dr["COL_NRM_CREATEDATE"].ToString();
                        string qIsUpload = dr["COL_NRM_UPLOAD"].ToString();
                        string qAdress = dr["COL_NRM_COL_QuesAddress"].ToString();

                        List<Object> objs = new List<object>();
                        // The order of these values must match the grid column order: Choose,
                        // QuestionCode, QuestionType, QuestionDifficulty, TOwner, Column1,
                        // ImportDbDate, IsUpload.
                        objs.Add(false);
                        objs.Add(QuestionNum);//外观上用QuestionNum是为了与原来的试题编号区别开, 其实原来的试题编号已经改名为课堂练习卡编号也就是COL_NRM_CODE
                        objs.Add(qTypeName);
                        objs.Add(qLev);
                        objs.Add(qTOwner);
                        objs.Add(qAdress);
                        objs.Add(qImportDate);
                        // Only "0" shows as 否 (no); any other value, including an empty one, shows
                        // as 是 (yes).
                        objs.Add(qIsUpload == "0" ? "否" : "是");

                        // Rows.Add returns the index of the new row, which is used to set its Tag.
                        int rowId = QuestionGridView.Rows.Add(objs.ToArray());
                        // The Tag keeps the database ID for ModifyQuestion; the cells hold only
                        // display text.
                        QuestionGridView.Rows[rowId].Tag = id;
                    }
                }
                // Uses the _Count just read, so the label matches the new category.
                lblPageCount.Text = this.PageCount.ToString();
                // Pages are shown to users 1-based, while _Index is 0-based.
                txtCurrentPage.Text = (_Index + 1).ToString();

                // Selecting the first row raises SelectionChanged, which fills the content and
                // answer previews; the selection made while adding rows (before their Tag) is cleared.
                QuestionGridView.ClearSelection();
                if (QuestionGridView.Rows.Count > 0)
                {
                    QuestionGridView.Rows[0].Selected = true;
                }

                // Brings this dock page forward and gives the grid keyboard focus.
                this.Activate();
                this.QuestionGridView.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Wired to CellContentClick but empty. Ticks in Choose are read only when DeleteQuestion
        /// runs.
        /// </summary>
        private void QuestionGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Setting Count changes PageCount and the next page's TOP size but does not reload the
        /// grid.
        /// </summary>
        public int Count
        {
            get
            {
                return _Count;
            }
            set
            {
                _Count = value;
            }
        }

        /// <summary>
        /// Index =0;
        /// </summary>
        public int CurrentPage
        {
            // Returns the 0-based _Index. The page box shows this value plus one.
            get
            {
                return _Index;
            }
        }

        /// <summary>
        /// 实现当前页的数据显示,绑定在视图上
        /// </summary>
        /// <returns></returns>
        public DataTable GetCurrentPage()
        {
            // With no category chosen yet, this returns an empty table and does not query the
            // database.
            if (string.IsNullOrEmpty(_ColumnCode))
                return new DataTable();
            else
            {
                // Example with Count 81 and RowCount 40. Page 0 uses inner TOP 40 and middle TOP
                // Min(40,81)=40, giving the 40 newest IDs. Page 2 uses inner TOP 120, which
                // returns all 81 rows, and middle TOP Min(40,81-80)=1, giving only the oldest ID.
                // With Count 0 on page 0, the middle TOP is 0 and the table is empty.
                StringBuilder sb = new StringBuilder();
                // Keep this branch in step with the 18-character branch below; the two differ only
                // in the filter column.
                if (_ColumnCode.Length == 12)//父栏目
                {
                    // Paging is built from nested TOP queries, because the statement has no offset
                    // clause. The inner TOP takes the newest (_Index+1)*RowCount rows, and the
                    // middle TOP the oldest of them that belong to this page (fewer on the last
                    // page). The t2 result is re-sorted by ID ascending for display.
                    sb.Append("SELECT * FROM ( SELECT Top " + Math.Min(RowCount, Count - _Index * RowCount) + " * FROM " +
                                   "(SELECT Top " + (_Index * RowCount + RowCount) + " * FROM ");
                    sb.Append("(");
                    sb.Append(@"select ID,COL_NRM_QUESNUM,COL_NRM_CODE,COL_NRM_OWNER");
                    sb.Append(",");
                    sb.Append("(Select COL_NRM_NAME From BIZ_NRM_DICTIONARY as b where b.COL_NRM_CODE=a.COL_NRM_TYPE) as COL_NRM_TYPE");
                    sb.Append(",");
                    sb.Append("(Select COL_NRM_NAME From BIZ_NRM_DICTIONARY as c where c.COL_NRM_CODE=a.COL_NRM_DIFFICULTY) as COL_NRM_DIFFICULTY");
                    sb.Append(",");
                    sb.Append("COL_NRM_CREATEDATE,COL_NRM_UPLOAD,COL_NRM_COL_QuesAddress from BIZ_NRM_QUESTIONS as a " +
                    "where  COL_NRM_ONEBARNAME = '");
                    // The code is quoted inline, so single quotes are doubled to keep it inside
                    // the string literal. The same escaping is used in every statement in this
                    // class.
                    sb.Append(_ColumnCode.Replace("'", "''"));
                    // The three derived tables t0, t1 and t2 must keep their aliases, because each
                    // ORDER BY names one of them.
                    sb.Append("')  as t0 ");
                    sb.Append("Order by t0.ID desc) as t1 Order by t1.ID asc) " +
                                    "as t2 Order by t2.ID asc");
                }
                else if (_ColumnCode.Length == 18)//子栏目，二级栏目
                {
                    sb.Append("SELECT * FROM ( SELECT Top " + Math.Min(RowCount, Count - _Index * RowCount) + " * FROM " +
                                                           "(SELECT Top " + (_Index * RowCount + RowCount) + " * FROM ");
                    sb.Append("(");
                    sb.Append(@"select ID,COL_NRM_QUESNUM,COL_NRM_CODE,COL_NRM_OWNER");
                    sb.Append(",");
                    sb.Append("(Select COL_NRM_NAME From BIZ_NRM_DICTIONARY as b where b.COL_NRM_CODE=a.COL_NRM_TYPE) as COL_NRM_TYPE");
                    sb.Append(",");
                    sb.Append("(Select COL_NRM_NAME From BIZ_NRM_DICTIONARY as c where c.COL_NRM_CODE=a.COL_NRM_DIFFICULTY) as COL_NRM_DIFFICULTY");
                    sb.Append(",");
                    sb.Append("COL_NRM_CREATEDATE,COL_NRM_UPLOAD,COL_NRM_COL_QuesAddress from BIZ_NRM_QUESTIONS as a " +
                    "where  COL_NRM_TWOBARNAME = '");
                    sb.Append(_ColumnCode.Replace("'", "''"));
                    sb.Append("') as t0 ");
                    sb.Append("Order by t0.ID desc) as t1 Order by t1.ID asc) " +
                                    "as t2 Order by t2.ID asc");
                }
                // Exceptions are not caught here. RefreshView shows them, while toolStrip_Click
                // and the page box let them propagate.
                return dataService.GetDataTable(sb.ToString());
            }
        }

        /// <summary>
        /// 移动到下一页
        /// </summary>
        /// <returns></returns>
        public bool MoveNextPage()
        {
            // The index stays within 0..PageCount-1; the return value tells the caller whether the
            // page moved.
            if (_Index < (PageCount - 1))
            {
                // Only moves the index. The caller must reload the grid.
                _Index++;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 移动到上一页
        /// </summary>
        /// <returns></returns>
        public bool MovePrevPage()
        {
            // The index never goes below 0.
            if (_Index > 0)
            {
                // Only moves the index. The caller must reload the grid.
                _Index--;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Multiplying by 1.0 forces floating-point division. Integer division would give 81/40 = 2
        /// and drop the partial page.
        /// </summary>
        public int PageCount
        {
            get
            {
                // Partial pages round up. For example, 81 questions at 40 per page gives
                // Ceiling(2.025) = 3 pages, and 0 questions gives 0 pages.
                return (int)Math.Ceiling(Count * 1.0 / RowCount);
            }

        }

        /// <summary>
        /// 每页试题数量
        /// </summary>
        public int RowCount
        {
            get
            {
                // The default is 40. The setter does not validate or reload, so a new size takes
                // effect on the next page load.
                return _rowCount;
            }
            set
            {
                _rowCount = value;
            }
        }
        #endregion

        /// <summary>
        /// Runs once when the form loads, not on every RefreshView.
        /// </summary>
        private void QuestionsView_Load(object sender, EventArgs e)
        {
            // This hands the grid to QuestionUploadForm through a static member, so that form
            // works on whichever view loaded last.
            QuestionUploadForm.DataGrid = QuestionGridView;
        }

        /// <summary>
        /// With Count 0, the last-page button sets _Index to PageCount-1 = -1, and the box then
        /// shows page 0. The inner TOP is then 0, so the grid comes back empty.
        /// </summary>
        private void toolStrip_Click(object sender, EventArgs e)
        {
            if (sender == toolStripFirstPage)
            {
                _Index = 0;
            }
            else if (sender == toolStripLastPage)
            {
                // This uses the current _Count, so after deletes it can point at a page that is
                // now empty.
                _Index = (PageCount - 1);
            }
            else if (sender == toolStripNextPage)
            {
                // At the last page MoveNextPage returns false and leaves _Index alone. The same
                // page is then reloaded below.
                this.MoveNextPage();
            }
            else if (sender == toolStripPrevPage)
            {
                this.MovePrevPage();
            }


            // Every button reloads the current page, including a click on lblPageCount, which
            // matches none of the branches above.
            QuestionGridView.Rows.Clear();
            // Unlike RefreshView, there is no try here, so a query failure propagates out of the
            // click handler.
            DataTable dt = GetCurrentPage();

            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string id = dr["ID"].ToString();
                    string QuestionNum = dr["COL_NRM_QUESNUM"].ToString();
                    string qType = dr["COL_NRM_CODE"].ToString();
                    string qTypeName = dr["COL_NRM_TYPE"].ToString();
                    string qTOwner = dr["COL_NRM_OWNER"].ToString();
                    string qLev = dr["COL_NRM_DIFFICULTY"].ToString();
                    string qImportDate = dr["COL_NRM_CREATEDATE"].ToString();
                    string qIsUpload = dr["COL_NRM_UPLOAD"].ToString();
                    string qAdress = dr["COL_NRM_COL_QuesAddress"].ToString();

                    // Same column order as in RefreshView. A change to the grid columns must be
                    // made in all three copies of this loop.
                    List<Object> objs = new List<object>();
                    objs.Add(false);
                    objs.Add(QuestionNum);//外观上用QuestionNum是为了与原来的试题编号区别开, 其实原来的试题编号已经改名为课堂练习卡编号也就是COL_NRM_CODE
                    objs.Add(qTypeName);
                    objs.Add(qLev);
                    objs.Add(qTOwner);
                    objs.Add(qAdress);
                    objs.Add(qImportDate);
                    objs.Add(qIsUpload == "0" ? "否" : "是");

                    int rowId = QuestionGridView.Rows.Add(objs.ToArray());
                    QuestionGridView.Rows[rowId].Tag = id;
                }
            }
            // Rewritten on every button click, so the box shows the page actually loaded, for
            // example 3 after clicking 末页 with 81 questions.
            lblPageCount.Text = this.PageCount.ToString();
            txtCurrentPage.Text = (_Index + 1).ToString();
            // As in RefreshView: the preview follows row 0 of the new page.
            QuestionGridView.ClearSelection();
            if (QuestionGridView.Rows.Count > 0)
            {
                QuestionGridView.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Example: with the box showing "3" and PageCount 3, pressing Enter parses 3, sets _Index
        /// to 2 and loads that page. Typing "5" and then Enter leaves the index as it was and
        /// reloads the current page.
        /// </summary>
        private void txtCurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = 0;
            // KeyPress fires before the pressed key is added to the text, so the previous text is
            // what gets parsed here. Numbers outside 1..PageCount leave the page unchanged.
            if (int.TryParse(txtCurrentPage.Text, out i))
            {
                if (i >= 1 && i <= PageCount)
                {
                    _Index = i - 1;
                }
            }

            // The page index may change on any key, but the grid reloads only on Enter.
            if (e.KeyChar == '\r')
            {
                // As in toolStrip_Click, query errors propagate. This path does not rewrite
                // txtCurrentPage or lblPageCount.
                QuestionGridView.Rows.Clear();
                DataTable dt = GetCurrentPage();

                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string id = dr["ID"].ToString();
                        string QuestionNum = dr["COL_NRM_QUESNUM"].ToString();
                        string qType = dr["COL_NRM_CODE"].ToString();
                        string qTypeName = dr["COL_NRM_TYPE"].ToString();
                        string qTOwner = dr["COL_NRM_OWNER"].ToString();
                        string qLev = dr["COL_NRM_DIFFICULTY"].ToString();
                        string qImportDate = dr["COL_NRM_CREATEDATE"].ToString();
                        string qIsUpload = dr["COL_NRM_UPLOAD"].ToString();
                        string qAdress = dr["COL_NRM_COL_QuesAddress"].ToString();

                        List<Object> objs = new List<object>();
                        objs.Add(false);
                        objs.Add(QuestionNum);//外观上用QuestionNum是为了与原来的试题编号区别开, 其实原来的试题编号已经改名为课堂练习卡编号也就是COL_NRM_CODE
                        objs.Add(qTypeName);
                        objs.Add(qLev);
                        objs.Add(qTOwner);
                        objs.Add(qAdress);
                        objs.Add(qImportDate);
                        objs.Add(qIsUpload == "0" ? "否" : "是");

                        int rowId = QuestionGridView.Rows.Add(objs.ToArray());
                        QuestionGridView.Rows[rowId].Tag = id;
                    }
                }
                QuestionGridView.ClearSelection();
                if (QuestionGridView.Rows.Count > 0)
                {
                    QuestionGridView.Rows[0].Selected = true;
                }
            }

        }

        /// <summary>
        /// This also fires during Rows.Clear and Rows.Add. In those cases there may be no selected
        /// row, or its Tag may still be null, and the catch leaves the previous preview text in
        /// place.
        /// </summary>
        private void QuestionGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected row this throws, and the empty catch leaves the previous
                // preview text in place.
                string code = QuestionGridView.SelectedRows[0].Tag.ToString();
                // Content and answer are read as RTF by the row's ID, in two separate queries.
                Object sContent = dataService.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where ID = '" + code.Replace("'", "''") + "'");
                Object sAnwser = dataService.ExcuteScalar("select COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where ID = '" + code.Replace("'", "''") + "'");
                // The Rtf setter needs valid RTF. The answer is set first, so if it throws, the
                // content box keeps the previous question's text.
                rboxQuestionAnswer.Rtf = sAnwser.ToString();
                rboxQuestionContent.Rtf = sContent.ToString();
            }
            catch
            { }
        }
    }
}
