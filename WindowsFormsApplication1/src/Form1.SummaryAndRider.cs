/*
 * Form handlers that talk to the server object m_se: printing a date-range summary, the start-up
 * refresh of recent orders, address autocomplete for rider calls, and calling and paying for a
 * rider. Each remote call sits in a retry loop that posts a status line, logs the error, raises
 * the alarm with baojing from the fifth failed attempt on, waits five seconds, and calls unbaojing
 * once a call succeeds. flush_huizong stores each day's order ids and their details in SQLite. It
 * then reloads products, riders and the order list, clears the initialising state, and may start
 * auto-accepting orders.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Fetches the summary for m_huizong_date1 to m_huizong_date2 and prints it; an error
        /// outside the retry loop is logged and shown.
        /// </summary>
        private async Task print_huizong() //今日订单
        {
            try
            {
                JObject jo = new JObject();
                // Up to 9999 attempts, five seconds apart; the first successful parse leaves the
                // loop with the server's JSON in jo.
                for (int retry = 0; retry < 9999; retry++)
                {
                    try
                    {
                        string result = await this.m_se.huizong(m_huizong_date1, m_huizong_date2);
                        jo = JObject.Parse(result);
                        break;
                    }
                    catch (Exception ex)
                    {
                        set_status(string.Format("今日订单重试第{0}次", retry));
                        LogHelper.log("今日订单", ex);
                        if (retry > 3)
                        {
                            baojing();
                        }
                        await TaskEx.Delay(5000);
                    }
                }
                unbaojing();
                string geshi = "";
                // A range whose start and end are both today's date selects the huizong1 layout;
                // any other range, including a single past day, selects huizong2.
                if (m_huizong_date1 == m_huizong_date2 && m_huizong_date2 == DateTime.Now.ToString("yyyy-MM-dd")) geshi = "huizong1"; else geshi = "huizong2";
                // Convert.ToInt32 throws on a non-numeric m_qiantai_xinghao; the outer catch then
                // logs it and shows the message.
                Printer printer = new Printer(this, m_qiantai_printer, geshi, Convert.ToInt32(m_qiantai_xinghao), m_print_shouru);
                printer.m_data = jo;
                printer.m_huizong_date1 = m_huizong_date1;
                printer.m_huizong_date2 = m_huizong_date2;
                printer.print();
            }
            catch (Exception ex)
            {
                LogHelper.log("今日订单", ex);
                MessageBox.Show(ex.Message, "打印");
            }
        }
        private async Task flush_huizong()
        {
            try
            {
                DateTime now = DateTime.Now;
                // ndays counts down from 3 to 0, so four days are handled, oldest first and today
                // last.
                int ndays = 3;
                while (ndays >= 0)
                {
                    List<string> orders = new List<string>();
                    DateTime dt = now.AddDays(-ndays);
                    string datestr = dt.ToString("yyyy-MM-dd");
                    for (int retry = 0; retry < 9999; retry++)
                    {
                        try
                        {
                            orders = await this.m_se.partner_orderno(datestr, datestr);
                            break;
                        }
                        catch (Exception ex)
                        {
                            set_status(string.Format("某日订单重试第{0}次", retry));
                            LogHelper.log("某日订单", ex);
                            if (retry > 3)
                            {
                                baojing();
                            }
                            await TaskEx.Delay(5000);
                        }
                    }
                    unbaojing();
                    Console.WriteLine(datestr);
                    // A day with no order ids skips both the SQLite save and the detail fetches.
                    if (orders.Count != 0)
                    {
                        // The fetched ids are saved first, and the list is then re-read from
                        // SQLite. Details are fetched only for the ids get_null_oids returns, not
                        // for every id the server listed.
                        SqliteHelper.save_order(this.m_se.m_pid, datestr, orders);
                        orders = SqliteHelper.get_null_oids(this.m_se.m_pid, datestr);
                        if (orders.Count != 0)
                        {
                            foreach (string o in orders)
                            {
                                JObject d = new JObject();
                                for (int retry = 0; retry < 9999; retry++)
                                {
                                    try
                                    {
                                        d = await this.m_se.porderinfo(o);
                                        break;
                                    }
                                    catch (Exception e)
                                    {
                                        set_status(string.Format("今日订单重试第{0}次", retry));
                                        LogHelper.log("今日订单", e);
                                        if (retry > 3)
                                        {
                                            baojing();
                                        }
                                        await TaskEx.Delay(5000);
                                    }
                                }
                                unbaojing();
                                // The detail JSON is stored as text against the order id, one
                                // SQLite write per order.
                                SqliteHelper.set_content(this.m_se.m_pid, o, d.ToString());
                            }
                        }
                    }
                    ndays = ndays - 1;
                }
                // The thumbnail download gets only three tries and never raises the alarm; if all
                // three fail, start-up still continues.
                for (int retry = 0; retry < 3; retry++)
                {
                    try
                    {
                        await this.m_se.get_file("http://torbevex.com/download/pcgg.png", this.m_thumb);
                        break;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.log("获取thumb错误", ex);
                        set_status("获取thumb错误");
                        await TaskEx.Delay(5000);
                    }
                }
                // Products and riders are reloaded before the order list for m_order_date is
                // refreshed. set_thumb runs after the download attempt, and only then is the
                // initialising label hidden and m_initing cleared.
                await this.flush_product();
                await this.flush_qishou();
                order_flush(this.m_order_date.ToString("yyyy-MM-dd"));
                set_thumb();
                initing_label.Visible = false;
                m_initing = false;
                if (m_auto_jiedan)
                {
                    // The click handler is reused to start auto-accepting, with null sender and
                    // event arguments.
                    run_btn_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.log("初始化", ex);
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        private  async void qs_search_com_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                string address = qs_search_com.Text.Trim();
                Console.WriteLine(address);
                // Text containing "(" is taken to be a chosen AddrItem rather than typed input, so
                // no lookup is made and the list is left as it is.
                if (!address.Contains("("))
                {
                    string json = await this.m_se.get_latest_address(address);
                    JObject j = JObject.Parse(json);
                    JArray ja = j["list"] as JArray;
                    // Old suggestions are cleared before the new list is filled, so only the
                    // results for the current text are shown.
                    qs_search_com.Items.Clear();
                    foreach (JToken jt in ja)
                    {
                        JObject jo = (JObject)jt;
                        // The short and detailed address parts are joined with no separator to
                        // form the AddrItem address.
                        qs_search_com.Items.Add(new AddrItem(jo["customer_name"].ToString(), jo["customer_phone"].ToString(), jo["address_short"].ToString() + jo["address_detail"].ToString()));
                    }
                    // The selection start is moved to the end of the typed text, so further typing
                    // appends instead of replacing it.
                    qs_search_com.Select(qs_search_com.Text.Length,1 );
                    if (qs_search_com.Items.Count > 0)
                        qs_search_com.DroppedDown = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                MessageBox.Show(ex.Message);
                LogHelper.log("呼叫骑手模糊获取地址", ex);
            }
        }

        /// <summary>
        /// Creates a rider order from m_hujiao, then pays for it from the account balance, stopping
        /// with a message box at the first refusal.
        /// </summary>
        private async Task hujiao_qishou()
        {
            try
            {
                string result = await m_se.hujiaoqishou(m_hujiao);

                JObject jo = JObject.Parse(result);
                // Success is signalled by the string value "1"; anything else shows the server's
                // msg and stops before any payment.
                if (jo["success"].ToString() != "1")
                {
                    MessageBox.Show(jo["msg"].ToString(), "呼叫骑手");
                    return;
                }
                // The oid the server returns identifies the new rider order that yue_pay charges.
                string oid = jo["oid"].ToString();
                qs_tip_label.Text = "正在支付";
                string r2 = await m_se.yue_pay(oid);
                Console.WriteLine(r2);
                JObject jo2 = JObject.Parse(r2);
                // A canbuy value other than "1" means the payment was refused. An
                // insufficient-balance error is shown with a hint to recharge in the mobile
                // version, and any other error text is shown as it is.
                if (jo2["canbuy"].ToString() != "1")
                {
                    if (jo2["error"].ToString() == "余额不足")
                        MessageBox.Show("余额不足，登录手机版充值", "呼叫骑手");
                    else MessageBox.Show(jo2["error"].ToString(), "呼叫骑手");
                    return;
                }
                qs_tip_label.Text = "呼叫成功，稍后打印";

                // The rider list is reloaded so the newly paid call appears.
                await flush_qishou();
            }
            catch (Exception ex)
            {
                LogHelper.log("呼叫骑手", ex);
                MessageBox.Show(ex.Message, "呼叫骑手");
            }
            finally
            {
                // Runs on every path, including early returns and errors, so the success
                // text lasts only until flush_qishou finishes.
                qs_tip_label.Text = "...";
            }
        }




    }
}
