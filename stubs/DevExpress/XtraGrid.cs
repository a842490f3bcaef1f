// Stand-in for DevExpress.XtraGrid (DevExpress WinForms): a grid over the WinForms DataGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs { }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs { }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Component { }
    public class RowCellStyleEventArgs : EventArgs { }
    public class CustomRowCellEditEventArgs : EventArgs { }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class MasterRowGetChildListEventArgs : EventArgs { }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
    public class MasterRowGetLevelDefaultViewEventArgs : EventArgs { }
    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);
    public class MasterRowGetRelationCountEventArgs : EventArgs { }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public class MasterRowGetRelationNameEventArgs : EventArgs { }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView { }
    public class BandedGridColumn : GridColumn { }
    public class GridBand : Component { }
    public class BandHeaderCustomDrawEventArgs : EventArgs { }
    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}
