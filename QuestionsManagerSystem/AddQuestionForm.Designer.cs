namespace QuestionsManagerSystem
{
    partial class AddQuestionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tvwInitBar = new Cyroto.Controls.DropDownTreeView();
            this.cbxKCName = new System.Windows.Forms.ComboBox();
            this.cbxGrade = new System.Windows.Forms.ComboBox();
            this.txtZSDName = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.DataYear = new System.Windows.Forms.DateTimePicker();
            this.tboxKeywords = new System.Windows.Forms.TextBox();
            this.LsbKnowledge = new System.Windows.Forms.ListBox();
            this.btnKnowledge = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.QuestionEditor = new QuestionsManagerSystem.QuestionEditBox();
            this.AnswerEditor = new QuestionsManagerSystem.QuestionEditBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "栏目：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 18);
            this.label2.Name = "label2";
            this.label2.Text = "题型：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(520, 18);
            this.label3.Name = "label3";
            this.label3.Text = "难度：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 50);
            this.label4.Name = "label4";
            this.label4.Text = "出题人：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(300, 50);
            this.label5.Name = "label5";
            this.label5.Text = "出处：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(520, 50);
            this.label6.Name = "label6";
            this.label6.Text = "年份：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 82);
            this.label7.Name = "label7";
            this.label7.Text = "关键字：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 114);
            this.label8.Name = "label8";
            this.label8.Text = "知识点：";
            // 
            // tvwInitBar
            // 
            this.tvwInitBar.Location = new System.Drawing.Point(70, 12);
            this.tvwInitBar.Name = "tvwInitBar";
            this.tvwInitBar.Size = new System.Drawing.Size(210, 21);
            this.tvwInitBar.TabIndex = 0;
            // 
            // cbxKCName
            // 
            this.cbxKCName.Location = new System.Drawing.Point(350, 12);
            this.cbxKCName.Name = "cbxKCName";
            this.cbxKCName.Size = new System.Drawing.Size(150, 20);
            this.cbxKCName.TabIndex = 1;
            this.cbxKCName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbxGrade
            // 
            this.cbxGrade.Location = new System.Drawing.Point(570, 12);
            this.cbxGrade.Name = "cbxGrade";
            this.cbxGrade.Size = new System.Drawing.Size(150, 20);
            this.cbxGrade.TabIndex = 2;
            this.cbxGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtZSDName
            // 
            this.txtZSDName.Location = new System.Drawing.Point(70, 44);
            this.txtZSDName.Name = "txtZSDName";
            this.txtZSDName.Size = new System.Drawing.Size(210, 21);
            this.txtZSDName.TabIndex = 3;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(350, 44);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(150, 21);
            this.textBox10.TabIndex = 4;
            // 
            // DataYear
            // 
            this.DataYear.Location = new System.Drawing.Point(570, 44);
            this.DataYear.Name = "DataYear";
            this.DataYear.Size = new System.Drawing.Size(150, 21);
            this.DataYear.TabIndex = 5;
            this.DataYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DataYear.CustomFormat = "yyyy";
            this.DataYear.ShowUpDown = true;
            // 
            // tboxKeywords
            // 
            this.tboxKeywords.Location = new System.Drawing.Point(70, 76);
            this.tboxKeywords.Name = "tboxKeywords";
            this.tboxKeywords.Size = new System.Drawing.Size(650, 21);
            this.tboxKeywords.TabIndex = 6;
            // 
            // LsbKnowledge
            // 
            this.LsbKnowledge.Location = new System.Drawing.Point(70, 108);
            this.LsbKnowledge.Name = "LsbKnowledge";
            this.LsbKnowledge.Size = new System.Drawing.Size(560, 56);
            this.LsbKnowledge.TabIndex = 7;
            this.LsbKnowledge.HorizontalScrollbar = true;
            this.LsbKnowledge.MultiColumn = true;
            this.LsbKnowledge.ColumnWidth = 140;
            // 
            // btnKnowledge
            // 
            this.btnKnowledge.Location = new System.Drawing.Point(640, 108);
            this.btnKnowledge.Name = "btnKnowledge";
            this.btnKnowledge.Size = new System.Drawing.Size(80, 23);
            this.btnKnowledge.TabIndex = 8;
            this.btnKnowledge.Text = "选择知识点";
            this.btnKnowledge.Click += new System.EventHandler(this.btnKnowledge_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 172);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(708, 200);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.Text = "试题内容";
            this.groupBox1.Controls.Add(this.QuestionEditor);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 378);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(708, 170);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.Text = "试题答案";
            this.groupBox2.Controls.Add(this.AnswerEditor);
            // 
            // QuestionEditor
            // 
            this.QuestionEditor.Location = new System.Drawing.Point(3, 17);
            this.QuestionEditor.Name = "QuestionEditor";
            this.QuestionEditor.Size = new System.Drawing.Size(702, 180);
            this.QuestionEditor.TabIndex = 11;
            this.QuestionEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // AnswerEditor
            // 
            this.AnswerEditor.Location = new System.Drawing.Point(3, 17);
            this.AnswerEditor.Name = "AnswerEditor";
            this.AnswerEditor.Size = new System.Drawing.Size(702, 150);
            this.AnswerEditor.TabIndex = 12;
            this.AnswerEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(564, 558);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 13;
            this.button4.Text = "保存";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(645, 558);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 14;
            this.button5.Text = "关闭";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // AddQuestionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 592);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tvwInitBar);
            this.Controls.Add(this.cbxKCName);
            this.Controls.Add(this.cbxGrade);
            this.Controls.Add(this.txtZSDName);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.DataYear);
            this.Controls.Add(this.tboxKeywords);
            this.Controls.Add(this.LsbKnowledge);
            this.Controls.Add(this.btnKnowledge);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddQuestionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加试题";
            this.Load += new System.EventHandler(this.AddQuestionForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Label label8;
        protected Cyroto.Controls.DropDownTreeView tvwInitBar;
        protected System.Windows.Forms.ComboBox cbxKCName;
        protected System.Windows.Forms.ComboBox cbxGrade;
        protected System.Windows.Forms.TextBox txtZSDName;
        protected System.Windows.Forms.TextBox textBox10;
        protected System.Windows.Forms.DateTimePicker DataYear;
        protected System.Windows.Forms.TextBox tboxKeywords;
        protected System.Windows.Forms.ListBox LsbKnowledge;
        protected System.Windows.Forms.Button btnKnowledge;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected QuestionsManagerSystem.QuestionEditBox QuestionEditor;
        protected QuestionsManagerSystem.QuestionEditBox AnswerEditor;
        protected System.Windows.Forms.Button button4;
        protected System.Windows.Forms.Button button5;
    }
}
