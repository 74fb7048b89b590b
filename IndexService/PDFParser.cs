/*
 * Extracts a PDF's text page by page: each word is followed by a space and each page ends with a
 * line break, so a two-page file holding "a b" and "c" gives "a b ", a break, "c " and a break.
 */
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace IndexService
{
    /// <summary>
    /// PDF 文本提取（PdfPig）
    /// </summary>
    public class PDFParser
    {
        public string parseUsingPdfPig(string path)
        {
            StringBuilder text = new StringBuilder();
            using (PdfDocument document = PdfDocument.Open(path))
            {
                foreach (Page page in document.GetPages())
                {
                    foreach (Word word in page.GetWords())
                        text.Append(word.Text).Append(' ');
                    text.AppendLine();
                }
            }
            return text.ToString();
        }
    }
}
