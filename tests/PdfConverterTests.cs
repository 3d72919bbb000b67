/*
 * Drives the converter's MainForm through its private fields, on documents made with LibreOffice
 * and read back with PdfPig. A run converts each checked type into a PDF, either beside the source
 * or under a target folder that mirrors its subfolders. It logs each success to log.csv in the
 * working directory, and a missing folder or type stops the run with a message naming that step.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFConverterWin;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    public class PdfConverterTests
    {
        [Fact]
        public void StartConvertsEachCheckedTypeIntoAPdfBesideIt()
        {
            string source = Ui.NewFolder();
            // One document for each listed extension, one of them in a subfolder, so the search
            // has to descend.
            string[] documents = { "w1.doc", "w2.docx", "e1.xls", Path.Combine("sub", "e2.xlsx"), "p1.ppt", "p2.pptx" };
            foreach (string document in documents)
                Ui.Make(Path.Combine(source, document), "Text of " + document);
            // A PDF already beside old.docx must survive the run unchanged.
            Ui.Make(Path.Combine(source, "old.docx"), "new");
            File.WriteAllText(Path.Combine(source, "old.pdf"), "kept");
            // Neither a file without extension nor one whose extension starts a listed one is converted.
            File.WriteAllText(Path.Combine(source, "notes"), "x");
            File.WriteAllText(Path.Combine(source, "w3.do"), "x");
            // log.csv is read relative to the working directory, so each test gets a new one.
            Environment.CurrentDirectory = Ui.NewFolder();
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Set(form, "sourcePath", source);
                // The bar as a run on a folder with nothing to convert leaves it.
                Ui.Get<ProgressBar>(form, "pb_present").Maximum = 0;
                // An empty list means no dialog was shown during the run.
                Assert.Empty(Ui.Click(form, "bt_start"));
                Assert.EndsWith("log.csv", Ui.Get<Label>(form, "lb_log").Text);
                Assert.Equal("100%", Ui.Get<Label>(form, "lb_persent").Text);
            }
            foreach (string document in documents)
            {
                string pdf = Path.Combine(source, Path.ChangeExtension(document, "pdf"));
                // PdfPig may split the text with spaces, so they are dropped and the one after
                // "Text" is put back before comparing.
                using (PdfDocument read = PdfDocument.Open(pdf))
                    Assert.Contains("Text of " + document, read.GetPage(1).Text.Replace(" ", "").Replace("Textof", "Text of "));
            }
            Assert.Equal("kept", File.ReadAllText(Path.Combine(source, "old.pdf")));
            string[] log = File.ReadAllLines("log.csv");
            // Six lines: old.docx is skipped because its PDF already exists, and the two unlisted
            // files add none.
            Assert.Equal(documents.Length, log.Length);
            // Each line holds the success marker, the full source path and then the target.
            Assert.All(documents, d => Assert.Contains(log, l => l.StartsWith("转换成功,源文件," + Path.Combine(source, d) + ",目标文件,")));
        }

        [Fact]
        public void NewFolderMirrorsTheSubfolders()
        {
            string source = Ui.NewFolder(), target = Ui.NewFolder();
            Ui.Make(Path.Combine(source, "sub", "deep", "a.docx"), "a");
            Environment.CurrentDirectory = Ui.NewFolder();
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Ends with the separator, as a drive root such as "C:\" does.
                Ui.Set(form, "sourcePath", source + Path.DirectorySeparatorChar);
                Ui.Set(form, "targetPath", target);
                Assert.Empty(Ui.Click(form, "bt_start"));
            }
            // The path below source is rebuilt under target, and nothing is written beside the
            // source.
            Assert.True(File.Exists(Path.Combine(target, "sub", "deep", "a.pdf")));
            Assert.False(File.Exists(Path.Combine(source, "sub", "deep", "a.pdf")));
        }

        [Fact]
        public void NoFolderOrNoTypeNamesTheMissingStep()
        {
            string source = Ui.NewFolder();
            Ui.Make(Path.Combine(source, "a.docx"), "a");
            // The count is read so the test can show that a refused start does not use one up.
            object times = Ui.Times();
            using (MainForm form = new MainForm())
            {
                form.Show();
                // With no source folder set, the first click names step 1.
                Assert.Equal(new[] { "请操作步骤1: 选择要转换文档所在文件" }, Ui.Click(form, "bt_start"));
                Ui.Set(form, "sourcePath", source);
                foreach (string box in new[] { "cb_word", "cb_excel", "cb_ppt" })
                    Ui.Get<CheckBox>(form, box).Checked = false;
                Assert.Equal(new[] { "请操作步骤2: 选择你要转换的文件类型" }, Ui.Click(form, "bt_start"));
            }
            // Only a.docx remains, so neither refused click made a PDF.
            Assert.Single(Directory.GetFiles(source));
            Assert.Equal(times, Ui.Times());
        }
    }
}
