using System;
using DevExpress.XtraTreeList.Columns;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Asks for the value of a record's cell in a column; a handler that sets IsHandled gives
    /// CellData in place of the record's field.
    /// </summary>
    public class VirtualTreeGetCustomCellValueInfo : EventArgs
    {
        public VirtualTreeGetCustomCellValueInfo(object node, TreeListColumn column, object cellData)
        {
            this.Node = node;
            this.Column = column;
            this.CellData = cellData;
        }

        public object Node { get; private set; }

        public TreeListColumn Column { get; private set; }

        public object CellData { get; set; }

        public bool IsHandled { get; set; }
    }
}
