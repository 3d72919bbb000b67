namespace Word2Excel
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pb_present = new System.Windows.Forms.ProgressBar();
            this.bt_start = new System.Windows.Forms.Button();
            this.cb_word = new System.Windows.Forms.CheckBox();
            this.cb_ppt = new System.Windows.Forms.CheckBox();
            this.rb_same_folder = new System.Windows.Forms.RadioButton();
            this.rb_new_folder = new System.Windows.Forms.RadioButton();
            this.bt_source = new System.Windows.Forms.Button();
            this.lb_source_path = new System.Windows.Forms.Label();
            this.lb_persent = new System.Windows.Forms.Label();
            this.lb_log = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lb_target_path = new System.Windows.Forms.Label();
            this.cb_pdf = new System.Windows.Forms.CheckBox();
            this.cb_txt = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv_excel = new System.Windows.Forms.DataGridView();
            this.cl_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_start_keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_end_keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.llHomePage = new System.Windows.Forms.LinkLabel();
            this.llDesc = new System.Windows.Forms.LinkLabel();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_load = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_excel)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_present
            // 
            this.pb_present.Location = new System.Drawing.Point(69, 599);
            this.pb_present.Name = "pb_present";
            this.pb_present.Size = new System.Drawing.Size(443, 23);
            this.pb_present.TabIndex = 0;
            // 
            // bt_start
            // 
            this.bt_start.BackColor = System.Drawing.SystemColors.Highlight;
            this.bt_start.Location = new System.Drawing.Point(258, 478);
            this.bt_start.Name = "bt_start";
            this.bt_start.Size = new System.Drawing.Size(75, 37);
            this.bt_start.TabIndex = 1;
            this.bt_start.Text = "开始";
            this.bt_start.UseVisualStyleBackColor = false;
            this.bt_start.Click += new System.EventHandler(this.bt_start_Click);
            // 
            // cb_word
            // 
            this.cb_word.AutoSize = true;
            this.cb_word.Checked = true;
            this.cb_word.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_word.Location = new System.Drawing.Point(48, 153);
            this.cb_word.Name = "cb_word";
            this.cb_word.Size = new System.Drawing.Size(48, 16);
            this.cb_word.TabIndex = 2;
            this.cb_word.Text = "Word";
            this.cb_word.UseVisualStyleBackColor = true;
            this.cb_word.CheckedChanged += new System.EventHandler(this.cb_word_CheckedChanged);
            // 
            // cb_ppt
            // 
            this.cb_ppt.AutoSize = true;
            this.cb_ppt.Checked = true;
            this.cb_ppt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ppt.Location = new System.Drawing.Point(155, 153);
            this.cb_ppt.Name = "cb_ppt";
            this.cb_ppt.Size = new System.Drawing.Size(42, 16);
            this.cb_ppt.TabIndex = 4;
            this.cb_ppt.Text = "PPT";
            this.cb_ppt.UseVisualStyleBackColor = true;
            this.cb_ppt.CheckedChanged += new System.EventHandler(this.cb_ppt_CheckedChanged);
            // 
            // rb_same_folder
            // 
            this.rb_same_folder.AutoSize = true;
            this.rb_same_folder.Checked = true;
            this.rb_same_folder.Location = new System.Drawing.Point(53, 401);
            this.rb_same_folder.Name = "rb_same_folder";
            this.rb_same_folder.Size = new System.Drawing.Size(83, 16);
            this.rb_same_folder.TabIndex = 6;
            this.rb_same_folder.TabStop = true;
            this.rb_same_folder.Text = "生成到桌面";
            this.rb_same_folder.UseVisualStyleBackColor = true;
            // 
            // rb_new_folder
            // 
            this.rb_new_folder.AutoSize = true;
            this.rb_new_folder.Location = new System.Drawing.Point(173, 401);
            this.rb_new_folder.Name = "rb_new_folder";
            this.rb_new_folder.Size = new System.Drawing.Size(107, 16);
            this.rb_new_folder.TabIndex = 7;
            this.rb_new_folder.Text = "生成到新文件夹";
            this.rb_new_folder.UseVisualStyleBackColor = true;
            this.rb_new_folder.CheckedChanged += new System.EventHandler(this.rb_new_folder_CheckedChanged);
            // 
            // bt_source
            // 
            this.bt_source.Location = new System.Drawing.Point(47, 90);
            this.bt_source.Name = "bt_source";
            this.bt_source.Size = new System.Drawing.Size(75, 23);
            this.bt_source.TabIndex = 8;
            this.bt_source.Text = "选择";
            this.bt_source.UseVisualStyleBackColor = true;
            this.bt_source.Click += new System.EventHandler(this.bt_source_Click);
            // 
            // lb_source_path
            // 
            this.lb_source_path.AutoSize = true;
            this.lb_source_path.Location = new System.Drawing.Point(133, 96);
            this.lb_source_path.Name = "lb_source_path";
            this.lb_source_path.Size = new System.Drawing.Size(53, 12);
            this.lb_source_path.TabIndex = 9;
            this.lb_source_path.Text = "源文件夹";
            // 
            // lb_persent
            // 
            this.lb_persent.AutoSize = true;
            this.lb_persent.Location = new System.Drawing.Point(518, 604);
            this.lb_persent.Name = "lb_persent";
            this.lb_persent.Size = new System.Drawing.Size(17, 12);
            this.lb_persent.TabIndex = 10;
            this.lb_persent.Text = "0%";
            // 
            // lb_log
            // 
            this.lb_log.BackColor = System.Drawing.Color.White;
            this.lb_log.Location = new System.Drawing.Point(70, 518);
            this.lb_log.Name = "lb_log";
            this.lb_log.Size = new System.Drawing.Size(442, 71);
            this.lb_log.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(151, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(273, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "批量提取非结构化文档数据到Excel";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(47, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "步骤1: 选择要提取的文档所在文件夹";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(47, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(182, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "步骤2: 选择要提取的文件类型";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(50, 378);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(237, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "步骤4: 选择将Excel生成到哪个文件夹 ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(49, 450);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(221, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "步骤5: 就这样，点下面“开始”按钮";
            // 
            // lb_target_path
            // 
            this.lb_target_path.AutoSize = true;
            this.lb_target_path.Location = new System.Drawing.Point(281, 403);
            this.lb_target_path.Name = "lb_target_path";
            this.lb_target_path.Size = new System.Drawing.Size(65, 12);
            this.lb_target_path.TabIndex = 11;
            this.lb_target_path.Text = "目标文件夹";
            // 
            // cb_pdf
            // 
            this.cb_pdf.AutoSize = true;
            this.cb_pdf.Checked = true;
            this.cb_pdf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_pdf.Location = new System.Drawing.Point(103, 153);
            this.cb_pdf.Name = "cb_pdf";
            this.cb_pdf.Size = new System.Drawing.Size(42, 16);
            this.cb_pdf.TabIndex = 19;
            this.cb_pdf.Text = "PDF";
            this.cb_pdf.UseVisualStyleBackColor = true;
            this.cb_pdf.CheckedChanged += new System.EventHandler(this.cb_pdf_CheckedChanged);
            // 
            // cb_txt
            // 
            this.cb_txt.AutoSize = true;
            this.cb_txt.Checked = true;
            this.cb_txt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_txt.Location = new System.Drawing.Point(210, 153);
            this.cb_txt.Name = "cb_txt";
            this.cb_txt.Size = new System.Drawing.Size(42, 16);
            this.cb_txt.TabIndex = 20;
            this.cb_txt.Text = "TXT";
            this.cb_txt.UseVisualStyleBackColor = true;
            this.cb_txt.CheckedChanged += new System.EventHandler(this.cb_txt_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(47, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "步骤3: 配置要生成的Excel的列";
            // 
            // dgv_excel
            // 
            this.dgv_excel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_excel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_name,
            this.cl_start_keyword,
            this.cl_end_keyword,
            this.cl_length});
            this.dgv_excel.Location = new System.Drawing.Point(47, 216);
            this.dgv_excel.Name = "dgv_excel";
            this.dgv_excel.RowTemplate.Height = 23;
            this.dgv_excel.Size = new System.Drawing.Size(486, 135);
            this.dgv_excel.TabIndex = 23;
            this.dgv_excel.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_excel_RowStateChanged);
            // 
            // cl_name
            // 
            this.cl_name.HeaderText = "列名";
            this.cl_name.Name = "cl_name";
            // 
            // cl_start_keyword
            // 
            this.cl_start_keyword.FillWeight = 150F;
            this.cl_start_keyword.HeaderText = "前关键字";
            this.cl_start_keyword.Name = "cl_start_keyword";
            // 
            // cl_end_keyword
            // 
            this.cl_end_keyword.FillWeight = 150F;
            this.cl_end_keyword.HeaderText = "后关键字";
            this.cl_end_keyword.Name = "cl_end_keyword";
            // 
            // cl_length
            // 
            this.cl_length.HeaderText = "截取长度";
            this.cl_length.Name = "cl_length";
            this.cl_length.Width = 80;
            // 
            // llHomePage
            // 
            this.llHomePage.AutoSize = true;
            this.llHomePage.Location = new System.Drawing.Point(192, 632);
            this.llHomePage.Name = "llHomePage";
            this.llHomePage.Size = new System.Drawing.Size(197, 12);
            this.llHomePage.TabIndex = 24;
            this.llHomePage.TabStop = true;
            this.llHomePage.Text = "示例系列软件: http://vendor.example";
            this.llHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHomePage_LinkClicked);
            // 
            // llDesc
            // 
            this.llDesc.AutoSize = true;
            this.llDesc.Location = new System.Drawing.Point(242, 192);
            this.llDesc.Name = "llDesc";
            this.llDesc.Size = new System.Drawing.Size(89, 12);
            this.llDesc.TabIndex = 25;
            this.llDesc.TabStop = true;
            this.llDesc.Text = "请先看配置说明";
            this.llDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDesc_LinkClicked);
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(448, 191);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(42, 19);
            this.bt_save.TabIndex = 26;
            this.bt_save.Text = "存档";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_load
            // 
            this.bt_load.Location = new System.Drawing.Point(496, 191);
            this.bt_load.Name = "bt_load";
            this.bt_load.Size = new System.Drawing.Size(42, 19);
            this.bt_load.TabIndex = 27;
            this.bt_load.Text = "导入";
            this.bt_load.UseVisualStyleBackColor = true;
            this.bt_load.Click += new System.EventHandler(this.bt_load_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 656);
            this.Controls.Add(this.bt_load);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.llDesc);
            this.Controls.Add(this.llHomePage);
            this.Controls.Add(this.dgv_excel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_txt);
            this.Controls.Add(this.cb_pdf);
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
            this.Controls.Add(this.cb_word);
            this.Controls.Add(this.bt_start);
            this.Controls.Add(this.pb_present);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "非结构化文件数据提取器";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_excel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar pb_present;
        private System.Windows.Forms.Button bt_start;
        private System.Windows.Forms.CheckBox cb_word;
        private System.Windows.Forms.CheckBox cb_ppt;
        private System.Windows.Forms.RadioButton rb_same_folder;
        private System.Windows.Forms.RadioButton rb_new_folder;
        private System.Windows.Forms.Button bt_source;
        private System.Windows.Forms.Label lb_source_path;
        private System.Windows.Forms.Label lb_persent;
        private System.Windows.Forms.Label lb_log;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lb_target_path;
        private System.Windows.Forms.CheckBox cb_pdf;
        private System.Windows.Forms.CheckBox cb_txt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgv_excel;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_start_keyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_end_keyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_length;
        private System.Windows.Forms.LinkLabel llHomePage;
        private System.Windows.Forms.LinkLabel llDesc;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_load;
    }
}
