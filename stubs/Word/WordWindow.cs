// Stand-in for Microsoft Word's document window (behind Microsoft.Office.Interop.Word): shows a
// document's text; the caret and what is marked there are the document's Selection. Closing the
// window closes the document as Word does.
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Shows a document's positions in a read-only box, so unlike Word nothing can be typed; caret
    /// moves set the document's Selection, and Reload queues one redraw at a time that shows cell
    /// ends as tabs and row ends as line breaks, not a table grid.
    /// </summary>
    internal class WordWindow : Form
    {
        readonly DocumentClass document;
        readonly RichTextBox box = new RichTextBox();
        bool updating, pending;

        public WordWindow(DocumentClass document)
        {
            this.document = document;
            Text = document.FullNameOrTitle();
            StartPosition = FormStartPosition.Manual;
            Location = new System.Drawing.Point(560, 0);
            Width = 700;
            Height = 600;
            box.Dock = DockStyle.Fill;
            box.ReadOnly = true;
            box.HideSelection = false;
            box.Font = new System.Drawing.Font("宋体", 10.5f);
            Controls.Add(box);
            box.SelectionChanged += delegate
            {
                if (updating) return;
                Selection sel = document.selection;
                sel.s = Math.Min(box.SelectionStart, document.doc.Length);
                sel.e = Math.Min(box.SelectionStart + box.SelectionLength, document.doc.Length);
                sel.shape = null;
            };
            box.DoubleClick += delegate { document.app.OnDoubleClick(document.selection); };
            Activated += delegate { document.app.OnActivate(document); };
            FormClosed += delegate
            {
                if (!document.IsShown) return;
                object missing = Missing.Value;
                document.Close(ref missing, ref missing, ref missing);
            };
            Show();
        }

        /// <summary>Shows the text again once the caller is done changing it.</summary>
        public void Reload()
        {
            if (pending || !IsHandleCreated) return;
            pending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                pending = false;
                if (IsDisposed) return;
                StringBuilder sb = new StringBuilder();
                foreach (Ch c in document.doc.Chars)
                    sb.Append(c.Tbl == 2 ? '\t' : c.Tbl == 3 || c.C == '\r' || c.C == '\v' ? '\n' : c.C < ' ' && c.C != '\t' ? '□' : c.C);
                updating = true;
                if (box.Text != sb.ToString()) box.Text = sb.ToString();
                box.Select(document.selection.s, document.selection.e - document.selection.s);
                updating = false;
            });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Reload();
        }
    }
}
