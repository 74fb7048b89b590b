/*
 * Tests of the question-import window, run against a database recreated for each test and seeded
 * with one first-level column 语文. Each test writes a small RTF paper to disk with Paper and opens
 * it through the main window's menus with Open. It then either inspects the Word document the form
 * holds or runs extraction through Extract and reads back the saved rows, whose RTF answers Answer
 * turns into plain text. Papers come in two layouts: answers gathered after all questions under a
 * marker line, or an answer after each question, which needs paper type index 0 selected before
 * extracting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using ePaperDemo;
using QuestionsManagerSystem;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
    public class ImportTests
    {
        /// <summary>Answers after all questions: an automatic heading number, full-width marks, a
        /// line of answers and a hyperlink.</summary>
        static readonly string[] AfterAll =
        {
            "期末测验", @"{\listtext 一、}选择题", "1．下列哪个是偶数？A.1 B.2", "2．太阳从哪边升起？A.东 B.西", "3．一周有几天？A.5 B.7",
            "二、填空题", "1．中国的首都是____。", "2．水的化学式是____。", "", "（参考答案）", "一、", "1.B 2.A 3.B", "二、", "1.北京",
            @"2.{\field{\*\fldinst HYPERLINK ""http://example.com""}{\fldrslt H2O}}"
        };

        /// <summary>
        /// Each question is followed by a (参考答案) line and its answer.
        /// AQuestionWithoutAnswerBeforeTheNextSectionIsKept drops indices 5 and 6 so that question
        /// 2 has no answer.
        /// </summary>
        static readonly string[] AfterEach =
        {
            "一、选择题", "1.下列哪个是偶数？A.1 B.2", "(参考答案)", "B", "2.太阳从哪边升起？A.东 B.西", "(参考答案)", "A",
            "二、填空题", "1.中国的首都是____。", "(参考答案)", "北京"
        };

        public ImportTests()
        {
            // xUnit builds a new instance for every fact, so each test calls TestDb.Create and
            // inserts the 语文 row afresh.
            TestDb.Create();
            // Parent 000000 puts this row at the first level, and its code 000000000001 is what
            // Extract filters the saved questions by.
            TestDb.Scalar("insert into BIZ_NRM_KNOWLEDGEPOINT (COL_NRM_CODE,COL_NRM_NAME,COL_NRM_PARENTID,COL_NRM_ORDERNO,COL_NRM_ISKNOWLEDGE) values ('000000000001','语文','000000','000000000001','否')");
        }

        /// <summary>An RTF paper, one paragraph per line, CJK text as \uN.</summary>
        static string Paper(params string[] lines)
        {
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\ansicpg936{\fonttbl{\f0\fnil\fcharset134 SimSun;}}\uc1\f0 ");
            foreach (string line in lines)
            {
                sb.Append(@"\pard ");
                foreach (char c in line) sb.Append(c > 127 ? @"\u" + (int)(short)c + "?" : c.ToString());
                sb.Append(@"\par" + "\r\n");
            }
            // The name depends only on the line count, so AfterAll's 15 lines give paper15.doc,
            // the title the opening test looks for. A later paper with as many lines overwrites
            // the file.
            string path = Path.Combine(TestDb.Folder, "paper" + lines.Length + ".doc");
            File.WriteAllText(path, sb.Append("}").ToString());
            return path;
        }

        /// <summary>The import form from 试题管理's 导入试题, the paper opened through 打开试卷, headings
        /// 一、 and 1.</summary>
        static ImportQuestionForm Open(string paper)
        {
            MainForm main = new MainForm();
            main.Show();
            Ui.Field<ToolStripMenuItem>(main, "questionMenu").PerformClick();
            Ui.Pump();
            // The menu click opens one MDI child, whose ImportQuestionItem button opens the import
            // form; that form is then found among the application's open forms.
            Ui.Field<ToolStripButton>(main.MdiChildren.Single(), "ImportQuestionItem").PerformClick();
            ImportQuestionForm form = Application.OpenForms.OfType<ImportQuestionForm>().Single();
            ComboBox first = Ui.Field<ComboBox>(form, "cbx_First");
            // First throws if no DicItem bears this display name.
            first.SelectedItem = first.Items.Cast<DicItem>().First(i => i.Name == "一、二、三");
            // Assigned before Btn_OpenPaper is clicked, because that click shows the open-file
            // dialog. The lambda types the paper path into the dialog's file-name box and presses
            // its open button.
            Ui.OnModal = dialog =>
            {
                OpenFileDialog open = Ui.Field<OpenFileDialog>(form, "openFileDialog1");
                Ui.Field<ComboBox>(open, "fileNameComboBox").Text = paper;
                Ui.Field<Button>(open, "openSaveButton").PerformClick();
            };
            Ui.Field<ToolStripButton>(form, "Btn_OpenPaper").PerformClick();
            Ui.Pump();
            return form;
        }

        static Word.Document Document(ImportQuestionForm form)
        {
            // Word paragraphs in Content.Text end in \r, which is why the assertions below use \r.
            return Ui.Field<Word.Document>(form, "_wordDocument");
        }

        /// <summary>Extracts, then saves the listed questions into the column 语文.</summary>
        static DataTable Extract(ImportQuestionForm form, int listed)
        {
            Ui.Field<ToolStripButton>(form, "Btn_Question").PerformClick();
            Ui.Pump();
            // No splash screen may still be open once extraction has finished.
            Assert.Empty(Application.OpenForms.OfType<SplashScreen>());
            QuestionListForm list = Application.OpenForms.OfType<QuestionListForm>().Single();
            // The list must show exactly the expected number of questions, and the column box must
            // default to 语文, the only column in the database.
            Assert.Equal(listed, Ui.Field<ListView>(list, "lvwQuestions").Items.Count);
            Assert.Equal("语文", Ui.Field<ComboBox>(list, "cbxColumn").Text);
            Ui.Click(list, "btnSave");
            Assert.Contains("保存了" + listed + "个试题！", Ui.Messages);
            // Only questions saved under first-level code 000000000001 with an empty second-level
            // code are read back. Text comes first and answer second, the indexes Answer uses.
            return new DataService(TestDb.Folder, "test", "", "").GetDataTable("select COL_NRM_TEXTCONTENT,COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where COL_NRM_ONEBARNAME = '000000000001' and COL_NRM_TWOBARNAME = ''");
        }

        /// <summary>The answer saved with the question whose text holds the given words.</summary>
        static string Answer(DataTable saved, string question)
        {
            RichTextBox box = new RichTextBox();
            // Single throws unless exactly one saved question text contains the words, so each
            // lookup phrase must be unique. Loading the stored answer into a RichTextBox yields
            // its plain text.
            box.Rtf = saved.Rows.Cast<DataRow>().Single(r => r[0].ToString().Contains(question))[1].ToString();
            return box.Text.Trim();
        }

        [Fact]
        public void OpeningAPaperNormalisesAndShowsIt()
        {
            Ui.Run(() =>
            {
                ImportQuestionForm form = Open(Paper(AfterAll));
                Word.Document doc = Document(form);
                // The list-text heading has become plain 一、, full-width ． has become ., and the
                // full-width marker is now (参考答案) on its own paragraph. The hyperlink field
                // remains only as its result text H2O.
                string text = doc.Content.Text;
                Assert.Contains("一、选择题\r1.下列哪个是偶数？", text);
                Assert.Contains("\r(参考答案)\r", text);
                Assert.Contains("2.H2O", text);
                Assert.Equal(0, doc.Hyperlinks.Count);
                // The form showing the paper is titled 导入_ plus the file name, and its first
                // control separates paragraphs with \n instead of \r.
                Form shown = Application.OpenForms.Cast<Form>().Single(f => f.Text == "导入_paper15.doc");
                Assert.Contains("一、选择题\n1.下列哪个是偶数？", shown.Controls[0].Text);
                Assert.True(Ui.Field<ToolStripButton>(form, "Btn_Question").Enabled);
            });
        }

        [Fact]
        public void AnswerMarkerGoesAtTheCursorAndTheCheckReports()
        {
            Ui.Run(() =>
            {
                ImportQuestionForm form = Open(Paper(AfterAll.Where(l => l != "（参考答案）").ToArray()));
                Word.Document doc = Document(form);
                // IndexOf finds the \r ending the line before the empty one, so adding 1 points at
                // the empty paragraph, where the cursor is collapsed.
                int at = doc.Content.Text.IndexOf("\r\r一、") + 1;
                Ui.Field<Word.Application>(form, "_wordApplication").Selection.SetRange(at, at);
                Ui.Field<ToolStripButton>(form, "Btn_AnswerLocation").PerformClick();
                // The marker lands exactly at the cursor, so (参考答案) starts at the same offset and
                // is followed directly by the answers' 一、.
                Assert.Equal(at, doc.Content.Text.IndexOf("(参考答案)\r一、"));
                // The check passes with the default paper type. Index 0, the type used for
                // answer-after-each papers, makes the same check report a mismatch with the
                // marker.
                Ui.Field<ToolStripButton>(form, "PatternChange").PerformClick();
                Assert.Equal("扫描完成，试卷符合所选标准！", Ui.Messages.Last());
                Ui.Field<ComboBox>(form, "cBoxPaperType").SelectedIndex = 0;
                Ui.Field<ToolStripButton>(form, "PatternChange").PerformClick();
                Assert.Contains("试卷类型的选择与‘参考答案’设置不符!", Ui.Messages.Last());
            });
        }

        [Fact]
        public void ExtractsAnswersAfterAllQuestionsIntoTheColumn()
        {
            Ui.Run(() =>
            {
                DataTable saved = Extract(Open(Paper(AfterAll)), 5);
                Assert.Equal(5, saved.Rows.Count);
                Assert.Equal("1.B", Answer(saved, "下列哪个是偶数"));
                Assert.Equal("2.A", Answer(saved, "太阳从哪边升起"));
                Assert.Equal("3.B", Answer(saved, "一周有几天"));
                Assert.Equal("1.北京", Answer(saved, "中国的首都是"));
                Assert.Equal("2.H2O", Answer(saved, "水的化学式"));
            });
        }

        [Fact]
        public void ExtractsAnswersAfterEachQuestionIntoTheColumn()
        {
            Ui.Run(() =>
            {
                ImportQuestionForm form = Open(Paper(AfterEach));
                // Index 0 is the paper type for answers following each question, as in this paper.
                Ui.Field<ComboBox>(form, "cBoxPaperType").SelectedIndex = 0;
                DataTable saved = Extract(form, 3);
                Assert.Equal("B", Answer(saved, "下列哪个是偶数"));
                Assert.Equal("A", Answer(saved, "太阳从哪边升起"));
                Assert.Equal("北京", Answer(saved, "中国的首都是"));
            });
        }
    
        [Fact]
        public void SectionsNumberedAlikeKeepEachAnswer()
        {
            Ui.Run(() =>
            {
                // All three sections and all three answer groups are headed 一、. The answers must
                // still be paired in order, so 1.乙 goes to 乙题 rather than to the first section.
                DataTable saved = Extract(Open(Paper("一、甲卷", "1.甲题？", "一、乙卷", "1.乙题？", "一、丙卷", "1.丙题？",
                    "(参考答案)", "一、", "1.甲", "一、", "1.乙", "一、", "1.丙")), 3);
                Assert.Equal("1.甲", Answer(saved, "甲题"));
                Assert.Equal("1.乙", Answer(saved, "乙题"));
                Assert.Equal("1.丙", Answer(saved, "丙题"));
            });
        }

        [Fact]
        public void ANumberWithoutSeparatorIsReportedOnCtrlQ()
        {
            Ui.Run(() =>
            {
                // 2乙题？ lacks the point after its number, so only questions 1 and 3 can be split
                // out.
                ImportQuestionForm form = Open(Paper("一、选择题", "1.甲题？", "2乙题？", "3.丙题？", "(参考答案)", "一、", "1.甲", "2.乙", "3.丙"));
                Ui.Answer = DialogResult.OK;
                // Sends WM_HOTKEY (0x312) with id 500 straight to the non-public WndProc instead
                // of pressing keys. The handler extracts the questions and reports the one it
                // could not split.
                typeof(ImportQuestionForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { Message.Create(form.Handle, 0x312, (IntPtr)500, IntPtr.Zero) });
                Assert.Contains("第一大题中的：第2小题\n由于缺少分割符号未能提取", Ui.Messages);
                Assert.Equal(2, Ui.Field<ListView>(Application.OpenForms.OfType<QuestionListForm>().Single(), "lvwQuestions").Items.Count);
            });
        }

        static void Invoke(ImportQuestionForm form, string method)
        {
            // GetMethod returns null for a wrong name, making the call throw
            // NullReferenceException. Exceptions thrown by the method itself arrive wrapped in
            // TargetInvocationException.
            typeof(ImportQuestionForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        [Fact]
        public void APlainNumberedPaperIsTaggedAndAWholeQuestionKeepsItsAnswer()
        {
            Ui.Run(() =>
            {
                ImportQuestionForm form = Open(Paper(AfterEach));
                Ui.Field<ComboBox>(form, "cBoxPaperType").SelectedIndex = 0;
                // SetTag rewrites the question number 1. as T[1] followed by a full-width point.
                Invoke(form, "SetTag");
                Assert.Contains("T[1]．下列哪个是偶数", Document(form).Content.Text);
                // Closed before the second paper opens, so Open again finds a single
                // ImportQuestionForm.
                form.Close();

                // [S] and [E] enclose a whole question with its heading, text and answer; the last
                // section lies outside them.
                form = Open(Paper("[S]", "一、Read", "x+1=2", "(参考答案)", "x=1", "[E]", "二、填空题"));
                Ui.Field<ComboBox>(form, "cBoxPaperType").SelectedIndex = 0;
                Invoke(form, "AllQuestionTagExist");
                // Runs after the tag check. It fills both dictionaries under the heading 一、 and
                // leaves only the text after [E] in the document.
                Invoke(form, "GetBigQuestion");
                RichTextBox box = new RichTextBox();
                box.Rtf = Ui.Field<Dictionary<string, string>>(form, "QuestionDictionnary")["一、"];
                Assert.EndsWith("Read\nx+1=2", box.Text.Trim());
                box.Rtf = Ui.Field<Dictionary<string, string>>(form, "AnswerDictionary")["一、"];
                Assert.Equal("x=1", box.Text.Trim());
                Assert.Equal("二、填空题", Document(form).Content.Text.Trim());
            });
        }

        [Fact]
        public void AQuestionWithoutAnswerBeforeTheNextSectionIsKept()
        {
            Ui.Run(() =>
            {
                // Removing indices 5 and 6, the marker and answer A of question 2, lets that
                // question run straight into 二、填空题.
                ImportQuestionForm form = Open(Paper(AfterEach.Where((l, i) => i != 5 && i != 6).ToArray()));
                Ui.Field<ComboBox>(form, "cBoxPaperType").SelectedIndex = 0;
                DataTable saved = Extract(form, 3);
                // The question is still saved, with an empty answer, and the next section keeps
                // its own.
                Assert.Equal("", Answer(saved, "太阳从哪边升起"));
                Assert.Equal("北京", Answer(saved, "中国的首都是"));
            });
        }
    }
}
