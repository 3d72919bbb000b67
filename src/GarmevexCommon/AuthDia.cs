/*
 * Modal activation form opened by the run check when use is blocked: the typed code goes to
 * Auth.active, and the link label opens its address through FileHelper.open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace GarmevexCommon
{
    public class AuthDia : Form
    {
        private TextBox tbCode;
        private Button btnActive;
        private Button btnCancel;
        private Label label1;
        private Label label2;
        private LinkLabel ll_pay;
        private Label lb_duration;
        private IContainer components = null;

        public AuthDia()
        {
            this.InitializeComponent();
        }

        public AuthDia(bool showDuration)
        {
            this.InitializeComponent();
            // Only checkAuth's expired-activation branch passes true; the out-of-runs branch uses
            // the default constructor, leaving the label hidden.
            this.lb_duration.Visible = showDuration;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty and wrong-length input get their own messages before Auth.active runs; on success
        /// the registry already holds the new expiry and the form closes, on failure it stays open
        /// for another try.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            string text = this.tbCode.Text;
            if (text.Length == 0)
            {
                MessageBox.Show("请输入获取的激活码");
                return;
            }
            if (text.Length != 4)
            {
                MessageBox.Show("激活码不可用");
                return;
            }
            if (Auth.active(text))
            {
                MessageBox.Show("激活成功!");
                this.Close();
                return;
            }
            MessageBox.Show("激活失败,输入的激活码不正确!");
        }

        private void ll_pay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileHelper.open("http://pay.garnoza.example");
        }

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
            this.tbCode = new TextBox();
            this.btnActive = new Button();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.ll_pay = new LinkLabel();
            this.lb_duration = new Label();
            this.SuspendLayout();
            // 
            // tbCode
            // 
            this.tbCode.Location = new Point(173, 144);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(100, 21);
            this.tbCode.TabIndex = 0;
            // 
            // btnActive
            // 
            this.btnActive.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnActive.Location = new Point(84, 187);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new Size(75, 23);
            this.btnActive.TabIndex = 1;
            this.btnActive.Text = "激活";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new EventHandler(this.btnActive_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new Point(246, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(111, 146);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "激活码:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("黑体", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(28, 20);
            this.label2.MaximumSize = new Size(350, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(349, 38);
            this.label2.TabIndex = 4;
            this.label2.Text = "请打开以下链接,赞一下勤劳的作者         获取激活码以继续使用";
            // 
            // ll_pay
            // 
            this.ll_pay.AutoSize = true;
            this.ll_pay.Font = new Font("黑体", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ll_pay.Location = new Point(80, 82);
            this.ll_pay.Name = "ll_pay";
            this.ll_pay.Size = new Size(241, 22);
            this.ll_pay.TabIndex = 19;
            this.ll_pay.TabStop = true;
            this.ll_pay.Text = "http://pay.garnoza.example";
            this.ll_pay.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ll_pay_LinkClicked);
            // 
            // lb_duration
            // 
            this.lb_duration.AutoSize = true;
            this.lb_duration.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lb_duration.Location = new Point(279, 40);
            this.lb_duration.Name = "lb_duration";
            this.lb_duration.Size = new Size(71, 18);
            this.lb_duration.TabIndex = 21;
            this.lb_duration.Text = "(3个月)";
            this.lb_duration.Visible = false;
            // 
            // AuthDia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(399, 232);
            this.Controls.Add(this.lb_duration);
            this.Controls.Add(this.ll_pay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnActive);
            this.Controls.Add(this.tbCode);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthDia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "激活本软件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
