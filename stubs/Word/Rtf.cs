// Stand-in for Microsoft Word's file and clipboard formats (behind Microsoft.Office.Interop.Word):
// documents are read and written as RTF whatever the file is called. Read: paragraphs, font size,
// bold, colour, alignment, tables, automatic list numbers, hyperlinks, inline and floating
// pictures; other groups are skipped. Written: the same, non-ASCII text as \uN escapes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Turns RTF into document positions and back, standing in for all of Word's file and clipboard
    /// formats, but unlike Word it neither reads nor writes .doc or .docx. Only what the reader
    /// handles survives a round trip: styles, headers, footers, footnotes, embedded objects and
    /// list definitions are dropped, all text is written in one font, and floating pictures lose
    /// their placement.
    /// </summary>
    internal static class Rtf
    {
        class State
        {
            /// <summary>
            /// Text before any \fs, or after \plain, reads as 10.5 points here, whereas RTF's
            /// default size, which Word uses, is 12 points.
            /// </summary>
            public float Size = 10.5f;
            public int Bold, Color, Font, Uc = 1, Link;
            public string Dest = "";   // "" text, "skip", "fonttbl", "colortbl", "listtext", "fldinst"
            public State Copy() { return (State)MemberwiseClone(); }
        }

        /// <summary>Reads RTF into document positions; hyperlink addresses go into links.</summary>
        public static List<Ch> Read(string rtf, Dictionary<int, string> links, ref int nextLink)
        {
            if (rtf.Contains("generator Mono RichTextBox")) rtf = Regex.Replace(rtf, @"\\'([0-9A-F]{2,4})", MonoChar);
            List<Ch> chars = new List<Ch>();
            Stack<State> stack = new Stack<State>();
            State st = new State();
            Dictionary<int, int> fontCharset = new Dictionary<int, int>();
            List<int> colors = new List<int>();
            int ansiCp = 1252, align = 0, ucSkip = 0, colorR = 0, colorG = 0, colorB = 0;
            bool intbl = false, starred = false;
            string listText = null, fldinst = null, shape = null;
            StringBuilder capture = new StringBuilder();
            List<byte> bytes = new List<byte>();
            int i = 0;
            Action<char> emit = null;
            Action flush = delegate
            {
                if (bytes.Count == 0) return;
                int cs;
                int cp = fontCharset.TryGetValue(st.Font, out cs) ? CodePage(cs, ansiCp) : ansiCp;
                string s;
                try { s = Encoding.GetEncoding(cp).GetString(bytes.ToArray()); }
                catch { s = Encoding.GetEncoding(28591).GetString(bytes.ToArray()); }
                bytes.Clear();
                foreach (char c in s) emit(c);
            };
            emit = delegate (char c)
            {
                if (st.Dest == "skip") return;
                if (st.Dest == "colortbl") { if (c == ';') { colors.Add(colorR | colorG << 8 | colorB << 16); colorR = colorG = colorB = 0; } return; }
                if (st.Dest != "") { capture.Append(c); return; }
                Ch ch = new Ch { C = c, Size = st.Size, Bold = st.Bold, Color = st.Color, Align = align, Link = st.Link };
                if (c == '\r' || c == '\a')
                {
                    ch.List = listText; listText = null;
                    for (int k = chars.Count - 1; k >= 0 && chars[k].C != '\r' && chars[k].C != '\a'; k--)
                    { Ch p = chars[k]; p.Align = align; chars[k] = p; }
                }
                ch.Tbl = (byte)(c == '\a' ? 2 : intbl ? 1 : 0);
                if (shape != null) { ch.Shape = shape; shape = null; }
                chars.Add(ch);
            };
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{' || c == '}' || c == '\\') { }
                else
                {
                    i++;
                    if (c == '\r' || c == '\n') continue;
                    flush();
                    if (ucSkip > 0) { ucSkip--; continue; }
                    emit(c);
                    continue;
                }
                if (c == '{')
                {
                    flush();
                    // pictures are kept whole as their RTF group
                    if (string.CompareOrdinal(rtf, i, "{\\pict", 0, 6) == 0 || string.CompareOrdinal(rtf, i, "{\\shp", 0, 5) == 0
                        && string.CompareOrdinal(rtf, i, "{\\shppict", 0, 9) != 0)
                    {
                        int end = GroupEnd(rtf, i);
                        string group = rtf.Substring(i, end - i);
                        i = end;
                        if (st.Dest != "") continue;
                        if (group.StartsWith("{\\pict")) { emit('\u0001'); Ch p = chars[chars.Count - 1]; p.Pict = group; chars[chars.Count - 1] = p; }
                        else
                        {
                            int ps = group.IndexOf("{\\pict");
                            // Only the \pict group of a floating shape is kept, anchored to the
                            // next position. Its placement and wrapping, which Word keeps, are
                            // lost.
                            if (ps >= 0) shape = group.Substring(ps, GroupEnd(group, ps) - ps);
                        }
                        continue;
                    }
                    stack.Push(st);
                    st = st.Copy();
                    i++;
                    continue;
                }
                if (c == '}')
                {
                    flush();
                    i++;
                    if (stack.Count == 0) break;
                    State inner = st;
                    st = stack.Pop();
                    if (inner.Dest == "listtext" && st.Dest != "listtext") { listText = capture.ToString(); capture.Length = 0; }
                    if (inner.Dest == "fldinst" && st.Dest != "fldinst") { fldinst = capture.ToString().Trim(); capture.Length = 0; }
                    if (inner.Dest == "colortbl" && st.Dest != "colortbl") capture.Length = 0;
                    if (inner.Dest == "fonttbl" && st.Dest != "fonttbl") capture.Length = 0;
                    continue;
                }
                // control word or symbol
                i++;
                if (i >= rtf.Length) break;
                char d = rtf[i];
                if (!char.IsLetter(d))
                {
                    i++;
                    if (d == '\'')
                    {
                        byte b = byte.Parse(rtf.Substring(i, 2), NumberStyles.HexNumber);
                        i += 2;
                        if (ucSkip > 0) { ucSkip--; continue; }
                        if (st.Dest == "fonttbl" || st.Dest == "colortbl") continue;
                        bytes.Add(b);
                        continue;
                    }
                    flush();
                    if (d == '*') { starred = true; continue; }
                    if (ucSkip > 0) { ucSkip--; continue; }
                    if (d == '\\' || d == '{' || d == '}') emit(d);
                    else if (d == '~') emit('\u00a0');
                    else if (d == '_') emit('-');
                    continue;
                }
                int ws = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(ws, i - ws);
                int ns = i;
                if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                bool hasArg = i > ns;
                int arg = hasArg ? int.Parse(rtf.Substring(ns, i - ns)) : 1;
                if (i < rtf.Length && rtf[i] == ' ') i++;
                flush();
                bool wasStarred = starred;
                starred = false;
                if (st.Dest == "fonttbl")
                {
                    if (word == "f") st.Font = arg;
                    else if (word == "fcharset") fontCharset[st.Font] = arg;
                    continue;
                }
                if (st.Dest == "colortbl")
                {
                    if (word == "red") colorR = arg;
                    else if (word == "green") colorG = arg;
                    else if (word == "blue") colorB = arg;
                    continue;
                }
                switch (word)
                {
                    case "fonttbl": st.Dest = "fonttbl"; continue;
                    case "colortbl": st.Dest = "colortbl"; continue;
                    case "listtext": if (st.Dest == "") st.Dest = "listtext"; continue;
                    case "fldinst": if (st.Dest == "") st.Dest = "fldinst"; continue;
                    case "fldrslt":
                        if (fldinst != null && fldinst.StartsWith("HYPERLINK"))
                        {
                            st.Link = nextLink++;
                            links[st.Link] = fldinst.Substring(9).Trim().Trim('"');
                        }
                        fldinst = null;
                        continue;
                    case "field": case "shppict": continue;
                    // These groups are dropped whole, whereas Word keeps a document's styles,
                    // headers, footers, footnotes and embedded objects.
                    case "stylesheet": case "info": case "header": case "footer": case "headerl": case "headerr":
                    case "footerl": case "footerr": case "footnote": case "nonshppict": case "object":
                    case "listtable": case "listoverridetable": case "themedata": case "datastore":
                        st.Dest = "skip"; continue;
                }
                if (wasStarred) { st.Dest = "skip"; continue; }
                if (st.Dest != "" && word != "u" && word != "uc" && word != "tab") continue;
                switch (word)
                {
                    case "ansicpg": ansiCp = arg; break;
                    case "uc": st.Uc = arg; break;
                    case "u": flush(); emit((char)(arg < 0 ? arg + 65536 : arg)); ucSkip = st.Uc; break;
                    case "f": st.Font = arg; break;
                    case "fs": st.Size = arg / 2f; break;
                    case "b": st.Bold = hasArg && arg == 0 ? 0 : 1; break;
                    case "cf": st.Color = arg < colors.Count ? colors[arg] : 0; break;
                    case "plain": st.Size = 10.5f; st.Bold = 0; st.Color = 0; break;
                    case "pard": align = 0; intbl = false; break;
                    case "ql": align = 0; break;
                    case "qc": align = 1; break;
                    case "qr": align = 2; break;
                    case "qj": align = 3; break;
                    case "intbl": intbl = true; break;
                    case "par": case "sect": emit('\r'); break;
                    case "cell": emit('\a'); break;
                    case "row":
                        emit('\a');
                        if (st.Dest == "") { Ch r = chars[chars.Count - 1]; r.Tbl = 3; chars[chars.Count - 1] = r; }
                        break;
                    case "line": emit('\v'); break;
                    case "tab": emit('\t'); break;
                    case "page": emit('\f'); break;
                    case "emdash": emit('—'); break;
                    case "endash": emit('–'); break;
                    case "lquote": emit('‘'); break;
                    case "rquote": emit('’'); break;
                    case "ldblquote": emit('“'); break;
                    case "rdblquote": emit('”'); break;
                    case "bullet": emit('•'); break;
                }
            }
            flush();
            return chars;
        }

        /// <summary>Mono's RichTextBox writes a non-ASCII character as \' and its code in as many hex
        /// digits as it takes (\'4E00); where that is ambiguous the common character is taken.</summary>
        static string MonoChar(Match m)
        {
            string hex = m.Groups[1].Value;
            for (int k = hex.Length; k >= 2; k--)
            {
                int c = Convert.ToInt32(hex.Substring(0, k), 16);
                if (k == 4 ? c >= 0x2000 && c < 0x3400 || c >= 0x4E00 && c < 0xA000 || c >= 0xAC00 && c < 0xD800 || c >= 0xF900 : k == 3 ? c >= 0x100 && c < 0x530 : c >= 0x80)
                    return @"\u" + (short)c + "?" + hex.Substring(k);
            }
            return m.Value;
        }

        static int CodePage(int charset, int ansiCp)
        {
            switch (charset)
            {
                case 134: return 936;
                case 136: return 950;
                case 128: return 932;
                case 129: return 949;
                case 0: return 1252;
                default: return ansiCp;
            }
        }

        static int GroupEnd(string s, int start)
        {
            int depth = 0;
            for (int i = start; i < s.Length; i++)
            {
                if (s[i] == '\\') { i++; continue; }
                if (s[i] == '{') depth++;
                else if (s[i] == '}' && --depth == 0) return i + 1;
            }
            return s.Length;
        }

        /// <summary>Writes positions [s,e) of a document as RTF. Rows wholly inside are written as
        /// a table; a cell end of a part row as a paragraph end.</summary>
        public static string Write(Doc doc, int s, int e)
        {
            List<int> colors = new List<int>();
            for (int i = s; i < e; i++) if (!colors.Contains(doc.Chars[i].Color)) colors.Add(doc.Chars[i].Color);
            StringBuilder sb = new StringBuilder();
            // Every run is written in this one font with code page 936, whatever fonts the text
            // had, unlike Word, which writes each run's own font.
            sb.Append(@"{\rtf1\ansi\ansicpg936\deff0{\fonttbl{\f0\fnil\fcharset134 \u23435?\u20307?;}}{\colortbl;");
            foreach (int c in colors) sb.AppendFormat(@"\red{0}\green{1}\blue{2};", c & 255, c >> 8 & 255, c >> 16 & 255);
            sb.Append(@"}\uc1 ");
            bool paraStart = true, inRow = false;
            int link = 0;
            string fmt = null;
            for (int i = s; i < e; i++)
            {
                Ch ch = doc.Chars[i];
                if (paraStart)
                {
                    if (ch.Tbl != 0 && !inRow && (i == 0 || doc.Chars[i - 1].Tbl == 0 || doc.Chars[i - 1].Tbl == 3))
                    {
                        int rowEnd = doc.RowEnd(i);
                        if (rowEnd <= e && i == doc.RowStart(i))
                        {
                            inRow = true;
                            sb.Append(@"\trowd\trgaph108");
                            int x = 0;
                            // Each cell is written 1800 twips wide with single borders on all
                            // sides, whereas Word writes the table's own cell widths and borders.
                            foreach (int[] cell in doc.Rows(i, rowEnd)[0])
                                sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx").Append(x += 1800);
                        }
                    }
                    int[] para = doc.Paragraph(i);
                    Ch mark = doc.Chars[Math.Min(para[1], doc.Length - 1)];
                    sb.Append(@"\pard").Append(inRow ? @"\intbl" : "").Append(mark.Align == 1 ? @"\qc" : mark.Align == 2 ? @"\qr" : mark.Align == 3 ? @"\qj" : @"\ql");
                    if (mark.List != null && para[0] == i) sb.Append(@"{\listtext ").Append(Escape(mark.List)).Append("}");
                    sb.Append(' ');
                    paraStart = false;
                    fmt = null;
                }
                if (ch.Link != link)
                {
                    if (link != 0) sb.Append("}}");
                    link = ch.Link;
                    string url;
                    if (link != 0) sb.Append(@"{\field{\*\fldinst HYPERLINK """).Append(Escape(doc.Links.TryGetValue(link, out url) ? url : "")).Append(@"""}{\fldrslt ");
                    fmt = null;
                }
                string f = string.Format(CultureInfo.InvariantCulture, @"\plain\f0\fs{0}{1}\cf{2} ", (int)Math.Round(ch.Size * 2), ch.Bold != 0 ? @"\b" : "", colors.IndexOf(ch.Color) + 1);
                if (f != fmt) { sb.Append(f); fmt = f; }
                if (ch.Shape != null) sb.Append(ch.Shape);
                if (ch.Tbl == 3) { sb.Append(inRow ? @"\row " : @"\par "); inRow = false; paraStart = true; }
                else if (ch.Tbl == 2) { sb.Append(inRow ? @"\cell " : @"\par "); paraStart = true; }
                else if (ch.C == '\r') { sb.Append(@"\par "); paraStart = true; }
                else if (ch.Pict != null) sb.Append(ch.Pict);
                else sb.Append(Escape(ch.C.ToString()));
                if (paraStart && link != 0) { sb.Append("}}"); link = 0; }
            }
            if (link != 0) sb.Append("}}");
            sb.Append('}');
            return sb.ToString();
        }

        static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append(@"\tab ");
                else if (c == '\v') sb.Append(@"\line ");
                else if (c == '\f') sb.Append(@"\page ");
                else if (c > 127 || c < 32) sb.Append(@"\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
