// Stand-in for Microsoft Word's document store (behind Microsoft.Office.Interop.Word): the text
// of a document as Word counts positions. "\r" ends a paragraph; a table cell end and a row end
// are one position each that reads "\r\a". Ranges handed out stay live as text is cut and typed.
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>One position of the document with the formatting Word keeps on it.</summary>
    internal struct Ch
    {
        public char C;
        public float Size;
        public int Bold;
        public int Color;
        public int Align;
        public byte Tbl;      // 0 body text, 1 text in a cell, 2 cell end, 3 row end
        public int Link;      // hyperlink id, 0 none
        public string List;   // on a paragraph end: its automatic number, not yet text
        public string Pict;   // on an inline picture (char 1): its RTF \pict group
        public string Shape;  // a floating picture anchored here: its RTF \pict group
    }

    internal class Doc
    {
        public readonly List<Ch> Chars = new List<Ch>();
        public readonly Dictionary<int, string> Links = new Dictionary<int, string>();
        public int NextLink = 1;
        public int Version;
        readonly List<WeakReference> ranges = new List<WeakReference>();
        List<int> sentenceEnds;
        int sentenceVersion = -1;

        public int Length { get { return Chars.Count; } }

        public void Track(Range r) { ranges.Add(new WeakReference(r)); }

        public string Text(int s, int e)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = s; i < e; i++)
            {
                if (Chars[i].Tbl >= 2) sb.Append("\r\a");
                else sb.Append(Chars[i].C);
            }
            return sb.ToString();
        }

        /// <summary>Replaces [s,e) by the given positions; live ranges follow.</summary>
        public void Replace(int s, int e, List<Ch> with)
        {
            int n = with == null ? 0 : with.Count, delta = n - (e - s);
            Chars.RemoveRange(s, e - s);
            if (n > 0) Chars.InsertRange(s, with);
            for (int i = ranges.Count - 1; i >= 0; i--)
            {
                Range r = ranges[i].Target as Range;
                if (r == null) { ranges.RemoveAt(i); continue; }
                int rs = r.s, re = r.e;
                if (s == e)
                {
                    if (rs >= s) r.s += delta;
                    if (re > s || (re == s && rs == s)) r.e += delta;
                }
                else
                {
                    r.s = rs < s ? rs : rs >= e ? rs + delta : s;
                    r.e = re <= s ? re : re >= e ? re + delta : s + n;
                }
            }
            if (Chars.Count == 0 || Chars[Chars.Count - 1].C != '\r' || Chars[Chars.Count - 1].Tbl != 0)
            {
                Ch last = Chars.Count > 0 ? Chars[Chars.Count - 1] : Plain('\r');
                last.C = '\r'; last.Tbl = 0; last.List = null; last.Pict = null; last.Shape = null;
                Chars.Add(last);
            }
            Version++;
        }

        public static Ch Plain(char c)
        {
            return new Ch { C = c, Size = 10.5f };
        }

        /// <summary>Deletes as Word cuts: the final paragraph mark stays, a span over several
        /// cells takes their whole rows, one cell's end mark stays with its cell.</summary>
        public void Delete(int s, int e)
        {
            if (e >= Length) e = Length - 1;
            if (s >= e) return;
            int marks = 0, firstMark = -1;
            for (int i = s; i < e; i++)
                if (Chars[i].Tbl >= 2) { marks++; if (firstMark < 0) firstMark = i; }
            if (marks > 0)
            {
                if (marks == 1 && Chars[firstMark].Tbl == 2 && firstMark == e - 1 && s >= CellStart(firstMark))
                    e = firstMark;
                else
                {
                    if (Chars[s].Tbl != 0) s = RowStart(s);
                    if (Chars[e - 1].Tbl != 0) e = RowEnd(e - 1);
                }
            }
            if (s < e) Replace(s, e, null);
        }

        int CellStart(int p)
        {
            while (p > 0 && Chars[p - 1].Tbl == 1) p--;
            return p;
        }

        public int RowStart(int p)
        {
            while (p > 0 && Chars[p - 1].Tbl != 0 && Chars[p - 1].Tbl != 3) p--;
            return p;
        }

        public int RowEnd(int p)
        {
            while (p < Length && Chars[p].Tbl != 3) p++;
            return Math.Min(p + 1, Length);
        }

        public List<Ch> Slice(int s, int e)
        {
            return Chars.GetRange(s, e - s);
        }

        /// <summary>Ends of sentences: after a paragraph or cell end, after 。？！ (with closing marks
        /// and spaces that follow), and where a table begins or ends.</summary>
        public List<int> SentenceEnds()
        {
            if (sentenceVersion == Version) return sentenceEnds;
            List<int> ends = new List<int>();
            for (int i = 0; i < Length; i++)
            {
                char c = Chars[i].C;
                bool end = c == '\r' || Chars[i].Tbl >= 2;
                if (!end && (c == '。' || c == '？' || c == '！'))
                {
                    while (i + 1 < Length && "”’」』）) ".IndexOf(Chars[i + 1].C) >= 0) i++;
                    end = !(i + 1 < Length && (Chars[i + 1].C == '\r' || Chars[i + 1].Tbl >= 2));
                }
                if (!end && i + 1 < Length && (Chars[i].Tbl == 0) != (Chars[i + 1].Tbl == 0)) end = true;
                if (end || i == Length - 1) ends.Add(i + 1);
            }
            sentenceEnds = ends;
            sentenceVersion = Version;
            return ends;
        }

        /// <summary>Start and end of each table: maximal runs of positions inside a table.</summary>
        public List<int[]> TableSpans()
        {
            List<int[]> spans = new List<int[]>();
            for (int i = 0; i < Length; i++)
            {
                if (Chars[i].Tbl == 0) continue;
                int s = i;
                while (i < Length && Chars[i].Tbl != 0) i++;
                spans.Add(new int[] { s, i });
            }
            return spans;
        }

        /// <summary>Rows of the table [s,e): each row a list of cells [start, end-mark].</summary>
        public List<List<int[]>> Rows(int s, int e)
        {
            List<List<int[]>> rows = new List<List<int[]>>();
            List<int[]> row = new List<int[]>();
            int cs = s;
            for (int i = s; i < e; i++)
            {
                if (Chars[i].Tbl == 2) { row.Add(new int[] { cs, i }); cs = i + 1; }
                else if (Chars[i].Tbl == 3) { rows.Add(row); row = new List<int[]>(); cs = i + 1; }
            }
            return rows;
        }

        /// <summary>Start and end mark of the paragraph holding position p.</summary>
        public int[] Paragraph(int p)
        {
            p = Math.Min(p, Length - 1);
            int s = p, e = p;
            while (s > 0 && Chars[s - 1].C != '\r' && Chars[s - 1].Tbl < 2) s--;
            while (e < Length - 1 && Chars[e].C != '\r' && Chars[e].Tbl < 2) e++;
            return new int[] { s, e };
        }
    }
}
