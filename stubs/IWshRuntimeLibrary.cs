// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which Linux and Mono
// lack: the members that Setting.create_shortcut calls. Save writes the shortcut's fields as text.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShortcut : IWshShortcut
    {
        private readonly string m_path;
        public WshShortcut(string path) { m_path = path; }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public void Save()
        {
            File.WriteAllLines(m_path, new[] { "TargetPath=" + TargetPath, "WorkingDirectory=" + WorkingDirectory, "WindowStyle=" + WindowStyle, "Description=" + Description, "IconLocation=" + IconLocation });
        }
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink) { return new WshShortcut(PathLink); }
    }
}
