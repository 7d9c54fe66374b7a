/*
 * Lays out and prints receipt-style tickets on narrow thermal paper through
 * System.Drawing.Printing, drawing every line itself with a vertical cursor, m_y, that only moves
 * down. A Printer built from a form, a printer name, a format key and a paper width prints one
 * page. Its print() calls PrintDocument.Print, whose PrintPage handler picks a layout by the
 * format key and reads order fields from the JObject in m_data, which must be set before printing.
 * A Printer built from a list instead holds named sections added with add(). Its print() routes
 * each section to a station by name prefix and, for every copy, creates a format-key Printer with
 * the "daoyin" layout and a JObject built for it. All layouts share the pr_string, pr_line and
 * pr_image helpers, which draw on the Graphics stored in m_g and advance m_y.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class Printer
    {
        /// <summary>
        /// Graphics of the page being printed; each layout method stores it here first so the pr_*
        /// helpers can draw without taking it as a parameter.
        /// </summary>
        Graphics m_g;
        Form1 m_parent;

        public JObject m_data;

        /// <summary>
        /// Printable width, used both as the PaperSize width and as the right edge for wrapping and
        /// centring in pr_string and pr_line; PaperSize takes hundredths of an inch, so 210 is 2.1
        /// inches.
        /// </summary>
        private int m_width;
        /// <summary>
        /// Maximum number of characters fix() keeps from an item name, set with the paper width to
        /// 7, 9 or 10.
        /// </summary>
        public int m_fix_width;
        /// <summary>
        /// Horizontal positions of the name, quantity and price columns, used with the x-positioned
        /// pr_string overload.
        /// </summary>
        private int x0, x1, x2;
        private int m_paper_width_mm;
        private string m_geshi;
        private PrintDocument m_pd = new PrintDocument();
        /// <summary>
        /// Estimated character advance as a fraction of font size: pr_string counts a char below
        /// code 128 as m_charBei*size and any other char as twice that, so at size 11 an ASCII char
        /// is about 8.69 wide and a CJK char about 17.38.
        /// </summary>
        private float m_charBei = 0.79f;
        /// <summary>
        /// Line advance as a multiple of font size; one line in a size-11 font moves m_y by 17.6.
        /// </summary>
        private float m_lineHeight = 1.6f;
        private string m_fontName = "宋体";
        private SolidBrush m_sb = new SolidBrush(Color.Black);
        private Font fBody, fSession, fShou, fId, fQingdan, fRemark, fPhone;
        /// <summary>
        /// Vertical drawing cursor; it starts at 0 and is only ever increased, so each Printer lays
        /// out a single page from the top.
        /// </summary>
        private float m_y = 0;
        private bool m_print_shouru;
        private string m_huizong_title;
        public string m_huizong_date1;
        public string m_huizong_date2;
        /// <summary>
        /// Shop name printed by qishou, which reads it from this field rather than from m_data.
        /// </summary>
        public string sname;

        // 速派帮 tickets (printerAsync): sections of guide codes, each printed at its station.
        public string m_print_time, m_print_title;
        /// <summary>
        /// Per-station settings read by print(): the _ck flag must equal "1" for that station to
        /// print, _printer names the printer, _xinghao is parsed as the paper width in millimetres
        /// and _num is the copy count.
        /// </summary>
        public string m_qiantai_ck, m_qiantai_printer, m_qiantai_xinghao;
        public string m_chu1_ck, m_chu1_printer, m_chu1_xinghao;
        public string m_chu2_ck, m_chu2_printer, m_chu2_xinghao;
        public int m_qiantai_num, m_chu1_num, m_chu2_num;
        /// <summary>
        /// Joined with spaces into the footer line of every section ticket.
        /// </summary>
        private List<string> m_lian;
        /// <summary>
        /// Sections in the order add() was called, which is the order print() sends them; this list
        /// being non-null is what puts print() into section mode.
        /// </summary>
        private List<KeyValuePair<string, List<string>>> m_sections;

        /// <summary>
        /// Section-mode constructor: it leaves the PrintDocument without a PrintPage handler and
        /// the fonts unset, so this instance never draws a page itself and only dispatches through
        /// print().
        /// </summary>
        public Printer(List<string> lian)
        {
            m_lian = lian;
            m_sections = new List<KeyValuePair<string, List<string>>>();
        }

        /// <summary>
        /// A section of the ticket; its first code is the fixed entry and is not printed.
        /// </summary>
        public void add(string name, List<string> codes)
        {
            // Names are matched by prefix in print(), and a repeated name adds a second, separate
            // section.
            m_sections.Add(new KeyValuePair<string, List<string>>(name, codes));
        }

        /// <summary>
        /// Single-ticket constructor; m_sections stays null, so print() prints this instance's own
        /// page. The paper width picks the wrap width, name truncation and column positions, while
        /// the fonts are the same in every case; any width other than 58 or 80 gets the default
        /// layout.
        /// </summary>
        public Printer(Form1 parent, string print_name, string geshi, int paper_width_mm, bool print_shouru)
        {
            m_parent = parent;
            m_paper_width_mm = paper_width_mm;
            m_geshi = geshi;
            m_print_shouru = print_shouru;
            switch (paper_width_mm)
            {
                case 58:
                    m_width = 210;
                    m_fix_width = 7;
                    x0 = 0;
                    x1 = 125;
                    x2 = 150;
                    fBody = new Font(m_fontName, 11.0f, FontStyle.Regular);
                    fSession = new Font(m_fontName, 11.0f, FontStyle.Bold);
                    fQingdan = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fRemark = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fShou = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fPhone = new Font(m_fontName, 15.0f, FontStyle.Bold);
                    fId = new Font(m_fontName, 25.0f, FontStyle.Bold);
                    break;
                case 80:
                    m_width = 285;
                    m_fix_width = 9;
                    x0 = 0;
                    x1 = 180;
                    x2 = 220;
                    fBody = new Font(m_fontName, 11.0f, FontStyle.Regular);
                    fSession = new Font(m_fontName, 11.0f, FontStyle.Bold);
                    fQingdan = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fRemark = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fShou = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fPhone = new Font(m_fontName, 15.0f, FontStyle.Bold);
                    fId = new Font(m_fontName, 25.0f, FontStyle.Bold);
                    break;
                default:
                    m_width = 200;
                    m_fix_width = 10;
                    x0 = 0;
                    x1 = 130;
                    x2 = 160;
                    fBody = new Font(m_fontName, 11.0f, FontStyle.Regular);
                    fSession = new Font(m_fontName, 11.0f, FontStyle.Bold);
                    fQingdan = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fRemark = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fShou = new Font(m_fontName, 13.0f, FontStyle.Bold);
                    fPhone = new Font(m_fontName, 15.0f, FontStyle.Bold);
                    fId = new Font(m_fontName, 25.0f, FontStyle.Bold);
                    break;
            }
            // The handler must be attached before Print() is called; it renders one page per print
            // because HasMorePages is never set.
            m_pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            Console.WriteLine(m_width);
            m_pd.PrinterSettings.PrinterName = print_name;
            // Height 2000 gives a 20-inch page so that long tickets fit on it.
            m_pd.DefaultPageSettings.PaperSize = new PaperSize("", m_width, 2000);
            // StandardPrintController prints without the progress dialog that Windows Forms shows
            // by default.
            m_pd.PrintController = new StandardPrintController();
        }

        /// <summary>
        /// Dispatches on the format key given to the constructor; a key matching none of the
        /// branches leaves the page blank.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (m_geshi == "qiantai")
            {
                qiantai(e.Graphics);
            }
            else if (m_geshi == "chu1")
            {
                chu1(e.Graphics);
            }
            else if (m_geshi == "chu2")
            {
                chu2(e.Graphics);
            }
            else if (m_geshi == "huizong1")
            {
                // Both summary keys share one layout and differ only in the title and, for
                // huizong2, an extra date-range line.
                m_huizong_title = "优送今日订单明细";
                huizong(e.Graphics);
            }
            else if (m_geshi == "huizong2")
            {
                m_huizong_title = "优送自定义订单明细";
                huizong(e.Graphics);
            }
            else if (m_geshi == "qishou")
            {
                qishou(e.Graphics);
            }
            else if (m_geshi == "daoyin")
            {
                daoyin(e.Graphics);
            }
        }

        /// <summary>
        /// Summary layout: expects m_data to hold an spqd array (team_title, count, total_price)
        /// and the fee keys read below; each key is read with ToString(), so a missing one throws a
        /// NullReferenceException.
        /// </summary>
        private void huizong(Graphics g)
        {
            m_g = g;
            pr_string(m_huizong_title, fRemark, "^");

            if (m_geshi == "huizong2")
            {
                // The range comes from the public m_huizong_date1 and m_huizong_date2 fields,
                // which the caller sets before printing.
                pr_string(string.Format("{0} | {1}", m_huizong_date1, m_huizong_date2), fBody, "^");
            }
            m_y += 10;
            pr_line(fBody);
            pr_string("商品清单", fShou, "<");
            JArray list = (JArray)m_data["spqd"];
            // Each row draws the name and count without advancing, and the price call with newline
            // true moves m_y, so the three columns share one line.
            foreach (JToken t in list) {
                m_y += 6;
                pr_string(fix(t["team_title"].ToString()), fBody, x0, false);
                pr_string("*" + t["count"].ToString(), fBody, x1, false);
                pr_string("¥" + t["total_price"].ToString(), fBody, x2, true);
            }
            m_y += 10;
            pr_line(fBody);
            pr_string("其它", fSession, "<");

            pr_string("餐盒费", fBody, x0, false);
            pr_string("¥" + m_data["pack_fee"].ToString(), fBody, x1, true);
            
            pr_string("服务费", fBody, x0, false);
            pr_string("¥" + m_data["service_fee"].ToString(), fBody, x1, true);

            pr_string("配送费  ", fBody, x0, false);
            pr_string("¥" + m_data["fare"].ToString(), fBody, x1, true);

            pr_string("首单优惠", fBody, x0, false);
            pr_string("¥" + m_data["nb_fee"].ToString(), fBody, x1, true);

            pr_string("商家首单优", fBody, x0, false);
            pr_string("¥" + m_data["sj_nb_fee"].ToString(), fBody, x1, true);

            pr_string("优惠券金额", fBody, x0, false);
            pr_string("¥" + m_data["yhq_money"].ToString(), fBody, x1, true);
    
            pr_line(fBody);
            pr_string("顾客实付", fBody, x0, false);
            // The paid and income amounts are drawn 20 units left of x1.
            pr_string("¥" + m_data["origin"].ToString(), fBody, x1 - 20, true);

            pr_string("本单收入", fBody, x0, false);
            pr_string("¥" + m_data["bdsy"].ToString(), fBody, x1 - 20, true);

            m_y += 10;
            pr_string(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fBody, x0, false);

        }

        /// <summary>
        /// Kitchen layout: logo, order number, shop and time, the remark, then item names with
        /// quantities but no prices.
        /// </summary>
        private void chu1(Graphics g)
        {
            m_g = g;
            int imgWidth = pr_image(@"locale/logo.png");
            string oid = m_data["oid"].ToString();
            // Keeps the last two characters of oid, so "10057" prints as "#57"; an oid shorter
            // than two characters makes Substring throw.
            string oidTmp = oid.Substring(oid.Length - 2, 2);
            // Drawn at a fixed y of 6 beside the logo and without moving m_y, since pr_image has
            // already advanced past the logo.
            m_g.DrawString("#" + oidTmp, fId, m_sb, imgWidth + 30, 6);

            pr_line(fBody);
            pr_string(m_data["sname"].ToString(), fRemark, "^");
            pr_string(m_data["dateline"].ToString(), fBody, "^");
            pr_line(fBody);
            pr_string("备注：", fBody, "<");
            string remark = m_data["ex_remark"].ToString();
            pr_string(remark, fRemark, "<");

            m_y += 10;
            pr_line(fBody);
            pr_string("商品清单", fBody, "<");

            JArray list = (JArray)m_data["list"];
            foreach (JToken t in list)
            {
                m_y += 5;
                // Title and SKU are joined before fix(), so the SKU is cut first: with m_fix_width
                // 7, a 5-char title and a 4-char SKU keep only the first 2 SKU chars.
                pr_string(fix(t["team_title"].ToString() + t["sku_title"].ToString()), fQingdan, x0, false);
                pr_string("*" + t["quantity"].ToString(), fBody, x2, true);
            }
            // The gift text goes on its own line after a label line, with 20 units of space above.
            if (m_data["mz_info"] != null && m_data["mz_info"].ToString().Trim() != "")
            {
                m_y += 20;
                pr_string("[满赠]", fBody, x0, true);
                pr_string(m_data["mz_info"].ToString(), fQingdan, x0, true);
            }
        }

        private void chu2(Graphics g)
        {
            // The second kitchen ticket uses the same layout as the first.
            this.chu1(g);
        }

        /// <summary>
        /// Front-desk layout with prices, discounts, fees, platform settlement and a masked
        /// contact. Apart from the null-checked keys, it reads oid, sname, dateline, ex_remark,
        /// list, yhq_type, fare, origin, mobile and ex_name directly, and bdsy when m_print_shouru
        /// is set.
        /// </summary>
        private void qiantai(Graphics g)
        {
            m_g = g;
            int imgWidth = pr_image(@"locale/logo.png");
            string oid = m_data["oid"].ToString();
            string oidTmp = oid.Substring(oid.Length - 2, 2);
            m_g.DrawString("#" + oidTmp, fId, m_sb, imgWidth + 30, 6);

            pr_line(fBody);
            pr_string(m_data["sname"].ToString(), fRemark, "^");
            pr_string(m_data["dateline"].ToString(), fBody, "^");
            pr_line(fBody);
            pr_string("备注：", fBody, "<");
            string remark = m_data["ex_remark"].ToString();
            pr_string(remark, fRemark, "<");

            m_y += 10;
            pr_line(fBody);
            pr_string("商品清单", fBody, "<");

            JArray list = (JArray)m_data["list"];
            foreach(JToken t in list){
                m_y += 6;
                pr_string(fix(t["team_title"].ToString()), fQingdan, x0, false);
                pr_string("*" + t["quantity"].ToString(), fQingdan, x1, false);
                pr_string("¥" + t["team_price"].ToString(), fQingdan, x2, true);
            }

            // The header appears when any discount or gift below will print; yhq_type is compared
            // here without Trim but trimmed in the checks after it, and it must be present because
            // ToString() is called on it.
            if ((m_data["mj_info"] != null && m_data["mj_info"].ToString().Trim() != "") || (m_data["mz_info"] != null && m_data["mz_info"].ToString().Trim() != "") || (m_data["yhq_type"].ToString() != "0"))
            {
                pr_line(fBody);
                pr_string("其它", fSession, "<");
            }
            
            // Coupon types "1" and "2" select two different labels for the same yhq_money amount;
            // any other value prints no coupon line.
            if (m_data["yhq_type"].ToString().Trim() == "1")
            {
                pr_string("平台优惠券", fBody, x0, false);
                pr_string("-¥" + m_data["yhq_money"].ToString(), fBody, x1, true); 
            }
            else if (m_data["yhq_type"].ToString().Trim() == "2")
            {
                pr_string("商家优惠券", fBody, x0, false);
                pr_string("-¥" + m_data["yhq_money"].ToString(), fBody, x1, true); 
            }

            if (m_data["mj_info"] != null && m_data["mj_info"].ToString().Trim() != "")
            {
                pr_string("[" + m_data["mj_info"].ToString().Trim() + "]", fBody, x0, false);
                pr_string("-¥" + m_data["mj_fee"].ToString(), fBody, x1, true); 
            }

            if (m_data["mz_info"] != null && m_data["mz_info"].ToString().Trim() != "")
            {
                pr_string(m_data["mz_info"].ToString(), fBody, x0, true); 
            }

            // addition is tested as non-blank text and then cast to JArray, so when present it
            // must be an array; an empty array prints no header.
            if (m_data["addition"] != null && m_data["addition"].ToString().Trim() != "")
            {
                list = (JArray)m_data["addition"];
                if (list.Count > 0)
                {
                    pr_line(fBody);
                    pr_string("商品附加", fSession, "<");
                    foreach (JToken t in list)
                    {
                        pr_string(fix(t["type"].ToString()), fBody, x0, false);
                        pr_string("¥" + t["fee"].ToString(), fBody, x1, true);
                    }
                }
            }

            // The header prints if any of the three keys exists, even when partner_var is an empty
            // array.
            if (m_data["service_fee"] != null || m_data["partner_var"] != null || m_data["pack_fee"] != null)
            {
                pr_line(fBody);
                pr_string("商家附加", fSession, "<");
            }
            if (m_data["service_fee"] != null)
            {
                pr_string("服务费", fBody, x0, false);
                pr_string("¥" + m_data["service_fee"].ToString(), fBody, x1, true);
            }

            if (m_data["pack_fee"] != null)
            {
                pr_string("餐盒费", fBody, x0, false);
                pr_string("¥" + m_data["pack_fee"].ToString(), fBody, x1, true);
            }
            if (m_data["partner_var"] != null)
            {
                list = (JArray)m_data["partner_var"];
                foreach (JToken t in list)
                {
                    pr_string(fix(t["name"].ToString()), fBody, x0, false);
                    pr_string("¥" + t["price"].ToString(), fBody, x1, true);
                }
            }

            pr_line(fBody);
            pr_string("平台结算", fSession, "<");
            pr_string("配送费", fBody, x0, false);
            pr_string("¥" + m_data["fare"].ToString(), fBody, x1, true);

            // The original price adds mj_fee and nb_fee back onto origin: origin 30, mj_fee 5 and
            // nb_fee 3 give 38. float.Parse uses the current culture, and "¥" + yj uses float's
            // default formatting, so 38 prints without decimals.
            float t_origin = float.Parse( m_data["origin"].ToString());
            float t_mj_fee = m_data["mj_fee"] != null ? float.Parse(m_data["mj_fee"].ToString()) : 0;
            float t_nb_fee = m_data["nb_fee"] != null ? float.Parse(m_data["nb_fee"].ToString()) : 0;
            float yj = t_origin + t_mj_fee + t_nb_fee; 

            pr_string("原价", fBody, x0, false);
            pr_string("¥" + yj, fBody, x1, true);

            pr_string("用户在线支付", fBody, x0, false);
            pr_string("¥" + m_data["origin"].ToString(), fShou, x1 - 20, true);

            if (m_print_shouru)
            {
                pr_string("本单收入", fBody, x0, false);
                pr_string("¥" + m_data["bdsy"].ToString(), fShou, x1 - 20, true);
            }

            pr_line(fBody);
            pr_string("为保护用户隐私，顾客地址电话已隐藏，您可登陆优送商家端或骑手端查看", fBody, "<");
            string hj = m_data["mobile"].ToString().Trim();
            // An 11-character number keeps its first three and last three characters, so
            // "12345678901" becomes "123*****901"; other lengths print as given.
            if (hj.Length == 11) hj = string.Format("{0}*****{1}", hj.Substring(0, 3), hj.Substring(8, 3));
            pr_string(hj, fPhone, "^");
            pr_string(m_data["ex_name"].ToString(), fPhone, "^");
        }

        /// <summary>
        /// One section of a 速派帮 ticket: title, section, time and its codes.
        /// </summary>
        private void daoyin(Graphics g)
        {
            // Expects title, name, time, codes and lian keys in m_data, as print() builds them in
            // section mode; each code gets its own left-aligned line in the list font.
            m_g = g;
            pr_string(m_data["title"].ToString(), fRemark, "^");
            pr_string(m_data["name"].ToString(), fShou, "^");
            pr_string(m_data["time"].ToString(), fBody, "^");
            pr_line(fBody);
            foreach (JToken code in (JArray)m_data["codes"])
                pr_string(code.ToString(), fQingdan, "<");
            pr_line(fBody);
            pr_string(m_data["lian"].ToString(), fBody, "^");
        }

        // 转换日期格式
        private string tm2date(string tm)
        {
            // Treats tm as whole seconds since 1970-01-01, with that start shifted into local time
            // before the seconds are added; a non-numeric string makes Convert.ToInt64 throw.
            long t = Convert.ToInt64(tm);
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(t);
            return dt.ToString("yyyy-MM-dd HH:mm:ss");

        }
        
        private void qishou(Graphics g)
        {
            // Rider ticket accepting two data shapes: when realname is present it reads the plain
            // keys and a Unix-seconds create_time, otherwise the ex_-prefixed order keys and the
            // already formatted dateline.
            m_g = g;
            string _name = "";
            string _remark = "";
            string _mobile = "";
            string _address = "";
            string _created = "";
            string _oid = "";
            if (m_data["realname"] != null)
            {
                _name = m_data["realname"].ToString();
                _remark = m_data["remark"].ToString();
                _mobile = m_data["mobile"].ToString().Trim();
                _address = m_data["address"].ToString().Trim();
                _oid = m_data["id"].ToString();
                _created = tm2date(m_data["create_time"].ToString());
            }
            else
            {
                _name = m_data["ex_name"].ToString();
                _remark = m_data["ex_remark"].ToString();
                _mobile = m_data["mobile"].ToString().Trim();
                _address = m_data["ex_address"].ToString().Trim();
                _oid = m_data["oid"].ToString();
                _created = m_data["dateline"].ToString();
            }
            
            // A quick-call ticket stops after the footer, so no customer block is printed.
            bool is_quick = _name == "快速呼叫";
            int imgWidth = pr_image(@"locale/logo.png");
            string id = "";
            // An id of two characters or fewer is printed whole.
            if (_oid.Length > 2) id = _oid.Substring(_oid.Length - 2, 2); else id = _oid;
            m_g.DrawString("#" + id, fId, m_sb, imgWidth + 30, 6);
            pr_line(fBody);
            pr_string(sname, fRemark, "^");
            pr_string(_created, fBody, "^");
            pr_line(fBody);
            pr_string("备注：", fBody, "<");
            pr_string(_remark, fRemark, "<");
            m_y += 10;
            pr_line(fBody);

            // Leaves 250 units of blank space between the two rules.
            m_y += 250;
            pr_line(fBody);
            pr_string("优送·快速派送", fBody, "^");

            if (is_quick)
            {
                return;
            }
            pr_line(fBody);
            // Name masking keeps the first character and, for three or more, the third: "AB" gives
            // "A*", "ABC" gives "A*C", "ABCDE" gives "A*C*"; a single character is unchanged.
            if (_name.Length == 2)
                _name = string.Format("{0}*", _name.Substring(0, 1));
            else if (_name.Length == 3)
                _name = string.Format("{0}*{1}", _name.Substring(0, 1), _name.Substring(2, 1));
            else if (_name.Length > 3)
                _name = string.Format("{0}*{1}*", _name.Substring(0, 1), _name.Substring(2, 1));
            // An 11-character mobile keeps its first and last three characters, other lengths over
            // 5 keep only the first three, and 5 or fewer print as given; an address longer than 3
            // keeps its first three characters.
            if (_mobile.Length == 11)
                _mobile = string.Format("{0}*****{1}", _mobile.Substring(0, 3), _mobile.Substring(8, 3));
            else if (_mobile.Length > 5)
                _mobile = string.Format("{0}****", _mobile.Substring(0, 3));
            if (_address.Length > 3)
                _address = string.Format("{0}****", _address.Substring(0, 3));
            pr_string(_name, fPhone, "^");
            pr_string(_mobile, fPhone, "^");
            pr_string(_address, fPhone, "^");
        }

        /// <summary>
        /// Truncates by UTF-16 code unit: with width 7, a 10-character name keeps its first 7, and
        /// shorter names pass through unchanged.
        /// </summary>
        string fix(string s) {
            if (s.Length > m_fix_width)
            {
                s = s.Substring(0, m_fix_width);
            }
            return s;
        }

        /// <summary>
        /// Wraps by estimated rather than measured width: widths accumulate per char, and once the
        /// total passes m_width a newline goes before that char and counting restarts from it. At
        /// size 11 with width 210, 12 CJK chars total 208.56 and fit, and the 13th reaches 225.94
        /// and starts line two. Only single-line text is centred, wrapped text starts at x 0, and
        /// m_y advances by the line count times the line height.
        /// </summary>
        void pr_string(string str, Font f, string align="<")
        {
            int c = 1;
            StringBuilder sb = new StringBuilder();
            float curWidth = 0;
            foreach (char s in str)
            {
                int charToInt = Convert.ToInt32(s);
                float charWidth = charToInt < 128 ? m_charBei * f.Size : 2 * m_charBei * f.Size;
                curWidth += charWidth;
                if (curWidth > m_width)
                {
                    sb.Append(Environment.NewLine);
                    curWidth = charWidth;
                    c++;
                }
                sb.Append(s);
            }
            if (align == "^" && c==1)
            {
                // Centring example: 8 CJK chars in the size-13 font measure 164.32, so on width
                // 210 the text starts at (210-164.32)/2, truncated to 22.
                int x = (int)((m_width - curWidth)/2);
                m_g.DrawString(sb.ToString(), f, m_sb, x, m_y);    
            }else  m_g.DrawString(sb.ToString(), f, m_sb, 0, m_y);
            m_y += c*m_lineHeight * f.Size;
        }

        /// <summary>
        /// Column overload: draws at x on the current row and moves down one line only when newline
        /// is true, so several calls can fill one row before the last one advances.
        /// </summary>
        void pr_string(string str, Font f, int x, bool newline = false) {
            m_g.DrawString(str, f, m_sb, x, m_y);
            if (newline == true) m_y += m_lineHeight * f.Size;
        }

        public void pr_line(Font f)
        {
            // Dash count from width: a size-11 font gives 210/8.69 ≈ 24.2, truncated to 24, minus
            // 1 leaves 23 dashes, about 200 wide.
            int dashes = (int)(m_width / ((int)f.Size * m_charBei)) - 1;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dashes; i++)
            {
                sb.Append('-');
            }
            pr_string(sb.ToString(), f);
        }

        public int pr_image(string png)
        {
            
            // Loads the image from a path relative to the working directory, draws it at the left
            // margin, moves m_y past its height plus 8 and returns its width so callers can place
            // the order number to its right; the using block disposes the image.
            using (Image img=Image.FromFile(png))
            {
                m_g.DrawImage(img, 0, m_y);
                m_y += img.Height;
                m_y += 8;
                return img.Width;
            }
        }

        /// <summary>
        /// Single-ticket instances print their own page; section instances never print themselves
        /// but create one daoyin Printer per copy per enabled section, each starting with m_y at 0.
        /// </summary>
        public void print()
        {
            if (m_sections == null)
            {
                m_pd.Print();
                return;
            }
            // 签购单 and 前台专用 print at the front desk, 厨1/厨2 at their kitchens.
            foreach (KeyValuePair<string, List<string>> section in m_sections)
            {
                // Each section starts with the front-desk settings and switches to a kitchen's
                // only when its name begins with that kitchen's prefix.
                string ck = m_qiantai_ck, printer = m_qiantai_printer, xinghao = m_qiantai_xinghao;
                int num = m_qiantai_num;
                if (section.Key.StartsWith("厨1"))
                {
                    ck = m_chu1_ck; printer = m_chu1_printer; xinghao = m_chu1_xinghao; num = m_chu1_num;
                }
                else if (section.Key.StartsWith("厨2"))
                {
                    ck = m_chu2_ck; printer = m_chu2_printer; xinghao = m_chu2_xinghao; num = m_chu2_num;
                }
                // A station prints only when its flag is exactly "1"; a copy count of zero or less
                // also prints nothing.
                if (ck != "1")
                    continue;
                for (int i = 0; i < num; i++)
                {
                    // xinghao is parsed as the paper width in millimetres, so a non-numeric value
                    // throws a FormatException, and any width other than 58 or 80 gets the default
                    // layout.
                    Printer p = new Printer(m_parent, printer, "daoyin", int.Parse(xinghao), false);
                    // The ticket data is built again for each copy, and every copy of every
                    // section carries the same title, time and joined lian footer.
                    p.m_data = new JObject { { "title", m_print_title }, { "name", section.Key }, { "time", m_print_time }, { "lian", string.Join(" ", m_lian) }, { "codes", new JArray(section.Value.Skip(1)) } };
                    p.print();
                }
            }
        }
    }
}
