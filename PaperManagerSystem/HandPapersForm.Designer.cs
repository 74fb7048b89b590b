namespace PaperManagerSystem
{
    partial class HandPapersForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandPapersForm));
            this.wizard1 = new IS.DNS.WinUI.Wizard.Wizard();
            this.wizardPage5 = new IS.DNS.WinUI.Wizard.WizardPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.BtnLookPaper = new System.Windows.Forms.Button();
            this.BtnHandCreatPaper = new System.Windows.Forms.Button();
            this.BtnAdjust = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnSavePaperSchema = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.RbtAllAnswerAfterQues = new System.Windows.Forms.RadioButton();
            this.RbnOneAnswerAfterQues = new System.Windows.Forms.RadioButton();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.RbnCreateAnswerPaper = new System.Windows.Forms.RadioButton();
            this.RbnCreatAnswerAndQues = new System.Windows.Forms.RadioButton();
            this.RbnOnlyCreateAnswer = new System.Windows.Forms.RadioButton();
            this.RbnOnlyCreatPaper = new System.Windows.Forms.RadioButton();
            this.wizardPage4 = new IS.DNS.WinUI.Wizard.WizardPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvConfigKnowPoint = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.cbxDiffLevel = new System.Windows.Forms.ComboBox();
            this.cbxQuesType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.DgvQuesSelect = new System.Windows.Forms.DataGridView();
            this.dgvtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quesCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChooseNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DgvQuesList = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dlevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.rtBoxLook = new System.Windows.Forms.RichTextBox();
            this.lblLook = new System.Windows.Forms.Label();
            this.wizardPage3 = new IS.DNS.WinUI.Wizard.WizardPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BtnLookStruct = new System.Windows.Forms.Button();
            this.DgvQuesType = new System.Windows.Forms.DataGridView();
            this.QuestionsType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DifficultLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuestionsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetQuestionsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wizardPage2 = new IS.DNS.WinUI.Wizard.WizardPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.BtnEnter = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.lbxQuesSelectKnow = new System.Windows.Forms.ListBox();
            this.lbxSelectQues = new System.Windows.Forms.ListBox();
            this.wizardPage1 = new IS.DNS.WinUI.Wizard.WizardPage();
            this.button5 = new System.Windows.Forms.Button();
            this.cbxPaperSchmea = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnDown = new System.Windows.Forms.Button();
            this.BtnUp = new System.Windows.Forms.Button();
            this.lbxCheckQuesType = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbxPaperStyle = new System.Windows.Forms.ComboBox();
            this.txtTestTime = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cbxTwoNumber = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbxOneNumber = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxScore = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tbxPaperName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.wizard1.SuspendLayout();
            this.wizardPage5.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.wizardPage4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigKnowPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesSelect)).BeginInit();
            this.groupBox19.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesList)).BeginInit();
            this.wizardPage3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesType)).BeginInit();
            this.wizardPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.Controls.Add(this.wizardPage5);
            this.wizard1.Controls.Add(this.wizardPage4);
            this.wizard1.Controls.Add(this.wizardPage3);
            this.wizard1.Controls.Add(this.wizardPage2);
            this.wizard1.Controls.Add(this.wizardPage1);
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new IS.DNS.WinUI.Wizard.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage5});
            this.wizard1.Size = new System.Drawing.Size(937, 647);
            this.wizard1.TabIndex = 4;
            this.wizard1.Load += new System.EventHandler(this.wizard1_Load);
            // 
            // wizardPage5
            // 
            this.wizardPage5.Controls.Add(this.groupBox20);
            this.wizardPage5.Controls.Add(this.groupBox14);
            this.wizardPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage5.IsFinishPage = false;
            this.wizardPage5.Location = new System.Drawing.Point(0, 0);
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.Size = new System.Drawing.Size(937, 599);
            this.wizardPage5.TabIndex = 5;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label34);
            this.groupBox20.Controls.Add(this.label35);
            this.groupBox20.Controls.Add(this.label36);
            this.groupBox20.Controls.Add(this.label37);
            this.groupBox20.Controls.Add(this.label38);
            this.groupBox20.Location = new System.Drawing.Point(12, 12);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(128, 572);
            this.groupBox20.TabIndex = 24;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "组卷向导";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(9, 188);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(91, 13);
            this.label34.TabIndex = 17;
            this.label34.Text = "生成WORD文档:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 156);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(59, 13);
            this.label35.TabIndex = 15;
            this.label35.Text = "选择试题:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(9, 121);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(95, 13);
            this.label36.TabIndex = 14;
            this.label36.Text = "设置题型和难度:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(9, 83);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(95, 13);
            this.label37.TabIndex = 13;
            this.label37.Text = "设置考试知识点:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(9, 42);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(83, 13);
            this.label38.TabIndex = 12;
            this.label38.Text = "试卷信息设置:";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.groupBox18);
            this.groupBox14.Controls.Add(this.groupBox17);
            this.groupBox14.Controls.Add(this.groupBox16);
            this.groupBox14.Controls.Add(this.groupBox15);
            this.groupBox14.Location = new System.Drawing.Point(155, 18);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(770, 566);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "生成试卷";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.button4);
            this.groupBox18.Controls.Add(this.BtnLookPaper);
            this.groupBox18.Controls.Add(this.BtnHandCreatPaper);
            this.groupBox18.Controls.Add(this.BtnAdjust);
            this.groupBox18.Location = new System.Drawing.Point(48, 460);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(642, 85);
            this.groupBox18.TabIndex = 7;
            this.groupBox18.TabStop = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(423, 35);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(63, 23);
            this.button4.TabIndex = 12;
            this.button4.Text = "设置分数";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // BtnLookPaper
            // 
            this.BtnLookPaper.Location = new System.Drawing.Point(494, 35);
            this.BtnLookPaper.Name = "BtnLookPaper";
            this.BtnLookPaper.Size = new System.Drawing.Size(63, 23);
            this.BtnLookPaper.TabIndex = 11;
            this.BtnLookPaper.Text = "预览试卷";
            this.BtnLookPaper.UseVisualStyleBackColor = true;
            this.BtnLookPaper.Click += new System.EventHandler(this.BtnLookPaper_Click);
            // 
            // BtnHandCreatPaper
            // 
            this.BtnHandCreatPaper.Location = new System.Drawing.Point(563, 35);
            this.BtnHandCreatPaper.Name = "BtnHandCreatPaper";
            this.BtnHandCreatPaper.Size = new System.Drawing.Size(63, 23);
            this.BtnHandCreatPaper.TabIndex = 10;
            this.BtnHandCreatPaper.Text = "保存试卷";
            this.BtnHandCreatPaper.UseVisualStyleBackColor = true;
            this.BtnHandCreatPaper.Click += new System.EventHandler(this.BtnHandCreatPaper_Click);
            // 
            // BtnAdjust
            // 
            this.BtnAdjust.Location = new System.Drawing.Point(354, 35);
            this.BtnAdjust.Name = "BtnAdjust";
            this.BtnAdjust.Size = new System.Drawing.Size(63, 23);
            this.BtnAdjust.TabIndex = 9;
            this.BtnAdjust.Text = "编辑试卷";
            this.BtnAdjust.UseVisualStyleBackColor = true;
            this.BtnAdjust.Click += new System.EventHandler(this.BtnAdjust_Click);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label5);
            this.groupBox17.Controls.Add(this.BtnSavePaperSchema);
            this.groupBox17.Location = new System.Drawing.Point(48, 325);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(642, 85);
            this.groupBox17.TabIndex = 6;
            this.groupBox17.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(267, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "保存题型,知识点等出卷参数,以便日后出卷时调用";
            // 
            // BtnSavePaperSchema
            // 
            this.BtnSavePaperSchema.Location = new System.Drawing.Point(537, 34);
            this.BtnSavePaperSchema.Name = "BtnSavePaperSchema";
            this.BtnSavePaperSchema.Size = new System.Drawing.Size(89, 23);
            this.BtnSavePaperSchema.TabIndex = 7;
            this.BtnSavePaperSchema.Text = "保存组卷方案";
            this.BtnSavePaperSchema.UseVisualStyleBackColor = true;
            this.BtnSavePaperSchema.Click += new System.EventHandler(this.BtnSavePaperSchema_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.RbtAllAnswerAfterQues);
            this.groupBox16.Controls.Add(this.RbnOneAnswerAfterQues);
            this.groupBox16.Enabled = false;
            this.groupBox16.Location = new System.Drawing.Point(48, 160);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(642, 135);
            this.groupBox16.TabIndex = 5;
            this.groupBox16.TabStop = false;
            // 
            // RbtAllAnswerAfterQues
            // 
            this.RbtAllAnswerAfterQues.AutoSize = true;
            this.RbtAllAnswerAfterQues.Location = new System.Drawing.Point(54, 88);
            this.RbtAllAnswerAfterQues.Name = "RbtAllAnswerAfterQues";
            this.RbtAllAnswerAfterQues.Size = new System.Drawing.Size(133, 17);
            this.RbtAllAnswerAfterQues.TabIndex = 6;
            this.RbtAllAnswerAfterQues.TabStop = true;
            this.RbtAllAnswerAfterQues.Text = "答案集中在试题最后";
            this.RbtAllAnswerAfterQues.UseVisualStyleBackColor = true;
            // 
            // RbnOneAnswerAfterQues
            // 
            this.RbnOneAnswerAfterQues.AutoSize = true;
            this.RbnOneAnswerAfterQues.Location = new System.Drawing.Point(54, 43);
            this.RbnOneAnswerAfterQues.Name = "RbnOneAnswerAfterQues";
            this.RbnOneAnswerAfterQues.Size = new System.Drawing.Size(133, 17);
            this.RbnOneAnswerAfterQues.TabIndex = 5;
            this.RbnOneAnswerAfterQues.TabStop = true;
            this.RbnOneAnswerAfterQues.Text = "答案出现在每一题后";
            this.RbnOneAnswerAfterQues.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.RbnCreateAnswerPaper);
            this.groupBox15.Controls.Add(this.RbnCreatAnswerAndQues);
            this.groupBox15.Controls.Add(this.RbnOnlyCreateAnswer);
            this.groupBox15.Controls.Add(this.RbnOnlyCreatPaper);
            this.groupBox15.Location = new System.Drawing.Point(48, 26);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(642, 128);
            this.groupBox15.TabIndex = 3;
            this.groupBox15.TabStop = false;
            // 
            // RbnCreateAnswerPaper
            // 
            this.RbnCreateAnswerPaper.AutoSize = true;
            this.RbnCreateAnswerPaper.Location = new System.Drawing.Point(246, 32);
            this.RbnCreateAnswerPaper.Name = "RbnCreateAnswerPaper";
            this.RbnCreateAnswerPaper.Size = new System.Drawing.Size(85, 17);
            this.RbnCreateAnswerPaper.TabIndex = 6;
            this.RbnCreateAnswerPaper.TabStop = true;
            this.RbnCreateAnswerPaper.Text = "生成答题卡";
            this.RbnCreateAnswerPaper.UseVisualStyleBackColor = true;
            // 
            // RbnCreatAnswerAndQues
            // 
            this.RbnCreatAnswerAndQues.AutoSize = true;
            this.RbnCreatAnswerAndQues.Location = new System.Drawing.Point(246, 82);
            this.RbnCreatAnswerAndQues.Name = "RbnCreatAnswerAndQues";
            this.RbnCreatAnswerAndQues.Size = new System.Drawing.Size(133, 17);
            this.RbnCreatAnswerAndQues.TabIndex = 5;
            this.RbnCreatAnswerAndQues.TabStop = true;
            this.RbnCreatAnswerAndQues.Text = "生成的试卷包含答案";
            this.RbnCreatAnswerAndQues.UseVisualStyleBackColor = true;
            this.RbnCreatAnswerAndQues.CheckedChanged += new System.EventHandler(this.RbnCreatAnswerAndQues_CheckedChanged);
            // 
            // RbnOnlyCreateAnswer
            // 
            this.RbnOnlyCreateAnswer.AutoSize = true;
            this.RbnOnlyCreateAnswer.Location = new System.Drawing.Point(55, 82);
            this.RbnOnlyCreateAnswer.Name = "RbnOnlyCreateAnswer";
            this.RbnOnlyCreateAnswer.Size = new System.Drawing.Size(109, 17);
            this.RbnOnlyCreateAnswer.TabIndex = 4;
            this.RbnOnlyCreateAnswer.TabStop = true;
            this.RbnOnlyCreateAnswer.Text = "仅生成答案试卷";
            this.RbnOnlyCreateAnswer.UseVisualStyleBackColor = true;
            // 
            // RbnOnlyCreatPaper
            // 
            this.RbnOnlyCreatPaper.AutoSize = true;
            this.RbnOnlyCreatPaper.Location = new System.Drawing.Point(54, 31);
            this.RbnOnlyCreatPaper.Name = "RbnOnlyCreatPaper";
            this.RbnOnlyCreatPaper.Size = new System.Drawing.Size(109, 17);
            this.RbnOnlyCreatPaper.TabIndex = 3;
            this.RbnOnlyCreatPaper.TabStop = true;
            this.RbnOnlyCreatPaper.Text = "仅生成考试试卷";
            this.RbnOnlyCreatPaper.UseVisualStyleBackColor = true;
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this.tabControl2);
            this.wizardPage4.Controls.Add(this.DgvQuesSelect);
            this.wizardPage4.Controls.Add(this.groupBox19);
            this.wizardPage4.Controls.Add(this.groupBox10);
            this.wizardPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage4.IsFinishPage = false;
            this.wizardPage4.Location = new System.Drawing.Point(0, 0);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new System.Drawing.Size(937, 599);
            this.wizardPage4.TabIndex = 4;
            this.wizardPage4.CloseFromBack += new IS.DNS.WinUI.Wizard.PageEventHandler(this.wizardPage4_CloseFromBack);
            this.wizardPage4.CloseFromNext += new IS.DNS.WinUI.Wizard.PageEventHandler(this.wizardPage4_CloseFromNext);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Location = new System.Drawing.Point(154, 12);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(330, 247);
            this.tabControl2.TabIndex = 24;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(322, 221);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "栏目查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(316, 215);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvConfigKnowPoint);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.BtnAdd);
            this.tabPage3.Controls.Add(this.cbxDiffLevel);
            this.tabPage3.Controls.Add(this.cbxQuesType);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(322, 221);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "知识点查询";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvConfigKnowPoint
            // 
            this.dgvConfigKnowPoint.AllowUserToAddRows = false;
            this.dgvConfigKnowPoint.BackgroundColor = System.Drawing.Color.White;
            this.dgvConfigKnowPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConfigKnowPoint.Location = new System.Drawing.Point(4, 32);
            this.dgvConfigKnowPoint.Name = "dgvConfigKnowPoint";
            this.dgvConfigKnowPoint.RowTemplate.Height = 23;
            this.dgvConfigKnowPoint.Size = new System.Drawing.Size(312, 158);
            this.dgvConfigKnowPoint.TabIndex = 25;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(265, 192);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 23);
            this.button1.TabIndex = 23;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Location = new System.Drawing.Point(24, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(20, 20);
            this.button3.TabIndex = 27;
            this.button3.Text = "--";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.Location = new System.Drawing.Point(5, 3);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(20, 20);
            this.BtnAdd.TabIndex = 26;
            this.BtnAdd.Text = "+";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // cbxDiffLevel
            // 
            this.cbxDiffLevel.FormattingEnabled = true;
            this.cbxDiffLevel.Location = new System.Drawing.Point(244, 2);
            this.cbxDiffLevel.Name = "cbxDiffLevel";
            this.cbxDiffLevel.Size = new System.Drawing.Size(74, 21);
            this.cbxDiffLevel.TabIndex = 21;
            // 
            // cbxQuesType
            // 
            this.cbxQuesType.FormattingEnabled = true;
            this.cbxQuesType.Location = new System.Drawing.Point(117, 2);
            this.cbxQuesType.Name = "cbxQuesType";
            this.cbxQuesType.Size = new System.Drawing.Size(83, 21);
            this.cbxQuesType.TabIndex = 19;
            this.cbxQuesType.SelectedValueChanged += new System.EventHandler(this.cbxQuesType_SelectedValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(78, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "题型:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(206, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "难度:";
            // 
            // DgvQuesSelect
            // 
            this.DgvQuesSelect.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvQuesSelect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DgvQuesSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvQuesSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtype,
            this.dgvDiff,
            this.quesCount,
            this.ChooseNumber});
            this.DgvQuesSelect.Location = new System.Drawing.Point(155, 265);
            this.DgvQuesSelect.Name = "DgvQuesSelect";
            this.DgvQuesSelect.RowTemplate.Height = 23;
            this.DgvQuesSelect.Size = new System.Drawing.Size(328, 322);
            this.DgvQuesSelect.TabIndex = 23;
            this.DgvQuesSelect.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgvQuesSelect_CellPainting);
            // 
            // dgvtype
            // 
            this.dgvtype.DataPropertyName = "type";
            this.dgvtype.HeaderText = "题型";
            this.dgvtype.Name = "dgvtype";
            this.dgvtype.Width = 70;
            // 
            // dgvDiff
            // 
            this.dgvDiff.DataPropertyName = "diff";
            this.dgvDiff.HeaderText = "难度";
            this.dgvDiff.Name = "dgvDiff";
            this.dgvDiff.Width = 40;
            // 
            // quesCount
            // 
            this.quesCount.DataPropertyName = "cou";
            this.quesCount.HeaderText = "要求题数";
            this.quesCount.Name = "quesCount";
            this.quesCount.Width = 80;
            // 
            // ChooseNumber
            // 
            this.ChooseNumber.HeaderText = "已选题数";
            this.ChooseNumber.Name = "ChooseNumber";
            this.ChooseNumber.Width = 80;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label29);
            this.groupBox19.Controls.Add(this.label30);
            this.groupBox19.Controls.Add(this.label31);
            this.groupBox19.Controls.Add(this.label32);
            this.groupBox19.Controls.Add(this.label33);
            this.groupBox19.Location = new System.Drawing.Point(12, 12);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(128, 681);
            this.groupBox19.TabIndex = 23;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "组卷向导";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(9, 188);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(91, 13);
            this.label29.TabIndex = 17;
            this.label29.Text = "生成WORD文档:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(13, 156);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(59, 13);
            this.label30.TabIndex = 15;
            this.label30.Text = "选择试题:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(9, 121);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 13);
            this.label31.TabIndex = 14;
            this.label31.Text = "设置题型和难度:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(9, 83);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(95, 13);
            this.label32.TabIndex = 13;
            this.label32.Text = "设置考试知识点:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(9, 42);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(83, 13);
            this.label33.TabIndex = 12;
            this.label33.Text = "试卷信息设置:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.panel1);
            this.groupBox10.Controls.Add(this.button7);
            this.groupBox10.Controls.Add(this.button6);
            this.groupBox10.Controls.Add(this.rtBoxLook);
            this.groupBox10.Controls.Add(this.lblLook);
            this.groupBox10.Location = new System.Drawing.Point(490, 12);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(435, 681);
            this.groupBox10.TabIndex = 18;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "选择试题";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DgvQuesList);
            this.panel1.Location = new System.Drawing.Point(21, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 306);
            this.panel1.TabIndex = 30;
            // 
            // DgvQuesList
            // 
            this.DgvQuesList.AllowUserToAddRows = false;
            this.DgvQuesList.AllowUserToDeleteRows = false;
            this.DgvQuesList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvQuesList.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvQuesList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DgvQuesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvQuesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.Type,
            this.Dlevel});
            this.DgvQuesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvQuesList.Location = new System.Drawing.Point(0, 0);
            this.DgvQuesList.Name = "DgvQuesList";
            this.DgvQuesList.ReadOnly = true;
            this.DgvQuesList.RowTemplate.Height = 23;
            this.DgvQuesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvQuesList.Size = new System.Drawing.Size(408, 306);
            this.DgvQuesList.TabIndex = 22;
            this.DgvQuesList.Sorted += new System.EventHandler(this.DgvQuesList_Sorted);
            this.DgvQuesList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvQuesList_CellClick);
            this.DgvQuesList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvQuesList_CellMouseDoubleClick);
            this.DgvQuesList.SelectionChanged += new System.EventHandler(this.DgvQuesList_SelectionChanged);
            // 
            // Number
            // 
            this.Number.DataPropertyName = "code";
            this.Number.HeaderText = "编号";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "type";
            this.Type.HeaderText = "题型";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Dlevel
            // 
            this.Dlevel.DataPropertyName = "diff";
            this.Dlevel.HeaderText = "难度";
            this.Dlevel.Name = "Dlevel";
            this.Dlevel.ReadOnly = true;
            // 
            // button7
            // 
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.ForeColor = System.Drawing.Color.Crimson;
            this.button7.Location = new System.Drawing.Point(142, 332);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(60, 23);
            this.button7.TabIndex = 29;
            this.button7.Text = "下一题";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.ForeColor = System.Drawing.Color.Crimson;
            this.button6.Location = new System.Drawing.Point(83, 332);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(56, 23);
            this.button6.TabIndex = 28;
            this.button6.Text = "上一题";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // rtBoxLook
            // 
            this.rtBoxLook.Location = new System.Drawing.Point(21, 361);
            this.rtBoxLook.Name = "rtBoxLook";
            this.rtBoxLook.Size = new System.Drawing.Size(485, 214);
            this.rtBoxLook.TabIndex = 27;
            this.rtBoxLook.Text = "";
            // 
            // lblLook
            // 
            this.lblLook.AutoSize = true;
            this.lblLook.Location = new System.Drawing.Point(18, 337);
            this.lblLook.Name = "lblLook";
            this.lblLook.Size = new System.Drawing.Size(59, 13);
            this.lblLook.TabIndex = 26;
            this.lblLook.Text = "查看试题:";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.groupBox6);
            this.wizardPage3.Controls.Add(this.tabControl1);
            this.wizardPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage3.IsFinishPage = false;
            this.wizardPage3.Location = new System.Drawing.Point(0, 0);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(937, 599);
            this.wizardPage3.TabIndex = 3;
            this.wizardPage3.CloseFromNext += new IS.DNS.WinUI.Wizard.PageEventHandler(this.wizardPage3_CloseFromNext);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Location = new System.Drawing.Point(12, 12);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(128, 573);
            this.groupBox6.TabIndex = 24;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "组卷向导";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 188);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(91, 13);
            this.label24.TabIndex = 17;
            this.label24.Text = "生成WORD文档:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(13, 156);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(59, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "选择试题:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(9, 121);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(95, 13);
            this.label26.TabIndex = 14;
            this.label26.Text = "设置题型和难度:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 83);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 13);
            this.label27.TabIndex = 13;
            this.label27.Text = "设置考试知识点:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(9, 42);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 13);
            this.label28.TabIndex = 12;
            this.label28.Text = "试卷信息设置:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(155, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(770, 564);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BtnLookStruct);
            this.tabPage2.Controls.Add(this.DgvQuesType);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(762, 538);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "试题类型";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BtnLookStruct
            // 
            this.BtnLookStruct.Location = new System.Drawing.Point(606, 509);
            this.BtnLookStruct.Name = "BtnLookStruct";
            this.BtnLookStruct.Size = new System.Drawing.Size(94, 23);
            this.BtnLookStruct.TabIndex = 1;
            this.BtnLookStruct.Text = "浏览试题结构";
            this.BtnLookStruct.UseVisualStyleBackColor = true;
            this.BtnLookStruct.Click += new System.EventHandler(this.BtnLookStruct_Click);
            // 
            // DgvQuesType
            // 
            this.DgvQuesType.AllowUserToAddRows = false;
            this.DgvQuesType.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DgvQuesType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DgvQuesType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvQuesType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QuestionsType,
            this.DifficultLevel,
            this.QuestionsCount,
            this.SetQuestionsCount});
            this.DgvQuesType.Location = new System.Drawing.Point(22, 21);
            this.DgvQuesType.Name = "DgvQuesType";
            this.DgvQuesType.RowTemplate.Height = 23;
            this.DgvQuesType.Size = new System.Drawing.Size(678, 482);
            this.DgvQuesType.TabIndex = 0;
            this.DgvQuesType.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvQuesType_CellEndEdit);
            this.DgvQuesType.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgvQuesType_CellPainting);
            // 
            // QuestionsType
            // 
            this.QuestionsType.DataPropertyName = "QUES";
            this.QuestionsType.HeaderText = "题型";
            this.QuestionsType.Name = "QuestionsType";
            this.QuestionsType.ReadOnly = true;
            // 
            // DifficultLevel
            // 
            this.DifficultLevel.DataPropertyName = "DIFF";
            this.DifficultLevel.HeaderText = "难度";
            this.DifficultLevel.Name = "DifficultLevel";
            this.DifficultLevel.ReadOnly = true;
            // 
            // QuestionsCount
            // 
            this.QuestionsCount.DataPropertyName = "COUNT";
            this.QuestionsCount.HeaderText = "题目数量";
            this.QuestionsCount.Name = "QuestionsCount";
            this.QuestionsCount.ReadOnly = true;
            // 
            // SetQuestionsCount
            // 
            this.SetQuestionsCount.HeaderText = "设置题数";
            this.SetQuestionsCount.Name = "SetQuestionsCount";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.groupBox5);
            this.wizardPage2.Controls.Add(this.groupBox4);
            this.wizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage2.IsFinishPage = false;
            this.wizardPage2.Location = new System.Drawing.Point(0, 0);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(937, 599);
            this.wizardPage2.TabIndex = 2;
            this.wizardPage2.CloseFromNext += new IS.DNS.WinUI.Wizard.PageEventHandler(this.wizardPage2_CloseFromNext);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Location = new System.Drawing.Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(128, 572);
            this.groupBox5.TabIndex = 24;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "组卷向导";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 188);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "生成WORD文档:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 156);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "选择试题:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(9, 121);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(95, 13);
            this.label21.TabIndex = 14;
            this.label21.Text = "设置题型和难度:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(9, 83);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(95, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "设置考试知识点:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 42);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "试卷信息设置:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.BtnEnter);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.lbxQuesSelectKnow);
            this.groupBox4.Controls.Add(this.lbxSelectQues);
            this.groupBox4.Location = new System.Drawing.Point(155, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(779, 572);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "设置考试知识点";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(695, 541);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "移除知识点";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // BtnEnter
            // 
            this.BtnEnter.Location = new System.Drawing.Point(614, 541);
            this.BtnEnter.Name = "BtnEnter";
            this.BtnEnter.Size = new System.Drawing.Size(75, 23);
            this.BtnEnter.TabIndex = 7;
            this.BtnEnter.Text = "选择知识点";
            this.BtnEnter.UseVisualStyleBackColor = true;
            this.BtnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(254, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "查看知识点：";
            // 
            // lbxQuesSelectKnow
            // 
            this.lbxQuesSelectKnow.FormattingEnabled = true;
            this.lbxQuesSelectKnow.Location = new System.Drawing.Point(254, 31);
            this.lbxQuesSelectKnow.Name = "lbxQuesSelectKnow";
            this.lbxQuesSelectKnow.Size = new System.Drawing.Size(516, 498);
            this.lbxQuesSelectKnow.TabIndex = 5;
            // 
            // lbxSelectQues
            // 
            this.lbxSelectQues.FormattingEnabled = true;
            this.lbxSelectQues.Location = new System.Drawing.Point(6, 15);
            this.lbxSelectQues.Name = "lbxSelectQues";
            this.lbxSelectQues.Size = new System.Drawing.Size(242, 550);
            this.lbxSelectQues.TabIndex = 2;
            this.lbxSelectQues.SelectedIndexChanged += new System.EventHandler(this.lbxSelectQues_SelectedIndexChanged);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.button5);
            this.wizardPage1.Controls.Add(this.cbxPaperSchmea);
            this.wizardPage1.Controls.Add(this.groupBox12);
            this.wizardPage1.Controls.Add(this.groupBox13);
            this.wizardPage1.Controls.Add(this.label7);
            this.wizardPage1.Controls.Add(this.groupBox3);
            this.wizardPage1.Controls.Add(this.groupBox1);
            this.wizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Location = new System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(937, 599);
            this.wizardPage1.TabIndex = 1;
            this.wizardPage1.CloseFromNext += new IS.DNS.WinUI.Wizard.PageEventHandler(this.wizardPage1_CloseFromNext);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(694, 17);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(95, 23);
            this.button5.TabIndex = 26;
            this.button5.Text = "删除组卷方案";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // cbxPaperSchmea
            // 
            this.cbxPaperSchmea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPaperSchmea.FormattingEnabled = true;
            this.cbxPaperSchmea.Location = new System.Drawing.Point(271, 18);
            this.cbxPaperSchmea.Name = "cbxPaperSchmea";
            this.cbxPaperSchmea.Size = new System.Drawing.Size(417, 21);
            this.cbxPaperSchmea.TabIndex = 25;
            this.cbxPaperSchmea.SelectedIndexChanged += new System.EventHandler(this.cbxPaperSchmea_SelectedIndexChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label6);
            this.groupBox12.Controls.Add(this.label4);
            this.groupBox12.Controls.Add(this.label3);
            this.groupBox12.Controls.Add(this.label2);
            this.groupBox12.Controls.Add(this.label1);
            this.groupBox12.Location = new System.Drawing.Point(12, 12);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(128, 571);
            this.groupBox12.TabIndex = 24;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "组卷向导";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 188);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "生成WORD文档:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "选择试题:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "设置题型和难度:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "设置考试知识点:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(9, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "试卷信息设置:";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.BtnDelete);
            this.groupBox13.Controls.Add(this.BtnDown);
            this.groupBox13.Controls.Add(this.BtnUp);
            this.groupBox13.Controls.Add(this.lbxCheckQuesType);
            this.groupBox13.Location = new System.Drawing.Point(458, 206);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(467, 377);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "题型顺序";
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDelete.BackgroundImage")));
            this.BtnDelete.Location = new System.Drawing.Point(425, 82);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(32, 32);
            this.BtnDelete.TabIndex = 3;
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDown.BackgroundImage")));
            this.BtnDown.Location = new System.Drawing.Point(425, 51);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(32, 32);
            this.BtnDown.TabIndex = 2;
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // BtnUp
            // 
            this.BtnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnUp.BackgroundImage")));
            this.BtnUp.Location = new System.Drawing.Point(425, 20);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(32, 32);
            this.BtnUp.TabIndex = 1;
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // lbxCheckQuesType
            // 
            this.lbxCheckQuesType.FormattingEnabled = true;
            this.lbxCheckQuesType.Location = new System.Drawing.Point(236, 17);
            this.lbxCheckQuesType.Name = "lbxCheckQuesType";
            this.lbxCheckQuesType.Size = new System.Drawing.Size(187, 342);
            this.lbxCheckQuesType.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "请选择组卷方案：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cbxPaperStyle);
            this.groupBox3.Controls.Add(this.txtTestTime);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.cbxTwoNumber);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.cbxOneNumber);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.tbxScore);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(167, 206);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(261, 377);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "试卷设置";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(25, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "试卷模版:";
            // 
            // cbxPaperStyle
            // 
            this.cbxPaperStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPaperStyle.FormattingEnabled = true;
            this.cbxPaperStyle.Location = new System.Drawing.Point(90, 35);
            this.cbxPaperStyle.Name = "cbxPaperStyle";
            this.cbxPaperStyle.Size = new System.Drawing.Size(131, 21);
            this.cbxPaperStyle.TabIndex = 4;
            // 
            // txtTestTime
            // 
            this.txtTestTime.Location = new System.Drawing.Point(89, 123);
            this.txtTestTime.Name = "txtTestTime";
            this.txtTestTime.Size = new System.Drawing.Size(130, 21);
            this.txtTestTime.TabIndex = 9;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(25, 126);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 13);
            this.label39.TabIndex = 8;
            this.label39.Text = "考试时间:";
            // 
            // cbxTwoNumber
            // 
            this.cbxTwoNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTwoNumber.FormattingEnabled = true;
            this.cbxTwoNumber.Location = new System.Drawing.Point(90, 204);
            this.cbxTwoNumber.Name = "cbxTwoNumber";
            this.cbxTwoNumber.Size = new System.Drawing.Size(130, 21);
            this.cbxTwoNumber.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(25, 206);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "二级编号:";
            // 
            // cbxOneNumber
            // 
            this.cbxOneNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOneNumber.FormattingEnabled = true;
            this.cbxOneNumber.Location = new System.Drawing.Point(90, 163);
            this.cbxOneNumber.Name = "cbxOneNumber";
            this.cbxOneNumber.Size = new System.Drawing.Size(130, 21);
            this.cbxOneNumber.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(25, 166);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "一级编号:";
            // 
            // tbxScore
            // 
            this.tbxScore.Location = new System.Drawing.Point(90, 77);
            this.tbxScore.Name = "tbxScore";
            this.tbxScore.Size = new System.Drawing.Size(130, 21);
            this.tbxScore.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(25, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "试卷总分:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.tbxPaperName);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(167, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(758, 143);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "试卷说明";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(131, 80);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(520, 21);
            this.textBox1.TabIndex = 3;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(53, 83);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(71, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "试卷副标题:";
            // 
            // tbxPaperName
            // 
            this.tbxPaperName.Location = new System.Drawing.Point(130, 37);
            this.tbxPaperName.Name = "tbxPaperName";
            this.tbxPaperName.Size = new System.Drawing.Size(521, 21);
            this.tbxPaperName.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(53, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "试卷主标题:";
            // 
            // HandPapersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 647);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HandPapersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手动出卷";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandPapersForm_FormClosed);
            this.wizard1.ResumeLayout(false);
            this.wizardPage5.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.wizardPage4.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigKnowPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesSelect)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesList)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesType)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
        private IS.DNS.WinUI.Wizard.Wizard wizard1;
        private IS.DNS.WinUI.Wizard.WizardPage wizardPage1;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbxTwoNumber;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxOneNumber;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbxScore;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbxPaperStyle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbxPaperName;
        private System.Windows.Forms.Label label8;
        private IS.DNS.WinUI.Wizard.WizardPage wizardPage5;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Button BtnLookPaper;
        private System.Windows.Forms.Button BtnHandCreatPaper;
        private System.Windows.Forms.Button BtnAdjust;
        private System.Windows.Forms.RadioButton RbnOnlyCreatPaper;
        private System.Windows.Forms.RadioButton RbnCreatAnswerAndQues;
        private System.Windows.Forms.RadioButton RbnOnlyCreateAnswer;
        private System.Windows.Forms.GroupBox groupBox15;
        private IS.DNS.WinUI.Wizard.WizardPage wizardPage4;
        private System.Windows.Forms.RadioButton RbnOneAnswerAfterQues;
        private System.Windows.Forms.RadioButton RbtAllAnswerAfterQues;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BtnSavePaperSchema;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.DataGridView DgvQuesSelect;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.DataGridView DgvQuesList;
        private System.Windows.Forms.ComboBox cbxDiffLevel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxQuesType;
        private System.Windows.Forms.Label label9;
        private IS.DNS.WinUI.Wizard.WizardPage wizardPage3;
        private IS.DNS.WinUI.Wizard.WizardPage wizardPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtTestTime;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblLook;
        private System.Windows.Forms.ListBox lbxCheckQuesType;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnDown;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView DgvQuesType;
        private System.Windows.Forms.Button BtnLookStruct;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button BtnEnter;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dgvConfigKnowPoint;
        public System.Windows.Forms.ListBox lbxQuesSelectKnow;
        public System.Windows.Forms.ListBox lbxSelectQues;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuestionsType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DifficultLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuestionsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetQuestionsCount;
        private System.Windows.Forms.RichTextBox rtBoxLook;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxPaperSchmea;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn quesCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChooseNumber;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.RadioButton RbnCreateAnswerPaper;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dlevel;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
    }
}
