namespace WindowsFormsApplication1
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.logo_btn = new System.Windows.Forms.Button();
            this.order_btn = new System.Windows.Forms.Button();
            this.order_label = new System.Windows.Forms.Label();
            this.product_btn = new System.Windows.Forms.Button();
            this.product_label = new System.Windows.Forms.Label();
            this.qishou_btn = new System.Windows.Forms.Button();
            this.qishou_label = new System.Windows.Forms.Label();
            this.setting_btn = new System.Windows.Forms.Button();
            this.setting_label = new System.Windows.Forms.Label();
            this.about_btn = new System.Windows.Forms.Button();
            this.about_label = new System.Windows.Forms.Label();
            this.log_btn = new System.Windows.Forms.Button();
            this.log_label = new System.Windows.Forms.Label();
            this.run_btn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.name_label = new System.Windows.Forms.Label();
            this.logout_label = new System.Windows.Forms.Label();
            this.network_pic = new System.Windows.Forms.PictureBox();
            this.network_label = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.daijie_label = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bendan_shouru_label = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.qishou_zhichu_label = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.qishou_order_label = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.fukuan_order_label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.account_label = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.balance_label = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.yy_time_label = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pic_tab = new System.Windows.Forms.TabPage();
            this.order_tab = new System.Windows.Forms.TabPage();
            this.product_tab = new System.Windows.Forms.TabPage();
            this.qishou_tab = new System.Windows.Forms.TabPage();
            this.initing_label = new System.Windows.Forms.Label();
            this.thumb_pic = new System.Windows.Forms.PictureBox();
            this.order_grid = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.order_date_label = new System.Windows.Forms.Label();
            this.order_p_btn = new System.Windows.Forms.Button();
            this.order_n_btn = new System.Windows.Forms.Button();
            this.order_flush_btn = new System.Windows.Forms.Button();
            this.order_tc = new System.Windows.Forms.RichTextBox();
            this.pr_curr_order_btn = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.pr_zidingyi_btn = new System.Windows.Forms.Button();
            this.product_grid = new System.Windows.Forms.DataGridView();
            this.product_flush_btn = new System.Windows.Forms.Button();
            this.product_panel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.qs_search_label = new System.Windows.Forms.Label();
            this.qs_search_com = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.qs_username_tb = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.qs_tel_panel = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.qs_userAddress_tb = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.qs_cainame_tb = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.qs_remark_tb = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.qs_shop_comb = new System.Windows.Forms.ComboBox();
            this.qs_usertel_tb = new System.Windows.Forms.TextBox();
            this.qs_kuaisu_ck = new System.Windows.Forms.CheckBox();
            this.qs_ok_btn = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.qs_mt_fee_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.qs_sl_fee_label = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.qs_sl_psgz_label = new System.Windows.Forms.Label();
            this.qs_mt_psgz_label = new System.Windows.Forms.Label();
            this.qs_mt_show_text_label = new System.Windows.Forms.Label();
            this.qs_sl_show_text_label = new System.Windows.Forms.Label();
            this.qs_call_ride_setting_label = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.qs_tip_label = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.qs_record_tb = new System.Windows.Forms.TextBox();
            this.status_bar = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notify_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.主界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pic_tab.SuspendLayout();
            this.order_tab.SuspendLayout();
            this.product_tab.SuspendLayout();
            this.qishou_tab.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.qs_tel_panel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.status_bar.SuspendLayout();
            this.notify_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.network_pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thumb_pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.order_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.product_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.run_btn);
            this.panel1.Controls.Add(this.log_label);
            this.panel1.Controls.Add(this.log_btn);
            this.panel1.Controls.Add(this.about_label);
            this.panel1.Controls.Add(this.about_btn);
            this.panel1.Controls.Add(this.setting_label);
            this.panel1.Controls.Add(this.setting_btn);
            this.panel1.Controls.Add(this.qishou_label);
            this.panel1.Controls.Add(this.qishou_btn);
            this.panel1.Controls.Add(this.product_label);
            this.panel1.Controls.Add(this.product_btn);
            this.panel1.Controls.Add(this.order_label);
            this.panel1.Controls.Add(this.order_btn);
            this.panel1.Controls.Add(this.logo_btn);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Size = new System.Drawing.Size(90, 538);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // logo_btn
            // 
            this.logo_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.logo_1;
            this.logo_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logo_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logo_btn.Location = new System.Drawing.Point(10, 8);
            this.logo_btn.Name = "logo_btn";
            this.logo_btn.Size = new System.Drawing.Size(70, 50);
            this.logo_btn.TabIndex = 1;
            this.logo_btn.Click += new System.EventHandler(this.logo_btn_Click);
            this.logo_btn.MouseEnter += new System.EventHandler(this.logo_btn_MouseEnter);
            this.logo_btn.MouseLeave += new System.EventHandler(this.logo_btn_MouseLeave);
            // 
            // order_btn
            // 
            this.order_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.model;
            this.order_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.order_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.order_btn.Location = new System.Drawing.Point(25, 66);
            this.order_btn.Name = "order_btn";
            this.order_btn.Size = new System.Drawing.Size(40, 40);
            this.order_btn.TabIndex = 2;
            this.order_btn.Click += new System.EventHandler(this.order_btn_Click);
            this.order_btn.MouseEnter += new System.EventHandler(this.order_btn_MouseEnter);
            this.order_btn.MouseLeave += new System.EventHandler(this.order_btn_MouseLeave);
            // 
            // order_label
            // 
            this.order_label.ForeColor = System.Drawing.Color.White;
            this.order_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.order_label.Location = new System.Drawing.Point(10, 108);
            this.order_label.Name = "order_label";
            this.order_label.Size = new System.Drawing.Size(70, 15);
            this.order_label.TabIndex = 3;
            this.order_label.Text = "订单";
            this.order_label.Click += new System.EventHandler(this.order_label_Click);
            // 
            // product_btn
            // 
            this.product_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.product;
            this.product_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.product_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.product_btn.Location = new System.Drawing.Point(25, 132);
            this.product_btn.Name = "product_btn";
            this.product_btn.Size = new System.Drawing.Size(40, 40);
            this.product_btn.TabIndex = 4;
            this.product_btn.Click += new System.EventHandler(this.product_btn_Click);
            this.product_btn.MouseEnter += new System.EventHandler(this.product_btn_MouseEnter);
            this.product_btn.MouseLeave += new System.EventHandler(this.product_btn_MouseLeave);
            // 
            // product_label
            // 
            this.product_label.ForeColor = System.Drawing.Color.White;
            this.product_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.product_label.Location = new System.Drawing.Point(10, 174);
            this.product_label.Name = "product_label";
            this.product_label.Size = new System.Drawing.Size(70, 15);
            this.product_label.TabIndex = 5;
            this.product_label.Text = "商品";
            this.product_label.Click += new System.EventHandler(this.product_label_Click);
            // 
            // qishou_btn
            // 
            this.qishou_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.qishou;
            this.qishou_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.qishou_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.qishou_btn.Location = new System.Drawing.Point(25, 198);
            this.qishou_btn.Name = "qishou_btn";
            this.qishou_btn.Size = new System.Drawing.Size(40, 40);
            this.qishou_btn.TabIndex = 6;
            this.qishou_btn.Click += new System.EventHandler(this.qishou_btn_Click);
            this.qishou_btn.MouseEnter += new System.EventHandler(this.qishou_btn_MouseEnter);
            this.qishou_btn.MouseLeave += new System.EventHandler(this.qishou_btn_MouseLeave);
            // 
            // qishou_label
            // 
            this.qishou_label.ForeColor = System.Drawing.Color.White;
            this.qishou_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qishou_label.Location = new System.Drawing.Point(10, 240);
            this.qishou_label.Name = "qishou_label";
            this.qishou_label.Size = new System.Drawing.Size(70, 15);
            this.qishou_label.TabIndex = 7;
            this.qishou_label.Text = "骑手";
            this.qishou_label.Click += new System.EventHandler(this.qishou_label_Click);
            // 
            // setting_btn
            // 
            this.setting_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.setting;
            this.setting_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.setting_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setting_btn.Location = new System.Drawing.Point(25, 264);
            this.setting_btn.Name = "setting_btn";
            this.setting_btn.Size = new System.Drawing.Size(40, 40);
            this.setting_btn.TabIndex = 8;
            this.setting_btn.Click += new System.EventHandler(this.setting_btn_Click);
            this.setting_btn.MouseEnter += new System.EventHandler(this.setting_btn_MouseEnter);
            this.setting_btn.MouseLeave += new System.EventHandler(this.setting_btn_MouseLeave);
            // 
            // setting_label
            // 
            this.setting_label.ForeColor = System.Drawing.Color.White;
            this.setting_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.setting_label.Location = new System.Drawing.Point(10, 306);
            this.setting_label.Name = "setting_label";
            this.setting_label.Size = new System.Drawing.Size(70, 15);
            this.setting_label.TabIndex = 9;
            this.setting_label.Text = "设置";
            this.setting_label.Click += new System.EventHandler(this.setting_label_Click);
            // 
            // about_btn
            // 
            this.about_btn.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.about;
            this.about_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.about_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.about_btn.Location = new System.Drawing.Point(25, 330);
            this.about_btn.Name = "about_btn";
            this.about_btn.Size = new System.Drawing.Size(40, 40);
            this.about_btn.TabIndex = 10;
            this.about_btn.Click += new System.EventHandler(this.about_btn_Click);
            this.about_btn.MouseEnter += new System.EventHandler(this.about_btn_MouseEnter);
            this.about_btn.MouseLeave += new System.EventHandler(this.about_btn_MouseLeave);
            // 
            // about_label
            // 
            this.about_label.ForeColor = System.Drawing.Color.White;
            this.about_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.about_label.Location = new System.Drawing.Point(10, 372);
            this.about_label.Name = "about_label";
            this.about_label.Size = new System.Drawing.Size(70, 15);
            this.about_label.TabIndex = 11;
            this.about_label.Text = "关于";
            this.about_label.Click += new System.EventHandler(this.about_label_Click);
            // 
            // log_btn
            // 
            this.log_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.log_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.log_btn.Location = new System.Drawing.Point(25, 396);
            this.log_btn.Name = "log_btn";
            this.log_btn.Size = new System.Drawing.Size(40, 40);
            this.log_btn.TabIndex = 12;
            this.log_btn.Click += new System.EventHandler(this.log_btn_Click);
            // 
            // log_label
            // 
            this.log_label.ForeColor = System.Drawing.Color.White;
            this.log_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.log_label.Location = new System.Drawing.Point(10, 438);
            this.log_label.Name = "log_label";
            this.log_label.Size = new System.Drawing.Size(70, 15);
            this.log_label.TabIndex = 13;
            this.log_label.Text = "日志";
            this.log_label.Click += new System.EventHandler(this.log_label_Click);
            this.log_label.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.log_label.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // run_btn
            // 
            this.run_btn.Location = new System.Drawing.Point(8, 466);
            this.run_btn.Name = "run_btn";
            this.run_btn.Size = new System.Drawing.Size(74, 30);
            this.run_btn.TabIndex = 14;
            this.run_btn.Text = "开始接单";
            this.run_btn.Click += new System.EventHandler(this.run_btn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.daijie_label);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.network_label);
            this.panel2.Controls.Add(this.network_pic);
            this.panel2.Controls.Add(this.logout_label);
            this.panel2.Controls.Add(this.name_label);
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(149)))), ((int)(((byte)(218)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(810, 36);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 15;
            // 
            // name_label
            // 
            this.name_label.AutoSize = true;
            this.name_label.ForeColor = System.Drawing.Color.White;
            this.name_label.Location = new System.Drawing.Point(10, 10);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(180, 16);
            this.name_label.TabIndex = 16;
            this.name_label.Text = "商家";
            this.name_label.Click += new System.EventHandler(this.name_label_Click);
            this.name_label.MouseEnter += new System.EventHandler(this.name_label_MouseEnter);
            this.name_label.MouseLeave += new System.EventHandler(this.name_label_MouseLeave);
            // 
            // logout_label
            // 
            this.logout_label.AutoSize = true;
            this.logout_label.ForeColor = System.Drawing.Color.White;
            this.logout_label.Location = new System.Drawing.Point(220, 10);
            this.logout_label.Name = "logout_label";
            this.logout_label.Size = new System.Drawing.Size(60, 16);
            this.logout_label.TabIndex = 17;
            this.logout_label.Text = "退出登录";
            this.logout_label.Click += new System.EventHandler(this.logout_label_Click);
            this.logout_label.MouseEnter += new System.EventHandler(this.logout_label_MouseEnter);
            this.logout_label.MouseLeave += new System.EventHandler(this.logout_label_MouseLeave);
            // 
            // network_pic
            // 
            this.network_pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.network_pic.Location = new System.Drawing.Point(520, 6);
            this.network_pic.Name = "network_pic";
            this.network_pic.Size = new System.Drawing.Size(24, 24);
            this.network_pic.TabIndex = 18;
            // 
            // network_label
            // 
            this.network_label.AutoSize = true;
            this.network_label.Location = new System.Drawing.Point(548, 10);
            this.network_label.Name = "network_label";
            this.network_label.Size = new System.Drawing.Size(70, 16);
            this.network_label.TabIndex = 19;
            this.network_label.Text = "网络正常";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(640, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "待接单:";
            // 
            // daijie_label
            // 
            this.daijie_label.AutoSize = true;
            this.daijie_label.ForeColor = System.Drawing.Color.Red;
            this.daijie_label.Location = new System.Drawing.Point(694, 10);
            this.daijie_label.Name = "daijie_label";
            this.daijie_label.Size = new System.Drawing.Size(40, 16);
            this.daijie_label.TabIndex = 21;
            this.daijie_label.Text = "0";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.yy_time_label);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.balance_label);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.account_label);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.fukuan_order_label);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.qishou_order_label);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.qishou_zhichu_label);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.bendan_shouru_label);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Size = new System.Drawing.Size(810, 50);
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "本单收入";
            // 
            // bendan_shouru_label
            // 
            this.bendan_shouru_label.AutoSize = true;
            this.bendan_shouru_label.Location = new System.Drawing.Point(10, 26);
            this.bendan_shouru_label.Name = "bendan_shouru_label";
            this.bendan_shouru_label.Size = new System.Drawing.Size(100, 15);
            this.bendan_shouru_label.TabIndex = 24;
            this.bendan_shouru_label.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.TabIndex = 25;
            this.label2.Text = "骑手支出";
            // 
            // qishou_zhichu_label
            // 
            this.qishou_zhichu_label.AutoSize = true;
            this.qishou_zhichu_label.Location = new System.Drawing.Point(120, 26);
            this.qishou_zhichu_label.Name = "qishou_zhichu_label";
            this.qishou_zhichu_label.Size = new System.Drawing.Size(100, 15);
            this.qishou_zhichu_label.TabIndex = 26;
            this.qishou_zhichu_label.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 15);
            this.label3.TabIndex = 27;
            this.label3.Text = "骑手订单";
            // 
            // qishou_order_label
            // 
            this.qishou_order_label.AutoSize = true;
            this.qishou_order_label.Location = new System.Drawing.Point(230, 26);
            this.qishou_order_label.Name = "qishou_order_label";
            this.qishou_order_label.Size = new System.Drawing.Size(100, 15);
            this.qishou_order_label.TabIndex = 28;
            this.qishou_order_label.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(340, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 15);
            this.label13.TabIndex = 29;
            this.label13.Text = "付款订单";
            // 
            // fukuan_order_label
            // 
            this.fukuan_order_label.AutoSize = true;
            this.fukuan_order_label.Location = new System.Drawing.Point(340, 26);
            this.fukuan_order_label.Name = "fukuan_order_label";
            this.fukuan_order_label.Size = new System.Drawing.Size(100, 15);
            this.fukuan_order_label.TabIndex = 30;
            this.fukuan_order_label.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(450, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 15);
            this.label5.TabIndex = 31;
            this.label5.Text = "账户";
            // 
            // account_label
            // 
            this.account_label.AutoSize = true;
            this.account_label.Location = new System.Drawing.Point(450, 26);
            this.account_label.Name = "account_label";
            this.account_label.Size = new System.Drawing.Size(100, 15);
            this.account_label.TabIndex = 32;
            this.account_label.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(560, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 15);
            this.label15.TabIndex = 33;
            this.label15.Text = "余额";
            // 
            // balance_label
            // 
            this.balance_label.AutoSize = true;
            this.balance_label.Location = new System.Drawing.Point(560, 26);
            this.balance_label.Name = "balance_label";
            this.balance_label.Size = new System.Drawing.Size(100, 15);
            this.balance_label.TabIndex = 34;
            this.balance_label.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(670, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 15);
            this.label17.TabIndex = 35;
            this.label17.Text = "营业时间";
            // 
            // yy_time_label
            // 
            this.yy_time_label.AutoSize = true;
            this.yy_time_label.Location = new System.Drawing.Point(670, 26);
            this.yy_time_label.Name = "yy_time_label";
            this.yy_time_label.Size = new System.Drawing.Size(100, 15);
            this.yy_time_label.TabIndex = 36;
            this.yy_time_label.Text = "0";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pic_tab);
            this.tabControl1.Controls.Add(this.order_tab);
            this.tabControl1.Controls.Add(this.product_tab);
            this.tabControl1.Controls.Add(this.qishou_tab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 37;
            // 
            // pic_tab
            // 
            this.pic_tab.Controls.Add(this.initing_label);
            this.pic_tab.Controls.Add(this.thumb_pic);
            this.pic_tab.UseVisualStyleBackColor = true;
            this.pic_tab.Name = "pic_tab";
            this.pic_tab.TabIndex = 38;
            this.pic_tab.Text = "首页";
            // 
            // order_tab
            // 
            this.order_tab.Controls.Add(this.pr_zidingyi_btn);
            this.order_tab.Controls.Add(this.dateTimePicker2);
            this.order_tab.Controls.Add(this.dateTimePicker1);
            this.order_tab.Controls.Add(this.pr_curr_order_btn);
            this.order_tab.Controls.Add(this.order_tc);
            this.order_tab.Controls.Add(this.panel5);
            this.order_tab.Controls.Add(this.order_grid);
            this.order_tab.UseVisualStyleBackColor = true;
            this.order_tab.Name = "order_tab";
            this.order_tab.TabIndex = 39;
            this.order_tab.Text = "订单";
            // 
            // product_tab
            // 
            this.product_tab.Controls.Add(this.product_panel);
            this.product_tab.Controls.Add(this.product_flush_btn);
            this.product_tab.Controls.Add(this.product_grid);
            this.product_tab.UseVisualStyleBackColor = true;
            this.product_tab.Name = "product_tab";
            this.product_tab.TabIndex = 40;
            this.product_tab.Text = "商品";
            // 
            // qishou_tab
            // 
            this.qishou_tab.Controls.Add(this.panel6);
            this.qishou_tab.Controls.Add(this.groupBox1);
            this.qishou_tab.UseVisualStyleBackColor = true;
            this.qishou_tab.Name = "qishou_tab";
            this.qishou_tab.TabIndex = 41;
            this.qishou_tab.Text = "骑手";
            // 
            // initing_label
            // 
            this.initing_label.AutoSize = true;
            this.initing_label.Location = new System.Drawing.Point(10, 10);
            this.initing_label.Name = "initing_label";
            this.initing_label.Size = new System.Drawing.Size(200, 16);
            this.initing_label.TabIndex = 42;
            this.initing_label.Text = "正在初始化...";
            // 
            // thumb_pic
            // 
            this.thumb_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumb_pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.thumb_pic.Name = "thumb_pic";
            this.thumb_pic.TabIndex = 43;
            // 
            // order_grid
            // 
            this.order_grid.AllowUserToAddRows = false;
            this.order_grid.ReadOnly = true;
            this.order_grid.RowHeadersVisible = false;
            this.order_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.order_grid.Location = new System.Drawing.Point(6, 6);
            this.order_grid.Name = "order_grid";
            this.order_grid.Size = new System.Drawing.Size(130, 400);
            this.order_grid.TabIndex = 44;
            this.order_grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.order_grid_CellClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.order_flush_btn);
            this.panel5.Controls.Add(this.order_n_btn);
            this.panel5.Controls.Add(this.order_p_btn);
            this.panel5.Controls.Add(this.order_date_label);
            this.panel5.Location = new System.Drawing.Point(142, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 30);
            this.panel5.TabIndex = 45;
            // 
            // order_date_label
            // 
            this.order_date_label.AutoSize = true;
            this.order_date_label.Location = new System.Drawing.Point(0, 8);
            this.order_date_label.Name = "order_date_label";
            this.order_date_label.Size = new System.Drawing.Size(90, 15);
            this.order_date_label.TabIndex = 46;
            this.order_date_label.Text = "";
            // 
            // order_p_btn
            // 
            this.order_p_btn.Enabled = false;
            this.order_p_btn.Location = new System.Drawing.Point(110, 3);
            this.order_p_btn.Name = "order_p_btn";
            this.order_p_btn.Size = new System.Drawing.Size(70, 24);
            this.order_p_btn.TabIndex = 47;
            this.order_p_btn.Text = "前一天";
            this.order_p_btn.Click += new System.EventHandler(this.order_p_btn_Click);
            // 
            // order_n_btn
            // 
            this.order_n_btn.Enabled = false;
            this.order_n_btn.Location = new System.Drawing.Point(186, 3);
            this.order_n_btn.Name = "order_n_btn";
            this.order_n_btn.Size = new System.Drawing.Size(70, 24);
            this.order_n_btn.TabIndex = 48;
            this.order_n_btn.Text = "后一天";
            this.order_n_btn.Click += new System.EventHandler(this.order_n_btn_Click);
            // 
            // order_flush_btn
            // 
            this.order_flush_btn.Location = new System.Drawing.Point(262, 3);
            this.order_flush_btn.Name = "order_flush_btn";
            this.order_flush_btn.Size = new System.Drawing.Size(70, 24);
            this.order_flush_btn.TabIndex = 49;
            this.order_flush_btn.Text = "刷新";
            this.order_flush_btn.Click += new System.EventHandler(this.order_flush_Click);
            // 
            // order_tc
            // 
            this.order_tc.ReadOnly = true;
            this.order_tc.Location = new System.Drawing.Point(142, 40);
            this.order_tc.Name = "order_tc";
            this.order_tc.Size = new System.Drawing.Size(440, 366);
            this.order_tc.TabIndex = 50;
            // 
            // pr_curr_order_btn
            // 
            this.pr_curr_order_btn.Location = new System.Drawing.Point(590, 40);
            this.pr_curr_order_btn.Name = "pr_curr_order_btn";
            this.pr_curr_order_btn.Size = new System.Drawing.Size(140, 28);
            this.pr_curr_order_btn.TabIndex = 51;
            this.pr_curr_order_btn.Text = "打印当前订单";
            this.pr_curr_order_btn.Click += new System.EventHandler(this.pr_curr_order_btn_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(590, 90);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker1.TabIndex = 52;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(590, 120);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(140, 21);
            this.dateTimePicker2.TabIndex = 53;
            // 
            // pr_zidingyi_btn
            // 
            this.pr_zidingyi_btn.Location = new System.Drawing.Point(590, 150);
            this.pr_zidingyi_btn.Name = "pr_zidingyi_btn";
            this.pr_zidingyi_btn.Size = new System.Drawing.Size(140, 28);
            this.pr_zidingyi_btn.TabIndex = 54;
            this.pr_zidingyi_btn.Text = "打印汇总";
            this.pr_zidingyi_btn.Click += new System.EventHandler(this.pr_zidingyi_btn_Click);
            // 
            // product_grid
            // 
            this.product_grid.AllowUserToAddRows = false;
            this.product_grid.ReadOnly = true;
            this.product_grid.RowHeadersVisible = false;
            this.product_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.product_grid.Location = new System.Drawing.Point(6, 6);
            this.product_grid.Name = "product_grid";
            this.product_grid.Size = new System.Drawing.Size(130, 370);
            this.product_grid.TabIndex = 55;
            this.product_grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.product_grid_CellClick);
            // 
            // product_flush_btn
            // 
            this.product_flush_btn.Location = new System.Drawing.Point(6, 382);
            this.product_flush_btn.Name = "product_flush_btn";
            this.product_flush_btn.Size = new System.Drawing.Size(130, 26);
            this.product_flush_btn.TabIndex = 56;
            this.product_flush_btn.Text = "刷新";
            // 
            // product_panel
            // 
            this.product_panel.AutoScroll = true;
            this.product_panel.Location = new System.Drawing.Point(142, 6);
            this.product_panel.Name = "product_panel";
            this.product_panel.Size = new System.Drawing.Size(500, 402);
            this.product_panel.TabIndex = 57;
            this.product_panel.MouseEnter += new System.EventHandler(this.product_panel_MouseEnter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.qs_tip_label);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.qs_call_ride_setting_label);
            this.groupBox1.Controls.Add(this.qs_sl_show_text_label);
            this.groupBox1.Controls.Add(this.qs_mt_show_text_label);
            this.groupBox1.Controls.Add(this.qs_mt_psgz_label);
            this.groupBox1.Controls.Add(this.qs_sl_psgz_label);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.qs_sl_fee_label);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.qs_mt_fee_label);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.qs_ok_btn);
            this.groupBox1.Controls.Add(this.qs_kuaisu_ck);
            this.groupBox1.Controls.Add(this.qs_shop_comb);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.qs_remark_tb);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.qs_cainame_tb);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.qs_userAddress_tb);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.qs_tel_panel);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.qs_username_tb);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.qs_search_com);
            this.groupBox1.Controls.Add(this.qs_search_label);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 400);
            this.groupBox1.TabIndex = 58;
            this.groupBox1.Text = "呼叫骑手";
            // 
            // qs_search_label
            // 
            this.qs_search_label.AutoSize = true;
            this.qs_search_label.Location = new System.Drawing.Point(12, 28);
            this.qs_search_label.Name = "qs_search_label";
            this.qs_search_label.Size = new System.Drawing.Size(70, 15);
            this.qs_search_label.TabIndex = 59;
            this.qs_search_label.Text = "搜索地址";
            // 
            // qs_search_com
            // 
            this.qs_search_com.Location = new System.Drawing.Point(90, 24);
            this.qs_search_com.Name = "qs_search_com";
            this.qs_search_com.Size = new System.Drawing.Size(300, 21);
            this.qs_search_com.TabIndex = 60;
            this.qs_search_com.SelectedIndexChanged += new System.EventHandler(this.qs_search_com_SelectedIndexChanged);
            this.qs_search_com.TextUpdate += new System.EventHandler(this.qs_search_com_TextUpdate);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 15);
            this.label21.TabIndex = 61;
            this.label21.Text = "顾客姓名";
            // 
            // qs_username_tb
            // 
            this.qs_username_tb.Location = new System.Drawing.Point(90, 56);
            this.qs_username_tb.Name = "qs_username_tb";
            this.qs_username_tb.Size = new System.Drawing.Size(300, 21);
            this.qs_username_tb.TabIndex = 62;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 15);
            this.label22.TabIndex = 63;
            this.label22.Text = "顾客电话";
            // 
            // qs_tel_panel
            // 
            this.qs_tel_panel.Controls.Add(this.qs_usertel_tb);
            this.qs_tel_panel.Location = new System.Drawing.Point(90, 88);
            this.qs_tel_panel.Name = "qs_tel_panel";
            this.qs_tel_panel.Size = new System.Drawing.Size(300, 24);
            this.qs_tel_panel.TabIndex = 64;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 124);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 15);
            this.label23.TabIndex = 65;
            this.label23.Text = "顾客地址";
            // 
            // qs_userAddress_tb
            // 
            this.qs_userAddress_tb.Location = new System.Drawing.Point(90, 120);
            this.qs_userAddress_tb.Name = "qs_userAddress_tb";
            this.qs_userAddress_tb.Size = new System.Drawing.Size(300, 21);
            this.qs_userAddress_tb.TabIndex = 66;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 156);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 15);
            this.label14.TabIndex = 67;
            this.label14.Text = "菜品名称";
            // 
            // qs_cainame_tb
            // 
            this.qs_cainame_tb.Location = new System.Drawing.Point(90, 152);
            this.qs_cainame_tb.Name = "qs_cainame_tb";
            this.qs_cainame_tb.Size = new System.Drawing.Size(300, 21);
            this.qs_cainame_tb.TabIndex = 68;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 188);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 15);
            this.label24.TabIndex = 69;
            this.label24.Text = "备注";
            // 
            // qs_remark_tb
            // 
            this.qs_remark_tb.Location = new System.Drawing.Point(90, 184);
            this.qs_remark_tb.Name = "qs_remark_tb";
            this.qs_remark_tb.Size = new System.Drawing.Size(300, 21);
            this.qs_remark_tb.TabIndex = 70;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 220);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 15);
            this.label20.TabIndex = 71;
            this.label20.Text = "店铺";
            // 
            // qs_shop_comb
            // 
            this.qs_shop_comb.Location = new System.Drawing.Point(90, 216);
            this.qs_shop_comb.Name = "qs_shop_comb";
            this.qs_shop_comb.Size = new System.Drawing.Size(300, 21);
            this.qs_shop_comb.TabIndex = 72;
            // 
            // qs_usertel_tb
            // 
            this.qs_usertel_tb.Location = new System.Drawing.Point(2, 2);
            this.qs_usertel_tb.Name = "qs_usertel_tb";
            this.qs_usertel_tb.Size = new System.Drawing.Size(296, 21);
            this.qs_usertel_tb.TabIndex = 73;
            this.qs_usertel_tb.TextChanged += new System.EventHandler(this.qs_usertel_tb_TextChanged);
            // 
            // qs_kuaisu_ck
            // 
            this.qs_kuaisu_ck.AutoSize = true;
            this.qs_kuaisu_ck.Location = new System.Drawing.Point(90, 248);
            this.qs_kuaisu_ck.Name = "qs_kuaisu_ck";
            this.qs_kuaisu_ck.Size = new System.Drawing.Size(90, 16);
            this.qs_kuaisu_ck.TabIndex = 74;
            this.qs_kuaisu_ck.Text = "快速呼叫";
            // 
            // qs_ok_btn
            // 
            this.qs_ok_btn.Location = new System.Drawing.Point(300, 244);
            this.qs_ok_btn.Name = "qs_ok_btn";
            this.qs_ok_btn.Size = new System.Drawing.Size(90, 26);
            this.qs_ok_btn.TabIndex = 75;
            this.qs_ok_btn.Text = "呼叫";
            this.qs_ok_btn.Click += new System.EventHandler(this.qs_ok_btn_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 282);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 15);
            this.label18.TabIndex = 76;
            this.label18.Text = "配送费";
            // 
            // qs_mt_fee_label
            // 
            this.qs_mt_fee_label.AutoSize = true;
            this.qs_mt_fee_label.Location = new System.Drawing.Point(90, 282);
            this.qs_mt_fee_label.Name = "qs_mt_fee_label";
            this.qs_mt_fee_label.Size = new System.Drawing.Size(120, 15);
            this.qs_mt_fee_label.TabIndex = 77;
            this.qs_mt_fee_label.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 304);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 15);
            this.label8.TabIndex = 78;
            this.label8.Text = "实时费用";
            // 
            // qs_sl_fee_label
            // 
            this.qs_sl_fee_label.AutoSize = true;
            this.qs_sl_fee_label.Location = new System.Drawing.Point(90, 304);
            this.qs_sl_fee_label.Name = "qs_sl_fee_label";
            this.qs_sl_fee_label.Size = new System.Drawing.Size(120, 15);
            this.qs_sl_fee_label.TabIndex = 79;
            this.qs_sl_fee_label.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 326);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 15);
            this.label10.TabIndex = 80;
            this.label10.Text = "配送规则";
            // 
            // qs_sl_psgz_label
            // 
            this.qs_sl_psgz_label.AutoSize = true;
            this.qs_sl_psgz_label.Location = new System.Drawing.Point(90, 326);
            this.qs_sl_psgz_label.Name = "qs_sl_psgz_label";
            this.qs_sl_psgz_label.Size = new System.Drawing.Size(120, 15);
            this.qs_sl_psgz_label.TabIndex = 81;
            this.qs_sl_psgz_label.Text = "";
            // 
            // qs_mt_psgz_label
            // 
            this.qs_mt_psgz_label.AutoSize = true;
            this.qs_mt_psgz_label.Location = new System.Drawing.Point(220, 282);
            this.qs_mt_psgz_label.Name = "qs_mt_psgz_label";
            this.qs_mt_psgz_label.Size = new System.Drawing.Size(180, 15);
            this.qs_mt_psgz_label.TabIndex = 82;
            this.qs_mt_psgz_label.Text = "";
            // 
            // qs_mt_show_text_label
            // 
            this.qs_mt_show_text_label.AutoSize = true;
            this.qs_mt_show_text_label.Location = new System.Drawing.Point(220, 298);
            this.qs_mt_show_text_label.Name = "qs_mt_show_text_label";
            this.qs_mt_show_text_label.Size = new System.Drawing.Size(180, 15);
            this.qs_mt_show_text_label.TabIndex = 83;
            this.qs_mt_show_text_label.Text = "";
            // 
            // qs_sl_show_text_label
            // 
            this.qs_sl_show_text_label.AutoSize = true;
            this.qs_sl_show_text_label.Location = new System.Drawing.Point(220, 314);
            this.qs_sl_show_text_label.Name = "qs_sl_show_text_label";
            this.qs_sl_show_text_label.Size = new System.Drawing.Size(180, 15);
            this.qs_sl_show_text_label.TabIndex = 84;
            this.qs_sl_show_text_label.Text = "";
            // 
            // qs_call_ride_setting_label
            // 
            this.qs_call_ride_setting_label.AutoSize = true;
            this.qs_call_ride_setting_label.Location = new System.Drawing.Point(220, 330);
            this.qs_call_ride_setting_label.Name = "qs_call_ride_setting_label";
            this.qs_call_ride_setting_label.Size = new System.Drawing.Size(180, 15);
            this.qs_call_ride_setting_label.TabIndex = 85;
            this.qs_call_ride_setting_label.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 352);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 15);
            this.label4.TabIndex = 86;
            this.label4.Text = "状态";
            // 
            // qs_tip_label
            // 
            this.qs_tip_label.AutoSize = true;
            this.qs_tip_label.Location = new System.Drawing.Point(90, 352);
            this.qs_tip_label.Name = "qs_tip_label";
            this.qs_tip_label.Size = new System.Drawing.Size(300, 15);
            this.qs_tip_label.TabIndex = 87;
            this.qs_tip_label.Text = "...";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.qs_record_tb);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Location = new System.Drawing.Point(432, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(300, 400);
            this.panel6.TabIndex = 88;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 15);
            this.label19.TabIndex = 89;
            this.label19.Text = "今日呼叫记录";
            // 
            // qs_record_tb
            // 
            this.qs_record_tb.Multiline = true;
            this.qs_record_tb.ReadOnly = true;
            this.qs_record_tb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.qs_record_tb.Location = new System.Drawing.Point(0, 20);
            this.qs_record_tb.Name = "qs_record_tb";
            this.qs_record_tb.Size = new System.Drawing.Size(300, 380);
            this.qs_record_tb.TabIndex = 90;
            // 
            // status_bar
            // 
            this.status_bar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.status_label});
            this.status_bar.Name = "status_bar";
            this.status_bar.TabIndex = 91;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "状态:";
            // 
            // status_label
            // 
            this.status_label.Name = "status_label";
            this.status_label.Text = "...";
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.notify_menu;
            this.notifyIcon1.Icon = this.Icon;
            this.notifyIcon1.Text = "捷送通商家";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // notify_menu
            // 
            this.notify_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.主界面ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.notify_menu.Name = "notify_menu";
            // 
            // 主界面ToolStripMenuItem
            // 
            this.主界面ToolStripMenuItem.Name = "主界面ToolStripMenuItem";
            this.主界面ToolStripMenuItem.Text = "主界面";
            this.主界面ToolStripMenuItem.Click += new System.EventHandler(this.主界面ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Text = "设置";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.status_bar);
            this.Name = "Form1";
            this.Text = "捷送通商家";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.network_pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thumb_pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.order_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.product_grid)).EndInit();
            this.notify_menu.ResumeLayout(false);
            this.status_bar.ResumeLayout(false);
            this.status_bar.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.qs_tel_panel.ResumeLayout(false);
            this.qs_tel_panel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.qishou_tab.ResumeLayout(false);
            this.qishou_tab.PerformLayout();
            this.product_tab.ResumeLayout(false);
            this.product_tab.PerformLayout();
            this.order_tab.ResumeLayout(false);
            this.order_tab.PerformLayout();
            this.pic_tab.ResumeLayout(false);
            this.pic_tab.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button log_btn;
        private System.Windows.Forms.Label log_label;
    }
}
