/*
 * These are the main window's event handlers. Three navigation buttons, each paired with a label,
 * switch a tab control between their own tab and a default picture tab, and swap their images and
 * colors to match. Clicking an order row or changing the order date loads stored order JSON into
 * m_today_obj and renders it into the order_tc rich text box through the tc_add overloads. The
 * selected order is also what the print button sends to a Printer. The settings dialogs reload
 * configuration, the play_* methods share one sound player, and the tray icon and its menu restore
 * or end the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Http;
using System.Timers;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Product;
using System.Media;
using System.ComponentModel;
using Newtonsoft.Json;
using log4net;



namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private void logo_btn_MouseLeave(object sender, EventArgs e)
        {
            logo_btn.BackgroundImage = Properties.Resources.logo_1;
        }

        /// <summary>
        /// Clearing the saved password and turning off auto-login makes the next launch ask for
        /// credentials. The tray icon is disposed before the process exits, and a separate
        /// executable is started by relative name before this process ends with Exit(0).
        /// </summary>
        private void logout_label_Click(object sender, EventArgs e)
        {
            SqliteHelper.set_param("passwd", "");
            SqliteHelper.set_param("auto_login", "0");
            notifyIcon1.Dispose();
            System.Diagnostics.Process.Start("lanrilin.exe");
            System.Environment.Exit(0);
        }

        private void logout_label_MouseEnter(object sender, EventArgs e)
        {
            logout_label.ForeColor = Color.OrangeRed;
        }

        private void logout_label_MouseLeave(object sender, EventArgs e)
        {
            logout_label.ForeColor = Color.White;
        }

        private void name_label_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shop-portal.example/biz/login.php?u=1");
        }

        private void name_label_MouseEnter(object sender, EventArgs e)
        {
            name_label.ForeColor = Color.CornflowerBlue;
        }

        private void name_label_MouseLeave(object sender, EventArgs e)
        {
            name_label.ForeColor = Color.White;
        }

        /// <summary>
        /// Only a left click restores the window; other buttons fall through, so the tray's context
        /// menu can handle a right click.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Clicking acts as a toggle. If the order tab is not shown, it is selected, this button is
        /// highlighted, and the product and qishou buttons are reset. If it is already shown, the
        /// picture tab is selected and only this button's image is reverted. The label keeps its
        /// highlight until MouseLeave sees that another tab is selected.
        /// </summary>
        private void order_btn_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.order_tab)
            {
                this.tabControl1.SelectedTab = this.order_tab;
                this.order_btn.BackgroundImage = Properties.Resources.model_1;
                this.order_label.ForeColor = Color.FromArgb(17, 149, 218);
                this.product_btn.BackgroundImage = Properties.Resources.product;
                this.product_label.ForeColor = Color.White;
                this.qishou_btn.BackgroundImage = Properties.Resources.qishou;
                this.qishou_label.ForeColor = Color.White;
            }
            else
            {
                this.tabControl1.SelectedTab = this.pic_tab;
                this.order_btn.BackgroundImage = Properties.Resources.model;
            }
        }

        private void order_btn_MouseEnter(object sender, EventArgs e)
        {
            this.order_btn.BackgroundImage = Properties.Resources.model_1;
            this.order_label.ForeColor = Color.FromArgb(17, 149, 218);
        }

        /// <summary>
        /// The highlight is kept while the order tab is selected, so the hover style also marks the
        /// active tab.
        /// </summary>
        private void order_btn_MouseLeave(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.order_tab)
            {
                this.order_btn.BackgroundImage = Properties.Resources.model;
                this.order_label.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Orders are reloaded for the currently chosen day, which is passed as a yyyy-MM-dd
        /// string.
        /// </summary>
        private void order_flush_Click(object sender, EventArgs e)
        {
            this.order_flush(this.m_order_date.ToString("yyyy-MM-dd"));
        }
      
        /// <summary>
        /// The box is cleared and a placeholder shown before anything else. A click on the header
        /// row (RowIndex -1) therefore leaves only the placeholder. The oid cell of the clicked
        /// row, together with m_pid, selects the stored content.
        /// </summary>
        private void order_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            order_tc.Clear();
            tc_add("正在加载...");
            
            if (e.RowIndex == -1) return;
            m_today_oid = order_grid.Rows[e.RowIndex].Cells["oid"].Value.ToString();
            var content = SqliteHelper.get_content(m_pid, m_today_oid);
            // On empty content m_today_oid is reset to "", which pr_curr_order_btn_Click treats as
            // no order selected.
            if (string.IsNullOrEmpty(content))
            {
                m_today_oid = "";
                tc_add("稍后重试");//get_content_failed
            }
            else
            {
                m_today_obj = JObject.Parse(content);
                show_order_info();
            }
        }

        private void order_label_Click(object sender, EventArgs e)
        {
            // Passing nulls is harmless because order_btn_Click ignores its arguments. The same
            // holds for the other label handlers that forward to their buttons.
            order_btn_Click(null, null);
        }

        private void order_n_btn_Click(object sender, EventArgs e)
        {
            // The date moves forward only while it is not already today. Comparing yyyy-MM-dd
            // strings ignores the time of day. For example, a date of yesterday becomes today on
            // one click, and the next click does nothing.
            if (this.m_order_date.ToString("yyyy-MM-dd") != DateTime.Now.ToString("yyyy-MM-dd"))
            {
                this.m_order_date = this.m_order_date.AddDays(1.0);
                this.order_flush(this.m_order_date.ToString("yyyy-MM-dd"));
            }
        }

        private void order_p_btn_Click(object sender, EventArgs e)
        {
            // Going back has no lower limit; each click moves one more day into the past and
            // reloads.
            this.m_order_date = this.m_order_date.AddDays(-1.0);
            this.order_flush(this.m_order_date.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Each play_* method points the single shared player at a relative wav path, loads it
        /// synchronously, then starts playback. A second call reuses the same player, so sounds
        /// never overlap. Paths resolve against the working directory.
        /// </summary>
        private void play_confirmreach()
        {
            player.SoundLocation = "locale/confirmreach.wav";
            player.Load();
            player.Play();
        }

        private void play_error()
        {
            player.SoundLocation = "locale/error.wav";
            player.Load();
            player.Play();
        }

        private void play_new()
        {
            player.SoundLocation = "locale/sound.wav";
            player.Load();
            player.Play();
        }

        private void play_qishou()
        {
            player.SoundLocation = "locale/qishou.wav";
            player.Load();
            player.Play();
        }

        private void play_urge()
        {
            player.SoundLocation = "locale/urge.wav";
            player.Load();
            player.Play();
        }
        
        private void pr_curr_order_btn_Click(object sender, EventArgs e)
        {
            // A value of "0" here means no front-desk printer is configured; printing stops with a
            // message box.
            if (m_qiantai_ck == "0")
            {
                MessageBox.Show("请先设置打印机");
                return;
            }
            if (m_today_oid == "")
            {
                MessageBox.Show("需先选择订单");
                return;
            }
            Printer printer;
            // Orders whose waimai_type is "user" print in qiantai mode. Every other type prints in
            // qishou mode and also gets the shop title as sname. Convert.ToInt32 throws if the
            // configured model is not numeric.
            if ((m_today_obj["waimai_type"]).ToString() == "user")
            {
                printer = new Printer(this, this.m_qiantai_printer, "qiantai", Convert.ToInt32(m_qiantai_xinghao), m_print_shouru);
            }
            else
            {
                printer = new Printer(this, this.m_qiantai_printer, "qishou", Convert.ToInt32(m_qiantai_xinghao), m_print_shouru);
                printer.sname = m_title;
            }
            // The printer receives the same parsed object that show_order_info displays, so what
            // is printed matches the text box.
            printer.m_data = this.m_today_obj;
            printer.print();
        }

        /// <summary>
        /// Same toggle pattern as order_btn_Click, applied to the product tab; the order and qishou
        /// buttons are reset.
        /// </summary>
        private void product_btn_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.product_tab)
            {
                this.tabControl1.SelectedTab = this.product_tab;
                this.product_btn.BackgroundImage = Properties.Resources.product_1;
                this.product_label.ForeColor = Color.FromArgb(17, 149, 218);
                this.order_btn.BackgroundImage = Properties.Resources.model;
                this.order_label.ForeColor = Color.White;
                this.qishou_btn.BackgroundImage = Properties.Resources.qishou;
                this.qishou_label.ForeColor = Color.White;
            }
            else
            {
                this.tabControl1.SelectedTab = this.pic_tab;
                this.product_btn.BackgroundImage = Properties.Resources.product;
            }

        }

        private void product_btn_MouseEnter(object sender, EventArgs e)
        {
            this.product_btn.BackgroundImage = Properties.Resources.product_1;
            this.product_label.ForeColor = Color.FromArgb(17, 149, 218);
        }

        private void product_btn_MouseLeave(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.product_tab)
            {
                this.product_btn.BackgroundImage = Properties.Resources.product;
                this.product_label.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// A category click rebuilds product_panel as one column of product controls. The category
        /// id is kept in product_label.Tag.
        /// </summary>
        private void product_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            string category_id = product_grid.Rows[e.RowIndex].Cells["id"].Value.ToString();
            this.product_label.Tag = category_id;
            // This Product instance is never added to the panel; it only supplies the width and
            // height used for column, row and scroll sizes.
            Product.Product sample = new Product.Product();
            this.product_panel.RowCount = 0;
            this.product_panel.ColumnCount = 1;
            this.product_panel.RowStyles.Clear();
            this.product_panel.ColumnStyles.Clear();
            this.product_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, sample.Width + 15));
            this.product_panel.Controls.Clear();
            List<Product.Product> list = m_product[category_id];
            // An empty category returns after the panel is cleared, leaving it blank.
            if (list.Count == 0) return;
            int width = sample.Width;
            this.product_panel.AutoScrollMinSize = new Size(width + 10, 500);
            // Each product gets its own absolute-height row i and is placed in column 0. For
            // example, three products give RowCount 3 with three rows of sample.Height each.
            for (int i = 0; i < list.Count; i++)
            {
                this.product_panel.RowCount++;
                this.product_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, sample.Height));
                this.product_panel.Controls.Add(list[i], 0, i);
            }
            this.product_panel.Refresh();
        }

        private void product_label_Click(object sender, EventArgs e)
        {
            this.product_btn_Click(null, null);
        }

        private void product_panel_MouseEnter(object sender, EventArgs e)
        {
            // Giving the panel focus on hover lets it receive mouse wheel input for scrolling.
            this.product_panel.Focus();
        }
        
        /// <summary>
        /// Same toggle pattern for the qishou tab, resetting the order and product buttons.
        /// </summary>
        private void qishou_btn_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.qishou_tab)
            {
                this.tabControl1.SelectedTab = this.qishou_tab;
                this.qishou_btn.BackgroundImage = Properties.Resources.qishou_1;
                this.qishou_label.ForeColor = Color.FromArgb(17, 149, 218);
                this.order_btn.BackgroundImage = Properties.Resources.model;
                this.order_label.ForeColor = Color.White;
                this.product_btn.BackgroundImage = Properties.Resources.product;
                this.product_label.ForeColor = Color.White;
            }
            else
            {
                this.tabControl1.SelectedTab = this.pic_tab;
                this.qishou_btn.BackgroundImage = Properties.Resources.qishou;
            }
        }

        private void qishou_btn_MouseEnter(object sender, EventArgs e)
        {
            this.qishou_btn.BackgroundImage = Properties.Resources.qishou_1;
            this.qishou_label.ForeColor = Color.FromArgb(17, 149, 218);
        }

        private void qishou_btn_MouseLeave(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.qishou_tab)
            {
                this.qishou_btn.BackgroundImage = Properties.Resources.qishou;
                this.qishou_label.ForeColor = Color.White;
            }
        }

        private void qishou_label_Click(object sender, EventArgs e)
        {
            this.qishou_btn_Click(null, null);
        }

        /// <summary>
        /// The number is accepted if it is all digits of length 7, 8, 10, 11 or 12, or a 3- or
        /// 4-digit prefix, a hyphen and 7 or 8 digits. For example, "010-12345678" matches the 3-8
        /// form, while a 9-digit string, or one with spaces, matches none.
        /// </summary>
        private bool check_tel(string tel)
        {
            Regex re7 = new Regex(@"^\d{7}$");
            Regex re8 = new Regex(@"^\d{8}$");
            Regex re10 = new Regex(@"^\d{10}$");
            Regex re11 = new Regex(@"^\d{11}$");
            Regex re12 = new Regex(@"^\d{12}$");
            Regex re3_7 = new Regex(@"^\d{3}-\d{7}$");
            Regex re3_8 = new Regex(@"^\d{3}-\d{8}$");
            Regex re4_7 = new Regex(@"^\d{4}-\d{7}$");
            Regex re4_8 = new Regex(@"^\d{4}-\d{8}$");
            if (re7.IsMatch(tel) || re8.IsMatch(tel) || re10.IsMatch(tel) || re11.IsMatch(tel) || re12.IsMatch(tel) || re3_7.IsMatch(tel) || re3_8.IsMatch(tel) || re4_7.IsMatch(tel) || re4_8.IsMatch(tel))
                return true;
            return false ;
        }

        /// <summary>
        /// The panel behind the phone box shows the result: transparent when empty, dark green when
        /// check_tel accepts the trimmed text, red otherwise.
        /// </summary>
        private void qs_usertel_tb_TextChanged(object sender, EventArgs e)
        {
            if (this.qs_usertel_tb.Text.Trim() == "")
            {
                this.qs_tel_panel.BackColor = Color.Transparent;
                return;
            }

            if (check_tel(this.qs_usertel_tb.Text.Trim()))
            {

                this.qs_tel_panel.BackColor = Color.DarkGreen;
            }
            else
            {
                this.qs_tel_panel.BackColor = Color.Red;
            }
            // Any non-empty phone text unchecks qs_kuaisu_ck. This also happens when the text is
            // filled in by qs_search_com_SelectedIndexChanged.
            if (this.qs_usertel_tb.Text.Length > 0) 
                this.qs_kuaisu_ck.Checked = false;
        }

        /// <summary>
        /// The modal settings dialog gets the shop title. Only an OK result reloads configuration,
        /// and the two labels then follow the reloaded m_show_daijie flag.
        /// </summary>
        private void setting_btn_Click(object sender, EventArgs e)
        {
            Setting form = new Setting();
            form.StartPosition = FormStartPosition.CenterParent;
            form.sname = m_title;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                this.load_config();
                daijie_label.Visible = m_show_daijie;
                account_label.Visible = m_show_daijie;
            }
        }

        private void setting_btn_MouseEnter(object sender, EventArgs e)
        {
            this.setting_btn.BackgroundImage = Properties.Resources.setting_1;
            this.setting_label.ForeColor = Color.FromArgb(17, 149, 218);
        }

        private void setting_btn_MouseLeave(object sender, EventArgs e)
        {
            this.setting_btn.BackgroundImage = Properties.Resources.setting;
            this.setting_label.ForeColor = Color.White;
        }

        private void setting_label_Click(object sender, EventArgs e)
        {
            this.setting_btn_Click(null, null);
        }

        /// <summary>
        /// Renders m_today_obj into order_tc as a receipt. The sections are a header, customer
        /// details, the item list, and then, for "sj" orders only, discounts, extras, merchant fees
        /// and the platform settlement. Each section is introduced by a dashed rule.
        /// </summary>
        private void show_order_info()
        {
            string ex_name = Convert.ToString(m_today_obj["ex_name"]);
            this.order_tc.Clear();
            var shuxian = "----------------------------------------------";
            Font font16 = new Font("宋体", 11f, FontStyle.Regular);
            Font font16b = new Font("宋体", 11f, FontStyle.Bold);
            Font font20b = new Font("宋体", 15f, FontStyle.Bold);
            if (m_today_obj["ex_name"] == null)
            {
                System.Windows.Forms.MessageBox.Show("返回数据有误", "订单 " + m_today_oid);
                return;
            }
            string today_nb = "";
            // Only the last two characters of the oid are shown as the order number; for example
            // "1005" is shown as "#05". Shorter ids are shown whole.
            if (m_today_oid.Length > 2)
                today_nb = m_today_oid.Substring(m_today_oid.Length - 2, 2);
            else today_nb = m_today_oid;
            this.tc_add(string.Format("单号: #{0}", today_nb), font20b, true);
            this.tc_add("");
            this.tc_add(string.Format("姓名: {0}", ex_name), font16, true);
            this.tc_add(string.Format("电话: {0}", (m_today_obj["mobile"]).ToString()), font16, true);
            this.tc_add(string.Format("地址: {0}", (m_today_obj["ex_address"]).ToString()), font16, true);
            this.tc_add(string.Format("备注: {0}", (m_today_obj["ex_remark"]).ToString()), font16, true);
            this.tc_add(shuxian);
            this.tc_add("商品清单");
            JArray arr = (JArray)m_today_obj["list"];
            // Each item line is tab-separated: the title passed through fix, the quantity after *,
            // and the unit price.
            foreach (JToken tkn in arr)
            {
                this.tc_add(string.Format("\t{0}\t*{1}\t¥{2}", fix((tkn["team_title"]).ToString() + (tkn["sku_title"]).ToString()), (tkn["quantity"]).ToString(), (tkn["team_price"]).ToString()), font16b, true);
            }
            // Any waimai_type other than "sj" stops here, after the item list.
            if ((m_today_obj["waimai_type"]).ToString() != "sj")
            {
                return;
            }
            // The extra-section header appears only if there is a full-reduction note, a gift
            // note, or a coupon type other than "0".
            if (((m_today_obj["mj_info"] != null && (m_today_obj["mj_info"]).ToString().Trim() != "")
                || (m_today_obj["mz_info"] != null && (m_today_obj["mz_info"]).ToString().Trim() != ""))
                || (m_today_obj["yhq_type"]).ToString() != "0")
            {
                this.tc_add(shuxian);
                this.tc_add("其它");
            }
            // Coupon type "1" and type "2" print different labels; other values print no coupon
            // line.
            if ((m_today_obj["yhq_type"]).ToString().Trim() == "1")
            {
                this.tc_add(string.Format("\t{0}\t-¥{1}", fix("平台优惠券"), (m_today_obj["yhq_money"]).ToString()), font16, true);
            }
            else if ((m_today_obj["yhq_type"]).ToString().Trim() == "2")
            {
                this.tc_add(string.Format("\t{0}\t-¥{1}", fix("商家优惠券"), (m_today_obj["yhq_money"]).ToString()), font16, true);
            }
            if (m_today_obj["mj_info"] != null && (m_today_obj["mj_info"]).ToString().Trim() != "")
            {
                this.tc_add(string.Format("\t{0}\t-¥{1}", fix("[" + (m_today_obj["mj_info"]).ToString() + "]"), (m_today_obj["mj_fee"]).ToString()), font16, true);
            }
            if (m_today_obj["mz_info"] != null && (m_today_obj["mz_info"]).ToString().Trim() != "")
            {
                this.tc_add(string.Format("\t{0}", (m_today_obj["mz_info"]).ToString()), font16, true);
            }
            // The addition array's header is printed only when the array has entries.
            if (m_today_obj["addition"] != null && (m_today_obj["addition"]).ToString().Trim() != "")
            {
                arr = (JArray)m_today_obj["addition"];
                if (arr.Count > 0)
                {
                    this.tc_add(shuxian);
                    this.tc_add("商品附加");
                    foreach (JToken tkn in arr)
                    {
                        this.tc_add(string.Format("\t{0}\t¥{1}", fix((tkn["type"]).ToString()), (tkn["fee"]).ToString()), font16, true);
                    }
                }
            }
            // The merchant-extras header appears if any of the three fee fields exists, even when
            // partner_var is an empty array.
            if (m_today_obj["service_fee"] != null || m_today_obj["partner_var"] != null || m_today_obj["pack_fee"] != null)
            {
                this.tc_add(shuxian);
                this.tc_add("商家附加");
            }
            if (m_today_obj["service_fee"] != null)
            {
                this.tc_add(string.Format("\t{0}\t¥{1}", fix("服务费"), (m_today_obj["service_fee"]).ToString()), font16, true);
            }
            if (m_today_obj["pack_fee"] != null)
            {
                this.tc_add(string.Format("\t{0}\t¥{1}", fix("餐盒费"), (m_today_obj["pack_fee"]).ToString()), font16, true);
            }

            if (m_today_obj["partner_var"] != null)
            {
                var varlist = (JArray)m_today_obj["partner_var"];
                foreach (JToken tkn in varlist)
                {
                    this.tc_add(string.Format("\t{0}\t¥{1}", fix((tkn["name"]).ToString()), (tkn["price"]).ToString()), font16, true);
                }

            }
            this.tc_add(shuxian);
            this.tc_add("平台结算");
            this.tc_add(string.Format("\t{0}\t¥{1}", fix("配送费"), (m_today_obj["fare"]).ToString()), font16, true);
            // The original price is rebuilt as the paid amount plus the two discounts. For
            // example, origin 30, mj_fee 5 and nb_fee 2 give 37. A missing discount counts as 0.
            // float.Parse uses the current culture and throws on text it cannot read.
            float origin = float.Parse((m_today_obj["origin"]).ToString());
            float mj_fee = m_today_obj["mj_fee"] != null ? float.Parse((m_today_obj["mj_fee"]).ToString()) : 0;
            float nb_fee = m_today_obj["nb_fee"] != null ? float.Parse((m_today_obj["nb_fee"]).ToString()) : 0;

            float yuanjia = origin + mj_fee + nb_fee;
            this.tc_add(string.Format("\t{0}\t¥{1}", fix("原价"), yuanjia), font16, true);
            this.tc_add(string.Format("\t{0}\t¥{1}", fix("用户在线支付"), (m_today_obj["origin"]).ToString()), font16, true);
            // The income label is written without a newline, so the amount that follows sits on
            // the same line, colored dark red.
            this.tc_add(string.Format("\t{0}", fix("本单收入")), font16, false);
            this.tc_add(string.Format("\t¥{0}", (m_today_obj["bdsy"]).ToString()), font16, Color.DarkRed);
        }

        /// <summary>
        /// Moving the caret to the end before setting color and font makes the style apply only to
        /// the appended text, not to anything selected earlier.
        /// </summary>
        private void tc_add(string s) {
   
            order_tc.SelectionStart = order_tc.Text.Length;
            this.order_tc.SelectionColor = this.m_default_color;
            this.order_tc.SelectionFont = this.m_default_font;
            this.order_tc.AppendText(s + Environment.NewLine);
        }

        /// <summary>
        /// With newline false the next tc_add continues on the same line. show_order_info uses this
        /// to pair a label with a differently colored value.
        /// </summary>
        private void tc_add(string s, Font font, bool newline = true) {
            order_tc.SelectionStart = order_tc.Text.Length;
            this.order_tc.SelectionColor = this.m_default_color;
            this.order_tc.SelectionFont = font;
            if (newline) this.order_tc.AppendText(s + Environment.NewLine);
            else this.order_tc.AppendText(s);
        }

        /// <summary>
        /// Like the font overload, but with a caller-chosen color, and it always ends the line.
        /// </summary>
        private void tc_add(string s, Font font, Color color) {
            order_tc.SelectionStart = order_tc.Text.Length;
            this.order_tc.SelectionColor = color;
            this.order_tc.SelectionFont = font;
            this.order_tc.AppendText(s + Environment.NewLine);
        }

        /// <summary>
        /// tm is read as seconds since the Unix epoch. The epoch is shifted to local time and the
        /// seconds added, so the result is a local calendar day. Convert.ToInt64 throws on
        /// non-numeric input.
        /// </summary>
        private string tm2date(string tm) {
            long ts = Convert.ToInt64(tm);
            return TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(ts).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Worker progress updates the tip label only when m_today_type is "hujiao". A UserState
        /// that is not a string becomes null.
        /// </summary>
        private void today_work_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (m_today_type == "hujiao")
            {
                var state = e.UserState as string;
                this.qs_tip_label.Text = state;
            }
        }

        /// <summary>
        /// Same flow as setting_btn_Click, but the dialog is centered on the screen, since it can
        /// be opened from the tray while the window is hidden.
        /// </summary>
        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setting form = new Setting();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.sname = m_title;
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                this.load_config();
                daijie_label.Visible = m_show_daijie;
                account_label.Visible = m_show_daijie;
            }
        }

        /// <summary>
        /// The tray icon is disposed first so it does not stay in the notification area; Exit then
        /// ends the process even if other threads are still running.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            notifyIcon1.Dispose();
            this.Close();
            this.Dispose();
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Restores the window and its taskbar entry, as a left click on the tray icon does.
        /// </summary>
        private void 主界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Copies the chosen address entry into the name, phone and address boxes. Setting the
        /// phone text fires qs_usertel_tb_TextChanged, which validates it and unchecks
        /// qs_kuaisu_ck. A selection that is not an AddrItem is ignored.
        /// </summary>
        private void qs_search_com_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AddrItem sel = qs_search_com.SelectedItem as AddrItem;
                if (sel == null) return;
                qs_username_tb.Text = sel.realname;
                qs_usertel_tb.Text = sel.mobile;
                qs_userAddress_tb.Text = sel.address;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                MessageBox.Show(ex.Message);
                LogHelper.log("呼叫骑手模糊获取地址", ex);
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form when disposing is true;
        /// the finalizer path only calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
