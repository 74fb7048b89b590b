namespace Common
{
    partial class DictionryForm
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
            this.tViewDictionaryItems = new System.Windows.Forms.TreeView();
            this.BtnAddType = new System.Windows.Forms.Button();
            this.BtnModifyType = new System.Windows.Forms.Button();
            this.BtnDeteleType = new System.Windows.Forms.Button();
            this.LsbDictionaryType = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.BtnDeleteItem = new System.Windows.Forms.Button();
            this.BtnModifyItem = new System.Windows.Forms.Button();
            this.BtnAddItem = new System.Windows.Forms.Button();
            this.tBoxDictionaryType = new System.Windows.Forms.TextBox();
            this.tBoxDictionaryItems = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tViewDictionaryItems
            // 
            this.tViewDictionaryItems.FullRowSelect = true;
            this.tViewDictionaryItems.HideSelection = false;
            this.tViewDictionaryItems.Location = new System.Drawing.Point(10, 16);
            this.tViewDictionaryItems.Name = "tViewDictionaryItems";
            this.tViewDictionaryItems.Size = new System.Drawing.Size(250, 292);
            this.tViewDictionaryItems.TabIndex = 0;
            this.tViewDictionaryItems.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tViewDictionaryItems_NodeMouseClick);
            // 
            // BtnAddType
            // 
            this.BtnAddType.Location = new System.Drawing.Point(13, 365);
            this.BtnAddType.Name = "BtnAddType";
            this.BtnAddType.Size = new System.Drawing.Size(75, 23);
            this.BtnAddType.TabIndex = 1;
            this.BtnAddType.Text = "增加";
            this.BtnAddType.UseVisualStyleBackColor = true;
            this.BtnAddType.Click += new System.EventHandler(this.BtnAddType_Click);
            // 
            // BtnModifyType
            // 
            this.BtnModifyType.Location = new System.Drawing.Point(94, 365);
            this.BtnModifyType.Name = "BtnModifyType";
            this.BtnModifyType.Size = new System.Drawing.Size(75, 23);
            this.BtnModifyType.TabIndex = 2;
            this.BtnModifyType.Text = "修改";
            this.BtnModifyType.UseVisualStyleBackColor = true;
            this.BtnModifyType.Click += new System.EventHandler(this.BtnModifyType_Click);
            // 
            // BtnDeteleType
            // 
            this.BtnDeteleType.Location = new System.Drawing.Point(175, 365);
            this.BtnDeteleType.Name = "BtnDeteleType";
            this.BtnDeteleType.Size = new System.Drawing.Size(75, 23);
            this.BtnDeteleType.TabIndex = 3;
            this.BtnDeteleType.Text = "删除";
            this.BtnDeteleType.UseVisualStyleBackColor = true;
            this.BtnDeteleType.Click += new System.EventHandler(this.BtnDeteleType_Click);
            // 
            // LsbDictionaryType
            // 
            this.LsbDictionaryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LsbDictionaryType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LsbDictionaryType.FormattingEnabled = true;
            this.LsbDictionaryType.ItemHeight = 12;
            this.LsbDictionaryType.Location = new System.Drawing.Point(3, 17);
            this.LsbDictionaryType.Name = "LsbDictionaryType";
            this.LsbDictionaryType.Size = new System.Drawing.Size(236, 352);
            this.LsbDictionaryType.TabIndex = 4;
            this.LsbDictionaryType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LsbDictionaryType_DrawItem);
            this.LsbDictionaryType.SelectedIndexChanged += new System.EventHandler(this.LsbDictionaryType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LsbDictionaryType);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 314);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "类型设置";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.tViewDictionaryItems);
            this.groupBox2.Location = new System.Drawing.Point(270, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(298, 314);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "属性项";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.button2.Location = new System.Drawing.Point(266, 174);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(23, 119);
            this.button2.TabIndex = 2;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.button1.Location = new System.Drawing.Point(266, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 119);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // BtnDeleteItem
            // 
            this.BtnDeleteItem.Location = new System.Drawing.Point(484, 365);
            this.BtnDeleteItem.Name = "BtnDeleteItem";
            this.BtnDeleteItem.Size = new System.Drawing.Size(75, 23);
            this.BtnDeleteItem.TabIndex = 10;
            this.BtnDeleteItem.Text = "删除";
            this.BtnDeleteItem.UseVisualStyleBackColor = true;
            this.BtnDeleteItem.Click += new System.EventHandler(this.BtnDeleteItem_Click);
            // 
            // BtnModifyItem
            // 
            this.BtnModifyItem.Location = new System.Drawing.Point(383, 365);
            this.BtnModifyItem.Name = "BtnModifyItem";
            this.BtnModifyItem.Size = new System.Drawing.Size(75, 23);
            this.BtnModifyItem.TabIndex = 9;
            this.BtnModifyItem.Text = "修改";
            this.BtnModifyItem.UseVisualStyleBackColor = true;
            this.BtnModifyItem.Click += new System.EventHandler(this.BtnModifyItem_Click);
            // 
            // BtnAddItem
            // 
            this.BtnAddItem.Location = new System.Drawing.Point(280, 365);
            this.BtnAddItem.Name = "BtnAddItem";
            this.BtnAddItem.Size = new System.Drawing.Size(75, 23);
            this.BtnAddItem.TabIndex = 8;
            this.BtnAddItem.Text = "增加";
            this.BtnAddItem.UseVisualStyleBackColor = true;
            this.BtnAddItem.Click += new System.EventHandler(this.BtnAddItem_Click);
            // 
            // tBoxDictionaryType
            // 
            this.tBoxDictionaryType.Location = new System.Drawing.Point(17, 335);
            this.tBoxDictionaryType.Name = "tBoxDictionaryType";
            this.tBoxDictionaryType.Size = new System.Drawing.Size(229, 21);
            this.tBoxDictionaryType.TabIndex = 11;
            // 
            // tBoxDictionaryItems
            // 
            this.tBoxDictionaryItems.Location = new System.Drawing.Point(270, 335);
            this.tBoxDictionaryItems.MaxLength = 20;
            this.tBoxDictionaryItems.Name = "tBoxDictionaryItems";
            this.tBoxDictionaryItems.Size = new System.Drawing.Size(298, 21);
            this.tBoxDictionaryItems.TabIndex = 12;
            // 
            // DictionryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 405);
            this.Controls.Add(this.tBoxDictionaryItems);
            this.Controls.Add(this.BtnDeleteItem);
            this.Controls.Add(this.BtnModifyItem);
            this.Controls.Add(this.BtnAddItem);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BtnDeteleType);
            this.Controls.Add(this.BtnModifyType);
            this.Controls.Add(this.BtnAddType);
            this.Controls.Add(this.tBoxDictionaryType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DictionryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "字典";
            this.Load += new System.EventHandler(this.DictionryForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView tViewDictionaryItems;
        private System.Windows.Forms.Button BtnAddType;
        private System.Windows.Forms.Button BtnModifyType;
        private System.Windows.Forms.Button BtnDeteleType;
        private System.Windows.Forms.ListBox LsbDictionaryType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BtnDeleteItem;
        private System.Windows.Forms.Button BtnModifyItem;
        private System.Windows.Forms.Button BtnAddItem;
        private System.Windows.Forms.TextBox tBoxDictionaryType;
        private System.Windows.Forms.TextBox tBoxDictionaryItems;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
    }
}
