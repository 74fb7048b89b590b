/*
 * Integration tests that drive the application's indexer, worker thread, version limit and two
 * small forms through the shared Ui runner, so each body runs on its single STA thread. The
 * indexing test writes real text, HTML, RTF, PDF and Excel files into fresh temp folders, then
 * checks the Lucene index that the indexer leaves under the startup folder. Search reads that
 * index, and WaitDone blocks until the status strip reports completion. The database test needs
 * TestDb.Create first, because VersionControl reads its rows through the connection settings
 * TestDb writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using IndexService;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Store;
using NPOI.HSSF.UserModel;
using Threading;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Versioning;
using Xunit;

namespace Tests
{
    public class SharedTests
    {
        /// <summary>
        /// Each call makes a new folder with a GUID suffix, so the two folders in a test and
        /// separate runs never share files.
        /// </summary>
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ePaperIndex" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Pumps until the indexer's status shows it is done.</summary>
        static void WaitDone(ToolStripItem label)
        {
            // The loop pumps messages so the indexer's status updates reach the label. The
            // assertion after it makes a 40 second timeout fail and show the label's last text,
            // instead of passing silently.
            DateTime end = DateTime.Now.AddSeconds(40);
            while (!label.Text.StartsWith("索引更新完成") && DateTime.Now < end) Ui.Pump();
            Assert.StartsWith("索引更新完成", label.Text);
        }

        static string[] Search(string word)
        {
            // Opens the index the indexer writes under Application.StartupPath, not the source
            // folder. It matches the exact term in the "Text" field and returns the "Title" of up
            // to 10 hits.
            using (DirectoryReader reader = DirectoryReader.Open(FSDirectory.Open(Path.Combine(Application.StartupPath, "Index"))))
            {
                IndexSearcher searcher = new IndexSearcher(reader);
                return searcher.Search(new TermQuery(new Term("Text", word)), 10).ScoreDocs
                    .Select(d => searcher.Doc(d.Doc).Get("Title")).ToArray();
            }
        }

        [Fact]
        public void IndexerBuildsAndAppendsTheIndexOfAFolder()
        {
            // The first folder is used by BuildIndex; the second is only added later through
            // AppendIndex.
            string folder = NewFolder(), more = NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.txt"), "apple tree");
            File.WriteAllText(Path.Combine(folder, "b.htm"), "<html><body><p>banana</p><p>mango</p><script>var x;</script></body></html>");
            // The "~" file should not appear in results (see the "temporary" search below).
            File.WriteAllText(Path.Combine(folder, "~c.txt"), "temporary");
            File.WriteAllText(Path.Combine(folder, "d.doc"), @"{\rtf1\ansi durian \b cake\b0\par}");
            PdfDocumentBuilder pdf = new PdfDocumentBuilder();
            pdf.AddPage(PageSize.A4).AddText("cherry pie", 12, new PdfPoint(50, 700), pdf.AddStandard14Font(Standard14Font.Helvetica));
            File.WriteAllBytes(Path.Combine(folder, "c.pdf"), pdf.Build());
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("表").CreateRow(0).CreateCell(0).SetCellValue("grape");
            using (FileStream stream = File.Create(Path.Combine(more, "e.xls"))) book.Write(stream);
            File.WriteAllText(Path.Combine(more, "f.ppt"), "not read");

            Ui.Run(() =>
            {
                Form form = new Form();
                StatusStrip strip = new StatusStrip();
                strip.Items.Add("");
                form.Controls.Add(strip);
                form.Show();
                List<string> shown = new List<string>();
                // Records every status text, because progress messages are overwritten before
                // WaitDone returns and could not be checked afterwards.
                strip.Items[0].TextChanged += delegate { shown.Add(strip.Items[0].Text); };

                FullTextIndexer indexer = new FullTextIndexer(folder, null) { Status = strip };
                indexer.BuildIndex();
                WaitDone(strip.Items[0]);
                Assert.Contains("正在创建文件索引:" + Path.Combine(folder, "c.pdf"), shown);
                // Five files were written, but the expected total is 4, so the "~" file is not
                // counted.
                Assert.Equal(4, Ui.Field<int>(indexer, "countTotal"));
                Assert.Equal(new[] { "a.txt" }, Search("apple"));
                Assert.Equal(new[] { "b.htm" }, Search("banana"));
                Assert.Equal(new[] { "b.htm" }, Search("mango"));
                Assert.Equal(new[] { "c.pdf" }, Search("cherry"));
                Assert.Equal(new[] { "d.doc" }, Search("cake"));
                Assert.Empty(Search("temporary"));
                // Expects tags and script content in the HTM file to be left out of the indexed
                // text.
                Assert.Empty(Search("html"));

                // Clears the completion text from the first build, otherwise WaitDone would return
                // at once for the append.
                strip.Items[0].Text = "";
                indexer.AppendIndex(new DirectoryInfo(more));
                WaitDone(strip.Items[0]);
                // The append adds one to the total and one to the skipped count, while the earlier
                // "apple" document must still be found.
                Assert.Equal(5, Ui.Field<int>(indexer, "countTotal"));
                Assert.Equal(1, Ui.Field<int>(indexer, "countSkipped"));
                Assert.Equal(new[] { "e.xls" }, Search("grape"));
                Assert.Equal(new[] { "a.txt" }, Search("apple"));
                Assert.False(indexer.IsBusy);
                // Deletes the shared index so later runs do not see these documents.
                System.IO.Directory.Delete(Path.Combine(Application.StartupPath, "Index"), true);
            });
        }

        [Fact]
        public void ExtendedThreadRunsOnceOrRepeatedlyUntilDisposed()
        {
            Ui.Run(() =>
            {
                int once = 0;
                ExtendedThread single = new ExtendedThread(() => once++);
                single.ExecuteFunctionOnceThenPause();
                // Gives the worker time to run. The count must stay at 1, showing the function ran
                // once and then paused.
                Thread.Sleep(300);
                Assert.Equal(1, once);
                single.Dispose();

                Form form = new Form();
                form.Show();
                List<int> threads = new List<int>();
                // Passing the form is expected to route each call onto the UI thread; the
                // thread-id assertion below checks this.
                ExtendedThread repeated = new ExtendedThread(() => threads.Add(Thread.CurrentThread.ManagedThreadId), form);
                repeated.ExecuteFunctionAndKeepExecuting(10);
                // Twenty pumps take at least about a second, so expecting 3 or more calls leaves
                // plenty of margin.
                for (int i = 0; i < 20; i++) Ui.Pump();
                Assert.True(threads.Count >= 3, threads.Count.ToString());
                Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
                repeated.Dispose();
                // One pump lets any call already queued before Dispose finish. After that the
                // count must not grow.
                Ui.Pump();
                int count = threads.Count;
                for (int i = 0; i < 10; i++) Ui.Pump();
                Assert.Equal(count, threads.Count);
                Assert.True(repeated.IsDisposed);
            });
        }

        [Fact]
        public void VersionControlAllowsThirtyRowsAndDisablesControls()
        {
            TestDb.Create();
            // Reads the private static DataService by reflection so the test can change the table
            // VersionControl counts.
            DataService service = (DataService)typeof(VersionControl).GetField("service", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            service.ExcuteCommand("Delete From BIZ_NRM_PAPER");
            for (int i = 0; i < 30; i++) service.ExcuteCommand("Insert Into BIZ_NRM_PAPER (COL_NRM_PAPERNAME) Values ('卷')");
            // With exactly 30 rows the check passes; the 31st row makes it fail.
            Assert.True(VersionControl.CheckAccount("BIZ_NRM_PAPER"));
            service.ExcuteCommand("Insert Into BIZ_NRM_PAPER (COL_NRM_PAPERNAME) Values ('卷')");
            Assert.False(VersionControl.CheckAccount("BIZ_NRM_PAPER"));
            // A table name containing a second statement must be rejected with ArgumentException,
            // not run.
            Assert.Throws<ArgumentException>(() => VersionControl.CheckAccount("BIZ_NRM_PAPER;Delete From BIZ_NRM_PAPER"));

            Button button = new Button();
            TextBox box = new TextBox();
            VersionControl.UnUse(new Control[] { button, box });
            Assert.False(button.Enabled || box.Enabled);
        }

        [Fact]
        public void BackupNoticeAndCharacterPickerOpen()
        {
            Ui.Run(() =>
            {
                DbSaveMessage notice = new DbSaveMessage();
                notice.Show();
                Assert.Equal("数据库备份中。。。", Ui.Field<Label>(notice, "label1").Text);

                CharForm picker = new CharForm();
                List<string> chosen = new List<string>();
                picker.SpecialCharExcute += (s, e) => chosen.Add(e.SpecialString);
                picker.Show();
                Ui.Pump();
                ListView list = Ui.Field<ListView>(picker, "MainlistView");
                // Selecting item 1 and submitting must raise SpecialCharExcute once with that
                // item's string and set DialogResult to OK.
                list.Items[1].Selected = true;
                Ui.Click(picker, "btn_Submit");
                Assert.Equal(new[] { "。" }, chosen);
                Assert.Equal(DialogResult.OK, picker.DialogResult);

                CharForm kept = new CharForm();
                // Setting Handled in the handler must keep the picker open after submit.
                kept.SpecialCharExcute += (s, e) => e.Handled = true;
                kept.Show();
                Ui.Pump();
                Ui.Field<ListView>(kept, "MainlistView").Items[0].Selected = true;
                Ui.Click(kept, "btn_Submit");
                Assert.True(kept.Visible);
            });
        }
    }
}
