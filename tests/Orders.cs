/*
 * Covers the order side of the client: paging the order list by day, showing and printing one
 * order, the poll that counts pending orders, taking orders by hand or automatically, and the
 * printed summary over a date range. Orders are put on the platform with App.add_order, and the
 * tests then wait for the platform's status, the grid, the local store or a matching PDF. The
 * helpers here switch tabs without toggling them back, click grid cells, and open or change the
 * settings dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    public partial class Jobs
    {
        private void cell_click(string grid_name, int row)
        {
            // OnCellClick is a protected DataGridView method, so it is invoked by name through
            // App.call with column 0 and the given row, raising the same CellClick event a click
            // on that row would.
            app.ui(() => App.call(grid(grid_name), "OnCellClick", new DataGridViewCellEventArgs(0, row)));
        }

        private void show_tab(string button, string tab)
        {
            // The tab buttons toggle, so a click while the tab is already shown would leave it, as
            // J01 shows order_btn flipping to pic_tab.
            if (app.ui(() => ((TabControl)app.find("tabControl1")).SelectedTab.Name) != tab)
                app.click(button);
            Assert.True(app.wait(() => ((TabControl)app.find("tabControl1")).SelectedTab.Name == tab), tab);
        }

        private Form settings()
        {
            app.click("setting_btn");
            return app.wait_form("Setting");
        }

        private void set_auto_jiedan(bool on)
        {
            Form st = settings();
            app.ui(() => ((CheckBox)st.Controls.Find("st_auto_jiedan_ck", true)[0]).Checked = on);
            app.click(st.Controls.Find("st_ok", true)[0]);
            // Waits until the dialog is hidden and the form's m_auto_jiedan matches, so the next
            // step sees the new option.
            Assert.True(app.wait(() => !st.Visible && (bool)App.field(form, "m_auto_jiedan") == on));
        }

        [Fact]
        public void J04_order_tab_pages_days_shows_an_order_and_prints_it()
        {
            show_tab("order_btn", "order_tab");
            app.click("order_p_btn");
            Assert.True(app.wait(() => app.find("order_date_label").Text == DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")));
            Assert.Contains("100201", rows("order_grid", "oid"));
            // an order whose details are not stored yet: the one shown before is not printed for it
            SqliteHelper.save_order((string)App.field(App.field(form, "m_se"), "m_pid"), app.find("order_date_label").Text, new List<string> { "100299" });
            app.click("order_flush_btn");
            Assert.True(app.wait(() => rows("order_grid", "oid").Contains("100299")));
            cell_click("order_grid", Array.IndexOf(rows("order_grid", "oid"), "100201"));
            cell_click("order_grid", Array.IndexOf(rows("order_grid", "oid"), "100299"));
            Assert.Contains("稍后重试", app.find("order_tc").Text);
            app.click("pr_curr_order_btn");
            Assert.Equal("需先选择订单", app.message());
            // Two presses from yesterday still end on today, as the next assert requires, so the
            // date does not move past today.
            app.click("order_n_btn");
            app.click("order_n_btn");
            Assert.True(app.wait(() => app.find("order_date_label").Text == today));
            app.click("order_flush_btn");
            Assert.True(app.wait(() => rows("order_grid", "oid").Contains("100101")));

            int row = Array.IndexOf(rows("order_grid", "oid"), "100101");
            cell_click("order_grid", row);
            string info = app.find("order_tc").Text;
            Assert.Contains("姓名: 张三", info);
            Assert.Contains("红烧牛肉面", info);

            DateTime start = DateTime.Now;
            app.click("pr_curr_order_btn");
            // The ticket is looked for by "#" and the oid's last two digits (#01 for 100101, like
            // #77 for 300177 and #16 for 300116), together with ¥31 and the shop name, in a PDF
            // made after start.
            Assert.NotNull(app.wait_pdf(start, 60, "#01", "红烧牛肉面", "¥31", "捷送测试小馆"));
        }

        [Fact]
        public void J05_order_poll_shows_the_pending_badge_and_hands_the_count_on()
        {
            show_tab("order_btn", "order_tab");
            App.add_order(new JObject { ["oid"] = "300105" });
            // The badge must show the one pending order, and get_hongdian and the platform's
            // hongdian then hold the same count, stored locally and handed on.
            Assert.True(app.wait(() => app.find("daijie_label").Visible && app.find("daijie_label").Text == "1", 30), "badge");
            Assert.Equal("1", SqliteHelper.get_hongdian());
            Assert.True(app.wait(() => (string)App.state()["hongdian"] == "1", 30), "take_hongdian");
        }

        [Fact]
        public void J06_order_poll_with_auto_jiedan_takes_and_prints_orders()
        {
            show_tab("order_btn", "order_tab");
            App.add_order(new JObject
            {
                ["oid"] = "300106", ["id"] = "W9001", ["merchant_print_title"] = "速派帮-商家小票", ["sold_time"] = today + " 12:00",
                ["daoyin"] = JArray.Parse("[{'lian':'商家联','onPrint':'签购单','orderee_code_1':'A101','orderee_code_2':'B202','orderee_code_3':'C303','orderee_code_4':'0'}]")
            });
            App.add_order(new JObject { ["oid"] = "300116" });
            DateTime start = DateTime.Now;
            set_auto_jiedan(true);
            // The finally turns automatic taking off again even when an assert fails, so later
            // tests start with it off.
            try
            {
                Assert.True(app.wait(() => (string)App.order("300106")["status"] == "confirmed" && (string)App.order("300116")["status"] == "confirmed", 60), "taken");
                Assert.True(app.wait(() => rows("order_grid", "oid").Contains("300106")));
                Assert.NotNull(app.wait_pdf(start, 60, "速派帮-商家小票", "签购单", "A101"));
                Assert.NotNull(app.wait_pdf(start, 60, "厨1专用", "C303"));
                Assert.NotNull(app.wait_pdf(start, 60, "#16", "炸酱面"));
                Assert.True(app.wait(() => app.find("daijie_label").Text == "0"));
            }
            finally
            {
                set_auto_jiedan(false);
            }
        }

        [Fact]
        public void J07_order_taking_confirms_saves_prints_and_fills_the_figures()
        {
            DateTime start = DateTime.Now;
            App.add_order(new JObject { ["oid"] = "300177", ["list"] = JArray.Parse("[{'team_title':'测试套餐','sku_title':'','quantity':'2','team_price':'15'}]"), ["origin"] = "33" });
            // Raises an urge event on the platform before order taking starts, and the check on
            // events urge below expects its count back at 0.
            App.platform("/_admin/event?type=urge", "");
            app.click("run_btn");
            Assert.True(app.wait(() => (bool)App.field(form, "m_is_running")));
            Assert.True(app.wait(() => (string)App.order("300177")["status"] == "confirmed", 60), "confirmed");
            Assert.True(app.wait(() => rows("order_grid", "oid").Contains("300177")), "listed");
            Assert.Contains("测试套餐", SqliteHelper.get_content((string)App.field(App.field(form, "m_se"), "m_pid"), "300177"));
            Assert.NotNull(app.wait_pdf(start, 60, "#77", "测试套餐", "用户在线支付", "¥33"));
            // the kitchen's ticket too, without the amounts
            Assert.True(app.wait(() => app.pdfs(start, "#77", "测试套餐").Count(t => !t.Contains("平台结算")) == 1, 60), "kitchen ticket");
            Assert.Equal(0, (int)App.state()["events"]["urge"]);
            Assert.True(app.wait(() => app.find("account_label").Text == "350元" && app.find("yy_time_label").Text == "09:00-22:00", 30), "figures");
        }

        [Fact]
        public void J08_summary_prints_the_platforms_totals_for_the_dates()
        {
            show_tab("order_btn", "order_tab");
            string begin = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd");
            app.ui(() => { ((DateTimePicker)app.find("dateTimePicker1")).Value = DateTime.Now.AddDays(-3); ((DateTimePicker)app.find("dateTimePicker2")).Value = DateTime.Now; });
            // The totals are asked of the platform directly, with the same partner_id and dates,
            // so the printed ¥origin and ¥bdsy can be compared with them.
            JObject sum = JObject.Parse(App.platform(string.Format("/m/molie/partner_static.php?partner_id=1001&begin_date={0}&end_date={1}", begin, today)));
            DateTime start = DateTime.Now;
            app.click("pr_zidingyi_btn");
            Assert.NotNull(app.wait_pdf(start, 60, "优送自定义订单明细", begin + " | ", "¥" + sum["origin"], "¥" + sum["bdsy"], "宫保鸡丁"));
        }
    }
}
