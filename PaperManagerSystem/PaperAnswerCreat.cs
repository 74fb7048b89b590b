/*
 * Builds a Word answer document and a Word answer sheet for an exam paper through Word automation.
 * Each Create method first calls CopyFile, which copies a Word template into the startup folder
 * and records the copy's path in AnswerFileName. It then starts Word, opens that copy and writes
 * into it through the Selection of the shared static _wordApplication, using InsertText and
 * NewLine, plus GetAnswer for answers. Section descriptions and answers come from database lookups
 * on dataService. Because the Word instance, the document and the RichTextBox are static, the
 * helpers only work between a Create method's Open call and its final Quit.
 */
#region 引用

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Common;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Word;

#endregion

namespace PaperManagerSystem
{
    class PaperAnswerCreat
    {
        /// <summary>
        /// Shared by every helper below; each Create method assigns a new Word instance here and
        /// quits it in its finally block.
        /// </summary>
        private static Microsoft.Office.Interop.Word.Application _wordApplication;
        /// <summary>
        /// The copied template opened by the current Create call; text goes in through the
        /// application's Selection, so only Activate and Save use this field.
        /// </summary>
        private static Microsoft.Office.Interop.Word.Document _wordDocument;

        /// <summary>
        /// 建立Word答案
        /// </summary>
        /// <param name="LastQuesDic"></param>
        /// <param name="OneTitle"></param>
        /// <param name="TwoTitle"></param>
        public static void CreateAnswerPaper(Dictionary<string, List<string>> LastQuesDic, string OneTitle, string TwoTitle)
        {
            // CopyFile runs outside the try, so its file errors reach the caller instead of the
            // message box.
            CopyFile("答案");
            if (AnswerFileName != null)
            {
                try
                {
                    _wordApplication = new ApplicationClass();
                    // Documents.Open takes every argument as ref object, which is why the path is
                    // kept in an object field and Nothing fills the remaining optional parameters
                    // so that Word uses its defaults.
                    _wordDocument = _wordApplication.Documents.Open(ref AnswerFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                    //插入标题
                    InsertText("答案", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    // Starts a new paragraph after the title; the next InsertText call sets size,
                    // bold and alignment again for it.
                    NewLine();

                    // ti numbers the sections across the whole document; i numbers the questions
                    // within one section and goes back to 1 after each section.
                    int ti = 1;
                    int i = 1;
                    // With no sections, the file keeps only the title.
                    if (LastQuesDic.Count != 0)
                    {
                        // OneTitle picks the heading numerals: '一' selects Chinese_Numerals and
                        // 'I' selects ToRoman_Numerals. If OneTitle contains both, both loops run,
                        // ti keeps counting and every section appears twice; if it contains
                        // neither, no sections are written.
                        if (OneTitle.Contains("一"))
                        {
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // The heading is the numeral for ti, then '、', the section name
                                // and the bracketed description, e.g. for section 填空题 with
                                // description 每空1分 the text after the numeral is '、填空题(每空1分)'.
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(ti) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                // Each value is a question number that serves as the lookup key in
                                // GetAnswer; items are numbered in list order.
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    // Only the item number is typed here, at size 10 and not bold;
                                    // GetAnswer then pastes the stored answer right after it.
                                    InsertText(i.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    GetAnswer(num);
                                    i++;
                                }
                                // Three paragraph breaks separate this section from the next
                                // heading.
                                NewLine();
                                NewLine();
                                NewLine();
                                ti++;
                                i = 1;
                            }

                        }
                        if (OneTitle.Contains("I"))
                        {
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Same layout as the Chinese branch; only the numeral prefix
                                // differs.
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(ti) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    InsertText(i.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    GetAnswer(num);
                                    i++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                ti++;
                                i = 1;
                            }
                        }
                    }

                    // Saves into the copy at AnswerFileName; the template is only copied, never
                    // opened.
                    _wordDocument.Activate();
                    _wordDocument.Save();
                }
                catch (Exception ex)
                {
                    // Word and database errors are only shown to the user and not rethrown, so the
                    // caller cannot tell whether the file was fully written.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    //退出Word文档
                    _wordApplication.Application.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
            }
        }

        /// <summary>
        /// 建立Word答题卡
        /// </summary>
        /// <param name="LastQuesDic"></param>
        /// <param name="OneTitle"></param>
        /// <param name="TwoTitle"></param>
        public static void CreateAnswerKard(Dictionary<string, List<string>> LastQuesDic, string OneTitle, string TwoTitle)
        {
            // Same flow as CreateAnswerPaper, but it uses the answer sheet template and fetches no
            // answers; each entry only produces a numbered slot.
            CopyFile("答题卡");
            if (AnswerFileName != null)
            {
                try
                {
                    _wordApplication = new ApplicationClass();
                    _wordDocument = _wordApplication.Documents.Open(ref AnswerFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                    //插入标题
                    InsertText("答题卡", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    NewLine();

                    int ti = 1;
                    int i = 1;
                    if (LastQuesDic.Count != 0)
                    {
                        if (OneTitle.Contains("一"))
                        {
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(ti) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    InsertText(i.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    i++;
                                    // Items in sections whose name contains 填空 or 选择 get a single
                                    // line. Every other item gets five extra empty paragraphs as
                                    // writing space, e.g. a 解答题 section with two questions gives
                                    // '1.', five empty paragraphs, '2.' and five more.
                                    if (!OneBigQues.Contains("填空")
                                        && !OneBigQues.Contains("选择"))
                                    {
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                    }
                                }
                                // Two paragraph breaks end each section, one fewer than in the
                                // answer document.
                                NewLine();
                                NewLine();
                                ti++;
                                i = 1;
                            }

                        }
                        if (OneTitle.Contains("I"))
                        {
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(ti) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    InsertText(i.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    i++;
                                    // Same spacing rule as the Chinese branch above.
                                    if (!OneBigQues.Contains("填空")
                                        && !OneBigQues.Contains("选择"))
                                    {
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                    }
                                }
                                NewLine();
                                NewLine();
                                ti++;
                                i = 1;
                            }
                        }
                    }

                    _wordDocument.Activate();
                    _wordDocument.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    //退出Word文档
                    _wordApplication.Application.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
            }
        }

        /// <summary>
        /// 获取题目分析，并显示
        /// </summary>
        /// <param name="OneQuesName"></param>
        /// <returns></returns>
        private static string GetDescription(string OneQuesName)
        {
            // Fetches the section description by section name. ExcuteScalar returns null when
            // the name is not in the dictionary table; that section gets an empty description.
            object obj = dataService.ExcuteScalar("select COL_NRM_DESCRIPTION from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '" + EscapeSql(OneQuesName) + "'");
            // Wraps the description in parentheses, so 每题2分 becomes '(每题2分)' and a missing
            // description becomes '()'.
            return "(" + Convert.ToString(obj) + ")";
        }

        /// <summary>
        /// Off-screen RichTextBox used only to turn stored RTF into clipboard content that Word can
        /// paste with its formatting.
        /// </summary>
        public static RichTextBox AnswerBox = new RichTextBox();
        /// <summary>
        /// Built once, when the class is first used, from the connection settings in
        /// GlobalConstants; both database lookups go through it.
        /// </summary>
        static private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        /// <summary>
        /// 获取答案
        /// </summary>
        /// <param name="num"></param>
        private static void GetAnswer(string num)
        {
            // Answers are stored as RTF text keyed by question number; a number with no row
            // gives an empty answer.
            object obj = dataService.ExcuteScalar("select COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM ='" + EscapeSql(num) + "'");
            // Setting Rtf replaces the whole previous answer, so no text from the last question is
            // left in the box.
            AnswerBox.Rtf = Convert.ToString(obj);
            // Select all and Copy put the formatted answer on the system clipboard, replacing what
            // the user had there, and Selection.Paste inserts it after the item number. Skipping
            // this when the text is empty keeps anything from being pasted for a question without
            // an answer.
            if (AnswerBox.Text.Length > 0)
            {
                AnswerBox.SelectionStart = 0;
                AnswerBox.SelectionLength = AnswerBox.Text.Length;
                AnswerBox.Copy();
                _wordApplication.Application.Selection.Paste();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside the SQL string literal, e.g. O'Neil
            // becomes O''Neil; null stays null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Typed as object because Documents.Open takes the path as ref object; CopyFile also reads
        /// it to find the previous output.
        /// </summary>
        public static object AnswerFileName = null;
        /// <summary>
        /// Passed for optional COM arguments so that Word applies its defaults.
        /// </summary>
        private static object Nothing = Missing.Value;

        /// <summary>
        /// 复制Word模板
        /// </summary>
        public static void CopyFile(string FileName)
        {
            string TemplatePath = "";
            string FilePath = "";
            // Only the two names 答案 and 答题卡 select a template; the output goes to the startup
            // folder, not the template folder.
            if (FileName == "答案")
            {
                TemplatePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "wordTemplate\\答案.doc");
                // A new GUID is added to the file name so each run gets its own file and no
                // earlier output is overwritten.
                FilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "样例学校试卷答案" + Guid.NewGuid().ToString() + ".doc");
            }
            else if (FileName == "答题卡")
            {
                TemplatePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "wordTemplate\\答题卡.doc");
                FilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "样例学校试卷答题卡" + Guid.NewGuid().ToString() + ".doc");
            }

            if (AnswerFileName != null)
            {
                if (File.Exists(AnswerFileName.ToString()))
                {
                    // Quitting Word first releases the earlier document so that File.Delete can
                    // remove it.
                    quit();
                    // The previous output is deleted, so old answer files do not pile up.
                    File.Delete(AnswerFileName.ToString());
                    // File.Copy throws if the template is missing, and the exception propagates
                    // to the caller uncaught.
                    File.Copy(TemplatePath, FilePath, true);
                }
                else
                {
                    // Nothing is at the old path, so there is nothing to delete.
                    File.Copy(TemplatePath, FilePath, true);
                }
            }
            else
            {
                // No earlier output is recorded yet.
                File.Copy(TemplatePath, FilePath, true);
            }

            // Set only after the copy succeeds; if File.Copy throws, AnswerFileName keeps the
            // previous path.
            AnswerFileName = FilePath;
        }

        /// <summary>
        /// 退出Word应用程序
        /// </summary>
        public static void quit()
        {
            object oMissing = System.Type.Missing;
            // Quitting saves any open documents.
            object saveChange = WdSaveOptions.wdSaveChanges;
            // _wordApplication may be null or already quit by a Create method's finally block; if
            // Quit throws, the catch starts a new Word instance and quits that one, and any
            // exception there goes to the caller.
            try
            {
                _wordApplication.Quit(ref saveChange, ref oMissing, ref oMissing);
            }
            catch (System.Exception ex)
            {
                _wordApplication = new ApplicationClass();
                _wordApplication.Quit(ref saveChange, ref oMissing, ref oMissing);
            }
        }

        /// <summary>
        /// 关闭Word文档
        /// </summary>
        /// <param name="WordFileName"></param>
        public static void CloseWord(string WordFileName)
        {
            try
            {
                Object nomissing = System.Reflection.Missing.Value;
                // Closes whichever document is active in the shared Word instance and lets Word
                // ask the user about unsaved changes.
                Object saveOption = WdSaveOptions.wdPromptToSaveChanges;
                ((Microsoft.Office.Interop.Word._Document)_wordApplication.ActiveDocument).Close(ref saveOption, ref nomissing, ref nomissing);
            }
            catch (Exception ex)
            {
                // Failures such as having no active document are shown with the full exception
                // text instead of being thrown.
                System.Windows.Forms.MessageBox.Show("Error:" + ex.ToString());
            }
        }

        /// <summary>
        /// 向Word文档中插入文本
        /// </summary>
        /// <param name="pText"></param>
        /// <param name="pFontSize"></param>
        /// <param name="pFontColor"></param>
        /// <param name="pFontBold"></param>
        /// <param name="ptextAlignment"></param>
        public static void InsertText(string pText, int pFontSize, WdColor pFontColor, int pFontBold, WdParagraphAlignment ptextAlignment)
        {
            // Formatting is set on the Selection before typing so that TypeText uses it; alignment
            // applies to the paragraph holding the insertion point. pFontBold is an int flag:
            // callers pass 1 for headings and 0 for item numbers.
            _wordApplication.Application.Selection.Font.Size = pFontSize;
            _wordApplication.Application.Selection.Font.Bold = pFontBold;
            _wordApplication.Application.Selection.Font.Color = pFontColor;
            _wordApplication.Application.Selection.ParagraphFormat.Alignment = ptextAlignment;
            _wordApplication.Application.Selection.TypeText(pText);
        }

        /// <summary>
        /// 向Word文档中插入换行
        /// </summary>
        public static void NewLine()
        {
            // The new paragraph keeps the current formatting until the next InsertText call sets
            // it.
            _wordApplication.Application.Selection.TypeParagraph();
        }
    }
}
