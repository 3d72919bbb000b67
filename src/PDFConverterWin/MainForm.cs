/*
 * Main window of a batch converter that turns Word, Excel and PowerPoint files in a folder tree
 * into PDFs. Handlers only record choices in three fields: source folder, optional target folder
 * and an extension string kept in step with the checkboxes. The start button checks these, passes
 * Auth.checkAuth, then runs process, which lists files through FileHelper.GetAllFiles, converts
 * each through PDFHelper, skips existing PDFs and appends a log line per converted file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarmevexCommon;

namespace PDFConverterWin
{
    public class MainForm : Form
    {
        private ProgressBar pb_present;
        private Button bt_start;
        private CheckBox cb_word;
        private CheckBox cb_excel;
        private CheckBox cb_ppt;
        private RadioButton rb_same_folder;
        private RadioButton rb_new_folder;
        private Button bt_source;
        private Label lb_source_path;
        private Label lb_persent;
        private Label lb_log;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private LinkLabel ll_pdfcvt;
        private Label lb_target_path;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// Stays null until a folder is picked; the start button refuses to run while it is null.
        /// </summary>
        private string sourcePath = null;
        private string targetPath = null;
        /// <summary>
        /// Starts with all six extensions because all three checkboxes start checked. Each handler
        /// appends or removes its own pair, so unchecking Excel gives ".doc.docx.ppt.pptx" and
        /// rechecking gives ".doc.docx.ppt.pptx.xls.xlsx"; the pair stays contiguous, which the
        /// Replace calls rely on. All unchecked leaves an empty string.
        /// </summary>
        private string fileTypes = ".doc.docx.xls.xlsx.ppt.pptx";
        public MainForm()
        {
            InitializeComponent();
        }

        #region 通用事件
        private void ll_pdfcvt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileHelper.open("http://garnoza.example");
        }

        private void bt_source_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "选择要转换文档所在文件夹";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string foldPath = dialog.SelectedPath;
                lb_source_path.Text = foldPath;
                sourcePath = foldPath;
            }
        }

        /// <summary>
        /// Fires on both check and uncheck. Cancelling the dialog keeps targetPath as it was, which
        /// is null unless a folder was picked earlier; null means PDFs go beside their sources.
        /// </summary>
        private void rb_new_folder_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_new_folder.Checked)
            {

                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = "选择将PDF生成到哪个文件夹 ";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string foldPath = dialog.SelectedPath;
                    lb_target_path.Text = foldPath;
                    targetPath = foldPath;
                }
            }
            else
            {

                targetPath = null;
            }
        }

        private void cb_word_CheckedChanged(object sender, EventArgs e)
        {

            if (cb_word.Checked)
            {

                fileTypes += ".doc.docx";
            }
            else
            {
                fileTypes = fileTypes.Replace(".doc.docx", "");
            }
        }

        private void cb_excel_CheckedChanged(object sender, EventArgs e)
        {

            if (cb_excel.Checked)
            {

                fileTypes += ".xls.xlsx";
            }
            else
            {

                fileTypes = fileTypes.Replace(".xls.xlsx", "");
            }
        }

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
        /// Inputs are checked before checkAuth, so only a start that can actually run uses up a
        /// trial run.
        /// </summary>
        private void bt_start_Click(object sender, EventArgs e)
        {
            if (sourcePath == null)
            {
                MessageBox.Show("请操作步骤1: 选择要转换文档所在文件");
            }
            else
            if (fileTypes == "")
            {
                MessageBox.Show("请操作步骤2: 选择你要转换的文件类型");
            }
            else
            {
                if (Auth.checkAuth())
                  process(sourcePath, fileTypes, targetPath);
            }


        }
        #endregion
        #region 工具方法
        /// <summary>
        /// Targets replace the file's extension with ".pdf" in its own folder.
        /// </summary>
        private void process(string sourceFolderPath, string suffix, string targetFolderPath)
        {
            lb_log.Text = "扫描选中文件夹下所有的Word、Excel、PPT中...";
            List<FileInfo> files = FileHelper.GetAllFiles(new DirectoryInfo(sourceFolderPath), suffix);
            lb_log.Text = "待转换文件总数：" + files.Count + "，开始转换：";
            // A drive root such as "C:\" ends with the separator, which the paths below add themselves.
            sourceFolderPath = sourceFolderPath.TrimEnd(Path.DirectorySeparatorChar);
            //初始化进度
            pb_present.Value = 0;
            pb_present.Minimum = 0;
            pb_present.Maximum = files.Count;
            pb_present.Step = 1;
            for (int i = 0; i < files.Count; i++)
            { 
                //循环调用
                FileInfo fileInfo = files[i];
                //文件类型
                string extension = fileInfo.Extension.ToLower();
                //目标文件路径
                string targetPath = fileInfo.FullName.Substring(0, fileInfo.FullName.Length - fileInfo.Extension.Length) + ".pdf";
                // With a target folder, the source prefix is swapped for it and the subfolders are
                // rebuilt. For source D:\in, target E:\out and file D:\in\sub\a.docx, the PDF
                // becomes E:\out\sub\a.pdf; the remainder "\sub" splits into an empty piece and
                // "sub", each appended in turn and created when missing.
                if (targetFolderPath != null)
                {
                    //目录 需要参数替
                    targetPath = targetPath.Replace(sourceFolderPath, targetFolderPath);
                    string targetFolder = targetFolderPath;
                    string[] folders = fileInfo.FullName.Replace(sourceFolderPath, "").Replace(Path.DirectorySeparatorChar + fileInfo.Name, "").Split(Path.DirectorySeparatorChar);
                    foreach (string folder in folders)
                    {
                        targetFolder += Path.DirectorySeparatorChar + folder;
                        if (!Directory.Exists(targetFolder))
                        {
                            Directory.CreateDirectory(targetFolder);
                        }
                    }
                }
                //输出进度
                int persent = (int)((float)(i + 1) / files.Count * 100);
                // Progress counts every file, skipped ones too; with 3 files it shows 33%, 66%,
                // then 100%, since the float product is truncated.
                lb_persent.Text = persent + "%";
                pb_present.PerformStep();
                //判断文件是否存在
                if (File.Exists(targetPath))
                {
                    //已存在则跳过
                    continue;
                }
                //转换
                bool success = false;
                if (extension == ".doc" || extension == ".docx")
                {
                    //word转换
                    success = PDFHelper.DOCConvertToPDF(fileInfo.FullName, targetPath);
                }
                else if (extension == ".xls" || extension == ".xlsx")
                {
                    //excel转换
                    success = PDFHelper.XLSConvertToPDF(fileInfo.FullName, targetPath);
                }
                else if (extension == ".ppt" || extension == ".pptx")
                {
                    //ppt转换
                    success = PDFHelper.PPTConvertToPDF(fileInfo.FullName, targetPath);
                }
                // Comma-separated fields of status, source and target for the CSV log, written in
                // UTF-8 by FileHelper.log.
                string log = ",源文件," + fileInfo.FullName + ",目标文件," + targetPath + "\n";
                if (success)
                {
                    log = "转换成功" + log;
                }
                else
                {
                    log = "转换失败" + log;
                }
                lb_log.Text = log;
                //写入日志文件
                FileHelper.log(log);
            }
            // FileHelper.Path is relative, so the log lies in the process's working directory.
            lb_log.Text = "转换完成！\n 转换日志 ：" + FileHelper.Path;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkboxes start checked and rb_same_folder starts selected, matching the initial
        /// fileTypes and a null targetPath.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.pb_present = new ProgressBar();
            this.bt_start = new Button();
            this.cb_word = new CheckBox();
            this.cb_excel = new CheckBox();
            this.cb_ppt = new CheckBox();
            this.rb_same_folder = new RadioButton();
            this.rb_new_folder = new RadioButton();
            this.bt_source = new Button();
            this.lb_source_path = new Label();
            this.lb_persent = new Label();
            this.lb_log = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.ll_pdfcvt = new LinkLabel();
            this.lb_target_path = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // pb_present
            // 
            this.pb_present.Location = new Point(48, 386);
            this.pb_present.Name = "pb_present";
            this.pb_present.Size = new Size(443, 23);
            this.pb_present.TabIndex = 0;
            // 
            // bt_start
            // 
            this.bt_start.BackColor = SystemColors.Highlight;
            this.bt_start.Location = new Point(237, 283);
            this.bt_start.Name = "bt_start";
            this.bt_start.Size = new Size(75, 37);
            this.bt_start.TabIndex = 1;
            this.bt_start.Text = "开始";
            this.bt_start.UseVisualStyleBackColor = false;
            this.bt_start.Click += new EventHandler(this.bt_start_Click);
            // 
            // cb_word
            // 
            this.cb_word.AutoSize = true;
            this.cb_word.Checked = true;
            this.cb_word.CheckState = CheckState.Checked;
            this.cb_word.Location = new Point(48, 160);
            this.cb_word.Name = "cb_word";
            this.cb_word.Size = new Size(48, 16);
            this.cb_word.TabIndex = 2;
            this.cb_word.Text = "Word";
            this.cb_word.UseVisualStyleBackColor = true;
            this.cb_word.CheckedChanged += new EventHandler(this.cb_word_CheckedChanged);
            // 
            // cb_excel
            // 
            this.cb_excel.AutoSize = true;
            this.cb_excel.Checked = true;
            this.cb_excel.CheckState = CheckState.Checked;
            this.cb_excel.Location = new Point(102, 160);
            this.cb_excel.Name = "cb_excel";
            this.cb_excel.Size = new Size(54, 16);
            this.cb_excel.TabIndex = 3;
            this.cb_excel.Text = "Excel";
            this.cb_excel.UseVisualStyleBackColor = true;
            this.cb_excel.CheckedChanged += new EventHandler(this.cb_excel_CheckedChanged);
            // 
            // cb_ppt
            // 
            this.cb_ppt.AutoSize = true;
            this.cb_ppt.Checked = true;
            this.cb_ppt.CheckState = CheckState.Checked;
            this.cb_ppt.Location = new Point(162, 160);
            this.cb_ppt.Name = "cb_ppt";
            this.cb_ppt.Size = new Size(42, 16);
            this.cb_ppt.TabIndex = 4;
            this.cb_ppt.Text = "PPT";
            this.cb_ppt.UseVisualStyleBackColor = true;
            this.cb_ppt.CheckedChanged += new EventHandler(this.cb_ppt_CheckedChanged);
            // 
            // rb_same_folder
            // 
            this.rb_same_folder.AutoSize = true;
            this.rb_same_folder.Checked = true;
            this.rb_same_folder.Location = new Point(51, 219);
            this.rb_same_folder.Name = "rb_same_folder";
            this.rb_same_folder.Size = new Size(119, 16);
            this.rb_same_folder.TabIndex = 6;
            this.rb_same_folder.TabStop = true;
            this.rb_same_folder.Text = "生成到同文件夹下";
            this.rb_same_folder.UseVisualStyleBackColor = true;
            // 
            // rb_new_folder
            // 
            this.rb_new_folder.AutoSize = true;
            this.rb_new_folder.Location = new Point(171, 219);
            this.rb_new_folder.Name = "rb_new_folder";
            this.rb_new_folder.Size = new Size(107, 16);
            this.rb_new_folder.TabIndex = 7;
            this.rb_new_folder.Text = "生成到新文件夹";
            this.rb_new_folder.UseVisualStyleBackColor = true;
            this.rb_new_folder.CheckedChanged += new EventHandler(this.rb_new_folder_CheckedChanged);
            // 
            // bt_source
            // 
            this.bt_source.Location = new Point(47, 109);
            this.bt_source.Name = "bt_source";
            this.bt_source.Size = new Size(75, 23);
            this.bt_source.TabIndex = 8;
            this.bt_source.Text = "选择";
            this.bt_source.UseVisualStyleBackColor = true;
            this.bt_source.Click += new EventHandler(this.bt_source_Click);
            // 
            // lb_source_path
            // 
            this.lb_source_path.AutoSize = true;
            this.lb_source_path.Location = new Point(133, 115);
            this.lb_source_path.Name = "lb_source_path";
            this.lb_source_path.Size = new Size(53, 12);
            this.lb_source_path.TabIndex = 9;
            this.lb_source_path.Text = "源文件夹";
            // 
            // lb_persent
            // 
            this.lb_persent.AutoSize = true;
            this.lb_persent.Location = new Point(498, 330);
            this.lb_persent.Name = "lb_persent";
            this.lb_persent.Size = new Size(17, 12);
            this.lb_persent.TabIndex = 10;
            this.lb_persent.Text = "0%";
            // 
            // lb_log
            // 
            this.lb_log.BackColor = Color.White;
            this.lb_log.Location = new Point(49, 341);
            this.lb_log.Name = "lb_log";
            this.lb_log.Size = new Size(442, 30);
            this.lb_log.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("方正粗黑宋简体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(107, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(349, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "一键批量转换Word、Excel、PPT为对应PDF文件";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(47, 91);
            this.label3.Name = "label3";
            this.label3.Size = new Size(208, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "步骤1: 选择要转换文档所在文件夹";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(47, 138);
            this.label4.Name = "label4";
            this.label4.Size = new Size(195, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "步骤2: 选择你要转换的文件类型";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(46, 188);
            this.label5.Name = "label5";
            this.label5.Size = new Size(216, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "步骤3:选择将PDF生成到哪个文件夹 ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new Point(45, 253);
            this.label6.Name = "label6";
            this.label6.Size = new Size(221, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "步骤4: 就这样，点下面“开始”按钮";
            // 
            // ll_pdfcvt
            // 
            this.ll_pdfcvt.AutoSize = true;
            this.ll_pdfcvt.Location = new Point(210, 434);
            this.ll_pdfcvt.Name = "ll_pdfcvt";
            this.ll_pdfcvt.Size = new Size(167, 12);
            this.ll_pdfcvt.TabIndex = 18;
            this.ll_pdfcvt.TabStop = true;
            this.ll_pdfcvt.Text = "6老虎软件 http://garnoza.example";
            this.ll_pdfcvt.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ll_pdfcvt_LinkClicked);
            // 
            // lb_target_path
            // 
            this.lb_target_path.AutoSize = true;
            this.lb_target_path.Location = new Point(280, 221);
            this.lb_target_path.Name = "lb_target_path";
            this.lb_target_path.Size = new Size(65, 12);
            this.lb_target_path.TabIndex = 11;
            this.lb_target_path.Text = "目标文件夹";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("方正粗黑宋简体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(204, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(173, 25);
            this.label1.TabIndex = 19;
            this.label1.Text = "6老虎PDF转换器";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 456);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ll_pdfcvt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_log);
            this.Controls.Add(this.lb_target_path);
            this.Controls.Add(this.lb_persent);
            this.Controls.Add(this.lb_source_path);
            this.Controls.Add(this.bt_source);
            this.Controls.Add(this.rb_new_folder);
            this.Controls.Add(this.rb_same_folder);
            this.Controls.Add(this.cb_ppt);
            this.Controls.Add(this.cb_excel);
            this.Controls.Add(this.cb_word);
            this.Controls.Add(this.bt_start);
            this.Controls.Add(this.pb_present);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "6老虎PDF转换器";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
