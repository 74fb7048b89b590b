/*
 * Dialog that saves an already built SavePaper under a name and column chosen here. The name
 * starts as the paper's own name. The column comes from PaperSelectBar's static state. Save
 * checks, in order, that the name is not blank, that a column is chosen and that the name is free,
 * then writes through SavePaper.DBpaper.
 */
using System;
using System.Windows.Forms;

namespace PaperManagerSystem
{
    /// <summary>
    /// 保存试卷：在 PaperSelectBar 中选栏目，检查试卷名称未被占用，再由 SavePaper 存入数据库。
    /// </summary>
    public partial class PaperSaveDataBase : Form
    {
        /// <summary>
        /// Owned by the caller; its name and column are overwritten before the save, even when the
        /// save then fails.
        /// </summary>
        SavePaper paper;
        string paperBar;

        public PaperSaveDataBase(SavePaper paper)
        {
            InitializeComponent();
            this.paper = paper;
            tbxPaperName.Text = paper.PaperName;
        }

        private void BtnSelectBar_Click(object sender, EventArgs e)
        {
            // Clearing the static first means a picker closed without a choice leaves CurrInfo
            // null. That keeps the earlier choice and keeps any stale value out. The dialog's own
            // result is not checked; a non-null CurrInfo is the signal.
            PaperSelectBar.CurrInfo = null;
            PaperSelectBar Frm = new PaperSelectBar();
            Frm.ShowDialog();
            if (PaperSelectBar.CurrInfo != null)
            {
                paperBar = PaperSelectBar.CurrInfo;
                tbxPaperBar.Text = PaperSelectBar.selectNode.Text;
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (tbxPaperName.Text.Trim() == "")
            {
                MessageBox.Show("请输入试卷名称！");
                return;
            }
            if (paperBar == null)
            {
                MessageBox.Show("请选择栏目！");
                return;
            }
            if (!SavePaper.CheckPaperRename(tbxPaperName.Text.Trim()))
            {
                MessageBox.Show("试卷名称已存在，请重新输入！");
                return;
            }
            paper.PaperName = tbxPaperName.Text.Trim();
            paper.PaperBar = paperBar;
            if (SavePaper.DBpaper(paper))
            {
                MessageBox.Show("试卷保存成功！");
                // When the form is shown with ShowDialog, this closes it; after a failure it stays
                // open so the user can try again.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("试卷保存失败！");
            }
        }
    }
}
