/*
 * Modal dialog for entering a new price. OK accepts the trimmed text only if it has at most two
 * digits after the first dot and parses as a double; then it sets DialogResult.OK. Otherwise it
 * shows a message and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Product
{
    public class Price : Form
    {
        public string m_price;
        private Label label1;
        private TextBox price_tb;
        private Button ok_btn;
        private IContainer components = null;

        public Price(string price)
        {
            InitializeComponent();
            price_tb.Text = price;
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            m_price = price_tb.Text.Trim();
            int i = m_price.IndexOf(".");
            if (i != -1)
            {
                // The substring from the dot includes the dot. "1.234" gives ".234" (length 4) and
                // is rejected, while "1.23" gives length 3 and passes.
                String str = m_price.Substring(i);
                if (str.Length > 3)
                {
                    MessageBox.Show("小数点后保留两位小数");
                    return;
                }
            }

            try
            {
                Convert.ToDouble(m_price);
            }
            catch (Exception)
            {
                MessageBox.Show("请设置有效的价格");
                return;
            }

            DialogResult = DialogResult.OK;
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
            this.label1 = new System.Windows.Forms.Label();
            this.price_tb = new System.Windows.Forms.TextBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "新价格：";
            // 
            // price_tb
            // 
            this.price_tb.Location = new System.Drawing.Point(75, 19);
            this.price_tb.Name = "price_tb";
            this.price_tb.Size = new System.Drawing.Size(65, 21);
            this.price_tb.TabIndex = 1;
            // 
            // ok_btn
            // 
            this.ok_btn.Location = new System.Drawing.Point(156, 18);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(47, 23);
            this.ok_btn.TabIndex = 2;
            this.ok_btn.Text = "确定";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // Price
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 62);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.price_tb);
            this.Controls.Add(this.label1);
            this.Name = "Price";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "平台价";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
