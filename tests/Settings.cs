/*
 * Checks the settings dialog: its options save to SqliteHelper params and to the form's fields,
 * and a checked kitchen station without a printer is refused. Test prints come out as PDFs, and
 * the tray menu reopens the dialog with the saved values. It also checks that create_shortcut
 * writes a shortcut file and that the about dialog shows the version.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    public partial class Jobs
    {
        private T control<T>(Form f, string name) where T : Control
        {
            // Find with true searches nested controls as well, so a control inside a container is
            // found, and [0] throws when no control has the name.
            return (T)f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void J12_settings_save_reload_refuse_and_test_print()
        {
            Form st = settings();
            Assert.Equal("shop1", app.ui(() => control<Label>(st, "st_username_label").Text));
            Assert.Contains("PDF", app.ui(() => control<ComboBox>(st, "qiantai_printer_combo").Items.Cast<string>().ToArray()));
            Assert.Equal("PDF", app.ui(() => control<ComboBox>(st, "qiantai_printer_combo").Text));
            app.ui(() => { control<TrackBar>(st, "st_lunxun_tr").Value = 20; control<CheckBox>(st, "st_jingyin_ck").Checked = true; control<NumericUpDown>(st, "chu1_num").Value = 2; });

            // a checked station without its printer is refused
            app.ui(() => control<CheckBox>(st, "chu2_ck").Checked = true);
            app.click(control<Button>(st, "st_ok"));
            Assert.Equal("打印参数错误", app.message());
            Assert.True(app.ui(() => st.Visible));
            app.ui(() => control<CheckBox>(st, "chu2_ck").Checked = false);

            DateTime start = DateTime.Now;
            app.click(control<Button>(st, "qiantai_test_btn"));
            Assert.NotNull(app.wait_pdf(start, 60, "捷送测试小馆", "示例套餐", "#23", "用户在线支付"));
            app.click(control<Button>(st, "chu1_test_btn"));
            // Only the front ticket holds 平台结算, so one PDF without it shows that the kitchen
            // station printed.
            Assert.True(app.wait(() => app.pdfs(start, "示例套餐", "#23").Count(t => !t.Contains("平台结算")) == 1, 60), "kitchen test print");
            // a paper width other than 58 or 80 prints with the same fonts
            JObject sample = JObject.Parse(File.ReadAllText("locale/example.txt"));
            sample["ex_remark"] = "76mm";
            // A Printer built directly with width 76, and the 76mm remark marks its PDF.
            app.ui(() => new Printer(form, "PDF", "chu2", 76, false) { m_data = sample }.print());
            Assert.NotNull(app.wait_pdf(start, 60, "76mm", "示例套餐"));

            app.click(control<Button>(st, "st_ok"));
            Assert.True(app.wait(() => !st.Visible));
            Assert.Equal("20", SqliteHelper.get_param("lunxun"));
            // The saved interval reaches the form as m_jiange once the new settings apply.
            Assert.True(app.wait(() => (int)App.field(form, "m_jiange") == 20));
            Assert.True((bool)App.field(form, "m_jingyin"));
            Assert.Equal(2, (int)App.field(form, "m_chu1_num"));

            // the tray menu opens the same dialog, with the saved options
            form.BeginInvoke((Action)(() => ((ToolStripMenuItem)App.field(form, "设置ToolStripMenuItem")).PerformClick()));
            st = app.wait_form("Setting");
            Assert.Equal(20, app.ui(() => control<TrackBar>(st, "st_lunxun_tr").Value));
            Assert.True(app.ui(() => control<CheckBox>(st, "st_jingyin_ck").Checked));
            // Puts lunxun back to 10 and jingyin off for the tests after this one, because J13b
            // counts on a 10 s poll.
            app.ui(() => { control<TrackBar>(st, "st_lunxun_tr").Value = 10; control<CheckBox>(st, "st_jingyin_ck").Checked = false; });
            // 开机自动启动 runs create_shortcut; the program goes on
            app.ui(() => control<CheckBox>(st, "st_auto_run_ck").Checked = true);
            app.click(control<Button>(st, "st_ok"));
            Assert.True(app.wait(() => !st.Visible));
            Assert.Equal("1", SqliteHelper.get_param("auto_run"));
        }

        [Fact]
        public void J12b_create_shortcut_writes_the_shortcut_through_the_script_host()
        {
            // A fresh directory under the temp path, named with a GUID, so each run writes its own
            // shortcut.
            string dir = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
            Assert.True(Setting.create_shortcut(dir, "接单助手", "/opt/lanrilin/lanrilin.exe"));
            string lnk = File.ReadAllText(Path.Combine(dir, "接单助手.lnk"));
            // The file is read as text, and its working directory is the folder of the target.
            Assert.Contains("TargetPath=/opt/lanrilin/lanrilin.exe", lnk);
            Assert.Contains("WorkingDirectory=/opt/lanrilin", lnk);
        }

        [Fact]
        public void J13_about_opens_its_dialog()
        {
            app.click("about_btn");
            Form about = app.wait_form("About");
            Assert.Equal("版本 1.0.0", app.ui(() => about.Controls["version_label"].Text));
            app.click(about.Controls["ok_btn"]);
            Assert.True(app.wait(() => !about.Visible));
        }
    }
}
