namespace PaperManagerSystem
{
    partial class PaperStructScore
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
            this.DgvScore = new System.Windows.Forms.DataGridView();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuesNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvScore)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvScore
            // 
            this.DgvScore.AllowUserToAddRows = false;
            this.DgvScore.AllowUserToDeleteRows = false;
            this.DgvScore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvScore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Title,
            this.QuesNum,
            this.Score});
            this.DgvScore.Location = new System.Drawing.Point(12, 12);
            this.DgvScore.Name = "DgvScore";
            this.DgvScore.RowHeadersVisible = false;
            this.DgvScore.Size = new System.Drawing.Size(410, 330);
            this.DgvScore.TabIndex = 0;
            this.DgvScore.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvScore_CellEndEdit);
            // 
            // Title
            // 
            this.Title.HeaderText = "题号";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 150;
            // 
            // QuesNum
            // 
            this.QuesNum.HeaderText = "试题编号";
            this.QuesNum.Name = "QuesNum";
            this.QuesNum.ReadOnly = true;
            this.QuesNum.Width = 150;
            // 
            // Score
            // 
            this.Score.HeaderText = "分数";
            this.Score.Name = "Score";
            this.Score.Width = 80;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 357);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "总分：";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.Location = new System.Drawing.Point(266, 352);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "确定";
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(347, 352);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "取消";
            // 
            // PaperStructScore
            // 
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(434, 387);
            this.Controls.Add(this.DgvScore);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.MinimizeBox = false;
            this.Name = "PaperStructScore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置分数";
            this.Load += new System.EventHandler(this.PaperStructScore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvScore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView DgvScore;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuesNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Score;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
    }
}
