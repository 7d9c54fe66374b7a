/*
 * Polls an order service for the signed-in shop, confirms and prints incoming orders, and loads
 * the product catalogue. The shown handler runs the login dialog when the form appears. dowork
 * then repeats the same pass until an exception ends it: rider orders, new orders, urges, delivery
 * confirmations, confirming and printing each new order, and statistics, followed by a countdown.
 * flush_cat fills m_product_string with one product-group string per category before handing the
 * category JSON on. Each remote call on m_se sits in a retry loop of up to 9999 attempts five
 * seconds apart, which raises an alarm from the fifth failure and clears it once the loop exits.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Dynamic;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;


using Microsoft;

#endregion
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private async void Form1_Shown(object sender, EventArgs e)
        {
            // The constructor signs in the stored account; the dialog's account is signed in here
            // when it is another one, or when that sign-in did not go through.
            string account = this.m_username + "\n" + this.m_passwd;
            // The dialog receives this form, so anything it stores on the form is visible here
            // after ShowDialog returns.
            Login dialog = new Login(this);
            dialog.StartPosition = FormStartPosition.CenterScreen;
            dialog.ShowDialog();
            if (dialog.DialogResult != DialogResult.OK)
            {
                // Any result other than OK, including closing the dialog, ends the whole process
                // instead of leaving a form with no signed-in account.
                Environment.Exit(0);
            }
            // Joining name and password with a newline gives one string to compare, so a change to
            // either field is enough to trigger a new sign-in.
            if (this.m_pid == null || this.m_username + "\n" + this.m_passwd != account)
                this.login_win();
        }

        /// <summary>
        /// The outer try covers the entire loop, so only errors outside the retry loops stop
        /// polling. Examples are a missing JSON field, a non-numeric printer model or a failed
        /// save, and such an error is reported with a message box.
        /// </summary>
        private async Task dowork()
        {
            try
            {
                // With printing enabled, polling does not start until the front printer is
                // switched on. That setting is stored as the string "0" or "1".
                if (!m_no_print && m_qiantai_ck == "0")
                {
                    MessageBox.Show("请先设置前台打印机");
                    return;
                }
                while (true)
                {
                    string s = "";
                    // Each retry loop follows the same pattern. On success it breaks out at once.
                    // On failure it logs, shows the attempt number and waits five seconds before
                    // trying again.
                    for (int i = 0; i < 9999; i++)
                    {
                        try
                        {
                            s = await m_se.new_qishou();
                            break;
                        }
                        catch (Exception e)
                        {
                            set_status(string.Format("获取骑手订单，重试第{0}次", i));
                            LogHelper.log("获取骑手订单", e);
                            // The counter starts at 0, so i > 3 first holds at i = 4, the fifth
                            // failed attempt. From then on every failure re-raises the alarm.
                            if (i > 3)
                            {
                                baojing();
                            }
                            // Awaited, so the window keeps answering between the attempts.
                            await TaskEx.Delay(5 * 1000);
                        }
                    }
                    // Reached whether the loop broke on success or ran out of attempts. If every
                    // attempt failed, s is still empty and parsing it throws into the outer catch.
                    unbaojing();
                    JObject json = JObject.Parse(s);
                    // The count is compared as text, so any value other than exactly "0" counts as
                    // new rider orders.
                    if (json["new_num"].ToString() != "0")
                    {
                        play_qishou();
                        var orders = json["orders"] as JArray;
                        foreach (JObject o in orders)
                        {
                            //刷新显示详情
                            show_order_tab();

                            string orderid = o["id"].ToString();
                            // Rider tickets print on the front printer m_qiantai_num times. They
                            // are skipped when printing is off globally or m_hujiao_noprint is
                            // set.
                            if (!m_no_print && !m_hujiao_noprint)
                            {
                                for (int i = 0; i < m_qiantai_num; i++)
                                {
                                    // The model setting is kept as a string and parsed for each
                                    // copy; a non-numeric model throws and stops dowork.
                                    var p = new Printer(this, m_qiantai_printer, "qishou", int.Parse(m_qiantai_xinghao), m_print_shouru);
                                    p.sname = m_title;
                                    p.m_data = o;
                                    p.print();
                                }
                            }
                           


                            //增加判断是否打印成功，未成功自动重试
                            JObject detail = new JObject();
                            // Marking the order printed and fetching its detail share one try. If
                            // the detail fetch fails, the next attempt sends the printed mark
                            // again.
                            for (int i = 0; i < 9999; i++)
                            {
                                try
                                {
                                    await m_se.qishou_printed(orderid);
                                    detail = await m_se.porderinfo(orderid);
                                    break;
                                }
                                catch (Exception e)
                                {
                                    set_status(string.Format("骑手提交已打印，重试第{0}次", i));
                                    LogHelper.log("骑手提交已打印", e);
                                    if (i > 3)
                                    {
                                        baojing();
                                    }
                                    await TaskEx.Delay(5 * 1000);
                                }
                            }                        


                            unbaojing();
                            // The order is stored under today's date string. If the detail fetch
                            // never succeeded, detail is still the empty JObject created above.
                            SqliteHelper.save_order(m_se.m_pid, orderid, DateTime.Now.ToString("yyyy-MM-dd"), detail.ToString());
                            order_flush(DateTime.Now.ToString("yyyy-MM-dd"));
                        }
                    }
                    // Starts empty, so if every new_order attempt fails, the loop over new orders
                    // below simply does nothing.
                    List<string> ids = new List<string>();
                    for (int i = 0; i < 9999; i++)
                    {
                        try
                        {
                            ids = await m_se.new_order();
                            break;
                        }
                        catch (Exception e)
                        {
                            set_status(string.Format("获取新订单，重试第{0}次", i));
                            LogHelper.log("获取新订单", e);
                            if (i > 3)
                            {
                                baojing();
                            }
                            await TaskEx.Delay(5 * 1000);
                        }
                    }
                    unbaojing();
                    //催单
                    for (int i = 0; i < 9999; i++)
                    {
                        try
                        {
                            // The sound plays only when the service reports true. A false result
                            // still counts as success and ends the retries.
                            bool r = await m_se.urge();
                            if (r) play_urge();
                            break;
                        }
                        catch (Exception e)
                        {
                            set_status(string.Format("催单，重试第{0}次", i));
                            LogHelper.log("催单", e);
                            if (i > 3)
                            {
                                baojing();
                            }
                            await TaskEx.Delay(5 * 1000);
                        }
                    }
                    unbaojing();
                    //送达
                    for (int i = 0; i < 9999; i++)
                    {
                        try
                        {
                            bool r = await m_se.confirmreach();
                            if (r) play_confirmreach();
                            break;
                        }
                        catch (Exception e)
                        {
                            set_status(string.Format("送达，重试第{0}次", i));
                            LogHelper.log("送达", e);
                            if (i > 3)
                            {
                                baojing();
                            }
                            await TaskEx.Delay(5 * 1000);
                        }
                    }
                    unbaojing();

                    // One sound per pass, however many new orders arrived. For example, three ids
                    // give one play_new call.
                    if (ids.Count > 0) play_new();

                    //发现新订单
                    foreach (string id in ids)
                    {
                        LogHelper.log("发现新订单: " + id);
                        set_status("发现新订单: " + id);

                        //刷新显示详情
                        show_order_tab();
                        //确认订单
                        bool confirmed = false;
                        for (int i = 0; i < 9999; i++)
                        {
                            try
                            {
                                // A call that completes counts as success even when it returns
                                // false. Only exceptions are retried.
                                confirmed = await m_se.confirm(id);
                                break;
                            }
                            catch (Exception e)
                            {
                                set_status(string.Format("确认新订单，重试第{0}次", i));
                                LogHelper.log("确认新订单", e);
                                if (i > 3)
                                {
                                    baojing();
                                }
                                await TaskEx.Delay(5 * 1000);
                            }
                        }
                        unbaojing();
                        // An order that is not confirmed is not shown, saved or printed in this
                        // pass.
                        if (!confirmed) continue;

                        //获取订单详情
                        JObject info = null;
                        // info stays null if every attempt fails. notify_info and info.ToString()
                        // below then receive null.
                        for (int i = 0; i < 9999; i++)
                        {
                            try
                            {
                                info = await m_se.porderinfo(id);
                                break;
                            }
                            catch (Exception e)
                            {
                                set_status(string.Format("获取详情，重试第{0}次", i));
                                LogHelper.log("获取详情", e);
                                if (i > 3)
                                {
                                    baojing();
                                }
                                await TaskEx.Delay(5 * 1000);
                            }
                        }
                        unbaojing();
                        //屏幕通知
                        notify_info(info);
                        //保存
                        SqliteHelper.save_order(m_se.m_pid, id, DateTime.Now.ToString("yyyy-MM-dd"), info.ToString());
                        order_flush(DateTime.Now.ToString("yyyy-MM-dd"));
                        //获取打印信息
                        if (m_qiantai_ck == "1" && m_qiantai_printer != "" && m_qiantai_xinghao != "" && m_qiantai_num > 0 && !m_no_print)
                        {
                            for (int i = 0; i < m_qiantai_num; i++)
                            {
                                var p = new Printer(this, m_qiantai_printer, "qiantai", int.Parse(m_qiantai_xinghao), m_print_shouru);
                                p.m_data = info;
                                p.print();
                            }
                        }
                        // The first kitchen printer is configured independently of the front
                        // printer. Either one can be off while the other prints.
                        if (m_chu1_ck == "1" && m_chu1_printer != "" && m_chu1_xinghao != "" && m_chu1_num > 0 && !m_no_print)
                        {
                            for (int i = 0; i < m_chu1_num; i++)
                            {
                                var p = new Printer(this, m_chu1_printer, "chu1", int.Parse(m_chu1_xinghao), m_print_shouru);
                                p.m_data = info;
                                p.print();
                            }
                        }
                        // The second kitchen printer follows the same rules with its own settings.
                        if (m_chu2_ck == "1" && m_chu2_printer != "" && m_chu2_xinghao != "" && m_chu2_num > 0 && !m_no_print)
                        {
                            for (int i = 0; i < m_chu2_num; i++)
                            {
                                var p = new Printer(this, m_chu2_printer, "chu2", int.Parse(m_chu2_xinghao), m_print_shouru);
                                p.m_data = info;
                                p.print();
                            }
                        }
                    }
                    //设置月
                    TongJi tj = null;
                    for (int i = 0; i < 9999; i++)
                    {
                        try
                        {
                            tj = await m_se.tongji();
                            break;
                        }
                        catch (Exception e)
                        {
                            set_status(string.Format("获取详情，重试第{0}次", i));
                            LogHelper.log("获取详情", e);
                            if (i > 3)
                            {
                                baojing();
                            }
                            await TaskEx.Delay(5 * 1000);
                        }
                    }
                    unbaojing();
                    // If every attempt failed, tj is still null when it is passed on.
                    set_tongji(tj);


                    // The wait runs in one-second steps so the status line shows a ticking clock.
                    // With m_jiange = 30, about 30 seconds pass, plus the time the polling calls
                    // took. A value of 0 or less starts the next pass immediately.
                    for (int i = 0; i < m_jiange; i++)
                    {
                        set_status(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        await TaskEx.Delay(1000);
                    }
                }
            }
            catch (Exception e)
            {
                // Logged, shown in the status bar and announced with the error sound before the
                // message box. Nothing restarts the loop after this.
                LogHelper.log("Dowork异常", e);
                set_status(e.Message);
                play_error();
                MessageBox.Show(e.StackTrace, e.Message);
            }
        }

        /// <summary>
        /// Requests the category list and then one product-group string per category, in list
        /// order. Each call uses the same retry-and-alarm loop as dowork.
        /// </summary>
        private async Task flush_cat()
        {
            string s = "";
            for (int i = 0; i < 9999; i++)
            {
                try
                {
                    s = await m_se.get_cat();
                    break;
                }
                catch (Exception e)
                {
                    set_status(string.Format("类型重试第{0}次", i));
                    LogHelper.log("类型", e);
                    if (i > 3)
                    {
                        baojing();
                    }
                    await TaskEx.Delay(5 * 1000);
                }
            }
            unbaojing();

            // The category response must be a JSON array of objects with an "id" field. An empty
            // s, left by exhausted retries, throws here.
            JArray cats = JArray.Parse(s);
            // Cleared before refilling so that categories removed on the server do not stay in the
            // dictionary.
            m_product_string.Clear();
            foreach (JObject o in cats)
            {
                string ps = "";
                for (int i = 0; i < 9999; i++)
                {
                    try
                    {
                        ps = await m_se.get_product_group(o["id"].ToString());
                        // Add sits inside the try, so a category id that appears twice makes Add
                        // throw. The catch handles that like a network failure and keeps retrying.
                        m_product_string.Add(o["id"].ToString(), ps);
                        break;
                    }
                    catch (Exception e)
                    {
                        set_status(string.Format("商品重试第{0}次", i));
                        LogHelper.log("商品", e);
                        if (i > 3)
                        {
                            baojing();
                        }
                        await TaskEx.Delay(5 * 1000);
                    }
                }
                // Runs after each category's loop, so an alarm raised for one category is cleared
                // before the next begins.
                unbaojing();
            }
            // Called only after every category has its entry in m_product_string. It receives the
            // raw category JSON, not the parsed array.
            flush_product_comp(s);
        }
    }
}
