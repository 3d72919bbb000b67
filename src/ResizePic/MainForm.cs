/*
 * Windows Forms window that collects a source folder, watermark text, font, color, transparency,
 * rotation and spacing, then stamps that text onto every image found under the source folder. The
 * copies go into a new timestamped folder under the chosen target, keeping the same subfolder
 * layout. The dialog handlers fill the shared fields sourcePath, targetPath, font and color.
 * bt_start_Click checks the inputs in a fixed order, parses the numeric text into repeat, rotate
 * and trans, and calls process only after Auth.checkAuth succeeds. process reads those fields and
 * updates the progress bar and labels file by file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GarmevexCommon;

namespace ResizePic
{
    public class MainForm : Form
    {
        private ProgressBar pb_present;
        private Button bt_start;
        private RadioButton rb_same_folder;
        private RadioButton rb_new_folder;
        private Button bt_source;
        private Label lb_source_path;
        private Label lb_persent;
        private Label lb_log;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private LinkLabel ll_pdfcvt;
        private Label lb_target_path;
        private Label label1;
        private Label label7;
        private TextBox tb_content;
        private TextBox tb_trans;
        private Label label8;
        private Label label9;
        private TextBox tb_rotate;
        private Label label10;
        private TextBox tb_repeat;

        /// <summary>
        /// Stays null until bt_source_Click stores a chosen folder, and bt_start_Click refuses to
        /// start while it is null.
        /// </summary>
        private string sourcePath = null;
        /// <summary>
        /// Output root, the desktop by default; the timestamped output folder is created inside it.
        /// </summary>
        private string targetPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Passed unchanged to FileHelper.GetAllFiles as the filter for which files get processed.
        /// </summary>
        private string fileTypes = ".jpg.png.jpeg.bmp.tif.gif";
        private FontDialog fontDialog1;
        private ColorDialog colorDialog1;
        private Button btn_font;
        private Button btn_color;
        private Label lb_font;
        private Button bt_color;
        /// <summary>
        /// Default watermark font, matching the initial lb_font text; btn_font_Click replaces it.
        /// </summary>
        private System.Drawing.Font font = new System.Drawing.Font(new System.Drawing.FontFamily("SimSun"), 72, System.Drawing.FontStyle.Bold);
        private System.Drawing.Color color = System.Drawing.Color.Black;
        /// <summary>
        /// These three defaults match the initial text box values and are overwritten on every
        /// Start from the text boxes.
        /// </summary>
        private int repeat = 50;
        private int rotate = 15;
        private int trans = 100;

        public MainForm()
        {
            InitializeComponent();
        }

        private void ll_pdfcvt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileHelper.open("http://utility-suite.example");
        }
		
		private void bt_source_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.Description = "Select the folder containing images to be processed";
			if (fbd.ShowDialog() == DialogResult.OK)
			{
				string foldPath = fbd.SelectedPath;
				lb_source_path.Text = foldPath;
				sourcePath = foldPath;
			}
		}

		/// <summary>
		/// Runs both when the option becomes checked and when it becomes unchecked. If the dialog
		/// is cancelled, targetPath keeps its previous value; unchecking always resets it to the
		/// desktop.
		/// </summary>
		private void rb_new_folder_CheckedChanged(object sender, EventArgs e)
		{
			if (rb_new_folder.Checked)
			{
				FolderBrowserDialog fbd = new FolderBrowserDialog();
				fbd.Description = "Select the folder to save the processed images";
				if (fbd.ShowDialog() == DialogResult.OK)
				{
					string foldPath = fbd.SelectedPath;
					lb_target_path.Text = foldPath;
					targetPath = foldPath;
				}
			}
			else
			{
				targetPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			}
		}

		/// <summary>
		/// Each check shows a message and returns at the first failure. Values parsed before a
		/// later failure stay stored in the fields.
		/// </summary>
		private void bt_start_Click(object sender, EventArgs e)
		{
            if (sourcePath == null)
            {
                MessageBox.Show("Step 1: Please select the folder containing images");
            }
            else
            {
                if (tb_content.Text == null || tb_content.Text.Length == 0)
                {
                    MessageBox.Show("Step 2: Please enter watermark text");
                    return;
                }
                if (font == null)
                {
                    MessageBox.Show("Step 2: Please set font");
                    return;
                }
                if (color == null)
                {
                    MessageBox.Show("Step 2: Please set color");
                    return;
                }
                if (tb_trans.Text.Length == 0)
                {
                    MessageBox.Show("Step 2: Please enter transparency value");
                    return;
                }
                if (tb_rotate.Text.Length == 0)
                {
                    MessageBox.Show("Step 2: Please enter rotation angle");
                    return;
                }
                if (tb_repeat.Text.Length == 0)
                {
                    MessageBox.Show("Step 2: Please enter spacing value");
                    return;
                }
                try
                {
                    // int.Parse throws on non-digits or values outside the int range; the bare
                    // catch turns any such exception into the message.
                    repeat = int.Parse(tb_repeat.Text);
                }
                catch
                {
                    MessageBox.Show("Spacing must be an integer");
                    return;
                }
                try
                {
                    rotate = int.Parse(tb_rotate.Text);
                }
                catch
                {
                    MessageBox.Show("Rotation angle must be an integer");
                    return;
                }
                // Both ends are allowed, so 0 and 360 pass.
                if (rotate > 360 || rotate < 0)
                {
                    MessageBox.Show("Rotation angle must be between 0 and 360");
                    return;
                }
                else
                {
                    // An entered 90 is passed on to ImageHelper as 91; every other valid angle is
                    // passed unchanged.
                    if (rotate == 90)
                    {
                        rotate = 91;
                    }
                }
                try
                {
                    trans = int.Parse(tb_trans.Text);

                }
                catch
                {
                    MessageBox.Show("Transparency must be an integer");
                    return;
                }
                // Inclusive range 0..255, handed to ImageHelper.AddWaterText as the last argument.
                if (trans > 255 || trans < 0)
                {
                    MessageBox.Show("Transparency must be between 0 and 255");
                    return;
                }

                // When Auth.checkAuth returns false, nothing more happens here and no message is
                // shown.
                if (Auth.checkAuth())
                {
                    // process() runs synchronously on this thread, so the button stays disabled
                    // until every file is done, or one fails.
                    bt_start.Enabled = false;
                    try
                    {
                        process();
                    }
                    finally
                    {
                        bt_start.Enabled = true;
                    }
                }
            }
		}
        
		private void process()
		{
            lb_log.Text = "Scanning for images in selected folder...";
            DirectoryInfo dir = new DirectoryInfo(sourcePath);
            List<FileInfo> flist = FileHelper.GetAllFiles(dir,fileTypes);
            lb_log.Text = "Total files to process: " + flist.Count + ", starting...";
            // Value is set while the range still holds 0, whatever the last run left. Each file
            // then steps the bar once toward Count.
            pb_present.Value = 0;
            pb_present.Minimum = 0;
            pb_present.Maximum = flist.Count;
            pb_present.Step = 1;
            // The timestamp has second resolution, so two runs within the same second share one
            // folder; the existence check lets it be reused.
            string tpath = targetPath + Path.DirectorySeparatorChar + "ModifiedImages_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (!Directory.Exists(tpath)) Directory.CreateDirectory(tpath);

            // A drive root such as "C:\" ends with the separator, which the paths below add themselves.
            string source = sourcePath.TrimEnd(Path.DirectorySeparatorChar);
            for (int i = 0; i < flist.Count;i++ )
            {
                FileInfo fi = flist[i];

                string fpath = fi.FullName;
                // Swaps the source prefix for the output folder. For example, source C:\pics and
                // file C:\pics\a\b.jpg give tpath\a\b.jpg.
                fpath = fpath.Replace(source, tpath);
                string targetFolder = tpath;
                // For C:\pics\a\b.jpg this strips the source to get \a\b.jpg, then the file part
                // to get \a. Splitting gives an empty first segment and then "a". The empty
                // segment only appends a separator to tpath, which already exists.
                string relativePath = fi.FullName.Replace(source, "").Replace(Path.DirectorySeparatorChar + fi.Name, "");
                string[] folders = relativePath.Split(new char[] { Path.DirectorySeparatorChar });
                // Creates every level of the mirrored folder chain before the image is written
                // into it.
                foreach (string folderName in folders)
                {
                    targetFolder = targetFolder + Path.DirectorySeparatorChar + folderName;
                    if (!Directory.Exists(targetFolder))
                    {
                        Directory.CreateDirectory(targetFolder);
                    }
                }
                // Percentage of files handled so far, e.g. the 3rd of 8 gives 37. flist.Count is never
                // zero here because the loop runs only when the list has items.
                int per = (int)(((float)(i+1)/flist.Count) * 100);
                lb_persent.Text = per.ToString() + "%";
                // The bar steps before the skip check, so skipped files still advance the
                // progress.
                pb_present.PerformStep();
                // A target that already exists is skipped without being written or logged.
                if (File.Exists(fpath)) continue;

                string msg =  "Processed successfully, source file: "+fi.FullName + ", target file: " + fpath+"\n";
                // Uses the current text box text and the parsed fields. An exception here leaves
                // process, which ends the loop; the finally block in bt_start_Click then
                // re-enables Start.
                ImageHelper.AddWaterText(fi.FullName, tb_content.Text,fpath,font,color,rotate,repeat, trans);
                lb_log.Text = msg;
                // One log entry is written for each file that was written.
                FileHelper.log(msg);
            }
            lb_log.Text = "\nProcessing complete!\nFiles saved to: "	+tpath;
            // Opens the output folder once the loop finishes.
            FileHelper.open(tpath);
		}

        private void tb_height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || e.KeyChar == 8) //判断输入字符是否为数字0-9或者退格符
            {
                e.Handled = false;//不拦截该输入
            }
            else
            {
                e.Handled = true;//拦截该输入
            }
        }

        private void btn_font_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                font = fontDialog1.Font;
                // Style is a flag set, so only exactly Bold, Italic or Regular get a name. A
                // combination such as Bold with Italic shows "Other".
                string fs = font.Style == System.Drawing.FontStyle.Bold?"Bold":font.Style==System.Drawing.FontStyle.Italic?"Italic":font.Style==System.Drawing.FontStyle.Regular?"Regular":"Other";
                lb_font.Text = font.FontFamily.Name+","+font.Size+","+fs;
            }
        }

        private void btn_color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                color = colorDialog1.Color;
                // The swatch button shows the chosen color.
                bt_color.BackColor = color;
            }
        }

        private void ll_active_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shown modally, so this handler returns only after the dialog closes.
            AuthDia ad = new AuthDia(true);
            ad.ShowDialog();
        }

        #region InitializeComponent
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pb_present = new System.Windows.Forms.ProgressBar();
            this.bt_start = new System.Windows.Forms.Button();
            this.rb_same_folder = new System.Windows.Forms.RadioButton();
            this.rb_new_folder = new System.Windows.Forms.RadioButton();
            this.bt_source = new System.Windows.Forms.Button();
            this.lb_source_path = new System.Windows.Forms.Label();
            this.lb_persent = new System.Windows.Forms.Label();
            this.lb_log = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ll_pdfcvt = new System.Windows.Forms.LinkLabel();
            this.lb_target_path = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_content = new System.Windows.Forms.TextBox();
            this.tb_trans = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_rotate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_repeat = new System.Windows.Forms.TextBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btn_font = new System.Windows.Forms.Button();
            this.btn_color = new System.Windows.Forms.Button();
            this.lb_font = new System.Windows.Forms.Label();
            this.bt_color = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pb_present
            // 
            this.pb_present.Location = new System.Drawing.Point(49, 453);
            this.pb_present.Name = "pb_present";
            this.pb_present.Size = new System.Drawing.Size(443, 23);
            this.pb_present.TabIndex = 0;
            // 
            // bt_start
            // 
            this.bt_start.BackColor = System.Drawing.SystemColors.Highlight;
            this.bt_start.Location = new System.Drawing.Point(238, 336);
            this.bt_start.Name = "bt_start";
            this.bt_start.Size = new System.Drawing.Size(75, 37);
            this.bt_start.TabIndex = 1;
            this.bt_start.Text = "Start";
            this.bt_start.UseVisualStyleBackColor = false;
            this.bt_start.Click += new System.EventHandler(this.bt_start_Click);
            // 
            // rb_same_folder
            // 
            this.rb_same_folder.AutoSize = true;
            this.rb_same_folder.Checked = true;
            this.rb_same_folder.Location = new System.Drawing.Point(86, 272);
            this.rb_same_folder.Name = "rb_same_folder";
            this.rb_same_folder.Size = new System.Drawing.Size(137, 16);
            this.rb_same_folder.TabIndex = 6;
            this.rb_same_folder.TabStop = true;
            this.rb_same_folder.Text = "Generate to Desktop";
            this.rb_same_folder.UseVisualStyleBackColor = true;
            // 
            // rb_new_folder
            // 
            this.rb_new_folder.AutoSize = true;
            this.rb_new_folder.Location = new System.Drawing.Point(206, 272);
            this.rb_new_folder.Name = "rb_new_folder";
            this.rb_new_folder.Size = new System.Drawing.Size(155, 16);
            this.rb_new_folder.TabIndex = 7;
            this.rb_new_folder.Text = "Generate to New Folder";
            this.rb_new_folder.UseVisualStyleBackColor = true;
            this.rb_new_folder.CheckedChanged += new System.EventHandler(this.rb_new_folder_CheckedChanged);
            // 
            // bt_source
            // 
            this.bt_source.Location = new System.Drawing.Point(87, 68);
            this.bt_source.Name = "bt_source";
            this.bt_source.Size = new System.Drawing.Size(75, 23);
            this.bt_source.TabIndex = 8;
            this.bt_source.Text = "Select";
            this.bt_source.UseVisualStyleBackColor = true;
            this.bt_source.Click += new System.EventHandler(this.bt_source_Click);
            // 
            // lb_source_path
            // 
            this.lb_source_path.AutoSize = true;
            this.lb_source_path.Location = new System.Drawing.Point(173, 74);
            this.lb_source_path.Name = "lb_source_path";
            this.lb_source_path.Size = new System.Drawing.Size(83, 12);
            this.lb_source_path.TabIndex = 9;
            this.lb_source_path.Text = "Source Folder";
            // 
            // lb_persent
            // 
            this.lb_persent.AutoSize = true;
            this.lb_persent.Location = new System.Drawing.Point(498, 460);
            this.lb_persent.Name = "lb_persent";
            this.lb_persent.Size = new System.Drawing.Size(17, 12);
            this.lb_persent.TabIndex = 10;
            this.lb_persent.Text = "0%";
            // 
            // lb_log
            // 
            this.lb_log.BackColor = System.Drawing.Color.White;
            this.lb_log.Location = new System.Drawing.Point(50, 385);
            this.lb_log.Name = "lb_log";
            this.lb_log.Size = new System.Drawing.Size(442, 58);
            this.lb_log.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(47, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(353, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "Step 1: Select the folder containing images to process";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(47, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(225, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "Step 2: Set watermark parameters";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(47, 241);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(271, 15);
            this.label5.TabIndex = 16;
            this.label5.Text = "Step 3: Choose where to save the images";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(46, 306);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(296, 15);
            this.label6.TabIndex = 17;
            this.label6.Text = "Step 4: That\'s it, click the \'Start\' button below";
            // 
            // ll_pdfcvt
            // 
            this.ll_pdfcvt.AutoSize = true;
            this.ll_pdfcvt.Location = new System.Drawing.Point(117, 494);
            this.ll_pdfcvt.Name = "ll_pdfcvt";
            this.ll_pdfcvt.Size = new System.Drawing.Size(275, 12);
            this.ll_pdfcvt.TabIndex = 18;
            this.ll_pdfcvt.TabStop = true;
            this.ll_pdfcvt.Text = "Utility Suite soft ware: http://utility-suite.example";
            this.ll_pdfcvt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_pdfcvt_LinkClicked);
            //
            // lb_target_path
            //
            this.lb_target_path.AutoSize = true;
            this.lb_target_path.Location = new System.Drawing.Point(315, 274);
            this.lb_target_path.Name = "lb_target_path";
            this.lb_target_path.Size = new System.Drawing.Size(83, 12);
            this.lb_target_path.TabIndex = 11;
            this.lb_target_path.Text = "Target Folder";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(116, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(377, 25);
            this.label1.TabIndex = 19;
            this.label1.Text = "Batch Add Watermark Logo to Images";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(53, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "Watermark Text:";
            // 
            // tb_content
            // 
            this.tb_content.Location = new System.Drawing.Point(148, 131);
            this.tb_content.Name = "tb_content";
            this.tb_content.Size = new System.Drawing.Size(366, 21);
            this.tb_content.TabIndex = 21;
            this.tb_content.Text = "Enter text";
            // 
            // tb_trans
            // 
            this.tb_trans.Location = new System.Drawing.Point(181, 158);
            this.tb_trans.Name = "tb_trans";
            this.tb_trans.Size = new System.Drawing.Size(42, 21);
            this.tb_trans.TabIndex = 22;
            this.tb_trans.Text = "100";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(50, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 12);
            this.label8.TabIndex = 23;
            this.label8.Text = "Transparency (0-255):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(234, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 12);
            this.label9.TabIndex = 25;
            this.label9.Text = "Rotation (0-360):";
            // 
            // tb_rotate
            // 
            this.tb_rotate.Location = new System.Drawing.Point(347, 158);
            this.tb_rotate.Name = "tb_rotate";
            this.tb_rotate.Size = new System.Drawing.Size(45, 21);
            this.tb_rotate.TabIndex = 24;
            this.tb_rotate.Text = "15";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(404, 163);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "Spacing:";
            // 
            // tb_repeat
            // 
            this.tb_repeat.Location = new System.Drawing.Point(449, 158);
            this.tb_repeat.Name = "tb_repeat";
            this.tb_repeat.Size = new System.Drawing.Size(44, 21);
            this.tb_repeat.TabIndex = 26;
            this.tb_repeat.Text = "50";
            // 
            // btn_font
            // 
            this.btn_font.Location = new System.Drawing.Point(85, 190);
            this.btn_font.Name = "btn_font";
            this.btn_font.Size = new System.Drawing.Size(63, 23);
            this.btn_font.TabIndex = 30;
            this.btn_font.Text = "Set Font";
            this.btn_font.UseVisualStyleBackColor = true;
            this.btn_font.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // btn_color
            // 
            this.btn_color.Location = new System.Drawing.Point(298, 190);
            this.btn_color.Name = "btn_color";
            this.btn_color.Size = new System.Drawing.Size(63, 23);
            this.btn_color.TabIndex = 31;
            this.btn_color.Text = "Set Color";
            this.btn_color.UseVisualStyleBackColor = true;
            this.btn_color.Click += new System.EventHandler(this.btn_color_Click);
            // 
            // lb_font
            // 
            this.lb_font.AutoSize = true;
            this.lb_font.Location = new System.Drawing.Point(154, 195);
            this.lb_font.Name = "lb_font";
            this.lb_font.Size = new System.Drawing.Size(89, 12);
            this.lb_font.TabIndex = 33;
            this.lb_font.Text = "SimSun,72,Bold";
            // 
            // bt_color
            // 
            this.bt_color.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bt_color.Location = new System.Drawing.Point(367, 190);          
            this.bt_color.Name = "bt_color";
            this.bt_color.Size = new System.Drawing.Size(35, 23);
            this.bt_color.TabIndex = 34;
            this.bt_color.UseVisualStyleBackColor = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 519);
            this.Controls.Add(this.bt_color);
            this.Controls.Add(this.lb_font);
            this.Controls.Add(this.btn_color);
            this.Controls.Add(this.btn_font);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tb_repeat);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tb_rotate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tb_trans);
            this.Controls.Add(this.tb_content);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ll_pdfcvt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lb_log);
            this.Controls.Add(this.lb_target_path);
            this.Controls.Add(this.lb_persent);
            this.Controls.Add(this.lb_source_path);
            this.Controls.Add(this.bt_source);
            this.Controls.Add(this.rb_new_folder);
            this.Controls.Add(this.rb_same_folder);
            this.Controls.Add(this.bt_start);
            this.Controls.Add(this.pb_present);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "selreRio Batch Add Watermark Logo to Images";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
