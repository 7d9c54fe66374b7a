/*
 * Displays one product as a row control and sends edits to a server in the background. Property
 * setters copy values into labels and checkboxes. The state button, price and description buttons
 * and the three flag checkboxes each fill the shared cmd field and start backgroundWorker1. DoWork
 * logs in a new Session with m_username and m_passwd, calls the session method matching cmd.type,
 * stores the outcome in cmd and reports it. ProgressChanged then updates the display or reverts a
 * checkbox and shows a message. The IsBusy check allows one request at a time, so cmd is not
 * replaced while DoWork reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Product
{
    public class Product : UserControl
    {
        //属性
        public string _id;//产品id
        public string _state;//上下架状态
        /// <summary>
        /// Raw price text without the ¥ sign; an empty string means no price is shown.
        /// </summary>
        public string _price;
        /// <summary>
        /// Raw team price; when it is non-empty, price edits target it instead of _price.
        /// </summary>
        public string _team_price;

        private PictureBox thumb_pic;
        private Label state_label;
        private Button shangxia_btn;
        private Label id_label;
        private Label price_label;
        private Label title_label;
        private Label detail_label;
        private Button price_btn;
        private Button desc_btn;

        private Panel panel1;
        private Label now_number_label;
        private Label label12;
        private Label huodong_label;
        private Label team_price_label;
        private CheckBox is_lunch_ck;
        private CheckBox is_chara_ck;
        private CheckBox index_rec_ck;
        private BackgroundWorker backgroundWorker1;
        private Button prop_btn;
        

        //访问器声明

        public string m_id
        {
            set
            {
                _id = value;
                id_label.Text = value;
            }

            get
            {
                return _id;
            }
            
        }

        public string m_state
        {
            // The button always shows the opposite action. State "上架" gives button text "下架", and
            // shangxia_btn_Click sends that text as the command, so a click requests a change away
            // from the current state.
            set
            {
                _state = value;
                state_label.Text = value;
                if (_state == "上架")
                    shangxia_btn.Text = "下架";
                else
                    shangxia_btn.Text = "上架";
            }

            get
            {
                return _state;
            }
        }

        public string m_now_number
        {
            set
            {
                now_number_label.Text = value;
            }
        }

        public string m_title
        {
            set
            {
                title_label.Text = value;
            }
        }

         public string m_huodong
        {
             set
            {
                huodong_label.Text = value;
            }
        }

        public string m_price
        {
            // Empty input clears the label; any other value gets a ¥ prefix, so "12.5" is shown as
            // "¥12.5".
            set
            {
                _price = value;
                if (value == "")
                    price_label.Text = "";
                else
                    price_label.Text = string.Format("¥{0}", value);
            }

            get
            {
                return _price;
            }
        }

        public string m_team_price
        {
            // Same display rule as m_price. Whether this value is empty decides which price
            // price_btn_Click and ProgressChanged edit.
            set
            {
                _team_price = value;
                if (value == "")
                    team_price_label.Text = "";
                else
                    team_price_label.Text = string.Format("¥{0}", value);
            }

            get
            {
                return _team_price;
            }
        }

        public string m_detail
        {
            set
            {
                detail_label.Text = value;
            }
        }

        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so these setters send a
        /// request unless enable_ck_event is false at that moment.
        /// </summary>
        public bool m_is_chara
        {
            set
            {
                is_chara_ck.Checked = value;
            }
        }

         public bool m_is_lunch
        {
             set
            {
                is_lunch_ck.Checked = value;
            }
        }

        public bool m_index_rec
        {
            set
            {
                index_rec_ck.Checked = value;
            }
        }

        /// <summary>
        /// Credentials read by backgroundWorker1_DoWork for the login made before each request.
        /// </summary>
        private string _username;
        public string m_username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _passwd;
        public string m_passwd
        {
            get { return _passwd; }
            set { _passwd = value; }
        }

       

        public string m_pic_url
        {
            set
            {
                thumb_pic.ImageLocation = value;
            }

            get
            {
                return "";
            }
        }

        /// <summary>
        /// Request shared with DoWork. Handlers replace it with a fresh Cmd only while the worker
        /// is idle, and DoWork writes result and ex into it before reporting it back.
        /// </summary>
        private Cmd cmd = new Cmd();
        /// <summary>
        /// Property dialog created once and reused for every prop_btn click.
        /// </summary>
        public Prop m_prop = new Prop();
        /// <summary>
        /// Gate for the three checkbox handlers. It starts false, so checkbox changes send nothing
        /// until something sets it true, and ProgressChanged turns it off while it changes
        /// checkboxes itself.
        /// </summary>
        public bool enable_ck_event = false;
        /// <summary>
        /// Last flag type that succeeded, used to uncheck that flag when a different one later
        /// succeeds; empty until the first success.
        /// </summary>
        public String old_three = "";
        private System.ComponentModel.IContainer components = null;
        
        public Product()
        {
            InitializeComponent();
            // Kept hidden so prop_btn_Click can open it with ShowDialog, which does not accept a
            // form that is already visible.
            m_prop.Visible = false;
        }

        /// <summary>
        /// Hover highlight; MouseLeave restores the white set in InitializeComponent.
        /// </summary>
        private void Product_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.Snow;
        }

        private void Product_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        private void shangxia_btn_Click(object sender, EventArgs e)
        {
            // The button text is the command: "上架" or "下架", as set by m_state.
            string type = (sender as Button).Text;
            Console.WriteLine(type);
            // RunWorkerAsync throws while the worker is running, and the running DoWork still
            // reads cmd, so a second request is refused with a message instead.
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("忙，请重试");
            }
            else
            {
                cmd = new Cmd();
                cmd.type = type;
                backgroundWorker1.RunWorkerAsync();
                Console.WriteLine("bgWorker.RunWorkerAsync()");
            }
        }
        
        private void price_btn_Click(object sender, EventArgs e)
        {

            // Edits the team price when there is one, otherwise the plain price. With team price
            // "" and price "9.9", the dialog is prefilled with "9.9".
            string price = m_team_price;
            if (price == "")
                price = m_price;
            Price p = new Price(price);
            p.ShowDialog();
            // Price sets OK only after its own checks, so a closed dialog sends nothing and
            // p.m_price has already been validated here.
            if (p.DialogResult != DialogResult.OK)
                return;

            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("忙，请重试");
            }
            else
            {
                cmd = new Cmd();
                cmd.type = "price";
                cmd.price = p.m_price;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void desc_btn_Click(object sender, EventArgs e)
        {
            // Prefills from the label, which holds the last description set through m_detail.
            Detail detail = new Detail(detail_label.Text);
            detail.ShowDialog();
            if (detail.DialogResult != DialogResult.OK)
                return;

            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("忙，请重试");
            }
            else
            {
                cmd = new Cmd();
                cmd.type = "detail";
                cmd.detail = detail.m_detail;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread with the Cmd that DoWork reported, so controls can be updated
        /// here; types not matched below are ignored.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Cmd cmd = e.UserState as Cmd;
            if (cmd.type == "上架")
            {
                if (cmd.result == true)
                {
                    // Setting m_state also flips the button text for the next click.
                    m_state = "上架";
                    MessageBox.Show("上架成功");
                }
                else
                {
                    MessageBox.Show(cmd.ex, cmd.type);
                }
            }
            else if (cmd.type == "下架")
            {
                if (cmd.result == true)
                {
                    m_state = "下架";
                    MessageBox.Show("下架成功");
                }
                else
                {
                    MessageBox.Show(cmd.ex, cmd.type);
                }
            }
            else if (cmd.type == "price")
            {
                if (cmd.result == true)
                {
                    // Uses the same rule as price_btn_Click, so the price that was edited is the
                    // one updated.
                    if (m_team_price == "")
                        m_price = cmd.price;
                    else
                        m_team_price = cmd.price;

                    MessageBox.Show("改价成功");
                }
                else
                {
                    MessageBox.Show(cmd.ex, cmd.type);
                }
            }
            else if (cmd.type == "detail")
            {
                if (cmd.result == true)
                {
                    m_detail = cmd.detail;
                    MessageBox.Show("修改描述成功");
                }
                else
                {
                    MessageBox.Show(cmd.ex, cmd.type);
                }
            }
            else if (cmd.type == "特色" || cmd.type == "套餐" || cmd.type == "热销")
            {
                if (cmd.result == true)
                {
                    MessageBox.Show("修改成功");
                    enable_ck_event = false;
                    // Only one of the three flags is kept checked: after a success the previously
                    // sent flag, when it is another one, is unchecked locally, with events off so
                    // that no request goes out.
                    switch (old_three == cmd.type ? "" : old_three)
                    {
                        case "特色": m_is_chara = false; break;
                        case "套餐": m_is_lunch = false; break;
                        case "热销": m_index_rec = false; break;
                        default: break;
                    }
                    enable_ck_event = true;
                    // Remembered so that the next successful change of a different flag can
                    // uncheck this one.
                    old_three = cmd.type;
                }
                else
                {
                    // Events stay off while the checkbox is put back to its value from before the
                    // click (!cmd.ck), so the revert sends no new request.
                    enable_ck_event = false;
                    MessageBox.Show(cmd.ex, cmd.type);

                    switch (cmd.type)
                    {
                        case "特色": m_is_chara = !cmd.ck; break;
                        case "套餐": m_is_lunch = !cmd.ck; break;
                        case "热销": m_index_rec = !cmd.ck; break;
                        default: break;
                    }
                    enable_ck_event = true;
                }
            }
          
        }

        /// <summary>
        /// Each of the three handlers sends the new Checked state of its box; nothing goes out
        /// while enable_ck_event is false.
        /// </summary>
        private void is_chara_ck_CheckedChanged(object sender, EventArgs e)
        {
            Console.WriteLine(enable_ck_event.ToString());
            if (!enable_ck_event)
                return;
            
            Console.WriteLine("设置特色 " + is_chara_ck.Checked.ToString());
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("忙，请重试");
            }
            else
            {
                cmd = new Cmd();
                cmd.type = "特色";
                cmd.ck = is_chara_ck.Checked;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void is_lunch_ck_CheckedChanged(object sender, EventArgs e)
        {
            if (!enable_ck_event)
                return;
            Console.WriteLine("设置套餐 " + is_lunch_ck.Checked.ToString());
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("忙，请重试");
            }
            else
            {
                cmd = new Cmd();
                cmd.type = "套餐";
                cmd.ck = is_lunch_ck.Checked;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void index_rec_ck_CheckedChanged(object sender, EventArgs e)
        {
            if (!enable_ck_event)
                return;
            Console.WriteLine("设置热销 " + index_rec_ck.Checked.ToString());
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("忙，请重试");
            }
            else
            {
                cmd = new Cmd();
                cmd.type = "热销";
                cmd.ck = index_rec_ck.Checked;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void Product_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. It reads the id, the credentials and
        /// cmd, and passes every outcome back through cmd.
        /// </summary>
        public void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Console.WriteLine("bgWorker_DoWork");
                // A new session logs in for every request, so a changed m_username or m_passwd
                // takes effect on the next request.
                Session session = new Session();
                session.login(m_username, m_passwd);
                Console.WriteLine("login");
                
               
                if (cmd.type == "上架")
                {
                    Console.WriteLine("上架");
                    // A false return becomes a generic failure message; thrown exceptions go to
                    // the catch blocks below.
                    bool was_shangjia = session.shangjia(m_id);
                    if (was_shangjia)
                        cmd.result = true;
                    else
                    {
                        cmd.result = false;
                        cmd.ex = "未知原因，修改失败";
                    }
                }
                else if (cmd.type == "下架")
                {
                    Console.WriteLine("下架");
                    bool was_xiajia = session.xiajia(m_id);
                    if (was_xiajia)
                        cmd.result = true;
                    else
                    {
                        cmd.result = false;
                        cmd.ex = "未知原因，修改失败";
                    }
                }
                else if (cmd.type == "price")
                {
                    Console.WriteLine("改价");
                    bool was_price = session.update_price(m_id, cmd.price);
                    if (was_price)
                        cmd.result = true;
                    else
                    {
                        cmd.result = false;
                        cmd.ex = "未知原因，修改失败";
                    }
                }
                else if (cmd.type == "detail")
                {
                    Console.WriteLine("描述");
                    bool was_detail = session.update_detail(m_id, cmd.detail);
                    if (was_detail)
                        cmd.result = true;
                    else
                    {
                        cmd.result = false;
                        cmd.ex = "未知原因，修改失败";
                    }
                }
                else if (cmd.type == "特色" || cmd.type == "套餐" || cmd.type == "热销")
                {
                    // These three calls return JSON text. A "success" value of "1" marks success;
                    // otherwise "msg" becomes the error shown to the user.
                    string result = "";
                    switch (cmd.type)
                    {
                        case "特色":result = session.set_chara(m_id, cmd.ck);break;
                        case "套餐":result = session.set_lunch(m_id, cmd.ck); break;
                        case "热销": result = session.set_index_rec(m_id, cmd.ck); break;
                        default:break;
                    }
                    // Invalid JSON or a missing key throws here and ends in the general catch.
                    JObject jb = JObject.Parse(result);
                    if (jb["success"].ToString() == "1")
                        cmd.result = true;
                    else
                    {
                        cmd.result = false;
                        cmd.ex =jb["msg"].ToString();
                    }
                }
            }
            catch (System.Net.WebException)
            {
                // Network errors get a short message, while any other exception reports its stack
                // trace as ex.
                cmd.result = false;
                cmd.ex = "网络故障";
            }
            catch (Exception ex)
            {
                cmd.result = false;
                cmd.ex = ex.StackTrace;
            }
            finally
            {
                // Reporting in finally means ProgressChanged runs for every request, including
                // failed ones; the 100 is not read there.
                backgroundWorker1.ReportProgress(100, cmd);
            }
        }

        private void prop_btn_Click(object sender, EventArgs e)
        {
            // Reset on each click so the reused dialog can be shown modally again, centred on its
            // parent.
            m_prop.Visible = false;
            m_prop.StartPosition = FormStartPosition.CenterParent; 
            m_prop.ShowDialog();
        }

        /// <summary>
        /// Disposes designer components; the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. WorkerReportsProgress must stay true, because DoWork
        /// returns every result through ReportProgress, which throws when progress reporting is
        /// off.
        /// </summary>
        private void InitializeComponent()
        {
            this.thumb_pic = new System.Windows.Forms.PictureBox();
            this.state_label = new System.Windows.Forms.Label();
            this.shangxia_btn = new System.Windows.Forms.Button();
            this.id_label = new System.Windows.Forms.Label();
            this.price_label = new System.Windows.Forms.Label();
            this.title_label = new System.Windows.Forms.Label();
            this.detail_label = new System.Windows.Forms.Label();
            this.price_btn = new System.Windows.Forms.Button();
            this.desc_btn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.now_number_label = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.huodong_label = new System.Windows.Forms.Label();
            this.team_price_label = new System.Windows.Forms.Label();
            this.is_lunch_ck = new System.Windows.Forms.CheckBox();
            this.is_chara_ck = new System.Windows.Forms.CheckBox();
            this.index_rec_ck = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.prop_btn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.thumb_pic)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // thumb_pic
            // 
            this.thumb_pic.Location = new System.Drawing.Point(15, 25);
            this.thumb_pic.Name = "thumb_pic";
            this.thumb_pic.Size = new System.Drawing.Size(120, 90);
            this.thumb_pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.thumb_pic.TabIndex = 0;
            this.thumb_pic.TabStop = false;
            // 
            // state_label
            // 
            this.state_label.AutoSize = true;
            this.state_label.Location = new System.Drawing.Point(261, 5);
            this.state_label.Name = "state_label";
            this.state_label.Size = new System.Drawing.Size(35, 12);
            this.state_label.TabIndex = 2;
            this.state_label.Text = "state";
            // 
            // shangxia_btn
            // 
            this.shangxia_btn.Location = new System.Drawing.Point(422, 36);
            this.shangxia_btn.Name = "shangxia_btn";
            this.shangxia_btn.Size = new System.Drawing.Size(40, 23);
            this.shangxia_btn.TabIndex = 3;
            this.shangxia_btn.Text = "上架";
            this.shangxia_btn.UseVisualStyleBackColor = true;
            this.shangxia_btn.Click += new System.EventHandler(this.shangxia_btn_Click);
            // 
            // id_label
            // 
            this.id_label.AutoSize = true;
            this.id_label.Font = new System.Drawing.Font("SimSun", 9F);
            this.id_label.Location = new System.Drawing.Point(157, 5);
            this.id_label.Name = "id_label";
            this.id_label.Size = new System.Drawing.Size(17, 12);
            this.id_label.TabIndex = 5;
            this.id_label.Text = "id";
            // 
            // price_label
            // 
            this.price_label.AutoSize = true;
            this.price_label.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Bold);
            this.price_label.ForeColor = System.Drawing.Color.OrangeRed;
            this.price_label.Location = new System.Drawing.Point(157, 71);
            this.price_label.Name = "price_label";
            this.price_label.Size = new System.Drawing.Size(55, 14);
            this.price_label.TabIndex = 7;
            this.price_label.Text = "tprice";
            // 
            // title_label
            // 
            this.title_label.AutoSize = true;
            this.title_label.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Bold);
            this.title_label.Location = new System.Drawing.Point(157, 25);
            this.title_label.Name = "title_label";
            this.title_label.Size = new System.Drawing.Size(47, 14);
            this.title_label.TabIndex = 9;
            this.title_label.Text = "title";
            // 
            // detail_label
            // 
            this.detail_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detail_label.Location = new System.Drawing.Point(0, 0);
            this.detail_label.Name = "detail_label";
            this.detail_label.Size = new System.Drawing.Size(250, 37);
            this.detail_label.TabIndex = 11;
            this.detail_label.Text = "detail";
            // 
            // price_btn
            // 
            this.price_btn.Location = new System.Drawing.Point(422, 71);
            this.price_btn.Name = "price_btn";
            this.price_btn.Size = new System.Drawing.Size(40, 23);
            this.price_btn.TabIndex = 14;
            this.price_btn.Text = "调价";
            this.price_btn.UseVisualStyleBackColor = true;
            this.price_btn.Click += new System.EventHandler(this.price_btn_Click);
            // 
            // desc_btn
            // 
            this.desc_btn.Location = new System.Drawing.Point(422, 103);
            this.desc_btn.Name = "desc_btn";
            this.desc_btn.Size = new System.Drawing.Size(40, 23);
            this.desc_btn.TabIndex = 15;
            this.desc_btn.Text = "描述";
            this.desc_btn.UseVisualStyleBackColor = true;
            this.desc_btn.Click += new System.EventHandler(this.desc_btn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.detail_label);
            this.panel1.Location = new System.Drawing.Point(158, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 37);
            this.panel1.TabIndex = 16;
            // 
            // now_number_label
            // 
            this.now_number_label.AutoSize = true;
            this.now_number_label.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Bold);
            this.now_number_label.Location = new System.Drawing.Point(350, 5);
            this.now_number_label.Name = "now_number_label";
            this.now_number_label.Size = new System.Drawing.Size(87, 14);
            this.now_number_label.TabIndex = 22;
            this.now_number_label.Text = "now_number";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(315, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 21;
            this.label12.Text = "月销：";
            // 
            // huodong_label
            // 
            this.huodong_label.AutoSize = true;
            this.huodong_label.Font = new System.Drawing.Font("SimSun", 9F);
            this.huodong_label.ForeColor = System.Drawing.Color.DarkRed;
            this.huodong_label.Location = new System.Drawing.Point(157, 51);
            this.huodong_label.Name = "huodong_label";
            this.huodong_label.Size = new System.Drawing.Size(47, 12);
            this.huodong_label.TabIndex = 26;
            this.huodong_label.Text = "huodong";
            // 
            // team_price_label
            // 
            this.team_price_label.AutoSize = true;
            this.team_price_label.Font = new System.Drawing.Font("SimSun", 9F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.team_price_label.Location = new System.Drawing.Point(211, 75);
            this.team_price_label.Name = "team_price_label";
            this.team_price_label.Size = new System.Drawing.Size(40, 12);
            this.team_price_label.TabIndex = 27;
            this.team_price_label.Text = "state";
            // 
            // is_lunch_ck
            // 
            this.is_lunch_ck.AutoSize = true;
            this.is_lunch_ck.Location = new System.Drawing.Point(53, 3);
            this.is_lunch_ck.Name = "is_lunch_ck";
            this.is_lunch_ck.Size = new System.Drawing.Size(48, 16);
            this.is_lunch_ck.TabIndex = 29;
            this.is_lunch_ck.Text = "套餐";
            this.is_lunch_ck.UseVisualStyleBackColor = true;
            this.is_lunch_ck.CheckedChanged += new System.EventHandler(this.is_lunch_ck_CheckedChanged);
            // 
            // is_chara_ck
            // 
            this.is_chara_ck.AutoSize = true;
            this.is_chara_ck.Location = new System.Drawing.Point(3, 3);
            this.is_chara_ck.Name = "is_chara_ck";
            this.is_chara_ck.Size = new System.Drawing.Size(48, 16);
            this.is_chara_ck.TabIndex = 30;
            this.is_chara_ck.Text = "特色";
            this.is_chara_ck.UseVisualStyleBackColor = true;
            this.is_chara_ck.CheckedChanged += new System.EventHandler(this.is_chara_ck_CheckedChanged);
            // 
            // index_rec_ck
            // 
            this.index_rec_ck.AutoSize = true;
            this.index_rec_ck.Location = new System.Drawing.Point(103, 3);
            this.index_rec_ck.Name = "index_rec_ck";
            this.index_rec_ck.Size = new System.Drawing.Size(48, 16);
            this.index_rec_ck.TabIndex = 31;
            this.index_rec_ck.Text = "热销";
            this.index_rec_ck.UseVisualStyleBackColor = true;
            this.index_rec_ck.CheckedChanged += new System.EventHandler(this.index_rec_ck_CheckedChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // prop_btn
            // 
            this.prop_btn.Location = new System.Drawing.Point(422, 3);
            this.prop_btn.Name = "prop_btn";
            this.prop_btn.Size = new System.Drawing.Size(40, 23);
            this.prop_btn.TabIndex = 32;
            this.prop_btn.Text = "属性";
            this.prop_btn.UseVisualStyleBackColor = true;
            this.prop_btn.Click += new System.EventHandler(this.prop_btn_Click);
            // 
            // Product
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.prop_btn);
            this.Controls.Add(this.index_rec_ck);
            this.Controls.Add(this.is_chara_ck);
            this.Controls.Add(this.is_lunch_ck);
            this.Controls.Add(this.team_price_label);
            this.Controls.Add(this.huodong_label);
            this.Controls.Add(this.now_number_label);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.desc_btn);
            this.Controls.Add(this.price_btn);
            this.Controls.Add(this.title_label);
            this.Controls.Add(this.price_label);
            this.Controls.Add(this.id_label);
            this.Controls.Add(this.shangxia_btn);
            this.Controls.Add(this.state_label);
            this.Controls.Add(this.thumb_pic);
            this.Name = "Product";
            this.Size = new System.Drawing.Size(470, 140);
            this.Load += new System.EventHandler(this.Product_Load);
            this.MouseEnter += new System.EventHandler(this.Product_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Product_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.thumb_pic)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

   

}
