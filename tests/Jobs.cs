/*
 * Drives the running shop client end to end from xUnit: each test presses the window's buttons,
 * reads its controls and checks what reached the SqliteHelper store, the log, the platform reached
 * through App, and the printed PDFs. The class is split over several files that share one App and
 * its Form1. The tests lean on state left by earlier ones, such as the sign-in and the orders
 * stored at start-up. The helpers here find controls by name and read grids and logs, and later
 * files build tab, card and settings helpers on them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    [Collection("app")]
    [TestCaseOrderer("Tests.ByName", "Tests")]
    public partial class Jobs
    {
        private App app;
        private Form1 form;
        /// <summary>
        /// Set once, when the class is first used, in the yyyy-MM-dd form that the order date label
        /// and the platform's date parameters are compared with.
        /// </summary>
        private static string today = DateTime.Now.ToString("yyyy-MM-dd");

        public Jobs(App app)
        {
            this.app = app;
            this.form = app.form;
        }

        private DataGridView grid(string name)
        {
            return (DataGridView)app.find(name);
        }

        private string[] rows(string name, string column)
        {
            // Reads one column of every row of a named grid as strings inside app.ui, so a test
            // can compare a grid's contents as an array, e.g. the five category names of
            // product_grid.
            return app.ui(() => grid(name).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray());
        }

        private static string log()
        {
            // Joins the text of every file under Log, and FileShare.ReadWrite lets a file be read
            // while it is still open for writing. The file order is not fixed, so callers only
            // search or count in the result.
            return Directory.GetFiles("Log").Select(f => { using (var r = new StreamReader(new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd(); }).Aggregate("", (a, b) => a + b);
        }

        [Fact]
        public void J01_start_shows_the_window_and_logs()
        {
            Assert.Equal("捷送通商家 V1.0.0", app.ui(() => form.Text));
            Assert.Contains("开始运行", log());

            // The same button flips between the order tab and the picture tab, which is why
            // show_tab clicks only when the wanted tab is not already selected.
            app.click("order_btn");
            Assert.True(app.wait(() => ((TabControl)app.find("tabControl1")).SelectedTab.Name == "order_tab"), "order tab");
            app.click("order_btn");
            Assert.True(app.wait(() => ((TabControl)app.find("tabControl1")).SelectedTab.Name == "pic_tab"), "picture tab");

        }

        [Fact]
        public void J02_sign_in_refuses_a_wrong_password_and_signs_in_by_itself_with_auto_login()
        {
            Assert.Equal("捷送测试小馆", app.find("name_label").Text);
            Assert.Equal("shop1", SqliteHelper.get_param("username"));

            SqliteHelper.set_param("auto_login", "0");
            DialogResult result = DialogResult.None;
            // ShowDialog blocks until the dialog closes, so it is started with BeginInvoke and the
            // test thread goes on to find the form and type into it, then polls result.
            form.BeginInvoke((Action)(() => result = new Login(form).ShowDialog()));
            Form login = app.wait_form("Login");
            app.ui(() => { App.text(login, "passwd_tb", "wrong"); ((CheckBox)login.Controls["remember_ck"]).Checked = false; });
            app.click(login.Controls["login_btn"]);
            Assert.Equal("账号或密码错误", app.message());
            Assert.True(app.ui(() => login.Visible));
            app.ui(() => App.text(login, "passwd_tb", "pass1"));
            app.click(login.Controls["login_btn"]);
            Assert.True(app.wait(() => result == DialogResult.OK));
            // without 记住密码 the window keeps its password when the settings are read again
            Form st = settings();
            app.click(st.Controls.Find("st_ok", true)[0]);
            Assert.True(app.wait(() => !st.Visible));
            System.Threading.Thread.Sleep(1000);
            Assert.Equal("pass1", app.ui(() => (string)App.field(form, "m_passwd")));

            // 自动登录: the stored account signs in without a click.
            SqliteHelper.set_param("remember", "1");
            SqliteHelper.set_param("auto_login", "1");
            result = DialogResult.None;
            form.BeginInvoke((Action)(() => result = new Login(form).ShowDialog()));
            Assert.True(app.wait(() => result == DialogResult.OK));
        }

        [Fact]
        public void J03_start_up_sync_stores_four_days_and_loads_products_and_addresses()
        {
            // m_pid is read from the form's m_se through App.field, and it keys the stored order
            // ids and their contents.
            string pid = (string)App.field(App.field(form, "m_se"), "m_pid");
            string day3 = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd");
            Assert.Contains("100301", SqliteHelper.get_oids(pid, day3).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Contains("宫保鸡丁", SqliteHelper.get_content(pid, "100301"));
            Assert.Contains("100101", rows("order_grid", "oid"));
            Assert.Equal(new[] { "全部", "热销", "面食", "炒菜", "下架" }, rows("product_grid", "type"));
            Assert.Equal(3, app.ui(() => ((ComboBox)app.find("qs_search_com")).Items.Count));
            Assert.False(app.find("initing_label").Visible);
        }
    
        [Fact]
        public void J13b_an_unreachable_platform_sets_the_alarm_until_it_answers_again()
        {
            if (!(bool)App.field(form, "m_is_running"))
                app.click("run_btn");
            show_tab("order_btn", "order_tab");
            // longer than the poll interval (lunxun 10 s), so a pass meets it
            int failed = log().Split(new[] { "请求失败" }, StringSplitOptions.None).Length;
            App.platform("/_admin/down?seconds=12", "");
            // the window keeps answering while the polls wait between their retries
            bool alarm = false;
            double slowest = 0;
            // Reads the label every 100 ms through the 12 s outage. The time each read takes
            // stands for how long the window leaves a request waiting, and one read of 2 s or more
            // fails the test.
            for (DateTime end = DateTime.Now.AddSeconds(12); DateTime.Now < end; System.Threading.Thread.Sleep(100))
            {
                DateTime asked = DateTime.Now;
                alarm |= app.find("network_label").Text == "网络异常";
                slowest = Math.Max(slowest, (DateTime.Now - asked).TotalSeconds);
            }
            Assert.True(alarm, "alarm");
            Assert.True(slowest < 2, "the window did not answer for " + slowest + " s");
            Assert.True(app.wait(() => app.find("network_label").Text == "网络正常", 60), "alarm cleared");
            // the sign-in is retried seconds apart, not over and over
            failed = log().Split(new[] { "请求失败" }, StringSplitOptions.None).Length - failed;
            Assert.True(failed < 20, failed + " failed requests");
            Assert.Equal("捷送测试小馆", app.find("name_label").Text);
        }

        /// <summary>
        /// Last: under Mono, showing the window in the taskbar again recreates it and runs its
        /// Load (and so a second poll loop) once more.
        /// </summary>
        [Fact]
        public void J14_closing_hides_to_the_tray_and_its_menu_brings_the_window_back()
        {
            app.ui(() => form.Close());
            Assert.True(app.wait(() => !form.ShowInTaskbar && !form.IsDisposed), "closed to the tray");
            // The tray menu item is a private field reached through App.field and clicked with
            // BeginInvoke, so the test thread does not wait on the click.
            form.BeginInvoke((Action)(() => ((ToolStripMenuItem)App.field(form, "主界面ToolStripMenuItem")).PerformClick()));
            Assert.True(app.wait(() => form.ShowInTaskbar), "back from the tray");

        }
    }
}
