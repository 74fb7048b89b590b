/*
 * Shows a modal dialog that works like a message box and can close itself after a number of
 * seconds. Every ShowDialog overload fills in its defaults and passes on to the five-argument one.
 * That one sets the caption, text and icon, builds the buttons into the bottom panel, and starts
 * the close timer when asked. Only then does it block in the form's own ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyroto.Client.BizUIS.Classes
{
    /// <summary>
    /// 消息框，可在给定的秒数后自动关闭
    /// </summary>
    public partial class TimeForm : Form
    {
        public TimeForm()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(string text)
        {
            return ShowDialog("提示", text, MessageBoxButtons.OK, MessageBoxIcon.None, 0);
        }

        public DialogResult ShowDialog(string text, int maxTimeShow)
        {
            return ShowDialog("提示", text, MessageBoxButtons.OK, MessageBoxIcon.None, maxTimeShow);
        }

        public DialogResult ShowDialog(string caption, string text)
        {
            return ShowDialog(caption, text, MessageBoxButtons.OK, MessageBoxIcon.None, 0);
        }

        public DialogResult ShowDialog(string caption, string text, int maxTimeShow)
        {
            return ShowDialog(caption, text, MessageBoxButtons.OK, MessageBoxIcon.None, maxTimeShow);
        }

        public DialogResult ShowDialog(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowDialog(caption, text, buttons, icon, 0);
        }

        /// <summary>
        /// maxTimeShow 为显示的秒数，0 表示不自动关闭
        /// </summary>
        public DialogResult ShowDialog(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, int maxTimeShow)
        {
            Text = caption;
            labelText.Text = text;
            // Only the question, warning and information icons are drawn; any other icon value
            // leaves the picture box empty.
            if (icon == MessageBoxIcon.Question) pictureIcon.Image = SystemIcons.Question.ToBitmap();
            if (icon == MessageBoxIcon.Warning) pictureIcon.Image = SystemIcons.Warning.ToBitmap();
            if (icon == MessageBoxIcon.Information) pictureIcon.Image = SystemIcons.Information.ToBitmap();
            // The button panel flows right to left, so the first button added sits rightmost: for
            // YesNoCancel the row reads 是, 否, 取消 from left to right. Button sets other than these
            // four add no button at all.
            if (buttons == MessageBoxButtons.YesNoCancel || buttons == MessageBoxButtons.OKCancel)
                AddButton("取消", DialogResult.Cancel);
            if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel)
            {
                AddButton("否", DialogResult.No);
                AddButton("是", DialogResult.Yes);
            }
            if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel)
                AddButton("确定", DialogResult.OK);
            if (maxTimeShow > 0)
            {
                // Seconds become milliseconds, e.g. 5 gives an interval of 5000.
                timerClose.Interval = maxTimeShow * 1000;
                timerClose.Start();
            }
            return ShowDialog();
        }

        private void AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            panelButtons.Controls.Add(button);
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once. Close ends the modal loop, and with
            // no button clicked the waiting ShowDialog returns DialogResult.Cancel.
            timerClose.Stop();
            Close();
        }
    }
}
