// Stand-in for the smaller DevExpress WinForms parts the clients use: printing, charts, reports, data.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public interface IPrintControl { }
    public enum PrintingSystemCommand { }
    public class PrintingSystem : Component { }
}

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control { }
}

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraEditors.Calendar
{
    public class CustomDrawDayNumberCellEventArgs : EventArgs { }
    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
}
