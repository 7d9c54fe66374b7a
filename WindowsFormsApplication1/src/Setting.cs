/*
 * Settings dialog that copies stored options from SqliteHelper key/value parameters into its
 * controls and writes them back when OK is pressed. Three print outputs, qiantai, chu1 and chu2,
 * each have a checkbox that enables a printer combo, a paper-width combo and a copy count. The
 * constructor fills the width lists. Load then fills the installed printers before load_config
 * runs, so stored combo text can match an item. The auto-run checkbox creates or deletes a startup
 * shortcut as soon as it changes, whether or not the dialog is later confirmed. The test buttons
 * print a sample JSON document to the chosen printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Setting : Form
    {
        /// <summary>
        /// Set only by the Form1 constructor overload; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private Form1 m_parent;

        public Setting()
        {
            InitializeComponent();
            // Paper widths offered for every output. The same two strings go into all three width
            // combos, and save_config and the test buttons read them back as text.
            List<String> xinghaos = new List<string>();
            xinghaos.Add("58");
            xinghaos.Add("80");
            foreach (String x in xinghaos)
            {
                qiantai_xinghao_combo.Items.Add(x);
                chu1_xinghao_combo.Items.Add(x);
                chu2_xinghao_combo.Items.Add(x);
            }
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the width lists are filled before the
        /// parent is stored.
        /// </summary>
        public Setting(Form1 parent) : this()
        {
            m_parent = parent;
        }
        /// <summary>
        /// Shop name shown on the form, kept only in the label text. The test prints copy it into
        /// the sample document's sname field.
        /// </summary>
        public string sname
        {
            get {
                return st_name_label.Text;
            }
            set {
                st_name_label.Text =  value;
            }
        }
        /// <summary>
        /// Every numeric key must hold an integer string, or int.Parse throws. lunxun must lie in
        /// the track bar's 10..100 range, and each count must be at least 1, or the control setters
        /// throw. Setting Checked here raises the CheckedChanged handlers whenever the value
        /// changes.
        /// </summary>
        private void load_config()
        {
            
            // The user name label is only filled here and is never written back by save_config.
            st_username_label.Text = SqliteHelper.get_param("username");
            
            st_lunxun_tr.Value = int.Parse(SqliteHelper.get_param("lunxun"));
            // If this turns the box on, st_auto_run_ck_CheckedChanged runs during load and
            // rewrites the startup shortcut.
            st_auto_run_ck.Checked = int.Parse(SqliteHelper.get_param("auto_run")) == 1;
            st_auto_jiedan_ck.Checked = int.Parse(SqliteHelper.get_param("auto_jiedan")) == 1;
            st_print_shouru_ck.Checked = int.Parse(SqliteHelper.get_param("print_shouru")) == 1;
            st_show_daijie_ck.Checked = int.Parse(SqliteHelper.get_param("show_daijie")) == 1;
            st_jingyin_ck.Checked = int.Parse(SqliteHelper.get_param("jingyin")) == 1;
            
            // The combos are DropDownList, so the text only takes effect when it matches an
            // installed printer already added by Setting_Load.
            qiantai_printer_combo.Text = SqliteHelper.get_param("qiantai_printer");
            chu1_printer_combo.Text = SqliteHelper.get_param("chu1_printer");
            chu2_printer_combo.Text = SqliteHelper.get_param("chu2_printer");
            
            qiantai_xinghao_combo.Text = SqliteHelper.get_param("qiantai_xinghao");
            chu1_xinghao_combo.Text = SqliteHelper.get_param("chu1_xinghao");
            chu2_xinghao_combo.Text = SqliteHelper.get_param("chu2_xinghao");

            qiantai_ck.Checked = int.Parse(SqliteHelper.get_param("qiantai_ck")) == 1;
            chu1_ck.Checked = int.Parse(SqliteHelper.get_param("chu1_ck")) == 1;
            chu2_ck.Checked = int.Parse(SqliteHelper.get_param("chu2_ck")) == 1;
            qiantai_num.Value = int.Parse(SqliteHelper.get_param("qiantai_num"));
            chu1_num.Value = int.Parse(SqliteHelper.get_param("chu1_num"));
            chu2_num.Value = int.Parse(SqliteHelper.get_param("chu2_num"));
            // This is loaded after the three output checkboxes. When it is 1, its handler clears
            // and locks them, which overrides the values just loaded and disables their controls
            // through their own handlers.
            no_print_ck.Checked = int.Parse(SqliteHelper.get_param("no_print")) == 1;
            hujiao_noprint_ck.Checked = int.Parse(SqliteHelper.get_param("hujiao_noprint")) == 1;
            
            // Needed because a checkbox that stays at its default false raises no CheckedChanged,
            // so its controls would otherwise stay enabled.
            if (qiantai_ck.Checked == false)
            {
                qiantai_printer_combo.Enabled = false;
                qiantai_xinghao_combo.Enabled = false;
                qiantai_num.Enabled = false;
            }
            if (chu1_ck.Checked == false)
            {
                chu1_printer_combo.Enabled = false;
                chu1_xinghao_combo.Enabled = false;
                chu1_num.Enabled = false;
            }
            if (chu2_ck.Checked == false)
            {
                chu2_printer_combo.Enabled = false;
                chu2_xinghao_combo.Enabled = false;
                chu2_num.Enabled = false;
            }
        }
        /// <summary>
        /// Writes every control back under the same keys load_config reads. Flags are stored as
        /// "1"/"0" and counts as decimal text, for example a value of 2 becomes "2", which
        /// int.Parse reads back. The user name is not saved.
        /// </summary>
        public void save_config()
        {
            SqliteHelper.set_param("lunxun", st_lunxun_tr.Value.ToString());
            SqliteHelper.set_param("auto_run", st_auto_run_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("auto_jiedan", st_auto_jiedan_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("print_shouru", st_print_shouru_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("show_daijie", st_show_daijie_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("jingyin", st_jingyin_ck.Checked == true ? "1" : "0");
            
            SqliteHelper.set_param("qiantai_printer", qiantai_printer_combo.Text);
            SqliteHelper.set_param("chu1_printer", chu1_printer_combo.Text);
            SqliteHelper.set_param("chu2_printer", chu2_printer_combo.Text);
            SqliteHelper.set_param("qiantai_xinghao", qiantai_xinghao_combo.Text);
            SqliteHelper.set_param("chu1_xinghao", chu1_xinghao_combo.Text);
            SqliteHelper.set_param("chu2_xinghao", chu2_xinghao_combo.Text);
            SqliteHelper.set_param("qiantai_ck", qiantai_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("chu1_ck", chu1_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("chu2_ck", chu2_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("qiantai_num", qiantai_num.Value.ToString());
            SqliteHelper.set_param("chu1_num", chu1_num.Value.ToString());
            SqliteHelper.set_param("chu2_num", chu2_num.Value.ToString());
            SqliteHelper.set_param("no_print", no_print_ck.Checked == true ? "1" : "0");
            SqliteHelper.set_param("hujiao_noprint", hujiao_noprint_ck.Checked == true ? "1" : "0");

        }
        private void lunxun_track_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the polling value next to the slider. It also fires when load_config sets
            // the stored value.
            lunxun_label.Text = st_lunxun_tr.Value.ToString();
        }

        private void Setting_Load(object sender, EventArgs e)
        {
            // The printer list comes from PrinterSettings.InstalledPrinters. The PrintDocument is
            // only created and disposed around the loop.
            using (PrintDocument pd = new PrintDocument())
            {
                for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                {
                    String name = PrinterSettings.InstalledPrinters[i];
                    qiantai_printer_combo.Items.Add(name);
                    chu1_printer_combo.Items.Add(name);
                    chu2_printer_combo.Items.Add(name);
                }
            }
            // Must follow the printer fill so the stored printer names can select matching items.
            this.load_config();
        }

        /// <summary>
        /// Only checked outputs are validated. The first bad one shows a message and returns, so
        /// nothing is saved and the dialog stays open.
        /// </summary>
        private void st_ok_Click(object sender, EventArgs e)
        {
            if (qiantai_ck.Checked)
            {
                // Trim makes a blank or whitespace-only selection count as missing.
                if (qiantai_printer_combo.Text.Trim() == "" || qiantai_xinghao_combo.Text.Trim() == "" || qiantai_num.Value == 0)
                {
                    MessageBox.Show("打印参数错误");
                    return;
                }
            }
            if (chu1_ck.Checked)
            {
                if (chu1_printer_combo.Text.Trim() == "" || chu1_xinghao_combo.Text.Trim() == "" || chu1_num.Value == 0)
                {
                    MessageBox.Show("打印参数错误");
                    return;
                }
            }

            if (chu2_ck.Checked)
            {
                if (chu2_printer_combo.Text.Trim() == "" || chu2_xinghao_combo.Text.Trim() == "" || chu2_num.Value == 0)
                {
                    MessageBox.Show("打印参数错误");
                    return;
                }
            }
            this.save_config();

            // Setting DialogResult before Close lets the caller that opened the dialog see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void st_cancel_Click(object sender, EventArgs e)
        {
            // Closing without save_config leaves the stored values untouched. An auto-run shortcut
            // made while the dialog was open stays in place.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enables or disables the front-desk printer, width and count together with its checkbox.
        /// The two handlers below do the same for chu1 and chu2.
        /// </summary>
        private void qiantai_ck_CheckedChanged(object sender, EventArgs e)
        {
            if (qiantai_ck.Checked == true)
            {
                qiantai_printer_combo.Enabled = true;
                qiantai_xinghao_combo.Enabled = true;
                qiantai_num.Enabled = true;
            }
            else
            {
                qiantai_printer_combo.Enabled = false;
                qiantai_xinghao_combo.Enabled = false;
                qiantai_num.Enabled = false;
            }
        }

        private void chu1_ck_CheckedChanged(object sender, EventArgs e)
        {
            if (chu1_ck.Checked == true)
            {
                chu1_printer_combo.Enabled = true;
                chu1_xinghao_combo.Enabled = true;
                chu1_num.Enabled = true;
            }
            else
            {
                chu1_printer_combo.Enabled = false;
                chu1_xinghao_combo.Enabled = false;
                chu1_num.Enabled = false;
            }
        }

        private void chu2_ck_CheckedChanged(object sender, EventArgs e)
        {
            if (chu2_ck.Checked == true)
            {
                chu2_printer_combo.Enabled = true;
                chu2_xinghao_combo.Enabled = true;
                chu2_num.Enabled = true;
            }
            else
            {
                chu2_printer_combo.Enabled = false;
                chu2_xinghao_combo.Enabled = false;
                chu2_num.Enabled = false;
            }
        }

        /// <summary>
        /// Creates directory\shortcutName.lnk pointing at targetPath through the Windows Script
        /// Host COM object, creating the directory if needed. Returns true on success. Any
        /// exception is logged and yields false.
        /// </summary>
        public static bool create_shortcut(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            try
            {

                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }

                string shortcutPath = System.IO.Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);

                shortcut.TargetPath = targetPath;
                // The shortcut starts in the target's own folder, so relative paths resolve there
                // when launched from the startup folder.
                shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
                // 1 is the WSH value for a normal window.
                shortcut.WindowStyle = 1;
                shortcut.Description = description;
                // With no icon given, the shortcut uses the target executable's icon.
                shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;
                shortcut.Save();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.log("设置开机启动", ex);
                return false;
            }
        }

        /// <summary>
        /// Acts immediately on each change: checking it writes the shortcut into the current user's
        /// Startup folder, and unchecking deletes it. The return value of create_shortcut is
        /// ignored here.
        /// </summary>
        private void st_auto_run_ck_CheckedChanged(object sender, EventArgs e)
        {
            string startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            Console.WriteLine(startup);
            if (st_auto_run_ck.Checked)
            {
                create_shortcut(startup, "接单助手", Application.ExecutablePath, null, null);
            }
            else
            {
                // The name must match the one passed to create_shortcut above, or the delete would
                // miss the file.
                string file = System.IO.Path.Combine(startup, "接单助手.lnk");
                if (System.IO.File.Exists(file))
                    System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// Prints a sample order to the front-desk printer with the current, unsaved combo values.
        /// The output must be checked and both combos set first.
        /// </summary>
        private void qiantai_test_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(qiantai_ck.Checked && qiantai_printer_combo.Text != "" && qiantai_xinghao_combo.Text != ""))
                {
                    MessageBox.Show("请先设置打印机");
                    return;

                }

                String PrinterName = qiantai_printer_combo.Text;
                // The width combo holds "58" or "80", so this yields 58 or 80. The value is passed
                // to Printer as the paper width.
                int paperWidth = Convert.ToInt32(qiantai_xinghao_combo.Text);
                // The path is relative to the process working directory. The file is read with the
                // system's default ANSI encoding and must hold a single JSON object.
                using (StreamReader sr = new StreamReader("locale/example.txt", Encoding.Default))
                {
                    String line = sr.ReadToEnd();
                    Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(line);
                    // Replaces the sample's shop name and time with the current ones, so the
                    // printout shows this shop and the current minute.
                    o["sname"] = this.sname;
                    o["dateline"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    // The role string "qiantai" tells Printer which output this is. The chu1 and
                    // chu2 handlers pass their own names.
                    Printer printer = new Printer(this.Parent as Form1, PrinterName, "qiantai", paperWidth, true);
                    printer.m_data = o;
                    printer.print();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, bad JSON or a printing error, shows the
                // stack trace as text with the message as the caption.
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
            
        }

        /// <summary>
        /// Same flow as the front-desk test, using the chu1 controls and the "chu1" role.
        /// </summary>
        private void chu1_test_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(chu1_ck.Checked && chu1_printer_combo.Text != "" && chu1_xinghao_combo.Text != ""))
                {
                    MessageBox.Show("请先设置打印机");
                    return;

                }
                String PrinterName = chu1_printer_combo.Text;
                int paperWidth = Convert.ToInt32(chu1_xinghao_combo.Text);
                using (StreamReader sr = new StreamReader("locale/example.txt", Encoding.Default))
                {
                    String line = sr.ReadToEnd();
                    Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(line);
                    o["sname"] = this.sname;
                    o["dateline"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    Printer printer = new Printer(this.Parent as Form1, PrinterName, "chu1", paperWidth, true);
                    printer.m_data = o;
                    printer.print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the front-desk test, using the chu2 controls and the "chu2" role.
        /// </summary>
        private void chu2_test_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(chu2_ck.Checked && chu2_printer_combo.Text != "" && chu2_xinghao_combo.Text != ""))
                {
                    MessageBox.Show("请先设置打印机");
                    return;

                }
                String PrinterName = chu2_printer_combo.Text;
                int paperWidth = Convert.ToInt32(chu2_xinghao_combo.Text);
                using (StreamReader sr = new StreamReader("locale/example.txt", Encoding.Default))
                {
                    String line = sr.ReadToEnd();
                    Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(line);
                    o["sname"] = this.sname;
                    o["dateline"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    Printer printer = new Printer(this.Parent as Form1, PrinterName, "chu2", paperWidth, true);
                    printer.m_data = o;
                    printer.print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Checking this clears all three outputs and locks their checkboxes. Clearing them also
        /// disables their controls through each output's CheckedChanged handler. Unchecking only
        /// unlocks the boxes and does not restore their earlier state.
        /// </summary>
        private void no_print_ck_CheckedChanged(object sender, EventArgs e)
        {
            if (no_print_ck.Checked)
            {
                qiantai_ck.Checked = false;
                chu1_ck.Checked = false;
                chu2_ck.Checked = false;
                qiantai_ck.Enabled = false;
                chu1_ck.Enabled = false;
                chu2_ck.Enabled = false;
            }
            else
            {
                qiantai_ck.Enabled = true;
                chu1_ck.Enabled = true;
                chu2_ck.Enabled = true;
            }
        }
    }

}
