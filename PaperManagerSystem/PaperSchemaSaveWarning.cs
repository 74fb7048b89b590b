/*
 * Prompt shown when a scheme name is already taken. Cover closes with OK through its designer
 * DialogResult, and Cancel closes with Cancel. Save As closes with Yes only after the new name
 * passes both checks. The caller then reads the name from PaperSchemaName.
 */
using System;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    /// <summary>
    /// 同名组卷方案已存在：覆盖（OK），或以 PaperSchemaName 为新名称另存（Yes）。
    /// </summary>
    public partial class PaperSchemaSaveWarning : Form
    {
        public PaperSchemaSaveWarning()
        {
            InitializeComponent();
        }

        public string PaperSchemaName
        {
            get { return tbxNewName.Text; }
            set { tbxNewName.Text = value; }
        }

        private void BtnSaveAs_Click(object sender, EventArgs e)
        {
            // The text is not trimmed, so a name of only spaces passes this check.
            if (tbxNewName.Text == "")
            {
                MessageBox.Show("请输入新的方案名称！");
                return;
            }
            if (!PaperScheme.CheckPaperschema(tbxNewName.Text))
            {
                MessageBox.Show("该方案名称已存在，请重新输入！");
                return;
            }
            // Yes closes a modal form and tells "save as new" apart from Cover's OK.
            DialogResult = DialogResult.Yes;
        }
    }
}
