namespace ResourceManageSystem
{
    partial class DBProperty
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "资源名称：";
            this.ResourceName = new System.Windows.Forms.TextBox();
            this.ResourceName.Location = new System.Drawing.Point(82, 12);
            this.ResourceName.Name = "ResourceName";
            this.ResourceName.Size = new System.Drawing.Size(240, 21);
            this.label2 = new System.Windows.Forms.Label();
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "关键字：";
            this.ResourceKey = new System.Windows.Forms.TextBox();
            this.ResourceKey.Location = new System.Drawing.Point(82, 39);
            this.ResourceKey.Name = "ResourceKey";
            this.ResourceKey.Size = new System.Drawing.Size(240, 21);
            this.label3 = new System.Windows.Forms.Label();
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Text = "资源类型：";
            this.ResourceType = new System.Windows.Forms.ComboBox();
            this.ResourceType.Location = new System.Drawing.Point(82, 66);
            this.ResourceType.Name = "ResourceType";
            this.ResourceType.Size = new System.Drawing.Size(240, 21);
            this.ResourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.label4 = new System.Windows.Forms.Label();
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 16);
            this.label4.Name = "label4";
            this.label4.Text = "作者：";
            this.ResourceOwner = new System.Windows.Forms.TextBox();
            this.ResourceOwner.Location = new System.Drawing.Point(412, 12);
            this.ResourceOwner.Name = "ResourceOwner";
            this.ResourceOwner.Size = new System.Drawing.Size(240, 21);
            this.label5 = new System.Windows.Forms.Label();
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(342, 43);
            this.label5.Name = "label5";
            this.label5.Text = "描述：";
            this.ResourceText = new System.Windows.Forms.TextBox();
            this.ResourceText.Location = new System.Drawing.Point(412, 39);
            this.ResourceText.Name = "ResourceText";
            this.ResourceText.Size = new System.Drawing.Size(240, 48);
            this.ResourceText.Multiline = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Enabled = false;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ResourceName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ResourceKey);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ResourceType);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ResourceOwner);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.ResourceText);
            // 
            // DBProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 125);
            this.Controls.Add(this.panel1);
            this.Name = "DBProperty";
            this.TabText = "记录属性";
            this.Text = "记录属性";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox ResourceName;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox ResourceKey;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox ResourceType;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox ResourceOwner;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox ResourceText;
        private System.Windows.Forms.Label label5;
    }
}
