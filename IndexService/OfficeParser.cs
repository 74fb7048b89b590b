/*
 * Picks a text extractor by file extension and returns the whole text as one string. The extension
 * is compared in lower case, so ".TXT" also matches. Any other extension, including .docx, .xlsx
 * or none, throws NotSupportedException carrying the path.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using HtmlAgilityPack;
using NPOI.HSSF.Extractor;
using NPOI.HSSF.UserModel;
using Microsoft.Office.Interop.Word;

namespace IndexService
{
    /// <summary>
    /// Office 等文件的文本提取；读不了的种类抛出异常，由索引器跳过
    /// </summary>
    public static class OfficeParser
    {
        public static string Parse(string path)
        {
            switch (Path.GetExtension(path).ToLower())
            {
                case ".txt":
                    return File.ReadAllText(path);
                case ".htm":
                case ".html":
                    HtmlDocument html = new HtmlDocument();
                    html.Load(path);
                    // 相邻元素的文字以空格隔开，免得连成一个词
                    return HtmlEntity.DeEntitize(string.Join(" ", html.DocumentNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Text).Select(n => n.InnerText)));
                case ".doc":
                    // Word's methods take ref object arguments, so false and Missing.Value are
                    // held in variables; passing no closes the document and quits Word without
                    // saving.
                    object file = path, no = false, missing = Missing.Value;
                    // Starts Word through COM automation, so extracting a .doc needs Word
                    // installed on the machine.
                    ApplicationClass word = new ApplicationClass();
                    Document document = word.Documents.Open(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                    string text = document.Content.Text;
                    document.Close(ref no, ref missing, ref missing);
                    word.Quit(ref no, ref missing, ref missing);
                    return text;
                case ".xls":
                    // HSSF reads only the binary .xls format; the stream is closed once the text
                    // is extracted.
                    using (FileStream stream = File.OpenRead(path))
                        return new ExcelExtractor(new HSSFWorkbook(stream)).Text;
                default:
                    throw new NotSupportedException(path);
            }
        }
    }
}
