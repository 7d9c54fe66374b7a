/*
 * Modal dialog for editing a description: the constructor prefills a multiline box, and clicking
 * OK stores the trimmed text in m_detail and sets DialogResult.OK, which closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Product
{
    public class Detail : Form
    {
        public string m_detail;
        private TextBox detail_tb;
        private Button ok_btn;
        private IContainer components = null;

        public Detail(string detail)
        {
            InitializeComponent();
            detail_tb.Text = detail;
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            // m_detail stays null unless OK is clicked, so callers should read it only after
            // checking DialogResult.
            m_detail = detail_tb.Text.Trim();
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
            this.detail_tb = new System.Windows.Forms.TextBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // detail_tb
            // 
            this.detail_tb.Location = new System.Drawing.Point(12, 12);
            this.detail_tb.Multiline = true;
            this.detail_tb.Name = "detail_tb";
            this.detail_tb.Size = new System.Drawing.Size(234, 87);
            this.detail_tb.TabIndex = 0;
            // 
            // ok_btn
            // 
            this.ok_btn.Location = new System.Drawing.Point(253, 42);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(53, 23);
            this.ok_btn.TabIndex = 1;
            this.ok_btn.Text = "确定";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 107);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.detail_tb);
            this.Name = "Detail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "描述";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
