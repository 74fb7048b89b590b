/*
 * Splits an exam paper opened in Microsoft Word into question and answer blocks and hands them to
 * a QuestionListForm as Question objects. Opening a .doc changes the document in place
 * (hyperlinks, list numbers, shapes, punctuation). The user then types a "(参考答案)" marker into
 * Word, may run a scan with PaperCheck, and starts extraction with GetQuestions. Extraction
 * matches each Word sentence against title regexes chosen in the combo boxes. It cuts each block
 * to the clipboard, pastes it into a hidden RichTextBox and stores its RTF under a "first|second"
 * title key. Toolbar items and Ctrl hotkeys arriving through WndProc share the Word objects, the
 * dictionaries and the current-title fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace QuestionsManagerSystem {
    public partial class ImportQuestionForm : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton Btn_OpenPaper;
        private ToolStripButton Btn_Question;
        private Label label4;
        private ComboBox cBox_Secondary;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBox1;
        private TextBox textBox1;
        private ToolStripButton PaperDescription;
        private GroupBox groupBox2;
        private ToolStripButton Btn_AnswerLocation;
        private Label label1;
        private ComboBox cBoxPaperType;
        private ToolStripButton AllGetQuestion;
        private ToolStripButton AllGetAnswer;
        private ToolStripSeparator toolStripSeparator5;
        private IContainer components = null;
        /// <summary>
        /// Index of the paper-layout combo box: 0 when each answer follows its question, 1 when all
        /// answers follow all questions. It stays -1 until the combo box first changes.
        /// ImportQuestionForm_Load triggers that change by selecting item 1. GetQuestions,
        /// PaperCheck and AllQuestionTagExist branch on this value.
        /// </summary>
        private int PaperTypeIndex = -1;
        /// <summary>
        /// Plain text of the document from position 0 to Index. SeparatorPart refreshes it, and
        /// checkPaper and checkAnswerFirstTitle search it for first-level titles.
        /// </summary>
        private string QuestionsText;
        /// <summary>
        /// Plain text from Index to the end of the last sentence, also set by SeparatorPart.
        /// checkAnswerFirstTitle compares its first-level numbers with those in QuestionsText.
        /// </summary>
        private string AnswersText;
        /// <summary>
        /// Single question built by hand: AllGetQuestion_Click fills Content, and
        /// AllGetAnswer_Click fills Answer and shows the question. The same instance is reused, so
        /// a second pair of clicks overwrites the first.
        /// </summary>
        private Question OnlyQuestion = new Question();
        /// <summary>
        /// Kept true here, so the constructor hides the two manual selection buttons.
        /// </summary>
        private bool IsPattern = true;
        /// <summary>
        /// Word instance and the paper open in it; every extraction step reads and cuts this
        /// document. DocumentBeforeClose sets the application field to null, and FormClosed only
        /// quits Word while the field is still set.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _wordApplication;
        private Microsoft.Office.Interop.Word.Document _wordDocument;
        /// <summary>
        /// Set to Missing.Value in the constructor and passed by ref wherever a Word interop method
        /// has optional parameters, so Word applies its own defaults for them.
        /// </summary>
        private object Nothing;
        /// <summary>
        /// Regex form of the answer marker. The parentheses are escaped so that the pattern matches
        /// the literal text "(参考答案)" that InsertAnswerTag types.
        /// </summary>
        private string AnswerTag = @"\(参考答案\)";
        /// <summary>
        /// Prefix that every title pattern starts with: an anchor plus optional leading non-word
        /// and space characters. Its length, 19 characters, is used to strip that prefix. For
        /// example, FirstTitlePattern.Substring(CutPattern.Length, ...) leaves an unanchored
        /// pattern for the number and its separator.
        /// </summary>
        private string CutPattern;
        /// <summary>
        /// Title patterns with their last 15 characters removed; those characters are the
        /// "+(\s*)+(\.|、|．)" separator tail. For the "1、2、3" choice this leaves
        /// ^[\W+]{0,}[\s+]{0,}([0123456789１２３４５６７８９０]{1,}), which matches a leading number with or
        /// without a separator after it. GetQuestions sets both fields, and GetAnswerFromTable sets
        /// the second one again.
        /// </summary>
        private string FirstCheckPattern;
        private string SecondCheckPattern;
        private ToolStripButton PatternChange;
        private RichTextBox richTextBox;
        private int Index;
        private Dictionary<string, string> QuestionDictionnary;
        private Dictionary<string, string> AnswerDictionary;
        private Regex AllRegex = new Regex("整题提取");
        /// <summary>
        /// Matches any sentence containing "\r\a", the pair Word ends a table cell's text with.
        /// ImportAnswers treats such a sentence as the start of an answer table.
        /// </summary>
        private string TablePattern = @"([\\w\\W]*?)\r\a";
        /// <summary>
        /// Regexes for the selected first-level and secondary numbering styles, set by the
        /// combo-box handlers. Both stay null until an item with a known text is selected.
        /// </summary>
        private string FirstTitlePattern;
        private string SecondTitlePattern;
        /// <summary>
        /// Matches a "第 … 卷" heading with a Roman numeral; it is set in the constructor.
        /// CheckPaperDescription and DeletePaperDescription use it.
        /// </summary>
        private string PaperDescriptionPattern;
        /// <summary>
        /// Titles of the block currently being collected, taken from the matched sentence text.
        /// AddContent builds dictionary keys from them, and GetQuestions resets all four to empty
        /// once extraction ends.
        /// </summary>
        private string QuestionFirstTitle;
        private string QuestionSecondTitle;
        private string AnswerFirstTitle;
        private string AnswerSecondTitle;
        private Label label2;
        private ComboBox cbx_First;
        /// <summary>
        /// Set true by a PaperCheck run that finds no problems, so the next extraction skips the
        /// scan. Every extraction attempt sets it back to false, so each later run needs a new scan
        /// or a confirmation.
        /// </summary>
        private bool BeginGetQuestion;
        /// <summary>
        /// Font settings applied to the Word selection before text is typed. AnswerFormat is used
        /// for the answer marker and the [S]/[E] markers, and TagFormat for the T[…]/D[…] tags that
        /// SetTag writes.
        /// </summary>
        private TextFormat AnswerFormat;
        private TextFormat TagFormat;
        /// <summary>
        /// True while the form is tall enough to show the help text in groupBox1; the
        /// PaperDescription button toggles it.
        /// </summary>
        private bool IsExpanded;
        private ToolStripDropDownButton SetTag_AllQuestion;
        private ToolStripMenuItem Tsm_GetAllStart;
        private ToolStripMenuItem Tsm_GetAllEnd;
        private ToolStripSeparator toolStripSeparator6;
        private object optional = System.Reflection.Missing.Value;
        /// <summary>
        /// Characters trimmed from matched titles to build keys and messages. For example, "三、"
        /// becomes "三" and "2." becomes "2".
        /// </summary>
        char[] unusefulChar;
        /// <summary>
        /// Database access built from GlobalConstants; GetDicType uses it to fill the numbering
        /// combo boxes.
        /// </summary>
        protected DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Maps the sentence index of each [S] marker to the sentence index of its [E] marker.
        /// AllQuestionTagExist fills it, GetBigQuestion reads it, and every extraction run clears
        /// it.
        /// </summary>
        private Dictionary<int, int> dicAllQuestions;
        /// <summary>
        /// Modifier flags passed as fsModifiers to RegisterHotKey. The values are the Win32
        /// MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN bits, so they can be combined with |.
        /// </summary>
        public enum KeyModifiers
        {
            None=0,
            Alt = 1,
            Control=2,
            Shift = 4,
            Windows = 8
        }
        /// <summary>
        /// Registers a system-wide hotkey. Windows then posts WM_HOTKEY to hWnd with the id in
        /// WParam, which is how ProcessHotkey tells the keys apart. Because the hotkey is
        /// system-wide, it also fires while Word has the focus.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        public static extern bool RegisterHotKey(IntPtr hWnd,int id,uint fsModifiers,Keys vk);
        /// <summary>
        /// Releases a hotkey that was registered with the same window and id.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Most toolbar items share toolStripButton_Click, which tells them apart
        /// by sender. The two manual selection buttons and the [S]/[E] drop-down are hidden.
        /// groupBox2 is invisible and 10 pixels high, and its Top marks the collapsed form height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportQuestionForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Btn_OpenPaper = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.Btn_AnswerLocation = new System.Windows.Forms.ToolStripButton();
            this.SetTag_AllQuestion = new System.Windows.Forms.ToolStripDropDownButton();
            this.Tsm_GetAllStart = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsm_GetAllEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.PatternChange = new System.Windows.Forms.ToolStripButton();
            this.Btn_Question = new System.Windows.Forms.ToolStripButton();
            this.AllGetQuestion = new System.Windows.Forms.ToolStripButton();
            this.AllGetAnswer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperDescription = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cBox_Secondary = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxPaperType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx_First = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Btn_OpenPaper,
            this.toolStripSeparator6,
            this.Btn_AnswerLocation,
            this.SetTag_AllQuestion,
            this.PatternChange,
            this.Btn_Question,
            this.AllGetQuestion,
            this.AllGetAnswer,
            this.toolStripSeparator5,
            this.PaperDescription});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(535, 25);
            this.toolStrip1.TabIndex = 0;
            this.Btn_OpenPaper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Btn_OpenPaper.Image = ((System.Drawing.Image)(resources.GetObject("Btn_OpenPaper.Image")));
            this.Btn_OpenPaper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_OpenPaper.Name = "Btn_OpenPaper";
            this.Btn_OpenPaper.Size = new System.Drawing.Size(105, 22);
            this.Btn_OpenPaper.Text = "打开试卷(Ctrl+O)";
            this.Btn_OpenPaper.Click += new System.EventHandler(this.toolStripButton_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            this.Btn_AnswerLocation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Btn_AnswerLocation.Image = ((System.Drawing.Image)(resources.GetObject("Btn_AnswerLocation.Image")));
            this.Btn_AnswerLocation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_AnswerLocation.Name = "Btn_AnswerLocation";
            this.Btn_AnswerLocation.Size = new System.Drawing.Size(99, 22);
            this.Btn_AnswerLocation.Text = "设置答案位置(R)";
            this.Btn_AnswerLocation.Click += new System.EventHandler(this.toolStripButton_Click);
            this.SetTag_AllQuestion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SetTag_AllQuestion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tsm_GetAllStart,
            this.Tsm_GetAllEnd});
            this.SetTag_AllQuestion.Image = ((System.Drawing.Image)(resources.GetObject("SetTag_AllQuestion.Image")));
            this.SetTag_AllQuestion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetTag_AllQuestion.Name = "SetTag_AllQuestion";
            this.SetTag_AllQuestion.Size = new System.Drawing.Size(90, 22);
            this.SetTag_AllQuestion.Text = "设置整题位置";
            this.SetTag_AllQuestion.Visible = false;
            this.Tsm_GetAllStart.Name = "Tsm_GetAllStart";
            this.Tsm_GetAllStart.Size = new System.Drawing.Size(160, 22);
            this.Tsm_GetAllStart.Text = "整题开始位置(S)";
            this.Tsm_GetAllStart.Click += new System.EventHandler(this.toolStripButton_Click);
            this.Tsm_GetAllEnd.Name = "Tsm_GetAllEnd";
            this.Tsm_GetAllEnd.Size = new System.Drawing.Size(160, 22);
            this.Tsm_GetAllEnd.Text = "整题结束位置(E)";
            this.Tsm_GetAllEnd.Click += new System.EventHandler(this.toolStripButton_Click);
            this.PatternChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PatternChange.Image = ((System.Drawing.Image)(resources.GetObject("PatternChange.Image")));
            this.PatternChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PatternChange.Name = "PatternChange";
            this.PatternChange.Size = new System.Drawing.Size(57, 22);
            this.PatternChange.Text = "试卷扫描";
            this.PatternChange.Click += new System.EventHandler(this.PatternChange_Click);
            this.Btn_Question.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Btn_Question.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Question.Image")));
            this.Btn_Question.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_Question.Name = "Btn_Question";
            this.Btn_Question.Size = new System.Drawing.Size(75, 22);
            this.Btn_Question.Text = "提取试题(Q)";
            this.Btn_Question.Click += new System.EventHandler(this.toolStripButton_Click);
            this.AllGetQuestion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AllGetQuestion.Image = ((System.Drawing.Image)(resources.GetObject("AllGetQuestion.Image")));
            this.AllGetQuestion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AllGetQuestion.Name = "AllGetQuestion";
            this.AllGetQuestion.Size = new System.Drawing.Size(57, 22);
            this.AllGetQuestion.Text = "提取试题";
            this.AllGetQuestion.Visible = false;
            this.AllGetQuestion.Click += new System.EventHandler(this.AllGetQuestion_Click);
            this.AllGetAnswer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AllGetAnswer.Image = ((System.Drawing.Image)(resources.GetObject("AllGetAnswer.Image")));
            this.AllGetAnswer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AllGetAnswer.Name = "AllGetAnswer";
            this.AllGetAnswer.Size = new System.Drawing.Size(57, 16);
            this.AllGetAnswer.Text = "提取答案";
            this.AllGetAnswer.Visible = false;
            this.AllGetAnswer.Click += new System.EventHandler(this.AllGetAnswer_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            this.PaperDescription.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PaperDescription.Image = ((System.Drawing.Image)(resources.GetObject("PaperDescription.Image")));
            this.PaperDescription.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PaperDescription.Name = "PaperDescription";
            this.PaperDescription.Size = new System.Drawing.Size(81, 16);
            this.PaperDescription.Text = "试卷导入说明";
            this.PaperDescription.Click += new System.EventHandler(this.toolStripButton_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(359, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "小标题：";
            this.cBox_Secondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Secondary.FormattingEnabled = true;
            this.cBox_Secondary.Location = new System.Drawing.Point(413, 39);
            this.cBox_Secondary.Name = "cBox_Secondary";
            this.cBox_Secondary.Size = new System.Drawing.Size(107, 20);
            this.cBox_Secondary.TabIndex = 5;
            this.cBox_Secondary.SelectedValueChanged += new System.EventHandler(this.cBox_Secondary_SelectedValueChanged);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new System.Drawing.Point(11, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 173);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "试题导入说明";
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("宋体", 10F);
            this.textBox1.Location = new System.Drawing.Point(3, 17);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(506, 153);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.textBox1.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            this.groupBox2.Location = new System.Drawing.Point(11, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(509, 10);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "试卷类型：";
            this.cBoxPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPaperType.FormattingEnabled = true;
            this.cBoxPaperType.Location = new System.Drawing.Point(73, 39);
            this.cBoxPaperType.Name = "cBoxPaperType";
            this.cBoxPaperType.Size = new System.Drawing.Size(131, 20);
            this.cBoxPaperType.TabIndex = 9;
            this.cBoxPaperType.SelectedIndexChanged += new System.EventHandler(this.cBoxPaperType_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "大标题：";
            this.cbx_First.FormattingEnabled = true;
            this.cbx_First.Location = new System.Drawing.Point(258, 39);
            this.cbx_First.Name = "cbx_First";
            this.cbx_First.Size = new System.Drawing.Size(90, 20);
            this.cbx_First.TabIndex = 12;
            this.cbx_First.SelectedValueChanged += new System.EventHandler(this.cbx_First_SelectedValueChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 252);
            this.Controls.Add(this.cbx_First);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cBoxPaperType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cBox_Secondary);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ImportQuestionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "批量录题";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ImportQuestionForm_Load);
            this.MouseEnter += new System.EventHandler(this.ImportQuestionForm_MouseEnter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportQuestionForm_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ImportQuestionForm()
        {
            this.InitializeComponent();
            this.Nothing = Missing.Value;
            // ClientSize is 252 high and groupBox2.Top is 59, so this starts as true: the form
            // opens expanded with the help text visible.
            this.IsExpanded = this.ClientSize.Height > this.groupBox2.Top;
            // Word actions stay disabled until OpenFile has loaded and prepared a paper.
            this.PatternChange.Enabled = false;
            this.Btn_Question.Enabled = false;
            this.Btn_AnswerLocation.Enabled = false;
            this.SetTag_AllQuestion.Enabled = false;
            this.AllGetAnswer.Visible = !IsPattern;
            this.AllGetQuestion.Visible = !IsPattern;
            QuestionDictionnary = new Dictionary<string, string>();
            AnswerDictionary = new Dictionary<string, string>();
            unusefulChar = new char[] { '、', '．', '。', '.', ' ' };
            dicAllQuestions = new Dictionary<int, int>();
            // Hidden RichTextBox shared by the extraction passes. Each cut block is pasted here
            // and its Rtf is stored, so a paste must always come right before AddContent.
            richTextBox=new RichTextBox();
            this.PaperDescriptionPattern = @"^[第]([\s]*)?[(\(|\（)]?(I|II|III|IV|VI|VII|VIII)([\s]*)?[卷]";
            QuestionWarningDic = new Dictionary<string, List<string>>();
            this.CutPattern = @"^[\W+]{0,}[\s+]{0,}";
        }
        //保证快捷键一直有效即
        //1注册快捷键回返协议---WndProc(ref Message m)
        //2快捷键id 
        //3 在这里实现。
        //处理快捷键
        private void RegisterHotKeys()
        {
            // Ids 100 to 500 must match the cases in ProcessHotkey. Ctrl+O opens a paper, Ctrl+R
            // inserts the answer marker, Ctrl+S and Ctrl+E insert [S] and [E], and Ctrl+Q
            // extracts.
            RegisterHotKey(this.Handle, 100, (uint)ImportQuestionForm.KeyModifiers.Control, Keys.O);
            RegisterHotKey(this.Handle, 200, (uint)ImportQuestionForm.KeyModifiers.Control, Keys.R);
            RegisterHotKey(this.Handle, 300, (uint)ImportQuestionForm.KeyModifiers.Control, Keys.S);
            RegisterHotKey(this.Handle, 400, (uint)ImportQuestionForm.KeyModifiers.Control, Keys.E);
            RegisterHotKey(this.Handle, 500, (uint)ImportQuestionForm.KeyModifiers.Control, Keys.Q);
        }
        private void UnregisterHotKeys()
        {
            // Called from FormClosed, so the Ctrl combinations are released to other programs once
            // the form is gone.
            UnregisterHotKey(this.Handle, 100);
            UnregisterHotKey(this.Handle, 200);
            UnregisterHotKey(this.Handle, 300);
            UnregisterHotKey(this.Handle, 400);
            UnregisterHotKey(this.Handle, 500);
        }
        private void ProcessHotkey(Message m)
        {
            // WParam carries the id given to RegisterHotKey, and its string form selects the case.
            // For example, Ctrl+R arrives as "200".
            IntPtr key = m.WParam;
            string id = key.ToString();
            switch (id)
            {
                // Opening a paper is always allowed. The other keys check the Enabled state of the
                // matching toolbar item, so they do nothing before a paper is open or after it
                // closes.
                case "100":OpenFile();break;
                case "200":
                    if (Btn_AnswerLocation.Enabled)
                    {
                        try
                        {
                            // Errors are swallowed, as in the toolbar handler, for example when
                            // Word has no usable selection.
                            InsertAnswerTag();
                        }
                        catch { }
                    } break;
                case "300":
                    if (SetTag_AllQuestion.Enabled)
                    {
                        try
                        {
                            AllSetTag();
                        }
                        catch { }
                    } break;
                case "400":
                    if (SetTag_AllQuestion.Enabled)
                    {
                        try
                        {
                            AllSetEndTag();
                        }
                        catch { }
                    } break;
                case "500":
                    if (Btn_Question.Enabled)
                    {
                        try
                        {
                            // Unlike the toolbar button, this path does not scan an unscanned
                            // paper. The user is only warned and asked to confirm.
                            if (!BeginGetQuestion)
                            {
                                if (MessageBox.Show("试卷还未通过扫描，提取试题可能有误！是否继续？", "扫描警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                                {
                                    SplashScreen.Current.ShowSplashScreen();
                                    GetQuestions();
                                }
                            }
                            else
                            {
                                SplashScreen.Current.ShowSplashScreen();
                                GetQuestions();
                            }
                            BeginGetQuestion = false;
                        }
                        catch
                        {
                            // A failed extraction closes the splash screen and empties the three
                            // dictionaries, so partial entries do not reach the next run.
                            SplashScreen.Current.CloseSplashScreen();
                            QuestionDictionnary.Clear();
                            AnswerDictionary.Clear();
                            dicAllQuestions.Clear();
                        }
                    } break;
            }
        }
        protected override void WndProc(ref Message m)
        {
            // 0x312 is WM_HOTKEY. Every message, hotkeys included, still goes on to the base
            // procedure.
            if (m.Msg == 0x312)
            {
                ProcessHotkey(m);
            }
            base.WndProc(ref m);
        }
        private void ImportQuestionForm_Load(object sender, EventArgs e)
        {
            // Hotkeys are registered here because they are bound to this.Handle.
            RegisterHotKeys();
            //录入类型
            this.cBoxPaperType.Items.Add("答案位于每个试题后");
            this.cBoxPaperType.Items.Add("答案位于所有试题后");
            // The answers-after-all layout is the default. PaperTypeIndex follows this selection.
            this.cBoxPaperType.SelectedIndex = 1;
            //章节类型
            this.cBox_Secondary.Items.Clear();
            // Secondary numbering choices come from the dictionary entry named "二级编号", and
            // first-level ones from "一级编号" (see GetDicType). The handlers compare each item's
            // ToString() with texts such as "1、2、3". A pattern is therefore set only when the
            // item's string form is one of those texts.
            foreach (DataRow dr in GetDicType("二级编号").Rows)
            {
                string nrmCode = dr["COL_NRM_CODE"].ToString();
                string nrmName = dr["COL_NRM_NAME"].ToString();
                DicItem di = new DicItem();
                di.Name = nrmName;
                di.Code = nrmCode;
                this.cBox_Secondary.Items.Add(di);
            }
            foreach (DataRow dr in GetDicType("一级编号").Rows)
            {
                string nrmCode = dr["COL_NRM_CODE"].ToString();
                string nrmName = dr["COL_NRM_NAME"].ToString();
                DicItem di = new DicItem();
                di.Name = nrmName;
                di.Code = nrmCode;
                this.cbx_First.Items.Add(di);
            }
            // Selecting index 0 raises SelectedValueChanged, which sets the matching title
            // pattern. With an empty list the pattern stays null.
            if (this.cBox_Secondary.Items.Count > 0)
                this.cBox_Secondary.SelectedIndex = 0;
            if (cbx_First.Items.Count > 0)
                cbx_First.SelectedIndex = 0;
        }
        /// <summary>
        /// Maps the chosen first-level numbering style to FirstTitlePattern. Each pattern is
        /// CutPattern, then the numeral group, optional spaces and one separator (., 、 or ．). For
        /// example, the "一、二、三" pattern matches "三、" and "二．". Only one text can match, so only one
        /// assignment runs, and an unknown text leaves the previous pattern in place.
        /// </summary>
        private void cbx_First_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbx_First.SelectedItem.ToString() == "1、2、3")
            {
                this.FirstTitlePattern = @"^[\W+]{0,}[\s+]{0,}([0123456789１２３４５６７８９０]{1,})+(\s*)+(\.|、|．)";
            }
            if (cbx_First.SelectedItem.ToString() == "(1)、(2)、(3)")
            {
                this.FirstTitlePattern = @"^[\W+]{0,}[\s+]{0,}[\(\（]([0123456789１２３４５６７８９０]{1,})+[\)\）]+(\s*)+(\.|、|．)";
            }
            else if (cbx_First.SelectedItem.ToString() == "I、II、III")
            {
                // Roman numerals are limited to I, V and X.
                this.FirstTitlePattern = @"^[\W+]{0,}[\s+]{0,}([IVX]{1,})+(\s*)+(\.|、|．)";
            }
            if (cbx_First.SelectedItem.ToString() == "(I)、(II)、(III)")
            {
                this.FirstTitlePattern = @"^[\W+]{0,}[\s+]{0,}[\(\（]([IVX]{1,})+[\)\）]+(\s*)+(\.|、|．)";
            }
            else if (cbx_First.SelectedItem.ToString() == "一、二、三")
            {
                // The numeral class also takes 十, 百, 千, 万 and 亿, so multi-character numbers such
                // as "十二" match.
                this.FirstTitlePattern = @"^[\W+]{0,}[\s+]{0,}([一二三四五六七八九十百万千亿]{1,})+(\s*)+(\.|、|．)";
            }
            if (cbx_First.SelectedItem.ToString() == "(一)、(二)、(三)")
            {
                this.FirstTitlePattern = @"^[\W+]{0,}[\s+]{0,}[\(\（]([一二三四五六七八九十百万千亿]{1,})+[\)\）]+(\s*)+(\.|、|．)";
            }
        }
        /// <summary>
        /// Same mapping for SecondTitlePattern, which splits questions and answers inside a
        /// first-level section.
        /// </summary>
        private void cBox_Secondary_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cBox_Secondary.SelectedItem.ToString() == "1、2、3")
            {
                this.SecondTitlePattern = @"^[\W+]{0,}[\s+]{0,}([0123456789１２３４５６７８９０]{1,})+(\s*)+(\.|、|．)";
            }
            if (cBox_Secondary.SelectedItem.ToString() == "(1)、(2)、(3)")
            {
                this.SecondTitlePattern = @"^[\W+]{0,}[\s+]{0,}[\(\（]([0123456789１２３４５６７８９０]{1,})+[\)\）]+(\s*)+(\.|、|．)";
            }
            else if (cBox_Secondary.SelectedItem.ToString() == "I、II、III")
            {
                this.SecondTitlePattern = @"^[\W+]{0,}[\s+]{0,}([IVX]{1,})+(\s*)+(\.|、|．)";
            }
            if (cBox_Secondary.SelectedItem.ToString() == "(I)、(II)、(III)")
            {
                this.SecondTitlePattern = @"^[\W+]{0,}[\s+]{0,}[\(\（]([IVX]{1,})+[\)\）]+(\s*)+(\.|、|．)";
            }
            else if (cBox_Secondary.SelectedItem.ToString() == "一、二、三")
            {
                this.SecondTitlePattern = @"^[\W+]{0,}[\s+]{0,}([一二三四五六七八九十百万千亿]{1,})+(\s*)+(\.|、|．)";
            }
            if (cBox_Secondary.SelectedItem.ToString() == "(一)、(二)、(三)")
            {
                this.SecondTitlePattern = @"^[\W+]{0,}[\s+]{0,}([一二三四五六七八九十百万千亿]{1,})+[\)\）]+(\s*)+(\.|、|．)";
            }
        }
        private void cBoxPaperType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read by GetQuestions, PaperCheck and AllQuestionTagExist; SetTag and checkPaperType
            // read the combo box directly.
            this.PaperTypeIndex = this.cBoxPaperType.SelectedIndex;
        }
        private void toolStripButton_Click(object sender, EventArgs e)
        {
            // Dispatches on which toolbar item raised the event. The marker insertions swallow
            // their errors.
            if (sender == this.Btn_OpenPaper)
            {
                this.OpenFile();
            }
            else if (sender == this.Btn_AnswerLocation)
            {
                try
                {
                    this.InsertAnswerTag();
                }
                catch { }
            }
            else if (sender == this.Tsm_GetAllStart)
            {
                try
                {
                    this.AllSetTag();
                }
                catch { }
            }
            else if (sender == this.Tsm_GetAllEnd)
            {
                try
                {
                    this.AllSetEndTag();
                }
                catch { }
            }
            else if (sender == this.Btn_Question)
            {
                try
                {
                    // Without an earlier successful scan, the paper is scanned first. PaperCheck
                    // returns 0 when it listed problems, and the user may still go on. It returns
                    // 1 when the paper passed. It returns -1 when no answer marker exists, and
                    // then nothing is extracted.
                    if (!BeginGetQuestion)
                    {
                        int x = PaperCheck();
                        if (x == 0)
                        {
                            if (MessageBox.Show("试卷存在以上提示的格式错误 ，是否继续提取？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                SplashScreen.Current.ShowSplashScreen();
                                GetQuestions();
                            }
                        }
                        else if (x == 1)
                        {
                            SplashScreen.Current.ShowSplashScreen();
                            GetQuestions();
                        }
                    }
                    else
                    {
                        SplashScreen.Current.ShowSplashScreen();
                        GetQuestions();
                    }
                    // Reset after every attempt, so a scan only covers the next extraction.
                    BeginGetQuestion = false;
                }
                catch
                {
                    SplashScreen.Current.CloseSplashScreen();
                    QuestionDictionnary.Clear();
                    AnswerDictionary.Clear();
                    dicAllQuestions.Clear();
                     
                }
            }
            else if (sender == this.PaperDescription)
            {
                // Toggles between the collapsed height, groupBox2.Top = 59, and the expanded
                // height, groupBox1.Top + Height + 20 = 70 + 173 + 20 = 263.
                if (this.IsExpanded)
                {
                    this.ClientSize = new Size(this.ClientSize.Width, groupBox2.Top);
                }
                else
                {
                    this.ClientSize = new Size(this.ClientSize.Width, groupBox1.Top + groupBox1.Height + 20);
                }
                // Recomputed from the new size: 263 > 59 gives true, and 59 > 59 gives false.
                this.IsExpanded = this.ClientSize.Height > groupBox2.Top;
            }

        }
        private void PatternChange_Click(object sender, EventArgs e)
        {
            try
            {
                // Scan only; PaperCheck shows its own result. The catch closes the splash screen
                // that PaperCheck may have opened before it failed.
                this.PaperCheck();

            }
            catch { SplashScreen.Current.CloseSplashScreen(); }
        }
        private void AllGetQuestion_Click(object sender, EventArgs e)
        {
            try
            {
                // The clipboard is cleared first, so Paste only receives what this Copy placed
                // there. The Word selection is copied and pasted into a new RichTextBox to turn it
                // into RTF.
                Clipboard.Clear();
                RichTextBox rtxbox = new RichTextBox(); //获取wordselection对象
                Microsoft.Office.Interop.Word.Range wordSentence =
                    this._wordApplication.Selection.Range;
                wordSentence.Copy();
                rtxbox.Clear();
                rtxbox.Paste();
                // Stored as RTF; nothing is shown until AllGetAnswer_Click supplies the answer.
                OnlyQuestion.Content = rtxbox.Rtf;
            }
            catch { MessageBox.Show("整体提取失败，原因：未选定试题!"); }
        }
        private void AllGetAnswer_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.Clear();
                RichTextBox rtxbox = new RichTextBox(); //获取wordselection对象
                Microsoft.Office.Interop.Word.Range wordSentence =
                    this._wordApplication.Selection.Range;
                wordSentence.Copy();
                rtxbox.Clear();
                rtxbox.Paste();
                OnlyQuestion.Answer = rtxbox.Rtf;
                // Opens a modal QuestionListForm that holds only this question.
                ShowQuestionForm(OnlyQuestion);
            }
            catch { MessageBox.Show("整体提取失败，原因：未选定答案!"); }
        }
        private void ImportQuestionForm_MouseEnter(object sender, EventArgs e)
        {
            // Activates the form as soon as the pointer enters it, so it takes the focus from Word
            // without a click.
            this.Activate();
        }
        /// <summary>
        /// Word event handler: activating a Word window, or double-clicking in it, hands the focus
        /// back to this form.
        /// </summary>
        private void _wordApplication_WindowActivate(Microsoft.Office.Interop.Word.Document Doc, Microsoft.Office.Interop.Word.Window Wn)
        {
            this.Focus();
        }
        private void _wordApplication_WindowBeforeDoubleClick(Microsoft.Office.Interop.Word.Selection Sel, ref bool Cancel)
        {
            this.Activate();this.Focus();
        }
        private void _wordApplication_DocumentBeforeClose(Microsoft.Office.Interop.Word.Document Doc, ref bool Cancel)
        {
            // Every Word action is disabled because the document they work on is closing.
            this.PatternChange.Enabled = false;
            this.AllGetAnswer.Enabled = false;
            this.AllGetQuestion.Enabled = false;
            this.Btn_AnswerLocation.Enabled = false;
            this.SetTag_AllQuestion.Enabled = false;
            this.Btn_Question.Enabled = false;
            // For the loaded paper, Saved is set to true, so Word closes it without asking to save
            // the marker edits and the punctuation changes.
            if (Doc.ActiveWindow == _wordDocument.ActiveWindow)
            {
                Doc.Saved = true;
                this.Btn_Question.Enabled = false;
                this.Btn_AnswerLocation.Enabled = false;
            }
            // The clipboard may still hold blocks cut from the paper, so it is cleared. The
            // application field is set to null so that FormClosed does not quit Word again.
            Clipboard.Clear();
            _wordApplication = null;
        }
        private void _wordApplication_DocumentBeforeSave(Microsoft.Office.Interop.Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            //在保存之前删除参考答案标志
            Microsoft.Office.Interop.Word.Find find = _wordDocument.Content.Find;
            // Removes every literal "(参考答案)" from the loaded paper before a save. This is Word's
            // own Find, not a regex, so the brackets need no escaping.
            object oFind = "(参考答案)";
            object oReplace = "";
            object replaceFind = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
            // Find.Execute takes FindText first, ReplaceWith tenth and Replace eleventh. The other
            // arguments are Missing, so Word keeps its defaults.
            find.Execute(ref oFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref oReplace, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
        }
        private void ImportQuestionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Hotkeys are released before Word is touched, so they are released even if
                // closing Word throws.
                UnregisterHotKeys();
                if (this._wordApplication != null)
                {
                    this._wordDocument.Close(ref Nothing, ref Nothing, ref Nothing);
                    this._wordApplication.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
            }
            catch { }
            // The main form, looked up by its name in OpenForms, is maximized again when this form
            // closes.
            Form mainForm = System.Windows.Forms.Application.OpenForms["MainForm"];
            if (mainForm != null) mainForm.WindowState = FormWindowState.Maximized;
            GC.Collect();
        }
        //检测二级标题
        private bool checkpapeSecondTitle()
        {
            // Removes the leading '^', so the bare-number pattern matches anywhere in the whole
            // text, not only at its start. The result is true when at least one match exists.
            // SecondCheckPattern is only set by GetQuestions or GetAnswerFromTable.
            MatchCollection mathList = Regex.Matches(_wordDocument.Content.Text, this.SecondCheckPattern.Substring(1, SecondCheckPattern.Length - 1));
            int count = mathList.Count;
            return count > 0 ? true : false;
        }
        //检测试卷
        private int PaperCheck()
        {
            // SeparatorPart runs first, so QuestionsText and AnswersText match the current marker
            // position.
            this.SeparatorPart();//分割文本函数
            int code = -1;
            SplashScreen.Current.ShowSplashScreen();
            StringBuilder sb = new StringBuilder();
            // Without a marker only this message is built, and code stays -1.
            if (!this.checkAnswerTag())
            {
                sb.Append("没有设定‘参考答案’!\n");
            }
            else
            {
                // With a marker, code becomes 0 and each failed check appends a line.
                // checkAnswerFirstTitle returns an empty string when no title is missing.
                code = 0;
                if (this.PaperTypeIndex == 1)
                {
                    sb.Append(this.checkAnswerFirstTitle());
                }
                if (!this.checkPaper())
                {
                    sb.Append("试卷中可能不存在您所选择的大标题的类型或大标题后缺少分隔符！\n");
                }
                // checkPaperType returns true when the marker count does not fit the chosen
                // layout.
                if (this.checkPaperType())
                {
                    sb.Append("试卷类型的选择与‘参考答案’设置不符!\n");
                }



            }
            // Any message means a problem: the list is shown, the flag stays false, and 0 or -1 is
            // returned. Otherwise the result is 1, and BeginGetQuestion lets the next extraction
            // skip the scan.
            if (sb.Length > 2)
            {
                SplashScreen.Current.CloseSplashScreen();
                MessageBox.Show(sb.ToString());
                BeginGetQuestion = false;
            }
            else
            {
                code = 1;
                SplashScreen.Current.CloseSplashScreen();
                sb.Remove(0, sb.Length);
                sb.Append("扫描完成，试卷符合所选标准！");
                BeginGetQuestion = true;
                MessageBox.Show(sb.ToString());
             
            }

            return code;
        }
        /// <summary>
        /// 检测第一大标题格式是否正确
        /// </summary>
        /// <returns></returns>
        private bool checkFirstTitle()
        {
            // Same test for first-level titles: the '^' is dropped, and any match in the document
            // text counts.
            MatchCollection comparelist = Regex.Matches(_wordDocument.Content.Text, this.FirstTitlePattern.Substring(1, FirstTitlePattern.Length - 1));
            int count = comparelist.Count;
            return count > 0 ? true : false;
        }

        //检测试卷说明格式是否正确
        private bool CheckPaperDescription()
        {
            // Builds one pattern: the description heading without '^', then any text, then the
            // first-level number and separator. It runs over the range from position 0 to the end
            // of the last sentence. The result is true when a description heading is followed
            // somewhere by a first-level title.
            string paperPattern = this.PaperDescriptionPattern.Substring(1, PaperDescriptionPattern.Length - 1);
            paperPattern = paperPattern + @"+([\w\W]*?)+" + this.FirstTitlePattern.Substring(CutPattern.Length, FirstTitlePattern.Length - CutPattern.Length);
            int index = 0;
            object oindex = index;
            // The sentence collection is 1-based, so Sentences[Count] is the last sentence, and
            // its End bounds the searched range.
            object oindex2 = _wordDocument.Sentences[_wordDocument.Sentences.Count].End;
            MatchCollection comparelist = Regex.Matches(_wordDocument.Range(ref oindex, ref oindex2).Text, paperPattern);
            return comparelist.Count > 0 ? true : false;
        }

        /// <summary>
        /// Repeatedly cuts a paper-description block. The block runs from the start of a sentence
        /// matching PaperDescriptionPattern to the start of the next sentence that looks like a
        /// first-level title. That test is made on both the sentence text and the Word list number.
        /// The search resumes after that title, and the method returns once no later heading is
        /// found.
        /// </summary>
        private void DeletePaperDescription()
        {
           
            object start = null;
            object end = null;
            int i_index =1;
            int i = 1;
            try
            {
                while (i < this._wordDocument.Sentences.Count)
                {
                    for (int k = i; k < this._wordDocument.Sentences.Count; k++)
                    {
                        Match match_Paper = Regex.Match(this._wordDocument.Sentences[k].Text, this.PaperDescriptionPattern);
                        // i_index moves past every sentence tested, so when no heading is found it
                        // reaches Sentences.Count and the method returns.
                        i_index = k + 1;
                        if (match_Paper.Success)
                        {
                            start = _wordDocument.Sentences[k].Start;
                            break;
                        }
                    }
                    if (i_index >= this._wordDocument.Sentences.Count) return;
                    for (int k = i_index; k < this._wordDocument.Sentences.Count; k++)
                    {
                        Match match_FirstTitle = Regex.Match(this._wordDocument.Sentences[k].Text, this.FirstTitlePattern);
                        Match match_FirstTitle_LS = Regex.Match(this._wordDocument.Sentences[k].ListFormat.ListString, this.FirstTitlePattern);
                        // The second pair of tests uses the title pattern without its 15-character
                        // separator tail, plus "!(\r\a)". This is the same form that GetQuestions
                        // builds as FirstCheckPattern.
                        Match match_FirstTitle_1 = Regex.Match(this._wordDocument.Sentences[k].Text, this.FirstTitlePattern.Substring(0, this.FirstTitlePattern.Length - 15) + @"!(\r\a)");
                        Match match_FirstTitle_LS1 = Regex.Match(this._wordDocument.Sentences[k].ListFormat.ListString, this.FirstTitlePattern.Substring(0, this.FirstTitlePattern.Length - 15) + @"!(\r\a)");
                        
                        if (match_FirstTitle.Success || match_FirstTitle_LS.Success || match_FirstTitle_1.Success || match_FirstTitle_LS1.Success)
                        {
                            end = this._wordDocument.Sentences[k].Start;
                            i = k + 1;
                            break;
                        }
                    }
                    // Cuts from the heading to the title and leaves the title in place.
                    Microsoft.Office.Interop.Word.Range wordrange = this._wordDocument.Range(ref start, ref end);
                    wordrange.Cut();
                } 
            }
            catch { }
        }
        private bool checkPaper()
        {
            // The prefix is stripped, so titles are matched anywhere in QuestionsText, and a
            // single match is enough.
            MatchCollection comparelist = Regex.Matches(QuestionsText,this.FirstTitlePattern.Substring(CutPattern.Length,FirstTitlePattern.Length-CutPattern.Length));
            int count = comparelist.Count;
            return count >= 1?true:false;
        }
        private bool checkAnswerTag()
        {
            // Counts markers anywhere in the text, from position 1 to the end of the last
            // sentence.
            int index = 1;
            object oindex = index;
            object oindex2 = _wordDocument.Sentences[_wordDocument.Sentences.Count].End;
            MatchCollection comparelist = Regex.Matches(_wordDocument.Range(ref oindex, ref oindex2).Text, this.AnswerTag);
            return comparelist.Count > 0 ? true : false;
        }
        private bool checkPaperType()
        {
            int index = 1;
            object oindex = index;
            object oindex2 = _wordDocument.Sentences[_wordDocument.Sentences.Count].End;
            bool flag = false;
            int count = 0;
            MatchCollection comparelist = Regex.Matches(_wordDocument.Range(ref oindex, ref oindex2).Text, this.AnswerTag);
            count=comparelist.Count;
            // Layout 1 expects exactly one marker, so more than one is a mismatch. Layout 0
            // expects one marker per question, so a single marker is a mismatch and any count
            // above 1 passes. PaperCheck only calls this after a marker was found, so the count is
            // at least 1.
            if (cBoxPaperType.SelectedIndex == 1)
            {
                if (count > 1)
                {
                    flag = true;
                }
            }
            else if (cBoxPaperType.SelectedIndex == 0)
            {
                if (count <= 1)
                {
                    flag = true;
                }
            }
            return flag;
        }
        private string checkAnswerFirstTitle()
        {
            // Unanchored first-level pattern, so every "二、"-like match in the text counts, not
            // only those at sentence starts.
            string pattern = this.FirstTitlePattern.Substring(CutPattern.Length, FirstTitlePattern.Length - CutPattern.Length);
            string result="";
            List<string> ques = new List<string>();    //试卷大标题号
            List<string> ans = new List<string>();     //答案大标题号
            try
            {
                MatchCollection ques_list = Regex.Matches(QuestionsText, pattern);
                MatchCollection ans_list = Regex.Matches(AnswersText, pattern);
                for (int i = 0; i < ans_list.Count; i++)
                {
                    // Answer-side numbers are stored trimmed, for example "三、" as "三".
                    ans.Add(ans_list[i].Value.Trim(unusefulChar));
                }
                // Answer text of 10 characters or fewer after trimming is treated as no answer
                // section, and nothing is reported.
                if (AnswersText.Trim().Length > 10)
                {
                    StringBuilder sb = new StringBuilder();
                    // The prefix "答案中缺少：第" is 7 characters long, so a length above 7 means at
                    // least one title was added. For example, question titles 一、二、三 and answer
                    // titles 一、三 append "二、" + "、". The last 、 is removed, and the result is
                    // "答案中缺少：第二、大题的标题号!".
                    sb.Append("答案中缺少：第");
                    for (int i = 0; i < ques_list.Count; i++)
                    {
                        if (!ans.Contains(ques_list[i].Value.Trim(unusefulChar)))
                        {
                            sb.Append(ques_list[i].Value + "、");
                        }
                    }
                    if (sb.Length > 7)
                    {
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append("大题的标题号!");
                        result = sb.ToString();
                    }

                }
            }
            catch { }
            return result;
        }
         //把列表字符转为文本
        private void ConvertListsToTexts()
        {
            try
            {
                // Word list numbering is not part of Range.Text. Turning it into plain text lets
                // the title regexes see the numbers. An error ends the conversion without notice.
                foreach (Microsoft.Office.Interop.Word.List wordList in _wordDocument.Lists)
                {
                    wordList.ConvertNumbersToText(ref Nothing);
                }
            }
            catch { }
        }
        //把图片分割离开
        private void ConvertShape()
        {
            try
            {
                // Each shape is selected, cut, pasted into the hidden richTextBox, copied back
                // from there and pasted at the Word selection. What returns to the document is the
                // RTF that the RichTextBox produced. Any error stops the remaining shapes.
                foreach (Microsoft.Office.Interop.Word.Shape shape in _wordDocument.Shapes)
                {
                    object type = MsoShapeType.msoPicture;
                    shape.Select(ref type);
                    _wordApplication.Selection.Cut();
                    richTextBox.Clear();
                    richTextBox.Paste();
                    richTextBox.SelectAll();
                    richTextBox.Copy();
                    _wordApplication.Selection.Paste(); 
                
                }

            }
            catch { }     
        }
        /// <summary>
        /// 把中文标点、选项括号改为英文
        /// </summary>
        private void ConvertChineseChar()
        {
            try
            {
                // Replace-all passes run in this order: full-width "．" to ".", then ". " to "."
                // twice, then " ." to ".", then full-width brackets to ASCII. The full-width step
                // runs first so that the space after it is removed next. For example, "1． A"
                // becomes "1. A" and then "1.A".
                Microsoft.Office.Interop.Word.Find find = _wordDocument.Content.Find;
                string s1 = "．";
                object oFind = s1;
                object oReplace = ".";
                object replaceFind = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;

                find.Execute(ref oFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref oReplace, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    
                string s2 = ". ";
                oFind = s2;
                oReplace = ".";
                find.Execute(ref oFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref oReplace, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
               
                Microsoft.Office.Interop.Word.Find find1 = _wordDocument.Content.Find;
                string s3 = ". ";
                object oFind1 = s3;
                // oReplace is still "." from the step before, so these passes also replace with
                // ".".
                find1.Execute(ref oFind1, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref oReplace, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                Microsoft.Office.Interop.Word.Find find2 = _wordDocument.Content.Find;
                string s4 = " .";
                object oFind2 = s4;
                find2.Execute(ref oFind2, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref oReplace, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
               
                Microsoft.Office.Interop.Word.Find findBra = _wordDocument.Content.Find;
                // After these two passes the document holds only ASCII brackets; the title
                // patterns accept both forms anyway.
                string f = "（";
                object obj_f = f;
                object obj_r = "(";
                findBra.Execute(ref obj_f, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref obj_r, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                string f1 = "）";
                obj_f = f1;
                obj_r = ")";
                findBra.Execute(ref obj_f, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref obj_r, ref replaceFind, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            }
            catch { }
             
               
        }
        //删除超链接
        private void DeleteHyperlink()
        {
            try
            {
                // Deletes every hyperlink and repeats the pass until the collection reports none
                // left; any error ends the loop.
                while (true)
                {
                    foreach (Microsoft.Office.Interop.Word.Hyperlink hyperlink in _wordDocument.Hyperlinks)
                    {
                        hyperlink.Delete();
                    }
                    if (_wordDocument.Hyperlinks.Count <= 0)
                    {
                        return;
                    }
                }
            }
            catch { }
        }
        //删除超级链接，如序列号
        private void ExceptSuperLink()
        {
            _wordDocument.Select();
            SendKeys.Send("Ctrl+Shilt+F9");
        }
        private Dictionary<string, List<string>> QuestionWarningDic;//试题提取检测字典
         //试题小标题错误提醒
        private void wrongQuestionWarning(int index, string matchValue)
        {
            int start = 0;
            object ostart = start;
            object oend = start;
            // Only numbers of at most two characters, such as "12", are recorded under the current
            // first-level title for the final report. Longer matches are removed without being
            // reported.
            if (matchValue.Length <= 2)
            {
                if (QuestionWarningDic.ContainsKey(this.QuestionFirstTitle))
                {
                    QuestionWarningDic[this.QuestionFirstTitle].Add(matchValue);
                }
                else
                {
                    this.QuestionWarningDic.Add(this.QuestionFirstTitle, new List<string>());
                    QuestionWarningDic[this.QuestionFirstTitle].Add(matchValue);
                }
            }
            // The faulty block ends just before the next first-level title, secondary title, bare
            // number or answer marker.
            for (int i = index + 1; i <= this._wordDocument.Sentences.Count; i++)
            {
                Match match1 = Regex.Match(this._wordDocument.Sentences[i].Text, this.FirstTitlePattern);
                Match match2 = Regex.Match(this._wordDocument.Sentences[i].Text, this.SecondTitlePattern);
                Match match3 = Regex.Match(this._wordDocument.Sentences[i].Text, this.SecondCheckPattern);
                Match match4 = Regex.Match(this._wordDocument.Sentences[i].Text, this.AnswerTag);
                if (match1.Success)
                {
                    // The cut ends one character before the boundary sentence, so that sentence
                    // stays for the next scan.
                    oend = this._wordDocument.Sentences[i].Start - 1;
                    break;
                }
                else if (match2.Success)
                {
                    oend = this._wordDocument.Sentences[i].Start - 1;
                    break;
                }
                else if (match3.Success)
                {
                    oend = this._wordDocument.Sentences[i].Start - 1;
                    break;
                }
                else if (match4.Success)
                {
                    oend = this._wordDocument.Sentences[i].Start - 1;
                    break;
                }
            }

            // The cut starts at position 0. Earlier blocks have already been cut, so the document
            // now starts with the faulty question. If no later boundary matches, oend stays 0 and
            // the range is empty.
            this._wordDocument.Range(ref ostart, ref oend).Cut();

        }
        //打开试卷文档
        private void OpenFile()
        {
            openFileDialog1.Title = "打开试卷";
            openFileDialog1.Filter = "Word文件(*.doc)|*.doc|所有文件(*.*)|*.*";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.FileName = "";
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                // ReadPaper is called with the path only after CheckDocumentReName returns true.
                // The four steps below then change _wordDocument in place, in this order:
                // hyperlinks, list numbers to text, shapes, punctuation. Only after that are the
                // Word actions enabled.
                if (CheckDocumentReName(openFileDialog1.FileName))
                {
                    ReadPaper(openFileDialog1.FileName);
                    DeleteHyperlink();
                    ConvertListsToTexts();
                    ConvertShape();
                    ConvertChineseChar();
                    PatternChange.Enabled = true;
                    Btn_Question.Enabled = true;
                    Btn_AnswerLocation.Enabled = true;
                    AllGetQuestion.Enabled = true;
                    AllGetAnswer.Enabled = true;
                    SetTag_AllQuestion.Enabled = true;
                }
            }
        }
        //展示试题
        private string ShowQuestionList(Dictionary<string, string> QuestionDic, Dictionary<string, string> AnswerDic)
        {
            StringBuilder sb = new StringBuilder();
            if (this.QuestionWarningDic.Count > 0)
            {
                foreach (string i in QuestionWarningDic.Keys)
                {
                    sb.Append("第" + i.Trim(unusefulChar) + "大题中的：第");
                    foreach (string j in QuestionWarningDic[i])
                    {
                        sb.Append(j + "、");
                    }
                    // Drops the trailing 、 after the last number.
                    sb.Remove(sb.Length - 1, 1);
                    sb.Append("小题");
                    sb.Append("\n");
                }
                sb.Append("由于缺少分割符号未能提取");
            }
            else
            {
                sb.Append("提取完毕！");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Report for layout 0: only the number of questions extracted.
        /// </summary>
        private string ShowQuestionList(List<Question> Questions)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("提取了" + Questions.Count + "个试题！");
            return sb.ToString();
        }
        //获取试题
        private void GetQuestions()
        {
            // Passed as false to Close and Quit, so Word discards changes.
            object o_false = false;
            string secondPattern = this.SecondTitlePattern;
            List<Question> Ques = new List<Question>();
            this.dicAllQuestions.Clear();
            // Drops the 15-character separator tail from both title patterns (see
            // FirstCheckPattern), and the first one then gets "!(\r\a)" appended. ImportQuestions
            // uses SecondCheckPattern to spot secondary numbers with no separator.
            this.FirstCheckPattern = FirstTitlePattern.Substring(0, FirstTitlePattern.Length - 15);
            this.SecondCheckPattern = secondPattern.Substring(0, secondPattern.Length - 15);
            this.FirstCheckPattern = this.FirstCheckPattern + @"!(\r\a)";
            // Nothing runs when no secondary pattern is set.
            if (!string.IsNullOrEmpty(secondPattern))
            {
                // PaperTypeIndex 1 means every answer comes after all the questions. The question
                // pass must finish before the answer pass, because each pass cuts what it consumes
                // out of the document. Once the question pass is done, the "(参考答案)" marker and the
                // answer block are left at the top of the document.
                if (this.PaperTypeIndex == 1)
                {
                    this.ImportQuestions();
                    this.ImportAnswers();
                }
                // Layout 0: the bool overloads read questions and their answers alternately.
                if (this.PaperTypeIndex != 1)
                {
                    this.ImportQuestions(true);
                }
                // Question ids are numbered from 1 in the order the dictionary yields its keys.
                int i = 1;
                foreach (string key in this.QuestionDictionnary.Keys)
                {
                    Question ques = new Question();
                    ques.CreateDate = System.DateTime.Now;
                    ques.QuestionID = i.ToString();
                    ques.Content = this.QuestionDictionnary[key];
                    // Only the two number groups of the key. For example, a key "二|3" gives
                    // section "二|3".
                    string section = Section(key);
                    try
                    {
                        // Answer lookup order: the question's own key, then the section with "B",
                        // then the bare section. A missing key in the last step throws
                        // KeyNotFoundException, which leads to the scan below.
                        if (AnswerDictionary.ContainsKey(key))
                        {
                            ques.Answer = AnswerDictionary[key];
                        }
                        else if (AnswerDictionary.ContainsKey(section + "B"))
                        {
                            ques.Answer = AnswerDictionary[section+"B"];
                        }
                        else
                        {
                            ques.Answer = AnswerDictionary[section];
                        }
                    }
                    catch
                    {
                        try
                        {
                            // The first answer key with the same number groups. If nothing matches,
                            // the answer stays unset.
                            foreach (string Akey in AnswerDictionary.Keys)
                            {
                                if (Section(Akey) == section)
                                {
                                    ques.Answer = AnswerDictionary[Akey];
                                    break;
                                }
                            }
                        }
                        catch { ques.Answer = ""; }
                    }
                    Ques.Add(ques);
                    i++;
                }
                try
                {
                    // Word is closed without saving (o_false). This is needed because the import
                    // has cut the questions and answers out of the open document. Afterwards the
                    // buttons stay disabled until another paper is opened.
                    // Closing raises DocumentBeforeClose, which drops _wordApplication.
                    Microsoft.Office.Interop.Word.Application word = _wordApplication;
                    // Close with false closes every document in this Word instance without saving.
                    word.Documents.Close(ref o_false, ref Nothing, ref Nothing);
                    word.Quit(ref o_false, ref Nothing, ref Nothing);
                    this.PatternChange.Enabled = false;
                    this.AllGetAnswer.Enabled = false;
                    this.AllGetQuestion.Enabled = false;
                    this.Btn_AnswerLocation.Enabled = false;
                    this.SetTag_AllQuestion.Enabled = false;
                    this.Btn_Question.Enabled = false;
                    SplashScreen.Current.CloseSplashScreen();
                }
                catch { }
                // The report depends on the layout. With no questions and no warnings, the user is
                // told to check the secondary numbering style.
                if (Ques.Count != 0)
                {
                    if (PaperTypeIndex == 1)
                    {
                        MessageBox.Show(ShowQuestionList(this.QuestionDictionnary, this.AnswerDictionary));
                    }
                    else
                    {
                        MessageBox.Show(ShowQuestionList(Ques));
                    }
                }
                else
                {
                    if (this.QuestionWarningDic.Count == 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("提取为空,请检测所选的小标题是否与试卷小标题一致或者试卷小标题是否带有分隔符!");
                        MessageBox.Show(sb.ToString());
                    }
                    else
                    {
                        if (PaperTypeIndex == 1)
                        {
                            MessageBox.Show(ShowQuestionList(this.QuestionDictionnary, this.AnswerDictionary));
                        }
                        else
                        {
                            MessageBox.Show(ShowQuestionList(Ques));
                        }
                    }

                }
                // All extraction state is reset, so the next paper starts empty.
                QuestionDictionnary.Clear();
                AnswerDictionary.Clear();
                this.dicAllQuestions.Clear();
                this.QuestionWarningDic.Clear();

                this.AnswerFirstTitle = "";
                this.AnswerSecondTitle = "";
                this.QuestionFirstTitle = "";
                this.QuestionSecondTitle = "";
                // The list form receives the questions and this form, and is shown without
                // blocking.
                QuestionListForm QLForm = new QuestionListForm(Ques,this);
                QLForm.Show();
                QLForm.Activate();
            }
        }
      //录入试题,为word的段落操作
        private void ImportQuestions()
        {
            // Layout 1 question pass. Each pass scans from the first sentence, handles one event,
            // cuts text and restarts, because a cut renumbers every later sentence. A block opens
            // at a secondary title. It closes at the next secondary title, bare number or
            // first-level title, or at the marker.
            try
            {
                bool restart = true;
                while (restart)
                {
                    restart = false;
                    Clipboard.Clear();
                    int i = 1;
                    bool IsSecondTitle = false;
                    int start = 0;
                    object ostart = start;
                    object oend = start;
                    object o_end = start;
                    while (i <= _wordDocument.Sentences.Count)
                    {
                        Match match1 = Regex.Match(this._wordDocument.Sentences[i].Text, this.FirstTitlePattern);
                        // Spaces are removed only for the secondary tests, so "1 ." still matches.
                        // First-level titles and the marker are matched on the raw text.
                        Match match2 = Regex.Match(this._wordDocument.Sentences[i].Text.Replace(" ",""), this.SecondTitlePattern);
                        Match match3 = Regex.Match(this._wordDocument.Sentences[i].Text, this.AnswerTag);
                        Match match4 = Regex.Match(this._wordDocument.Sentences[i].Text.Replace(" ",""), this.SecondCheckPattern);
                        if (match3.Success)
                        {
                            // The range ends one character before the marker sentence, so the
                            // marker stays at the top for ImportAnswers.
                            o_end = this._wordDocument.Sentences[i].Start-1;
                            this._wordDocument.Range(ref ostart, ref o_end).Cut();
                            this.richTextBox.Clear();
                            richTextBox.Paste();
                            this.AddContent(this.QuestionDictionnary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                            Clipboard.Clear();
                            break;
                        }
                        else if (match1.Success)
                        {
                            // An ostart still at 0 means no block is open. In that case the
                            // first-level title is stored, and everything from position 0 to the
                            // end of its sentence, minus one character, is cut. Otherwise the open
                            // block ends one character before this title and is stored under the
                            // old titles.
                            if (ostart is int && (int)ostart != 0)
                            {
                                oend = this._wordDocument.Sentences[i].Start-1;
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.QuestionDictionnary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                                Clipboard.Clear();
                            }
                            else
                            {
                                // o_end is still 0, so the cut removes everything before the title
                                // and the title sentence except its last character.
                                oend = this._wordDocument.Sentences[i].End-1;
                                QuestionFirstTitle = match1.Value;
                                this._wordDocument.Range(ref o_end, ref oend).Cut();
                            }
                            restart = true;
                            break;
                        }
                        #region
                        else if (match2.Success && !this._wordDocument.Sentences[i].Text.Contains("\r\a"))
                        {
                            // Sentences containing "\r\a" are table cells and are skipped. The
                            // first secondary title opens a block, and the second closes it at its
                            // own start. The key still uses the old QuestionSecondTitle, because
                            // the new title is only stored when the restarted pass meets it at the
                            // top. For example, with "1. A" and "2. B" left, "1. A" is stored
                            // under first|1, and then "2." opens the next block.
                            if (!IsSecondTitle)
                            {
                                ostart = this._wordDocument.Sentences[i].Start;
                                QuestionSecondTitle = match2.Value;
                                IsSecondTitle = true;
                            }
                            else
                            {
                                oend = this._wordDocument.Sentences[i].Start;
                                // The cut ends at the next title's start, so that title is left at
                                // the top after the cut.
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.QuestionDictionnary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                                Clipboard.Clear();
                                restart = true;
                                break;
                            }
                        }
                        else if (match4.Success && !this._wordDocument.Sentences[i].Text.Contains("\r\a") && this.QuestionFirstTitle != "" & this.QuestionFirstTitle != null)
                        {
                            // Unanchored number part of the secondary pattern, for example
                            // ([0123456789１２３４５６７８９０]{1,}). The test below is true when nothing
                            // comes before the number in match4, that is, when the sentence starts
                            // with a bare number.
                            Match m = Regex.Match(match4.Value, this.SecondTitlePattern.Substring(CutPattern.Length, SecondTitlePattern.Length - (CutPattern.Length + 15)));
                            if (match4.Value.Substring(0, match4.Length - m.Length).Length < 1)
                            {
                                // With no open block, wrongQuestionWarning reports and removes the
                                // bare number. With an open block, the bare number closes the
                                // block as a secondary title would.
                                if (!IsSecondTitle)
                                {
                                    wrongQuestionWarning(i, match4.Value);
                                    restart = true;
                                    break;
                                }
                                else
                                {
                                    oend = this._wordDocument.Sentences[i].Start;
                                    this._wordDocument.Range(ref ostart, ref oend).Cut();
                                    richTextBox.Clear();
                                    richTextBox.Paste();
                                    this.AddContent(this.QuestionDictionnary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                                    Clipboard.Clear();
                                    restart = true;
                                    break;
                                }

                            }

                        }
                        #endregion
                        i++;
                    }
                }
            }
            catch { }
            
        }
        //录入答案
        private void ImportAnswers()
        {
            // Layout 1 answer pass, run after ImportQuestions on what remains: the marker and the
            // answer section. It uses the same restart scheme, and also handles tables and
            // horizontal rows of answers. The last sentence is handled separately, before any
            // other case.
            try
            { 
                bool restart = true;
                while (restart)
                {
                    restart = false;
                    int count = 1;
                    bool b_SecondTitle = false;
                    // One sentence or none left means there is nothing to extract.
                    if (this._wordDocument.Sentences.Count <= 1)
                    {
                        return;
                    }
                    int start = 0;
                    object ostart = start;
                    object oend= start;
                    object o_end = start;
                    while (count <= this._wordDocument.Sentences.Count)
                    {
                        Match match1 = Regex.Match(this._wordDocument.Sentences[count].Text, this.FirstTitlePattern);
                        Match match2 = Regex.Match(this._wordDocument.Sentences[count].Text.Replace(" ", ""), this.SecondTitlePattern);
                        Match match3 = Regex.Match(this._wordDocument.Sentences[count].Text, this.AnswerTag);
                        // TablePattern matches any sentence that holds the cell-end pair, so table
                        // cells are caught before the title cases.
                        Match matchFT = Regex.Match(this._wordDocument.Sentences[count].Text, TablePattern);
                        // At the last sentence, a marker ends the pass. A secondary title closes
                        // the open block, and the last sentence is then split as a horizontal row
                        // if it holds several numbers, or stored whole under its own number.
                        // Anything else extends the open block to the end.
                        if (count >= this._wordDocument.Sentences.Count)
                        {
                            if (match3.Success == true)
                            {
                                return;
                            }
                            if (match2.Success == true)
                            {
                                oend = this._wordDocument.Sentences[count].Start;
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                                if (Regex.Matches(_wordDocument.Sentences[this._wordDocument.Sentences.Count].Text, this.SecondTitlePattern.Substring(1, SecondTitlePattern.Length - 1)).Count > 1)
                                {
                                    try
                                    {
                                        // All numbers in the last sentence are split by
                                        // GetAnswerByHorizontal; an error is shown to the user.
                                        this.GetAnswerByHorizontal(this._wordDocument.Sentences[this._wordDocument.Sentences.Count].Start, _wordDocument.Sentences[this._wordDocument.Sentences.Count], Regex.Matches(_wordDocument.Sentences[this._wordDocument.Sentences.Count].Text, this.SecondTitlePattern.Substring(1, SecondTitlePattern.Length - 1)).Count);
                                    }
                                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                                }
                                else
                                {
                                    // Only one number: the last sentence itself is the final
                                    // answer.
                                    ostart = this._wordDocument.Sentences[this._wordDocument.Sentences.Count].Start;
                                    oend = this._wordDocument.Sentences[this._wordDocument.Sentences.Count].End;
                                    AnswerSecondTitle = match2.Value;
                                    this._wordDocument.Range(ref ostart, ref oend).Cut();
                                    richTextBox.Clear();
                                    richTextBox.Paste();
                                    this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                                }
                            }
                            else
                            {
                                oend = this._wordDocument.Sentences[count].End;
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                            }
                            return;
                        }
                        if (match3.Success == true)
                        {
                            // The marker sentence is cut from position 0 to its end minus one,
                            // which removes it and anything before it.
                            oend = this._wordDocument.Sentences[count].End-1;
                            this._wordDocument.Range(ref o_end, ref oend).Cut();
                            restart = true;
                            break;
                        }
                        if (matchFT.Success == true)
                        {
                            // temp keeps the open block's start. If the table parse fails, for
                            // example because no table starts at this sentence, ostart is restored
                            // and the other cases are tried.
                            object temp = ostart;
                            ostart = this._wordDocument.Sentences[count].Start;
                            try
                            {
                                // The whole table is parsed by GetAnswerFromTable and then cut.
                                oend = GetAnswerFromTable(this._wordDocument.Sentences[count].Start);
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                restart = true;
                                break;
                            }
                            catch
                            {
                                ostart = temp;
                            }
                        }
                        // As in ImportQuestions, an open block is stored; otherwise the title is
                        // recorded and cut, and AnswerSecondTitle is cleared for the new section.
                        if (match1.Success == true)
                        {
                            if ((int)ostart != start)
                            {
                                oend = this._wordDocument.Sentences[count].Start-1;
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                            }
                            else
                            {
                                oend = this._wordDocument.Sentences[count].End-1;
                                AnswerFirstTitle = match1.Value;
                                AnswerSecondTitle = "";
                                // o_end is 0, so the title and everything before it are removed.
                                this._wordDocument.Range(ref o_end, ref oend).Cut();
                            }
                            restart = true;
                            break;
                        }
                        else if (match2.Success == true)
                        {
                            // Several secondary numbers in one sentence mean a horizontal answer
                            // row. The pending block before it is stored, the row is split and
                            // removed by GetAnswerByHorizontal, and then the block is cut.
                            if (Regex.Matches(this._wordDocument.Sentences[count].Text.Replace(" ", ""), this.SecondTitlePattern.Substring(1, this.SecondTitlePattern.Length - 1)).Count > 1)
                            {
                                // Copy rather than Cut, so Sentences[count] still refers to the
                                // row when it is passed on.
                                oend = this._wordDocument.Sentences[count].Start;
                                this._wordDocument.Range(ref ostart, ref oend).Copy();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                                this._wordDocument.Sentences[count].Text.Trim('\r');
                                this._wordDocument.Sentences[count].Select();
                                this.GetAnswerByHorizontal(this._wordDocument.Sentences[count].Start, this._wordDocument.Sentences[count], Regex.Matches(this._wordDocument.Sentences[count].Text.Replace(" ", ""), this.SecondTitlePattern.Substring(1, this.SecondTitlePattern.Length - 1)).Count);
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                restart = true;
                                break;
                            }
                            else if (b_SecondTitle == false)
                            {
                                // The first secondary title of the pass opens a block, and the
                                // next one closes it, as in ImportQuestions.
                                ostart = this._wordDocument.Sentences[count].Start;
                                AnswerSecondTitle = match2.Value;
                                b_SecondTitle = true;
                            }
                            else
                            {
                                oend = this._wordDocument.Sentences[count].Start;
                                this._wordDocument.Range(ref ostart, ref oend).Cut();
                                richTextBox.Clear();
                                richTextBox.Paste();
                                this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                                restart = true;
                                break;
                            }

                        }
                        count++;

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Layout 0 pass, where each question is followed by its own marker and answer. A secondary
        /// title is met twice. With flag true, everything before it is cut and the pass restarts;
        /// with flag false, its start opens the question block. The marker closes the block, stores
        /// it and calls ImportAnswers(bool) for the answer, and then the whole scan restarts.
        /// Secondary titles count only after a first-level title is known.
        /// </summary>
        private void ImportQuestions(bool SelectType)
        {
            bool flag = true;
            bool restart = true;
            while (restart)
            {
                restart = false;
                int i = 1;
                int start =0 ;
                int questionStart = 0;
                object ostart = start;
                object oend = start; 
                while (i <= this._wordDocument.Sentences.Count)
                {
                    Match MatchFirstTitle = Regex.Match(this._wordDocument.Sentences[i].Text, this.FirstTitlePattern);
                    Match MatchSecondTitle = Regex.Match(this._wordDocument.Sentences[i].Text.Replace(" ", ""), this.SecondTitlePattern);
                    Match MatchAnswerTag = Regex.Match(this._wordDocument.Sentences[i].Text, this.AnswerTag);

                    if (MatchFirstTitle.Success)
                    {
                        // ostart still at 0 means no question is open, so the first-level title is
                        // recorded and cut together with everything before it.
                        if (Convert.ToInt32(ostart) == start)
                        {
                            this.QuestionFirstTitle = MatchFirstTitle.Value;
          
                            oend = this._wordDocument.Sentences[i].End-1;
                            this._wordDocument.Range(ref ostart, ref oend).Cut();
                        }
                        else
                        {
                            oend = this._wordDocument.Sentences[i].Start-1;
                            this._wordDocument.Range(ref ostart, ref oend).Cut();
                            richTextBox.Clear();
                            richTextBox.Paste();
                            this.AddContent(this.QuestionDictionnary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                        }
                        restart = true;
                        break;

                    }
                    else if (MatchSecondTitle.Success)
                    {
                        if (QuestionFirstTitle != null && QuestionFirstTitle != "")
                        {
                            if (flag)
                            {
                                this.QuestionSecondTitle = MatchSecondTitle.Value;
                                // questionStart is always 0 here, so this cuts from the document
                                // start to just before the title.
                                object o_QstartSecond = questionStart;
                                oend = this._wordDocument.Sentences[i].Start-1;

                                try
                                {
                                    // A failing cut, for example on an empty range, is ignored.
                                    this._wordDocument.Range(ref o_QstartSecond, ref oend).Cut();
                                }
                                catch { }

                                flag = false;
                                restart = true;
                                break;
                            }
                            else
                            {
                                ostart = this._wordDocument.Sentences[i].Start;
                                flag = true;
                            }
                        }
                    }
                    else if (MatchAnswerTag.Success)
                    {
                        // The question ends at the marker's start, so the marker stays at the top
                        // for ImportAnswers(bool).
                        oend = this._wordDocument.Sentences[i].Start;
                        this._wordDocument.Range(ref ostart, ref oend).Cut();
                        richTextBox.Clear();
                        richTextBox.Paste();
                        this.AddContent(this.QuestionDictionnary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                   
                        this.ImportAnswers(true);
                        restart = true;
                        break;
                    }
                    i++;

                }

            }

        }
        /// <summary>
        /// Reads one answer right after a question's marker and stores it under the question's own
        /// titles, so the answer key equals the question key. The first marker seen is cut away and
        /// the scan restarts. The answer then runs from position 0 to one character before the next
        /// first-level or secondary title, or to the end of the last sentence.
        /// </summary>
        private void ImportAnswers(bool SelectType)
        {
            bool flag = true;
            bool restart = true;
            while (restart)
            {
                restart = false;
                int i = 1;
                int start = 0;
                object oend = start;
                object o_end = start;
                for (i = 1; i <= this._wordDocument.Sentences.Count; i++)
                {
                    Match MatchAnswerTag = Regex.Match(this._wordDocument.Sentences[i].Text, this.AnswerTag);
                    Match MatchFirstTitle = Regex.Match(this._wordDocument.Sentences[i].Text, this.FirstTitlePattern);
                    Match MatchSecondTitle = Regex.Match(this._wordDocument.Sentences[i].Text.Replace(" ",""), this.SecondTitlePattern);
                    // In this method the last sentence always ends the answer, whatever it holds.
                    if (i == this._wordDocument.Sentences.Count)
                    {
                        oend = this._wordDocument.Sentences[i].End;
                        this._wordDocument.Range(ref o_end, ref oend).Cut();
                        richTextBox.Clear();
                        richTextBox.Paste();
                        // Stored under the question titles, so the key matches the question key.
                        AddContent(AnswerDictionary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                        break;
                    }
                    else if (MatchAnswerTag.Success)
                    {
                        // Only the first marker is cut this way. A second marker before any title
                        // cuts up to it and returns without storing an answer.
                        if (flag)
                        {
                            oend = this._wordDocument.Sentences[i].End;
                            this._wordDocument.Range(ref o_end, ref oend).Cut();
                            flag = false;
                            restart = true;
                            break;
                        }
                        else
                        {
                            oend = this._wordDocument.Sentences[i].End-1;
                            this._wordDocument.Range(ref o_end, ref oend).Cut();
                            return;
                        }
                    
                    }
                    else if (MatchFirstTitle.Success)
                    {
                        oend = this._wordDocument.Sentences[i].Start-1;
                        this._wordDocument.Range(ref o_end, ref oend).Cut();
                        richTextBox.Clear();
                        richTextBox.Paste();
                        this.AddContent(AnswerDictionary, QuestionFirstTitle, QuestionSecondTitle);
                        break;
                    }
                    else if (MatchSecondTitle.Success)
                    {
                        // If the cut fails, the scan goes on to later sentences.
                        oend = this._wordDocument.Sentences[i].Start-1;
                        try
                        {
                            this._wordDocument.Range(ref o_end, ref oend).Cut();
                            richTextBox.Clear();
                            richTextBox.Paste();
                            this.AddContent(this.AnswerDictionary, this.QuestionFirstTitle, this.QuestionSecondTitle);
                            break;
                        }
                        catch { }

                    }
                
                }
            }

        }
        private void AddContent(Dictionary<string,string> Dic,string FirstTitle,string SecondTitle)
        {
            try
            {
               
                // Only blocks under both a first-level and a secondary title are stored; any other
                // block is dropped. The value is richTextBox.Rtf, so the caller must paste the
                // block into richTextBox just before.
                if (FirstTitle != null && FirstTitle != "" && SecondTitle != null && SecondTitle != "")
                {
                   
                    // Keys are the two titles with separators and spaces trimmed, joined by "|".
                    // For example, "三、" and "2." give "三|2". Another block with the same key is
                    // stored as "三|2B", the next as "三|2BB".
                    string key = FirstTitle.Trim(unusefulChar) + "|" + SecondTitle.Trim(unusefulChar);
                    while (Dic.ContainsKey(key)) key += "B";
                    Dic.Add(key, richTextBox.Rtf);
                     
                }
            }
            catch { }
        }
       //水平答案提取
        private object GetAnswerFromTable(object StartPosition)
        {
            // Table cells start with a number that may have no separator, so the separator-free
            // pattern is used.
            this.SecondCheckPattern = this.SecondTitlePattern.Substring(0, SecondTitlePattern.Length - 15);
            string s = SecondCheckPattern;
            int TableIndex = -1;
            // Finds the table whose range starts at the given position. If none does, TableIndex
            // stays -1 and the indexing below fails, which ImportAnswers catches.
            if (_wordDocument.Tables.Count > 0)
            {
                for (int i = 1; i <= _wordDocument.Tables.Count; i++)
                {
                    if (_wordDocument.Tables[i].Range.Start == Convert.ToInt32(StartPosition))
                    {
                        TableIndex = i;
                        break;
                    }
                }
            }
            for (int i = 1; i <= _wordDocument.Tables[TableIndex].Rows.Count; i++)
            {
                // Rows 1, 3, 5 … hold numbers, and the answer for each numbered cell is the cell
                // directly below it. For example, row 1 "1 | 2 | 3" over row 2 "A | C | B" stores
                // A under first|1, C under first|2 and B under first|3.
                if (i % 2 != 0)
                {
                    for (int j = 1; j <= _wordDocument.Tables[TableIndex].Columns.Count; j++)
                    {
                        Match match1 = Regex.Match(_wordDocument.Tables[TableIndex].Cell(i, j).Range.Text, s);
                        Match match2 = Regex.Match(_wordDocument.Tables[TableIndex].Cell(i, j).Range.Text, s);
                        if (match1.Success || match2.Success)
                        {
                            if (match1.Success)
                            {
                                AnswerSecondTitle = match1.Value;
                            }
                            else if (match2.Success)
                            {
                                AnswerSecondTitle = match2.Value;
                            }
                            _wordDocument.Tables[TableIndex].Cell(i + 1, j).Range.Copy();
                            this.richTextBox.Clear();
                            richTextBox.Paste();
                            this.AddContent(this.AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);

                        }

                    }
                }


            }
            // One character before the table's end; ImportAnswers uses it as the end of the range
            // it cuts.
            return _wordDocument.Tables[TableIndex].Range.End - 1;

        }
        /// <summary>
        /// Splits a one-line row such as "1.A 2.B 3.C" into separate answers. The sentence becomes
        /// a one-row table split at spaces, and each cell holding a secondary number is stored
        /// under that number. The table is then cut from the document.
        /// </summary>
        private void GetAnswerByHorizontal(object startRange, Microsoft.Office.Interop.Word.Range wordSentence, object NumColumns)
        {
            bool flag = true;
            object o_one = 1;
            object FieldSeparator = " ";
            Microsoft.Office.Interop.Word.Table table = wordSentence.ConvertToTable(ref FieldSeparator, ref o_one, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            // Fewer columns than numbers means a cell may hold more than one number. If any cell
            // does, the row is turned back into text and split at tabs instead. For example, "1.A
            // 2.B 3.C" gives 3 columns for 3 numbers, so the split at spaces is kept.
            if (table.Columns.Count < Convert.ToInt32(NumColumns))
            {

                for (int i = 1; i <= table.Columns.Count; i++)
                {
                    string pattern = this.SecondTitlePattern.Substring(1, SecondTitlePattern.Length - 1);
                    if (Regex.Matches(table.Cell(1, i).Range.Text, pattern).Count > 1)
                    {
                        flag = false;
                        break;
                    }
                }
            }
            if (flag)
            {
                for (int i = 1; i <= table.Columns.Count; i++)
                {
                    string pattern = this.SecondTitlePattern.Substring(1, SecondTitlePattern.Length - 1);
                    Match match = Regex.Match(table.Cell(1, i).Range.Text, pattern);
                    if (match.Success == true)
                    {
                        // The key part comes from the matched number with separators trimmed, for
                        // example "2." gives "2".
                        this.AnswerSecondTitle = match.Value.Trim(unusefulChar);
                        table.Cell(1, i).Range.Copy();
                        richTextBox.Clear();
                        richTextBox.Paste();
                        this.AddContent(AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                    }

                }
            }
            else
            {
                // The split at spaces is undone before the same range is split again at tabs.
                table.ConvertToText(ref Nothing, ref Nothing);

                FieldSeparator = WdTableFieldSeparator.wdSeparateByTabs;
                table = wordSentence.ConvertToTable(ref FieldSeparator, ref o_one, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                for (int i = 1; i <= table.Columns.Count; i++)
                {
                    string pattern = this.SecondTitlePattern.Substring(1, SecondTitlePattern.Length - 1);
                    Match match = Regex.Match(table.Cell(1, i).Range.Text, pattern);
                    if (match.Success == true)
                    {
                        this.AnswerSecondTitle = match.Value.Trim(unusefulChar);
                        table.Cell(1, i).Range.Copy();
                        richTextBox.Clear();
                        richTextBox.Paste();
                        this.AddContent(AnswerDictionary, this.AnswerFirstTitle, this.AnswerSecondTitle);
                    }

                }
            }
            // The row table is removed from the document.
            table.Select();
            _wordApplication.Selection.Cut();
        }
        /// <summary>
        /// Copies an answer range that starts at sentence p into ques1.Answer. The range ends
        /// before the next sentence matching regex, or at the end of sentence p + 2 when a marker
        /// sentence comes first. Returns the index of the last sentence used. startIndex gets the
        /// end position of sentence p + 2 in the marker case, and -1 otherwise.
        /// </summary>
        private int GetQuestionAnswer(Question ques1, int p, Regex regex, out object startIndex)
        {
            Regex answerRegex = new Regex(this.AnswerTag);
            int endIndex = p;
            RichTextBox rtxBox = new RichTextBox();
            int index = -1;
            for (int i = p + 1; i < _wordDocument.Sentences.Count; i++)
            {
                Match m = regex.Match(_wordDocument.Sentences[i].Text);
                Match m1 = answerRegex.Match(_wordDocument.Sentences[i].Text);
                if (m.Success)
                {
                    object start = _wordDocument.Sentences[p].Start;
                    object end = _wordDocument.Sentences[i - 1].End;
                    Microsoft.Office.Interop.Word.Range wordRange = _wordDocument.Range(ref start, ref end);
                    wordRange.Copy();
                    rtxBox.Clear();
                    // The RTF is read from the clipboard directly instead of being pasted.
                    rtxBox.Rtf = Clipboard.GetText(TextDataFormat.Rtf);
                    ques1.Answer = rtxBox.Rtf;
                    endIndex = i;
                    break;

                }
                else if (m1.Success)
                {
                    object start = _wordDocument.Sentences[p].Start;
                    object end = _wordDocument.Sentences[p + 2].End;
                    Microsoft.Office.Interop.Word.Range wordRange = _wordDocument.Range(ref start, ref end);
                    wordRange.Copy();
                    rtxBox.Clear();
                    rtxBox.Rtf = Clipboard.GetText(TextDataFormat.Rtf);
                    ques1.Answer = rtxBox.Rtf;
                    endIndex = p + 2;
                    index = _wordDocument.Sentences[p + 2].End;
                    break;

                }
            }
            startIndex = index;
            return endIndex;
        }


        /// <summary>
        /// Extracts blocks framed by [S] and [E] markers. The text from the end of the [S] sentence
        /// to the start of the [E] sentence is copied, and its key is the first-level title found
        /// in the sentence after [S]. Afterwards the whole span, markers included, is cut.
        /// </summary>
        private void GetBigQuestion()
        {
            // This local hides the shared richTextBox field, so that field is not touched here.
            RichTextBox richTextBox = new RichTextBox();
            Regex regexO = new Regex(this.FirstTitlePattern);
            foreach (int i in this.dicAllQuestions.Keys)
            {
                object oSTemp = _wordDocument.Sentences[i].End;
                object oETemp = _wordDocument.Sentences[dicAllQuestions[i]].Start;
                // An empty match gives an empty key.
                Match matchC = regexO.Match(_wordDocument.Sentences[i + 1].Text);
                string key = matchC.Value;
                Microsoft.Office.Interop.Word.Range wordRange = _wordDocument.Range(ref oSTemp, ref oETemp);
                wordRange.Copy();
                richTextBox.Clear();
                richTextBox.Paste();
                // When answers follow each question, the text before the marker inside the tagged
                // span becomes the question, and the text after it becomes the answer. Both are
                // copied, so the positions hold until the whole span is cut below.
                if (this.cBoxPaperType.SelectedIndex != 1)
                {
                    for (int j = i; j <= dicAllQuestions[i]; j++)
                    {
                        string text = _wordDocument.Sentences[j].Text;
                        if (!Regex.IsMatch(text, AnswerTag)) continue;
                        else
                        {
                            object start = _wordDocument.Sentences[j].Start;
                            Microsoft.Office.Interop.Word.Range wordRange1 = _wordDocument.Range(ref oSTemp, ref start);
                            richTextBox.Clear();
                            wordRange1.Copy();
                            richTextBox.Paste();
                            this.QuestionDictionnary.Add(key, richTextBox.Rtf);
                            richTextBox.Clear();
                            object end = _wordDocument.Sentences[j].End;
                            Microsoft.Office.Interop.Word.Range wordRange2 = _wordDocument.Range(ref end, ref oETemp);
                            wordRange2.Copy();
                            richTextBox.Paste();
                            this.AnswerDictionary.Add(key, richTextBox.Rtf);
                        }
                    }
                }
                else
                {
                    // Layout 1: the whole span is the question, and the answer is looked up by the
                    // same key in the answer section.
                    this.QuestionDictionnary.Add(key, richTextBox.Rtf);
                    GetBigQuestionsAnswer(key);
                }
                // The cut covers the marker sentences too, from the start of [S] to the end of
                // [E].
                object OSTemp = _wordDocument.Sentences[i].Start;
                object OETemp = _wordDocument.Sentences[dicAllQuestions[i]].End;
                Microsoft.Office.Interop.Word.Range wordRanges = _wordDocument.Range(ref OSTemp, ref OETemp);
                wordRanges.Select();
                _wordApplication.Selection.Cut();
                Clipboard.Clear();
            }
        }
        /// <summary>
        /// Finds the answer for a framed block. Starting at the marker sentence, the first sentence
        /// matching PatternKey, used as a regex, opens the answer. The answer runs to the start of
        /// the next first-level title or to the end of the document. Nothing is stored when the key
        /// is not found.
        /// </summary>
        private void GetBigQuestionsAnswer(string PatternKey)
        {
            RichTextBox tempBox = new RichTextBox();
            bool flag = false;
            int answerIndex = GetAnswerTagIndex();
            object o1 = null;
            object o2 = null;
            Regex regexO = new Regex(this.FirstTitlePattern);
            Regex regexKey = new Regex(PatternKey);
            // answerIndex is the sentence of the last marker, from GetAnswerTagIndex.
            for (int i = answerIndex; i <= _wordDocument.Sentences.Count; i++)
            {
                if (!flag)
                {
                    Match matchK = regexKey.Match(_wordDocument.Sentences[i].Text);
                    if (matchK.Success)
                    {
                        o1 = _wordDocument.Sentences[i].Start;
                        flag = true;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }

                // At the last sentence, the answer runs to the end of the document.
                if (flag && i == _wordDocument.Sentences.Count)
                {
                    o2 = _wordDocument.Sentences[i].End;
                    Microsoft.Office.Interop.Word.Range wordRange = _wordDocument.Range(ref o1, ref o2);
                    wordRange.Copy();
                    tempBox.Clear();
                    tempBox.Paste();
                    this.AnswerDictionary.Add(PatternKey, tempBox.Rtf);
                    o1 = null;
                    o2 = null;
                    flag = false;
                    return;
                }

                if (flag)
                {
                    Match matchO = regexO.Match(_wordDocument.Sentences[i].Text);
                    if (matchO.Success)
                    {
                        o2 = _wordDocument.Sentences[i].Start;
                        Microsoft.Office.Interop.Word.Range wordRange = _wordDocument.Range(ref o1, ref o2);
                        wordRange.Copy();
                        tempBox.Clear();
                        tempBox.Paste();
                        this.AnswerDictionary.Add(PatternKey, tempBox.Rtf);
                        o1 = null;
                        o2 = null;
                        flag = false;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Types the answer marker at the Word selection in AnswerFormat's font, left-aligned.
        /// Index becomes the position right after the typed text, and SeparatorPart splits the
        /// document there.
        /// </summary>
        private void InsertAnswerTag()
        {


            _wordApplication.Selection.Font.Size = this.AnswerFormat.Font.Size;
            _wordApplication.Selection.Font.Bold = this.AnswerFormat.Font.Bold;
            _wordApplication.Selection.Font.Color = this.AnswerFormat.Font.Color;
            _wordApplication.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
            _wordApplication.Selection.TypeText("(参考答案)");
            Index = _wordApplication.Selection.Range.Start;
            this.SeparatorPart();
        }
        
        //分割文本部分
        private void SeparatorPart()
        {
            // QuestionsText covers positions from 0 up to Index, and AnswersText covers Index up
            // to the end of the last sentence. When no marker was set here, Index is the end of
            // the last marker the paper holds.
            if (Index == 0 && GetAnswerTagIndex() > 0) Index = _wordDocument.Sentences[GetAnswerTagIndex()].End;
            int oStart = 0;
            object ostart = oStart;
            object o_Index=Index;
            object _Index = Index;
            object o_end = _wordDocument.Sentences[_wordDocument.Sentences.Count].End;
            // The two ranges share the boundary; for example, Index 500 in a document ending at
            // 1200 gives 0–500 and 500–1200.
            QuestionsText = _wordDocument.Range(ref ostart, ref o_Index).Text;
            AnswersText = _wordDocument.Range(ref _Index, ref o_end).Text;
        }
        /// <summary>
        /// Types the [S] start marker of a framed block at the Word selection; AllQuestionTagExist
        /// pairs it with a later [E].
        /// </summary>
        private void AllSetTag()
        {
            _wordApplication.Selection.Font.Size = this.AnswerFormat.Font.Size;
            _wordApplication.Selection.Font.Bold = this.AnswerFormat.Font.Bold;
            _wordApplication.Selection.Font.Color = this.AnswerFormat.Font.Color;
            _wordApplication.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
            _wordApplication.Selection.TypeText("[S]");
        }
        /// <summary>
        /// Types the [E] end marker in the same format.
        /// </summary>
        private void AllSetEndTag()
        {
            _wordApplication.Selection.Font.Size = this.AnswerFormat.Font.Size;
            _wordApplication.Selection.Font.Bold = this.AnswerFormat.Font.Bold;
            _wordApplication.Selection.Font.Color = this.AnswerFormat.Font.Color;
            _wordApplication.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
            _wordApplication.Selection.TypeText("[E]");


        }
        /// <summary>
        /// Rewrites secondary numbers as tags when a marker exists. A simpler pattern for the
        /// chosen style, which allows leading spaces or tabs, is matched at each sentence start.
        /// The match is selected and replaced by typed text. In layout 1, numbers up to the marker
        /// sentence become T[n]． and later ones D[n]．; in layout 0 all become T[n]．. For example,
        /// "3、" before the marker becomes "T[3]．".
        /// </summary>
        private void SetTag()
        {
           
            if (this.AnswerTagExist())
            {
                string s = "";
                if (cBox_Secondary.SelectedItem.ToString() == "1、2、3")
                {
                    s = @"^[\t]*[\W+]{0,}[\s+]{0,}[0123456789]+([\s]{1,})?(\.|、|．)";
                }
                if (cBox_Secondary.SelectedItem.ToString() == "(1)、(2)、(3)")
                {
                    s = @"^[ \t]*\([0123456789]+\)(\.|、|．)";
                }
                else if (cBox_Secondary.SelectedItem.ToString() == "I、II、III")
                {
                    s = @"^[ \t]*[IVXLCDM]+(\.|、|．)";
                }
                if (cBox_Secondary.SelectedItem.ToString() == "(I)、(II)、(III)")
                {
                    s = @"^[ \t]*\([IVXLCDM]+\)(\.|、|．)";
                }
                else if (cBox_Secondary.SelectedItem.ToString() == "一、二、三")
                {
                    s = @"^[ \t]*[一二三四五六七八九十百万千亿]+(\.|、|．)";
                }
                if (cBox_Secondary.SelectedItem.ToString() == "(一)、(二)、(三)")
                {
                    s = @"^[ \t]*\([一二三四五六七八九十百万千亿]+\)(\.|、|．)";
                }
                if (!string.IsNullOrEmpty(s))
                {
                    if (cBoxPaperType.SelectedIndex == 1)
                    {
                        Regex r = new Regex(s);
                        for (int i = 1; i <= _wordDocument.Sentences.Count; i++)
                        {
                            Microsoft.Office.Interop.Word.Range wordrange = _wordDocument.Sentences[i];
                            Match m = r.Match(wordrange.Text);
                            if (m.Success)
                            {
                                // Selects only the matched number text, so TypeText overwrites it.
                                _wordApplication.Selection.SetRange(wordrange.Start, wordrange.Start + m.Length);

                                string temp = "";
                                // GetAnswerTagIndex is read for each matched sentence to compare
                                // that sentence with the marker's position.
                                if (i <= this.GetAnswerTagIndex())
                                {
                                    
                                        if ((m.Value.Contains("(") && m.Value.Contains(")")) || (m.Value.Contains("（") && m.Value.Contains("）")))
                                        {
                                            temp = @"(   )T[" + m.Value.Substring(m.Value.IndexOf('）') + 1, m.Value.Length - (m.Value.IndexOf('）') + 1)).TrimEnd('.', '、', '．') + "]．";
                                        }
                                        else
                                        {
                                            temp = "T[" + m.Value.TrimEnd('.', '、', '．') + "]．";
                                        }
                                   
                                }
                                else
                                {
                                    temp = "D[" + m.Value.TrimEnd('.', '、', '．') + "]．";
                                }
                                _wordApplication.Selection.Font.Size = this.TagFormat.Font.Size;
                                _wordApplication.Selection.Font.Bold = this.TagFormat.Font.Bold;
                                _wordApplication.Selection.Font.Color = this.TagFormat.Font.Color;
                                _wordApplication.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                                _wordApplication.Selection.TypeText(temp);
                            }

                        }
                    }
                    else
                    {
                        Regex r = new Regex(s);
                        for (int i = 1; i <= _wordDocument.Sentences.Count; i++)
                        {
                            Match m = r.Match(_wordDocument.Sentences[i].Text);
                            if (m.Success)
                            {
                                _wordApplication.Selection.SetRange(_wordDocument.Sentences[i].Start, _wordDocument.Sentences[i].Start + m.Length);

                                string temp ="T["+ m.Value.TrimEnd('.', '、', '．') + "]．";
                                _wordApplication.Selection.Font.Size = this.TagFormat.Font.Size;
                                _wordApplication.Selection.Font.Bold = this.TagFormat.Font.Bold;
                                _wordApplication.Selection.Font.Color = this.TagFormat.Font.Color;
                                _wordApplication.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                                _wordApplication.Selection.TypeText(temp);
                            }
                        }
                    }
                }
                
            }
            else
            {
                
                MessageBox.Show("请指定参考答案的位置。");
            }

        }
        /// <summary>
        /// \r* can match nothing, so this is true when any sentence contains the marker; the scan
        /// runs from the end.
        /// </summary>
        private bool AnswerTagExist()
        {
            bool flag = false;
            Regex r = new Regex(this.AnswerTag+@"\r*");
            for (int i = _wordDocument.Sentences.Count; i >= 1; i--)
            {
                
                if (r.IsMatch(_wordDocument.Sentences[i].Text))
                {
                    flag = true;
                    break;
                }
                
            }
            return flag;
        }
        /// <summary>
        /// Pairs [S] and [E] markers into dicAllQuestions. Only sentences up to the marker (layout
        /// 1) or up to the last sentence (layout 0) are searched. Returns 0 when pairs were added,
        /// and 1 with a message when the marker count is odd. Returns -1 otherwise, including when
        /// no markers exist.
        /// </summary>
        private int AllQuestionTagExist()
        {
            int flag = -1;
            List<object> tempSE = new List<object>();
            int indexS = -1;
            int indexE = -1;
            int indexA = -1;
            // Layout 1 limits the search to the question part above the marker; with no marker the
            // index is -1 and no sentence is searched.
            if (this.PaperTypeIndex == 1)
            {
               indexA= GetAnswerTagIndex();
            }
            else
            {
                indexA = this._wordDocument.Sentences.Count;
            }
            // Literal [S] and [E]; the brackets are escaped.
            Regex S = new Regex(@"\[S\]");
            Regex E = new Regex(@"\[E\]");
            for (int i = indexA; i >= 1; i--)
            {

                if (S.IsMatch(_wordDocument.Sentences[i].Text))
                {
                    tempSE.Add(i);   
                }
                else if (E.IsMatch(_wordDocument.Sentences[i].Text))
                {
                    tempSE.Add(i);     
                }
                

            }
            // An even count is required, and pairs are built walking backwards. For example, [S]
            // at 5, [E] at 9, [S] at 12 and [E] at 20 give (12, 20) first and then (5, 9).
            if(tempSE.Count%2==0)
            {
                for (int i = indexA; i >= 1; i--)
                {
                    if (S.IsMatch(_wordDocument.Sentences[i].Text))
                    {
                        indexS = i;

                    }
                    else if (E.IsMatch(_wordDocument.Sentences[i].Text))
                    {
                        indexE = i;

                    }
                    // Once an [E] and the [S] above it are both seen, the pair is stored and the
                    // search starts over for the next pair.
                    if (indexS != -1 && indexE != -1)
                    {
                        this.dicAllQuestions.Add(indexS, indexE);
                        indexS = -1;
                        indexE = -1;
                    }
                }
                if (this.dicAllQuestions.Count > 0)
                {
                    flag = 0;
                }
            }
          else
            {
                MessageBox.Show("整题提取标志不全！");
                flag = 1;
            }
            

            return flag;
        }
        /// <summary>
        /// 1-based index of the last sentence holding the marker, or -1. SeparatorPart, SetTag,
        /// AllQuestionTagExist and GetBigQuestionsAnswer use it.
        /// </summary>
        private int GetAnswerTagIndex()
        {
            int index = -1;
            Regex r = new Regex(this.AnswerTag+@"\r*");
            for (int i = _wordDocument.Sentences.Count; i >= 1; i--)
            {
                if (r.IsMatch(_wordDocument.Sentences[i].Text))
                {
                    index =i;
                    break;
                }

            }
            return index;
         }
        private System.Data.DataTable GetDicType(string ParentName)
        {
            // The first query finds the code of the entry with this name. The second returns
            // entries whose code is that code followed by at least one digit (SQL Server LIKE with
            // [0-9]), in COL_NRM_ORDERNO order. For example, a parent code 07 matches 071 and 0712
            // but not 07A. Quotes are doubled inside the literals.
            object obj = dataService.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '" + ParentName.Replace("'", "''") + "'");
            return dataService.GetDataTable("select COL_NRM_NAME,COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_CODE like '" + obj.ToString().Replace("'", "''") + "[0-9]%' order by COL_NRM_ORDERNO");
        }

        private void ShowQuestionForm(Question question)
        {
            List<Question> ques = new List<Question>();
            ques.Add(question);
            // Shows the single question modally in the list form.
            QuestionListForm QLForm = new QuestionListForm(ques, this);
            QLForm.ShowDialog(); 
        }


        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the help text opens FormShowBmp without blocking.
            FormShowBmp fb = new FormShowBmp();
            fb.Show();
        }
    }
}
