namespace CourseManagerSystem
{
    partial class QuestionColumnsManager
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TvwOne = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnTreeDown = new System.Windows.Forms.Button();
            this.BtnTreeUp = new System.Windows.Forms.Button();
            this.BtnOneUpdate = new System.Windows.Forms.Button();
            this.BtnOneDel = new System.Windows.Forms.Button();
            this.collapsibleSplitter1 = new Cyroto.Controls.CollapsibleSplitter();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.LsbTwo = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnTwoUpdate = new System.Windows.Forms.Button();
            this.BtnTwoDel = new System.Windows.Forms.Button();
            this.BtnTwoDown = new System.Windows.Forms.Button();
            this.BtnTwoUp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnTwoOk = new System.Windows.Forms.Button();
            this.tbxPaperTwo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPaperOne = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnOneOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(563, 378);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.collapsibleSplitter1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(557, 358);
            this.splitContainer1.SplitterDistance = 285;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.TvwOne);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(91, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(186, 358);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "一级目录";
            // 
            // TvwOne
            // 
            this.TvwOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TvwOne.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TvwOne.ForeColor = System.Drawing.Color.Blue;
            this.TvwOne.HideSelection = false;
            this.TvwOne.Location = new System.Drawing.Point(3, 17);
            this.TvwOne.Name = "TvwOne";
            this.TvwOne.Size = new System.Drawing.Size(180, 338);
            this.TvwOne.TabIndex = 1;
            this.TvwOne.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TvwOne_AfterLabelEdit);
            this.TvwOne.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwOne_AfterSelect);
            this.TvwOne.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvwOne_NodeMouseClick);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.BtnTreeDown);
            this.panel1.Controls.Add(this.BtnTreeUp);
            this.panel1.Controls.Add(this.BtnOneUpdate);
            this.panel1.Controls.Add(this.BtnOneDel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(91, 358);
            this.panel1.TabIndex = 1;
            // 
            // BtnTreeDown
            // 
            this.BtnTreeDown.Location = new System.Drawing.Point(8, 142);
            this.BtnTreeDown.Name = "BtnTreeDown";
            this.BtnTreeDown.Size = new System.Drawing.Size(75, 23);
            this.BtnTreeDown.TabIndex = 34;
            this.BtnTreeDown.Text = "向下";
            this.BtnTreeDown.UseVisualStyleBackColor = true;
            this.BtnTreeDown.Click += new System.EventHandler(this.BtnTreeDown_Click);
            // 
            // BtnTreeUp
            // 
            this.BtnTreeUp.Location = new System.Drawing.Point(8, 90);
            this.BtnTreeUp.Name = "BtnTreeUp";
            this.BtnTreeUp.Size = new System.Drawing.Size(75, 23);
            this.BtnTreeUp.TabIndex = 33;
            this.BtnTreeUp.Text = "向上";
            this.BtnTreeUp.UseVisualStyleBackColor = true;
            this.BtnTreeUp.Click += new System.EventHandler(this.BtnTreeUp_Click);
            // 
            // BtnOneUpdate
            // 
            this.BtnOneUpdate.Location = new System.Drawing.Point(8, 244);
            this.BtnOneUpdate.Name = "BtnOneUpdate";
            this.BtnOneUpdate.Size = new System.Drawing.Size(75, 23);
            this.BtnOneUpdate.TabIndex = 32;
            this.BtnOneUpdate.Text = "修改";
            this.BtnOneUpdate.UseVisualStyleBackColor = true;
            this.BtnOneUpdate.Click += new System.EventHandler(this.BtnOneUpdate_Click);
            // 
            // BtnOneDel
            // 
            this.BtnOneDel.Location = new System.Drawing.Point(8, 191);
            this.BtnOneDel.Name = "BtnOneDel";
            this.BtnOneDel.Size = new System.Drawing.Size(75, 24);
            this.BtnOneDel.TabIndex = 31;
            this.BtnOneDel.Text = "删除";
            this.BtnOneDel.UseVisualStyleBackColor = true;
            this.BtnOneDel.Click += new System.EventHandler(this.BtnOneDel_Click);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = null;
            this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(277, 0);
            this.collapsibleSplitter1.MinExtra = 5;
            this.collapsibleSplitter1.MinSize = 5;
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.TabIndex = 0;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = Cyroto.Controls.VisualStyles.Win9x;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.LsbTwo);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(177, 358);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "二级目录";
            // 
            // LsbTwo
            // 
            this.LsbTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LsbTwo.Font = new System.Drawing.Font("宋体", 11.25F);
            this.LsbTwo.ForeColor = System.Drawing.Color.Blue;
            this.LsbTwo.FormattingEnabled = true;
            this.LsbTwo.ItemHeight = 15;
            this.LsbTwo.Location = new System.Drawing.Point(3, 17);
            this.LsbTwo.Name = "LsbTwo";
            this.LsbTwo.Size = new System.Drawing.Size(171, 334);
            this.LsbTwo.TabIndex = 16;
            this.LsbTwo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LsbTwo_MouseDoubleClick);
            this.LsbTwo.SelectedIndexChanged += new System.EventHandler(this.LsbTwo_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.BtnTwoUpdate);
            this.panel2.Controls.Add(this.BtnTwoDel);
            this.panel2.Controls.Add(this.BtnTwoDown);
            this.panel2.Controls.Add(this.BtnTwoUp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(177, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(94, 358);
            this.panel2.TabIndex = 0;
            // 
            // BtnTwoUpdate
            // 
            this.BtnTwoUpdate.Location = new System.Drawing.Point(10, 244);
            this.BtnTwoUpdate.Name = "BtnTwoUpdate";
            this.BtnTwoUpdate.Size = new System.Drawing.Size(75, 23);
            this.BtnTwoUpdate.TabIndex = 28;
            this.BtnTwoUpdate.Text = "修改";
            this.BtnTwoUpdate.UseVisualStyleBackColor = true;
            this.BtnTwoUpdate.Click += new System.EventHandler(this.BtnTwoUpdate_Click);
            // 
            // BtnTwoDel
            // 
            this.BtnTwoDel.Location = new System.Drawing.Point(10, 192);
            this.BtnTwoDel.Name = "BtnTwoDel";
            this.BtnTwoDel.Size = new System.Drawing.Size(75, 23);
            this.BtnTwoDel.TabIndex = 27;
            this.BtnTwoDel.Text = "删除";
            this.BtnTwoDel.UseVisualStyleBackColor = true;
            this.BtnTwoDel.Click += new System.EventHandler(this.BtnTwoDel_Click);
            // 
            // BtnTwoDown
            // 
            this.BtnTwoDown.Location = new System.Drawing.Point(10, 142);
            this.BtnTwoDown.Name = "BtnTwoDown";
            this.BtnTwoDown.Size = new System.Drawing.Size(75, 23);
            this.BtnTwoDown.TabIndex = 26;
            this.BtnTwoDown.Text = "向下";
            this.BtnTwoDown.UseVisualStyleBackColor = true;
            this.BtnTwoDown.Click += new System.EventHandler(this.BtnTwoDown_Click);
            // 
            // BtnTwoUp
            // 
            this.BtnTwoUp.Location = new System.Drawing.Point(10, 90);
            this.BtnTwoUp.Name = "BtnTwoUp";
            this.BtnTwoUp.Size = new System.Drawing.Size(75, 23);
            this.BtnTwoUp.TabIndex = 25;
            this.BtnTwoUp.Text = "向上";
            this.BtnTwoUp.UseVisualStyleBackColor = true;
            this.BtnTwoUp.Click += new System.EventHandler(this.BtnTwoUp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnTwoOk);
            this.groupBox2.Controls.Add(this.tbxPaperTwo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbxPaperOne);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.BtnOneOK);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 378);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(563, 133);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "新建";
            // 
            // BtnTwoOk
            // 
            this.BtnTwoOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTwoOk.Location = new System.Drawing.Point(437, 73);
            this.BtnTwoOk.Name = "BtnTwoOk";
            this.BtnTwoOk.Size = new System.Drawing.Size(75, 23);
            this.BtnTwoOk.TabIndex = 11;
            this.BtnTwoOk.Text = "确定";
            this.BtnTwoOk.UseVisualStyleBackColor = true;
            this.BtnTwoOk.Click += new System.EventHandler(this.BtnTwoOk_Click);
            // 
            // tbxPaperTwo
            // 
            this.tbxPaperTwo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxPaperTwo.Location = new System.Drawing.Point(115, 74);
            this.tbxPaperTwo.Name = "tbxPaperTwo";
            this.tbxPaperTwo.Size = new System.Drawing.Size(297, 21);
            this.tbxPaperTwo.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "二级目录:";
            // 
            // tbxPaperOne
            // 
            this.tbxPaperOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxPaperOne.Location = new System.Drawing.Point(115, 38);
            this.tbxPaperOne.Name = "tbxPaperOne";
            this.tbxPaperOne.Size = new System.Drawing.Size(297, 21);
            this.tbxPaperOne.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "一级目录:";
            // 
            // BtnOneOK
            // 
            this.BtnOneOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOneOK.Location = new System.Drawing.Point(437, 38);
            this.BtnOneOK.Name = "BtnOneOK";
            this.BtnOneOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOneOK.TabIndex = 6;
            this.BtnOneOK.Text = "确定";
            this.BtnOneOK.UseVisualStyleBackColor = true;
            this.BtnOneOK.Click += new System.EventHandler(this.BtnOneOK_Click);
            // 
            // QuestionColumnsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 511);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimumSize = new System.Drawing.Size(571, 538);
            this.Name = "QuestionColumnsManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "试题栏目管理";
            this.Text = "试题栏目管理";
            this.Load += new System.EventHandler(this.QuestionColumnsManager_Load);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Cyroto.Controls.CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Button BtnTwoOk;
        private System.Windows.Forms.TextBox tbxPaperTwo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxPaperOne;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnOneOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtnTreeDown;
        private System.Windows.Forms.Button BtnTreeUp;
        private System.Windows.Forms.Button BtnOneUpdate;
        private System.Windows.Forms.Button BtnOneDel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TreeView TvwOne;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BtnTwoUpdate;
        private System.Windows.Forms.Button BtnTwoDel;
        private System.Windows.Forms.Button BtnTwoDown;
        private System.Windows.Forms.Button BtnTwoUp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox LsbTwo;
    }
}
