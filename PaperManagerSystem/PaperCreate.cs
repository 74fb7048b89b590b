/*
 * Builds exam papers as Word documents through Office interop. A generator opens the file at
 * WordPaperFileName and types a title and an exam-time line. It then adds a score table and writes
 * each section with its questions, reading question and answer RTF from the database and pasting
 * it through a hidden RichTextBox by way of the clipboard. The three CreatPaper methods differ
 * only in where answers go: nowhere, all after the questions, or right after each question. All
 * methods share static state: the Word application, the document, the RichTextBox and the data
 * service. InsertText, NewLine, InsertTable and the getters act on the current Word selection, so
 * a generator must create the application and open the document before calling them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using System.Diagnostics;
using System.Windows.Forms.Design;
using Common;
namespace PaperManagerSystem
{
    /// <summary>
    /// Holds only static members, so every caller works on the same Word instance, document and
    /// RichTextBox; two generators running at once would overwrite each other's state.
    /// </summary>
    public class PaperCreate
    {
        public static Process P = new Process();
        /// <summary>
        /// Word instance used by every method here; each CreatPaper method replaces it with a new
        /// one, and Look and quit create a new one when a call on the current one throws.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Application _wordApplication;
        /// <summary>
        /// Document that InsertTable adds its table to and that the generators save and close; it
        /// is reassigned by the generators and by Look.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Document _wordDocument;
        /// <summary>
        /// Off-screen RichTextBox that turns stored RTF into clipboard content; every getter
        /// overwrites its Rtf, so it only ever holds the question or answer read last.
        /// </summary>
        public static RichTextBox rtBox = new RichTextBox();
        /// <summary>
        /// Path of an existing paper file. Every CreatPaper method only reopens and fills this
        /// file, and shows a message instead when it is null.
        /// </summary>
        public static object WordPaperFileName = null;
        /// <summary>
        /// Built once when the class is first used, from the GlobalConstants connection settings;
        /// every query in this class goes through this one instance.
        /// </summary>
        private static DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Missing.Value passed by ref for Word's optional interop parameters, so Word applies its
        /// own default for each of them.
        /// </summary>
        public static object Nothing = System.Reflection.Missing.Value;


        /// <summary>
        /// Fills the opened paper with the heading, the score table and every section's questions,
        /// without answers. LastQuesDic maps each section name to its question codes in print
        /// order, and OneTitle chooses the numbering. The checks for "一" and "I" are independent,
        /// so a title containing both writes the sections twice, once per style. Scores come from
        /// PaperStructScore.QuesScoreDic and BigQuesScoreDic, which must be filled before the call.
        /// </summary>
        public static void CreatPaper(string Name, string FName, string score, string OneTitle, string TwoTitle, string Time, string PaperStyle, StringBuilder CodeList, Dictionary<string, List<string>> LastQuesDic)
        {
            // WordPaperFileName is the path passed by ref to Documents.Open; the generator never
            // creates a new paper file itself.
            if (WordPaperFileName != null)
            {
                try
                {                    
                    lock (new object())
                    {
                        // A fresh Word instance is made for each call, replacing the shared one;
                        // the finally block quits it again.
                        _wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
                    }
                    //创建新文档
                    _wordDocument = _wordApplication.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //打开指定的试卷文档
                    _wordDocument = _wordApplication.Documents.Open(ref WordPaperFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                   // 试卷名称
                    InsertText(Name, 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    // Ends the title paragraph so that the exam-time line starts in its own
                    // paragraph.
                    NewLine();
                    // Builds the subtitle line; for example, FName "X" and Time "90" give
                    // "-----X(考试时间：90分钟)", in 16 pt bold, centred.
                    InsertText("-----" + FName + "(考试时间：" + Time + "分钟)", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    NewLine();

                   //插入表格
                    InsertTable(LastQuesDic, score, OneTitle);
                    // Types a paragraph at the selection, which is still where the table was
                    // inserted, before the selection is moved below.
                    NewLine();
                    // Puts the insertion point just after the table so that the body follows it.
                    // Tables[1] is the first table in the whole document, so this depends on the
                    // new table being the first one in the opened file.
                    _wordApplication.Selection.Start = _wordDocument.Tables[1].Range.End;
                    // 插入内容
                    int bignum = 1;//大题号
                    // bignum numbers the sections across the paper; smallnum numbers questions
                    // within one section and is reset to 1 after each section.
                    int smallnum = 1;//小题号
                    NewLine();
                    // With no sections, only the title, the subtitle and the table are written
                    // before the final formatting and save.
                    if (LastQuesDic.Count != 0)
                    {
                        // Chinese-numeral style. A title such as "(一)" also contains "一", so it
                        // takes this branch too.
                        if (OneTitle.Contains("一"))
                        {
                            NewLine();
                            // Sections are visited in the dictionary's enumeration order, the same
                            // order InsertTable uses to number the table columns, so heading
                            // numbers match the table.
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Section heading in 12 pt bold, left-aligned: numeral, "、", the
                                // section name, then GetDescription's bracketed text.
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);

                                // Each question code is also the key used for its score lookup and
                                // for the database query in GetQuestion.
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    // Two paragraphs put a blank line between the heading or the
                                    // previous question and this question.
                                    NewLine();
                                    NewLine();
                                    // A question without a score in QuesScoreDic is printed
                                    // without one.
                                    if (!PaperStructScore.QuesScoreDic.ContainsKey(num) || PaperStructScore.QuesScoreDic[num].ToString() == "0")
                                    {
                                        InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    else
                                    {
                                        // For example, smallnum 3 with a stored score of 5 gives
                                        // "3.(本题5分)" in 10 pt, not bold.
                                        InsertText(smallnum + "." + "(本题" + PaperStructScore.QuesScoreDic[num].ToString() + "分)", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    // Pastes the question's RTF right after the number text, so
                                    // the number and the content share the first line.
                                    GetQuestion(num);
                                    // The next question in this section gets the next number.
                                    smallnum++;
                                }
                                // Three paragraphs separate this section from the next heading.
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                // Question numbering starts again at 1 in the next section.
                                smallnum = 1;
                            }
                        }
                        // Roman-numeral style, otherwise the same as the Chinese branch; a title
                        // such as "(I)" also contains "I".
                        if (OneTitle.Contains("I"))
                        {
                            NewLine();
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Only the numeral converter differs from the Chinese branch.
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    if (!PaperStructScore.QuesScoreDic.ContainsKey(num) || PaperStructScore.QuesScoreDic[num].ToString() == "0")
                                    {
                                        InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    else
                                    {
                                        InsertText(smallnum + "." + "(本题" + PaperStructScore.QuesScoreDic[num].ToString() + "分)", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    GetQuestion(num);
                                    smallnum++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                smallnum = 1;
                            }
                        }
                    }


                    // Selecting the whole content lets the next line apply to every paragraph,
                    // including the pasted ones, so it must come after all typing.
                    _wordDocument.Content.Select();//全选安排段落
                    // Sets the baseline alignment of every paragraph in the document to the same
                    // far-east value.
                    _wordApplication.Selection.ParagraphFormat.BaseLineAlignment = WdBaselineAlignment.wdBaselineAlignFarEast50;
                    // Saves in place, to the opened WordPaperFileName.
                    _wordDocument.Save();
                    // Makes the saved document the active window of this Word instance just before
                    // the finally block closes it.
                    _wordDocument.Activate();
                }
                catch (Exception ex)
                {
                    // Any failure, from Word or from a query, is shown as a message box, and the
                    // method then returns normally.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Runs on success and on failure: it closes the document with Word's default
                    // save option, then ends this call's Word instance.
                    _wordDocument.Close(ref Nothing, ref Nothing, ref Nothing);
                    _wordApplication.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
            }
            else
            {
                // Shown when no paper file path has been set.
                MessageBox.Show("没有找到指定的试卷文件！");
            }
        }

        /// <summary>
        /// Writes the same heading, table and question body as CreatPaper, then an "答案" part that
        /// repeats the section headings and lists every answer in the same order. It differs from
        /// CreatPaper in layout: no paragraph is typed before the selection moves below the table
        /// and two are typed after. Its finally block quits Word without closing the document
        /// first.
        /// </summary>
        public static void CreatPaperContentAnswerAfter(string Name, string FName, string score, string OneTitle, string TwoTitle, string Time, string PaperStyle, StringBuilder CodeList, Dictionary<string, List<string>> LastQuesDic)
        {
            if (WordPaperFileName != null)
            {
                try
                {
                    // A new Word instance for this call, replacing the shared one.
                    _wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
                    //创建新文档
                    _wordDocument = _wordApplication.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //打开指定的试卷文档
                    _wordDocument = _wordApplication.Documents.Open(ref WordPaperFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //试卷名称
                    InsertText(Name, 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    // Separates the title from the subtitle line.
                    NewLine();
                    InsertText("-----" + FName + "(考试时间：" + Time + "分钟)", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    // Ends the subtitle paragraph, so the table is inserted on a new line.
                    NewLine();

                    //插入表格
                    InsertTable(LastQuesDic, score, OneTitle);


                    // This method types no paragraph between the table and this position, unlike
                    // CreatPaper, and types two NewLines below instead.
                    _wordApplication.Selection.Start = _wordDocument.Tables[1].Range.End;
                    // 插入内容
                    int bignum = 1;//大题号
                    int smallnum = 1;//小题号
                    // Two paragraphs after the table stand in for the one paragraph before and one
                    // after it in CreatPaper.
                    NewLine();
                    NewLine();
                    // The question part below matches CreatPaper's; the answer part follows it.
                    if (LastQuesDic.Count != 0)
                    {
                        if (OneTitle.Contains("一"))
                        {
                            NewLine();
                            // Section order here must match the answer loop below, since both
                            // enumerate the same dictionary.
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Heading text is built exactly as it is for the answer part, so
                                // each question section and its answer section carry the same
                                // heading.
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    if (!PaperStructScore.QuesScoreDic.ContainsKey(num) || PaperStructScore.QuesScoreDic[num].ToString() == "0")
                                    {
                                        InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    else
                                    {
                                        // Shows the question score only when one is stored and is
                                        // not "0".
                                        InsertText(smallnum + "." + "(本题" + PaperStructScore.QuesScoreDic[num].ToString() + "分)", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    // The question body only; answers are collected in the part
                                    // below.
                                    GetQuestion(num);
                                    smallnum++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                smallnum = 1;
                            }
                        }
                        if (OneTitle.Contains("I"))
                        {
                            NewLine();
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Roman-numeral headings for the question part.
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    if (!PaperStructScore.QuesScoreDic.ContainsKey(num) || PaperStructScore.QuesScoreDic[num].ToString() == "0")
                                    {
                                        InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    else
                                    {
                                        InsertText(smallnum + "." + "(本题" + PaperStructScore.QuesScoreDic[num].ToString() + "分)", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    GetQuestion(num);
                                    smallnum++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                smallnum = 1;
                            }
                        }
                    }
                    // Four paragraphs separate the last section from the answer heading.
                    NewLine();
                    NewLine();
                    NewLine();
                    NewLine();
                    // Answer sections are numbered from 1 again. smallnum is already 1 here,
                    // because each section resets it and an empty dictionary never changes it.
                    bignum = 1;//大题号
                    // Answer part heading, 16 pt bold, centred, like the paper title.
                    InsertText("答案", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    NewLine();
                    // The answer part is skipped when there are no sections, leaving just the
                    // heading.
                    if (LastQuesDic.Count != 0)
                    {
                        // Unlike the question part, no extra paragraph is typed before the first
                        // answer section heading.
                        if (OneTitle.Contains("一"))
                        {
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    // Answer numbers carry no score text; for example, the third
                                    // answer of a section is "3.".
                                    InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    // Pastes the answer RTF for this question code after its
                                    // number.
                                    GetAnswer(num);
                                    smallnum++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                // Keeps answer section numbering in step with the question part.
                                bignum++;
                                smallnum = 1;
                            }
                        }
                        if (OneTitle.Contains("I"))
                        {
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Roman-numeral headings for the answer part.
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    GetAnswer(num);
                                    smallnum++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                smallnum = 1;
                            }
                        }
                    }

                    // The formatting pass covers both the questions and the answers.
                    _wordDocument.Content.Select();//全选安排段落
                    _wordApplication.Selection.ParagraphFormat.BaseLineAlignment = WdBaselineAlignment.wdBaselineAlignFarEast50;
                    // Saves in place, to the opened paper file.
                    _wordDocument.Save();
                    _wordDocument.Activate();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Ends Word through the Application property of the shared instance; no
                    // separate Close call is made on the document first.
                    _wordApplication.Application.Quit(ref Nothing, ref Nothing, ref Nothing);


                }
            }
            else
            {
                // Shown when no paper file path has been set.
                MessageBox.Show("没有找到指定的试卷文件！");
            }
        }
        /// <summary>
        /// Writes the heading, the table and the sections like CreatPaper, but puts each answer
        /// directly below its question, labelled "答案：" plus the question number. No separate answer
        /// part is added at the end.
        /// </summary>
        public static void CreatPaperContentAnswerAfterQuestion(string Name, string FName, string score, string OneTitle, string TwoTitle, string Time, string PaperStyle, StringBuilder CodeList, Dictionary<string, List<string>> LastQuesDic)
        {
            if (WordPaperFileName != null)
            {
                try
                {
                    // A new Word instance for this call, replacing the shared one.
                    _wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
                    //创建新文档
                    _wordDocument = _wordApplication.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //打开指定的试卷文档
                    _wordDocument = _wordApplication.Documents.Open(ref WordPaperFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //试卷名称
                    InsertText(Name, 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    NewLine();
                    InsertText("-----" + FName + "(考试时间：" + Time + "分钟)", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    NewLine();

                    //插入表格
                    InsertTable(LastQuesDic, score, OneTitle);


                    // No paragraph is typed before moving the selection below the table; one is
                    // typed right after.
                    _wordApplication.Selection.Start = _wordDocument.Tables[1].Range.End;
                    // 插入内容
                    int bignum = 1;//大题号
                    int smallnum = 1;//小题号
                    // One paragraph after the table, as in CreatPaper.
                    NewLine();
                    if (LastQuesDic.Count != 0)
                    {
                        if (OneTitle.Contains("一"))
                        {
                            NewLine();
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Section heading built like the other generators'.
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    if (!PaperStructScore.QuesScoreDic.ContainsKey(num) || PaperStructScore.QuesScoreDic[num].ToString() == "0")
                                    {
                                        InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    else
                                    {
                                        // The score text follows the same rule as in the other
                                        // generators.
                                        InsertText(smallnum + "." + "(本题" + PaperStructScore.QuesScoreDic[num].ToString() + "分)", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    // The question content is pasted before its answer.
                                    GetQuestion(num);
                                    // Two paragraphs put the answer one blank line below the
                                    // question.
                                    NewLine();
                                    NewLine();
                                    // For example, the second question of a section gets the label
                                    // "答案：2." before its pasted answer.
                                    InsertText("答案：" + smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    // Pastes this question's answer RTF after the label.
                                    GetAnswer(num);
                                    // Raised only after both the question and the answer label
                                    // have used the current number.
                                    smallnum++;
                                   
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                smallnum = 1;
                            }
                        }
                        if (OneTitle.Contains("I"))
                        {
                            NewLine();
                            foreach (string OneBigQues in LastQuesDic.Keys)
                            {
                                // Roman-numeral headings; the per-question layout matches the
                                // Chinese branch.
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(bignum) + "、" + OneBigQues + GetDescription(OneBigQues), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string num in LastQuesDic[OneBigQues])
                                {
                                    NewLine();
                                    NewLine();
                                    if (!PaperStructScore.QuesScoreDic.ContainsKey(num) || PaperStructScore.QuesScoreDic[num].ToString() == "0")
                                    {
                                        InsertText(smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    else
                                    {
                                        InsertText(smallnum + "." + "(本题" + PaperStructScore.QuesScoreDic[num].ToString() + "分)", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    }
                                    GetQuestion(num);
                                    NewLine();
                                    NewLine();
                                    // Same answer label as in the Chinese branch.
                                    InsertText("答案：" + smallnum + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    GetAnswer(num);
                                    smallnum++;
                                    
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                bignum++;
                                smallnum = 1;
                            }
                        }
                    }

                    // Formats every paragraph, both questions and inline answers, after all
                    // typing.
                    _wordDocument.Content.Select();//全选安排段落
                    _wordApplication.Selection.ParagraphFormat.BaseLineAlignment = WdBaselineAlignment.wdBaselineAlignFarEast50;
                    // Saves in place, to the opened paper file.
                    _wordDocument.Save();
                    _wordDocument.Activate();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Ends Word through its Application property without closing the document
                    // first, as CreatPaperContentAnswerAfter does.
                    _wordApplication.Application.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
            }
            else
            {
                MessageBox.Show("没有找到指定的试卷文件！");
            }
        }

        /// <summary>
        /// Reads the RTF content for one question code, loads it into rtBox and pastes it at Word's
        /// selection, so the stored formatting carries over into the paper. Single quotes in the
        /// code are doubled for the SQL literal; for example, A'1 becomes A''1.
        /// </summary>
        private static void GetQuestion(string num)
        {
            object o = dataService.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM ='" + (num ?? "").Replace("'", "''") + "'");
            // A question code with no row in the table gives an empty question.
            rtBox.Rtf = Convert.ToString(o);
            // When the loaded RTF has no text, nothing is copied or pasted, and the clipboard is
            // left as it was.
            if (rtBox.Text.Length > 0)//如果试题非空
            {
                // Selecting the whole text is what Copy puts on the clipboard.
                rtBox.SelectionStart = 0;
                rtBox.SelectionLength = rtBox.Text.Length;
                // Puts the RTF selection on the system clipboard, replacing whatever was there,
                // and the next line pastes it into Word.
                rtBox.Copy();
                _wordApplication.Application.Selection.Paste();
            }
        }
        /// <summary>
        /// Returns the plain-text column for one question code as a string, with the same quote
        /// doubling as GetQuestion.
        /// </summary>
        private static string GetQuestionContent(string num)
        {
            object o = dataService.ExcuteScalar("select COL_NRM_TEXTCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM ='" + (num ?? "").Replace("'", "''") + "'");
            return o.ToString();
        }
        /// <summary>
        /// Pastes a question's answer RTF like GetAnswer, but turns the scalar into text with
        /// ToString rather than Convert.ToString.
        /// </summary>
        private static void GetPaperAnswer(string num)
        {
            object o = dataService.ExcuteScalar("select COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM ='" + (num ?? "").Replace("'", "''") + "'");
            rtBox.Rtf = o.ToString();
            if (rtBox.Text.Length > 0)//如果试题非空
            {
                rtBox.SelectionStart = 0;
                rtBox.SelectionLength = rtBox.Text.Length;
                rtBox.Copy();
                _wordApplication.Application.Selection.Paste();
            }
        }

        /// <summary>
        /// Public counterpart used by the generators: it pastes one question's answer RTF at Word's
        /// selection. Convert.ToString turns a null result into an empty string, so a missing
        /// answer pastes nothing.
        /// </summary>
        public static void GetAnswer(string num)
        {
            object o = dataService.ExcuteScalar("select COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM ='" + (num ?? "").Replace("'", "''") + "'");
            rtBox.Rtf = Convert.ToString(o);
            if (rtBox.Text.Length > 0)//如果试题非空
            {
                rtBox.SelectionStart = 0;
                rtBox.SelectionLength = rtBox.Text.Length;
                rtBox.Copy();
                _wordApplication.Application.Selection.Paste();
            }
        }
        private static List<string> GetTitle(string TitleQuesTitle)
        {
            return null;
        }
        /// <summary>
        /// Builds the bracketed text that follows a section heading, from the section's description
        /// in the dictionary table and its total score in BigQuesScoreDic. For example, description
        /// D with a score of 10 gives "(D本题共计10分)"; with no score, or "0", it gives "(D)".
        /// </summary>
        private static string GetDescription(string OneQuesName)
        {
            // Starts empty and is set by one of the two branches below.
            string Description = "";
            // The section name is the lookup key, with single quotes doubled for the SQL literal.
            object o = dataService.ExcuteScalar("select COL_NRM_DESCRIPTION from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '" + (OneQuesName ?? "").Replace("'", "''") + "'");
            // A section without a score in BigQuesScoreDic gets only its description; one with no
            // row in the dictionary gets an empty description.
            if (!PaperStructScore.BigQuesScoreDic.ContainsKey(OneQuesName) || PaperStructScore.BigQuesScoreDic[OneQuesName].ToString() == "0")
                Description = "(" + Convert.ToString(o) + ")";
            else if (PaperStructScore.BigQuesScoreDic[OneQuesName].ToString() != "0")
                Description = "(" + Convert.ToString(o) + "本题共计" + PaperStructScore.BigQuesScoreDic[OneQuesName].ToString() + "分)";
            // Always wrapped in parentheses, even when the description is empty.
            return Description;

        }

        /// <summary>
        /// Returns the plain-text content of the listed questions of one type. QuesCodeList is put
        /// into the IN clause as it stands, so the caller must pass a ready comma-separated list of
        /// SQL literals; the type name is matched through the dictionary table with its quotes
        /// doubled.
        /// </summary>
        public static DataTable GetQuesDataTable(StringBuilder QuesCodeList, string QuestionType)
        {
            // Rows are ordered by COL_NRM_TYPE.
            return dataService.GetDataTable("select  COL_NRM_TEXTCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_CODE in (" + QuesCodeList + ") and COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + (QuestionType ?? "").Replace("'", "''") + "')" + "order by COL_NRM_TYPE");
        }
        //插入段落文字 
        public static void InsertText(string pText, int pFontSize, WdColor pFontColor, int pFontBold, WdParagraphAlignment ptextAlignment)
        {
            // Size, bold, colour and alignment are set on the selection before typing, so the
            // typed text takes them. They stay in force for later typing, which is why every call
            // sets all four.
            _wordApplication.Application.Selection.Font.Size = pFontSize;
            // pFontBold is passed straight to Word: callers use 1 for bold and 0 for normal.
            _wordApplication.Application.Selection.Font.Bold = pFontBold;
            _wordApplication.Application.Selection.Font.Color = pFontColor;
            // Alignment applies to the whole paragraph the selection is in, not just to the typed
            // text.
            _wordApplication.Application.Selection.ParagraphFormat.Alignment = ptextAlignment;
            _wordApplication.Application.Selection.TypeText(pText);//插入文本
        }
        /// <summary>
        /// Starts a new paragraph at the selection, which then carries the current font settings on
        /// to the next text.
        /// </summary>
        public static void NewLine()
        {
            _wordApplication.Application.Selection.TypeParagraph();
        }

        /// <summary>
        /// Adds the score grid at the current selection. Each block of four rows (number, score,
        /// mark, marker) holds up to five sections. There are seven columns: the row label, five
        /// sections, and one column for the total.
        /// </summary>
        public static void InsertTable(Dictionary<string, List<string>> dic, string PaperTotalScore, string OneTitle)
        {
            // row and col stay 0 only if neither branch below runs.
            int row = 0;
            int col = 0;
            // Full blocks: for example, 10 sections give 10 / 5 * 4 = 8 rows.
            if (dic.Keys.Count % 5 == 0)
            {
                row = (dic.Keys.Count / 5) * 4;
                col = 7;
            }
            else if (dic.Keys.Count % 5 != 0)
            {
                // A partial last block gets its own four rows; for example, 7 sections give (1 +
                // 1) * 4 = 8 rows and 3 sections give 4 rows.
                row = ((dic.Keys.Count / 5) + 1) * 4;
                col = 7;
            }
            int count = dic.Keys.Count;
            // The table is placed at the selection's range, which is where the generator finished
            // typing the subtitle.
            Microsoft.Office.Interop.Word.Table tHead = _wordDocument.Tables.Add(_wordApplication.Selection.Range, row, col, ref Nothing, ref Nothing);

            // Sets the alignment of the selection's paragraphs, not of the table cells.
            tHead.Application.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            tHead.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleSingle;
            tHead.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;
            //调整列宽
            for (int i = 1; i <= tHead.Columns.Count; i++)
            {
                // Width in points, so the seven columns span 490 points.
                tHead.Columns[i].Width = 70;
            }
            //调整行数
            for (int i = 1; i <= tHead.Rows.Count; i++)
            {
                // Only the table's first row is 15 high; every other row, including later blocks'
                // number rows, is 10. All rows get 10 pt, non-bold, black text.
                if (i == 1)
                {
                    tHead.Rows[i].Height = 15;
                    tHead.Rows[i].Range.Font.Bold = 0;
                    tHead.Rows[i].Range.Font.Size = 10;
                    tHead.Rows[i].Range.Font.Color = WdColor.wdColorBlack;
                    tHead.Rows[i].Range.Application.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                }
                else
                {
                    tHead.Rows[i].Height = 10;
                    tHead.Rows[i].Range.Font.Bold = 0;
                    tHead.Rows[i].Range.Font.Size = 10;
                    tHead.Rows[i].Range.Font.Color = WdColor.wdColorBlack;
                }
            }
            // row / 4 is the number of blocks.
            for (int i = 1; i <= row / 4; i++)
            {
                // The four labels go in the first column of each block.
                tHead.Cell((i - 1) * 4 + 1, 1).Range.Text = "题  号";
                // Score row of each block; section scores are written into it further down.
                tHead.Cell((i - 1) * 4 + 2, 1).Range.Text = "题  分";
                tHead.Cell((i - 1) * 4 + 3, 1).Range.Text = "得  分";
                tHead.Cell((i - 1) * 4 + 4, 1).Range.Text = "评卷人";
            }
            // With fewer than five sections, the total goes in the column just after the last
            // section, in the block's first two rows. For example, 3 sections give column 5 in
            // rows 1 and 2.
            if (dic.Keys.Count < 5)
            {
                tHead.Cell(row - 3, dic.Keys.Count + 2).Range.Text = "总  分";
                // The paper total goes under the "总  分" label.
                tHead.Cell(row - 2, dic.Keys.Count + 2).Range.Text = PaperTotalScore;
            }
            else
            {
                // With 5 or more sections, the column follows the last section of the last block. For
                // example, 7 sections give column 4 in rows 5 and 6.
                tHead.Cell(row - 3, (dic.Keys.Count - 1) % 5 + 3).Range.Text = "总  分";
                // For exactly 5 sections this gives column 7 in rows 1 and 2, the spare last
                // column.
                tHead.Cell(row - 2, (dic.Keys.Count - 1) % 5 + 3).Range.Text = PaperTotalScore;
            }
            // Writes section numerals into each block's first row and section scores into its
            // second, in columns 2 to 6.
            if (OneTitle.Contains("一"))
            {
                for (int i = 0; i < row / 4; i++)
                {
                    for (int j = 1; j < 6; j++)
                    {
                        // Section numbers run i*5+j, five per block. For example, block 2 starts at
                        // 6.
                        if (!(i * 5 + j > dic.Keys.Count))
                        {
                            tHead.Cell(i * 4 + 1, j + 1).Range.Text = Arabic_Numerals_Convert.Chinese_Numerals(i * 5 + j);
                            // With no section scores stored, the score cells stay blank.
                            if (PaperStructScore.BigQuesScoreDic.Keys.Count != 0)
                            {
                                // Scans every score entry and compares it with the name of section
                                // i*5+j, taken by position from a fresh list of the dictionary's
                                // keys.
                                foreach (string OneKey in PaperStructScore.BigQuesScoreDic.Keys)
                                {
                                    // BigQuesScoreDic is keyed by the section name.
                                    if (OneKey == new List<string>(dic.Keys)[i * 5 + j - 1])
                                    {
                                        // The score is written as stored, with no brackets.
                                        tHead.Cell(i * 4 + 2, j + 1).Range.Text = PaperStructScore.BigQuesScoreDic[OneKey].ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Stops at the first column past the last section, which can only
                            // happen in the last block.
                            break;
                        }
                    }
                }
            }
            // Runs after the plain "一" branch, which "(一)" also triggers, so it overwrites those
            // cells with bracketed numerals and scores.
            if (OneTitle.Contains("(一)"))
            {
                for (int i = 0; i < row / 4; i++)
                {
                    for (int j = 1; j < 6; j++)
                    {
                        if (!(i * 5 + j > dic.Keys.Count))
                        {
                            // For example, the second section of the first block gets "(" + its
                            // numeral + ")".
                            tHead.Cell(i * 4 + 1, j + 1).Range.Text = "(" + Arabic_Numerals_Convert.Chinese_Numerals(i * 5 + j) + ")";
                            if (PaperStructScore.BigQuesScoreDic.Keys.Count != 0)
                            {
                                foreach (string OneKey in PaperStructScore.BigQuesScoreDic.Keys)
                                {
                                    if (OneKey == new List<string>(dic.Keys)[i * 5 + j - 1])
                                    {
                                        // The score is bracketed too; for example, a stored 10 is
                                        // written as "(10)".
                                        tHead.Cell(i * 4 + 2, j + 1).Range.Text = "(" + PaperStructScore.BigQuesScoreDic[OneKey].ToString() + ")";
                                    }
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // Roman-numeral form of the number and score rows; "(I)" titles also enter this
            // branch.
            if (OneTitle.Contains("I"))
            {
                for (int i = 0; i < row / 4; i++)
                {
                    for (int j = 1; j < 6; j++)
                    {
                        if (!(i * 5 + j > dic.Keys.Count))
                        {
                            // Numbers run across blocks exactly as in the Chinese branch, only
                            // converted to Roman numerals.
                            tHead.Cell(i * 4 + 1, j + 1).Range.Text = Arabic_Numerals_Convert.ToRoman_Numerals(i * 5 + j);
                            if (PaperStructScore.BigQuesScoreDic.Keys.Count != 0)
                            {
                                foreach (string OneKey in PaperStructScore.BigQuesScoreDic.Keys)
                                {
                                    if (OneKey == new List<string>(dic.Keys)[i * 5 + j - 1])
                                    {
                                        tHead.Cell(i * 4 + 2, j + 1).Range.Text = PaperStructScore.BigQuesScoreDic[OneKey].ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // Runs after the plain "I" branch and overwrites its cells with bracketed numerals and
            // scores.
            if (OneTitle.Contains("(I)"))
            {
                for (int i = 0; i < row / 4; i++)
                {
                    for (int j = 1; j < 6; j++)
                    {
                        if (!(i * 5 + j > dic.Keys.Count))
                        {
                            // Same cell positions as the plain Roman branch, wrapped in brackets.
                            tHead.Cell(i * 4 + 1, j + 1).Range.Text = "(" + Arabic_Numerals_Convert.ToRoman_Numerals(i * 5 + j) + ")";
                            if (PaperStructScore.BigQuesScoreDic.Keys.Count != 0)
                            {
                                foreach (string OneKey in PaperStructScore.BigQuesScoreDic.Keys)
                                {
                                    if (OneKey == new List<string>(dic.Keys)[i * 5 + j - 1])
                                    {
                                        tHead.Cell(i * 4 + 2, j + 1).Range.Text = "(" + PaperStructScore.BigQuesScoreDic[OneKey].ToString() + ")";
                                    }
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 用默认程序打开生成的文档。Mono 的外壳打开不转交文档，那里直接调用桌面的 xdg-open（同 PaperView）
        /// </summary>
        public static void OpenDocument(string fileName)
        {
            // On Unix the path is quoted, so a path with spaces reaches xdg-open as one argument.
            // Elsewhere the file name itself is started and opened by its registered program.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + fileName + "\"");
            else
                Process.Start(fileName);
        }

        public static void SearchWord()
        {
        }


        public static bool ExistDocument(string filename)
        {
            return true;
        }


        /// <summary>
        /// 关闭Word文档
        /// </summary>
        /// <param name="WordFileName"></param>
        public static void CloseWord(string WordFileName)
        {
            // Closes the active document of the shared Word instance; the WordFileName argument
            // plays no part in it.
            try
            {
                object oSavechange = Type.Missing;
                // wdPromptToSaveChanges lets Word ask the user whether to save unsaved changes.
                object saveopion = Microsoft.Office.Interop.Word.WdSaveOptions.wdPromptToSaveChanges;
                _wordApplication.ActiveDocument.Close(ref saveopion, ref oSavechange, ref oSavechange);
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace, rather than just the
                // message.
                MessageBox.Show("Error:" + ex.ToString());
            }

        }
        /// <summary>
        /// 保存word文档
        /// </summary>
        /// <param name="pFileName"></param>
        public static void SaveWord(string pFileName)
        {
            // Saves the shared document under pFileName in Word's document format, using the
            // shared _wordDocument as it stands.
            object oMissing = System.Reflection.Missing.Value;
            object fileName = pFileName;
            // wdFormatDocument selects Word's binary document format for the SaveAs call.
            object format = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument;
            object oFalse = false; object oNull = ""; object oTrue = true;
            try
            {


                // Writes a copy under the new name; the document is then known to Word by that
                // name.
                _wordDocument.SaveAs(ref fileName, ref format, ref oFalse, ref oNull,
                    ref oTrue, ref oNull, ref oFalse, ref oFalse, ref oFalse, ref oFalse,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                GC.Collect();
            }
            catch
            {
                // Any SaveAs failure reaches the caller only as this fixed message.
                throw new Exception("导出word试卷失败!");
            }
        }
        /// <summary>
        /// Opens FileName in a visible Word window. If Word already has documents open, the user is
        /// asked first: Yes shows the active one, offers to save it, closes it and hides Word
        /// before FileName is opened; No returns without opening anything.
        /// </summary>
        public static void Look(object FileName)
        {
            try
            {
                // Throws when _wordApplication is null or its Word process is gone; the catch
                // below then starts a new instance.
                if (_wordApplication.Documents.Count > 0)
                {
                    if (MessageBox.Show("已经打开了试卷文档，你想重新查看该文档吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        object missingValue = Type.Missing;
                        // The active document becomes the shared _wordDocument so that the user
                        // sees it.
                        _wordDocument = _wordApplication.ActiveDocument;
                        _wordDocument.Activate();
                        _wordApplication.Visible = true;
                        if (MessageBox.Show("你想保存吗？", "保存", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            _wordApplication.ActiveDocument.Save();
                        }
                        // Closes with Word's default save behaviour after the user's own save
                        // choice.
                        _wordApplication.ActiveDocument.Close(ref missingValue, ref missingValue, ref missingValue);
                        // Hidden again before the requested file is opened below.
                        _wordApplication.Visible = false;
                    }
                    else
                    {
                        return;

                    }

                }
            }
            catch (Exception)
            {
                // A new Word instance is started when the old one cannot be reached, so the file
                // can still be opened.
                _wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
            }

            object missingValue2 = Type.Missing;
            _wordApplication.Visible = true;
            // The opened file becomes the shared _wordDocument and stays open and visible for the
            // user.
            _wordDocument = _wordApplication.Documents.Open(ref FileName, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2, ref missingValue2);

        }
        /// <summary>
        /// Quits the shared Word instance, saving changes to open documents without asking.
        /// </summary>
        public static void quit()
        {
            object missingValue = Type.Missing;
            object saveChange = Microsoft.Office.Interop.Word.WdSaveOptions.wdSaveChanges;
            try
            {
                // wdSaveChanges saves every changed document before Word exits.
                _wordApplication.Quit(ref saveChange, ref missingValue, ref missingValue);
            }
            catch (Exception ex)
            {
                // If quitting fails, a new instance is created and quit instead, leaving
                // _wordApplication pointing at it; an error from this second Quit reaches the
                // caller.
                _wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
                _wordApplication.Quit(ref saveChange, ref missingValue, ref missingValue);
            }
        }
    }
}
