/*
 * Collects a Word file, a paper name and a column, then stores them as a new paper record. Browse
 * fills in the path and suggests a name taken from the file name. The column button reads the
 * choice from PaperSelectBar's static members into paperBar, which is the state shared with the OK
 * handler. OK checks its inputs in a fixed order (file and name, then column, then a free name),
 * then builds a SavePaper and passes it to SavePaper.DBpaper.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystem
{
    /// <summary>
    /// 导入试卷：把一份 Word 试卷连同它的正文存入所选的试卷栏目
    /// </summary>
    public partial class ImportPaper : Form
    {
        /// <summary>
        /// Null until a column is chosen; OK refuses to import while it is still null.
        /// </summary>
        private string paperBar = null;

        public ImportPaper()
        {
            InitializeComponent();
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbxFile.Text = openFileDialog1.FileName;
                // For example, C:\exams\math.doc suggests "math", which the user may still edit.
                tbxPaperName.Text = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
            }
        }

        private void BtnBar_Click(object sender, EventArgs e)
        {
            PaperSelectBar bar = new PaperSelectBar();
            if (bar.ShowDialog() == DialogResult.OK)
            {
                // The choice is read from PaperSelectBar's static members after an OK close, not
                // from the dialog instance.
                paperBar = PaperSelectBar.CurrInfo;
                tbxBar.Text = PaperSelectBar.selectNode.Text;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so a name of only spaces counts as empty; the path comes only
            // from the dialog.
            if (tbxFile.Text == "" || tbxPaperName.Text.Trim() == "")
            {
                MessageBox.Show("请选择要导入的试卷！");
                return;
            }
            if (paperBar == null)
            {
                MessageBox.Show("请选择试卷所属栏目！");
                return;
            }
            // A false result is treated as the name already being taken.
            if (!SavePaper.CheckPaperRename(tbxPaperName.Text.Trim()))
            {
                MessageBox.Show("试卷名称已存在！");
                return;
            }
            SavePaper SP = new SavePaper();
            SP.PaperName = tbxPaperName.Text.Trim();
            SP.PaperFileName = tbxFile.Text;
            SP.PaperBar = paperBar;
            SP.PaperContent = SavePaper.GetPaperContent(tbxFile.Text);
            if (SavePaper.DBpaper(SP))
            {
                MessageBox.Show("试卷导入成功！");
                // OK lets the opener tell a finished import apart from Cancel, which only closes
                // the form.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("试卷导入失败！");
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
