namespace PaperManagerSystem
{
    partial class QuestionAdjustForm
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
            groupBox1 = new System.Windows.Forms.GroupBox();
            treeView1 = new System.Windows.Forms.TreeView();
            groupBox2 = new System.Windows.Forms.GroupBox();
            button3 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            BtnChooseQues = new System.Windows.Forms.Button();
            groupBox4 = new System.Windows.Forms.GroupBox();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            RbxQuesLook = new System.Windows.Forms.RichTextBox();
            BtnUp = new System.Windows.Forms.Button();
            BtnDown = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(treeView1);
            groupBox1.Location = new System.Drawing.Point(3, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(200, 467);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "试卷结构";
            // 
            // treeView1
            // 
            treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            treeView1.ForeColor = System.Drawing.Color.Blue;
            treeView1.Location = new System.Drawing.Point(3, 17);
            treeView1.Name = "treeView1";
            treeView1.ShowLines = false;
            treeView1.Size = new System.Drawing.Size(194, 447);
            treeView1.TabIndex = 0;
            treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(button3);
            groupBox2.Controls.Add(BtnChooseQues);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox2.Location = new System.Drawing.Point(0, 525);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(801, 55);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(713, 20);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(75, 23);
            button3.TabIndex = 2;
            button3.Text = "保存";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(138, 482);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(61, 23);
            button2.TabIndex = 1;
            button2.Text = "删除试题";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // BtnChooseQues
            // 
            BtnChooseQues.Location = new System.Drawing.Point(632, 20);
            BtnChooseQues.Name = "BtnChooseQues";
            BtnChooseQues.Size = new System.Drawing.Size(75, 23);
            BtnChooseQues.TabIndex = 0;
            BtnChooseQues.Text = "添加试题";
            BtnChooseQues.UseVisualStyleBackColor = true;
            BtnChooseQues.Click += new System.EventHandler(this.BtnChooseQues_Click);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(richTextBox1);
            groupBox4.Location = new System.Drawing.Point(209, 289);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(580, 227);
            groupBox4.TabIndex = 24;
            groupBox4.TabStop = false;
            groupBox4.Text = "试题答案查看";
            // 
            // richTextBox1
            // 
            richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBox1.Location = new System.Drawing.Point(3, 17);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new System.Drawing.Size(574, 207);
            richTextBox1.TabIndex = 0;
            richTextBox1.Text = "";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(RbxQuesLook);
            groupBox5.Location = new System.Drawing.Point(209, 12);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(577, 271);
            groupBox5.TabIndex = 25;
            groupBox5.TabStop = false;
            groupBox5.Text = "试题查看";
            // 
            // RbxQuesLook
            // 
            RbxQuesLook.Dock = System.Windows.Forms.DockStyle.Fill;
            RbxQuesLook.Location = new System.Drawing.Point(3, 17);
            RbxQuesLook.Name = "RbxQuesLook";
            RbxQuesLook.Size = new System.Drawing.Size(571, 251);
            RbxQuesLook.TabIndex = 0;
            RbxQuesLook.Text = "";
            // 
            // BtnUp
            // 
            BtnUp.Location = new System.Drawing.Point(6, 482);
            BtnUp.Name = "BtnUp";
            BtnUp.Size = new System.Drawing.Size(69, 23);
            BtnUp.TabIndex = 26;
            BtnUp.Text = "上移试题";
            BtnUp.UseVisualStyleBackColor = true;
            BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnDown
            // 
            BtnDown.Location = new System.Drawing.Point(75, 482);
            BtnDown.Name = "BtnDown";
            BtnDown.Size = new System.Drawing.Size(64, 23);
            BtnDown.TabIndex = 27;
            BtnDown.Text = "下移试题";
            BtnDown.UseVisualStyleBackColor = true;
            BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // QuestionAdjustForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 580);
            this.Controls.Add(BtnDown);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "QuestionAdjustForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑试卷";
            this.Load += new System.EventHandler(this.QuestionAdjustForm_Load);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button BtnChooseQues;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox RbxQuesLook;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.Button BtnDown;
    }
}
