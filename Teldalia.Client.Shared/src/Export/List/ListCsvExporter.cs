using System.Collections.Generic;
using System.IO;
using System.Text;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Teldalia.Client.Shared.Export.List
{
    /// <summary>
    /// Writes a tree list as CSV: a header of the visible column captions, then one line per node
    /// (children after their parent) with the texts the cells show.
    /// </summary>
    public class ListCsvExporter
    {
        public static void Save(TreeList treeList, string filePath)
        {
            using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                List<string> header = new List<string>();
                for (int i = 0; i < treeList.VisibleColumns.Count; i++) header.Add(Quote(treeList.VisibleColumns[i].Caption));
                writer.WriteLine(string.Join(",", header.ToArray()));
                WriteNodes(writer, treeList, treeList.Nodes);
            }
        }

        private static void WriteNodes(StreamWriter writer, TreeList treeList, TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                List<string> cells = new List<string>();
                for (int i = 0; i < treeList.VisibleColumns.Count; i++) cells.Add(Quote(node.GetDisplayText(treeList.VisibleColumns[i])));
                writer.WriteLine(string.Join(",", cells.ToArray()));
                if (node.Nodes != null && node.Nodes.Count > 0) WriteNodes(writer, treeList, node.Nodes);
            }
        }

        private static string Quote(string text)
        {
            if (text == null) return string.Empty;
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
