/*
 * Two static helpers. One compares the version in a local version.xml with the version at the
 * check_url it names; when they differ, it starts the updater and ends this process. The other
 * finds the per-user local data folder that SqliteHelper builds its database path from.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    class UtilHelper
    {
        /// <summary>
        /// Returns the local version when it matches the remote one. Any exception shows a message
        /// box and returns an error text instead, so callers always receive a string.
        /// </summary>
        public static string check_update()
        {
            try
            {
                XmlDocument doc_local = new XmlDocument();
                doc_local.Load("version.xml");
                string version_local = doc_local.SelectSingleNode("/conf/version").InnerText.Trim();
                string url = doc_local.SelectSingleNode("/conf/check_url").InnerText.Trim();

                
                Console.WriteLine(url);

                XmlDocument doc = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTD processing prohibited, a remote document that declares a DTD fails to
                // load and ends up in the catch.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                using (XmlReader reader = XmlReader.Create(url, settings))
                {
                    doc.Load(reader);
                }
                string version = doc.SelectSingleNode("/conf/version").InnerText.Trim();
                if (version != version_local)
                {
                    Process.Start("AutoUpdate2.exe");
                    Environment.Exit(0);
                }
                return version_local;
            }
            catch (Exception) { MessageBox.Show("检查更新遇到问题，联系管理员"); }
            return "遇到问题，联系管理员";
        }
        public static string get_localappdata()
        {
            // When LOCALAPPDATA is unset or empty, falls back to Local Settings\Application Data
            // under USERPROFILE.
            string _localappdata = Environment.GetEnvironmentVariable("LOCALAPPDATA");
            if (string.IsNullOrEmpty(_localappdata))
                _localappdata = Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "Local Settings\\Application Data");
            return _localappdata;
        }
    }
}
