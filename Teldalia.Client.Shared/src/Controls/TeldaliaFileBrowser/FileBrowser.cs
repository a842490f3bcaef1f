using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Teldalia.Client.Shared.Controls.TeldaliaFileBrowser
{
    /// <summary>
    /// A tree of the machine's drives and folders (and files, when ShowFiles is set), read as
    /// folders are expanded; it opens at StartUpDirectory and can add, remove and reread folders.
    /// </summary>
    public class FileBrowser : TreeList
    {
        private string startUpDirectory = string.Empty;

        public FileBrowser()
        {
            this.BeforeExpand += (s, e) => LoadChildren((TreeListNode)e.Node);
            this.AfterSelect += (s, e) => OnSelectedItemChanged();
        }

        public event EventHandler SelectedItemChanged;

        private void OnSelectedItemChanged()
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leaves out folders this user cannot write to.
        /// </summary>
        public bool HideCanNotWritableFolder { get; set; }

        public bool ShowFiles { get; set; }

        /// <summary>
        /// The folder the tree opens and focuses.
        /// </summary>
        public string StartUpDirectory
        {
            get { return startUpDirectory; }
            set
            {
                startUpDirectory = value;
                RefreshTree();
            }
        }

        public BrowserItem GetBrowserItemBy(TreeListNode node)
        {
            return GetDataRecordByNode(node) as BrowserItem;
        }

        private TreeListNode AddNode(BrowserItem item, TreeListNode parent)
        {
            TreeListNode node = AppendNode(item, parent);
            node.Text = item.ToString();
            // a placeholder child makes the folder expandable until it is read
            if (item.ItemType != BrowserItemType.File)
                node.Nodes.Add(null);
            return node;
        }

        private bool IsWritable(string path)
        {
            try
            {
                return (new DirectoryInfo(path).Attributes & FileAttributes.ReadOnly) == 0
                    && new DirectoryInfo(path).GetDirectories() != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void LoadChildren(TreeListNode node)
        {
            BrowserItem item = GetBrowserItemBy(node);
            if (item == null || item.ItemType == BrowserItemType.File) return;

            node.Nodes.Clear();
            try
            {
                foreach (string dir in Directory.GetDirectories(item.FullPath))
                {
                    if (HideCanNotWritableFolder && !IsWritable(dir)) continue;
                    AddNode(new BrowserItem(dir, BrowserItemType.Directory), node);
                }
                if (ShowFiles)
                {
                    foreach (string file in Directory.GetFiles(item.FullPath))
                        AddNode(new BrowserItem(file, BrowserItemType.File), node);
                }
            }
            catch (Exception)
            {
                // a folder that cannot be read shows no children
            }
        }

        /// <summary>
        /// Rereads the drives and opens the tree again at the focused folder, or at
        /// StartUpDirectory.
        /// </summary>
        public void RefreshTree()
        {
            BrowserItem focused = GetBrowserItemBy(FocusedNode);
            string target = focused != null ? focused.FullPath : startUpDirectory;

            ClearNodes();
            foreach (string drive in Directory.GetLogicalDrives())
                AddNode(new BrowserItem(drive, BrowserItemType.Drive), null);

            if (!string.IsNullOrEmpty(target))
                FocusPath(target);
        }

        private void FocusPath(string path)
        {
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            TreeListNodes level = Nodes;
            TreeListNode found = null;
            while (true)
            {
                TreeListNode next = null;
                foreach (TreeListNode node in level)
                {
                    BrowserItem item = GetBrowserItemBy(node);
                    if (item == null) continue;
                    string itemPath = item.FullPath.TrimEnd(Path.DirectorySeparatorChar);
                    if (full.Equals(itemPath, StringComparison.OrdinalIgnoreCase)
                        || full.StartsWith(itemPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                        || itemPath.Length == 0)
                    {
                        // the longest matching root or child wins
                        if (next == null || itemPath.Length > GetBrowserItemBy(next).FullPath.TrimEnd(Path.DirectorySeparatorChar).Length)
                            next = node;
                    }
                }
                if (next == null) break;
                found = next;
                if (GetBrowserItemBy(next).FullPath.TrimEnd(Path.DirectorySeparatorChar).Equals(full, StringComparison.OrdinalIgnoreCase)) break;
                LoadChildren(next);
                next.Expand();
                level = next.Nodes;
            }
            if (found != null)
                FocusedNode = found;
        }

        /// <summary>
        /// Creates "New Folder" (numbered when taken) in the focused folder and focuses it.
        /// </summary>
        public void AddNewFolder()
        {
            TreeListNode parent = FocusedNode;
            BrowserItem item = GetBrowserItemBy(parent);
            if (item == null || item.ItemType == BrowserItemType.File) return;

            string path = Path.Combine(item.FullPath, "New Folder");
            for (int i = 2; Directory.Exists(path); i++)
                path = Path.Combine(item.FullPath, string.Format("New Folder ({0})", i));

            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            LoadChildren(parent);
            parent.Expand();
            FocusPath(path);
        }

        /// <summary>
        /// Deletes the focused folder (an empty one) or file.
        /// </summary>
        public void RemoveItem()
        {
            TreeListNode node = FocusedNode;
            BrowserItem item = GetBrowserItemBy(node);
            if (item == null || item.ItemType == BrowserItemType.Drive) return;

            try
            {
                if (item.ItemType == BrowserItemType.File)
                    File.Delete(item.FullPath);
                else
                    Directory.Delete(item.FullPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            TreeListNode parent = node.ParentNode;
            DeleteNode(node);
            if (parent != null) FocusedNode = parent;
        }
    }
}
