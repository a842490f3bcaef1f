using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    /// <summary>
    /// Adds a visible, read-only column to the tree list of a log view.
    /// </summary>
    internal static class LogViewColumns
    {
        public static TreeListColumn Add(TeldaliaTreeList treeList, string fieldName, string caption)
        {
            TreeListColumn column = new TreeListColumn();
            column.FieldName = fieldName;
            column.Caption = caption;
            column.Visible = true;
            column.OptionsColumn.AllowEdit = false;
            treeList.Columns.Add(column);
            return column;
        }
    }
}
