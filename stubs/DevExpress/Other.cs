// Stand-in for the smaller DevExpress WinForms parts the clients use: charts, reports, the splash screen,
// localizers, data filtering and the tree list's view information.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }

    public class ShadowOptions { public bool Visible { get; set; } }
    public class NumericOptions { public NumericFormat Format { get; set; } }
    public class PointOptions { readonly NumericOptions argumentNumericOptions = new NumericOptions(); public NumericOptions ArgumentNumericOptions { get { return argumentNumericOptions; } } }

    public class SeriesLabelBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly ShadowOptions shadow = new ShadowOptions();
        public bool LineVisible { get; set; }
        public ShadowOptions Shadow { get { return shadow; } }
        public PointOptions PointOptions { get; set; }
    }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class PieSeriesLabel : SeriesLabelBase { }

    public class SeriesViewBase : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class SideBySideBarSeriesView : SeriesViewBase
    {
        readonly ShadowOptions shadow = new ShadowOptions();
        public bool ColorEach { get; set; }
        public ShadowOptions Shadow { get { return shadow; } }
    }
    public class PieSeriesView : SeriesViewBase
    {
        public int Rotation { get; set; }
        public bool RuntimeExploding { get; set; }
    }

    public class SeriesPoint
    {
        public SeriesPoint() { Values = new double[0]; }
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public SeriesPoint(object argument, object[] values, int id)
        {
            Argument = argument;
            Values = Array.ConvertAll(values, v => Convert.ToDouble(v));
        }
        public object Argument { get; set; }
        public double[] Values { get; set; }
        internal double Value { get { return Values != null && Values.Length > 0 ? Values[0] : 0; } }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public new void AddRange(IEnumerable<SeriesPoint> points) { base.AddRange(points); }
    }

    public class SeriesBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
    }

    public class Series : SeriesBase
    {
        readonly SeriesPointCollection points = new SeriesPointCollection();
        public Series() { }
        public Series(string name, object viewType) { Name = name; }
        public string Name { get; set; }
        public bool ShowInLegend { get; set; }
        public SeriesPointCollection Points { get { return points; } }
    }

    public class SeriesCollection : List<Series> { }

    public class AxisRange
    {
        public bool SideMarginsEnabled { get; set; }
        AxisRange scrollingRange;
        public AxisRange ScrollingRange { get { return scrollingRange ?? (scrollingRange = new AxisRange()); } }
    }
    public class AxisLabel { public string EndText { get; set; } public bool Staggered { get; set; } }
    public class Tickmarks { public bool Visible { get; set; } }
    public class Axis
    {
        readonly AxisRange range = new AxisRange();
        readonly AxisLabel label = new AxisLabel();
        readonly Tickmarks tickmarks = new Tickmarks();
        public AxisRange Range { get { return range; } }
        public AxisLabel Label { get { return label; } }
        public Tickmarks Tickmarks { get { return tickmarks; } }
        public string VisibleInPanesSerializable { get; set; }
    }

    public class Diagram { }
    public class XYDiagram : Diagram
    {
        readonly Axis axisX = new Axis();
        readonly Axis axisY = new Axis();
        public Axis AxisX { get { return axisX; } }
        public Axis AxisY { get { return axisY; } }
    }

    public class Legend { public bool Visible { get; set; } }
    public class BorderOptions { public bool Visible { get; set; } }

    // Draws its first series: a pie for a pie view, else side-by-side bars, one per point.
    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.SeaGreen, Color.SteelBlue, Color.Goldenrod, Color.IndianRed, Color.MediumPurple, Color.DarkCyan, Color.Chocolate };
        readonly SeriesCollection series = new SeriesCollection();
        readonly SeriesBase seriesTemplate = new SeriesBase();
        readonly Legend legend = new Legend();
        readonly BorderOptions borderOptions = new BorderOptions();

        public ChartControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true); }

        public SeriesCollection Series { get { return series; } }
        public SeriesBase SeriesTemplate { get { return seriesTemplate; } }
        public Legend Legend { get { return legend; } }
        public BorderOptions BorderOptions { get { return borderOptions; } }
        public Diagram Diagram { get; set; }
        public string AppearanceNameSerializable { get; set; }
        public string PaletteName { get; set; }
        public bool SideBySideEqualBarWidth { get; set; }

        public Series[] SeriesSerializable
        {
            get { return series.ToArray(); }
            set { series.Clear(); if (value != null) series.AddRange(value); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (series.Count == 0) return;
            Series first = series[0];
            SeriesViewBase view = first.View ?? seriesTemplate.View;
            Rectangle area = ClientRectangle;
            area.Inflate(-8, -8);
            if (area.Width <= 0 || area.Height <= 0 || first.Points.Count == 0) return;
            if (view is PieSeriesView) DrawPie(e.Graphics, first, (PieSeriesView)view, area);
            else DrawBars(e.Graphics, first, area);
        }

        void DrawPie(Graphics g, Series s, PieSeriesView view, Rectangle area)
        {
            double total = 0;
            foreach (SeriesPoint p in s.Points) total += Math.Max(0, p.Value);
            if (total <= 0) return;
            int size = Math.Min(area.Width, area.Height);
            Rectangle pie = new Rectangle(area.Left + (area.Width - size) / 2, area.Top + (area.Height - size) / 2, size, size);
            float angle = view.Rotation;
            for (int i = 0; i < s.Points.Count; i++)
            {
                float sweep = (float)(360 * Math.Max(0, s.Points[i].Value) / total);
                using (Brush b = new SolidBrush(palette[i % palette.Length])) g.FillPie(b, pie, angle, sweep);
                angle += sweep;
            }
        }

        void DrawBars(Graphics g, Series s, Rectangle area)
        {
            double max = 0;
            foreach (SeriesPoint p in s.Points) max = Math.Max(max, p.Value);
            if (max <= 0) return;
            int count = s.Points.Count;
            float width = (float)area.Width / count;
            for (int i = 0; i < count; i++)
            {
                float height = (float)(area.Height * s.Points[i].Value / max);
                RectangleF bar = new RectangleF(area.Left + i * width + width * 0.1f, area.Bottom - height, width * 0.8f, height);
                using (Brush b = new SolidBrush(palette[i % palette.Length])) g.FillRectangle(b, bar);
                using (Brush t = new SolidBrush(ForeColor)) g.DrawString(Convert.ToString(s.Points[i].Argument), Font, t, bar.Left, area.Bottom - Font.Height);
            }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
    }

    public class XRBindingCollection : List<XRBinding> { }

    public class XRControl
    {
        readonly List<XRControl> controls = new List<XRControl>();
        readonly XRBindingCollection dataBindings = new XRBindingCollection();
        public string Name { get; set; }
        public string Text { get; set; }
        public List<XRControl> Controls { get { return controls; } }
        public XRBindingCollection DataBindings { get { return dataBindings; } }

        public XRControl FindControl(string name, bool ignoreCase)
        {
            foreach (XRControl control in controls)
            {
                if (string.Equals(control.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return control;
                XRControl found = control.FindControl(name, ignoreCase);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class XRTableCell : XRControl { }
    public class Band : XRControl { }

    // A report of a data source's rows. Its layout file is not read here: the bands stay empty and
    // the export writes the rows of DataMember as tab-separated text.
    public class XtraReport : Component
    {
        readonly List<Band> bands = new List<Band>();

        public List<Band> Bands { get { return bands; } }
        public DevExpress.XtraPrinting.PrintingSystem PrintingSystem { get { return printingSystem; } }
        readonly DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        public static XtraReport FromFile(string path, bool loadState)
        {
            if (!File.Exists(path)) throw new FileNotFoundException(path);
            return new XtraReport();
        }

        public void ExportToXls(string path)
        {
            DataTable table = null;
            DataSet set = DataSource as DataSet;
            if (set != null) table = string.IsNullOrEmpty(DataMember) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[DataMember];
            if (table == null) table = DataSource as DataTable;
            using (StreamWriter writer = new StreamWriter(path))
            {
                if (table == null) return;
                List<string> header = new List<string>();
                foreach (DataColumn column in table.Columns) header.Add(column.ColumnName);
                writer.WriteLine(string.Join("\t", header.ToArray()));
                foreach (DataRow row in table.Rows)
                    writer.WriteLine(string.Join("\t", Array.ConvertAll(row.ItemArray, v => Convert.ToString(v))));
            }
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    // Shows a wait form of the given type in front of the application while work goes on.
    public class SplashScreenManager
    {
        readonly Form parent;
        readonly Type formType;
        Form shown;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            parent = parentForm;
            formType = splashFormType;
        }

        public void ShowWaitForm()
        {
            if (shown != null) return;
            shown = (Form)Activator.CreateInstance(formType);
            shown.StartPosition = parent == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            shown.TopMost = true;
            shown.Show(parent);
            shown.Refresh();
        }

        public void CloseWaitForm()
        {
            if (shown == null) return;
            shown.Close();
            shown.Dispose();
            shown = null;
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraEditors.Calendar
{
    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        readonly AppearanceObject style = new AppearanceObject();
        public CustomDrawDayNumberCellEventArgs(Graphics graphics, Rectangle bounds, DateTime date, bool selected) { Graphics = graphics; Bounds = bounds; Date = date; Selected = selected; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public DateTime Date { get; private set; }
        public bool Selected { get; private set; }
        public AppearanceObject Style { get { return style; } }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { None }

    // The strings of the tree list; Active replaces them.
    public class TreeListLocalizer
    {
        static TreeListLocalizer active = new TreeListLocalizer();
        public static TreeListLocalizer Active { get { return active; } set { active = value ?? new TreeListLocalizer(); } }
        public virtual string GetLocalizedString(TreeListStringId id) { return id.ToString(); }
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString { None }

    // The strings of the bars and ribbon; Active replaces them.
    public class BarLocalizer
    {
        static BarLocalizer active = new BarLocalizer();
        public static BarLocalizer Active { get { return active; } set { active = value ?? new BarLocalizer(); } }
        public virtual string GetLocalizedString(BarString id) { return id.ToString(); }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    public class ColumnInfo
    {
        internal ColumnInfo(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; private set; }
    }

    public class ColumnsInfo
    {
        readonly ArrayList columns = new ArrayList();
        public ArrayList Columns { get { return columns; } }
        public int ColumnsCount { get { return columns.Count; } }
    }

    // The columns as shown, in their on-screen order.
    public class TreeListViewInfo
    {
        readonly ColumnsInfo columnsInfo = new ColumnsInfo();
        internal TreeListViewInfo(TreeList treeList) { foreach (TreeListColumn c in treeList.VisibleColumns) columnsInfo.Columns.Add(new ColumnInfo(c)); }
        public ColumnsInfo ColumnsInfo { get { return columnsInfo; } }
    }

    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object info) { Node = node; Column = column; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public override bool Equals(object obj) { TreeListCellToolTipInfo o = obj as TreeListCellToolTipInfo; return o != null && o.Node == Node && o.Column == Column; }
        public override int GetHashCode() { return (Node == null ? 0 : Node.GetHashCode()) ^ (Column == null ? 0 : Column.GetHashCode()); }
    }
}
