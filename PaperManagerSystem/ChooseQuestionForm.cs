/*
 * A dialog for picking one question to add to a paper that is being built. The left grid holds
 * condition rows, each pairing a relation (包含, 或者, 仅包含, 不包含) with a knowledge point. Search turns
 * those rows, plus the chosen type and difficulty, into one SQL query on BIZ_NRM_QUESTIONS and
 * binds the result to the question list. Clicking a listed question loads its RTF text into the
 * preview box. OK appends the selected number to the quesNumList of HandPapersForm or
 * AutoPapersForm, chosen by the static CreatPaperType, which the caller must set before the form
 * loads.
 */
namespace PaperManagerSystem
{
    using Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class ChooseQuestionForm : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Relation column of the condition grid; Load adds it under the name col_RelShip, which
        /// InitQuestionTable reads back.
        /// </summary>
        private DataGridViewComboBoxColumn cbxRe = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Knowledge-point column, added in Load as SelectKnow; its item list is rebuilt on every
        /// type change.
        /// </summary>
        private DataGridViewComboBoxColumn cbxKnow = new DataGridViewComboBoxColumn();
        private Button BtnAdd;
        private Button BtnSearch;
        private Button button1;
        private Button button2;
        private Button button3;
        /// <summary>
        /// Set from outside before showing the form: "手动出卷" routes lookups and writes to
        /// HandPapersForm, "自动出卷" to AutoPapersForm, and any other value makes OK and type changes
        /// skip both.
        /// </summary>
        public static string CreatPaperType = null;
        private DataGridView dataGridView1;
        /// <summary>
        /// The four connection settings are read from GlobalConstants once, when the type
        /// initializes, and are passed to the DataService created for each form instance.
        /// </summary>
        private static string databaseName = GlobalConstants.DBaseName;
        private static string password = GlobalConstants.Password;
        private static string serverName = GlobalConstants.ServerName;
        private static string userName = GlobalConstants.UserName;
        private ComboBox cbxDiffLevel;
        private ComboBox cbxSelectQuesType;
        private DataGridViewTextBoxColumn Dlevel;
        private DataGridView dgvQuesList;
        private GroupBox groupBox1;
        private GroupBox groupBox10;
        private GroupBox groupBox9;
        public static System.Data.DataTable NewTable = new System.Data.DataTable();
        public static List<string> NewQuesCodeList = new List<string>();
        public static StringBuilder Knowlist = new StringBuilder();
        private DataService dataService = new DataService(serverName, databaseName, userName, password);
        private Label label10;
        private Label label9;
        /// <summary>
        /// Keyed by the four relation words once ClearQuesDic has run; the dictionary overload of
        /// InitQuestionTable needs all four keys.
        /// </summary>
        private Dictionary<string, List<string>> QuesKnowLedgeDic = new Dictionary<string, List<string>>();
        /// <summary>
        /// Static, so the last clicked question number outlives the form instance.
        /// </summary>
        private static string QuesCode = null;
        private int RowIndex = 0;
        private RichTextBox RtxLookQuestion;
        private StringBuilder diffQuery = new StringBuilder();
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Number;

        public ChooseQuestionForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds one empty condition row; any exception from the grid is swallowed.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView1.Rows.Add(1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// With no condition rows the search does not run and the question list keeps its previous
        /// contents.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                string quesType = this.cbxSelectQuesType.Text;
                string quesDiff = this.cbxDiffLevel.Text;
                this.InitQuestionTable(quesType, quesDiff);
            }
        }

        /// <summary>
        /// The selected row's Number cell is the question code. With no selected row
        /// SelectedRows[0] throws, and a type missing from quesNumList throws KeyNotFoundException;
        /// both reach the catch and show the message. A code already in the list is refused. The
        /// form closes in every case, and because the designer gives this button DialogResult.OK,
        /// the caller sees OK whether or not a code was added.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (CreatPaperType == "手动出卷")
                {
                    if (!PaperManagerSystem.HandPapersForm.quesNumList[this.cbxSelectQuesType.Text].Contains(this.dgvQuesList.Rows[this.dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString()))
                    {
                        PaperManagerSystem.HandPapersForm.quesNumList[this.cbxSelectQuesType.Text].Add(this.dgvQuesList.Rows[this.dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString());
                        PaperManagerSystem.QuestionAdjustForm.QUESNUM = this.dgvQuesList.Rows[this.dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("无法添加相同的试题");
                    }
                }
                else if (CreatPaperType == "自动出卷")
                {
                    if (!PaperManagerSystem.AutoPapersForm.quesNumList[this.cbxSelectQuesType.Text].Contains(this.dgvQuesList.Rows[this.dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString()))
                    {
                        PaperManagerSystem.AutoPapersForm.quesNumList[this.cbxSelectQuesType.Text].Add(this.dgvQuesList.Rows[this.dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString());
                        PaperManagerSystem.QuestionAdjustForm.QUESNUM = this.dgvQuesList.Rows[this.dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("无法添加相同的试题");
                    }
                }
            }
            catch
            {
                MessageBox.Show("没有调整任何题目！");
            }
            base.Close();
        }

        /// <summary>
        /// Closes with DialogResult.Cancel, set on this button in InitializeComponent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Removes the last condition row; with zero rows RemoveAt(-1) throws and the exception is
        /// ignored.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView1.Rows.RemoveAt(this.dataGridView1.Rows.Count - 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the type changes, including when InitQuesType sets index 0 during Load.
        /// </summary>
        private void cbxSelectQuesType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int index = 0;
                // index stays 0 because each RemoveAt shifts the remaining rows up, so the loop
                // ends once the grid is empty.
                while (index < this.dataGridView1.Rows.Count)
                {
                    this.dataGridView1.Rows.RemoveAt(index);
                }
            }
            catch
            {
            }
            // The rows are gone before the items are cleared, so no row is left holding a value
            // that is absent from the new item list.
            this.cbxKnow.Items.Clear();
            string selType = this.cbxSelectQuesType.SelectedItem.ToString();
            if (CreatPaperType == "手动出卷")
            {
                // A selected type with no entry in QuesAndKnowDictionary throws
                // KeyNotFoundException here; this part is outside the try.
                foreach (string knowPoint in PaperManagerSystem.HandPapersForm.QuesAndKnowDictionary[selType])
                {
                    this.cbxKnow.Items.Add(knowPoint);
                }
            }
            else if (CreatPaperType == "自动出卷")
            {
                foreach (string knowPoint in PaperManagerSystem.AutoPapersForm.QuesAndKnowDictionary[selType])
                {
                    this.cbxKnow.Items.Add(knowPoint);
                }
            }
        }

        /// <summary>
        /// The columns must exist before InitQuesType, because setting its index fires the
        /// type-change handler, which fills the SelectKnow column.
        /// </summary>
        private void ChooseQuestionForm_Load(object sender, EventArgs e)
        {
            this.cbxRe.Width = 100;
            this.cbxRe.Name = "col_RelShip";
            this.cbxRe.HeaderText = "逻辑关系";
            this.cbxDiffLevel.Items.Clear();
            this.cbxRe.Items.Add("包含");
            this.cbxRe.Items.Add("或者");
            this.cbxRe.Items.Add("仅包含");
            this.cbxRe.Items.Add("不包含");
            this.cbxKnow.HeaderText = "选择知识点";
            this.cbxKnow.Width = 100;
            this.cbxKnow.Name = "SelectKnow";
            this.dataGridView1.Columns.Add(this.cbxRe);
            this.dataGridView1.Columns.Add(this.cbxKnow);
            this.InitQuesDiff();
            this.InitQuesType();
        }

        /// <summary>
        /// Clears the dictionary passed in, then adds four empty lists to the QuesKnowLedgeDic
        /// field. If any other dictionary is passed, the field keeps its old keys and a second call
        /// throws ArgumentException on the duplicate Add.
        /// </summary>
        public void ClearQuesDic(Dictionary<string, List<string>> QuesKnowDic)
        {
            QuesKnowDic.Clear();
            this.QuesKnowLedgeDic.Add("包含", new List<string>());
            this.QuesKnowLedgeDic.Add("仅包含", new List<string>());
            this.QuesKnowLedgeDic.Add("或者", new List<string>());
            this.QuesKnowLedgeDic.Add("不包含", new List<string>());
        }

        /// <summary>
        /// A header click gives RowIndex -1, and an invalid RTF string makes the Rtf setter throw;
        /// both land in the catch, which blanks the preview.
        /// </summary>
        private void dgvQuesList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int index = e.RowIndex;
                this.RowIndex = e.RowIndex;
                this.dgvQuesList.Rows[index].Selected = true;
                // Column 0 is Number, the question code; the Rtf query below uses that code.
                string quesNum = this.dgvQuesList[0, this.RowIndex].Value.ToString();
                if (quesNum != "")
                {
                    string quesType = this.dgvQuesList[1, this.RowIndex].Value.ToString();
                    string quesDiff = this.dgvQuesList[2, this.RowIndex].Value.ToString();
                    object rtfcon = this.dataService.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + SqlEscape(quesNum) + "'");
                    QuesCode = quesNum;
                    if (rtfcon != null)
                    {
                        this.RtxLookQuestion.Rtf = rtfcon.ToString();
                    }
                }
                else
                {
                    this.RtxLookQuestion.Text = "";
                }
            }
            catch
            {
                this.RtxLookQuestion.Text = "";
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, for example a'b
        /// becomes a''b; null stays null, which string concatenation treats as empty.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the code of the named point among rows flagged 是. If ExcuteScalar returns null,
        /// ToString throws, and InitQuestionTable catches that and shows the message.
        /// </summary>
        private string GetKnowCode(string Know)
        {
            object code = this.dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME ='" + SqlEscape(Know) + "' and COL_NRM_ISKNOWLEDGE = '是'");
            return code.ToString();
        }

        private string getType()
        {
            return CreatPaperType;
        }

        /// <summary>
        /// The DataPropertyName values code, type and diff match the column aliases of the search
        /// query, which is how binding a DataTable fills Number, Type and Dlevel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox10 = new GroupBox();
            this.dgvQuesList = new DataGridView();
            this.Number = new DataGridViewTextBoxColumn();
            this.Type = new DataGridViewTextBoxColumn();
            this.Dlevel = new DataGridViewTextBoxColumn();
            this.BtnSearch = new Button();
            this.cbxDiffLevel = new ComboBox();
            this.label10 = new Label();
            this.cbxSelectQuesType = new ComboBox();
            this.label9 = new Label();
            this.groupBox9 = new GroupBox();
            this.button3 = new Button();
            this.BtnAdd = new Button();
            this.dataGridView1 = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.RtxLookQuestion = new RichTextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox10.SuspendLayout();
            ((ISupportInitialize)this.dgvQuesList).BeginInit();
            this.groupBox9.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox10.Controls.Add(this.dgvQuesList);
            this.groupBox10.Location = new Point(340, 1);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(425, 349);
            this.groupBox10.TabIndex = 21;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "试题";
            this.dgvQuesList.AllowUserToAddRows = false;
            this.dgvQuesList.BackgroundColor = SystemColors.Window;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.TopCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvQuesList.ColumnHeadersDefaultCellStyle = style;
            this.dgvQuesList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQuesList.Columns.AddRange(new DataGridViewColumn[] { this.Number, this.Type, this.Dlevel });
            this.dgvQuesList.Dock = DockStyle.Fill;
            this.dgvQuesList.Location = new Point(3, 17);
            this.dgvQuesList.Name = "dgvQuesList";
            this.dgvQuesList.RowTemplate.Height = 23;
            this.dgvQuesList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuesList.Size = new Size(419, 329);
            this.dgvQuesList.TabIndex = 24;
            this.dgvQuesList.CellClick += new DataGridViewCellEventHandler(this.dgvQuesList_CellClick);
            this.Number.DataPropertyName = "code";
            this.Number.HeaderText = "编号";
            this.Number.Name = "Number";
            this.Type.DataPropertyName = "type";
            this.Type.HeaderText = "题型";
            this.Type.Name = "Type";
            this.Dlevel.DataPropertyName = "diff";
            this.Dlevel.HeaderText = "难度系数";
            this.Dlevel.Name = "Dlevel";
            this.BtnSearch.Location = new Point(277, 19);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new Size(46, 23);
            this.BtnSearch.TabIndex = 25;
            this.BtnSearch.Text = "搜索";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new EventHandler(this.BtnSearch_Click);
            this.cbxDiffLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDiffLevel.FormattingEnabled = true;
            this.cbxDiffLevel.Location = new Point(204, 20);
            this.cbxDiffLevel.Name = "cbxDiffLevel";
            this.cbxDiffLevel.Size = new Size(65, 20);
            this.cbxDiffLevel.TabIndex = 21;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(172, 24);
            this.label10.Name = "label10";
            this.label10.Size = new Size(35, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "难度:";
            this.cbxSelectQuesType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSelectQuesType.FormattingEnabled = true;
            this.cbxSelectQuesType.Location = new Point(103, 20);
            this.cbxSelectQuesType.Name = "cbxSelectQuesType";
            this.cbxSelectQuesType.Size = new Size(63, 20);
            this.cbxSelectQuesType.TabIndex = 19;
            this.cbxSelectQuesType.SelectedValueChanged += new EventHandler(this.cbxSelectQuesType_SelectedValueChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(62, 24);
            this.label9.Name = "label9";
            this.label9.Size = new Size(35, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "题型:";
            this.groupBox9.Controls.Add(this.button3);
            this.groupBox9.Controls.Add(this.BtnAdd);
            this.groupBox9.Controls.Add(this.BtnSearch);
            this.groupBox9.Controls.Add(this.dataGridView1);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.cbxDiffLevel);
            this.groupBox9.Controls.Add(this.cbxSelectQuesType);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Location = new Point(5, 1);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(329, 536);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "知识点";
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Location = new Point(27, 19);
            this.button3.Name = "button3";
            this.button3.Size = new Size(20, 20);
            this.button3.TabIndex = 29;
            this.button3.Text = "-";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.BtnAdd.FlatStyle = FlatStyle.Popup;
            this.BtnAdd.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BtnAdd.Location = new Point(8, 19);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(20, 20);
            this.BtnAdd.TabIndex = 28;
            this.BtnAdd.Text = "+";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(8, 46);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(315, 484);
            this.dataGridView1.TabIndex = 21;
            this.groupBox1.Controls.Add(this.RtxLookQuestion);
            this.groupBox1.Location = new Point(340, 356);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(425, 181);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "题目内容";
            this.RtxLookQuestion.Dock = DockStyle.Fill;
            this.RtxLookQuestion.Location = new Point(3, 17);
            this.RtxLookQuestion.Name = "RtxLookQuestion";
            this.RtxLookQuestion.ReadOnly = true;
            this.RtxLookQuestion.Size = new Size(419, 161);
            this.RtxLookQuestion.TabIndex = 0;
            this.RtxLookQuestion.Text = "";
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(602, 539);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 23;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(690, 539);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 24;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(786, 569);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox10);
            base.Controls.Add(this.groupBox9);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ChooseQuestionForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择试题";
            base.Load += new EventHandler(this.ChooseQuestionForm_Load);
            this.groupBox10.ResumeLayout(false);
            ((ISupportInitialize)this.dgvQuesList).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the difficulty list with dictionary names whose order number starts with that of
        /// the entry named 题型难度 and is 12 characters long. If no row comes back, setting
        /// SelectedIndex to 0 throws ArgumentOutOfRangeException.
        /// </summary>
        private void InitQuesDiff()
        {
            this.cbxDiffLevel.Items.Clear();
            DataTable dt = new DataTable();
            // diffQuery is a field and is never cleared. Calling InitQuesDiff a second time would append
            // a second query to the first.
            this.diffQuery.Append("select COL_NRM_NAME from BIZ_NRM_DICTIONARY ");
            this.diffQuery.Append(" where COL_NRM_ORDERNO like ");
            this.diffQuery.Append(" (select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型难度')+'%'");
            this.diffQuery.Append(" and len(COL_NRM_ORDERNO) = 12");
            dt = this.dataService.GetDataTable(this.diffQuery.ToString());
            foreach (DataRow dr in dt.Rows)
            {
                this.cbxDiffLevel.Items.Add(dr.ItemArray[0].ToString());
            }
            this.cbxDiffLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// Example: 包含 A (code 01), 或者 B (02), 或者 C (03) gives the filter "COL_NRM_KNOWLEDGELIST
        /// like '%|01|%' and (COL_NRM_KNOWLEDGELIST like '%|02|%' or COL_NRM_KNOWLEDGELIST like
        /// '%|03|%')". That filter is ANDed with the type and difficulty codes.
        /// </summary>
        private void InitQuestionTable(string QuesType, string QuesDiff)
        {
            DataTable dt = new DataTable();
            List<string> listRel = new List<string>();
            List<string> listOr = new List<string>();
            if (this.dataGridView1.Rows.Count > 0)
            {
                // A failure while reading a row, such as a knowledge name with no code, is
                // reported and no search runs.
                try
                {
                    foreach (DataGridViewRow dgvr in this.dataGridView1.Rows)
                    {
                        // A row whose relation or knowledge point is not chosen yet is left out.
                        if (dgvr.Cells["SelectKnow"].Value == null || dgvr.Cells["col_RelShip"].Value == null) continue;
                        string know = dgvr.Cells["SelectKnow"].Value.ToString();
                        if (dgvr.Cells["col_RelShip"].Value.ToString() == "包含")
                        {
                            // Each code is matched with its surrounding bars, so '%|01|%' finds 01
                            // in a bar-separated list but not 012.
                            listRel.Add("COL_NRM_KNOWLEDGELIST like '%|" + this.GetKnowCode(know) + "|%'");
                        }
                        else if (dgvr.Cells["col_RelShip"].Value.ToString() == "或者")
                        {
                            // 或者 rows are joined with OR among themselves, below.
                            listOr.Add("COL_NRM_KNOWLEDGELIST like '%|" + this.GetKnowCode(know) + "|%'");
                        }
                        else if (dgvr.Cells["col_RelShip"].Value.ToString() == "仅包含")
                        {
                            // Equality against '|code|' matches only a list holding that single
                            // code.
                            listRel.Add("COL_NRM_KNOWLEDGELIST = '|" + this.GetKnowCode(know) + "|'");
                        }
                        else if (dgvr.Cells["col_RelShip"].Value.ToString() == "不包含")
                        {
                            // not like excludes every question whose list holds this code
                            // anywhere.
                            listRel.Add("COL_NRM_KNOWLEDGELIST not like '%|" + this.GetKnowCode(know) + "|%'");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            // Condition rows are joined with "and", the 或者 rows as one group of any of them. The
            // filter is wrapped in parentheses so that these conditions cannot bind with the type
            // and difficulty conditions that follow; with no condition read, no knowledge point
            // narrows the list.
            if (listOr.Count > 0) listRel.Add("(" + string.Join(" or ", listOr.ToArray()) + ")");
            if (listRel.Count == 0) listRel.Add("1=1");
            string refStr = string.Join(" and ", listRel.ToArray());
            StringBuilder strBlr = new StringBuilder();
            strBlr.Append("select COL_NRM_QUESNUM code,");
            strBlr.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            strBlr.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
            strBlr.Append("  from BIZ_NRM_QUESTIONS where (");
            strBlr.Append(refStr);
            // The type and difficulty names are turned into codes by subqueries on
            // BIZ_NRM_DICTIONARY, using the escaped combo texts.
            strBlr.Append(" ) and COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlEscape(QuesType) + "')");
            strBlr.Append(" and COL_NRM_DIFFICULTY = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlEscape(QuesDiff) + "')");
            dt = this.dataService.GetDataTable(strBlr.ToString());
            // Binding replaces whatever the list showed before.
            this.dgvQuesList.DataSource = dt;
        }

        /// <summary>
        /// Builds one group per relation key and joins the groups with "or". Inside a group, 包含 and
        /// 或者 names are joined with "or" and 仅包含 names with "and". Every name costs one
        /// ExcuteScalar call. 不包含 is applied afterwards in memory, against the know column, and the
        /// surviving rows are added to the grid one at a time instead of being bound.
        /// </summary>
        private void InitQuestionTable(Dictionary<string, List<string>> QuesKnowDic, string QuesDiff, string QuesType)
        {
            DataTable dt = new DataTable();
            StringBuilder queryKnowStr = new StringBuilder();
            if (QuesKnowDic["包含"].Count != 0)
            {
                queryKnowStr.Append("(");
                foreach (string knowName in QuesKnowDic["包含"])
                {
                    object likeStr = this.dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + SqlEscape(knowName) + "'");
                    queryKnowStr.Append(" COL_NRM_KNOWLEDGELIST like '%|" + likeStr.ToString() + "|%' or");
                }
                // Drops the trailing "or" left by the last loop pass; for example "( K like
                // '%|a|%' or K like '%|b|%' or" becomes "( K like '%|a|%' or K like '%|b|%' " and
                // is then closed with ")".
                queryKnowStr.Remove(queryKnowStr.Length - 2, 2);
                queryKnowStr.Append(")");
            }
            if (QuesKnowDic["或者"].Count != 0)
            {
                if (queryKnowStr.Length > 0)
                {
                    // Joins this group to the 包含 group with "or", so a question that matches
                    // either group passes.
                    queryKnowStr.Append("or ( ");
                }
                else
                {
                    queryKnowStr.Append(" ( ");
                }
                foreach (string knowName in QuesKnowDic["或者"])
                {
                    object likeStr = this.dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + SqlEscape(knowName) + "'");
                    queryKnowStr.Append("COL_NRM_KNOWLEDGELIST like '%|" + likeStr.ToString() + "|%' or");
                }
                queryKnowStr.Remove(queryKnowStr.Length - 2, 2);
                queryKnowStr.Append(")");
            }
            if (QuesKnowDic["仅包含"].Count != 0)
            {
                if (queryKnowStr.Length > 0)
                {
                    queryKnowStr.Append("or (");
                }
                else
                {
                    queryKnowStr.Append(" ( ");
                }
                foreach (string knowName in QuesKnowDic["仅包含"])
                {
                    object likeStr = this.dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + SqlEscape(knowName) + "'");
                    queryKnowStr.Append(" COL_NRM_KNOWLEDGELIST like '%|" + likeStr + "|%' and");
                }
                // The 仅包含 loop ends each term with "and", three characters, which this strips.
                queryKnowStr.Remove(queryKnowStr.Length - 3, 3);
                queryKnowStr.Append(")");
            }
            StringBuilder strBlr = new StringBuilder();
            strBlr.Append("select COL_NRM_QUESNUM code,");
            strBlr.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            strBlr.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff,");
            strBlr.Append(" COL_NRM_KNOWLEDGELIST know from BIZ_NRM_QUESTIONS where (");
            strBlr.Append(queryKnowStr.ToString());
            strBlr.Append(" ) and COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlEscape(QuesType) + "')");
            strBlr.Append(" and COL_NRM_DIFFICULTY = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlEscape(QuesDiff) + "')");
            dt = this.dataService.GetDataTable(strBlr.ToString());
            try
            {
                // Select() returns an array of rows, so removing rows from dt inside the loop does
                // not disturb the enumeration.
                foreach (DataRow QuesInfor in dt.Select())
                {
                    if (QuesKnowDic["不包含"].Count != 0)
                    {
                        foreach (string knowName in QuesKnowDic["不包含"])
                        {
                            object likeStr = this.dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + SqlEscape(knowName) + "'");
                            if (QuesInfor["know"].ToString().Contains(likeStr.ToString()))
                            {
                                dt.Rows.Remove(QuesInfor);
                                // Once a row is removed it is detached, so the loop stops checking
                                // it against the other excluded names.
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Values go in the grid's column order Number, Type, Dlevel.
            foreach (DataRow QuesInfor in dt.Rows)
            {
                object[] newrow = new object[] { QuesInfor["code"].ToString(), QuesInfor["type"].ToString(), QuesInfor["diff"].ToString() };
                this.dgvQuesList.Rows.Add(newrow);
            }
        }

        /// <summary>
        /// Setting index 0 fires the type-change handler, which clears the condition rows and loads
        /// that type's knowledge points; an empty itemslist makes SelectedIndex = 0 throw.
        /// </summary>
        private void InitQuesType()
        {
            this.cbxSelectQuesType.Items.Clear();
            foreach (string type in PaperManagerSystem.QuestionAdjustForm.itemslist)
            {
                this.cbxSelectQuesType.Items.Add(type);
            }
            this.cbxSelectQuesType.SelectedIndex = 0;
        }

        private void lbxKnowList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
