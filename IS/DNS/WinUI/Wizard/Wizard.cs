/*
 * A wizard control that shows one page at a time. Pages listed in Pages and also added as child
 * controls are hidden as they arrive, and the first is shown on load. Back and Next raise the
 * current page's close event, whose handler may choose the page to show. ShowPage keeps the single
 * visible page and the button states in step. Finish and Cancel set the hosting form's
 * DialogResult and close it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IS.DNS.WinUI.Wizard
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>
    /// Page 为将要显示的页；处理程序可改为别的页，改为当前页则不动。
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        WizardPage page;
        public PageEventArgs(WizardPage page) { this.page = page; }
        public WizardPage Page { get { return page; } set { page = value; } }
    }

    /// <summary>向导的一页。</summary>
    public class WizardPage : Panel
    {
        bool isFinishPage;
        public bool IsFinishPage { get { return isFinishPage; } set { isFinishPage = value; } }

        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;

        internal void OnCloseFromNext(PageEventArgs e) { if (CloseFromNext != null) CloseFromNext(this, e); }
        internal void OnCloseFromBack(PageEventArgs e) { if (CloseFromBack != null) CloseFromBack(this, e); }
    }

    /// <summary>
    /// 向导：一次显示一页，底部是 上一步/下一步/完成/取消 按钮栏。
    /// </summary>
    public class Wizard : UserControl
    {
        readonly List<WizardPage> pages = new List<WizardPage>();
        readonly Panel bar = new Panel();
        readonly Button btnBack = new Button();
        readonly Button btnNext = new Button();
        readonly Button btnFinish = new Button();
        readonly Button btnCancel = new Button();
        /// <summary>
        /// Stays -1 until OnLoad shows a page. While it is -1, Go does nothing and CurrentPage is
        /// null, so every page added before load is hidden.
        /// </summary>
        int current = -1;

        public Wizard()
        {
            bar.Dock = DockStyle.Bottom;
            bar.Height = 48;
            Button[] buttons = { btnBack, btnNext, btnFinish, btnCancel };
            string[] texts = { "< 上一步", "下一步 >", "完成", "取消" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(80, 25);
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                bar.Controls.Add(buttons[i]);
            }
            bar.Resize += delegate { LayoutBar(); };
            btnBack.Click += delegate { Go(-1); };
            btnNext.Click += delegate { Go(1); };
            btnFinish.Click += delegate { CloseForm(DialogResult.OK); };
            btnCancel.Click += delegate { CloseForm(DialogResult.Cancel); };
            Controls.Add(bar);
        }

        public List<WizardPage> Pages { get { return pages; } }

        void LayoutBar()
        {
            int x = bar.Width - 12;
            foreach (Button b in new Button[] { btnCancel, btnFinish, btnNext, btnBack })
            {
                // Buttons are placed right to left from a 12-pixel margin with 6-pixel gaps; for
                // example, a 400-pixel bar puts Cancel at x=302, Finish at 216, Next at 130 and
                // Back at 44.
                x -= b.Width + 6;
                b.Location = new Point(x, 12);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // 按钮栏先停靠，页面填满其余部分
            bar.SendToBack();
            // Hides every added page except the one being shown, so pages start hidden until
            // ShowPage picks them.
            if (e.Control is WizardPage && e.Control != CurrentPage) e.Control.Visible = false;
        }

        WizardPage CurrentPage { get { return current >= 0 && current < pages.Count ? pages[current] : null; } }

        protected override void OnLoad(EventArgs e)
        {
            if (pages.Count > 0) ShowPage(0);
            base.OnLoad(e);
        }

        void ShowPage(int index)
        {
            current = index;
            foreach (WizardPage page in pages) page.Visible = page == pages[index];
            pages[index].BringToFront();
            btnBack.Enabled = index > 0;
            // The last page, or one marked IsFinishPage, disables Next and enables Finish; for
            // example, with three pages and index 1 marked, index 1 gives Back on, Next off and
            // Finish on.
            btnNext.Enabled = index < pages.Count - 1 && !pages[index].IsFinishPage;
            btnFinish.Enabled = index == pages.Count - 1 || pages[index].IsFinishPage;
        }

        void Go(int step)
        {
            int target = current + step;
            // Nothing happens if no page is shown yet or the step runs past either end.
            if (current < 0 || target < 0 || target >= pages.Count) return;
            PageEventArgs e = new PageEventArgs(pages[target]);
            if (step > 0) pages[current].OnCloseFromNext(e);
            else pages[current].OnCloseFromBack(e);
            // A handler may replace e.Page. A page not in Pages gives -1, and the current page
            // leaves the wizard where it is. For example, at index 1 of three pages, Next offers
            // index 2, and a handler that sets pages[0] sends the wizard back to the first page.
            int index = pages.IndexOf(e.Page);
            if (index >= 0 && index != current) ShowPage(index);
        }

        void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            // Outside a form, Finish and Cancel do nothing.
            if (form == null) return;
            form.DialogResult = result;
            form.Close();
        }
    }
}
