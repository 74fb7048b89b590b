// Stand-in for FarPoint Spread for Windows Forms (FarPoint.Win.Spread), a commercial grid control:
// only the members the question and paper knowledge-point pickers call. The first sheet is drawn
// as a grid of its cells; a click on a cell raises CellClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public enum ClipboardOptions { NoHeaders }
    public enum SplitBoxPolicy { AsNeeded, Never }
    public enum ScrollBarPolicy { AsNeeded }
    public enum SelectionBlockOptions { Cells }
    public enum HeaderAutoText { Blank }
    public enum CellVerticalAlignment { Center }
    public enum CellHorizontalAlignment { Center }

    /// <summary>
    /// These event arguments give only Row and Column, while FarPoint Spread's also report the
    /// mouse button and whether a header was clicked.
    /// </summary>
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    /// <summary>A grid control showing its first sheet.</summary>
    public class FpSpread : Control, ISupportInitialize
    {
        const int RowHeight = 24;
        readonly VScrollBar scroll = new VScrollBar();

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
            scroll.Dock = DockStyle.Right;
            scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scroll);
        }

        public event CellClickEventHandler CellClick;
        public ClipboardOptions ClipboardOptions { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        /// <summary>
        /// Both scroll bar policies are only stored here: the vertical bar is always shown and
        /// there is no horizontal one, so columns past the right edge are cut off. FarPoint Spread
        /// shows each bar as its policy asks.
        /// </summary>
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }
        public bool EnableCrossSheetReference { get; set; }
        public bool MoveActiveOnFocus { get; set; }
        /// <summary>
        /// EditMode, Protect and cell Locked are only stored here, and no cell can be edited,
        /// whereas FarPoint Spread edits cells in place and uses these settings to govern that.
        /// </summary>
        public bool EditMode { get; set; }
        public SheetViewCollection Sheets { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Only the first sheet is drawn and there are no sheet tabs. The column header is a blank
        /// band and the row header is not drawn at all, while FarPoint Spread shows tabs for
        /// several sheets and labels its headers.
        /// </summary>
        SheetView Sheet { get { return Sheets.Count > 0 ? Sheets[0] : null; } }

        int Top0 { get { return Sheet != null && Sheet.ColumnHeader.Visible ? RowHeight : 0; } }

        internal void Changed()
        {
            if (Sheet == null) return;
            scroll.Maximum = Math.Max(0, Sheet.RowCount - 1);
            scroll.LargeChange = Math.Max(1, (Height - Top0) / RowHeight);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Changed();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SheetView sheet = Sheet;
            if (sheet == null) return;
            using (Pen pen = new Pen(Color.LightGray))
            {
                for (int r = scroll.Value; r < sheet.RowCount; r++)
                {
                    int y = Top0 + (r - scroll.Value) * RowHeight;
                    if (y > Height) break;
                    int x = 0;
                    for (int c = 0; c < sheet.ColumnCount; c++)
                    {
                        int w = (int)sheet.Columns.Get(c).Width;
                        Rectangle box = new Rectangle(x, y, w, RowHeight);
                        Cell cell = sheet.Cells[r, c];
                        using (Brush back = new SolidBrush(cell.BackColor)) e.Graphics.FillRectangle(back, box);
                        e.Graphics.DrawRectangle(pen, box);
                        TextRenderer.DrawText(e.Graphics, cell.Text, cell.Font ?? Font, box, cell.ForeColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        x += w;
                    }
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            SheetView sheet = Sheet;
            if (sheet == null || e.Y < Top0) return;
            int row = scroll.Value + (e.Y - Top0) / RowHeight;
            int x = 0;
            for (int c = 0; c < sheet.ColumnCount; c++)
            {
                x += (int)sheet.Columns.Get(c).Width;
                if (e.X < x)
                {
                    if (row < sheet.RowCount && CellClick != null) CellClick(this, new CellClickEventArgs(row, c));
                    Invalidate();
                    return;
                }
            }
        }
    }

    public class SheetViewCollection : List<SheetView>
    {
        readonly FpSpread owner;
        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public new void AddRange(IEnumerable<SheetView> sheets)
        {
            foreach (SheetView sheet in sheets)
            {
                sheet.Owner = owner;
                Add(sheet);
            }
            owner.Changed();
        }
    }

    /// <summary>A sheet: rows of cells, a fixed number of columns.</summary>
    public class SheetView : ISupportInitialize
    {
        readonly List<Cell[]> rows = new List<Cell[]>();
        int columnCount;

        public SheetView()
        {
            Cells = new CellIndexer(this);
            Rows = new RowCollection(this);
            Columns = new ColumnCollection();
            ColumnHeader = new Header();
            RowHeader = new Header();
        }

        internal FpSpread Owner;
        public string SheetName { get; set; }
        public Model.ReferenceStyle ReferenceStyle { get; set; }
        public bool RestrictRows { get; set; }
        public bool Protect { get; set; }
        public Header ColumnHeader { get; private set; }
        public Header RowHeader { get; private set; }
        public CellIndexer Cells { get; private set; }
        public RowCollection Rows { get; private set; }
        public ColumnCollection Columns { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void Reset()
        {
            rows.Clear();
            columnCount = 0;
            Changed();
        }

        public int ColumnCount
        {
            get { return columnCount; }
            set
            {
                columnCount = value;
                for (int r = 0; r < rows.Count; r++) rows[r] = Resize(rows[r]);
                Changed();
            }
        }

        public int RowCount
        {
            get { return rows.Count; }
            set
            {
                while (rows.Count > value) rows.RemoveAt(rows.Count - 1);
                while (rows.Count < value) rows.Add(NewRow());
                Changed();
            }
        }

        public void RemoveRows(int row, int count)
        {
            rows.RemoveRange(row, count);
            Changed();
        }

        internal void InsertRows(int row, int count)
        {
            for (int i = 0; i < count; i++) rows.Insert(row, NewRow());
            Changed();
        }

        internal Cell Get(int row, int column)
        {
            return rows[row][column];
        }

        Cell[] NewRow()
        {
            return Resize(new Cell[0]);
        }

        Cell[] Resize(Cell[] row)
        {
            Cell[] cells = new Cell[columnCount];
            for (int c = 0; c < columnCount; c++) cells[c] = c < row.Length ? row[c] : new Cell(this);
            return cells;
        }

        internal void Changed()
        {
            if (Owner != null) Owner.Changed();
        }
    }

    public class Header
    {
        public Header() { Visible = true; }
        public HeaderAutoText AutoText { get; set; }
        public bool Visible { get; set; }
    }

    public class CellIndexer
    {
        readonly SheetView sheet;
        internal CellIndexer(SheetView sheet) { this.sheet = sheet; }
        public Cell this[int row, int column] { get { return sheet.Get(row, column); } }
    }

    public class RowCollection
    {
        readonly SheetView sheet;
        internal RowCollection(SheetView sheet) { this.sheet = sheet; }
        public int Count { get { return sheet.RowCount; } }
        public void Add(int row, int count) { sheet.InsertRows(row, count); }
    }

    public class ColumnCollection
    {
        readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

        public Column Get(int column)
        {
            if (!columns.ContainsKey(column)) columns[column] = new Column();
            return columns[column];
        }
    }

    public class Column
    {
        public Column() { Width = 60F; }
        public float Width { get; set; }
    }

    /// <summary>A cell; a change repaints the grid.</summary>
    public class Cell
    {
        readonly SheetView sheet;
        string text = "";
        Color backColor = Color.White;

        internal Cell(SheetView sheet)
        {
            this.sheet = sheet;
            ForeColor = Color.Black;
        }

        public object Tag { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool Locked { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; sheet.Changed(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; sheet.Changed(); } }
    }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>A text cell; every cell here is one (the namespace is imported by the paper wizard).</summary>
    public class TextCellType { }
}
