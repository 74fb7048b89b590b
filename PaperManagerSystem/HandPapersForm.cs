/*
 * Drives a five-page wizard that builds an exam paper by hand. Page one takes the titles, score,
 * time, template, numbering styles and the ordered question types. Page two assigns knowledge
 * points to each type. Page three sets how many questions of each type and difficulty are wanted.
 * Page four filters the question bank by knowledge point or category, and the user picks questions
 * by double-click. Page five writes the .doc paper or answer sheet, saves it, or saves the header
 * as a reusable scheme. Each page's CloseFromNext handler checks its input and rebuilds the static
 * dictionaries the next page reads, and a failed check sets e.Page to the current page. Picked
 * question codes accumulate in quesNumList and QuestionCodeList, which the paper builders consume.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using Common;

namespace PaperManagerSystem
{
    public partial class HandPapersForm : Form
    {
        internal  List<Cell> CellList = new List<Cell>();
        /// <summary>
        /// Both tree handlers set this before their tag check, so it also records a click on the
        /// root node, which carries no TagInfo.
        /// </summary>
        public static TreeNode selectNode = null;
        /// <summary>
        /// Checked list of question types, built in code in wizard1_Load and docked into groupBox13
        /// beside lbxCheckQuesType. Its checked items decide which types the type combo on page
        /// four offers.
        /// </summary>
        private ObjectListView lvwQuesType = new ObjectListView();
        /// <summary>
        /// Root of the category tree. It is created once per form and reused: InitTreeCatlog clears
        /// its children and adds it again each time page three is left.
        /// </summary>
        private TreeNode RootNode = new TreeNode("栏目库");

        //已经选择的知识点
        private Dictionary<string, List<string>> QuesKnowLedgeDic = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps each difficulty name to a running count. InitDiffDic fills it with zeros and
        /// GetCount adds the set counts per difficulty. Its keys supply the difficulty half of
        /// every QuesDic key.
        /// </summary>
        public static Dictionary<string, int> QuesDiffDic = new Dictionary<string, int>();
        public static List<string> KnowledgeList = new List<String>();
        /// <summary>
        /// Maps each question type to the codes picked for it on page four, in pick order. It feeds
        /// the paper and answer builders, the adjust dialog and SavePaper.GetPaperContent, and
        /// ShowSelectedQuestion colours list rows whose code appears in it.
        /// </summary>
        public static Dictionary<string, List<string>> quesNumList = new Dictionary<string, List<string>>();
        /// <summary>
        /// One warning dialog per form, shown again on every scheme save whose name is taken; its
        /// PaperSchemaName is reset after use.
        /// </summary>
        private PaperSchemaSaveWarning paperWarning = new PaperSchemaSaveWarning();

        private List<object> SelectItemList = new List<object>();
        List<ListViewItem> QuesTypeList = new List<ListViewItem>();
        /// <summary>
        /// Relation column of the knowledge-point filter grid. InitdgvConfigKnowPoint adds it only
        /// while the grid has no columns, so its four items are added once per form.
        /// </summary>
        DataGridViewComboBoxColumn cbxRe = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Knowledge-point column of the filter grid; cbxQuesType_SelectedValueChanged replaces its
        /// items with the point names chosen for the current type.
        /// </summary>
        DataGridViewComboBoxColumn cbxKnow = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Row index of the previewed question before a previous or next step. It is kept in a
        /// field so the catch blocks in button6_Click and button7_Click can reselect that row.
        /// </summary>
        int CurrIndex = 0;

        /// <summary>
        /// Carries the type name and the new description while a description cell is being edited;
        /// t_LostFocus writes them to the dictionary table.
        /// </summary>
        ListViewItem NewItem = new ListViewItem();
        /// <summary>
        /// Picked question codes as a quoted, comma-separated list with a trailing comma, for
        /// example 'Q1','Q2',. Its text is searched for duplicates, and wizardPage4_CloseFromNext
        /// trims the trailing comma and puts it into a SQL IN clause.
        /// </summary>
        StringBuilder QuestionCodeList = new StringBuilder();
        private DataTable table = new DataTable();

        /// <summary>
        /// Sets ChooseQuestionForm's static mode marker to manual composition. BtnAdjust_Click sets
        /// the same value again before it opens the adjust dialog.
        /// </summary>
        public HandPapersForm()
        {
            InitializeComponent();
            ChooseQuestionForm.CreatPaperType = "手动出卷";
        }

        /// <summary>
        /// Fills the scheme combo with every saved scheme name. A failed query is swallowed, so the
        /// combo stays empty and the wizard still loads.
        /// </summary>
        public void InitPaperSchema()
        {
            cbxPaperSchmea.Items.Clear();
            try
            {
                DataTable datatable = dataService.GetDataTable("select COL_NRM_PAPERNAME from BIZ_NRM_PAPERSCHEME");
                foreach (DataRow rows in datatable.Rows)
                {
                    this.cbxPaperSchmea.Items.Add(rows.ItemArray[0].ToString());
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Fills the page-one combos and type list from the dictionary table, then builds the type
        /// list view in code. Each of the three SelectedIndex = 0 assignments at the end needs its
        /// combo to have received at least one item; setting index 0 on an empty combo throws.
        /// </summary>
        private void wizard1_Load(object sender, EventArgs e)
        {
            this.InitPaperSchema();

            this.initQuesOrder();
            this.initOneTitle();
            this.initTwoTitle();
            this.initPaperStylr();

            lvwQuesType.Dock = DockStyle.Left;
            lvwQuesType.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvwQuesType.CheckBoxes = true;
            lvwQuesType.Width = 212;
            // Clicking the third column opens an in-place editor for the type's description.
            lvwQuesType.SubItemClicked += new SubItemEventHandler(lvwQuesType_SubItemClicked);
            this.groupBox13.Controls.Add(lvwQuesType);
            // Column 0 is a narrow check-box column, column 1 shows the type name and column 2 its
            // description.
            System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader1.Text = "";
            columnHeader1.Width = 20;
            lvwQuesType.Columns.Add(columnHeader1);
            System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader2.Text = "题型";
            columnHeader2.Width = 114;
            lvwQuesType.Columns.Add(columnHeader2);
            System.Windows.Forms.ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader3.Text = "题型描述";
            columnHeader3.Width = 108;
            lvwQuesType.Columns.Add(columnHeader3);
            // Checking a type appends it to lbxCheckQuesType, so the order list starts in check
            // order and the arrow buttons reorder it from there.
            lvwQuesType.ItemChecked += new ItemCheckedEventHandler(lvwQuesType_ItemChecked);
            this.cbxPaperStyle.SelectedIndex = 0;
            this.cbxTwoNumber.SelectedIndex = 0;
            this.cbxOneNumber.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps lbxCheckQuesType in step with the checked items: checking appends the type at the
        /// end and unchecking removes it. The Contains tests make a repeated event harmless, as
        /// when BtnDelete_Click unchecks an item it has already removed.
        /// </summary>
        private void lvwQuesType_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string txt = e.Item.Text;
            if (e.Item.Checked)
            {
                if (!lbxCheckQuesType.Items.Contains(txt))
                {
                    lbxCheckQuesType.Items.Add(txt);

                }
            }
            else
            {
                if (lbxCheckQuesType.Items.Contains(txt))
                {
                    lbxCheckQuesType.Items.Remove(txt);
                }
            }
        }

        /// <summary>
        /// Copies a saved scheme, looked up by name, into the page-one header fields. The scheme
        /// carries no question types, so the checked types and their order are left as they are.
        /// </summary>
        private void cbxPaperSchmea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deleting the shown scheme leaves no selection.
            if (this.cbxPaperSchmea.SelectedItem == null) return;
            string PaperSchemaName = this.cbxPaperSchmea.SelectedItem.ToString();

            PaperScheme paper = PaperScheme.GetPaperScheme(PaperSchemaName);
            this.tbxPaperName.Text = paper.OneName;
            this.textBox1.Text = paper.TwoName;
            this.cbxPaperStyle.SelectedItem = paper.TemplateType;
            this.tbxScore.Text = paper.Score;
            this.txtTestTime.Text = paper.TestTime;
            this.cbxOneNumber.SelectedItem = paper.PrimaryTitle;
            this.cbxTwoNumber.Text = paper.SecondaryTitle;
        }

        /// <summary>
        /// Swaps the selected type with the one above it and keeps it selected. On the first item,
        /// index - 1 is -1, the item lookup throws, and the empty catch leaves the list unchanged.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxCheckQuesType.SelectedItem != null)
                {
                    int index = lbxCheckQuesType.SelectedIndex;   //当前选择项的索引


                    object QuesName = this.lbxCheckQuesType.SelectedItem;
                    object QuesNameUp = this.lbxCheckQuesType.Items[index - 1];

                    // Example: with [A, B, C] and B selected at index 1, the list becomes [B, A,
                    // C] and B stays selected at index 0.
                    this.lbxCheckQuesType.Items[index - 1] = QuesName;//当前项赋给上面项
                    this.lbxCheckQuesType.Items[index] = QuesNameUp;//上面项赋给当前项

                    this.lbxCheckQuesType.SelectedItem = QuesName;
                }
                else
                {
                    MessageBox.Show("请选择项！");
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Mirror of BtnUp_Click. On the last item, index + 1 is past the end, and the swallowed
        /// exception leaves the list as it was.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxCheckQuesType.SelectedItem != null)
                {
                    int index = lbxCheckQuesType.SelectedIndex;   //当前选择项的索引

                    object QuesName = this.lbxCheckQuesType.Items[index];
                    object QuesNameDown = this.lbxCheckQuesType.Items[index + 1];

                    this.lbxCheckQuesType.Items[index + 1] = QuesName;//当前项赋给下面项
                    this.lbxCheckQuesType.Items[index] = QuesNameDown;//下面项赋给当前项
                    // The selection is reset by value. lvwQuesType_ItemChecked keeps duplicates
                    // out of this list, so the lookup lands on the moved item.
                    this.lbxCheckQuesType.SelectedItem = QuesName;
                }
                else
                {
                    MessageBox.Show("请选择项！");
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removing a type from the order list also unchecks it in the type list. That raises
        /// lvwQuesType_ItemChecked, which then finds the text already gone.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedItem is null and ToString throws; the catch then
                // shows the prompt instead.
                string quesType = this.lbxCheckQuesType.SelectedItem.ToString();
                this.lbxCheckQuesType.Items.Remove(lbxCheckQuesType.SelectedItem);
                //listview打勾
                foreach (ListViewItem item in lvwQuesType.Items)
                {
                    if (item.Text == quesType)
                    {
                        // Matching on Text works because initQuesOrder set each item's Text to the
                        // type name.
                        item.Checked = false;
                    }
                }
            }
            catch
            {
                MessageBox.Show("请选择项");
            }
        }
        /// <summary>
        /// One connection object per form, built from the static connection settings in the
        /// State part. Field initialisers run before the constructor, so it exists before load.
        /// </summary>
        DataService dataService = new DataService(serverName, databaseName, userName, password);
        /// <summary>
        /// Rebuilds QuesDiffDic with one zero count per difficulty. The query returns every
        /// dictionary row whose code starts with the code of the row named '题型难度', including that
        /// parent row, so the parent is skipped by name. A difficulty name listed twice would make
        /// Add throw.
        /// </summary>
        private void InitDiffDic()
        {
            QuesDiffDic.Clear();
            DataTable datatble = this.dataService.GetDataTable("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE like (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型难度')+'%'");
            foreach (DataRow diffrows in datatble.Rows)
            {
                if (diffrows.ItemArray[0].ToString() != "题型难度")
                {
                    QuesDiffDic.Add(diffrows.ItemArray[0].ToString(), 0);
                }
            }
        }

        /// <summary>
        /// Resets QuesDic to one zero entry per checked type and difficulty, with the
        /// "type,difficulty" keys of initQuesDic, so QuesDiffDic must already be filled.
        /// </summary>
        private void InitQuesTypeDic()
        {
            QuesDic.Clear();
            foreach (ListViewItem item in this.lvwQuesType.CheckedItems)
            {
                // Example: checked types A and B with difficulties X and Y give the keys A,X, A,Y,
                // B,X and B,Y, each starting at zero.
                foreach (string diff in QuesDiffDic.Keys) QuesDic.Add(item.Text + "," + diff, 0);
            }
        }

        /// <summary>
        /// Only the description column, index 2, is editable. Each click adds a new TextBox to the
        /// list view, and NewItem.Text records which type the edit belongs to so t_LostFocus can
        /// save it.
        /// </summary>
        void lvwQuesType_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if ((e.SubItem == 2))
            {
                NewItem.Text = e.Item.Text;
                TextBox t = new TextBox();
                lvwQuesType.Controls.Add(t);
                lvwQuesType.StartEditing(t, e.Item, e.SubItem);
                t.LostFocus += new EventHandler(t_LostFocus);
            }
        }

        /// <summary>
        /// Writes the edited text to the dictionary row named after the type. SqlText doubles
        /// single quotes, so a quote typed in the description stays literal in the SQL.
        /// </summary>
        void t_LostFocus(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            NewItem.Tag = t.Text;
            int result = dataService.ExcuteCommand("update BIZ_NRM_DICTIONARY set COL_NRM_DESCRIPTION ='" + SqlText(NewItem.Tag.ToString()) + "' where COL_NRM_NAME ='" + SqlText(NewItem.Text) + "'");           
        }


        /// <summary>
        /// Adds one unchecked list item per question type found under the '题型' dictionary entry,
        /// skipping the parent row named '题型' itself.
        /// </summary>
        private void initQuesOrder()
        {
            foreach (DataRow dr in GetDicType("题型").Rows)
            {
                if (dr.ItemArray[0].ToString()=="题型")
                {
                    continue;
                }
                else
                {
                    string ItemName = dr.ItemArray[0].ToString();
                    // The sub-item array puts the name in column 1. Setting Text afterwards
                    // overwrites column 0 with the same name, so both columns read the type name
                    // and lvwQuesType_ItemChecked reads it from Text.
                    ListViewItem _item = new ListViewItem(new string[] { "", ItemName, "" });
                    _item.Text = ItemName;
                    lvwQuesType.Items.Add(_item);
                }

            }
        }

        /// <summary>
        /// Same pattern as initQuesOrder, filling cbxOneNumber with the first-level numbering
        /// styles.
        /// </summary>
        private void initOneTitle()
        {
            foreach (DataRow dr in GetDicType("一级编号").Rows)
            {
                if (dr.ItemArray[0].ToString()=="一级编号")
                {
                    continue;
                }
                else
                {
                    string Name = dr.ItemArray[0].ToString();
                    this.cbxOneNumber.Items.Add(Name);
                }

            }
        }

        /// <summary>
        /// Same pattern, filling cbxTwoNumber with the second-level numbering styles.
        /// </summary>
        private void initTwoTitle()
        {
            foreach (DataRow dr in GetDicType("二级编号").Rows)
            {
                if (dr.ItemArray[0].ToString()=="二级编号")
                {
                    continue;
                }
                else
                {
                    string Name = dr.ItemArray[0].ToString();
                    this.cbxTwoNumber.Items.Add(Name);
                }

            }
        }

        /// <summary>
        /// Same pattern for the template names in cbxPaperStyle. These names must match the keys in
        /// GetFileName, or the lookup in CopyPaperStyle throws.
        /// </summary>
        private void initPaperStylr()
        {
            foreach (DataRow dr in GetDicType("试卷模板").Rows)
            {
                if (dr.ItemArray[0].ToString()=="试卷模板")
                {
                    continue;
                }
                else
                {
                    string Name = dr.ItemArray[0].ToString();
                    this.cbxPaperStyle.Items.Add(Name);
                }

            }
        }

        /// <summary>
        /// Returns the names of all dictionary rows whose order number starts with the order number
        /// of the row named ParentName. The parent therefore appears in its own result, which is
        /// why every caller skips it by name.
        /// </summary>
        private DataTable GetDicType(string ParentName)
        {
            object obj = dataService.ExcuteScalar("select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '" + SqlText(ParentName) + "'");
            return dataService.GetDataTable("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_ORDERNO like '" + SqlText(obj.ToString()) + "%'");
        }

        /// <summary>
        /// Checks page one, copies its values into the static header fields, and prepares the
        /// per-type state the later pages need.
        /// </summary>
        private void wizardPage1_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {

            if (tbxPaperName.Text != "" && tbxScore.Text != "" && txtTestTime.Text != "")
            {
                try
                {
                    // A decimal point gets its own message. Any other non-integer text, such as
                    // letters, makes int.Parse throw and reaches the catch. The parsed number is
                    // not kept; only the text is stored.
                    if (tbxScore.Text.Contains("."))
                    {
                        MessageBox.Show("请输入整数分数！");
                        e.Page = wizardPage1;
                    }
                    else
                    {
                        int paperscore = int.Parse(tbxScore.Text);
                    }
                    
                }
                catch
                {

                    MessageBox.Show("请输入整数分数！");
                    e.Page = wizardPage1;
                }


                // Same integer check, applied to the test time.
                try
                {

                    if (txtTestTime.Text.Contains("."))
                    {
                        MessageBox.Show("请输入整数时间！");
                        e.Page = wizardPage1;
                    }
                    else
                    {
                        int time = int.Parse(txtTestTime.Text);
                    }
                }
                catch
                {

                    MessageBox.Show("请输入整数时间！");
                    e.Page = wizardPage1;
                }
                // The header values are kept as text, and the paper builders receive them in that
                // form.
                _paperName = tbxPaperName.Text;
                _Paperscore = tbxScore.Text;
                _paperStyle = cbxPaperStyle.Text;
                _oneTitle = cbxOneNumber.Text;
                _twoTitle = cbxTwoNumber.Text;
                _testtime = txtTestTime.Text;
                _FpaperName = textBox1.Text;
                // BindCheckQues must run first: it fills lbxSelectQues, which InitQuesAndKnow
                // reads to create the per-type knowledge lists.
                BindCheckQues();
                InitQuesList(lbxCheckQuesType.Items);
                // The per-type setup runs only when at least one type is ordered; with none, a
                // message is shown and the wizard is held on page one.
                if (lbxCheckQuesType.Items.Count > 0)
                {
                    InitTableStruct();
                    InitDiffTable();
                    InitDiffDic();
                    InitQuesAndKnow();
                    InitSelectQuesDic();
                }
                else if (lbxCheckQuesType.Items.Count == 0)
                {
                    MessageBox.Show("未选择题型！");
                    e.Page = wizardPage1;
                }
            }
            else
            {

                // Each missing field gets its own message, so one click can show several messages
                // before the wizard is held on page one.
                if (tbxPaperName.Text == "")
                {
                    MessageBox.Show("未输入试卷标题！");
                }
                else if (tbxPaperName.Text == "")
                {
                    MessageBox.Show("为输入试卷大标题");
                }

                if (tbxScore.Text == "")
                {
                    MessageBox.Show("未输入试卷总分！");
                }
                if (txtTestTime.Text == "")
                {
                    MessageBox.Show("未输入考试时间！");
                }
                else
                {
                    try
                    {
                    }
                    catch
                    {
                        MessageBox.Show("请输入整数考试用时！");
                    }
                }
                if (lbxCheckQuesType.Items.Count == 0)
                {
                    MessageBox.Show("没选择题型！");
                }
                e.Page = wizardPage1;
            }

            // Reset on every attempt to leave page one; GetCount recomputes it later from the
            // grid.
            QuesTotal = 0;
        }

        /// <summary>
        /// Adds an empty knowledge list for each new type but keeps the lists of types already
        /// present. Points chosen earlier therefore survive going back to page one and forward
        /// again, and types dropped from the order stay in the dictionary.
        /// </summary>
        public void InitQuesAndKnow()
        {
            foreach (string QuesType in this.lbxSelectQues.Items)
            {
                if (!QuesAndKnowDictionary.ContainsKey(QuesType))
                {
                    QuesAndKnowDictionary.Add(QuesType, new List<string>());
                }
            }
        }

        /// <summary>
        /// Copies the ordered types into lbxSelectQues and resets QuestionKnowCodeDic to an empty
        /// code list per type. Selecting index 0 raises lbxSelectQues_SelectedIndexChanged; with no
        /// types that assignment throws, and the empty catch ends the method.
        /// </summary>
        public void BindCheckQues()
        {
            QuestionKnowCodeDic.Clear();
            try
            {
                this.lbxSelectQues.Items.Clear();
                foreach (string item in lbxCheckQuesType.Items)
                {
                    QuestionKnowCodeDic.Add(item, new List<string>());
                    this.lbxSelectQues.Items.Add(item);
                }

                this.lbxSelectQues.SelectedIndex = 0;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets the selected type's knowledge points to those picked in the dialog.
        /// </summary>
        private void BtnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // lbxSelectQues_SelectedIndexChanged has already set
                // PaperChooseKnowledge.SelectQuestionType to the current type.
                PaperChooseKnowledge Frm = new PaperChooseKnowledge();
                // The dialog changes the codes as they are clicked; a Cancel puts them back.
                List<string> codes = new List<string>(QuestionKnowCodeDic[lbxSelectQues.SelectedItem.ToString()]);
                if (Frm.ShowDialog() != DialogResult.OK) QuestionKnowCodeDic[lbxSelectQues.SelectedItem.ToString()] = codes;
                else
                {
                    // The list box and the type's points become the dialog's picks.
                    lbxQuesSelectKnow.Items.Clear();
                    StringBuilder Builder = new StringBuilder();
                    string QuesCode = lbxSelectQues.SelectedItem.ToString();
                    //把实际知识点保存到列表和控件中
                    foreach (CellInfo c in Frm.CellList)
                    {
                        // Points are matched by their display text, so two picks with the same
                        // text are listed once.
                        if (lbxQuesSelectKnow.Items.Contains(c.Text))
                        {
                            continue;

                        }
                        else
                        {
                            lbxQuesSelectKnow.Items.Add(c.Text.ToString());
                        }
                    }

                    List<string> KnowList = new List<string>();
                    foreach (object item in lbxQuesSelectKnow.Items)
                    {
                        KnowList.Add(item.ToString());
                    }

                    // Only the names are stored here; the codes for the same type are held in
                    // QuestionKnowCodeDic.
                    QuesAndKnowDictionary[lbxSelectQues.SelectedItem.ToString()] = KnowList;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误信息：" + ex.Message);
            }
        }

        /// <summary>
        /// Copies the chosen Word template to a new file under the program folder and makes it the
        /// target of PaperCreate. A whole GUID in the name keeps each run from overwriting an
        /// earlier paper.
        /// </summary>
        public static void CopyPaperStyle(string PaperStyle)
        {
            string OldFileName = GetFileName(PaperStyle).ToString();
            string NewPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "No." + Guid.NewGuid().ToString() + "首师大试卷.doc");
            // A fresh GUID name is almost never present already, so the overwrite branch is taken
            // only on a collision.
            if (File.Exists(NewPath))
            {
                File.Copy(OldFileName, NewPath, true);
            }
            else
            {
                File.Copy(OldFileName, NewPath);
            }
            // The builders in LookPaper write into this copy, and BtnHandCreatPaper_Click reuses
            // it if the file still exists.
            PaperCreate.WordPaperFileName = NewPath;
        }
        /// <summary>
        /// Maps a template display name to its file under wordTemplate in the program folder. The
        /// map is rebuilt on every call, and a name outside the six keys makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private static object GetFileName(string Temname)
        {
            DicStyle.Clear();
            //试卷模板文件全名
            DicStyle.Add("A4带密封线", Path.Combine(Application.StartupPath, "wordTemplate\\卷A4YES.doc"));
            DicStyle.Add("A3不带密封线", Path.Combine(Application.StartupPath, "wordTemplate\\卷A3NO.doc"));
            DicStyle.Add("A4不带密封线", Path.Combine(Application.StartupPath, "wordTemplate\\卷A4NO.doc"));
            DicStyle.Add("A3带密封线", Path.Combine(Application.StartupPath, "wordTemplate\\卷A3YES.doc"));
            DicStyle.Add("B5不带密封线", Path.Combine(Application.StartupPath, "wordTemplate\\卷B5NO.doc"));
            DicStyle.Add("B5带密封线", Path.Combine(Application.StartupPath, "wordTemplate\\卷B5YES.doc"));
            return DicStyle[Temname];
        }

        /// <summary>
        /// Resets quesNumList to one empty code list per type in ObjCollection and clears
        /// QuesKnowLedgeDic. Callers pass lbxCheckQuesType.Items, the same list the count check
        /// reads. With no types, nothing is cleared, so earlier picks remain.
        /// </summary>
        public void InitQuesList(ListBox.ObjectCollection ObjCollection)
        {
            if (this.lbxCheckQuesType.Items.Count != 0)
            {
                QuesKnowLedgeDic.Clear();
                quesNumList.Clear();
                foreach (object item in ObjCollection)
                {
                    quesNumList.Add(item.ToString(), new List<string>());
                }

            }
            else
            {

            }
        }

        /// <summary>
        /// Removes the selected knowledge point from the current type in three places: the list
        /// box, QuesAndKnowDictionary by name, and QuestionKnowCodeDic by code. The code is found
        /// by looking up the name of each stored code, one scalar query per code; if two codes
        /// share the name, the last match is removed. With no selection, SelectedItem.ToString
        /// throws and the empty catch ends the click.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            try
            {
                string QuestionCode = "";
                int index = lbxQuesSelectKnow.SelectedIndex;
                string know = lbxQuesSelectKnow.SelectedItem.ToString();

                if (know != null)
                {
                    lbxQuesSelectKnow.Items.Remove(know);

                    if (QuesAndKnowDictionary.ContainsKey(lbxSelectQues.SelectedItem.ToString()))
                    {
                        QuesAndKnowDictionary[lbxSelectQues.SelectedItem.ToString()].Remove(know);
                    }
                    if (QuestionKnowCodeDic.ContainsKey(lbxSelectQues.SelectedItem.ToString()))
                    {
                        string kname;
                        foreach (string item in QuestionKnowCodeDic[lbxSelectQues.SelectedItem.ToString()])
                        {
                            kname = dataService.ExcuteScalar("Select COL_NRM_NAME From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE = '" + SqlText(item) + "'").ToString();
                            if (know == kname)
                            {
                                QuestionCode = item;
                            }
                        }

                        if (QuestionCode != "")
                        {
                            QuestionKnowCodeDic[lbxSelectQues.SelectedItem.ToString()].Remove(QuestionCode);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("您没有选中要删除的知识点！");
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Shows the knowledge points already chosen for the newly selected type and records that
        /// type for the knowledge dialog. A type not yet in QuesAndKnowDictionary makes the indexer
        /// throw, and the catch leaves the list empty; this happens on the first pass, when
        /// BindCheckQues selects before InitQuesAndKnow has run.
        /// </summary>
        private void lbxSelectQues_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lbxQuesSelectKnow.Items.Clear();
            string QuestionType = this.lbxSelectQues.SelectedItem.ToString();
            PaperChooseKnowledge.SelectQuestionType = QuestionType;
            try
            {
                if (QuesAndKnowDictionary[QuestionType] != null)
                {
                    InitQuesKnow(QuesAndKnowDictionary[QuestionType]);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Appends each name not already listed. The caller clears the list first, so the result
        /// mirrors the stored list without repeats.
        /// </summary>
        public void InitQuesKnow(List<string> list)
        {
            foreach (string know in list)
            {
                if (!this.lbxQuesSelectKnow.Items.Contains(know))
                {
                    this.lbxQuesSelectKnow.Items.Add(know);
                }
            }
        }

        /// <summary>
        /// Holds the wizard on page two until every type has at least one knowledge point, then
        /// loads the type-and-difficulty grid for page three.
        /// </summary>
        private void wizardPage2_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            if (!JugdeKnowQuesDic())
            {
                e.Page = wizardPage2;
            }
            else
            {
                try
                {
                    //下面进行试卷结构的设计
                    StringBuilder sb = new StringBuilder();
                    if (this.lvwQuesType.CheckedItems.Count != 0)
                    {
                        // initQuesDic builds its keys from QuesDiffDic, which
                        // wizardPage1_CloseFromNext filled through InitDiffDic.
                        initQuesDic();

                        // Builds the quoted IN list of type names, such as 'A','B', and the Remove
                        // drops the trailing comma. With no checked type, the list stays empty,
                        // the query fails, and the catch leaves the grid as it was.
                        foreach (object item in lbxSelectQues.Items)
                        {
                            sb.Append("'" + SqlText(item.ToString()) + "',");
                        }
                        sb.Remove(sb.Length - 1, 1);
                    }
                    StringBuilder SB = new StringBuilder();
                    // Produces one row per chosen type and difficulty. The inner select pairs
                    // every type with every difficulty, both limited to order numbers 12
                    // characters long. The left join counts matching questions, so a pair with no
                    // questions still appears with COUNT 0.
                    SB.Append("select d.QUESTYPE QUES , d.DIFF DIFF, isnull(count(c.COL_NRM_TYPE),0) [COUNT] from");
                    SB.Append(" (select a.COL_NRM_CODE CODE, a.COL_NRM_NAME QUESTYPE,b.COL_NRM_NAME DIFF ,b.COL_NRM_CODE DIFFCODE");
                    SB.Append("  from BIZ_NRM_DICTIONARY a ,BIZ_NRM_DICTIONARY b");
                    SB.Append("  where a.COL_NRM_CODE like  (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型')+'%'");
                    SB.Append("  and len(a.COL_NRM_ORDERNO) = 12 and a.COL_NRM_NAME in (" + sb.ToString() + ")  and ");
                    SB.Append(" b.COL_NRM_CODE like  (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型难度')+'%'");
                    SB.Append(" and len(b.COL_NRM_ORDERNO) = 12) d left join BIZ_NRM_QUESTIONS c on c.COL_NRM_TYPE = d.CODE and");
                    SB.Append(" c.COL_NRM_DIFFICULTY = d.DIFFCODE group by d.QUESTYPE, d.DIFF,c.COL_NRM_TYPE ");
                    DataTable datatable = this.dataService.GetDataTable(SB.ToString());

                    // Binding fills the columns whose DataPropertyName is QUES, DIFF or COUNT.
                    // SetQuestionsCount has no property, so it stays empty for the user to fill.
                    this.DgvQuesType.DataSource = datatable;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the same type,difficulty keys as InitQuesTypeDic, but from lbxSelectQues, with
        /// every count at 0. These counts track how many questions have been picked so far on page
        /// four.
        /// </summary>
        private void initQuesDic()
        {
            QuesDic.Clear();
            for (int i = 0; i < lbxSelectQues.Items.Count; i++)
            {
                foreach (var key in QuesDiffDic.Keys)
                {
                    QuesDic.Add(lbxSelectQues.Items[i].ToString() + "," + key, 0);
                }
            }
        }


        /// <summary>
        /// Merges equal type cells down the column and tints the read-only difficulty and count
        /// columns.
        /// </summary>
        private void DgvQuesType_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            MergeCells(DgvQuesType, e, "QuestionsType");
            DgvQuesType.Columns["DifficultLevel"].DefaultCellStyle.BackColor = Color.MistyRose;
            DgvQuesType.Columns["QuestionsCount"].DefaultCellStyle.BackColor = Color.MistyRose;
        }

        /// <summary>
        /// Checks an entered set count: it must parse as an integer and must not exceed the row's
        /// available COUNT. Example: with COUNT 5, an entry of 7 is cleared with a message and an
        /// entry of 3 stays. Text such as 2.5 fails Convert.ToInt32 and is handled by the catch.
        /// </summary>
        private void DgvQuesType_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (DgvQuesType[e.ColumnIndex, e.RowIndex].Value != null && DgvQuesType[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
            {
                try
                {
                    int i = Convert.ToInt32(DgvQuesType[e.ColumnIndex, e.RowIndex].Value.ToString());
                    if (DgvQuesType[e.ColumnIndex, e.RowIndex].Value.ToString().Contains("."))
                    {
                        MessageBox.Show("只能输入整数");
                        DgvQuesType[e.ColumnIndex, e.RowIndex].Value = "";
                        DgvQuesType.CancelEdit();
                    }
                    else
                    {
                        if (DgvQuesType["QuestionsCount", e.RowIndex].Value != null)
                        {
                            int quesnt = Convert.ToInt32(DgvQuesType["QuestionsCount", e.RowIndex].Value.ToString());
                            if (i > quesnt)
                            {
                                MessageBox.Show("设定的题数超出了已有的题数");
                                DgvQuesType[e.ColumnIndex, e.RowIndex].Value = "";
                                DgvQuesType.CancelEdit();
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("请输入整数！");
                    DgvQuesType.BeginEdit(true);
                    DgvQuesType[e.ColumnIndex, e.RowIndex].Value = "";
                    this.DgvQuesType.CancelEdit();
                    DgvQuesType.EndEdit();
                }
            }

        }

        /// <summary>
        /// Returns false if any listed type has an empty knowledge list, showing one message for
        /// each such type instead of stopping at the first. Every type must already be a key, which
        /// InitQuesAndKnow ensures.
        /// </summary>
        public bool JugdeKnowQuesDic()
        {
            bool b = true;
            foreach (string QuesType in lbxSelectQues.Items)
            {
                if (QuesAndKnowDictionary[QuesType].Count == 0)
                {
                    MessageBox.Show("没有为'" + QuesType + "'配置知识点");
                    b = false;
                }
            }
            return b;
        }
        /// <summary>
        /// Paints a column so that runs of equal values look like one merged cell. Each cell is
        /// filled with its back colour, and the bottom grid line and the text are drawn only on the
        /// last row of a run. Example: values A, A, B show A once, on the second row, with no line
        /// between the first two rows. Any exception, such as a null cell value, is swallowed, and
        /// that cell falls back to default painting.
        /// </summary>
        public static void MergeCells(DataGridView dataGridView1, DataGridViewCellPaintingEventArgs e, string ColumnName)
        {
            try
            {
                if (dataGridView1.Columns[ColumnName].Index == e.ColumnIndex && e.RowIndex >= 0)
                {
                    using (Brush gridBrush = new SolidBrush(dataGridView1.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Pen gridLinePen = new Pen(gridBrush))
                        {
                            // Erase the cell.
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                            // Draw the bottom gridline.

                            if (e.RowIndex != dataGridView1.RowCount - 1)
                            {
                                // A cell whose value equals the next row's gets neither a bottom
                                // line nor text, so it reads as the upper part of the merged
                                // block.
                                if (e.Value.ToString() != dataGridView1.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString())
                                {
                                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                                        e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                                    if (e.Value != null)
                                        e.Graphics.DrawString((String)e.Value, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                                }
                            }

                            else
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                                    e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                                if (e.Value != null)
                                    e.Graphics.DrawString((String)e.Value, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);

                            }

                            // Draw the right gridline.
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            // Mark the event as handled, so the default painting of the cell won't take place.
                            e.Handled = true;

                        }
                    }
                }
                // This runs on every paint event for every cell, setting the back colour of this
                // column in each row.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells[ColumnName].Style.BackColor = Color.MistyRose;
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Prepares page four: builds the filter grid columns once, clears earlier picks and
        /// previews, fills the type and difficulty combos, and copies the set counts into
        /// DgvQuesSelect. All of that sits in one catch, so a failure there still lets the category
        /// tree load.
        /// </summary>
        private void wizardPage3_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            try
            {
                // InitReDic gives QuesKnowLedgeDic four keys, but InitQuesList clears it on each
                // pass through page one. The column-count check below is what keeps the columns
                // from being added twice.
                if (QuesKnowLedgeDic.Keys.Count == 4)
                {

                }
                else
                {
                    if (this.dgvConfigKnowPoint.Columns.Count == 0)
                    {
                        InitReDic();
                        InitdgvConfigKnowPoint();

                    }
                }

                try
                {
                    if (this.DgvQuesList.Rows.Count > 0)
                    {
                        this.DgvQuesList.Rows.Clear();
                    }
                    this.rtBoxLook.Text = "";
                    ClearSelectQues();
                }
                catch
                {
                }
                //设置试题列表,并且清空相关控件

                QuestionCodeList.Remove(0, QuestionCodeList.Length);
                try                     //加载下拉列表(试题类型和难度) 
                {
                    // Takes types from the checked list rather than the ordered list. The two
                    // match only while BtnDelete and lvwQuesType_ItemChecked keep them in step.
                    this.cbxQuesType.Items.Clear();
                    if (this.lvwQuesType.CheckedItems.Count != 0)
                    {
                        foreach (ListViewItem item in this.lvwQuesType.CheckedItems)
                        {
                            this.cbxQuesType.Items.Add(item.Text);
                        }
                    }
                    // On the first pass, InitdgvConfigKnowPoint has just emptied cbxDiffLevel, so
                    // the difficulties must be added after it runs.
                    this.cbxDiffLevel.Items.Clear();
                    foreach (var k in QuesDiffDic.Keys)
                    {
                        this.cbxDiffLevel.Items.Add(k);
                    }
                }
                catch
                {

                }

                // Must run after the page-three grid is final, because it reads each row's set
                // count.
                InitQuesSelect();
            }
            catch
            {

            }

            InitTreeCatlog();  //初始化栏目库

            // Both combos need at least one item, because these assignments sit outside any try.
            // Setting cbxQuesType's index raises cbxQuesType_SelectedValueChanged, which fills the
            // knowledge column for that type.
            this.cbxDiffLevel.SelectedIndex = 0;
            this.cbxQuesType.SelectedIndex = 0;
        }


        /// <summary>
        /// Rebuilds the category tree under the reused RootNode. Clearing the TreeView first
        /// detaches RootNode, so it can be added again.
        /// </summary>
        public void InitTreeCatlog()
        {
            this.treeView1.Nodes.Clear();
            this.treeView1.ImageList = IconList.ImageList;
            RootNode.Nodes.Clear();
            treeView1.Nodes.Add(RootNode);  //把根节点加到TreeView
            InitTree();//根据根节点值加载子节点
        }

        /// <summary>
        /// Loads two levels of categories whose COL_NRM_ISKNOWLEDGE is '否'. The first query takes
        /// codes of at most 12 characters; then, for each of those, a separate query takes codes of
        /// exactly 18 characters whose parent ID is that code. Each node carries a TagInfo holding
        /// its code, which the tree handlers use to list questions.
        /// </summary>
        private void InitTree()
        {
            StringBuilder SB = new StringBuilder();
            //第一步先检索出一级栏目
            SB.Append("select ID,COL_NRM_CODE,COL_NRM_PARENTID,COL_NRM_NAME,COL_NRM_COURSE,COL_NRM_GRADE,COL_NRM_DESCRIPTION from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) <= 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_ORDERNO");
            DataTable dt = dataService.GetDataTable(SB.ToString());
            if (dt != null)
            {
                CourseManagerSystem.TagInfo RootTagInfo;
                string RootName;
                TreeNode RootNode1;
                DataTable dt1;
                foreach (DataRow dr in dt.Rows)
                {
                    RootTagInfo = new CourseManagerSystem.TagInfo();
                    RootTagInfo.Code = dr["COL_NRM_CODE"].ToString();
                    RootTagInfo.ID = dr["ID"].ToString();
                    RootTagInfo.ParentCode = dr["COL_NRM_PARENTID"].ToString();
                    RootName = dr["COL_NRM_NAME"].ToString();
                    RootNode1 = new TreeNode(RootName);
                    RootNode1.Tag = RootTagInfo;
                    RootNode1.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Closed);
                    RootNode1.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Open);
                    this.RootNode.Nodes.Add(RootNode1);

                    //查处栏目子集
                    SB = new StringBuilder();
                    SB.Append("select ID,COL_NRM_CODE,COL_NRM_PARENTID,COL_NRM_NAME,COL_NRM_COURSE,COL_NRM_GRADE,COL_NRM_DESCRIPTION from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 18 and COL_NRM_ISKNOWLEDGE ='否' and  COL_NRM_PARENTID = '");
                    SB.Append(SqlText(RootTagInfo.Code));
                    SB.Append("' order by COL_NRM_ORDERNO");
                    dt1 = dataService.GetDataTable(SB.ToString());
                    if (dt1 != null)
                    {
                        CourseManagerSystem.TagInfo SubNodeTagInfo;
                        string SubNodeName;
                        TreeNode SubNoode;

                        foreach (DataRow subdr in dt1.Rows)
                        {
                            SubNodeTagInfo = new CourseManagerSystem.TagInfo();
                            SubNodeTagInfo.Code = subdr["COL_NRM_CODE"].ToString();
                            SubNodeTagInfo.ID = subdr["ID"].ToString();
                            SubNodeTagInfo.ParentCode = subdr["COL_NRM_PARENTID"].ToString();
                            SubNodeName = subdr["COL_NRM_NAME"].ToString();
                            SubNoode = new TreeNode(SubNodeName);
                            SubNoode.Tag = SubNodeTagInfo;
                            SubNoode.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Closed);
                            SubNoode.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Open);
                            RootNode1.Nodes.Add(SubNoode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the questions under the clicked category; the root has no TagInfo and is ignored.
        /// Clicking a different node also raises AfterSelect, so RefreshView can run twice for one
        /// click.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectNode = e.Node;
            CourseManagerSystem.TagInfo tagInfo = e.Node.Tag as CourseManagerSystem.TagInfo;
            if (tagInfo == null) return;
            //转换NODE节点为TAGINFO
            //实现刷新事件
            RefreshView(tagInfo.Code);
        }

        /// <summary>
        /// Also covers selection changes made with the keyboard.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectNode = e.Node;
            CourseManagerSystem.TagInfo tagInfo = e.Node.Tag as CourseManagerSystem.TagInfo;
            if (tagInfo == null) return;
            //实现刷新事件
            RefreshView(tagInfo.Code);
        }

        /// <summary>
        /// Lists every question whose second-level or first-level category code starts with
        /// ColumnsCode, looks up type and difficulty names in the dictionary, then recolours picked
        /// rows. Because of the prefix match, a top-level code also brings in the questions of its
        /// sub-categories. The type and difficulty combos are not applied here.
        /// </summary>
        public void RefreshView(string ColumnsCode)
        {
            DataTable dt = new DataTable();
            StringBuilder SB = new StringBuilder();
            SB.Append("select COL_NRM_QUESNUM code,");
            SB.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            SB.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
            SB.Append("  from BIZ_NRM_QUESTIONS where ");
            SB.Append("  COL_NRM_TWOBARNAME like '" + SqlText(ColumnsCode) + "%' or COL_NRM_ONEBARNAME like '" + SqlText(ColumnsCode) + "%' ");
            dt = dataService.GetDataTable(SB.ToString());

            DgvQuesList.DataSource = dt;
            ShowSelectedQuestion();

        }

        /// <summary>
        /// Steps the preview to the row above: QuesLook selects that row, then the current row is
        /// deselected. On the first row, QuesLook(-1) fails inside its own catch, so the preview is
        /// cleared and the current row is still deselected.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                CurrIndex = DgvQuesList.SelectedRows[0].Index;

                QuesLook(CurrIndex - 1);
                DgvQuesList.Rows[CurrIndex].Selected = false;

            }
            catch
            {
                DgvQuesList.Rows[CurrIndex].Selected = true;
            }

        }

        /// <summary>
        /// Same step downwards; past the last row, QuesLook fails in the same way.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                CurrIndex = this.DgvQuesList.SelectedRows[0].Index;
                QuesLook(CurrIndex + 1);
                DgvQuesList.Rows[CurrIndex].Selected = false;
            }
            catch
            {
                DgvQuesList.Rows[CurrIndex].Selected = true;
            }
        }

        /// <summary>
        /// Previews the first selected row. When the selection becomes empty, SelectedRows[0]
        /// throws and the catch clears the preview.
        /// </summary>
        private void DgvQuesList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.DgvQuesList.SelectedRows[0].Index;
                string quesnum = this.DgvQuesList.Rows[index].Cells["Number"].Value.ToString();
                QuesLook(index);
            }
            catch
            {
                rtBoxLook.Text = "";
            }
        }

        /// <summary>
        /// Selects a row and shows its stored RTF content in rtBoxLook. An out-of-range index, or
        /// content that is not valid RTF, ends in the catch with an empty preview. When the query
        /// returns null, the previous text stays.
        /// </summary>
        public void QuesLook(int RowIndex)
        {
            try
            {
                this.DgvQuesList.Rows[RowIndex].Selected = true;
                string quesNum = DgvQuesList["Number", RowIndex].Value.ToString();
                if (quesNum == "")
                {
                    rtBoxLook.Text = "";
                }
                else
                {
                    object content = dataService.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + SqlText(quesNum) + "'");
                    if (content != null)
                    {
                        rtBoxLook.Rtf = content.ToString();
                    }
                }
            }
            catch
            {
                rtBoxLook.Text = "";
            }
        }

        /// <summary>
        /// Removes from the last row down, skipping the grid's new row.
        /// </summary>
        private void ClearSelectQues()
        {
            if (DgvQuesSelect.Rows.Count > 0)
            {
                // Example: 5 rows with the new row at index 4 start at i = 3. Without this
                // adjustment, RemoveAt would target the uncommitted new row, which the grid
                // refuses to remove.
                for (int i = DgvQuesSelect.Rows.Count - 1 - (DgvQuesSelect.NewRowIndex >= 0 ? 1 : 0); i >= 0; i--)
                {
                    DgvQuesSelect.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Creates one empty list per filter relation: contains, contains only, or, and does not
        /// contain. wizardPage3_CloseFromNext counts these four keys.
        /// </summary>
        private void InitReDic()
        {
            QuesKnowLedgeDic.Clear();
            QuesKnowLedgeDic.Add("包含", new List<string>());
            QuesKnowLedgeDic.Add("仅包含", new List<string>());
            QuesKnowLedgeDic.Add("或者", new List<string>());
            QuesKnowLedgeDic.Add("不包含", new List<string>());
        }

        /// <summary>
        /// Adds the two combo-box columns of the knowledge-point filter grid: the relation, whose
        /// four texts InitQuestionTable compares against, and the knowledge point, filled per type
        /// later. Rows are matched by string, so the relation texts here must stay identical to
        /// those in InitQuestionTable.
        /// </summary>
        public void InitdgvConfigKnowPoint()
        {
            cbxRe.Width = 100;
            cbxRe.Name = "col_RelShip";
            cbxRe.HeaderText = "逻辑关系";
            cbxDiffLevel.Items.Clear();
            cbxRe.Items.Add("包含");
            cbxRe.Items.Add("或者");
            cbxRe.Items.Add("仅包含");
            cbxRe.Items.Add("不包含");

            cbxKnow.HeaderText = "选择知识点";
            cbxKnow.Width = 100;
            cbxKnow.Name = "SelectKnow";
            this.dgvConfigKnowPoint.Columns.Add(this.cbxRe);
            this.dgvConfigKnowPoint.Columns.Add(this.cbxKnow);
        }

        /// <summary>
        /// Copies type, difficulty and set count from each page-three row into a new table bound to
        /// DgvQuesSelect through its type, diff and cou columns. An unset count becomes an empty
        /// string, which int.Parse in DgvQuesList_CellMouseDoubleClick rejects, so no question of
        /// such a pair can be picked.
        /// </summary>
        private void InitQuesSelect()
        {
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("type"));
            table.Columns.Add(new DataColumn("diff"));
            table.Columns.Add(new DataColumn("cou"));
            for (int i = 0; i < DgvQuesType.Rows.Count; i++)
            {
                string type = DgvQuesType.Rows[i].Cells["QuestionsType"].Value.ToString();
                string diff = DgvQuesType.Rows[i].Cells["DifficultLevel"].Value.ToString();
                object[] row;
                string sum = "";
                try
                {
                    sum = DgvQuesType.Rows[i].Cells["SetQuestionsCount"].Value.ToString();
                }
                catch
                {
                    sum = "";
                }
                row = new object[] { type, diff, sum };
                table.Rows.Add(row);
                DgvQuesSelect.DataSource = table;
            }
        }

        /// <summary>
        /// Adds one empty filter row. Its two cells stay null until the user chooses values, and
        /// InitQuestionTable skips rows like that.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                dgvConfigKnowPoint.Rows.Add(1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the last filter row; with no rows, index -1 throws and the exception is
        /// swallowed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                dgvConfigKnowPoint.Rows.RemoveAt(this.dgvConfigKnowPoint.Rows.Count - 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the filter rows and offers only the knowledge points chosen for the new type.
        /// </summary>
        private void cbxQuesType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = dgvConfigKnowPoint.Rows.Count - 1; i >= 0; i--)
                {
                    dgvConfigKnowPoint.Rows.RemoveAt(i);
                }
            }
            catch
            {
            }
            this.cbxKnow.Items.Clear();
            // A cleared type combo has no selection and offers no points.
            if (this.cbxQuesType.SelectedItem == null) return;
            string typename = this.cbxQuesType.SelectedItem.ToString();
            // The offered entries are point names, so InitQuestionTable turns each one back into a
            // code through GetKnowCode.
            foreach (string item in QuesAndKnowDictionary[typename])
            {
                this.cbxKnow.Items.Add(item);
            }
        }

        /// <summary>
        /// Same painting as DgvQuesType_CellPainting, applied to page four's tally grid.
        /// </summary>
        private void DgvQuesSelect_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            MergeCells(DgvQuesSelect, e, "dgvtype");
            DgvQuesSelect.Columns["dgvDiff"].DefaultCellStyle.BackColor = Color.MistyRose;
            DgvQuesSelect.Columns["quesCount"].DefaultCellStyle.BackColor = Color.MistyRose;

        }

        /// <summary>
        /// Runs the knowledge-point query only when at least one filter row exists; with none, the
        /// question list is left unchanged. The type and difficulty come from the combos' text.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)  //查询
        {

            if (dgvConfigKnowPoint.Rows.Count > 0)
            {
                string quesType = this.cbxQuesType.Text;
                string quesDiff = this.cbxDiffLevel.Text;
                InitQuestionTable(quesType, quesDiff);
                ShowSelectedQuestion();
            }

        }

        /// <summary>
        /// Each filter row becomes one SQL condition on the |code|-delimited knowledge list, and
        /// the conditions are joined with AND; the "或者" rows are ORed together as one of them.
        /// The pipes keep code 12 from matching inside code 123.
        /// </summary>
        private void InitQuestionTable(string QuesType, string QuesDiff)
        {
            DataTable dt = new DataTable();

            List<string> KnowledgeList = new List<string>();
            List<string> OrList = new List<string>();
            if (this.dgvConfigKnowPoint.Rows.Count > 0)
            {
                try
                {
                    foreach (DataGridViewRow row in this.dgvConfigKnowPoint.Rows)
                    {
                        // A row whose relation or knowledge point is not chosen yet is left out.
                        if (row.Cells["SelectKnow"].Value == null || row.Cells["col_RelShip"].Value == null) continue;
                        string SelectKnow = row.Cells["SelectKnow"].Value.ToString();
                        if (row.Cells["col_RelShip"].Value.ToString() == "包含")
                        {
                            // Example: code 0101 with the relation 包含 gives COL_NRM_KNOWLEDGELIST
                            // like '%|0101|%', which matches |0203|0101| but not |01011|.
                            KnowledgeList.Add("COL_NRM_KNOWLEDGELIST like '%|" + SqlText(GetKnowCode(SelectKnow)) + "|%'");
                        }
                        else if (row.Cells["col_RelShip"].Value.ToString() == "或者")
                        {
                            OrList.Add("COL_NRM_KNOWLEDGELIST like '%|" + SqlText(GetKnowCode(SelectKnow)) + "|%'");
                        }
                        else if (row.Cells["col_RelShip"].Value.ToString() == "仅包含")
                        {
                            // 仅包含 requires the list to be exactly one code between pipes, so a
                            // question tagged with any second point fails the test.
                            KnowledgeList.Add("COL_NRM_KNOWLEDGELIST = '|" + SqlText(GetKnowCode(SelectKnow)) + "|'");
                        }
                        else if (row.Cells["col_RelShip"].Value.ToString() == "不包含")
                        {
                            KnowledgeList.Add("COL_NRM_KNOWLEDGELIST not like '%|" + SqlText(GetKnowCode(SelectKnow)) + "|%'");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed code lookup in GetKnowCode surfaces here; the message is shown and
                    // the question list stays as it was.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            // With no condition read, no knowledge point narrows the list.
            if (OrList.Count > 0) KnowledgeList.Add("(" + string.Join(" or ", OrList.ToArray()) + ")");
            if (KnowledgeList.Count == 0) KnowledgeList.Add("1=1");
            // Example: one 包含 row for A and two 或者 rows for B and C give like A and (like B or
            // like C).
            string dgvKnowListString = string.Join(" and ", KnowledgeList.ToArray());
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select COL_NRM_QUESNUM code,");
            sb.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            sb.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
            sb.Append("  from BIZ_NRM_QUESTIONS where (");
            sb.Append(dgvKnowListString);
            // Type and difficulty are matched by name through the dictionary. If a name has no
            // row, the subquery yields NULL, and comparing with NULL matches no question.
            sb.Append(" ) and COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlText(QuesType) + "')");
            sb.Append(" and COL_NRM_DIFFICULTY = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlText(QuesDiff) + "')");
            dt = dataService.GetDataTable(sb.ToString());
            // The caller runs ShowSelectedQuestion after this, so picked questions are coloured
            // again in the new list.
            DgvQuesList.DataSource = dt;
        }

        /// <summary>
        /// Looks up a knowledge point's code by name, considering only rows whose
        /// COL_NRM_ISKNOWLEDGE is '是', so category rows with the same name are ignored.
        /// </summary>
        private string GetKnowCode(string Know)
        {
            object obj = dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME ='" + SqlText(Know) + "' and COL_NRM_ISKNOWLEDGE = '是'");
            return obj.ToString();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example, it's
        /// becomes it''s. A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A single click only previews a question; picking one needs a double click.
        /// </summary>
        private void DgvQuesList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            LookQuestion(e);
        }

        /// <summary>
        /// Adds the double-clicked question to the paper. The pick is refused if the code is
        /// already in QuestionCodeList, or if the pair's count in QuesDic has reached the target in
        /// DgvQuesSelect. Otherwise the count goes up, the tally cell shows the new count, and the
        /// code is appended under its type in quesNumList and to QuestionCodeList. Any exception is
        /// swallowed, including the one from a header double click, where RowIndex is -1.
        /// </summary>
        private void DgvQuesList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                int i = e.RowIndex;
                string type = DgvQuesList.Rows[i].Cells["Type"].Value.ToString();
                string diff = DgvQuesList.Rows[i].Cells["Dlevel"].Value.ToString();
                string QuestionCode = DgvQuesList[0, i].Value.ToString();
                // The surrounding quotes make the search exact: 'Q1' does not match inside 'Q12'.
                if (QuestionCodeList.ToString().Contains("'" + QuestionCode + "'"))
                {
                    MessageBox.Show("您已经添加过此试题，请重新选择！");
                }
                else
                {
                    // Scans DgvQuesSelect for the row with the same type and difficulty names;
                    // each pair appears once there, because the page-three query groups by type
                    // and difficulty.
                    for (int j = 0; j < DgvQuesSelect.Rows.Count; j++)
                    {
                        if (DgvQuesSelect.Rows[j].Cells["dgvtype"].Value.ToString() == type && DgvQuesSelect.Rows[j].Cells["dgvDiff"].Value.ToString() == diff)
                        {
                            int total = int.Parse(DgvQuesSelect.Rows[j].Cells["quesCount"].Value.ToString());
                            // The cap comes from the tally grid's target count.
                            if (QuesDic[type + "," + diff] < total)
                            {
                                if (QuesDic.ContainsKey(type + "," + diff))
                                    QuesDic[type + "," + diff] = QuesDic[type + "," + diff] + 1;
                                DgvQuesSelect.Rows[j].Cells["ChooseNumber"].Value = QuesDic[type + "," + diff].ToString();
                                quesNumList[type].Add(QuestionCode);

                                QuestionCodeList.Append("'" + QuestionCode + "',");
                            }
                            else
                            {
                                MessageBox.Show("已经达到您选题的上限！");
                            }
                        }
                    }

                }
            }
            catch
            {

            }
            // Recolours the rows after every double click, including refused ones.
            ShowSelectedQuestion();
        }

        /// <summary>
        /// A sort moves the rows, so the colouring is applied again from quesNumList.
        /// </summary>
        private void DgvQuesList_Sorted(object sender, EventArgs e)
        {
            ShowSelectedQuestion();
        }

        /// <summary>
        /// Colours blue every listed row whose code appears in any type's picked list. It only ever
        /// sets the colour; rebinding the grid creates fresh rows with the default colour.
        /// </summary>
        private void ShowSelectedQuestion()
        {
            string QuestionCode;
            foreach (DataGridViewRow dr in DgvQuesList.Rows)
            {
                QuestionCode = dr.Cells["Number"].Value.ToString();
                foreach (List<string> list in quesNumList.Values)
                {
                    if (list.Contains(QuestionCode))
                    {
                        dr.DefaultCellStyle.BackColor = Color.Blue;
                    }
                }
            }
        }

        /// <summary>
        /// Same preview as QuesLook, for the clicked row. A header click has RowIndex -1 and ends
        /// in the catch with an empty preview.
        /// </summary>
        private void LookQuestion(DataGridViewCellEventArgs e)
        {
            try
            {
                this.DgvQuesList.Rows[e.RowIndex].Selected = true;
                string quesNum = DgvQuesList["Number", e.RowIndex].Value.ToString();
                if (quesNum == "")
                {
                    rtBoxLook.Text = "";
                }
                else
                {
                    string type = this.DgvQuesList["Type", e.RowIndex].Value.ToString();
                    string diff = this.DgvQuesList["Dlevel", e.RowIndex].Value.ToString();

                    object content = dataService.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + SqlText(quesNum) + "'");
                    if (content != null)
                    {
                        rtBoxLook.Rtf = content.ToString();
                    }
                }
            }
            catch
            {
                rtBoxLook.Text = "";
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts on the tab caption. On the '试题类型' tab it resets the difficulty totals and QuesDic,
        /// then zeroes QuesTotal.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                if (e.TabPage.Text == "知识点")
                {

                }
                else if (e.TabPage.Text == "试题类型")
                {
                    this.InitDiffDic();
                    this.InitQuesTypeDic();
                    QuesTotal = 0;
                }
                else if (e.TabPage.Text == "试卷结构")
                {
                    InitTableStruct();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Totals the set counts, publishes the number of checked types and the total number of
        /// questions through the static OneQuesCount and SmallQuesCount, then opens the structure
        /// preview in 'Hand' mode. GetCount must run first, because it computes QuesTotal.
        /// </summary>
        private void BtnLookStruct_Click(object sender, EventArgs e)
        {
            GetCount();
            PaperManagerSystem.HandPapersForm.OneQuesCount = this.lvwQuesType.CheckedItems.Count.ToString();
            PaperManagerSystem.HandPapersForm.SmallQuesCount = QuesTotal.ToString();

            PaperStructLook.PaperType = "Hand";
            PaperStructLook Frm = new PaperStructLook();
            Frm.ShowDialog();
        }

        /// <summary>
        /// Copies the ordered types, in order, into the static SelectQuesList.
        /// </summary>
        private void InitTableStruct()
        {
            SelectQuesList.Clear();
            foreach (string QuesType in this.lbxCheckQuesType.Items)
            {
                SelectQuesList.Add(QuesType);
            }
        }

        private void InitDiffTable()
        {
        }


        /// <summary>
        /// Resets the per-type and per-difficulty totals, then adds each page-three row's set count
        /// to its type, its difficulty and QuesTotal; a null cell counts as 0. Example: rows
        /// (A,X,2), (A,Y,3) and (B,X,1) give A=5 and B=1 in SelectQuesDic, X=3 and Y=3 in
        /// QuesDiffDic, and a QuesTotal of 6.
        /// </summary>
        private void GetCount()
        {
            InitSelectQuesDic();
            InitDiffDic();
            QuesTotal = 0;
            for (int i = 0; i < DgvQuesType.Rows.Count; i++)
            {
                string type = DgvQuesType.Rows[i].Cells["QuestionsType"].Value.ToString();
                string diff = DgvQuesType.Rows[i].Cells["DifficultLevel"].Value.ToString();
                string sum = "0";
                try
                {
                    sum = DgvQuesType.Rows[i].Cells["SetQuestionsCount"].Value.ToString();
                }
                catch
                {
                    sum = "0";
                }

                if (SelectQuesDic.ContainsKey(type))
                {
                    SelectQuesDic[type] = SelectQuesDic[type] + int.Parse(sum);
                }
                if (QuesDiffDic.ContainsKey(diff))
                {
                    QuesDiffDic[diff] = QuesDiffDic[diff] + int.Parse(sum);
                }
                QuesTotal += int.Parse(sum);

            }
        }

        /// <summary>
        /// Resets SelectQuesDic to one zero total per ordered type.
        /// </summary>
        private void InitSelectQuesDic()
        {
            SelectQuesDic.Clear();
            foreach (Object item in this.lbxCheckQuesType.Items)
            {
                SelectQuesDic.Add(item.ToString(), 0);
            }
        }

        private void lbxShowKnowPoint_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Going back from page four discards every pick. QuesDic counts return to zero,
        /// quesNumList is rebuilt with an empty list per type, the question list, filter rows and
        /// preview are cleared, and QuestionCodeList is emptied.
        /// </summary>
        private void wizardPage4_CloseFromBack(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            initQuesDic();
            quesNumList.Clear();

            // Removing row 0 once per row empties the grid from the top.
            for (int i = DgvQuesList.Rows.Count - 1; i >= 0; i--)
            {
                DgvQuesList.Rows.RemoveAt(0);
            }
            for (int i = dgvConfigKnowPoint.Rows.Count - 1; i >= 0; i--)
            {
                dgvConfigKnowPoint.Rows.RemoveAt(i);
            }
            rtBoxLook.Text = "";

            this.InitQuesList(lbxCheckQuesType.Items);
            QuestionCodeList.Remove(0, QuestionCodeList.Length);
        }

        /// <summary>
        /// Loads the code, type and difficulty of the picked questions into table and preselects
        /// the plain-paper option on page five. With nothing picked, the IN list is empty and the
        /// query fails; the catch then skips the preselection as well.
        /// </summary>
        private void wizardPage4_CloseFromNext(object sender, IS.DNS.WinUI.Wizard.PageEventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select COL_NRM_CODE code , ");
                sb.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY  where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
                sb.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY  where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
                sb.Append(" from BIZ_NRM_QUESTIONS");
                sb.Append(" where COL_NRM_QUESNUM in (" + QuestionCodeList.ToString().TrimEnd(',') + ")");

                table = dataService.GetDataTable(sb.ToString());

                this.RbnOnlyCreatPaper.Checked = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the adjust dialog with the picked codes per type, after setting the same
        /// manual-mode marker as the constructor.
        /// </summary>
        private void BtnAdjust_Click(object sender, EventArgs e)
        {
            ChooseQuestionForm.CreatPaperType = "手动出卷";
            QuestionAdjustForm Adjust = new QuestionAdjustForm(quesNumList);
            Adjust.ShowDialog();
        }

        private void initDatatable()
        {
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            this.cbxDiffLevel.Text = "";
            this.cbxQuesType.Text = "";
        }

        /// <summary>
        /// Saves the paper. If no generated .doc file exists yet, it first builds one without
        /// opening it through LookPaper(false). It then passes the file, the main title and the
        /// content built from the picked questions to the save dialog.
        /// </summary>
        private void BtnHandCreatPaper_Click(object sender, EventArgs e)
        {
            try
            {
                if (PaperCreate.WordPaperFileName != null && File.Exists(PaperCreate.WordPaperFileName.ToString()))
                {
                }
                else
                {
                    LookPaper(false);
                }
                SavePaper Save = new SavePaper();
                Save.PaperFileName = PaperCreate.WordPaperFileName.ToString();
                Save.PaperName = _paperName;
                Save.PaperContent = SavePaper.GetPaperContent(quesNumList);

                PaperSaveDataBase Frm = new PaperSaveDataBase(Save);
                Frm.ShowDialog();
            }
            catch
            {

            }
        }

        private void GetWord()
        {
        }

        /// <summary>
        /// The answer-placement choices apply only to the paper-with-answers mode, so their group
        /// is enabled only while that option is checked.
        /// </summary>
        private void RbnCreatAnswerAndQues_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox16.Enabled = this.RbnCreatAnswerAndQues.Checked;
        }

        private void BtnLookPaper_Click(object sender, EventArgs e)
        {
            LookPaper(true);
        }

        /// <summary>
        /// Builds the document for the chosen mode and opens it when IsLook is true. The paper
        /// modes first copy a fresh template through CopyPaperStyle, then fill it with the header
        /// values and the picks. The answer-card and answer-only modes write their own file, named
        /// in PaperAnswerCreat.AnswerFileName. Any failure is handed to PaperCreate.SearchWord in
        /// the catch.
        /// </summary>
        private void LookPaper(bool IsLook)
        {
            try
            {
                if (RbnCreateAnswerPaper.Checked)
                {
                    PaperAnswerCreat.CreateAnswerKard(quesNumList, _oneTitle, _twoTitle);
                    if (IsLook)
                        PaperCreate.OpenDocument(PaperAnswerCreat.AnswerFileName.ToString());
                }
                else if (RbnOnlyCreatPaper.Checked)
                {
                    CopyPaperStyle(_paperStyle);
                    PaperCreate.CreatPaper(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, QuestionCodeList, quesNumList);
                    if (IsLook)
                        PaperCreate.OpenDocument(PaperCreate.WordPaperFileName.ToString());
                }
                else if (RbnOnlyCreateAnswer.Checked)
                {
                    PaperAnswerCreat.CreateAnswerPaper(quesNumList, _oneTitle, _twoTitle);
                    if (IsLook)
                        PaperCreate.Look(PaperAnswerCreat.AnswerFileName.ToString());
                }
                else if (RbnCreatAnswerAndQues.Checked)
                {
                    // Both placement options start unchecked, so this mode needs one of them
                    // chosen first.
                    if (RbnOneAnswerAfterQues.Checked)
                    {
                        CopyPaperStyle(_paperStyle);
                        PaperCreate.CreatPaperContentAnswerAfterQuestion(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, QuestionCodeList, quesNumList);
                        if (IsLook)
                            PaperCreate.OpenDocument(PaperCreate.WordPaperFileName.ToString());
                    }
                    else if (RbtAllAnswerAfterQues.Checked)
                    {
                        CopyPaperStyle(_paperStyle);
                        PaperCreate.CreatPaperContentAnswerAfter(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, QuestionCodeList, quesNumList);
                        if (IsLook)
                            PaperCreate.OpenDocument(PaperCreate.WordPaperFileName.ToString());
                    }
                    else
                    {
                        MessageBox.Show("请选择方式！");
                    }
                }
                else
                {
                    MessageBox.Show("请选择试卷生成模式！");
                }
            }
            catch
            {
                PaperCreate.SearchWord();
            }
        }


        /// <summary>
        /// Saves the header values as a scheme named after the main title. When CheckPaperschema
        /// returns true, the scheme is saved as new. Otherwise the warning dialog decides: OK
        /// overwrites the existing scheme, Yes saves under the name typed in the dialog, and any
        /// other result saves nothing.
        /// </summary>
        private void BtnSavePaperSchema_Click(object sender, EventArgs e)
        {
            PaperScheme Paper = new PaperScheme();
            Paper.PaperHeader = _paperName;
            Paper.OneName = _paperName;
            Paper.TwoName = _FpaperName;
            Paper.PrimaryTitle = _oneTitle;
            Paper.SecondaryTitle = _twoTitle;
            Paper.TestTime = _testtime;
            Paper.CreateTime = DateTime.Now.ToString();
            Paper.Score = _Paperscore;
            Paper.TemplateType = _paperStyle;

            if (PaperScheme.CheckPaperschema(Paper.PaperHeader))
            {
                if (PaperScheme.SavePaperSchema(Paper))
                {
                    MessageBox.Show("组卷方案保存成功！");
                }
                else
                {
                    MessageBox.Show("组卷方案保存失败！");
                }
            }
            else
            {
                DialogResult warningResult = paperWarning.ShowDialog();
                if (warningResult == DialogResult.OK)
                {
                    if (PaperScheme.UpdatePaperSchema(Paper))
                    {
                        MessageBox.Show("覆盖成功！");
                    }
                    else
                    {
                        MessageBox.Show("覆盖失败！");
                    }
                }
                else if (warningResult == DialogResult.Yes)
                {
                    if (paperWarning.PaperSchemaName != "")
                    {
                        Paper.PaperHeader = paperWarning.PaperSchemaName;
                        // Cleared so that a later save does not find this name still held by the
                        // reused dialog.
                        paperWarning.PaperSchemaName = "";
                        if (PaperScheme.SavePaperSchema(Paper))
                        {
                            MessageBox.Show("组卷方案保存成功！");
                        }
                        else
                        {
                            MessageBox.Show("组卷方案保存失败！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the score dialog for the current numbering styles; its result only decides which
        /// message is shown.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            PaperStructScore frm = new PaperStructScore(_oneTitle, _twoTitle);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("试卷题目分数设置完成！");
            }
            else
            {
                MessageBox.Show("未设置分数！");
            }
        }

        /// <summary>
        /// Clears the static collections a new form would otherwise inherit and forgets the
        /// generated file names, so the next session does not reuse an old document. Exceptions are
        /// swallowed, so closing always completes.
        /// </summary>
        private void HandPapersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                QuesKnowLedgeDic.Clear();
                QuesAndKnowDictionary.Clear();
                quesNumList.Clear();
                QuesTypeList.Clear();
                DicStyle.Clear();
                SelectItemList.Clear();
                PaperStructScore.QuesScoreDic.Clear();
                PaperStructScore.BigQuesScoreDic.Clear();
                PaperCreate.WordPaperFileName = null;
                PaperAnswerCreat.AnswerFileName = null;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every file matching *.doc directly in the program folder, where CopyPaperStyle
        /// writes papers. The templates under wordTemplate are in a subfolder and are not searched.
        /// </summary>
        public void DeleteWord()
        {
            DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
            FileInfo[] fi = di.GetFiles("*.doc");//路径 搜索模式
            foreach (FileInfo newFile in fi)
            {
                File.Delete(newFile.FullName);
            }
        }

        /// <summary>
        /// Deletes the selected scheme by name and removes it from the combo only when exactly one
        /// row was deleted.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)   //删除组卷方案
        {
            if (this.cbxPaperSchmea.SelectedItem != null)
            {
                string SchemaName = this.cbxPaperSchmea.SelectedItem.ToString();
                int result = this.dataService.ExcuteCommand("delete from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = '" + SqlText(SchemaName) + "'");
                if (result == 1)
                {
                    MessageBox.Show("删除成功！");
                    this.cbxPaperSchmea.Items.Remove(this.cbxPaperSchmea.SelectedItem);
                }
            }
            else
            {
                MessageBox.Show("没有选择要删除的组卷方案！");
            }
        }
    }
}
