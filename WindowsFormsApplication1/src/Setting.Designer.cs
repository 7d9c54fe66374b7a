namespace WindowsFormsApplication1
{
    partial class Setting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.st_auto_run_ck = new System.Windows.Forms.CheckBox();
            this.st_auto_jiedan_ck = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.no_print_ck = new System.Windows.Forms.CheckBox();
            this.chu2_test_btn = new System.Windows.Forms.Button();
            this.chu1_test_btn = new System.Windows.Forms.Button();
            this.qiantai_test_btn = new System.Windows.Forms.Button();
            this.chu2_num = new System.Windows.Forms.NumericUpDown();
            this.chu1_num = new System.Windows.Forms.NumericUpDown();
            this.qiantai_num = new System.Windows.Forms.NumericUpDown();
            this.chu2_ck = new System.Windows.Forms.CheckBox();
            this.chu1_ck = new System.Windows.Forms.CheckBox();
            this.qiantai_ck = new System.Windows.Forms.CheckBox();
            this.chu2_xinghao_combo = new System.Windows.Forms.ComboBox();
            this.chu2_printer_combo = new System.Windows.Forms.ComboBox();
            this.chu1_xinghao_combo = new System.Windows.Forms.ComboBox();
            this.chu1_printer_combo = new System.Windows.Forms.ComboBox();
            this.qiantai_xinghao_combo = new System.Windows.Forms.ComboBox();
            this.qiantai_printer_combo = new System.Windows.Forms.ComboBox();
            this.st_lunxun_tr = new System.Windows.Forms.TrackBar();
            this.lunxun_label = new System.Windows.Forms.Label();
            this.st_ok = new System.Windows.Forms.Button();
            this.st_cancel = new System.Windows.Forms.Button();
            this.st_print_shouru_ck = new System.Windows.Forms.CheckBox();
            this.st_show_daijie_ck = new System.Windows.Forms.CheckBox();
            this.st_jingyin_ck = new System.Windows.Forms.CheckBox();
            this.st_username_label = new System.Windows.Forms.Label();
            this.st_name_label = new System.Windows.Forms.Label();
            this.hujiao_noprint_ck = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chu2_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chu1_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qiantai_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.st_lunxun_tr)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前账号:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "商户名称:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "轮询间隔";
            // 
            // st_auto_run_ck
            // 
            this.st_auto_run_ck.AutoSize = true;
            this.st_auto_run_ck.Location = new System.Drawing.Point(36, 137);
            this.st_auto_run_ck.Name = "st_auto_run_ck";
            this.st_auto_run_ck.Size = new System.Drawing.Size(96, 16);
            this.st_auto_run_ck.TabIndex = 7;
            this.st_auto_run_ck.Text = "开机自动启动";
            this.st_auto_run_ck.UseVisualStyleBackColor = true;
            this.st_auto_run_ck.CheckedChanged += new System.EventHandler(this.st_auto_run_ck_CheckedChanged);
            // 
            // st_auto_jiedan_ck
            // 
            this.st_auto_jiedan_ck.AutoSize = true;
            this.st_auto_jiedan_ck.Location = new System.Drawing.Point(146, 137);
            this.st_auto_jiedan_ck.Name = "st_auto_jiedan_ck";
            this.st_auto_jiedan_ck.Size = new System.Drawing.Size(72, 16);
            this.st_auto_jiedan_ck.TabIndex = 8;
            this.st_auto_jiedan_ck.Text = "自动接单";
            this.st_auto_jiedan_ck.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.no_print_ck);
            this.groupBox1.Controls.Add(this.chu2_test_btn);
            this.groupBox1.Controls.Add(this.chu1_test_btn);
            this.groupBox1.Controls.Add(this.qiantai_test_btn);
            this.groupBox1.Controls.Add(this.chu2_num);
            this.groupBox1.Controls.Add(this.chu1_num);
            this.groupBox1.Controls.Add(this.qiantai_num);
            this.groupBox1.Controls.Add(this.chu2_ck);
            this.groupBox1.Controls.Add(this.chu1_ck);
            this.groupBox1.Controls.Add(this.qiantai_ck);
            this.groupBox1.Controls.Add(this.chu2_xinghao_combo);
            this.groupBox1.Controls.Add(this.chu2_printer_combo);
            this.groupBox1.Controls.Add(this.chu1_xinghao_combo);
            this.groupBox1.Controls.Add(this.chu1_printer_combo);
            this.groupBox1.Controls.Add(this.qiantai_xinghao_combo);
            this.groupBox1.Controls.Add(this.qiantai_printer_combo);
            this.groupBox1.Location = new System.Drawing.Point(26, 193);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(532, 171);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印机";
            // 
            // no_print_ck
            // 
            this.no_print_ck.AutoSize = true;
            this.no_print_ck.Location = new System.Drawing.Point(12, 32);
            this.no_print_ck.Name = "no_print_ck";
            this.no_print_ck.Size = new System.Drawing.Size(60, 16);
            this.no_print_ck.TabIndex = 29;
            this.no_print_ck.Text = "不打印";
            this.no_print_ck.UseVisualStyleBackColor = true;
            this.no_print_ck.CheckedChanged += new System.EventHandler(this.no_print_ck_CheckedChanged);
            // 
            // chu2_test_btn
            // 
            this.chu2_test_btn.Location = new System.Drawing.Point(482, 121);
            this.chu2_test_btn.Name = "chu2_test_btn";
            this.chu2_test_btn.Size = new System.Drawing.Size(38, 23);
            this.chu2_test_btn.TabIndex = 28;
            this.chu2_test_btn.Text = "测试";
            this.chu2_test_btn.UseVisualStyleBackColor = true;
            this.chu2_test_btn.Click += new System.EventHandler(this.chu2_test_btn_Click);
            // 
            // chu1_test_btn
            // 
            this.chu1_test_btn.Location = new System.Drawing.Point(482, 91);
            this.chu1_test_btn.Name = "chu1_test_btn";
            this.chu1_test_btn.Size = new System.Drawing.Size(38, 23);
            this.chu1_test_btn.TabIndex = 27;
            this.chu1_test_btn.Text = "测试";
            this.chu1_test_btn.UseVisualStyleBackColor = true;
            this.chu1_test_btn.Click += new System.EventHandler(this.chu1_test_btn_Click);
            // 
            // qiantai_test_btn
            // 
            this.qiantai_test_btn.Location = new System.Drawing.Point(482, 60);
            this.qiantai_test_btn.Name = "qiantai_test_btn";
            this.qiantai_test_btn.Size = new System.Drawing.Size(38, 23);
            this.qiantai_test_btn.TabIndex = 20;
            this.qiantai_test_btn.Text = "测试";
            this.qiantai_test_btn.UseVisualStyleBackColor = true;
            this.qiantai_test_btn.Click += new System.EventHandler(this.qiantai_test_btn_Click);
            // 
            // chu2_num
            // 
            this.chu2_num.Location = new System.Drawing.Point(427, 122);
            this.chu2_num.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chu2_num.Name = "chu2_num";
            this.chu2_num.Size = new System.Drawing.Size(39, 21);
            this.chu2_num.TabIndex = 26;
            this.chu2_num.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chu1_num
            // 
            this.chu1_num.Location = new System.Drawing.Point(427, 92);
            this.chu1_num.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chu1_num.Name = "chu1_num";
            this.chu1_num.Size = new System.Drawing.Size(39, 21);
            this.chu1_num.TabIndex = 25;
            this.chu1_num.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // qiantai_num
            // 
            this.qiantai_num.Location = new System.Drawing.Point(427, 61);
            this.qiantai_num.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.qiantai_num.Name = "qiantai_num";
            this.qiantai_num.Size = new System.Drawing.Size(39, 21);
            this.qiantai_num.TabIndex = 24;
            this.qiantai_num.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chu2_ck
            // 
            this.chu2_ck.AutoSize = true;
            this.chu2_ck.Location = new System.Drawing.Point(12, 124);
            this.chu2_ck.Name = "chu2_ck";
            this.chu2_ck.Size = new System.Drawing.Size(54, 16);
            this.chu2_ck.TabIndex = 23;
            this.chu2_ck.Text = "厨打2";
            this.chu2_ck.UseVisualStyleBackColor = true;
            this.chu2_ck.CheckedChanged += new System.EventHandler(this.chu2_ck_CheckedChanged);
            // 
            // chu1_ck
            // 
            this.chu1_ck.AutoSize = true;
            this.chu1_ck.Location = new System.Drawing.Point(12, 94);
            this.chu1_ck.Name = "chu1_ck";
            this.chu1_ck.Size = new System.Drawing.Size(54, 16);
            this.chu1_ck.TabIndex = 22;
            this.chu1_ck.Text = "厨打1";
            this.chu1_ck.UseVisualStyleBackColor = true;
            this.chu1_ck.CheckedChanged += new System.EventHandler(this.chu1_ck_CheckedChanged);
            // 
            // qiantai_ck
            // 
            this.qiantai_ck.AutoSize = true;
            this.qiantai_ck.Location = new System.Drawing.Point(12, 63);
            this.qiantai_ck.Name = "qiantai_ck";
            this.qiantai_ck.Size = new System.Drawing.Size(48, 16);
            this.qiantai_ck.TabIndex = 21;
            this.qiantai_ck.Text = "前台";
            this.qiantai_ck.UseVisualStyleBackColor = true;
            this.qiantai_ck.CheckedChanged += new System.EventHandler(this.qiantai_ck_CheckedChanged);
            // 
            // chu2_xinghao_combo
            // 
            this.chu2_xinghao_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chu2_xinghao_combo.FormattingEnabled = true;
            this.chu2_xinghao_combo.Location = new System.Drawing.Point(353, 122);
            this.chu2_xinghao_combo.Name = "chu2_xinghao_combo";
            this.chu2_xinghao_combo.Size = new System.Drawing.Size(53, 20);
            this.chu2_xinghao_combo.TabIndex = 20;
            // 
            // chu2_printer_combo
            // 
            this.chu2_printer_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chu2_printer_combo.FormattingEnabled = true;
            this.chu2_printer_combo.Location = new System.Drawing.Point(73, 122);
            this.chu2_printer_combo.Name = "chu2_printer_combo";
            this.chu2_printer_combo.Size = new System.Drawing.Size(258, 20);
            this.chu2_printer_combo.TabIndex = 19;
            // 
            // chu1_xinghao_combo
            // 
            this.chu1_xinghao_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chu1_xinghao_combo.FormattingEnabled = true;
            this.chu1_xinghao_combo.Location = new System.Drawing.Point(353, 92);
            this.chu1_xinghao_combo.Name = "chu1_xinghao_combo";
            this.chu1_xinghao_combo.Size = new System.Drawing.Size(53, 20);
            this.chu1_xinghao_combo.TabIndex = 17;
            // 
            // chu1_printer_combo
            // 
            this.chu1_printer_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chu1_printer_combo.FormattingEnabled = true;
            this.chu1_printer_combo.Location = new System.Drawing.Point(73, 92);
            this.chu1_printer_combo.Name = "chu1_printer_combo";
            this.chu1_printer_combo.Size = new System.Drawing.Size(258, 20);
            this.chu1_printer_combo.TabIndex = 16;
            // 
            // qiantai_xinghao_combo
            // 
            this.qiantai_xinghao_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qiantai_xinghao_combo.FormattingEnabled = true;
            this.qiantai_xinghao_combo.Location = new System.Drawing.Point(353, 61);
            this.qiantai_xinghao_combo.Name = "qiantai_xinghao_combo";
            this.qiantai_xinghao_combo.Size = new System.Drawing.Size(53, 20);
            this.qiantai_xinghao_combo.TabIndex = 14;
            // 
            // qiantai_printer_combo
            // 
            this.qiantai_printer_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qiantai_printer_combo.FormattingEnabled = true;
            this.qiantai_printer_combo.Location = new System.Drawing.Point(73, 61);
            this.qiantai_printer_combo.Name = "qiantai_printer_combo";
            this.qiantai_printer_combo.Size = new System.Drawing.Size(258, 20);
            this.qiantai_printer_combo.TabIndex = 11;
            // 
            // st_lunxun_tr
            // 
            this.st_lunxun_tr.Location = new System.Drawing.Point(113, 70);
            this.st_lunxun_tr.Maximum = 100;
            this.st_lunxun_tr.Minimum = 10;
            this.st_lunxun_tr.Name = "st_lunxun_tr";
            this.st_lunxun_tr.Size = new System.Drawing.Size(276, 45);
            this.st_lunxun_tr.SmallChange = 5;
            this.st_lunxun_tr.TabIndex = 11;
            this.st_lunxun_tr.TickFrequency = 5;
            this.st_lunxun_tr.Value = 10;
            this.st_lunxun_tr.ValueChanged += new System.EventHandler(this.lunxun_track_ValueChanged);
            // 
            // lunxun_label
            // 
            this.lunxun_label.AutoSize = true;
            this.lunxun_label.Location = new System.Drawing.Point(395, 78);
            this.lunxun_label.Name = "lunxun_label";
            this.lunxun_label.Size = new System.Drawing.Size(17, 12);
            this.lunxun_label.TabIndex = 12;
            this.lunxun_label.Text = "10";
            // 
            // st_ok
            // 
            this.st_ok.Location = new System.Drawing.Point(303, 388);
            this.st_ok.Name = "st_ok";
            this.st_ok.Size = new System.Drawing.Size(86, 33);
            this.st_ok.TabIndex = 13;
            this.st_ok.Text = "确定";
            this.st_ok.UseVisualStyleBackColor = true;
            this.st_ok.Click += new System.EventHandler(this.st_ok_Click);
            // 
            // st_cancel
            // 
            this.st_cancel.Location = new System.Drawing.Point(420, 388);
            this.st_cancel.Name = "st_cancel";
            this.st_cancel.Size = new System.Drawing.Size(86, 33);
            this.st_cancel.TabIndex = 14;
            this.st_cancel.Text = "取消";
            this.st_cancel.UseVisualStyleBackColor = true;
            this.st_cancel.Click += new System.EventHandler(this.st_cancel_Click);
            // 
            // st_print_shouru_ck
            // 
            this.st_print_shouru_ck.AutoSize = true;
            this.st_print_shouru_ck.Location = new System.Drawing.Point(232, 137);
            this.st_print_shouru_ck.Name = "st_print_shouru_ck";
            this.st_print_shouru_ck.Size = new System.Drawing.Size(96, 16);
            this.st_print_shouru_ck.TabIndex = 15;
            this.st_print_shouru_ck.Text = "打印本单收入";
            this.st_print_shouru_ck.UseVisualStyleBackColor = true;
            // 
            // st_show_daijie_ck
            // 
            this.st_show_daijie_ck.AutoSize = true;
            this.st_show_daijie_ck.Location = new System.Drawing.Point(342, 137);
            this.st_show_daijie_ck.Name = "st_show_daijie_ck";
            this.st_show_daijie_ck.Size = new System.Drawing.Size(96, 16);
            this.st_show_daijie_ck.TabIndex = 16;
            this.st_show_daijie_ck.Text = "显示待结余额";
            this.st_show_daijie_ck.UseVisualStyleBackColor = true;
            // 
            // st_jingyin_ck
            // 
            this.st_jingyin_ck.AutoSize = true;
            this.st_jingyin_ck.Location = new System.Drawing.Point(452, 137);
            this.st_jingyin_ck.Name = "st_jingyin_ck";
            this.st_jingyin_ck.Size = new System.Drawing.Size(72, 16);
            this.st_jingyin_ck.TabIndex = 17;
            this.st_jingyin_ck.Text = "报警静音";
            this.st_jingyin_ck.UseVisualStyleBackColor = true;
            // 
            // st_username_label
            // 
            this.st_username_label.AutoSize = true;
            this.st_username_label.Font = new System.Drawing.Font("SimSun", 10F);
            this.st_username_label.Location = new System.Drawing.Point(97, 31);
            this.st_username_label.Name = "st_username_label";
            this.st_username_label.Size = new System.Drawing.Size(63, 14);
            this.st_username_label.TabIndex = 18;
            this.st_username_label.Text = "当前账号";
            // 
            // st_name_label
            // 
            this.st_name_label.AutoSize = true;
            this.st_name_label.Font = new System.Drawing.Font("SimSun", 10F);
            this.st_name_label.Location = new System.Drawing.Point(327, 31);
            this.st_name_label.Name = "st_name_label";
            this.st_name_label.Size = new System.Drawing.Size(63, 14);
            this.st_name_label.TabIndex = 19;
            this.st_name_label.Text = "商户名称";
            // 
            // hujiao_noprint_ck
            // 
            this.hujiao_noprint_ck.AutoSize = true;
            this.hujiao_noprint_ck.Location = new System.Drawing.Point(36, 163);
            this.hujiao_noprint_ck.Name = "hujiao_noprint_ck";
            this.hujiao_noprint_ck.Size = new System.Drawing.Size(108, 16);
            this.hujiao_noprint_ck.TabIndex = 20;
            this.hujiao_noprint_ck.Text = "呼叫骑手不打印";
            this.hujiao_noprint_ck.UseVisualStyleBackColor = true;
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 445);
            this.Controls.Add(this.hujiao_noprint_ck);
            this.Controls.Add(this.st_name_label);
            this.Controls.Add(this.st_username_label);
            this.Controls.Add(this.st_jingyin_ck);
            this.Controls.Add(this.st_show_daijie_ck);
            this.Controls.Add(this.st_print_shouru_ck);
            this.Controls.Add(this.st_cancel);
            this.Controls.Add(this.st_ok);
            this.Controls.Add(this.lunxun_label);
            this.Controls.Add(this.st_lunxun_tr);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.st_auto_jiedan_ck);
            this.Controls.Add(this.st_auto_run_ck);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Setting";
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chu2_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chu1_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qiantai_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.st_lunxun_tr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox st_auto_run_ck;
        private System.Windows.Forms.CheckBox st_auto_jiedan_ck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox qiantai_printer_combo;
        private System.Windows.Forms.TrackBar st_lunxun_tr;
        private System.Windows.Forms.Label lunxun_label;
        private System.Windows.Forms.Button st_ok;
        private System.Windows.Forms.Button st_cancel;
        private System.Windows.Forms.ComboBox qiantai_xinghao_combo;
        private System.Windows.Forms.ComboBox chu2_xinghao_combo;
        private System.Windows.Forms.ComboBox chu2_printer_combo;
        private System.Windows.Forms.ComboBox chu1_xinghao_combo;
        private System.Windows.Forms.ComboBox chu1_printer_combo;
        private System.Windows.Forms.CheckBox chu2_ck;
        private System.Windows.Forms.CheckBox chu1_ck;
        private System.Windows.Forms.CheckBox qiantai_ck;
        private System.Windows.Forms.NumericUpDown chu2_num;
        private System.Windows.Forms.NumericUpDown chu1_num;
        private System.Windows.Forms.NumericUpDown qiantai_num;
        private System.Windows.Forms.CheckBox st_print_shouru_ck;
        private System.Windows.Forms.CheckBox st_show_daijie_ck;
        private System.Windows.Forms.CheckBox st_jingyin_ck;
        private System.Windows.Forms.Label st_username_label;
        private System.Windows.Forms.Label st_name_label;
        private System.Windows.Forms.Button chu2_test_btn;
        private System.Windows.Forms.Button chu1_test_btn;
        private System.Windows.Forms.Button qiantai_test_btn;
        private System.Windows.Forms.CheckBox no_print_ck;
        private System.Windows.Forms.CheckBox hujiao_noprint_ck;
    }
}
