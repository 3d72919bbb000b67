/*
 * Drives the Word2Excel main form through its controls and checks the extraction from end to end.
 * Each test builds a form with Open, which fills the keyword grid with rows of column name, start
 * keyword, end keyword and cut length. The test then sets the paths, clicks buttons or calls
 * getKeywords through the Ui helpers. Finally it checks the returned messages, the grid contents,
 * or the workbook written to the target folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Word2Excel;
using Xunit;

namespace Tests
{
    public class Word2ExcelTests
    {
        /// <summary>
        /// Each array fills one grid row in this column order: name, start keyword, end keyword,
        /// cut length.
        /// </summary>
        static MainForm Open(params object[][] rows)
        {
            MainForm form = new MainForm();
            form.Show();
            foreach (object[] row in rows)
                Ui.Get<DataGridView>(form, "dgv_excel").Rows.Add(row);
            return form;
        }

        [Fact]
        public void StartWritesAnExcelRowPerFile()
        {
            string source = Ui.NewFolder(), target = Ui.NewFolder();
            string[] lines = { "姓名：张三", "年龄：30岁", "备注：无" };
            File.WriteAllText(Path.Combine(source, "a.txt"), string.Join("\r\n", lines));
            // The same three lines go into b, c and d, and c sits in a sub-folder, so the run must
            // search below the source folder.
            foreach (string name in new[] { "b.docx", Path.Combine("sub", "c.pdf"), "d.pptx" })
                Ui.Make(Path.Combine(source, name), lines);
            // e.csv is not one of the extracted types and must add no row, while the empty f.txt
            // still must.
            File.WriteAllText(Path.Combine(source, "e.csv"), "not read");
            File.WriteAllText(Path.Combine(source, "f.txt"), "");
            // With end keyword 岁, the line "年龄：30岁" yields "30", and the 姓名 row ends at the line
            // break, giving 张三.
            using (MainForm form = Open(new object[] { "姓名", "姓名：", @"\r", null }, new object[] { "年龄", "年龄：", "岁", null }))
            {
                Ui.Set(form, "sourcePath", source);
                Ui.Set(form, "targetPath", target);
                Assert.Empty(Ui.Click(form, "bt_start"));
            }
            string excel = Directory.GetFiles(target).Single();
            Assert.Matches(@"提取数据\d{14}\.xlsx$", excel);
            using (FileStream stream = File.OpenRead(excel))
            {
                ISheet sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                Func<int, string[]> row = i => sheet.GetRow(i).Cells.Select(c => c.StringCellValue).ToArray();
                Assert.Equal(new[] { "姓名", "年龄", "源文档" }, row(0));
                // LastRowNum is zero-based, so 5 means the header plus five file rows, with none
                // from e.csv.
                Assert.Equal(5, sheet.LastRowNum);
                // Sorting by the file name in the source-document column keeps the check
                // independent of the order in which files were written.
                string[][] rows = Enumerable.Range(1, 5).Select(row).OrderBy(r => Path.GetFileName(r[2])).ToArray();
                Assert.Equal(new[] { "a.txt", "b.docx", "c.pdf", "d.pptx", "f.txt" }, rows.Select(r => Path.GetFileName(r[2])));
                Assert.All(rows.Take(4), r => Assert.Equal(new[] { "张三", "30" }, r.Take(2)));
                // A file without text gives empty cells, not a stopped run.
                Assert.Equal(new[] { "", "" }, rows[4].Take(2));
            }
            Assert.True(Ui.WasOpened(excel));
        }

        [Fact]
        public void KeywordsFindTheValueBetweenThem()
        {
            using (MainForm form = Open(
                new object[] { "alternative", "无|乙：|甲：", null, "1" },
                new object[] { "nearest end", "乙：", "五|三", null },
                new object[] { "line break", "甲：", @"\r", null },
                new object[] { "cut", "乙：", null, "3" },
                new object[] { "cut past end", "丙：", null, "9" },
                new object[] { "no end found", "丙：", "丁", null },
                new object[] { "no start", "丁：", @"\r", null }))
            {
                DataTable table = new DataTable();
                foreach (string column in new[] { "alternative", "nearest end", "line break", "cut", "cut past end", "no end found", "no start" })
                    table.Columns.Add(column);
                // Alternatives split by | are tried in list order: 无 is absent, and 乙： matches
                // before 甲： is tried, so cut length 1 gives 二. Among end alternatives, the one
                // nearest the start wins, so 三 beats 五. A \r end also stops at the bare \n after
                // 一一. A cut longer than the remaining text, or an end that is never found, returns
                // everything after 丙：. A missing start gives an empty string.
                DataRow row = (DataRow)Ui.Call(form, "getKeywords", "甲：一一\n乙：二三四五\r\n丙：六", table);
                Assert.Equal(new object[] { "二", "二", "一一", "二三四", "六", "六", "" }, row.ItemArray);
            }
        }

        [Fact]
        public void RepeatedColumnNameStopsTheRun()
        {
            string source = Ui.NewFolder(), target = Ui.NewFolder();
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            using (MainForm form = Open(new object[] { "A", "a", null, null }, new object[] { "A", "b", null, null }))
            {
                Ui.Set(form, "sourcePath", source);
                Ui.Set(form, "targetPath", target);
                // The duplicate name is reported, and no workbook is written.
                Assert.Equal(new[] { "存在重名列：A,请修改后重试" }, Ui.Click(form, "bt_start"));
            }
            Assert.Empty(Directory.GetFiles(target));
        }

        [Fact]
        public void NoFolderOrNoTypeNamesTheMissingStep()
        {
            object times = Ui.Times();
            using (MainForm form = Open())
            {
                // The folder step is checked first; once a folder is set, clearing all four type
                // boxes gives the second step's message.
                Assert.Equal(new[] { "请操作步骤1: 选择要转换文档所在文件" }, Ui.Click(form, "bt_start"));
                Ui.Set(form, "sourcePath", Ui.NewFolder());
                foreach (string box in new[] { "cb_word", "cb_pdf", "cb_ppt", "cb_txt" })
                    Ui.Get<CheckBox>(form, box).Checked = false;
                Assert.Equal(new[] { "请操作步骤2: 选择要提取的文件类型" }, Ui.Click(form, "bt_start"));
            }
            // Ui.Times must return the same value after both refused clicks.
            Assert.Equal(times, Ui.Times());
        }

        [Fact]
        public void SavedGridLoadsBack()
        {
            string csv = Path.Combine(Ui.NewFolder(), "grid.csv");
            object[][] rows = { new object[] { "姓名", "姓名：|名字：", @"\r", "" }, new object[] { "年龄", "年龄：", "岁", "2" }, new object[] { "前缀", "HT-", null, "3" } };
            using (MainForm form = Open(rows))
                Assert.Equal(new[] { "保存", "数据被导出到：" + csv }, Ui.Click(form, "bt_save", csv).Where(m => !m.Contains("?")));
            using (MainForm form = Open())
            {
                Assert.Equal(new[] { "选择CSV文件" }, Ui.Click(form, "bt_load", csv));
                DataGridView grid = Ui.Get<DataGridView>(form, "dgv_excel");
                Assert.Equal(new[] { "列名", "前关键字", "后关键字", "截取长度" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // v + "" turns null into "", so the null end keyword of the third row is expected
                // back as an empty cell.
                Assert.Equal(rows.Select(r => r.Select(v => v + "")), Enumerable.Range(0, 3).Select(i => grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString())));
                // Start HT- with cut length 3 in "合同编号：HT-001" yields 001.
                DataTable table = new DataTable();
                foreach (string column in new[] { "姓名", "年龄", "前缀" })
                    table.Columns.Add(column);
                // An end keyword left empty in the file loads as DBNull and must not stop the cut.
                Assert.Equal("001", ((DataRow)Ui.Call(form, "getKeywords", "合同编号：HT-001\r\n", table))["前缀"]);
            }
        }

        [Fact]
        public void ConfigurationHelpOpens()
        {
            // Clicking the help link is expected to produce exactly one message, the configuration
            // caption.
            using (MainForm form = Open())
                Assert.Equal(new[] { "配置说明" }, Ui.ClickLink(form, "llDesc"));
        }
    }
}
