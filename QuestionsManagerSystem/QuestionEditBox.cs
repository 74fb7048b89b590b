using System;
using System.Windows.Forms;
using Common;

namespace QuestionsManagerSystem
{
    /// <summary>
    /// 试题编辑框：RTF 文本，工具栏的“特殊字符”从 CharForm 插入字符
    /// </summary>
    public class QuestionEditBox : Panel
    {
        private ToolStrip toolStrip = new ToolStrip();
        private ToolStripButton btnChar = new ToolStripButton("特殊字符");
        private RichTextBox richText = new RichTextBox();

        public QuestionEditBox()
        {
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.RenderMode = ToolStripRenderMode.System;
            toolStrip.Items.Add(btnChar);
            btnChar.Click += new EventHandler(btnChar_Click);
            richText.Dock = DockStyle.Fill;
            // Under Mono a click after a dialog has closed does not give the box the keys by itself.
            richText.MouseDown += delegate { richText.Focus(); };
            Controls.Add(richText);
            Controls.Add(toolStrip);
        }

        public string Rtf
        {
            get
            {
                // Mono writes a character above 127 as \' and its hex code, which no reader takes
                // back; each one becomes \uN? here, in the order of the text.
                string rtf = richText.Rtf;
                int at = 0;
                foreach (char c in richText.Text)
                {
                    if (c < 128) continue;
                    string code = "\\'" + ((int)c).ToString("X");
                    at = rtf.IndexOf(code, at);
                    if (at < 0) break;
                    string u = "\\u" + (short)c + "?";
                    rtf = rtf.Remove(at, code.Length).Insert(at, u);
                    at += u.Length;
                }
                return rtf;
            }
            set { richText.Rtf = value; }
        }

        /// <summary>
        /// 纯文本
        /// </summary>
        public string Texts
        {
            get { return richText.Text; }
        }

        private void btnChar_Click(object sender, EventArgs e)
        {
            CharForm frm = new CharForm();
            frm.SpecialCharExcute += new SpecialCharAction(frm_SpecialCharExcute);
            frm.ShowDialog(this);
        }

        private void frm_SpecialCharExcute(object sender, SpecialCharActionArgs e)
        {
            if (e.Selecteditem != null)
            {
                richText.SelectedText = e.SpecialString;
            }
        }
    }
}
