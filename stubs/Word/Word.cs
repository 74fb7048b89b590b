// Stand-in for Microsoft.Office.Interop.Word and Microsoft.Office.Core: the types, members and
// enum values the project calls, over the document store in Doc.cs. Files are read and written as
// RTF (Rtf.cs); Cut and Copy put RTF and text on the WinForms clipboard; Visible shows the
// document in a window (WordWindow.cs) whose caret is the Selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Core
{
    public enum MsoShapeType { msoPicture = 13 }
}

namespace Microsoft.Office.Interop.Word
{
    public enum WdColor { wdColorBlack = 0, wdColorRed = 255 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1 }
    public enum WdBaselineAlignment { wdBaselineAlignFarEast50 = 3 }
    public enum WdLineStyle { wdLineStyleSingle = 1 }
    public enum WdSaveOptions { wdPromptToSaveChanges = -2, wdSaveChanges = -1 }
    public enum WdSaveFormat { wdFormatDocument = 0 }
    public enum WdReplace { wdReplaceAll = 2 }
    public enum WdTableFieldSeparator { wdSeparateByTabs = 1 }

    public delegate void ApplicationEvents4_WindowActivateEventHandler(Document Doc, Window Wn);
    public delegate void ApplicationEvents4_WindowBeforeDoubleClickEventHandler(Selection Sel, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

    public interface Application
    {
        Application Application { get; }
        Documents Documents { get; }
        Selection Selection { get; }
        Document ActiveDocument { get; }
        bool Visible { get; set; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        event ApplicationEvents4_WindowBeforeDoubleClickEventHandler WindowBeforeDoubleClick;
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
    }

    public class ApplicationClass : Application
    {
        readonly Documents documents;
        bool visible;
        internal DocumentClass active;

        public ApplicationClass() { documents = new Documents(this); }

        public Application Application { get { return this; } }
        public Documents Documents { get { return documents; } }
        public Selection Selection { get { return ActiveOrFail().selection; } }
        public Document ActiveDocument { get { return ActiveOrFail(); } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; foreach (DocumentClass d in documents.list) d.Show(value); }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        public event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        public event ApplicationEvents4_WindowBeforeDoubleClickEventHandler WindowBeforeDoubleClick;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;

        DocumentClass ActiveOrFail()
        {
            // With no open document this stub throws InvalidOperationException, unlike Word, where
            // ActiveDocument and Selection fail through interop with a COMException.
            if (active == null) throw new InvalidOperationException("没有打开的文档。");
            return active;
        }

        internal void OnActivate(DocumentClass d)
        {
            active = d;
            if (WindowActivate != null) WindowActivate(d, d.ActiveWindow);
        }

        internal bool OnDoubleClick(Selection s)
        {
            bool cancel = false;
            if (WindowBeforeDoubleClick != null) WindowBeforeDoubleClick(s, ref cancel);
            return cancel;
        }

        internal bool OnBeforeClose(DocumentClass d)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null) DocumentBeforeClose(d, ref cancel);
            return cancel;
        }

        /// <summary>
        /// DocumentBeforeSave handlers always get SaveAsUI as false here, and any value a handler
        /// sets is ignored, unlike Word, where SaveAsUI is true when the Save As dialog will be
        /// shown and setting it to true shows that dialog.
        /// </summary>
        internal bool OnBeforeSave(DocumentClass d)
        {
            bool saveAsUi = false, cancel = false;
            if (DocumentBeforeSave != null) DocumentBeforeSave(d, ref saveAsUi, ref cancel);
            return cancel;
        }
    }

    public class Documents
    {
        readonly ApplicationClass app;
        internal readonly List<DocumentClass> list = new List<DocumentClass>();

        internal Documents(ApplicationClass app) { this.app = app; }

        public int Count { get { return list.Count; } }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            DocumentClass d = new DocumentClass(app, null);
            d.Load(Template is string ? (string)Template : null);
            return Opened(d);
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = Path.GetFullPath(FileName.ToString());
            DocumentClass d = new DocumentClass(app, path);
            d.Load(path);
            return Opened(d);
        }

        Document Opened(DocumentClass d)
        {
            list.Add(d);
            app.active = d;
            if (app.Visible) d.Show(true);
            return d;
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (DocumentClass d in list.ToArray()) d.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        internal void Remove(DocumentClass d)
        {
            list.Remove(d);
            if (app.active == d) app.active = list.Count > 0 ? list[list.Count - 1] : null;
        }
    }

    public interface _Document
    {
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Document : _Document
    {
        Range Content { get; }
        Sentences Sentences { get; }
        Tables Tables { get; }
        Hyperlinks Hyperlinks { get; }
        Lists Lists { get; }
        Shapes Shapes { get; }
        Window ActiveWindow { get; }
        bool Saved { get; set; }
        Range Range(ref object Start, ref object End);
        void Select();
        void Activate();
        void Save();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
    }

    public class DocumentClass : Document
    {
        internal readonly ApplicationClass app;
        internal readonly Doc doc = new Doc();
        internal readonly Selection selection;
        readonly Window window = new Window();
        string path;
        WordWindow shown;
        int savedVersion;

        internal DocumentClass(ApplicationClass app, string path)
        {
            this.app = app;
            this.path = path;
            selection = new Selection(this);
        }

        internal void Load(string file)
        {
            List<Ch> chars = new List<Ch>();
            if (file != null)
            {
                string text = File.ReadAllText(file, Encoding.GetEncoding(28591));
                if (text.StartsWith("{\\rtf")) chars = Rtf.Read(text, doc.Links, ref doc.NextLink);
                else foreach (char c in File.ReadAllText(file).Replace("\r\n", "\r").Replace('\n', '\r')) chars.Add(Doc.Plain(c));
            }
            doc.Replace(0, doc.Length, chars);
            selection.SetRange(0, 0);
            savedVersion = doc.Version;
        }

        internal void Show(bool on)
        {
            if (on && shown == null) shown = new WordWindow(this);
            if (shown != null) shown.Visible = on;
        }

        public Range Content { get { return new Range(this, 0, doc.Length); } }
        public Sentences Sentences { get { return new Sentences(this); } }
        public Tables Tables { get { return new Tables(this); } }
        public Hyperlinks Hyperlinks { get { return new Hyperlinks(this); } }
        public Lists Lists { get { return new Lists(this); } }
        public Shapes Shapes { get { return new Shapes(this); } }
        public Window ActiveWindow { get { return window; } }

        public bool Saved
        {
            get { return savedVersion == doc.Version; }
            set { savedVersion = value ? doc.Version : -1; }
        }

        public Range Range(ref object Start, ref object End)
        {
            int s = Start == null || Start is Missing ? 0 : Convert.ToInt32(Start);
            int e = End == null || End is Missing ? doc.Length : Convert.ToInt32(End);
            if (s < 0 || e < 0) throw new ArgumentOutOfRangeException("Start", "值超出范围。");
            return new Range(this, s, e);
        }

        public void Select() { Content.Select(); }

        public void Activate() { app.OnActivate(this); }

        public void Save()
        {
            // A document that has no file path yet returns here without writing anything, unlike
            // Word, which shows the Save As dialog for such a document; every save writes RTF
            // whatever format was asked for.
            if (path == null || app.OnBeforeSave(this)) return;
            File.WriteAllText(path, Rtf.Write(doc, 0, doc.Length), Encoding.ASCII);
            Saved = true;
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and every argument other than FileName are ignored, so the file is always
            // written as RTF, unlike Word, which writes the requested format, such as the binary
            // document format for wdFormatDocument.
            if (!(FileName == null || FileName is Missing)) path = Path.GetFullPath(FileName.ToString());
            Save();
        }

        /// <summary>Missing or wdPromptToSaveChanges asks as Word does; the answer here is to
        /// save a changed document that has a file.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (app.OnBeforeClose(this)) return;
            int save = SaveChanges == null || SaveChanges is Missing ? -2 : SaveChanges is bool ? ((bool)SaveChanges ? -1 : 0) : Convert.ToInt32(SaveChanges);
            if (save == -1 || save == -2 && !Saved) Save();
            app.Documents.Remove(this);
            if (shown != null) { WordWindow w = shown; shown = null; if (!w.IsDisposed && !w.Disposing) w.Dispose(); }
        }

        internal string FullNameOrTitle() { return path == null ? "文档" : Path.GetFileName(path); }

        internal bool IsShown { get { return shown != null; } }

        internal void Changed()
        {
            if (shown != null) shown.Reload();
        }
    }

    /// <summary>
    /// Window has no members in this stub; ActiveWindow gives the same empty object for the life of
    /// the document.
    /// </summary>
    public class Window { }

    public class Range
    {
        internal readonly DocumentClass owner;
        internal int s, e;

        internal Range(DocumentClass owner, int start, int end)
        {
            this.owner = owner;
            Doc d = owner.doc;
            s = Math.Min(start, d.Length);
            e = Math.Max(s, Math.Min(end, d.Length));
            d.Track(this);
        }

        internal Doc D { get { return owner.doc; } }

        public int Start
        {
            get { return s; }
            set { s = Math.Max(0, Math.Min(value, D.Length)); if (e < s) e = s; }
        }

        public int End
        {
            get { return e; }
            set { e = Math.Max(0, Math.Min(value, D.Length)); if (s > e) s = e; }
        }

        public Application Application { get { return owner.app; } }

        public string Text
        {
            get { return D.Text(s, e); }
            set
            {
                int end = e > s && D.Chars[e - 1].Tbl == 2 ? e - 1 : e;
                Ch like = s < D.Length ? D.Chars[s] : Doc.Plain(' ');
                List<Ch> chars = Chars(value, like, s);
                int start = s;
                D.Replace(s, end, chars);
                s = start;
                e = start + chars.Count + (end < e ? 1 : 0);
                Changed();
            }
        }

        public Font Font { get { return new FontClass(this); } }
        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormat(this); } }
        public Find Find { get { return new Find(this); } }
        public ListFormat ListFormat { get { return new ListFormat(this); } }

        public void Select() { owner.selection.SetRange(s, e); }

        public void Copy()
        {
            if (s >= e) throw new InvalidOperationException("此方法或属性无效，因为对象为空。");
            System.Windows.Forms.DataObject data = new System.Windows.Forms.DataObject();
            data.SetData(System.Windows.Forms.DataFormats.Rtf, Rtf.Write(D, s, e));
            data.SetData(System.Windows.Forms.DataFormats.UnicodeText, D.Text(s, e).Replace("\r\a", "\t").Replace("\r", "\r\n"));
            System.Windows.Forms.Clipboard.SetDataObject(data, true);
        }

        public void Cut()
        {
            Copy();
            D.Delete(s, e);
            Changed();
        }

        public Table ConvertToTable(ref object Separator, ref object NumRows, ref object NumColumns, ref object InitialColumnWidth,
            ref object Format, ref object ApplyBorders, ref object ApplyShading, ref object ApplyFont, ref object ApplyColor,
            ref object ApplyHeadingRows, ref object ApplyLastRow, ref object ApplyFirstColumn, ref object ApplyLastColumn,
            ref object AutoFit, ref object AutoFitBehavior, ref object DefaultTableBehavior)
        {
            char sep = Separator is string && ((string)Separator).Length > 0 ? ((string)Separator)[0] : '\t';
            int start = s, end = e;
            if (end > start && D.Chars[end - 1].C == '\r') end--;
            List<Ch> cells = new List<Ch>();
            if (start > 0 && D.Chars[start - 1].C != '\r' && D.Chars[start - 1].Tbl < 2) cells.Add(Mark(D.Chars[start - 1], '\r', 0));
            int rowFrom = cells.Count;
            Ch last = D.Chars[Math.Max(start, end - 1)];
            for (int i = start; i <= end; i++)
            {
                if (i == end || D.Chars[i].C == '\r')
                {
                    cells.Add(Mark(last, '\a', 2));
                    cells.Add(Mark(last, '\a', 3));
                    if (i == end) break;
                    continue;
                }
                last = D.Chars[i];
                if (D.Chars[i].C == sep) cells.Add(Mark(last, '\a', 2));
                else { Ch c = D.Chars[i]; c.Tbl = 1; cells.Add(c); }
            }
            D.Replace(start, e, cells);
            s = start + rowFrom;
            e = start + cells.Count;
            Changed();
            return new Table(new Range(owner, s, e));
        }

        static Ch Mark(Ch like, char c, byte tbl)
        {
            like.C = c; like.Tbl = tbl; like.Link = 0; like.List = null; like.Pict = null; like.Shape = null;
            return like;
        }

        internal List<Ch> Chars(string text, Ch like, int at)
        {
            List<Ch> chars = new List<Ch>();
            byte tbl = (byte)(at < D.Length && D.Chars[at].Tbl != 0 && D.Chars[at].Tbl != 3 ? 1 : 0);
            foreach (char c in text.Replace("\r\n", "\r").Replace('\n', '\r'))
            {
                Ch ch = Mark(like, c, tbl);
                chars.Add(ch);
            }
            return chars;
        }

        internal void Changed() { owner.Changed(); }
    }

    public class Selection : Range
    {
        internal Ch format = Doc.Plain(' ');

        internal Selection(DocumentClass owner) : base(owner, 0, 0) { }

        public Range Range { get { return new Range(owner, s, e); } }

        public void SetRange(int Start, int End)
        {
            s = Math.Max(0, Math.Min(Start, D.Length));
            e = Math.Max(s, Math.Min(End, D.Length));
            shape = null;
            owner.Changed();
        }

        public void TypeText(string Text)
        {
            D.Delete(s, e);
            e = s;
            List<Ch> chars = Chars(Text, format, s);
            D.Replace(s, s, chars);
            s = e;
            Changed();
        }

        public void TypeParagraph() { TypeText("\r"); }

        /// <summary>Inserts the clipboard's RTF (read as a file is) or else its text.</summary>
        public void Paste()
        {
            System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            List<Ch> chars;
            if (data != null && data.GetDataPresent(System.Windows.Forms.DataFormats.Rtf))
                chars = Rtf.Read((string)data.GetData(System.Windows.Forms.DataFormats.Rtf), D.Links, ref D.NextLink);
            else
                chars = Chars(System.Windows.Forms.Clipboard.GetText() ?? "", format, s);
            byte tbl = (byte)(s < D.Length && D.Chars[s].Tbl != 0 && D.Chars[s].Tbl != 3 ? 1 : 0);
            for (int i = 0; i < chars.Count; i++)
                if (chars[i].Tbl == 0 && tbl == 1) { Ch c = chars[i]; c.Tbl = 1; chars[i] = c; }
            D.Delete(s, e);
            e = s;
            D.Replace(s, s, chars);
            s = e;
            Changed();
        }

        internal Shape shape;

        public new void Cut()
        {
            if (shape != null)
            {
                Shape sh = shape;
                shape = null;
                sh.Remove();
                return;
            }
            base.Cut();
        }
    }

    public interface Font
    {
        float Size { get; set; }
        int Bold { get; set; }
        WdColor Color { get; set; }
    }

    /// <summary>A font of its own, or the font of a range (setting it formats the range; on the
    /// selection it also formats what is typed next).</summary>
    public class FontClass : Font
    {
        readonly Range range;
        Ch own = Doc.Plain(' ');

        public FontClass() { }
        internal FontClass(Range range) { this.range = range; }

        Ch Get()
        {
            if (range == null) return own;
            if (range is Selection && range.s == range.e) return ((Selection)range).format;
            return range.s < range.D.Length ? range.D.Chars[range.s] : own;
        }

        void Set(Func<Ch, Ch> f)
        {
            if (range == null) { own = f(own); return; }
            if (range is Selection) ((Selection)range).format = f(((Selection)range).format);
            for (int i = range.s; i < range.e; i++) range.D.Chars[i] = f(range.D.Chars[i]);
            if (range.e > range.s) range.D.Version++;
        }

        public float Size { get { return Get().Size; } set { Set(c => { c.Size = value; return c; }); } }
        public int Bold { get { return Get().Bold; } set { Set(c => { c.Bold = value; return c; }); } }
        public WdColor Color { get { return (WdColor)Get().Color; } set { Set(c => { c.Color = (int)value; return c; }); } }
    }

    public class ParagraphFormat
    {
        readonly Range range;
        WdBaselineAlignment baseline;

        internal ParagraphFormat(Range range) { this.range = range; }

        public WdParagraphAlignment Alignment
        {
            get { return (WdParagraphAlignment)range.D.Chars[range.D.Paragraph(range.s)[1]].Align; }
            set
            {
                if (range is Selection) ((Selection)range).format.Align = (int)value;
                int p = range.s;
                do
                {
                    int[] para = range.D.Paragraph(p);
                    for (int i = para[0]; i <= para[1]; i++) { Ch c = range.D.Chars[i]; c.Align = (int)value; range.D.Chars[i] = c; }
                    p = para[1] + 1;
                } while (p < range.e);
                range.D.Version++;
            }
        }

        /// <summary>
        /// The value is kept only in this ParagraphFormat object and never applied to the text,
        /// unlike Word, which formats the paragraphs; because Range.ParagraphFormat builds a new
        /// object on each read, a later read gives the default value.
        /// </summary>
        public WdBaselineAlignment BaseLineAlignment { get { return baseline; } set { baseline = value; } }
    }

    public class ListFormat
    {
        readonly Range range;
        internal ListFormat(Range range) { this.range = range; }
        public string ListString { get { return range.D.Chars[range.D.Paragraph(range.s)[1]].List ?? ""; } }
    }

    public class Find
    {
        readonly Range range;
        internal Find(Range range) { this.range = range; }

        /// <summary>Finds FindText literally in the range; with wdReplaceAll replaces every
        /// occurrence by ReplaceWith.</summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            // MatchCase, MatchWholeWord, MatchWildcards, Forward, Wrap and Format are ignored, and
            // the search is an ordinal, case-sensitive one over the range only. A match found
            // without replacing leaves the range where it was, unlike Word, where Execute on a
            // Range moves the range to the found text; Replace values other than wdReplaceAll only
            // report whether the text occurs.
            string find = Convert.ToString(FindText);
            if (string.IsNullOrEmpty(find)) return false;
            Doc d = range.D;
            StringBuilder text = new StringBuilder();
            for (int i = range.s; i < range.e; i++) text.Append(d.Chars[i].C);
            List<int> hits = new List<int>();
            for (int at = text.ToString().IndexOf(find, StringComparison.Ordinal); at >= 0; at = text.ToString().IndexOf(find, at + find.Length, StringComparison.Ordinal))
                hits.Add(range.s + at);
            bool all = Replace != null && !(Replace is Missing) && Convert.ToInt32(Replace) == (int)WdReplace.wdReplaceAll;
            if (!all || hits.Count == 0) return hits.Count > 0;
            string with = ReplaceWith == null || ReplaceWith is Missing ? "" : ReplaceWith.ToString();
            for (int h = hits.Count - 1; h >= 0; h--)
                d.Replace(hits[h], hits[h] + find.Length, range.Chars(with, d.Chars[hits[h]], hits[h]));
            range.Changed();
            return true;
        }
    }

    public class Sentences
    {
        readonly DocumentClass owner;
        internal Sentences(DocumentClass owner) { this.owner = owner; }

        public int Count { get { return owner.doc.SentenceEnds().Count; } }

        public Range this[int Index]
        {
            get
            {
                List<int> ends = owner.doc.SentenceEnds();
                return new Range(owner, Index > 1 ? ends[Index - 2] : 0, ends[Index - 1]);
            }
        }
    }

    public class Tables
    {
        readonly DocumentClass owner;
        internal Tables(DocumentClass owner) { this.owner = owner; }

        public int Count { get { return owner.doc.TableSpans().Count; } }

        public Table this[int Index]
        {
            get
            {
                int[] span = owner.doc.TableSpans()[Index - 1];
                return new Table(new Range(owner, span[0], span[1]));
            }
        }

        /// <summary>An empty table of NumRows by NumColumns at the start of the range's paragraph.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Doc d = owner.doc;
            int at = d.Paragraph(Range.s)[0];
            Ch like = d.Chars[Math.Min(at, d.Length - 1)];
            List<Ch> cells = new List<Ch>();
            for (int r = 0; r < NumRows; r++)
            {
                for (int c = 0; c < NumColumns; c++) cells.Add(new Ch { C = '\a', Tbl = 2, Size = like.Size, Align = like.Align });
                cells.Add(new Ch { C = '\a', Tbl = 3, Size = like.Size, Align = like.Align });
            }
            d.Replace(at, at, cells);
            owner.Changed();
            return new Table(new Range(owner, at, at + cells.Count));
        }
    }

    public class Table
    {
        readonly Range range;
        readonly Borders borders = new Borders();

        internal Table(Range range) { this.range = range; }

        public Range Range { get { return range; } }
        public Application Application { get { return range.Application; } }
        public Borders Borders { get { return borders; } }
        public Rows Rows { get { return new Rows(this); } }
        public Columns Columns { get { return new Columns(this); } }

        internal List<List<int[]>> RowList() { return range.D.Rows(range.s, range.e); }

        public Cell Cell(int Row, int Column)
        {
            int[] cell = RowList()[Row - 1][Column - 1];
            return new Cell(new Range(range.owner, cell[0], cell[1] + 1));
        }

        public void Select() { range.Select(); }

        /// <summary>Each row becomes a paragraph, its cells separated by tabs.</summary>
        public Range ConvertToText(ref object Separator, ref object NestedTables)
        {
            Doc d = range.D;
            char sep = Separator is string && ((string)Separator).Length > 0 ? ((string)Separator)[0] : '\t';
            List<Ch> text = new List<Ch>();
            for (int i = range.s; i < range.e; i++)
            {
                Ch c = d.Chars[i];
                if (c.Tbl == 2 && i + 1 < range.e && d.Chars[i + 1].Tbl == 3) continue;
                if (c.Tbl == 2) c.C = sep;
                if (c.Tbl == 3) c.C = '\r';
                c.Tbl = 0;
                text.Add(c);
            }
            d.Replace(range.s, range.e, text);
            range.Changed();
            return new Range(range.owner, range.s, range.e);
        }
    }

    public class Borders
    {
        /// <summary>
        /// Border styles are only stored on the Table object and are neither drawn in the window
        /// nor written to the RTF, unlike Word, which applies them to the table.
        /// </summary>
        public WdLineStyle OutsideLineStyle { get; set; }
        public WdLineStyle InsideLineStyle { get; set; }
    }

    public class Cell
    {
        readonly Range range;
        internal Cell(Range range) { this.range = range; }
        public Range Range { get { return range; } }
    }

    public class Rows
    {
        readonly Table table;
        internal Rows(Table table) { this.table = table; }
        public int Count { get { return table.RowList().Count; } }
        public Row this[int Index]
        {
            get
            {
                List<int[]> row = table.RowList()[Index - 1];
                Range r = table.Range;
                int start = row.Count > 0 ? row[0][0] : r.s;
                return new Row(new Range(r.owner, start, r.D.RowEnd(start)));
            }
        }
    }

    public class Row
    {
        readonly Range range;
        internal Row(Range range) { this.range = range; }
        public Range Range { get { return range; } }
        /// <summary>
        /// Height is only stored on this Row object, and each read of the Rows indexer builds a new
        /// one, so the value does not reach the table as it does in Word.
        /// </summary>
        public float Height { get; set; }
    }

    public class Columns
    {
        readonly Table table;
        internal Columns(Table table) { this.table = table; }
        public int Count { get { int n = 0; foreach (List<int[]> row in table.RowList()) n = Math.Max(n, row.Count); return n; } }
        /// <summary>
        /// Each read returns a new, unlinked Column, so a Width set on it is lost and the Index is
        /// not checked, unlike Word, which sets that column's width and rejects an index outside
        /// the table.
        /// </summary>
        public Column this[int Index] { get { return new Column(); } }
    }

    public class Column
    {
        public float Width { get; set; }
    }

    public class Hyperlinks : IEnumerable
    {
        readonly DocumentClass owner;
        internal Hyperlinks(DocumentClass owner) { this.owner = owner; }

        List<Hyperlink> All()
        {
            List<int> ids = new List<int>();
            foreach (Ch c in owner.doc.Chars) if (c.Link != 0 && !ids.Contains(c.Link)) ids.Add(c.Link);
            return ids.ConvertAll(id => new Hyperlink(owner, id));
        }

        public int Count { get { return All().Count; } }
        public IEnumerator GetEnumerator() { return All().GetEnumerator(); }
    }

    public class Hyperlink
    {
        readonly DocumentClass owner;
        readonly int id;
        internal Hyperlink(DocumentClass owner, int id) { this.owner = owner; this.id = id; }

        /// <summary>Removes the link; its text stays.</summary>
        public void Delete()
        {
            List<Ch> chars = owner.doc.Chars;
            for (int i = 0; i < chars.Count; i++) if (chars[i].Link == id) { Ch c = chars[i]; c.Link = 0; chars[i] = c; }
            owner.doc.Links.Remove(id);
            owner.doc.Version++;
        }
    }

    public class Lists : IEnumerable
    {
        readonly DocumentClass owner;
        internal Lists(DocumentClass owner) { this.owner = owner; }

        public IEnumerator GetEnumerator()
        {
            List<List> lists = new List<List>();
            // At most one List is returned, covering all numbered paragraphs, however many
            // separate lists the document has, unlike Word, whose Lists holds one member per list.
            foreach (Ch c in owner.doc.Chars) if (c.List != null) { lists.Add(new List(owner)); break; }
            return lists.GetEnumerator();
        }
    }

    /// <summary>The automatic numbers of the document's paragraphs.</summary>
    public class List
    {
        readonly DocumentClass owner;
        internal List(DocumentClass owner) { this.owner = owner; }

        /// <summary>Writes each paragraph's number into its text.</summary>
        public void ConvertNumbersToText(ref object NumberType)
        {
            Doc d = owner.doc;
            for (int i = d.Length - 1; i >= 0; i--)
            {
                if (d.Chars[i].List == null) continue;
                string number = d.Chars[i].List;
                Ch mark = d.Chars[i];
                mark.List = null;
                d.Chars[i] = mark;
                int start = d.Paragraph(i)[0];
                Ch like = d.Chars[start];
                like.Link = 0; like.Pict = null; like.Shape = null; like.List = null;
                List<Ch> chars = new List<Ch>();
                foreach (char c in number) { like.C = c; chars.Add(like); }
                d.Replace(start, start, chars);
            }
            owner.Changed();
        }
    }

    public class Shapes : IEnumerable
    {
        readonly DocumentClass owner;
        internal Shapes(DocumentClass owner) { this.owner = owner; }

        public IEnumerator GetEnumerator()
        {
            List<Shape> shapes = new List<Shape>();
            Doc d = owner.doc;
            for (int i = 0; i < d.Length; i++) if (d.Chars[i].Shape != null) shapes.Add(new Shape(owner, new Range(owner, i, i)));
            return shapes.GetEnumerator();
        }
    }

    /// <summary>A floating picture anchored at a position.</summary>
    public class Shape
    {
        readonly DocumentClass owner;
        readonly Range anchor;
        internal Shape(DocumentClass owner, Range anchor) { this.owner = owner; this.anchor = anchor; }

        /// <summary>
        /// The Replace argument is ignored; selecting a shape always replaces the selection with a
        /// collapsed range at the shape's anchor.
        /// </summary>
        public void Select(ref object Replace)
        {
            owner.selection.SetRange(anchor.s, anchor.s);
            owner.selection.shape = this;
        }

        /// <summary>Puts the picture on the clipboard and takes it off the page.</summary>
        internal void Remove()
        {
            Doc d = owner.doc;
            string pict = d.Chars[anchor.s].Shape;
            System.Windows.Forms.DataObject data = new System.Windows.Forms.DataObject();
            data.SetData(System.Windows.Forms.DataFormats.Rtf, @"{\rtf1\ansi " + pict + "}");
            System.Windows.Forms.Clipboard.SetDataObject(data, true);
            Ch c = d.Chars[anchor.s];
            c.Shape = null;
            d.Chars[anchor.s] = c;
            d.Version++;
        }
    }
}
