namespace Product
{
    partial class Prop
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.begin_dt = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.end_dt = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.xg_attr_tb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.xg_price_tb = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.team_prop_1 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.xs_price_tb = new System.Windows.Forms.TextBox();
            this.team_prop_2 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.discount_tb = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.discount_attr_tb = new System.Windows.Forms.TextBox();
            this.team_prop_3 = new System.Windows.Forms.RadioButton();
            this.team_prop_0 = new System.Windows.Forms.RadioButton();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.xs_attr_dt = new System.Windows.Forms.DateTimePicker();
            this.action_label = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始";
            // 
            // begin_dt
            // 
            this.begin_dt.CustomFormat = "yyyy-MM-dd";
            this.begin_dt.Enabled = false;
            this.begin_dt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.begin_dt.Location = new System.Drawing.Point(100, 14);
            this.begin_dt.Name = "begin_dt";
            this.begin_dt.Size = new System.Drawing.Size(85, 21);
            this.begin_dt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(243, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "结束";
            // 
            // end_dt
            // 
            this.end_dt.CustomFormat = "yyyy-MM-dd";
            this.end_dt.Enabled = false;
            this.end_dt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.end_dt.Location = new System.Drawing.Point(282, 14);
            this.end_dt.Name = "end_dt";
            this.end_dt.Size = new System.Drawing.Size(85, 21);
            this.end_dt.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "每单限购";
            // 
            // xg_attr_tb
            // 
            this.xg_attr_tb.Location = new System.Drawing.Point(100, 54);
            this.xg_attr_tb.Name = "xg_attr_tb";
            this.xg_attr_tb.Size = new System.Drawing.Size(85, 21);
            this.xg_attr_tb.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(211, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "优惠后价格";
            // 
            // xg_price_tb
            // 
            this.xg_price_tb.Location = new System.Drawing.Point(282, 54);
            this.xg_price_tb.Name = "xg_price_tb";
            this.xg_price_tb.Size = new System.Drawing.Size(85, 21);
            this.xg_price_tb.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(476, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "超出按原价";
            // 
            // team_prop_1
            // 
            this.team_prop_1.AutoSize = true;
            this.team_prop_1.Location = new System.Drawing.Point(397, 56);
            this.team_prop_1.Name = "team_prop_1";
            this.team_prop_1.Size = new System.Drawing.Size(47, 16);
            this.team_prop_1.TabIndex = 9;
            this.team_prop_1.TabStop = true;
            this.team_prop_1.Text = "开启";
            this.team_prop_1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "产品限时";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(211, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "优惠后价格";
            // 
            // xs_price_tb
            // 
            this.xs_price_tb.Location = new System.Drawing.Point(282, 92);
            this.xs_price_tb.Name = "xs_price_tb";
            this.xs_price_tb.Size = new System.Drawing.Size(85, 21);
            this.xs_price_tb.TabIndex = 13;
            // 
            // team_prop_2
            // 
            this.team_prop_2.AutoSize = true;
            this.team_prop_2.Location = new System.Drawing.Point(397, 94);
            this.team_prop_2.Name = "team_prop_2";
            this.team_prop_2.Size = new System.Drawing.Size(47, 16);
            this.team_prop_2.TabIndex = 15;
            this.team_prop_2.TabStop = true;
            this.team_prop_2.Text = "开启";
            this.team_prop_2.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(476, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "超出按原价";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(55, 134);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "折扣";
            // 
            // discount_tb
            // 
            this.discount_tb.Location = new System.Drawing.Point(100, 130);
            this.discount_tb.MaxLength = 4;
            this.discount_tb.Name = "discount_tb";
            this.discount_tb.Size = new System.Drawing.Size(85, 21);
            this.discount_tb.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(243, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "数量";
            // 
            // discount_attr_tb
            // 
            this.discount_attr_tb.Location = new System.Drawing.Point(282, 130);
            this.discount_attr_tb.Name = "discount_attr_tb";
            this.discount_attr_tb.Size = new System.Drawing.Size(85, 21);
            this.discount_attr_tb.TabIndex = 19;
            // 
            // team_prop_3
            // 
            this.team_prop_3.AutoSize = true;
            this.team_prop_3.Location = new System.Drawing.Point(397, 132);
            this.team_prop_3.Name = "team_prop_3";
            this.team_prop_3.Size = new System.Drawing.Size(47, 16);
            this.team_prop_3.TabIndex = 20;
            this.team_prop_3.TabStop = true;
            this.team_prop_3.Text = "开启";
            this.team_prop_3.UseVisualStyleBackColor = true;
            // 
            // team_prop_0
            // 
            this.team_prop_0.AutoSize = true;
            this.team_prop_0.Location = new System.Drawing.Point(397, 16);
            this.team_prop_0.Name = "team_prop_0";
            this.team_prop_0.Size = new System.Drawing.Size(95, 16);
            this.team_prop_0.TabIndex = 21;
            this.team_prop_0.TabStop = true;
            this.team_prop_0.Text = "关闭所有活动";
            this.team_prop_0.UseVisualStyleBackColor = true;
            // 
            // ok_btn
            // 
            this.ok_btn.Location = new System.Drawing.Point(355, 185);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(75, 23);
            this.ok_btn.TabIndex = 22;
            this.ok_btn.Text = "确定";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new System.Drawing.Point(458, 185);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(75, 23);
            this.cancel_btn.TabIndex = 23;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // xs_attr_dt
            // 
            this.xs_attr_dt.CustomFormat = "yyyy-MM-dd";
            this.xs_attr_dt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.xs_attr_dt.Location = new System.Drawing.Point(100, 92);
            this.xs_attr_dt.Name = "xs_attr_dt";
            this.xs_attr_dt.Size = new System.Drawing.Size(85, 21);
            this.xs_attr_dt.TabIndex = 24;
            // 
            // action_label
            // 
            this.action_label.AutoSize = true;
            this.action_label.Location = new System.Drawing.Point(253, 190);
            this.action_label.Name = "action_label";
            this.action_label.Size = new System.Drawing.Size(71, 12);
            this.action_label.TabIndex = 25;
            this.action_label.Text = "正在执行...";
            this.action_label.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(476, 134);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "超出按原价";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("SimSun", 8F);
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Location = new System.Drawing.Point(71, 158);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(118, 11);
            this.label12.TabIndex = 27;
            this.label12.Text = "例：85折，格式为0.85";
            // 
            // Prop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 220);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.action_label);
            this.Controls.Add(this.xs_attr_dt);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.team_prop_0);
            this.Controls.Add(this.team_prop_3);
            this.Controls.Add(this.discount_attr_tb);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.discount_tb);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.team_prop_2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.xs_price_tb);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.team_prop_1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.xg_price_tb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.xg_attr_tb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.end_dt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.begin_dt);
            this.Controls.Add(this.label1);
            this.Name = "Prop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "属性";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Prop_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker begin_dt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker end_dt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox xg_attr_tb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox xg_price_tb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton team_prop_1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox xs_price_tb;
        private System.Windows.Forms.RadioButton team_prop_2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox discount_tb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox discount_attr_tb;
        private System.Windows.Forms.RadioButton team_prop_3;
        private System.Windows.Forms.RadioButton team_prop_0;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.DateTimePicker xs_attr_dt;
        private System.Windows.Forms.Label action_label;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
    }
}
