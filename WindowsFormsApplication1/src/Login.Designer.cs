namespace WindowsFormsApplication1
{
    partial class Login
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.username_tb = new System.Windows.Forms.TextBox();
            this.passwd_tb = new System.Windows.Forms.TextBox();
            this.remember_ck = new System.Windows.Forms.CheckBox();
            this.auto_login_ck = new System.Windows.Forms.CheckBox();
            this.login_btn = new System.Windows.Forms.Button();
            this.tip_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "账号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "密码：";
            // 
            // username_tb
            // 
            this.username_tb.Location = new System.Drawing.Point(80, 26);
            this.username_tb.Name = "username_tb";
            this.username_tb.Size = new System.Drawing.Size(170, 21);
            this.username_tb.TabIndex = 1;
            // 
            // passwd_tb
            // 
            this.passwd_tb.Location = new System.Drawing.Point(80, 62);
            this.passwd_tb.Name = "passwd_tb";
            this.passwd_tb.PasswordChar = '*';
            this.passwd_tb.Size = new System.Drawing.Size(170, 21);
            this.passwd_tb.TabIndex = 3;
            // 
            // remember_ck
            // 
            this.remember_ck.AutoSize = true;
            this.remember_ck.Location = new System.Drawing.Point(80, 96);
            this.remember_ck.Name = "remember_ck";
            this.remember_ck.Size = new System.Drawing.Size(72, 16);
            this.remember_ck.TabIndex = 4;
            this.remember_ck.Text = "记住密码";
            this.remember_ck.UseVisualStyleBackColor = true;
            // 
            // auto_login_ck
            // 
            this.auto_login_ck.AutoSize = true;
            this.auto_login_ck.Location = new System.Drawing.Point(170, 96);
            this.auto_login_ck.Name = "auto_login_ck";
            this.auto_login_ck.Size = new System.Drawing.Size(72, 16);
            this.auto_login_ck.TabIndex = 5;
            this.auto_login_ck.Text = "自动登录";
            this.auto_login_ck.UseVisualStyleBackColor = true;
            this.auto_login_ck.CheckedChanged += new System.EventHandler(this.auto_login_ck_CheckedChanged);
            // 
            // login_btn
            // 
            this.login_btn.Location = new System.Drawing.Point(80, 124);
            this.login_btn.Name = "login_btn";
            this.login_btn.Size = new System.Drawing.Size(170, 28);
            this.login_btn.TabIndex = 6;
            this.login_btn.Text = "登录";
            this.login_btn.UseVisualStyleBackColor = true;
            this.login_btn.Click += new System.EventHandler(this.login_btn_Click);
            // 
            // tip_label
            // 
            this.tip_label.AutoSize = true;
            this.tip_label.Location = new System.Drawing.Point(80, 160);
            this.tip_label.Name = "tip_label";
            this.tip_label.Size = new System.Drawing.Size(0, 12);
            this.tip_label.TabIndex = 7;
            // 
            // Login
            // 
            this.AcceptButton = this.login_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 186);
            this.Controls.Add(this.tip_label);
            this.Controls.Add(this.login_btn);
            this.Controls.Add(this.auto_login_ck);
            this.Controls.Add(this.remember_ck);
            this.Controls.Add(this.passwd_tb);
            this.Controls.Add(this.username_tb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.Text = "捷送通商家 登录";
            this.Load += new System.EventHandler(this.Login_Load);
            this.Shown += new System.EventHandler(this.Login_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox username_tb;
        private System.Windows.Forms.TextBox passwd_tb;
        private System.Windows.Forms.CheckBox remember_ck;
        private System.Windows.Forms.CheckBox auto_login_ck;
        private System.Windows.Forms.Button login_btn;
        private System.Windows.Forms.Label tip_label;
    }
}
