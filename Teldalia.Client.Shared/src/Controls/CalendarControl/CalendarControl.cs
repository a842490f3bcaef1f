using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.CalendarControl
{
    /// <summary>
    /// How one kind of calendar cell is drawn.
    /// </summary>
    public class CalendarAppearance
    {
        public CalendarAppearance()
        {
            BackgroundColor = Color.Empty;
            ForegroundColor = Color.Black;
            FontStyle = new Font("Tahoma", 9F);
            HAlignment = StringAlignment.Far;
            VAlignment = StringAlignment.Near;
            Trimming = StringTrimming.Character;
        }

        public Color BackgroundColor { get; set; }
        public Font FontStyle { get; set; }
        public Color ForegroundColor { get; set; }
        public StringAlignment HAlignment { get; set; }
        public StringAlignment VAlignment { get; set; }
        public StringTrimming Trimming { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>
    /// A day of the calendar marked by a schedule (its year, month and day) in its own colours.
    /// </summary>
    public class ScheduledDay
    {
        public Schedule Schedule { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }

        public bool IsDay(DateTime date)
        {
            return Schedule != null && Schedule.YearNumber == date.Year && (int)Schedule.MonthNumber == date.Month && Schedule.DayNumber == date.Day;
        }
    }

    /// <summary>
    /// A month calendar: a title with the month and the previous/next arrows, a row of week days and
    /// the day cells; scheduled days are drawn in their own colours. ViewDate is the month shown.
    /// </summary>
    public class CalendarControl : UserControl
    {
        public delegate void DayCellEventHandler(object sender, DayCellEventArgs e);

        /// <summary>
        /// The day double-clicked and whether it is a scheduled day.
        /// </summary>
        public class DayCellEventArgs : EventArgs
        {
            public DayCellEventArgs(DateTime dateTime, bool isScheduledDay)
            {
                DateTime = dateTime;
                IsScheduledDay = isScheduledDay;
            }

            public DateTime DateTime { get; private set; }
            public bool IsScheduledDay { get; private set; }
        }

        private DateTime viewDate = DateTime.Today;
        private List<ScheduledDay> scheduledDays = new List<ScheduledDay>();

        public event EventHandler ViewDateChanged;
        public event DayCellEventHandler DayCellDoubleClicked;

        public CalendarControl()
        {
            AppearanceCurrentDay = new CalendarAppearance();
            AppearanceDayCell = new CalendarAppearance();
            AppearanceNavigate = new CalendarAppearance();
            AppearanceSelectedDay = new CalendarAppearance();
            AppearanceTitle = new CalendarAppearance();
            AppearanceWeeklyCell = new CalendarAppearance();
            SaturdayColor = Color.Blue;
            SundayColor = Color.Red;
            ShowMonthTitle = true;
            ShowPrevNextMonth = true;
            DoubleBuffered = true;
        }

        public CalendarAppearance AppearanceCurrentDay { get; private set; }
        public CalendarAppearance AppearanceDayCell { get; private set; }
        public CalendarAppearance AppearanceNavigate { get; private set; }
        public CalendarAppearance AppearanceSelectedDay { get; private set; }
        public CalendarAppearance AppearanceTitle { get; private set; }
        public CalendarAppearance AppearanceWeeklyCell { get; private set; }
        public bool AutoWeeklyHeight { get; set; }
        public Color CalendarBackGroundColor { get; set; }
        public Color CalendarGridColor { get; set; }
        public bool MonthYearTitle { get; set; }
        public DateTime SelectedDate { get; set; }
        public bool ShowCursor { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowMonthTitle { get; set; }
        public string[] TitleDayFormat { get; set; }
        public string[] TitleMonthFormat { get; set; }
        public bool ShowPrevNextDayOfMonth { get; set; }
        public bool ShowPrevNextMonth { get; set; }
        public Color SaturdayColor { get; set; }
        public Color SundayColor { get; set; }
        public Color WeeklyCellsBackColor { get; set; }

        public DateTime ViewDate
        {
            get { return viewDate; }
            set
            {
                DateTime month = new DateTime(value.Year, value.Month, 1);
                bool changed = month != new DateTime(viewDate.Year, viewDate.Month, 1);
                viewDate = value;
                Invalidate();
                if (changed && ViewDateChanged != null) ViewDateChanged(this, EventArgs.Empty);
            }
        }

        public void SetScheduledDaies(List<ScheduledDay> days)
        {
            scheduledDays = days ?? new List<ScheduledDay>();
            Invalidate();
        }

        private int TitleHeight { get { return ShowMonthTitle ? Font.Height + 8 : 0; } }

        private Rectangle DayCell(int index)
        {
            int top = TitleHeight + Font.Height + 6;
            int width = Math.Max(1, ClientSize.Width / 7);
            int height = Math.Max(1, (ClientSize.Height - top) / 6);
            return new Rectangle(index % 7 * width, top + index / 7 * height, width, height);
        }

        private DateTime FirstCellDate
        {
            get
            {
                DateTime first = new DateTime(viewDate.Year, viewDate.Month, 1);
                return first.AddDays(-(int)first.DayOfWeek);
            }
        }

        private ScheduledDay FindScheduledDay(DateTime date)
        {
            return scheduledDays.Find(d => d.IsDay(date));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (ShowMonthTitle)
            {
                Rectangle title = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
                DrawText(g, AppearanceTitle, TitleMonthFormat != null ? viewDate.Year + " " + TitleMonthFormat[viewDate.Month - 1] : viewDate.ToString("yyyy-MM"), title, AppearanceTitle.ForegroundColor, Color.Empty);
                if (ShowPrevNextMonth)
                {
                    DrawText(g, AppearanceNavigate, "<", new Rectangle(0, 0, 20, TitleHeight), AppearanceNavigate.ForegroundColor, Color.Empty);
                    DrawText(g, AppearanceNavigate, ">", new Rectangle(ClientSize.Width - 20, 0, 20, TitleHeight), AppearanceNavigate.ForegroundColor, Color.Empty);
                }
            }
            for (int i = 0; i < 7; i++)
            {
                Rectangle cell = DayCell(i);
                cell = new Rectangle(cell.X, TitleHeight, cell.Width, Font.Height + 6);
                DrawText(g, AppearanceWeeklyCell, TitleDayFormat != null ? TitleDayFormat[i] : ((DayOfWeek)i).ToString().Substring(0, 3), cell, DayColor((DayOfWeek)i, AppearanceWeeklyCell.ForegroundColor), WeeklyCellsBackColor);
            }
            DateTime date = FirstCellDate;
            for (int i = 0; i < 42; i++, date = date.AddDays(1))
            {
                bool inMonth = date.Month == viewDate.Month;
                if (!inMonth && !ShowPrevNextDayOfMonth) continue;
                Rectangle cell = DayCell(i);
                if (ShowGrid) using (Pen pen = new Pen(CalendarGridColor)) g.DrawRectangle(pen, cell);
                CalendarAppearance appearance = date == DateTime.Today ? AppearanceCurrentDay : AppearanceDayCell;
                ScheduledDay scheduled = FindScheduledDay(date);
                Color fore = scheduled != null ? scheduled.ForeColor : DayColor(date.DayOfWeek, appearance.ForegroundColor);
                Color back = scheduled != null ? scheduled.BackColor : appearance.BackgroundColor;
                if (ShowCursor && date == SelectedDate.Date) back = AppearanceSelectedDay.BackgroundColor;
                DrawText(g, appearance, date.Day.ToString(), cell, fore, back);
            }
        }

        private Color DayColor(DayOfWeek day, Color color)
        {
            if (day == DayOfWeek.Sunday) return SundayColor;
            if (day == DayOfWeek.Saturday) return SaturdayColor;
            return color;
        }

        private void DrawText(Graphics g, CalendarAppearance appearance, string text, Rectangle bounds, Color fore, Color back)
        {
            if (!back.IsEmpty && back != Color.Transparent) using (Brush brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(fore.IsEmpty ? ForeColor : fore))
            {
                format.Alignment = appearance.HAlignment;
                format.LineAlignment = appearance.VAlignment;
                format.Trimming = appearance.Trimming;
                if (!appearance.WordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, appearance.FontStyle ?? Font, brush, bounds, format);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ShowMonthTitle && ShowPrevNextMonth && e.Y < TitleHeight)
            {
                if (e.X < 20) ViewDate = viewDate.AddMonths(-1);
                else if (e.X > ClientSize.Width - 20) ViewDate = viewDate.AddMonths(1);
                return;
            }
            DateTime? date = DateAt(e.Location);
            if (date.HasValue) { SelectedDate = date.Value; Invalidate(); }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            DateTime? date = DateAt(e.Location);
            if (date.HasValue && DayCellDoubleClicked != null)
                DayCellDoubleClicked(this, new DayCellEventArgs(date.Value, FindScheduledDay(date.Value) != null));
        }

        private DateTime? DateAt(Point point)
        {
            DateTime date = FirstCellDate;
            for (int i = 0; i < 42; i++, date = date.AddDays(1))
                if (DayCell(i).Contains(point) && (date.Month == viewDate.Month || ShowPrevNextDayOfMonth)) return date;
            return null;
        }
    }
}
