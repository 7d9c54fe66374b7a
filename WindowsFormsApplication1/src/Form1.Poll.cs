using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The pending new orders of the last poll (request.query's tj_orders).
        /// </summary>
        private JArray on_show_list = new JArray();

        /// <summary>
        /// Back to the signed-out, initialising state: the polls in Form1_Load wait on m_initing
        /// again, and the buttons that login_win enables are disabled.
        /// </summary>
        public void init()
        {
            m_initing = true;
            initing_label.Visible = true;
            product_label.Enabled = false;
            order_n_btn.Enabled = false;
            order_p_btn.Enabled = false;
        }

        /// <summary>
        /// Starts order taking once; m_is_running stays set while dowork runs.
        /// </summary>
        private async void run_btn_Click(object sender, EventArgs e)
        {
            if (m_is_running) return;
            m_is_running = true;
            run_btn.Enabled = false;
            run_btn.Text = "正在接单";
            await dowork();
            m_is_running = false;
            run_btn.Enabled = true;
            run_btn.Text = "开始接单";
        }

        private async void qs_ok_btn_Click(object sender, EventArgs e)
        {
            m_hujiao = new Hujiao();
            m_hujiao.cainame = qs_cainame_tb.Text.Trim();
            m_hujiao.disfee = qs_ridefee;
            m_hujiao.remark = qs_remark_tb.Text.Trim();
            m_hujiao.shop_id = qs_shop_comb.Text == "" ? null : qs_shop_comb.Text;
            // 快速呼叫 goes without the customer's details; its slip and record carry the name 快速呼叫.
            if (qs_kuaisu_ck.Checked)
            {
                m_hujiao.username = "快速呼叫";
                m_hujiao.usertel = m_shangjia_mobile;
                m_hujiao.userAddress = "";
            }
            else
            {
                m_hujiao.username = qs_username_tb.Text.Trim();
                m_hujiao.usertel = qs_usertel_tb.Text.Trim();
                m_hujiao.userAddress = qs_userAddress_tb.Text.Trim();
            }
            qs_ok_btn.Enabled = false;
            await hujiao_qishou();
            qs_ok_btn.Enabled = true;
        }

        private async void pr_zidingyi_btn_Click(object sender, EventArgs e)
        {
            m_huizong_date1 = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            m_huizong_date2 = dateTimePicker2.Value.ToString("yyyy-MM-dd");
            await print_huizong();
        }

        /// <summary>
        /// Takes the poll's pending orders and shows their count as the badge. The count is kept
        /// in the data file, so it shows at the next start and is handed to the platform.
        /// </summary>
        private void take_pending(JObject rep)
        {
            on_show_list = (JArray)rep["tj_orders"];
            string num = on_show_list.Count.ToString();
            SqliteHelper.set_param("hongdian", num);
            if (on_show_list.Count > 0)
                SqliteHelper.set_param("hongdian_upload", num);
            daijie_label.Text = num;
            daijie_label.Visible = on_show_list.Count > 0;
        }

        /// <summary>
        /// Fills the address box and selects item 0, the empty choice; the stored addresses follow.
        /// </summary>
        private void fill_address(JArray rideList)
        {
            qs_search_com.Items.Clear();
            qs_search_com.Items.Add("");
            foreach (JToken jt in rideList)
            {
                qs_search_com.Items.Add(new AddrItem(jt["customer_name"].ToString(), jt["customer_phone"].ToString(), jt["address_short"].ToString() + jt["address_detail"].ToString()));
            }
            qs_search_com.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes a fresh product list into m_product_string for flush_product_comp. A category's
        /// own list (num is its count) replaces it; the lists of REXIAO and XIAJIA span the
        /// categories, so each of their products replaces its copy by id.
        /// </summary>
        private void take_products(JArray list, int num)
        {
            if (num >= 0)
            {
                m_product_string[this.product_label.Tag.ToString()] = list.ToString();
                return;
            }
            foreach (string id in m_product_string.Keys.ToList())
            {
                JArray cat = JArray.Parse(m_product_string[id]);
                for (int i = 0; i < cat.Count; i++)
                {
                    JToken fresh = list.FirstOrDefault(t => (string)t["id"] == (string)cat[i]["id"]);
                    if (fresh != null)
                        cat[i] = fresh;
                }
                m_product_string[id] = cat.ToString();
            }
        }

        /// <summary>
        /// An order taken by the poll (curr_order2's answer): saved, shown and, when printed is
        /// "0", printed; 速派帮 titles through printerAsync, others as in dowork.
        /// </summary>
        private async Task take_order(JObject rep, string printed)
        {
            JObject info = (JObject)rep["dataMap"];
            m_today_oid = info["oid"].ToString();
            m_today_obj = info;
            SqliteHelper.save_order(m_se.m_pid, m_today_oid, DateTime.Now.ToString("yyyy-MM-dd"), info.ToString());
            order_flush(DateTime.Now.ToString("yyyy-MM-dd"));
            show_order_info();
            notify_info(info);
            if (printed != "0" || m_no_print)
                return;
            string title = (string)info["merchant_print_title"];
            if (title != null && title.StartsWith("速派帮"))
            {
                await printerAsync();
                return;
            }
            if (m_qiantai_ck == "1")
                for (int i = 0; i < m_qiantai_num; i++)
                    new Printer(this, m_qiantai_printer, "qiantai", int.Parse(m_qiantai_xinghao), m_print_shouru) { m_data = info }.print();
            if (m_chu1_ck == "1")
                for (int i = 0; i < m_chu1_num; i++)
                    new Printer(this, m_chu1_printer, "chu1", int.Parse(m_chu1_xinghao), m_print_shouru) { m_data = info }.print();
            if (m_chu2_ck == "1")
                for (int i = 0; i < m_chu2_num; i++)
                    new Printer(this, m_chu2_printer, "chu2", int.Parse(m_chu2_xinghao), m_print_shouru) { m_data = info }.print();
        }
    }

    /// <summary>
    /// The list operations that the poll uses on on_show_list.
    /// </summary>
    static class JArrayExtensions
    {
        public static JArray Clone(this JArray list)
        {
            return (JArray)list.DeepClone();
        }

        public static int RemoveAll(this JArray list, Func<JToken, bool> match)
        {
            List<JToken> gone = list.Where(match).ToList();
            foreach (JToken t in gone)
                list.Remove(t);
            return gone.Count;
        }
    }
}
