namespace QuestionsManagerSystem
{
    partial class ChooseKnowledge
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
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.KnowledgeList_Spread = new FarPoint.Win.Spread.FpSpread();
            this.KnowledgeList_Sheet = new FarPoint.Win.Spread.SheetView();
            this.collapsibleSplitter1 = new Cyroto.Controls.CollapsibleSplitter();
            this.panel10 = new System.Windows.Forms.Panel();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.treeView7 = new System.Windows.Forms.TreeView();
            this.button42 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.groupBox23.SuspendLayout();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Sheet)).BeginInit();
            this.panel10.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.groupBox25);
            this.groupBox23.Controls.Add(this.collapsibleSplitter1);
            this.groupBox23.Controls.Add(this.panel10);
            this.groupBox23.Location = new System.Drawing.Point(8, 0);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(937, 560);
            this.groupBox23.TabIndex = 7;
            this.groupBox23.TabStop = false;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.KnowledgeList_Spread);
            this.groupBox25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox25.Location = new System.Drawing.Point(184, 17);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(750, 540);
            this.groupBox25.TabIndex = 5;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "知识点列表";
            // 
            // KnowledgeList_Spread
            // 
            this.KnowledgeList_Spread.AccessibleDescription = "KnowledgeList_Spread, Sheet1, Row 0, Column 0, ";
            this.KnowledgeList_Spread.CausesValidation = false;
            this.KnowledgeList_Spread.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.NoHeaders;
            this.KnowledgeList_Spread.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.KnowledgeList_Spread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KnowledgeList_Spread.EnableCrossSheetReference = false;
            this.KnowledgeList_Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.KnowledgeList_Spread.Location = new System.Drawing.Point(3, 17);
            this.KnowledgeList_Spread.MoveActiveOnFocus = false;
            this.KnowledgeList_Spread.Name = "KnowledgeList_Spread";
            this.KnowledgeList_Spread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.KnowledgeList_Spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.KnowledgeList_Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.KnowledgeList_Sheet});
            this.KnowledgeList_Spread.Size = new System.Drawing.Size(744, 520);
            this.KnowledgeList_Spread.TabIndex = 0;
            this.KnowledgeList_Spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.KnowledgeList_Spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.KnowledgeList_Spread_CellClick);
            // 
            // KnowledgeList_Sheet
            // 
            this.KnowledgeList_Sheet.Reset();
            this.KnowledgeList_Sheet.SheetName = "Sheet1";
            this.KnowledgeList_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.KnowledgeList_Sheet.ColumnCount = 5;
            this.KnowledgeList_Sheet.RowCount = 2;
            this.KnowledgeList_Sheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.KnowledgeList_Sheet.Columns.Get(0).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(1).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(2).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(3).Width = 140F;
            this.KnowledgeList_Sheet.Columns.Get(4).Width = 140F;
            this.KnowledgeList_Sheet.RestrictRows = true;
            this.KnowledgeList_Sheet.RowHeader.Visible = false;
            this.KnowledgeList_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.panel10;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(176, 17);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.TabIndex = 4;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = Cyroto.Controls.VisualStyles.Win9x;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.groupBox24);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(3, 17);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(173, 540);
            this.panel10.TabIndex = 3;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.treeView7);
            this.groupBox24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox24.Location = new System.Drawing.Point(0, 0);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(173, 540);
            this.groupBox24.TabIndex = 0;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "栏目列表";
            // 
            // treeView7
            // 
            this.treeView7.CheckBoxes = true;
            this.treeView7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView7.Font = new System.Drawing.Font("宋体", 10F);
            this.treeView7.Location = new System.Drawing.Point(3, 17);
            this.treeView7.Name = "treeView7";
            this.treeView7.ShowLines = false;
            this.treeView7.ShowRootLines = false;
            this.treeView7.Size = new System.Drawing.Size(167, 520);
            this.treeView7.TabIndex = 3;
            this.treeView7.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView7_AfterCheck);
            // 
            // button42
            // 
            this.button42.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button42.Location = new System.Drawing.Point(871, 565);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(75, 23);
            this.button42.TabIndex = 9;
            this.button42.Text = "取消";
            this.button42.UseVisualStyleBackColor = true;
            // 
            // button41
            // 
            this.button41.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button41.Location = new System.Drawing.Point(789, 565);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(75, 23);
            this.button41.TabIndex = 8;
            this.button41.Text = "确定";
            this.button41.UseVisualStyleBackColor = true;
            // 
            // ChooseKnowledge
            // 
            this.AcceptButton = this.button41;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button42;
            this.ClientSize = new System.Drawing.Size(955, 592);
            this.Controls.Add(this.button42);
            this.Controls.Add(this.button41);
            this.Controls.Add(this.groupBox23);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ChooseKnowledge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择知识点";
            this.Load += new System.EventHandler(this.ChooseKnowledge_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseKnowledge_FormClosing);
            this.groupBox23.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Sheet)).EndInit();
            this.panel10.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.Button button41;
        private Cyroto.Controls.CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.GroupBox groupBox25;
        private FarPoint.Win.Spread.FpSpread KnowledgeList_Spread;
        private FarPoint.Win.Spread.SheetView KnowledgeList_Sheet;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.TreeView treeView7;
        private System.Windows.Forms.Panel panel10;
    }
}
