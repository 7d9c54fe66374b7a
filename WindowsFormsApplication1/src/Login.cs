using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Signs the shop in at start. OK only after the platform accepted the account; the account
    /// then goes to the main window and the data file, from which the window reads it again
    /// (load_config). 记住密码 fills the stored password in at the next start.
    /// </summary>
    public partial class Login : Form
    {
        private Form1 m_parent;

        public Login(Form1 parent)
        {
            InitializeComponent();
            m_parent = parent;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            username_tb.Text = SqliteHelper.get_param("username");
            remember_ck.Checked = SqliteHelper.get_param("remember") == "1";
            auto_login_ck.Checked = SqliteHelper.get_param("auto_login") == "1";
            if (remember_ck.Checked)
                passwd_tb.Text = SqliteHelper.get_param("passwd");
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            if (auto_login_ck.Checked && username_tb.Text != "" && passwd_tb.Text != "")
                login_btn.PerformClick();
        }

        private async void login_btn_Click(object sender, EventArgs e)
        {
            string username = username_tb.Text.Trim();
            string passwd = passwd_tb.Text;
            login_btn.Enabled = false;
            tip_label.Text = "正在登录...";
            JObject rep = JObject.Parse(await request.login(username, passwd));
            login_btn.Enabled = true;
            tip_label.Text = "";
            if ((string)rep["resultCode"] == "1")
            {
                SqliteHelper.set_param("username", username);
                SqliteHelper.set_param("passwd", passwd);
                SqliteHelper.set_param("remember", remember_ck.Checked ? "1" : "0");
                SqliteHelper.set_param("auto_login", auto_login_ck.Checked ? "1" : "0");
                m_parent.m_username = username;
                m_parent.m_passwd = passwd;
                this.DialogResult = DialogResult.OK;
            }
            else if ((string)rep["resultCode"] == "2")
                MessageBox.Show((string)rep["error"], "登录");
            else
                MessageBox.Show("网络异常，请稍后重试", "登录");
        }

        private void auto_login_ck_CheckedChanged(object sender, EventArgs e)
        {
            // 自动登录 needs the stored password.
            if (auto_login_ck.Checked)
                remember_ck.Checked = true;
        }
    }
}
