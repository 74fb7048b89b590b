/*
 * Reads the search criteria from three text boxes and two optional date pickers, then passes them
 * to the assigned paper view when the search button is clicked.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;

namespace PaperManagerSystem
{
    /// <summary>
    /// 试卷搜索：按试卷名称、关键字（试卷正文）、创建人和创建日期查找，结果列在试卷视图中
    /// </summary>
    public partial class PaperSearch : DockContent
    {
        /// <summary>
        /// Must be set before a search is run, because BtnSearch_Click calls it directly.
        /// </summary>
        private PaperView _View;

        public PaperSearch()
        {
            InitializeComponent();
        }

        public PaperView View
        {
            get { return _View; }
            set { _View = value; }
        }

        /// <summary>
        /// 日期只在勾选时参与查找
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // An unchecked picker sends an empty string instead of a date. A checked one sends its
            // value as a year-month-day string in yyyy-MM-dd form.
            string start = dtpStart.Checked ? dtpStart.Value.ToString("yyyy-MM-dd") : "";
            string end = dtpEnd.Checked ? dtpEnd.Value.ToString("yyyy-MM-dd") : "";
            View.RefreshView(tbxPaperName.Text, tbxKeyWords.Text, tbxFounder.Text, start, end);
        }
    }
}
