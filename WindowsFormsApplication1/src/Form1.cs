/*
 * Runs the main window of a merchant order client. The constructor reads settings from a local
 * SQLite store, signs in through request.login and binds the account data. Form1_Load then loops
 * forever, refreshing only the selected tab every m_jiange seconds. Failed requests go through
 * baojing, which shows the alarm state, and then through login_win or init; a successful poll
 * calls unbaojing. Today's first stored order becomes m_today_obj, which printerAsync prints
 * either through Printer, routing codes to the qiantai, chu1 and chu2 stations, or through a
 * PrintHelper layout. m_username and m_passwd from load_config go into almost every request, so
 * load_config must run before login and polling.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Product;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Backing value for qs_ridefee. Reading it has no side effects.
    /// </summary>
    private string _qs_ridefee;
    public bool m_hujiao_noprint = true;
    /// <summary>
    /// Stays true until login_win succeeds. While it is true, the polling loop does no order,
    /// product or rider work.
    /// </summary>
    public bool m_initing = true;
    public bool m_is_baojing = false;
    /// <summary>
    /// login_win and every failure branch read this to choose between retrying the login and
    /// calling init.
    /// </summary>
    public bool m_is_running = false;
    public Hujiao m_hujiao;
    /// <summary>
    /// Product lists keyed by category id, plus the keys "热销", "下架" and "全部". flush_product_comp
    /// rebuilds the whole dictionary on each call.
    /// </summary>
    public Dictionary<string, List<Product.Product>> m_product = new Dictionary<string, List<Product.Product>>();
    /// <summary>
    /// Raw item JSON per category id, written only by flush_product. flush_product_comp indexes it
    /// once per category, so a category id with no entry makes that lookup throw.
    /// </summary>
    public Dictionary<string, string> m_product_string = new Dictionary<string, string>();
    /// <summary>
    /// Relative path that set_thumb loads. It resolves against the working directory.
    /// </summary>
    public string m_thumb = "locale/thumb.png";

    /// <summary>
    /// Read from the auto_jiedan setting. When it is set and qs_search_com is at index 0, each
    /// polling pass dispatches every order in on_show_list.
    /// </summary>
    public bool m_auto_jiedan;
    private DateTime m_order_date = DateTime.Now;
    /// <summary>
    /// The ck, printer, xinghao and num values of the three stations (chu1, chu2, qiantai) come
    /// from load_config and are copied into Printer before printing.
    /// </summary>
    private string m_chu1_ck;
    private int m_chu1_num;
    private string m_chu1_printer;
    private string m_chu1_xinghao;
    private string m_chu2_ck;
    private int m_chu2_num;
    private string m_chu2_printer;
    private string m_chu2_xinghao;
    /// <summary>
    /// Captured from order_tc in init_order_grid.
    /// </summary>
    private Color m_default_color;
    private Font m_default_font;
    private string m_huizong_date1;
    private string m_huizong_date2;
    /// <summary>
    /// Seconds between polling passes, from the lunxun setting. Zero means the passes run back to
    /// back.
    /// </summary>
    private int m_jiange;
    private bool m_no_print;
    public bool m_print_shouru;
    private string m_qiantai_ck;
    private int m_qiantai_num;
    private string m_qiantai_printer;
    private string m_qiantai_xinghao;
    public bool m_show_daijie;
    /// <summary>
    /// oid of the first row of today's order list, or "" when that order's stored content is empty.
    /// </summary>
    private string m_today_oid = "";
    /// <summary>
    /// Parsed JSON of today's first order. It stays null until order_flush loads one, and
    /// printerAsync refuses to print while it is null.
    /// </summary>
    private JObject m_today_obj;
    private string m_today_type;
    public string m_username;
    public string m_passwd;
    public string m_title;
    public bool m_qs_is_simple_xd;
    public string m_shangjia_mobile;

    /// <summary>
    /// Sentinel values passed to take_products in place of an item count. Both are negative, so
    /// neither can equal a real count.
    /// </summary>
    public int REXIAO = -1;
    public int XIAJIA = -2;

    public bool m_jingyin;
    /// <summary>
    /// The order grid shows order_dt through order_bs. The product grid shows product_dt through
    /// product_bs. Both bindings are set up by the init_*_grid methods.
    /// </summary>
    private BindingSource order_bs = new BindingSource();
    private DataTable order_dt = new DataTable();
    private System.Media.SoundPlayer player = new SoundPlayer();
    private BindingSource product_bs = new BindingSource();
    private DataTable product_dt = new DataTable();

    /// <summary>
    /// Signed in by login_se after the main login succeeds. Its m_pid goes to curr_order2, and it
    /// also runs new_order, take_hongdian and the product list requests.
    /// </summary>
    private Session m_se = new Session();

    /// <summary>
    /// Account id from the login response. order_flush uses it as the key for every SqliteHelper
    /// lookup.
    /// </summary>
    public  string m_pid;

    /// <summary>
    /// Designer-created controls. The constructor calls InitializeComponent before any method here
    /// touches them.
    /// </summary>
    private IContainer components = null;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label fukuan_order_label;
    private Label bendan_shouru_label;
    private Label qishou_order_label;
    private Button setting_btn;
    private Panel panel1;
    private Button order_btn;
    private Button about_btn;
    private Label about_label;
    private Label order_label;
    private Label setting_label;
    private Button logo_btn;
    private Button run_btn;
    private StatusStrip status_bar;
    private ToolStripStatusLabel status_label;
    private PrintPreviewDialog printPreviewDialog1;
    private Label name_label;
    private Label label13;
    private Label qishou_zhichu_label;
    private Label account_label;
    private Label yy_time_label;
    private Panel panel2;
    private Panel panel4;
    private Panel panel5;
    private Panel panel6;
    private PictureBox network_pic;
    private PictureBox thumb_pic;
    private Label daijie_label;
    private Label label6;
    private NotifyIcon notifyIcon1;
    private ContextMenuStrip notify_menu;
    private ToolStripMenuItem 退出ToolStripMenuItem;
    private TabControl tabControl1;
    private TabPage pic_tab;
    private TabPage order_tab;
    private Button pr_zidingyi_btn;
    private Button pr_curr_order_btn;
    private DataGridView order_grid;
    private RichTextBox order_tc;
    private Button order_flush_btn;
    private Label network_label;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private DateTimePicker dateTimePicker2;
    private DateTimePicker dateTimePicker1;
    private Button order_n_btn;
    private Button order_p_btn;
    private Label order_date_label;
    private Label logout_label;
    private Label product_label;
    private Button product_btn;
    private TabPage product_tab;
    private DataGridView product_grid;
    private Button product_flush_btn;
    private TableLayoutPanel product_panel;
    private Label label5;
    private Label balance_label;
    private ToolStripMenuItem 主界面ToolStripMenuItem;
    private ToolStripMenuItem 设置ToolStripMenuItem;
    private Label qishou_label;
    private Button qishou_btn;
    private TabPage qishou_tab;
    private Label label15;
    private TextBox qs_cainame_tb;
    private Label label14;
    private Label qs_call_ride_setting_label;
    private Label qs_mt_fee_label;
    private ComboBox qs_shop_comb;
    private Label label20;
    private Label qs_mt_psgz_label;
    private Label label18;
    private CheckBox qs_kuaisu_ck;
    private TextBox qs_remark_tb;
    private Label label24;
    private Label label23;
    private Label label22;
    private TextBox qs_usertel_tb;
    private Label label21;
    private TextBox qs_username_tb;
    private Button qs_ok_btn;
    private Label qs_mt_show_text_label;
    private Label initing_label;
    private Label qs_tip_label;
    private Label label17;
    private GroupBox groupBox1;
    private Label label19;
    private TextBox qs_record_tb;
    private Label label4;
    private Label qs_sl_show_text_label;
    private Label label8;
    private Label qs_sl_fee_label;
    private Label label10;
    private Label qs_sl_psgz_label;
    private ComboBox qs_search_com;
    private Label qs_search_label;
    private TextBox qs_userAddress_tb;
    private Panel qs_tel_panel;

    /// <summary>
    /// The data folder under local app data is created before SqliteHelper.init and login run, and
    /// login signs in the stored account. login_win is async void, so the constructor continues
    /// past its first await without waiting for login.
    /// </summary>
    public Form1()
    {
      // The version string returned here is used only in the window title.
      string new_version = UtilHelper.check_update();
      this.InitializeComponent();
      base.StartPosition = FormStartPosition.CenterScreen;

      var dir = Path.Combine(UtilHelper.get_localappdata(), "torbevex");
      if (!Directory.Exists(dir))
      {
        Directory.CreateDirectory(dir);
      }


      SqliteHelper.init();
      // Must precede login_win, which sends the m_username and m_passwd that load_config sets.
      this.load_config();
      login_win();
      LogHelper.log("开始运行");
      // These add the DataTable columns that order_flush and flush_product_comp fill later.
      this.init_order_grid();
      this.init_product_grid();
      // Starts the product layout panel with no rows.
      this.product_panel.RowCount = 0;
      Console.WriteLine("线程" + Thread.CurrentThread.ManagedThreadId);
      this.Text = "捷送通商家 V" + new_version;
    }
    public string qs_ridefee
    {
      // Reading has no side effects. Setting the value also updates the fee label.
      get
      {
        return this._qs_ridefee;
      }
      set
      {
        this._qs_ridefee = value;
        // A value of "12" is shown as "12元".
        this.qs_mt_fee_label.Text = string.Format("{0}元", value);
      }
    }
    /// <summary>
    /// Sound plays only when m_jingyin is off. m_is_baojing records the alarm so that unbaojing
    /// knows to restore the thumbnail.
    /// </summary>
    public void baojing()
    {
      if (!this.m_jingyin)
        this.play_error();
      // Switching to pic_tab also sends the polling loop into its idle branch until another tab is
      // selected.
      this.tabControl1.SelectedTab = this.pic_tab;
      this.thumb_pic.Image = Resources.exception;
      this.network_pic.Image = Resources.network2;
      this.network_label.Text = "网络异常";
      this.network_label.ForeColor = Color.Red;
      this.m_is_baojing = true;
    }
    /// <summary>
    /// resultCode "1" means success: the account id goes into m_pid and the UI is bound. When
    /// running, code "2" clears the stored credentials and opens Settings, and any other failure
    /// retries login 5 seconds later. When not running, any failure calls init.
    /// </summary>
    public async void login_win()
    {
      // Parse throws if the response is not JSON. Because the method is async void, that exception
      // never reaches the caller.
      var rep = JObject.Parse(await request.login(m_username, m_passwd));

      if ((string)rep["resultCode"] == "1")
      {
        var dic = (JObject)rep["dataMap"];
        // m_pid is set before the awaits below, so order lookups keyed on it can start right away.
        m_pid = (string)dic["id"];
        product_label.Enabled = true;
        order_n_btn.Enabled = true;
        order_p_btn.Enabled = true;
        uiBinder uiBinder = new uiBinder(this, dic);
        uiBinder.bind();
        // The Session signs in with the same credentials. Only after that are the totals
        // refreshed.
        await login_se();
        await flush_huizong();
        // Cleared only here, after both awaits, which lets the polling loop start real work.
        m_initing = false;
        return;
      }
      baojing();
      if (m_is_running)
      {
        if ((string)rep["resultCode"] == "2")
        {
          // Blanking the stored credentials means the next load_config reads empty ones until
          // Settings saves new ones.
          SqliteHelper.set_param("username", "");
          SqliteHelper.set_param("passwd", "");
          Setting settings = new Setting(this);
          switch (settings.ShowDialog())
          {
            case DialogResult.OK:
              // When the dialog closes with any other result, nothing further happens: there is no
              // retry and no init.
              settings.save_config();
              this.init();
              return;
          }
        }
        else
        {
          // Each retry is a new async void call. Repeated failures therefore keep retrying every 5
          // seconds, with no limit.
          await TaskEx.Delay(5 * 1000);
          login_win();
        }
      }
      else
        this.init();
    }
    /// <summary>
    /// Turns each entry of rep["list"] into a "title xN" line; team_title "A" with quantity 2 gives
    /// "A x2". All lines are joined into one balloon text.
    /// </summary>
    public void notify_info(JObject rep)
    {
      this.notifyIcon1.BalloonTipTitle = "捷送通提示";
      List<string> list = new List<string>();
      JArray jarray = (JArray)rep["list"];
      foreach (JObject jobject in jarray)
      {
        list.Add(string.Format("{0} x{1}", jobject["team_title"].ToString(), jobject["quantity"].ToString()));
      }
      this.notifyIcon1.BalloonTipText = string.Join(Environment.NewLine, list);

      // The balloon timeout is 10000 ms.
      this.notifyIcon1.ShowBalloonTip(10000);
    }
    public void order_flush(string _date)
    {
      // _date is compared with a yyyy-MM-dd string below, so it must use that format for today's
      // order to load.
      this.order_dt.Clear();
      this.order_date_label.Text = _date;
      foreach (DataRow dataRow in SqliteHelper.get_oids(this.m_pid, _date).Rows)
        this.order_dt.ImportRow(dataRow);
      // Only today's date with at least one stored order loads order details. Other dates only
      // refresh the list and the rider record.
      if (_date == DateTime.Now.ToString("yyyy-MM-dd") && this.order_dt.Rows.Count > 0)
      {
        Console.WriteLine("符合条件");
        // Reads row 0 of the grid rather than the table. This works through the binding that
        // init_order_grid sets up.
        this.m_today_oid = this.order_grid.Rows[0].Cells["oid"].Value.ToString();
        string content = SqliteHelper.get_content(this.m_pid, this.m_today_oid);
        // Empty stored content returns early, with no order selected. The rider record and tip
        // label below are not refreshed in that case.
        if (string.IsNullOrEmpty(content))
        {
          this.m_today_oid = "";
          this.tc_add("稍后重试");
          return;
        }
        Console.WriteLine("aaaaa");
        // m_today_obj is replaced here, and printerAsync reads it.
        this.m_today_obj = JObject.Parse(content);
        show_order_info();
      }
      // The rider record is refreshed for any date that reaches this point.
      string hujiao_record = SqliteHelper.get_hujiao_record(this.m_pid);
      this.qs_record_tb.Text = hujiao_record;
      this.qs_tip_label.Text = "...";
    }
    /// <summary>
    /// The preview opens maximised.
    /// </summary>
    public void preview(PrintDocument pd)
    {
      this.printPreviewDialog1.Document = pd;
      this.printPreviewDialog1.WindowState = FormWindowState.Maximized;
      this.printPreviewDialog1.ShowDialog();
    }
    public void set_name(string str)
    {
      m_title = str;
      this.name_label.Text = str;
    }
    public void set_status(string str)
    {
      this.status_label.Text = str;
    }
    public void set_thumb()
    {
      try
      {
        // The image is copied into a new Bitmap and the original disposed. Image.FromFile keeps
        // the file locked while its image is alive.
        Image img = Image.FromFile(this.m_thumb);
        Bitmap bitmap = new Bitmap(img);
        img.Dispose();
        this.thumb_pic.Image = bitmap;
      }
      catch (Exception ex)
      {
        LogHelper.log("设置thumb错误", ex);
        this.set_status("设置thumb错误");
        // Any load failure falls back to the built-in default image.
        this.thumb_pic.Image = Resources.default1;
      }
    }
    public void set_tongji(TongJi tj)
    {
      this.bendan_shouru_label.Text = tj.bendan_shouru;
      this.qishou_zhichu_label.Text = tj.qishou_zhichu;
      this.qishou_order_label.Text = tj.qishou_order;
      this.fukuan_order_label.Text = tj.fukuan_order;
      // Account and balance get the 元 suffix, and the other totals are shown as given.
      this.account_label.Text = string.Format("{0}元", tj.account);
      this.balance_label.Text = string.Format("{0}元", tj.balance);
      this.yy_time_label.Text = tj.yy_time;
    }
    public void unbaojing()
    {
      // The thumbnail is reloaded only after an alarm, because baojing replaced it with the
      // exception image.
      if (this.m_is_baojing)
        this.set_thumb();
      this.network_pic.Image = Resources.network1;
      this.network_label.Text = "网络正常";
      this.network_label.ForeColor = Color.Black;
      this.m_is_baojing = false;
    }
    public void show_order_tab()
    {
      // Already on the order tab, nothing happens. Otherwise the order button's click handler
      // runs, with null arguments.
      if (this.tabControl1.SelectedTab == this.order_tab)
        return;
      this.order_btn_Click(null, null);
    }
    private void about_btn_Click(object sender, EventArgs e)
    {
      About about = new About();
      about.StartPosition = FormStartPosition.CenterScreen;
      about.ShowDialog();
    }
    private void about_btn_MouseEnter(object sender, EventArgs e)
    {
      this.about_btn.BackgroundImage = Resources.about_1;
      this.about_label.ForeColor = Color.FromArgb(17, 149, 218);
    }
    private void about_btn_MouseLeave(object sender, EventArgs e)
    {
      this.about_btn.BackgroundImage = Resources.about;
      this.about_label.ForeColor = Color.White;
    }
    private void about_label_Click(object sender, EventArgs e)
    {
      this.about_btn_Click(null, null);
    }
    private async Task printerAsync()
    {
      // Printing is skipped entirely when the no-print setting is on or no order is loaded.
      if (this.m_no_print)
      {
        this.set_status("已设置不自动打印订单");
        return;
      }
      if (m_today_obj == null)
      {
        set_status("暂没有订单，无法打印");
        return;
      }
      string username = this.m_username;
      string passwd = this.m_passwd;
      string merchant_print_title = (string)this.m_today_obj["merchant_print_title"];
      Console.WriteLine(merchant_print_title);
      // These five titles go through the station-routing Printer path. Every other title gets the
      // single PrintHelper layout in the else branch.
      if (merchant_print_title == "速派帮-商家小票" || merchant_print_title == "速派帮-食宝换菜单卡" || merchant_print_title == "速派帮-客户小票" || merchant_print_title == "速派帮-外卖联" || merchant_print_title == "速派帮-美食专题活动")
      {
        Printer printer = new Printer(new List<string>()
        {
          "签购单",
          "商家联",
          "客户联"
        });
        string wid = (string)this.m_today_obj["id"];
        // Fetches the ticket entries for this order. Each entry's onPrint value decides which code
        // fields are taken.
        JArray daoyin = await request.get_daoyin(username, passwd, wid, "商家联");
        // Each list starts with one fixed entry, so a Count greater than 1 below means at least
        // one real code was added.
        List<string> qiangou_codes = new List<string>();
        qiangou_codes.Add("1111111111111111111111");
        List<string> qiantai_codes = new List<string>();
        qiantai_codes.Add("1111111111111111111111");
        List<string> chu1_codes = new List<string>();
        chu1_codes.Add("1111111111111111111111");
        List<string> chu2_codes = new List<string>();
        chu2_codes.Add("1111111111111111111111");
        // Codes that are empty or "0" are skipped. With the title ending 商家小票, 签购单 entries send
        // code_1, code_2 and code_3 to qiangou, qiantai and chu1, while 商家联 and 客户联 entries send
        // code_2, code_3 and code_4 to qiantai, chu1 and chu2. The other titles take code_1 from
        // 签购单 entries and one code from 商家联 entries.
        foreach (JObject jobject in daoyin)
        {
          if (merchant_print_title == "速派帮-商家小票")
          {
            if (((string)jobject["onPrint"]).ToString() == "签购单")
            {
              string code2 = ((string)jobject["orderee_code_2"]).Trim();
              string code3 = ((string)jobject["orderee_code_3"]).Trim();
              string code1 = ((string)jobject["orderee_code_1"]).Trim();
              if (!(string.IsNullOrEmpty(code2) || code2 == "0"))
                qiantai_codes.Add(code2);
              if (!(string.IsNullOrEmpty(code3) || code3 == "0"))
                chu1_codes.Add(code3);
              if (!(string.IsNullOrEmpty(code1) || code1 == "0"))
                qiangou_codes.Add(code1);
            }
            else if (((string)jobject["onPrint"]).ToString() == "商家联" || ((string)jobject["onPrint"]).ToString() == "客户联")
            {
              string code2 = ((string)jobject["orderee_code_2"]).Trim();
              string code3 = (string)jobject["orderee_code_3"];
              string code4 = (string)jobject["orderee_code_4"];
              if (!(string.IsNullOrEmpty(code2) || code2 == "0"))
                qiantai_codes.Add(code2);
              if (!(string.IsNullOrEmpty(code3) || code3 == "0"))
                chu1_codes.Add(code3);
              if (!(string.IsNullOrEmpty(code4) || code4 == "0"))
                chu2_codes.Add(code4);
            }
          }
          else
          {
            if (merchant_print_title == "速派帮-客户小票" || merchant_print_title == "速派帮-外卖联")
            {
              if (((string)jobject["onPrint"]).ToString() == "签购单")
              {
                string code1 = ((string)jobject["orderee_code_1"]).Trim();
                if (!(string.IsNullOrEmpty(code1) || code1 == "0"))
                  qiangou_codes.Add(code1);
              }
              else
              {
                if (((string)jobject["onPrint"]).ToString() == "商家联")
                {
                  string code4 = ((string)jobject["orderee_code_4"]).Trim();
                  if (!(string.IsNullOrEmpty(code4) || code4 == "0"))
                    chu2_codes.Add(code4);
                }
              }
            }
            else if (merchant_print_title == "速派帮-食宝换菜单卡")
            {
              if (((string)jobject["onPrint"]).ToString() == "签购单")
              {
                string code1 = ((string)jobject["orderee_code_1"]).Trim();
                if (!(string.IsNullOrEmpty(code1) || code1 == "0"))
                  qiangou_codes.Add(code1);
              }
              else
              {
                if (((string)jobject["onPrint"]).ToString() == "商家联")
                {
                  string code4 = ((string)jobject["orderee_code_4"]).Trim();
                  if (!(string.IsNullOrEmpty(code4) || code4 == "0"))
                    chu2_codes.Add(code4);
                }
              }
            }
            else
            {
              // For the title ending 美食专题活动, the 商家联 code goes to chu1 instead of chu2.
              if (merchant_print_title == "速派帮-美食专题活动")
              {
                if (((string)jobject["onPrint"]).ToString() == "签购单")
                {
                  string code1 = ((string)jobject["orderee_code_1"]).Trim();
                  if (!(string.IsNullOrEmpty(code1) || code1 == "0"))
                    qiangou_codes.Add(code1);
                }
                else
                {
                  if (((string)jobject["onPrint"]).ToString() == "商家联")
                  {
                    string code3 = ((string)jobject["orderee_code_3"]).Trim();
                    if (!(string.IsNullOrEmpty(code3) || code3 == "0"))
                      chu1_codes.Add(code3);
                  }
                }
              }
            }
          }
        }
        // Passes the sale time, the title and all three stations' settings as loaded by
        // load_config.
        printer.m_print_time = (string)this.m_today_obj["sold_time"];
        printer.m_print_title = merchant_print_title;
        printer.m_qiantai_ck = this.m_qiantai_ck;
        printer.m_qiantai_printer = this.m_qiantai_printer;
        printer.m_qiantai_xinghao = this.m_qiantai_xinghao;
        printer.m_qiantai_num = this.m_qiantai_num;
        printer.m_chu1_ck = this.m_chu1_ck;
        printer.m_chu1_printer = this.m_chu1_printer;
        printer.m_chu1_xinghao = this.m_chu1_xinghao;
        printer.m_chu1_num = this.m_chu1_num;
        printer.m_chu2_ck = this.m_chu2_ck;
        printer.m_chu2_printer = this.m_chu2_printer;
        printer.m_chu2_xinghao = this.m_chu2_xinghao;
        printer.m_chu2_num = this.m_chu2_num;
        // A section is added only when it holds at least one code, so stations with no codes print
        // nothing.
        if (qiangou_codes.Count > 1)
          printer.add("签购单", qiangou_codes);
        if (qiantai_codes.Count > 1)
          printer.add("前台专用", qiantai_codes);
        if (chu1_codes.Count > 1)
          printer.add("厨1专用(带菜号)", chu1_codes);
        if (chu2_codes.Count > 1)
          printer.add("厨2专用", chu2_codes);
        printer.print();
      }
      else
      {
        JArray daoyin = await request.get_daoyin(username, passwd, (string)this.m_today_obj["id"], "商家联");
        // Collects each non-zero code_2 and code_3 as ";code", so the result starts with a
        // semicolon; codes 12 and 34 give ";12;34".
        string codes = "";
        JToken ride_fee = this.m_today_obj["ride_fee"];
        foreach (JObject jobject in daoyin)
        {
          if (!string.IsNullOrEmpty((string)jobject["orderee_code_2"]))
          {
            if ((string)jobject["orderee_code_2"] != "0")
              codes = string.Format("{0};{1}", codes, jobject["orderee_code_2"]);
          }
          if (!string.IsNullOrEmpty((string)jobject["orderee_code_3"]))
          {
            if ((string)jobject["orderee_code_3"] != "0")
              codes = string.Format("{0};{1}", codes, jobject["orderee_code_3"]);
          }
        }

        PrintHelper ph = new PrintHelper();
        ph.add(0, "page");
        ph.add_text(m_today_obj["sold_time"] + "");
        ph.add_text(m_today_obj["merchant_print_title"] + "");
        ph.add_text(string.Format("(订号:{0})", m_today_obj["id"]));
        ph.add_text("");
        ph.add_text(string.Format("下单时间: {0}", m_today_obj["sold_time"]));
        ph.add_text("");

        // Prints each ticket entry's details, followed by a blank line.
        foreach (JObject jobject in daoyin)
        {
          ph.add_products1(jobject["ticket_detail"]);
          ph.add_text("");
        }

        ph.add_text("");
        if (!string.IsNullOrEmpty(m_today_obj["merchant_print_foot"] + ""))
          ph.add_text(m_today_obj["merchant_print_foot"] + "");

        ph.add_text("");
        ph.add_text(" " + (string)m_today_obj["shop_name"]);
        ph.add_text(string.Format("地址: {0}", m_today_obj["shop_address"]));
        ph.add_text(string.Format("电话: {0}", m_today_obj["shop_telephone"]));
        ph.add_text("");

        // The delivery block appears only when ride_fee is present, non-empty and not "0".
        if (ride_fee != null && (string)ride_fee != "0" && ((string)ride_fee).Length > 0)
        {
          ph.add_text("^^^配送信息^^^");
          ph.add_text("");
          // Numbering shifts with the delivery code. With codes empty the fee is item 1 and the
          // payment line item 2; with codes set they are 2 and 3.
          int i = 1;
          if (codes != "")
          {
            ph.add_text(string.Format("     配送号{0}: {1}", i, codes));
            ++i;
          }
          string fee = (string)ride_fee == "" ? "0" : (string)ride_fee;
          ph.add_text(string.Format("     配送费{0}: {1}元", i, fee));
          ++i;
          JToken is_payed = this.m_today_obj["is_payed"];
          // The line printed depends on is_payed being exactly "1"; a missing field counts as
          // unpaid.
          if (is_payed != null && "1" == (string)is_payed)
            ph.add_text(string.Format("     快速{0}: (您已在捷送通App上支付配送费)", i, fee));
          else
            ph.add_text(string.Format("     快速{0}: 配送未支付(需为配送人员代垫{1}元)", i, fee));
          ph.add_text("");
          ph.add_text(" " + (string)this.m_today_obj["orderee_name"]);
          ph.add_text(" " + (string)this.m_today_obj["orderee_mobile"]);
          ph.add_text(" " + (string)this.m_today_obj["orderee_address"]);
          ph.add_text("");
          ph.add_text("尾号请勿告知");
          if (this.m_today_obj["orderee_order_remark"] != null && this.m_today_obj["orderee_order_remark"] + "" != "")
            ph.add_text(string.Format("备注: {0}", this.m_today_obj["orderee_order_remark"]));
          ph.add_text(string.Format("配送时间: {0}", this.m_today_obj["orderee_time"]));
        }

        // The red-envelope discount line appears only when the field is present, non-empty and not
        // "0".
        if (this.m_today_obj["hongbao_youhui"] != null && this.m_today_obj["hongbao_youhui"] + "" != "0" && this.m_today_obj["hongbao_youhui"] + "" != "")
          ph.add_text(string.Format("红包优惠: ¥{0}", this.m_today_obj["hongbao_youhui"]));
        ph.add_text(string.Format("本单收入: ¥{0}", this.m_today_obj["should_amount_command"]));
        ph.add_text("");
        ph.add_text("实收：[x]现金 [x]刷卡 [x]支付宝 [x]已支付");
        ph.add_text("");
        ph.add_text("比划联");
        ph.add_text("--------------------------------------------");
        ph.add_text("");
        ph.add_text(string.Format("下单时间: {0}", this.m_today_obj["sold_time"] + ""));
        ph.add_text(string.Format("订单号: {0}", this.m_today_obj["id"]));

        // When m_print_shouru is set, the ticket prints only after add_todayShouru completes.
        if (m_print_shouru)
        {
          await request.add_todayShouru(m_username, m_passwd);
        }
        ph.print();
      }
    }
    /// <summary>
    /// Maps one item JSON object to a Product and fills its m_prop. On any exception the stack
    /// trace is shown in a message box and the exception rethrown, so one bad item stops the
    /// flush_product_comp pass that called this.
    /// </summary>
    private Product.Product create_product(JObject o)
    {
      try
      {
        Product.Product product = new Product.Product();
        product.m_username = m_username;
        product.m_passwd = m_passwd;
        product.m_id = (string)o["id"];
        product.m_title = (string)o["title"];
        // Any status other than "1" is labelled 下架, including "2", which flush_product_comp treats
        // as delisted.
        if ((string)o["status"] == "1")
          product.m_state = "上架";
        else
          product.m_state = "下架";
        product.m_now_number = (string)o["now_number"];
        product.m_detail = (string)o["detail"];
        product.m_pic_url = (string)o["image"];
        // Only the first matching flag sets old_three, checked in the order chara, lunch,
        // index_rec.
        if ((string)o["is_chara"] == "1")
        {
          product.m_is_chara = true;
          product.old_three = "特色";
        }
        else if ((string)o["is_lunch"] == "1")
        {
          product.m_is_lunch = true;
          product.old_three = "套餐";
        }
        else if ((string)o["index_rec"] == "Y")
        {
          product.m_index_rec = true;
          product.old_three = "热销";
        }
        else
          product.old_three = "";
        string team_prop = (string)o["team_prop"];
        string can_buy_num = (string)o["can_buy_num"];
        string team_price = (string)o["team_price"];
        string xg_attr = (string)o["xg_attr"];
        string xg_price = (string)o["xg_price"];
        string xs_attr = (string)o["xs_attr"];
        double discount = Convert.ToDouble((string)o["discount"]);
        string discount_attr = (string)o["discount_attr"];
        double price = Convert.ToDouble(team_price);
        double discount_price = price * discount;
        // team_prop chooses the offer text and prices. For example, team_prop "3" with discount
        // 0.5 and team_price 20 gives huodong "5折" and m_price "10".
        if (team_prop == "0" && can_buy_num != "0")
        {
          product.m_huodong = string.Format("限购{0}份", can_buy_num);
          product.m_price = team_price;
          product.m_team_price = "";
        }
        else if (team_prop == "1")
        {
          product.m_huodong = string.Format("限购{0}，超出按原价", xg_attr);
          // A limit price of zero means the normal team_price is used and no crossed-out price is
          // shown. float.Parse throws if xg_price is empty.
          if (float.Parse(xg_price) == 0.0)
          {
            product.m_price = team_price;
            product.m_team_price = "";
          }
          else
          {
            product.m_price = xg_price;
            product.m_team_price = team_price;
          }
        }
        else if (team_prop == "2")
        {
          product.m_huodong = string.Format("限时限价，截止{0}", tm2date(xs_attr));
          product.m_price = (string)o["xs_price"];
          product.m_team_price = team_price;
        }
        else if (team_prop == "3")
        {
          if (discount_attr == "" || discount_attr == "0")
            product.m_huodong = string.Format("{0}折", 10.0 * discount);
          else
            product.m_huodong = string.Format("{0}折，限购{1}，超出按原价", 10.0 * discount, discount_attr);
          product.m_price = string.Format("{0}", discount_price);
          product.m_team_price = team_price;
        }
        else
        {
          product.m_huodong = "";
          product.m_price = team_price;
          product.m_team_price = "";
        }
        product.m_prop.m_id = (string)o["id"];
        Console.WriteLine((string)o["id"]);
        product.m_prop.m_username = m_username;
        product.m_prop.m_passwd = m_passwd;
        product.m_prop.Text = (string)o["title"];
        product.m_prop.m_begin = tm2date((string)o["begin_time"]);
        product.m_prop.m_end = tm2date((string)o["end_time"]);
        product.m_prop.m_xg_attr = (string)o["xg_attr"];
        product.m_prop.m_xg_price = (string)o["xg_price"];
        string xs_end = (string)o["xs_attr"];
        Console.WriteLine("xs_attr " + xs_end);
        // An empty or "0" xs_attr becomes one month from today as yyyy-MM-dd. Otherwise tm2date
        // converts it.
        if ("0" == xs_end || xs_end == "")
        {
          var m = DateTime.Now;
          m = m.AddMonths(1);
          xs_end = m.ToString("yyyy-MM-dd");
        }
        else
          xs_end = tm2date((string)o["xs_attr"]);
        product.m_prop.m_xs_attr = xs_end;
        product.m_prop.m_xs_price = (string)o["xs_price"];
        product.m_prop.m_discount = (string)o["discount"];
        product.m_prop.m_discount_attr = (string)o["discount_attr"];
        product.m_prop.m_team_prop = (string)o["team_prop"];
        product.enable_ck_event = true;
        return product;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.StackTrace);
        System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
        throw ex;
      }
    }
    /// <summary>
    /// Pads s with spaces to 25 bytes in the system default encoding. "abc" gets 22 spaces, a
    /// character encoded as two bytes uses two of the 25, and strings of 25 bytes or more come back
    /// unchanged.
    /// </summary>
    private string fix(string s)
    {
      int width = 25;
      int length = Encoding.Default.GetBytes(s).Length;
      if (width > length)
        return s + new string(' ', width - length);
      return s;
    }
    /// <summary>
    /// Category items are fetched one request at a time and cached by category id before
    /// flush_product_comp runs, because that method reads only from the cache. A second run
    /// replaces the cached lists.
    /// </summary>
    private async Task flush_product()
    {
      JObject rep = JObject.Parse(await request.get_cat(m_username, m_passwd));
      if ((string)rep["resultCode"] == "1")
      {
        // The "全部分类" entry is skipped because it has no item list of its own.
        for (int i = 0; i < ((JArray)rep["cat"]).Count; ++i)
        {
          if ((string)rep["cat"][i]["type"] != "全部分类")
          {
            string id = (string)rep["cat"][i]["id"];
            // Categories are fetched one after another, each request awaited before the next
            // starts.
            string cat_string = await request.get_cat_spu(m_username, m_passwd, id);
            this.m_product_string[id] = cat_string;
          }
        }
        this.flush_product_comp(rep["cat"].ToString());
      }
      else
      {
        // A failed category request triggers the alarm, then either a login retry or init.
        this.baojing();
        if (m_is_running)
          this.login_win();
        else
          this.init();
      }
    }
    private async Task flush_qishou()
    {
      JArray rideList = JArray.Parse(await request.get_rideList(m_username, m_passwd));

      // fill_address fills the rider list. Form1_Load's auto-dispatch pass reads on_show_list
      // afterwards.
      fill_address(rideList);

      Console.WriteLine("aaa");
      // The handler is also called directly, because setting SelectedIndex to a value it already
      // has raises no change event.
      this.qs_search_com.SelectedIndex = 0;
      this.qs_search_com_SelectedIndexChanged(null, null);
    }
    private void Form1_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Disposing the tray icon removes it from the notification area when the form is finally
      // closed.
      this.notifyIcon1.Dispose();
    }
    /// <summary>
    /// The user's closing is cancelled and the window is minimised and hidden from the taskbar, so
    /// the program keeps running in the tray; a shutdown closes it.
    /// </summary>
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason != CloseReason.UserClosing)
        return;
      e.Cancel = true;
      this.WindowState = FormWindowState.Minimized;
      this.ShowInTaskbar = false;
    }
    private async Task login_se()
    {
      await this.m_se.login(m_username, m_passwd);
    }
    /// <summary>
    /// Startup order: show the alarm state until a poll succeeds, load settings, then fill the
    /// product and rider data. After that the loop begins. Each pass polls only the selected tab
    /// and then sleeps m_jiange seconds.
    /// </summary>
    private async void Form1_Load(object sender, EventArgs e)
    {
      // Starts in the alarm state, which the first successful poll clears.
      this.baojing();

      // load_config runs again here, after the constructor, so settings saved in between are
      // picked up.
      this.load_config();
      if (this.m_title != "")
        this.set_name(this.m_title);


      this.set_thumb();
      this.thumb_pic.Image = Resources.default1;
      // The red-dot label is shown only when a stored value exists.
      if (SqliteHelper.get_hongdian() != null)
      {
        this.daijie_label.Text = SqliteHelper.get_hongdian();
        this.daijie_label.Visible = true;
      }
      else
      {
        this.daijie_label.Text = "";
        this.daijie_label.Visible = false;
      }
      // Fills the category cache before the loop, since the product tab's refresh reads that
      // cache.
      await this.flush_product();

      await this.flush_qishou();
      Console.WriteLine("线程" + Thread.CurrentThread.ManagedThreadId);

      while (true)
      {
        if (this.tabControl1.SelectedTab == this.order_tab)
        {
          if (m_initing == false)
          {
            JObject rep = JObject.Parse(await request.query(m_username, m_passwd));



            if ((string)rep["resultCode"] == "1")
            {
              JToken orders = rep["tj_orders"];
              // A stored red-dot value is uploaded only when the poll returned orders. It is
              // deleted from the store after take_hongdian completes.
              if (orders.Count() > 0 && SqliteHelper.get_hongdian_for_upload() != null)
              {
                await this.m_se.take_hongdian(SqliteHelper.get_hongdian_for_upload());
                SqliteHelper.delete_hongdian_for_upload(SqliteHelper.get_hongdian_for_upload());
              }
              unbaojing();


              this.take_pending(rep);
              if (m_auto_jiedan)
              {
                if (this.qs_search_com.SelectedIndex == 0)
                {

                  JArray rideList = JArray.Parse(await request.get_rideList(m_username, m_passwd));
                  if ((string)rep["resultCode"] == "1")
                  {
                    fill_address(rideList);
                    this.qs_search_com_SelectedIndexChanged(null, null);
                  }
                  else
                  {
                    this.baojing();
                    if (m_is_running)
                      this.login_win();
                    else
                      this.init();
                    return;
                  }
                }
              }

              if (this.qs_search_com.SelectedIndex == 0 && m_auto_jiedan)
              {
                Console.WriteLine("批量订单");

                // Iterates over a copy, so entries can be removed from on_show_list inside the
                // loop.
                JArray arr = (JArray)on_show_list.Clone();
                foreach (JObject jobject in arr)
                {
                  Console.WriteLine("开始调度");
                  // Uses the Session's own m_pid, not the form's m_pid.
                  JObject o = await request.curr_order2(this.m_username, this.m_passwd, this.m_se.m_pid, (string)jobject["id"]);
                  Console.WriteLine("结束调度");
                  if ((string)o["resultCode"] == "1")
                  {

                    await m_se.new_order();
                    await take_order(o, "0");

                    // Each order is dropped by id only after curr_order2 and take_order succeed, so a
                    // failed dispatch leaves nothing half-removed before the loop returns.
                    on_show_list.RemoveAll(t => (string)t["id"] == (string)jobject["id"]);
                  }
                  else
                  {
                    this.baojing();
                    if (m_is_running)
                      this.login_win();
                    else
                      this.init();
                    // Returning leaves Form1_Load, so this polling loop stops after any failure.
                    return;
                  }
                }
              }
            }
            else
            {
              this.baojing();
              if (m_is_running)
                this.login_win();
              else
                this.init();
              return;
            }
          }
        }
        else if (this.tabControl1.SelectedTab == this.product_tab)
        {
          if (m_initing == false)
          {
            var product_rep = JObject.Parse(await request.get_cat(m_username, m_passwd));

            if ((string)product_rep["resultCode"] == "1")
            {
              JToken cat = product_rep["cat"];
              this.unbaojing();
              // curr_num stays REXIAO when no server category has the selected id.
              int curr_num = REXIAO;
              // The product label's Tag holds the selected category id, or "下架" for the delisted
              // list.
              string curr_cat = this.product_label.Tag.ToString();
              if (curr_cat == "下架")
              {
                string cat_string = await this.m_se.request_string(this.m_username, this.m_passwd);
                // XIAJIA (-2) in place of a category count marks the delisted list for take_products.
                take_products(JArray.Parse(cat_string), XIAJIA);
              }
              else
              {
                foreach (JObject jobject in cat)
                {
                  if (curr_cat == (string)jobject["id"])
                  {
                    // The (int) cast throws if now_number is not an integer value.
                    curr_num = (int)jobject["now_number"];
                    break;
                  }
                }
                string cat_string = await this.m_se.request_string(this.m_username, this.m_passwd, cat_id: curr_cat);
                this.take_products(JArray.Parse(cat_string), curr_num);
              }
              // The category list is refreshed on each pass. Item details still come from
              // m_product_string, which only flush_product writes.
              this.flush_product_comp(cat.ToString());

            }
            else
            {
              this.baojing();
              if (this.m_is_running)
                this.login_win();
              else
                this.init();
              return;
            }
          }
        }
        else if (this.tabControl1.SelectedTab == this.qishou_tab && m_initing == false)
        {
          await this.flush_qishou();
        }
        else
        {
          // Idle branch for the picture tab: it waits once and continue skips the second delay, so
          // each pass waits m_jiange seconds once.
          await TaskEx.Delay(this.m_jiange * 1000);
          continue;
        }
        await TaskEx.Delay(this.m_jiange * 1000);
      }
    }
    private void init_order_grid()
    {
      // order_flush uses ImportRow, which copies values by column name, so the stored rows need a
      // column named oid.
      this.order_dt.Columns.Add("oid", typeof(string));
      this.order_bs.DataSource = this.order_dt;
      this.order_grid.DataSource = this.order_bs;
      this.order_grid.Columns[0].HeaderText = "订单";
      this.order_grid.Columns[0].Width = 60;
      this.order_grid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
      this.order_grid.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
      // tc_add writes the order details in the box's own font and colour.
      this.m_default_font = this.order_tc.Font;
      this.m_default_color = this.order_tc.ForeColor;
    }

    private void flush_product_comp(string cat_string)
    {
      // Rebuilds everything from scratch. m_product.Add would throw on a repeated key without this
      // Clear.
      this.m_product.Clear();
      this.product_dt.Clear();
      // Per-category rows are built in a separate table so they land between the 全部 and 热销 rows
      // and the 下架 row. The final order is 全部, 热销, categories, 下架.
      DataTable cat_rows = this.product_dt.Clone();
      List<Product.Product> rexiao = new List<Product.Product>();
      List<Product.Product> xiajia = new List<Product.Product>();
      List<Product.Product> quanbu = new List<Product.Product>();
      foreach (JObject cat in JArray.Parse(cat_string))
      {
        if ((string)cat["type"] == "全部分类")
          continue;

        JArray items = JArray.Parse(this.m_product_string[(string)cat["id"]]);
        List<Product.Product> cat_products = new List<Product.Product>();
        foreach (JObject item in items)
        {
          Product.Product product = this.create_product(item);
          quanbu.Add(product);
          // Every item goes into 全部, but status "2" items appear only under 下架 and never in their
          // category or 热销.
          if ((string)item["status"] == "2")
          {
            xiajia.Add(product);
          }
          else
          {
            cat_products.Add(product);
            if ((string)item["index_rec"] == "Y")
              rexiao.Add(product);
          }
        }
        this.m_product.Add((string)cat["id"], cat_products);
        DataRow dataRow = cat_rows.NewRow();
        dataRow["type"] = (string)cat["type"];
        // A category's count leaves out its delisted items; 3 items with one at status "2" shows
        // 2.
        dataRow["num"] = cat_products.Count;
        dataRow["id"] = (string)cat["id"];
        cat_rows.Rows.Add(dataRow);
      }
      this.m_product.Add("热销", rexiao);
      this.m_product.Add("下架", xiajia);
      this.m_product.Add("全部", quanbu);
      DataRow row1 = this.product_dt.NewRow();
      row1["type"] = "全部";
      row1["num"] = quanbu.Count;
      row1["id"] = "全部";
      this.product_dt.Rows.Add(row1);
      DataRow row2 = this.product_dt.NewRow();
      row2["type"] = "热销";
      row2["num"] = rexiao.Count;
      row2["id"] = "热销";
      this.product_dt.Rows.Add(row2);
      foreach (DataRow dataRow in cat_rows.Rows)
        this.product_dt.ImportRow(dataRow);
      DataRow row3 = this.product_dt.NewRow();
      row3["type"] = "下架";
      row3["num"] = xiajia.Count;
      row3["id"] = "下架";
      this.product_dt.Rows.Add(row3);
      // Selects the first row, 全部, and simulates a click on it so the product panel shows that
      // list.
      this.product_grid.Rows[0].Selected = true;
      DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(0, 0);
      this.product_grid_CellClick(null, e);
    }
    private void init_product_grid()
    {
      // Three columns: name, count and id. The id column is hidden below and never shown to the
      // user.
      this.product_dt.Columns.Add("type", typeof(string));
      this.product_dt.Columns.Add("num", typeof(int));
      this.product_dt.Columns.Add("id", typeof(string));
      this.product_bs.DataSource = this.product_dt;
      this.product_grid.DataSource = this.product_bs;
      this.product_grid.Columns[0].HeaderText = "分类";
      this.product_grid.Columns[0].Width = 60;
      this.product_grid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
      this.product_grid.Columns[1].HeaderText = "量";
      this.product_grid.Columns[1].Width = 28;
      this.product_grid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
      this.product_grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.product_grid.Columns[2].HeaderText = "id";
      this.product_grid.Columns[2].Visible = false;
      this.product_grid.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
    }
    private void label_MouseEnter(object sender, EventArgs e)
    {
      // Shared hover handler for the menu labels. It highlights whichever label raised the event.
      Label label = sender as Label;
      label.ForeColor = Color.FromArgb(17, 149, 218);
    }
    private void label_MouseLeave(object sender, EventArgs e)
    {
      Label label = sender as Label;
      label.ForeColor = Color.White;
    }
    /// <summary>
    /// Every int.Parse throws if its stored setting is missing or not a number. no_print is
    /// compared as a string, so only "1" disables printing. lunxun is the poll interval in
    /// seconds.
    /// </summary>
    private void load_config()
    {
      // Settings come from SqliteHelper through get_param. Each boolean is true only when its
      // stored value parses to 1.
      Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
      this.m_auto_jiedan = int.Parse(SqliteHelper.get_param("auto_jiedan")) == 1;
      this.m_print_shouru = int.Parse(SqliteHelper.get_param("print_shouru")) == 1;
      m_show_daijie = int.Parse(SqliteHelper.get_param("show_daijie")) == 1;
      this.m_jingyin = int.Parse(SqliteHelper.get_param("jingyin")) == 1;
      this.m_username = SqliteHelper.get_param("username");
      this.m_passwd = SqliteHelper.get_param("passwd");
      this.m_hujiao_noprint = int.Parse(SqliteHelper.get_param("hujiao_noprint")) == 1;
      this.m_jiange = int.Parse(SqliteHelper.get_param("lunxun"));
      // Printer station settings, copied later into Printer by printerAsync.
      this.m_qiantai_ck = SqliteHelper.get_param("qiantai_ck");
      this.m_qiantai_printer = SqliteHelper.get_param("qiantai_printer");
      this.m_qiantai_xinghao = SqliteHelper.get_param("qiantai_xinghao");
      this.m_qiantai_num = int.Parse(SqliteHelper.get_param("qiantai_num"));
      this.m_chu1_ck = SqliteHelper.get_param("chu1_ck");
      this.m_chu1_printer = SqliteHelper.get_param("chu1_printer");
      this.m_chu1_xinghao = SqliteHelper.get_param("chu1_xinghao");
      this.m_chu1_num = int.Parse(SqliteHelper.get_param("chu1_num"));
      this.m_chu2_ck = SqliteHelper.get_param("chu2_ck");
      this.m_chu2_printer = SqliteHelper.get_param("chu2_printer");
      this.m_chu2_xinghao = SqliteHelper.get_param("chu2_xinghao");
      this.m_chu2_num = int.Parse(SqliteHelper.get_param("chu2_num"));
      this.m_no_print = SqliteHelper.get_param("no_print") == "1";
    }
    private void log_btn_Click(object sender, EventArgs e)
    {
      // Passes the relative name Log to the shell, resolved against the working directory.
      Process.Start("Log");
    }
    private void log_label_Click(object sender, EventArgs e)
    {
      // Forwards to log_btn_Click, so clicking the label acts like clicking the button.
      this.log_btn_Click(null, null);
    }
    private void logo_btn_Click(object sender, EventArgs e)
    {
      // Opens a fixed web address through the shell, normally in the default browser.
      Process.Start("http://www.merchant-portal.example/biz/login.php?u=1");
    }
    private void logo_btn_MouseEnter(object sender, EventArgs e)
    {
      // Hover image for the logo button.
      this.logo_btn.BackgroundImage = Resources.logo_2;
    }
  }
}
