/*
 * Runs the whole program inside the test process for tests to drive. The constructor gives it a
 * new empty data directory and two stations (qiantai, chu1) that print to the printer "PDF". It
 * then starts Form1 on its own STA thread, signs in through the Login dialog and waits until
 * start-up is done. Helpers run every UI access through Invoke on that thread, and they poll for
 * conditions, forms and message boxes. Other helpers reach private members by reflection, send
 * requests to the test server at platform.test, and read the printed PDFs back as text through
 * pdftotext.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WindowsFormsApplication1;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Tests
{
    /// <summary>
    /// The program as Program.Main starts it (Form1 on its own UI thread), against the server
    /// stand-in that http_proxy names, signed in once through its Login dialog.
    /// </summary>
    public class App : IDisposable
    {
        public Form1 form;
        Thread m_ui;
        public string pdf_dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        public App()
        {
            // CodeBase is a URI, so LocalPath turns it into a file path; the current directory
            // must be the test binaries so that the relative "lanrilin.exe.config" on the next
            // lines is found.
            string bin = Path.GetDirectoryName(new Uri(typeof(App).Assembly.CodeBase).LocalPath);
            Environment.CurrentDirectory = bin;
            // A new GUID-named directory for each run; LOCALAPPDATA is set before
            // SqliteHelper.init and before Form1 starts, so both already see it.
            string data = Path.Combine(Path.GetTempPath(), "lanrilin-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(data, "torbevex"));
            Environment.SetEnvironmentVariable("LOCALAPPDATA", data);
            LogHelper.SetConfig(new FileInfo("lanrilin.exe.config"));
            // The stations print to the PDF queue; order taking is started by the tests.
            SqliteHelper.init();
            foreach (string st in new[] { "qiantai", "chu1" })
            {
                SqliteHelper.set_param(st + "_ck", "1");
                SqliteHelper.set_param(st + "_printer", "PDF");
                SqliteHelper.set_param(st + "_xinghao", "80");
            }
            SqliteHelper.set_param("auto_jiedan", "0");
            // The form is created on the thread that runs its message loop, so its handle belongs
            // to that thread; a background thread does not keep the process alive if Dispose's
            // Join times out.
            m_ui = new Thread(() => { form = new Form1(); Application.Run(form); });
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.IsBackground = true;
            m_ui.Start();
            // Form1 opens Login itself; the fields are filled and the button clicked inside ui,
            // because the controls belong to the UI thread.
            Form login = wait_form("Login");
            ui(() => { text(login, "username_tb", "shop1"); text(login, "passwd_tb", "pass1"); ((Button)login.Controls["login_btn"]).PerformClick(); });
            // Start-up sync may take up to 60 seconds; the fixture fails if initing_label is still
            // visible by then.
            Assert.True(wait(() => !find("initing_label").Visible, 60), "start-up sync");
        }

        public void Dispose()
        {
            // The UI thread's message loop ends, and the thread with it, before the runner unloads
            // the test domain: an unload that meets it still in the loop waits forever.
            ui(() => { ((NotifyIcon)field(form, "notifyIcon1")).Dispose(); Application.ExitThread(); });
            // Waits at most 60 seconds; the thread is a background one, so it cannot hold the
            // process open after that.
            m_ui.Join(TimeSpan.FromSeconds(60));
        }

        public T ui<T>(Func<T> f)
        {
            while (form == null || !form.IsHandleCreated) Thread.Sleep(50);
            // form is assigned on the UI thread, and Invoke needs a created handle, so the loop
            // waits for both. Invoke blocks until f has run on the UI thread and passes its result
            // back.
            return (T)form.Invoke(f);
        }

        public void ui(Action a)
        {
            ui<object>(() => { a(); return null; });
        }

        public Control find(string name)
        {
            // Searches all nested controls; [0] throws if no control has that name.
            return ui(() => form.Controls.Find(name, true)[0]);
        }

        public static void text(Control parent, string name, string value)
        {
            parent.Controls.Find(name, true)[0].Text = value;
        }

        /// <summary>
        /// Clicks without waiting for the handler, which may open a modal dialog.
        /// </summary>
        public void click(Control button)
        {
            // The click runs later on the UI thread, so callers must wait for its effects with
            // wait, wait_form or message.
            form.BeginInvoke((Action)(() => ((Button)button).PerformClick()));
        }

        public void click(string name)
        {
            click(find(name));
        }

        public bool wait(Func<bool> cond, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                // Each check runs on the UI thread, so cond may read controls. Checks repeat every
                // 100 ms, so 20 seconds allow about 200 of them.
                if (ui(cond)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public Form open_form(string type)
        {
            return ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible));
        }

        public Form wait_form(string type, int seconds = 20)
        {
            Form found = null;
            // The lambda stores the form it matches in found. If none appears in time, the
            // assertion lists each open form with + when visible and - when hidden, e.g.
            // "Form1+,Login-".
            wait(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible)) != null, seconds);
            Assert.True(found != null, type + " not shown; open: " + ui(() => string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-")))));
            return found;
        }

        /// <summary>
        /// The text of the next message box, which is then closed.
        /// </summary>
        public string message(int seconds = 20)
        {
            Form box = wait_form("MessageBoxForm", seconds);
            return ui(() =>
            {
                // The text comes from the box's private field msgbox_text; the box is closed in
                // the same UI call.
                string s = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
                return s;
            });
        }

        public static object call(object target, string method, params object[] args)
        {
            // The overload is picked by the runtime types of args, so no argument may be null:
            // GetType would throw.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        public static object field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }

        // The server stand-in, reached as the proxy.
        public static string platform(string path, string body = null)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = System.Text.Encoding.UTF8;
                // With a body the request is a POST (UploadString's default); UTF-8 keeps Chinese
                // text intact.
                return body == null ? wc.DownloadString("http://platform.test" + path) : wc.UploadString("http://platform.test" + path, body);
            }
        }

        public static JObject state()
        {
            return JObject.Parse(platform("/_admin/state"));
        }

        public static JObject order(string oid)
        {
            // First throws when no order on the server has this oid.
            return (JObject)state()["orders"].First(o => (string)o["oid"] == oid);
        }

        public static string add_order(JObject o)
        {
            return (string)JObject.Parse(platform("/_admin/order", o.ToString()))["oid"];
        }

        /// <summary>
        /// The texts of the PDFs printed since start that hold every word.
        /// </summary>
        public List<string> pdfs(DateTime start, params string[] words)
        {
            if (!Directory.Exists(pdf_dir)) return new List<string>();
            // Files written up to one second before start still count. With no words, All is true,
            // so every such PDF is returned.
            return Directory.GetFiles(pdf_dir, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start.AddSeconds(-1))
                .Select(pdftotext).Where(t => words.All(w => t.Contains(w))).ToList();
        }

        public string wait_pdf(DateTime start, int seconds, params string[] words)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                // Checks every 500 ms; null when no matching PDF has appeared by the end.
                string found = pdfs(start, words).FirstOrDefault();
                if (found != null) return found;
                Thread.Sleep(500);
            }
            return null;
        }

        public static string pdftotext(string file)
        {
            // The output file "-" sends the text to standard output. Reading it all before
            // WaitForExit keeps a full pipe from stalling the child.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }
    }

    /// <summary>
    /// xUnit builds one App for all test classes in the collection "app" and disposes it after the
    /// last of them.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App>
    {
    }

    /// <summary>
    /// The jobs run in the order of their names, on the one program.
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            // The cases run in the alphabetical order of their method names; later cases see the
            // state earlier ones left in the shared program.
            return testCases.OrderBy(c => c.TestMethod.Method.Name);
        }
    }
}
