using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using GarmevexCommon;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Word2Excel
{
    /// <summary>
    /// Reads the text of each document type and writes the extracted table to Excel. A file that
    /// cannot be read gives null, which MainForm reports; one without text gives "".
    /// </summary>
    class TXTHelper
    {
        /// <summary>
        /// The text of a .doc or .docx, one paragraph a line.
        /// </summary>
        public static string WordToString(string path)
        {
            string txt = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            try
            {
                return PDFHelper.Convert(path, txt, "txt:Text (encoded):UTF8") ? File.ReadAllText(txt) : null;
            }
            finally
            {
                File.Delete(txt);
            }
        }

        /// <summary>
        /// The text of a .ppt or .pptx, one paragraph a line, read from its flat ODF form, as a PDF
        /// of it would part runs of text with spaces.
        /// </summary>
        public static string PPTToString(string path)
        {
            string fodp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fodp");
            try
            {
                if (!PDFHelper.Convert(path, fodp, "fodp"))
                {
                    return null;
                }
                XNamespace office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
                XNamespace text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
                return string.Join("\n", XDocument.Load(fodp).Descendants(office + "body").Descendants(text + "p").Select(p => p.Value));
            }
            finally
            {
                File.Delete(fodp);
            }
        }

        /// <summary>
        /// The text of every page, its line breaks kept.
        /// </summary>
        public static string PDFToString(string path)
        {
            StringBuilder text = new StringBuilder();
            try
            {
                using (PdfDocument document = PdfDocument.Open(path))
                {
                    foreach (Page page in document.GetPages())
                    {
                        text.AppendLine(ContentOrderTextExtractor.GetText(page));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return text.ToString();
        }

        public static string TxtToString(string path)
        {
            try
            {
                return File.ReadAllText(path, Encoding.Default);
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes an .xlsx with a header row of the column names and a row per DataRow.
        /// </summary>
        public static void saveExcel(string path, DataTable dataTable)
        {
            XSSFWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet();
            IRow header = sheet.CreateRow(0);
            for (int j = 0; j < dataTable.Columns.Count; j++)
            {
                header.CreateCell(j).SetCellValue(dataTable.Columns[j].ColumnName);
            }
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    row.CreateCell(j).SetCellValue(dataTable.Rows[i][j].ToString());
                }
            }
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
