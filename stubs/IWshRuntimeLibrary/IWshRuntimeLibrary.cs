// Stand-in for Interop.IWshRuntimeLibrary, the interop assembly of the Windows Script Host shell
// COM library (wshom.ocx). Only the members that Teldalia.Client.Shared's Generic/Shortcut.cs calls: CreateShortcut
// reads the shortcut file when it exists, and Save writes its properties back to it as
// "Name=Value" lines (no Windows shell link format here).
using System.Collections.Generic;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Arguments { get; set; }
        string Description { get; set; }
        string Hotkey { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public virtual object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string path;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public WshShortcut(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;

            foreach (string line in File.ReadAllLines(path))
            {
                int pos = line.IndexOf('=');
                if (pos > 0) values[line.Substring(0, pos)] = line.Substring(pos + 1);
            }
        }

        private string Get(string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : string.Empty;
        }

        public string Arguments { get { return Get("Arguments"); } set { values["Arguments"] = value; } }
        public string Description { get { return Get("Description"); } set { values["Description"] = value; } }
        public string Hotkey { get { return Get("Hotkey"); } set { values["Hotkey"] = value; } }
        public string TargetPath { get { return Get("TargetPath"); } set { values["TargetPath"] = value; } }
        public string WorkingDirectory { get { return Get("WorkingDirectory"); } set { values["WorkingDirectory"] = value; } }

        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(path, lines);
        }
    }
}
