#region Using Directives

using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common.Entities;

using DevExpress.Utils;
using DevExpress.Utils.Paint;

using System.Drawing.Drawing2D;

#endregion


namespace Teldalia.Client.Shared.Controls.ScheduleViewControl
{
    #region HourType Enum

    /// <summary>
    /// Define the Hour type Enum - Schedule View Hour Control.
    /// </summary>
    public enum HourType
    {
        /// <summary>
        /// Hour 12.
        /// </summary>
        Hour12,
        /// <summary>
        /// Hour 24.
        /// </summary>
        Hour24
    }
    #endregion

    #region ScheduleViewType Enum

    /// <summary>
    /// Define the Schedule Viewer Type in Schedule View Control.
    /// </summary>
    public enum ScheduleViewType
    {
        /// <summary>
        /// Time Line Type.
        /// </summary>
        TimeLine,
        /// <summary>
        /// Time Line With Afeter Type.
        /// </summary>
        TimeLineWithAfter,
        /// <summary>
        /// Weekly Viewr Type.
        /// </summary>
        Weekly
    }
    #endregion

    #region TimeIntervals Enum

    /// <summary>
    /// Define the Intervals in the schedule view control.
    /// </summary>
    public enum TimeIntervals
    {
        /// <summary>
        /// 1 Hour Interval.
        /// </summary>
        Hour = 1,
        /// <summary>
        /// 30 Minutes.
        /// </summary>
        Minutes30 = 2,
        /// <summary>
        /// 15 Minutes.
        /// </summary>
        Minutes15 = 4
    }
    #endregion

    #region SelectionType Enum
    /// <summary>
    /// Define the TimeCell Selection Type in the Schedule View control.
    /// </summary>
    public enum SelectionType
    {
        /// <summary>
        /// No Selection Time Cell.
        /// </summary>
        None,
        /// <summary>
        /// Selected the Time Cell.
        /// </summary>
        Selection,
        /// <summary>
        /// Unselected the TimeCell.
        /// </summary>
        Unselection
    }
    #endregion

    #region ScheduleItemChanged Event

    /// <summary>
    /// When it is time in the schedule schadule occured.
    /// </summary>
    /// <param name="sender">Schedule it Cell</param>
    public delegate void ScheduleItemChangedHandler(object sender);
    #endregion

    #region ScheduleViewControl

    /// <summary>
    /// The texts the view shows: the weekday row headers and the hour captions.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScheduleViewTexts
    {
        public string AM { get; set; }
        public string PM { get; set; }
        public string Day { get; set; }
        public string DayAfter { get; set; }
        public string Sunday { get; set; }
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }

        internal string GetDayText(int day)
        {
            string[] texts = { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday };
            return texts[day] ?? ((DayOfWeek)day).ToString().Substring(0, 3);
        }
    }

    /// <summary>
    /// A week of time cells (one row per weekday, TimeInterval cells per hour): the mouse buttons
    /// select or unselect cells, and the selected cells of each row are the schedule's time ranges.
    /// </summary>
    public class ScheduleViewControl : Control, IScheduleViewControl
    {
        private bool[,] cells = new bool[7, 24 * (int)TimeIntervals.Minutes15];
        private List<ScheduleData> givenData = new List<ScheduleData>();
        private SelectionType dragType = SelectionType.None;

        public event ScheduleItemChangedHandler ScheduleItemChanged;
        public event EventHandler<BeforeDrawViewEventArgs> BeforeDrawColumnHeader;

        public ScheduleViewControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Texts = new ScheduleViewTexts();
            TimeInterval = TimeIntervals.Hour;
            MouseLButtonType = SelectionType.Selection;
            MouseRButtonType = SelectionType.Unselection;
            RowHeaderWidth = 40;
            ColHeaderHeight = 20;
            ViewFont = new System.Drawing.Font("Tahoma", 8F);
            FontColor = System.Drawing.Color.Black;
            BorderColor = System.Drawing.Color.Gray;
            NormalInnerCellBackColor = System.Drawing.Color.White;
            SelectInnerCellBackColor = System.Drawing.Color.DodgerBlue;
        }

        public System.Drawing.Color BorderColor { get; set; }
        public int BorderSize { get; set; }
        public int ColHeaderHeight { get; set; }
        public System.Drawing.Color ColumnHeaderBackColor { get; set; }
        public bool FixedColHeader { get; set; }
        public bool FixedRowHeader { get; set; }
        public System.Drawing.Color FontColor { get; set; }
        public HourType HourType { get; set; }
        public System.Drawing.Image ImageForCustomTime { get; set; }
        public SelectionType MouseLButtonType { get; set; }
        public SelectionType MouseMButtonType { get; set; }
        public SelectionType MouseRButtonType { get; set; }
        public System.Drawing.Color NormalInnerCellBackColor { get; set; }
        public int OutSpaceSize { get; set; }
        public System.Drawing.Color RowHeaderBackColor { get; set; }
        public int RowHeaderWidth { get; set; }
        public ScheduleViewType ScheduleViewType { get; set; }
        public System.Drawing.Color SelectInnerCellBackColor { get; set; }
        public System.Drawing.Color SelectInnerCellCustomColor { get; set; }
        public System.Drawing.Color SelectionColor { get; set; }
        public bool ShowTimeGuidLine { get; set; }
        public System.Drawing.Color TimeGuidLineColor { get; set; }
        public System.Drawing.Color UnselectionColor { get; set; }
        public System.Drawing.Font ViewFont { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScheduleViewTexts Texts { get; private set; }

        /// <summary>
        /// Cells per hour; the cells selected so far are kept at the new resolution by time.
        /// </summary>
        public TimeIntervals TimeInterval
        {
            get { return timeInterval; }
            set
            {
                List<ScheduleData> data = cells == null ? new List<ScheduleData>() : GetScheduledData();
                timeInterval = value;
                cells = new bool[7, 24 * (int)value];
                SetCells(data);
                Invalidate();
            }
        }
        private TimeIntervals timeInterval = TimeIntervals.Minutes15;

        private int CellCount { get { return cells.GetLength(1); } }
        private int CellMinutes { get { return 60 / (int)timeInterval; } }

        /// <summary>
        /// Shows the time coverages of a schedule: each covers its weekday's cells from TimeFrom
        /// to TimeTo. An advanced coverage has no weekday: it covers the cells of its TimeFrom's
        /// day (GetScheduledData's times fall on DateTime.MinValue, a Monday), so it shows once.
        /// </summary>
        public void SetScheduledData(IEnumerable<TimeCoverage> timeCoverages)
        {
            List<ScheduleData> data = new List<ScheduleData>();
            foreach (TimeCoverage coverage in timeCoverages)
            {
                WeekdayEnum weekday = coverage.Weekday == WeekdayEnum.None ? (WeekdayEnum)coverage.TimeFrom.DayOfWeek : coverage.Weekday;
                if (weekday < WeekdayEnum.Sunday || weekday > WeekdayEnum.Saturday) continue;
                data.Add(new ScheduleData(weekday, coverage.TimeFrom, coverage.TimeTo, coverage.IsDayAfter));
            }
            cells = new bool[7, CellCount];
            givenData = data;
            SetCells(data);
            Redraw();
        }

        /// <summary>
        /// The selected cells of each weekday as time ranges; a range that runs to midnight ends
        /// at 23:59:59. A range whose cells are those of a time range given to SetScheduledData
        /// comes back as that range, with its times.
        /// </summary>
        public List<ScheduleData> GetScheduledData()
        {
            List<ScheduleData> data = new List<ScheduleData>();
            for (int day = 0; day < 7; day++)
            {
                int start = -1;
                for (int cell = 0; cell <= CellCount; cell++)
                {
                    bool selected = cell < CellCount && cells[day, cell];
                    if (selected && start < 0) start = cell;
                    if (!selected && start >= 0)
                    {
                        DateTime from = DateTime.MinValue.AddMinutes(start * CellMinutes);
                        DateTime to = cell == CellCount ? DateTime.MinValue.AddDays(1).AddSeconds(-1) : DateTime.MinValue.AddMinutes(cell * CellMinutes);
                        ScheduleData given = givenData.Find(item => (int)item.WeekDay == day && FirstCell(item) == start && EndCell(item) == cell);
                        data.Add(given ?? new ScheduleData((WeekdayEnum)day, from, to, false));
                        start = -1;
                    }
                }
            }
            return data;
        }

        public void Redraw()
        {
            Invalidate();
        }

        private void SetCells(List<ScheduleData> data)
        {
            foreach (ScheduleData item in data)
            {
                for (int cell = FirstCell(item); cell < EndCell(item); cell++) cells[(int)item.WeekDay, cell] = true;
            }
        }

        private int FirstCell(ScheduleData item)
        {
            return (int)(item.TimeFrom.TimeOfDay.TotalMinutes / CellMinutes);
        }

        private int EndCell(ScheduleData item)
        {
            int to = (int)Math.Ceiling(item.TimeTo.TimeOfDay.TotalMinutes / CellMinutes);
            return to <= FirstCell(item) || item.IsDayAfter ? CellCount : to;
        }

        private System.Drawing.RectangleF CellBounds(int day, int cell)
        {
            float width = (float)(Width - RowHeaderWidth) / CellCount;
            float height = (float)(Height - ColHeaderHeight) / 7;
            return new System.Drawing.RectangleF(RowHeaderWidth + cell * width, ColHeaderHeight + day * height, width, height);
        }

        private bool HitCell(System.Drawing.Point point, out int day, out int cell)
        {
            day = (int)((point.Y - ColHeaderHeight) / ((float)(Height - ColHeaderHeight) / 7));
            cell = (int)((point.X - RowHeaderWidth) / ((float)(Width - RowHeaderWidth) / CellCount));
            return point.X >= RowHeaderWidth && point.Y >= ColHeaderHeight && day < 7 && cell < CellCount;
        }

        private void ApplyMouse(System.Drawing.Point point)
        {
            int day, cell;
            if (dragType == SelectionType.None || !HitCell(point, out day, out cell)) return;
            bool select = dragType == SelectionType.Selection;
            if (cells[day, cell] == select) return;
            cells[day, cell] = select;
            Invalidate();
            if (ScheduleItemChanged != null) ScheduleItemChanged(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled) return;
            dragType = e.Button == MouseButtons.Left ? MouseLButtonType : e.Button == MouseButtons.Right ? MouseRButtonType : e.Button == MouseButtons.Middle ? MouseMButtonType : SelectionType.None;
            ApplyMouse(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ApplyMouse(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragType = SelectionType.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BeforeDrawColumnHeader != null)
                BeforeDrawColumnHeader(this, new BeforeDrawViewEventArgs(new Teldalia.Client.Shared.Controls.HorzBarControl.Cells.CellAppearance(), new Teldalia.Client.Shared.Controls.HorzBarControl.Cells.CellAppearance()));

            System.Drawing.Graphics g = e.Graphics;
            using (System.Drawing.SolidBrush text = new System.Drawing.SolidBrush(FontColor))
            using (System.Drawing.SolidBrush normal = new System.Drawing.SolidBrush(NormalInnerCellBackColor))
            using (System.Drawing.SolidBrush selected = new System.Drawing.SolidBrush(SelectInnerCellBackColor))
            using (System.Drawing.Pen border = new System.Drawing.Pen(BorderColor))
            {
                for (int hour = 0; hour < 24; hour += 3)
                {
                    System.Drawing.RectangleF bounds = CellBounds(0, hour * (int)timeInterval);
                    string caption = HourType == HourType.Hour12 ? (hour % 12 == 0 ? 12 : hour % 12) + (hour < 12 ? Texts.AM : Texts.PM) : hour.ToString();
                    g.DrawString(caption, ViewFont, text, bounds.X, 2);
                }
                for (int day = 0; day < 7; day++)
                {
                    g.DrawString(Texts.GetDayText(day), ViewFont, text, 2, CellBounds(day, 0).Y + 2);
                    for (int cell = 0; cell < CellCount; cell++)
                    {
                        System.Drawing.RectangleF bounds = CellBounds(day, cell);
                        g.FillRectangle(cells[day, cell] ? selected : normal, bounds);
                        g.DrawRectangle(border, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    }
                }
            }
        }
    }
    #endregion
}
