/*
 * A fixed-size help dialog with one label describing each setting of a grid row, and a button that
 * closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Word2Excel
{
    /// <summary>
    /// Opened by 请先看配置说明: explains the four columns of the grid as getKeywords uses them.
    /// </summary>
    public class DescDia : Form
    {
        private Label lb_desc;
        private Button btnClose;
        private IContainer components = null;

        public DescDia()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Frees the container only on an explicit Dispose, not from the finalizer;
        /// InitializeComponent never assigns components, so it stays null here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb_desc = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lb_desc
            // 
            this.lb_desc.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lb_desc.Location = new Point(20, 20);
            this.lb_desc.Name = "lb_desc";
            this.lb_desc.Size = new Size(460, 250);
            this.lb_desc.TabIndex = 0;
            this.lb_desc.Text = "每一行配置Excel的一列，每个文档生成一行数据：\n\n"
                + "列名：Excel中这一列的名称，不可重复。\n\n"
                + "前关键字：要提取的内容前面的文字。多个备选用 | 分隔，按填写顺序取第一个在文档中找到的；都找不到时这一格为空。\n\n"
                + "后关键字：要提取的内容后面的文字。多个备选用 | 分隔，取离前关键字最近的一个；\\r 表示换行。都找不到时取到文档末尾。\n\n"
                + "截取长度：不填后关键字时，从前关键字之后截取的字数。";
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new Point(205, 280);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "知道了";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // DescDia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 325);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lb_desc);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DescDia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "配置说明";
            this.ResumeLayout(false);
        }
    }
}
