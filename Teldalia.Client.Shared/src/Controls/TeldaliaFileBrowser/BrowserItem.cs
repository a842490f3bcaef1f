using System.IO;

namespace Teldalia.Client.Shared.Controls.TeldaliaFileBrowser
{
    /// <summary>
    /// A drive, folder or file shown by the FileBrowser.
    /// </summary>
    public class BrowserItem
    {
        public BrowserItem(string fullPath, BrowserItemType itemType)
        {
            this.FullPath = fullPath;
            this.ItemType = itemType;
        }

        public string FullPath { get; private set; }
        public BrowserItemType ItemType { get; private set; }

        public override string ToString()
        {
            string name = Path.GetFileName(FullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            return string.IsNullOrEmpty(name) ? FullPath : name;
        }
    }
}
