using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷属性设置: the paper types of the dictionary (module bit 1).
    /// </summary>
    public class PaperProperty : Common.DictionryForm
    {
        private IContainer components = null;

        /// <summary>
        /// Designer-generated layout is the only setup.
        /// </summary>
        public PaperProperty()
        {
            InitializeComponent();
        }

        private void PaperProperty_Load(object sender, EventArgs e)
        {
            LoadDictionaryType("1");
        }

        /// <summary>
        /// A code is in use while a paper's COL_NRM_TYPE starts with it.
        /// </summary>
        public override bool IsReference(string DicCode)
        {
            return IsTypeUsedIn("BIZ_NRM_PAPER", DicCode);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PaperProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 405);
            this.Name = "PaperProperty";
            this.Text = "试卷属性设置";
            this.Load += new System.EventHandler(this.PaperProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
