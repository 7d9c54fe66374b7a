/*
 * Checks the rider-call tab: the address lookup, the phone check, and calls paid from the balance,
 * including one refused by the platform and one refused for lack of funds. balance reads the first
 * platform account, and rider_calls counts the platform orders whose waimai_type is sj.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public partial class Jobs
    {
        private double balance()
        {
            return (double)App.state()["accounts"][0]["balance"];
        }

        private int rider_calls()
        {
            return App.state()["orders"].Count(o => (string)o["waimai_type"] == "sj");
        }

        [Fact]
        public void J11_rider_call_looks_up_addresses_checks_the_phone_and_pays_from_the_balance()
        {
            // typed right after the tab's poll refilled the box, the lookup stays until the next pass
            show_tab("qishou_btn", "qishou_tab");
            ComboBox search = (ComboBox)app.find("qs_search_com");
            // Setting "-" and waiting for an empty box marks the moment the poll refills the box,
            // so the lookup typed next falls early in a pass.
            app.ui(() => search.Text = "-");
            Assert.True(app.wait(() => search.Text == ""), "refill");
            // OnTextUpdate is called through App.call so that the lookup for 1360 runs right away.
            app.ui(() => { search.Text = "1360"; App.call(search, "OnTextUpdate", EventArgs.Empty); });
            Assert.True(app.wait(() => search.Items.Count == 1 && search.Items[0].ToString() == "李四(13600005678) 建设路66号3楼"), "lookup");
            System.Threading.Thread.Sleep(2000);
            // Two seconds on, the typed text and its single match are still there.
            Assert.Equal(new[] { "1360", "1" }, app.ui(() => new[] { search.Text, search.Items.Count.ToString() }));
            app.ui(() => search.SelectedIndex = 0);
            Assert.Equal("李四", app.find("qs_username_tb").Text);
            Assert.Equal("13600005678", app.find("qs_usertel_tb").Text);
            Assert.Equal("建设路66号3楼", app.find("qs_userAddress_tb").Text);
            Assert.Equal(Color.DarkGreen, app.ui(() => app.find("qs_tel_panel").BackColor));
            // Six digits turn the panel red, while the 11-digit number of the chosen address left
            // it DarkGreen.
            app.ui(() => app.find("qs_usertel_tb").Text = "136000");
            Assert.Equal(Color.Red, app.ui(() => app.find("qs_tel_panel").BackColor));

            // refused by the platform: its msg is shown, nothing is paid
            show_tab("qishou_btn", "qishou_tab");
            double before = balance();
            app.click("qs_ok_btn");
            Assert.Equal("顾客电话有误", app.message());

            app.ui(() => { app.find("qs_usertel_tb").Text = "13600005678"; app.find("qs_cainame_tb").Text = "盖饭"; app.find("qs_remark_tb").Text = "少辣#2&多饭"; });
            if (!(bool)App.field(form, "m_is_running"))
                app.click("run_btn");
            DateTime start = DateTime.Now;
            show_tab("qishou_btn", "qishou_tab");
            app.click("qs_ok_btn");
            // One call costs 5, so the balance is before - 5 after it and before - 10 after the
            // quick call below.
            Assert.True(app.wait(() => balance() == before - 5), "paid");
            JObject call = (JObject)App.state()["orders"].Last();
            Assert.Equal("李四", (string)call["ex_name"]);
            Assert.Equal("少辣#2&多饭", (string)call["ex_remark"]);
            // with order taking running, the slip prints and the record lists the call
            Assert.NotNull(app.wait_pdf(start, 60, "优送·快速派送", "李*", "136*****678"));
            Assert.True(app.wait(() => app.find("qs_record_tb").Text.Contains("普通")), "record");

            // 快速呼叫 goes without the customer's details
            app.ui(() => { app.find("qs_username_tb").Text = ""; app.find("qs_usertel_tb").Text = ""; ((CheckBox)app.find("qs_kuaisu_ck")).Checked = true; });
            show_tab("qishou_btn", "qishou_tab");
            app.click("qs_ok_btn");
            Assert.True(app.wait(() => balance() == before - 10), "quick call paid");
            Assert.Equal("快速呼叫", (string)App.state()["orders"].Last()["ex_name"]);

            // the balance is short now
            int calls = rider_calls();
            show_tab("qishou_btn", "qishou_tab");
            app.click("qs_ok_btn");
            Assert.Equal("余额不足，登录手机版充值", app.message());
            // The refused call still adds one sj order on the platform, while the balance stays at
            // before - 10.
            Assert.Equal(calls + 1, rider_calls());
            Assert.Equal(before - 10, balance());
        }
    }
}
