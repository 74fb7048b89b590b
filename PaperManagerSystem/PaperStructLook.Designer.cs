namespace PaperManagerSystem
{
    partial class PaperStructLook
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.DgvDiffLevelStruct = new System.Windows.Forms.DataGridView();
            this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label16 = new System.Windows.Forms.Label();
            this.DgvQuesStruct = new System.Windows.Forms.DataGridView();
            this.QuestionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuestionCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Questionscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tbxShowTwoQues = new System.Windows.Forms.TextBox();
            this.tbxShowOneQues = new System.Windows.Forms.TextBox();
            this.tbxShowScore = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDiffLevelStruct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesStruct)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.DgvDiffLevelStruct);
            this.groupBox8.Location = new System.Drawing.Point(17, 260);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(515, 164);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "难度结构";
            // 
            // DgvDiffLevelStruct
            // 
            this.DgvDiffLevelStruct.AllowUserToAddRows = false;
            this.DgvDiffLevelStruct.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DgvDiffLevelStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvDiffLevelStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Level,
            this.Count,
            this.scale});
            this.DgvDiffLevelStruct.Location = new System.Drawing.Point(19, 29);
            this.DgvDiffLevelStruct.Name = "DgvDiffLevelStruct";
            this.DgvDiffLevelStruct.ReadOnly = true;
            this.DgvDiffLevelStruct.RowTemplate.Height = 23;
            this.DgvDiffLevelStruct.Size = new System.Drawing.Size(476, 115);
            this.DgvDiffLevelStruct.TabIndex = 2;
            // 
            // Level
            // 
            this.Level.HeaderText = "难度";
            this.Level.Name = "Level";
            this.Level.ReadOnly = true;
            this.Level.Width = 130;
            // 
            // Count
            // 
            this.Count.HeaderText = "题目数量";
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.Width = 130;
            // 
            // scale
            // 
            this.scale.HeaderText = "比例";
            this.scale.Name = "scale";
            this.scale.ReadOnly = true;
            this.scale.Width = 130;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(406, 40);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 15;
            this.label16.Text = "小题";
            // 
            // DgvQuesStruct
            // 
            this.DgvQuesStruct.AllowUserToAddRows = false;
            this.DgvQuesStruct.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DgvQuesStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvQuesStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QuestionType,
            this.QuestionCount,
            this.Questionscale});
            this.DgvQuesStruct.Location = new System.Drawing.Point(19, 20);
            this.DgvQuesStruct.Name = "DgvQuesStruct";
            this.DgvQuesStruct.ReadOnly = true;
            this.DgvQuesStruct.RowTemplate.Height = 23;
            this.DgvQuesStruct.Size = new System.Drawing.Size(476, 122);
            this.DgvQuesStruct.TabIndex = 1;
            // 
            // QuestionType
            // 
            this.QuestionType.HeaderText = "题型";
            this.QuestionType.Name = "QuestionType";
            this.QuestionType.ReadOnly = true;
            this.QuestionType.Width = 130;
            // 
            // QuestionCount
            // 
            this.QuestionCount.HeaderText = "题目数量";
            this.QuestionCount.Name = "QuestionCount";
            this.QuestionCount.ReadOnly = true;
            this.QuestionCount.Width = 130;
            // 
            // Questionscale
            // 
            this.Questionscale.HeaderText = "比例";
            this.Questionscale.Name = "Questionscale";
            this.Questionscale.ReadOnly = true;
            this.Questionscale.Width = 130;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.DgvQuesStruct);
            this.groupBox7.Location = new System.Drawing.Point(17, 86);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(515, 159);
            this.groupBox7.TabIndex = 16;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "题型结构";
            // 
            // tbxShowTwoQues
            // 
            this.tbxShowTwoQues.Location = new System.Drawing.Point(337, 37);
            this.tbxShowTwoQues.Name = "tbxShowTwoQues";
            this.tbxShowTwoQues.ReadOnly = true;
            this.tbxShowTwoQues.Size = new System.Drawing.Size(63, 21);
            this.tbxShowTwoQues.TabIndex = 14;
            // 
            // tbxShowOneQues
            // 
            this.tbxShowOneQues.Location = new System.Drawing.Point(231, 37);
            this.tbxShowOneQues.Name = "tbxShowOneQues";
            this.tbxShowOneQues.ReadOnly = true;
            this.tbxShowOneQues.Size = new System.Drawing.Size(63, 21);
            this.tbxShowOneQues.TabIndex = 12;
            // 
            // tbxShowScore
            // 
            this.tbxShowScore.Location = new System.Drawing.Point(137, 37);
            this.tbxShowScore.Name = "tbxShowScore";
            this.tbxShowScore.ReadOnly = true;
            this.tbxShowScore.Size = new System.Drawing.Size(63, 21);
            this.tbxShowScore.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(300, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "大题";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(206, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "共";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "目前试卷总分数为:";
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(457, 430);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 18;
            this.BtnClose.Text = "关 闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // PaperStructLook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 476);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.tbxShowTwoQues);
            this.Controls.Add(this.tbxShowOneQues);
            this.Controls.Add(this.tbxShowScore);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperStructLook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "试卷结构";
            this.Load += new System.EventHandler(this.PaperStructLook_Load);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvDiffLevelStruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesStruct)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.DataGridView DgvDiffLevelStruct;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView DgvQuesStruct;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox tbxShowTwoQues;
        private System.Windows.Forms.TextBox tbxShowOneQues;
        private System.Windows.Forms.TextBox tbxShowScore;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn Level;
        private System.Windows.Forms.DataGridViewTextBoxColumn Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn scale;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuestionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuestionCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Questionscale;
    }
}
