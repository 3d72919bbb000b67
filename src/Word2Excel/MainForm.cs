/*
 * Extracts values from every document in a chosen folder into one Excel workbook. The user picks a
 * source folder, ticks file types and fills a grid whose rows each name an output column with a
 * front keyword, a back keyword and a cut length. Pressing start checks those choices, then
 * process reads each matching file as text, and getKeywords cuts one value per grid row from it.
 * Each file becomes one table row, which saveExcel writes to a timestamped .xlsx in targetPath.
 * The handlers share sourcePath, targetPath and fileTypes, and the grid layout can be saved to CSV
 * and loaded back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using GarmevexCommon;

namespace Word2Excel
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Stays null until a folder is picked in bt_source_Click, and bt_start_Click refuses to
        /// run while it is null.
        /// </summary>
        private String sourcePath = null;
        // 默认生成到桌面
        private String targetPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Holds the selected extensions as one string; it starts with all four groups, as all four
        /// boxes are checked by default.
        /// </summary>
        private String fileTypes = ".doc.docx.pdf.txt.ppt.pptx";
        #region 开始界面

        public MainForm()
        {
            // The designer sets each checkbox's Checked to true before it attaches the
            // CheckedChanged handler, so no handler runs here and fileTypes keeps its full
            // starting value.
            InitializeComponent();
         
        }

        /// <summary>
        /// 点击链接跳转到官网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileHelper.open("http://vendor.example");
        }

        #endregion

        #region 步骤1-选择要处理的文档所在文件夹
        /// <summary>
        /// 选择原文档所在文件夹按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_source_Click(object sender, EventArgs e)
        {
            // 弹出文件选择器窗口
            FolderBrowserDialog openDialog = new FolderBrowserDialog();
            openDialog.Description = "选择要提取的非结构化文档所在文件夹";
            // If the dialog is cancelled, both the label and sourcePath keep their previous
            // values, so an earlier choice survives.
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                // 选择的文件夹路径(绝对路径)
                String path = openDialog.SelectedPath;
                lb_source_path.Text = path;
                sourcePath = path;
            }

        }
        #endregion


        #region 步骤2-选择要处理的文件类型
        /// <summary>
        /// 是否处理Word
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_word_CheckedChanged(object sender, EventArgs e)
        {
            // Checking appends the group at the end and unchecking removes that exact text, so the
            // content stays right even though the order drifts: unchecking Word turns
            // ".doc.docx.pdf.txt.ppt.pptx" into ".pdf.txt.ppt.pptx", and checking it again gives
            // ".pdf.txt.ppt.pptx.doc.docx". When all four boxes are unchecked the string becomes
            // "", which bt_start_Click tests for.
            if (cb_word.Checked)
            {
                fileTypes += ".doc.docx";
            }
            else
            {
                fileTypes = fileTypes.Replace(".doc.docx", "");
            }
        }
        /// <summary>
        /// 是否处理PDF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_pdf_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_pdf.Checked)
            {
                fileTypes += ".pdf";
            }
            else
            {
                fileTypes = fileTypes.Replace(".pdf", "");
            }
        }
        /// <summary>
        /// 是否处理PPT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_ppt_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_ppt.Checked)
            {
                fileTypes += ".ppt.pptx";
            }
            else
            {
                fileTypes = fileTypes.Replace(".ppt.pptx", "");
            }
        }
        /// <summary>
        /// 是否处理TXT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_txt_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_txt.Checked)
            {
                fileTypes += ".txt";
            }
            else
            {
                fileTypes = fileTypes.Replace(".txt", "");
            }
        }
        #endregion

        #region 步骤3-配置Excel结构 
        /// <summary>
        /// 增加DataGridView行发生时，给新行加上行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_excel_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Runs on every row state change, not only when a row is added, and numbers rows from
            // Index + 1, so the first row shows "1".
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }
        #endregion
        #region 步骤4-选择一个输出Excel的位置-默认桌面
        /// <summary>
        /// Fires both when this button becomes checked and when it becomes unchecked, that is,
        /// whenever the user switches between the two radio buttons.
        /// </summary>
        private void rb_new_folder_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_new_folder.Checked)
            {
                // 弹出文件选择器窗口
                FolderBrowserDialog openDialog = new FolderBrowserDialog();
                openDialog.Description = "选择将Excel生成到哪个文件夹 ";
                // If the dialog is cancelled, targetPath keeps its previous value (the desktop on
                // first use) even though this button stays checked.
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    // 选择的文件夹路径(绝对路径)
                    String path = openDialog.SelectedPath;
                    lb_target_path.Text = path;
                    targetPath = path;
                }
            }
            else
            {
                // 默认就是桌面
                targetPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

        }
        #endregion

        #region 步骤5-开始提取，并保存Excel数据到Excel
        /// <summary>
        /// 开始提取文件中的数据保存到Excel表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_start_Click(object sender, EventArgs e)
        {
            // The checks run in this order, and the first one that fails shows its step's message
            // and stops. When Auth.checkAuth returns false the click ends without a message from
            // this method.
            if (sourcePath == null)
            {
                MessageBox.Show("请操作步骤1: 选择要转换文档所在文件");
                return;
            } else if (fileTypes == "")
            {
                MessageBox.Show("请操作步骤2: 选择要提取的文件类型");
                return;
            }
            else if (dgv_excel.Rows.Count == 0)
            {
                MessageBox.Show("步骤3: 配置要生成的Excel的列");
                return;
            }
            else if (!Auth.checkAuth())
            {
                return;
            }

            // Only the folder and the extension string are passed; process reads the column
            // configuration straight from dgv_excel.
            process(sourcePath, fileTypes);
        }

        /// <summary>
        /// 根据选择的文件夹和文件后缀，提取出文档中的数据
        /// </summary>
        /// <param name="sourceFolderPath">选择要处理的文档所在文件夹</param>
        /// <param name="suffix">要处理的文件后缀:.doc.docx.pdf.txt.ppt.pptx</param>
        private void process(string sourceFolderPath,string suffix) {
            // 保存文档的列
            DataTable dataTable = new DataTable();
            // 根据传过来的字段创建数据库表结构
            foreach (DataGridViewRow dataGridViewRow in dgv_excel.Rows)
            {
                // Cell 0 of each grid row is the output column name. Rows with an empty name add
                // no column, and a repeated name stops the run before any file is scanned.
                DataGridViewCell col = dataGridViewRow.Cells[0];
                if (col.Value != null)
                {
                    if (dataTable.Columns.Contains(col.Value.ToString()))
                    {
                        MessageBox.Show("存在重名列：" + col.Value + ",请修改后重试");
                        return;
                    }
                    dataTable.Columns.Add(col.Value.ToString());
                }
            }
            // 最后加上原始文档目录这一列
            dataTable.Columns.Add("源文档");
            lb_log.Text = "扫描文件中...";
            // 扫描到所有要处理的文件
            List<FileInfo> allFileInfos = FileHelper.GetAllFiles(new DirectoryInfo(sourceFolderPath), suffix);
            // When no file matches, the run ends with a message and no workbook is written.
            if (allFileInfos.Count == 0)
            {
                // 1. 没有文档
                MessageBox.Show("您选择的源文件夹内无可用的文档");
                return;
            }
            else
            {
                // 2. 列数正常则开始遍历文档
                lb_log.Text = "待处理文件总数：" + allFileInfos.Count + "，开始转换：";

                // Value starts at 0 and PerformStep runs once per file, so the bar shows the same
                // count as the percentage and is full at the last file.
                pb_present.Minimum = 0;
                pb_present.Maximum = allFileInfos.Count;
                pb_present.Value = 0;
                pb_present.Step = 1;  //设置每次增长比例

                for (int i = 0; i < allFileInfos.Count; i++)
                {

                    FileInfo fileInfo = allFileInfos[i];
                    // Counts the current file as done. For example, with 4 files the first shows
                    // 25% and the last 100%; with 3 files the float-to-int cast truncates the
                    // first to 33%.
                    int persent = (int)(((float)(i + 1) / allFileInfos.Count) * 100);
                    lb_persent.Text = persent + "%";

                    pb_present.PerformStep();

                    // 所有文档的内容最终都会保存到这个字符串，待处理
                    String content = null;

                    // The extension is lowercased so that names such as "REPORT.DOCX" still match
                    // the comparisons below.
                    String suffixName = fileInfo.Extension.ToLower();

                    // PDF text has every space removed before the keyword search, so keywords
                    // meant for PDFs must be written without spaces to match.
                    if (suffixName.Equals(".doc") || suffixName.Equals(".docx"))
                    {
                        // 处理doc,docx

                        content = TXTHelper.WordToString(fileInfo.FullName);
                    }
                    else if (suffixName.Equals(".pdf"))
                    {
                        // 处理pdf
                        content = TXTHelper.PDFToString(fileInfo.FullName)?.Replace(" ", "");
                    }
                    else if (suffixName.Equals(".txt"))
                    {
                        // 处理txt
                        content = TXTHelper.TxtToString(fileInfo.FullName);
                    }
                    else if (suffixName.Equals(".ppt") || suffixName.Equals(".pptx"))
                    {
                        // 处理ppt,pptx
                        content = TXTHelper.PPTToString(fileInfo.FullName);
                    }

                    // A file that cannot be read (null) stops the whole run, and no Excel file is
                    // written for files already read. A file without text gives a row of empty cells.
                    if (content == null)
                    {
                        MessageBox.Show("检测到有待处理文档被打开,请关闭已打开的文档再重试");
                        return;
                    }

                    // 获取关键字与关键字中间的数据
                    DataRow dataRow = getKeywords(content, dataTable);

                    // 每个文档额外加上源文档路径
                    dataRow["源文档"] = fileInfo.FullName;

                    // The row is added only after its 源文档 cell is filled; getKeywords returns it
                    // without adding it.
                    dataTable.Rows.Add(dataRow);

                    String text = "提取文件：" + fileInfo.FullName + "\n";
                    lb_log.Text = text;
                }

                // 最后将提取到的数据保存到excel
                
                String excelPath = targetPath + Path.DirectorySeparatorChar + "提取数据" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                // saveExcel receives the whole table once all files are read. The file name
                // carries a timestamp to the second, so runs that finish in different seconds
                // write different files.
                TXTHelper.saveExcel(excelPath, dataTable);
                lb_log.Text = "完成！\nExcel已保存到：\n" + excelPath;
                // The same FileHelper.open used for the home page link opens the finished
                // workbook.
                FileHelper.open(excelPath);

            }

        }

        /// <summary>
        /// 根据字段值的前关键字，后关键字来查询两者中间的数据
        /// </summary>
        /// <param name="content">文档的一部分内容</param>
        /// <param name="dataTable">存储提取后的数据的表格</param>
        /// <returns></returns>
        private DataRow getKeywords(string content, DataTable dataTable)
        {
            // Turns \n and \v into \r and drops \a, so every line break looks like \r. For
            // example, "Name: Tom\nAge" becomes "Name: Tom\rAge", which an end keyword written as
            // \r in the grid (converted where the end keywords are searched) can match.
            content = content.Replace("\n", "\r").Replace("\v", "\r").Replace("\a", "");
            // 一行数据
            DataRow dataRow = dataTable.NewRow();
            // 列
            for (int i = 0; i < dgv_excel.RowCount; i++)
            {
                // 字段名称
                Object name = dgv_excel.Rows[i].Cells[0].Value;
                // 前关键字
                Object start_keyword = dgv_excel.Rows[i].Cells[1].Value;
                // 后关键字
                Object end_keyword = dgv_excel.Rows[i].Cells[2].Value;
                // 截取长度
                Object cutLength = dgv_excel.Rows[i].Cells[3].Value;
                // len stays 0 when the cell is empty, DBNull after a CSV import, or not an integer
                // (the parse error is swallowed), and 0 turns cutting off.
                int len = 0;
                if (cutLength != null)
                {
                    try
                    {
                        // 合法截取长度
                        len = int.Parse(cutLength.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }


                // A grid row with no name or no front keyword leaves its column unset, so that
                // cell stays DBNull in the output row.
                if (name != null && start_keyword != null)
                {
                    String value = "";
                    char[] split = { '|' };
                    // The front keyword cell may list alternatives split by '|'. They are tried in
                    // written order and the first one found wins, even if a later alternative
                    // appears earlier in the text. keyLength follows the matched alternative: for
                    // "编号|No." on text holding only "No.123", the value starts right after "No.".
                    String[] start_keywords = start_keyword.ToString().Split(split);
                    int start_index = -1;
                    int keyLength = 0;
                    foreach (String k in start_keywords)
                    {
                        keyLength = k.Length;
                        start_index = content.IndexOf(k);
                        if (start_index != -1) {
                            break;
                        }
                    }
                    // If no front keyword is found, value stays "", so the column gets an empty
                    // string rather than DBNull.
                    if (start_index != -1)
                    {
                        // 前关键字之后的全部内容
                        value = content.Substring(start_index + keyLength);
                        // 要取后关键字
                        if (end_keyword != null && end_keyword != DBNull.Value)
                        {
                            // All end alternatives are searched and the nearest one wins. For
                            // example, with value "Tom\rAge 5" and end keywords "Age|\r", "Age" is
                            // at 4 and \r at 3, so the result is "Tom". An end cell that is DBNull
                            // after a CSV import counts as empty.
                            String[] end_keywords = end_keyword.ToString().Split(split);
                            int end_index = -1;
                            foreach (String k in end_keywords)
                            {

                                //替换成带格式的\r
                                int index = value.IndexOf(k.Replace(@"\r", "\r"));
                                if (index != -1)
                                {
                                    if (end_index == -1 || end_index > index)
                                    {
                                        // 只能存最短的后关键字
                                        end_index = index;
                                    }
                                }
                            }
                            // When the end keyword cell is filled but none of its alternatives is
                            // found, value keeps all the text after the front keyword. The cut
                            // length applies only when the end keyword cell is empty, and Math.Min
                            // keeps a length of 50 from running past a 20-character remainder.
                            if (end_index != -1)
                            {
                                // 找到后关键字，不用截取长度
                                value = value.Substring(0, end_index);

                            }

                        }
                        else if (len > 0)
                        {
                            // 没有后关键字，需要截取长度
                            value = value.Substring(0, Math.Min(len, value.Length));
                        }

                    }

                    // Writes by column name, which matches the column that process created from
                    // the same cell 0 text.
                    dataRow[name.ToString()] = value;
                }
            }

            return dataRow;
        }
        #endregion


        #region 配置说明
        private void llDesc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ShowDialog blocks the main form until the instructions dialog is closed.
            DescDia descDia = new DescDia();
            descDia.ShowDialog();
        }

        #endregion

        private void bt_save_Click(object sender, EventArgs e)
        {
            // An empty grid ends here with a message, before any save dialog opens.
            if (dgv_excel.Rows.Count == 0)
            {
                MessageBox.Show("没有数据可导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "CSV files (*.csv)|*.csv";
            sf.FilterIndex = 0;
            sf.RestoreDirectory = true;
            sf.CreatePrompt = true;
            sf.FileName = null;
            sf.Title = "保存";
            if (sf.ShowDialog() == DialogResult.OK)
            {

                Stream myStream;
                myStream = sf.OpenFile();
                // Code page 0 is the system default ANSI code page, the same one Encoding.Default
                // gives when bt_load_Click reads the file, so Chinese names survive a save and
                // load on the same machine.
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));//创建写入流   
                string str = "";
                try
                {
                    // The header line joins the column header texts with commas and no quotes; it
                    // becomes the column names when the file is loaded.
                    for (int j = 0; j < this.dgv_excel.ColumnCount; j++)
                    {
                        if (j > 0)
                            str += ",";
                        str += dgv_excel.Columns[j].HeaderText;

                    }
                    str.Remove(str.Length - 1);

                    sw.WriteLine(str);
                    str = "";
                    // Rows.Count - 1 leaves out the last row, the blank new-row line at the bottom
                    // of the editable grid.
                    for (int j = 0; j < dgv_excel.Rows.Count - 1; j++)
                    {
                        str = "";
                        int columnCount = dgv_excel.Columns.Count;
                        for (int k = 0; k < columnCount; k++)
                        {
                            if (k > 0 && k < columnCount)
                                str += ",";
                            // Empty cells become empty fields. Other cells are trimmed, their
                            // quotes are doubled, and the whole value is wrapped in quotes, so
                            // 说"A" is written as "说""A""".
                            if (dgv_excel.Rows[j].Cells[k].Value == null)
                                str += "";
                            else
                            {
                                //添加内容
                                string dexcription = dgv_excel.Rows[j].Cells[k].Value.ToString().Trim();
                                //特殊处理
                                dexcription = dexcription.Replace("\"", "\"\"");
                                dexcription = "\"" + dexcription + "\"";
                                //添加一个单元格        
                                str += dexcription;
                            }

                        }
                        sw.WriteLine(str);
                    }
                    sw.Close();
                    myStream.Close();
                    MessageBox.Show("数据被导出到：" + sf.FileName, "导出完毕", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 导入CSV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_load_Click(object sender, EventArgs e)
        {
            // The first line of the chosen CSV supplies the column names, and every later line
            // becomes a row of a new DataTable that replaces the grid's contents.
            OpenFileDialog fi = new OpenFileDialog();
            fi.Filter = "CSV files (*.csv)|*.csv";
            fi.Title = "选择CSV文件";
            if (fi.ShowDialog() == DialogResult.OK)
            {
                string path = fi.FileName;
                DataTable dt = new DataTable();
                StreamReader sr = null;
                try
                {
                    //打开文件
             
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs, System.Text.Encoding.Default);
                    //记录每次读取的一行记录
                    string strLine = "";
                    //记录每行记录中的字段数
                    string[] aryLine;
                    int columnCount = 0;
                    //标示列数
                    bool IsFirst = true;
                    //标示是否是读取的第一行
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        // Splits only on commas outside quotes, so a keyword holding a comma stays
                        // in its own cell.
                        aryLine = Regex.Split(strLine, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");

                        if (IsFirst == true)
                        {
                            //创建列
                            IsFirst = false;
                            // The header line sets the column count; a later line with fewer
                            // fields makes aryLine[j] throw, which the catch reports, and nothing
                            // is loaded.
                            columnCount = aryLine.Length;
                            //创建列 
                            for (int i = 0; i < columnCount; i++)
                            {
                                // Header fields become column names exactly as read, including any
                                // surrounding quotes.
                                DataColumn dc = new DataColumn(aryLine[i]);
                                dt.Columns.Add(dc);
                  
                             }
                                            
                         }
                        else
                        {
                            int count = 0;
                            DataRow dr = dt.NewRow();
                            for (int j = 0; j < columnCount; j++)
                            {
                                // Empty fields are left DBNull and counted. Other fields lose
                                // double quotes at both ends, but doubled quotes inside a value
                                // are not changed.
                                if (aryLine[j] != "")
                                {
                                    dr[j] = aryLine[j].Trim(new char[]{'"' });
                                }
                                else
                                {
                                    count++;
                                }
                            }
                            // A line is dropped only when at least six of its fields are empty;
                            // every other line is added.
                            if (count >= 6)
                            { }
                            else
                            {
                                //添加行到DataTable
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                    
                    //关闭打开的文件
                    sr.Close();
                    fs.Close();
                   // Clearing the designer columns lets the DataTable's columns take their place.
                   // process and getKeywords read cells by index, so the CSV columns must come in
                   // the order name, front keyword, back keyword, cut length.
                   dgv_excel.Columns.Clear();
                    this.dgv_excel.DataSource = dt;
               
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "导入错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    // Also runs after the normal Close calls above, and closes the reader when an
                    // exception ended the read early.
                    if (sr != null) sr.Close();
                }
             }
        }
    }
}
