// Stand-in for the date editor's drop-down calendar of DevExpress WinForms (DevExpress.XtraEditors.Calendar,
// .Popup, DevExpress.Utils.Win.IPopupControl): a month of day cells with arrows to the previous and next
// month, drawn through the date editor's DrawItem, in a borderless popup form below the editor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}

namespace DevExpress.XtraEditors.Calendar
{
    public enum CalendarHitInfoType { Unknown, Header, PrevMonth, NextMonth, Cell }

    public class CalendarHitInfo
    {
        public CalendarHitInfo(CalendarHitInfoType infoType, DateTime date) { InfoType = infoType; Date = date; }
        public CalendarHitInfoType InfoType { get; private set; }
        public DateTime Date { get; private set; }
    }

    // One shown month of a calendar.
    public class CalendarObjectInfoArgs
    {
        public CalendarObjectInfoArgs(DateTime currentMonth) { CurrentMonth = currentMonth; }
        public DateTime CurrentMonth { get; internal set; }
    }

    public class CalendarCollection : List<CalendarObjectInfoArgs> { }

    // The months a calendar shows are kept in its "calendars" field.
    public class DateEditCalendarBase : Control
    {
        const int HeaderHeight = 22, CellWidth = 26, CellHeight = 18;
        readonly CalendarCollection calendars = new CalendarCollection();
        readonly DateEdit owner;

        public DateEditCalendarBase(DateEdit owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
            Size = new Size(CellWidth * 7, HeaderHeight + CellHeight * 7);
            calendars.Add(new CalendarObjectInfoArgs(new DateTime(owner.DateTime.Year, owner.DateTime.Month, 1)));
        }

        DateTime Month { get { return calendars[0].CurrentMonth; } set { calendars[0].CurrentMonth = new DateTime(value.Year, value.Month, 1); Invalidate(); } }
        DateTime FirstShownDay { get { return Month.AddDays(-(int)Month.DayOfWeek); } }
        Rectangle PrevBounds { get { return new Rectangle(0, 0, HeaderHeight, HeaderHeight); } }
        Rectangle NextBounds { get { return new Rectangle(Width - HeaderHeight, 0, HeaderHeight, HeaderHeight); } }
        Rectangle CellBounds(int index) { return new Rectangle(index % 7 * CellWidth, HeaderHeight + CellHeight * (1 + index / 7), CellWidth, CellHeight); }

        internal void ShowMonthOf(DateTime date) { Month = date; }

        public CalendarHitInfo GetHitInfo(MouseEventArgs e)
        {
            if (PrevBounds.Contains(e.Location)) return new CalendarHitInfo(CalendarHitInfoType.PrevMonth, Month.AddMonths(-1));
            if (NextBounds.Contains(e.Location)) return new CalendarHitInfo(CalendarHitInfoType.NextMonth, Month.AddMonths(1));
            if (e.Y < HeaderHeight + CellHeight) return new CalendarHitInfo(CalendarHitInfoType.Header, Month);
            for (int i = 0; i < 42; i++)
                if (CellBounds(i).Contains(e.Location)) return new CalendarHitInfo(CalendarHitInfoType.Cell, FirstShownDay.AddDays(i));
            return new CalendarHitInfo(CalendarHitInfoType.Unknown, DateTime.MinValue);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CalendarHitInfo hit = GetHitInfo(e);
            switch (hit.InfoType)
            {
                case CalendarHitInfoType.PrevMonth:
                case CalendarHitInfoType.NextMonth:
                    Month = hit.Date;
                    break;
                case CalendarHitInfoType.Cell:
                    owner.ClosePopup(hit.Date);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            TextRenderer.DrawText(g, "<", Font, PrevBounds, ForeColor);
            TextRenderer.DrawText(g, ">", Font, NextBounds, ForeColor);
            TextRenderer.DrawText(g, Month.ToString("Y", CultureInfo.CurrentCulture), Font, new Rectangle(HeaderHeight, 0, Width - 2 * HeaderHeight, HeaderHeight), ForeColor);
            string[] names = CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames;
            for (int i = 0; i < 7; i++)
                TextRenderer.DrawText(g, names[i], Font, new Rectangle(i * CellWidth, HeaderHeight, CellWidth, CellHeight), SystemColors.GrayText);
            for (int i = 0; i < 42; i++)
            {
                DateTime day = FirstShownDay.AddDays(i);
                Rectangle bounds = CellBounds(i);
                bool selected = day.Date == owner.DateTime.Date;
                CustomDrawDayNumberCellEventArgs args = new CustomDrawDayNumberCellEventArgs(g, bounds, day, selected);
                args.Style.Font = Font;
                owner.RaiseDrawItem(args);
                if (args.Handled) continue;
                if (selected) g.FillRectangle(SystemBrushes.Highlight, bounds);
                TextRenderer.DrawText(g, day.Day.ToString(), Font, bounds,
                    selected ? SystemColors.HighlightText : day.Month == Month.Month ? ForeColor : SystemColors.GrayText);
            }
        }
    }

    public class VistaDateEditCalendar : DateEditCalendarBase
    {
        public VistaDateEditCalendar(DateEdit owner) : base(owner) { }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    using DevExpress.XtraEditors.Calendar;

    // The borderless window the calendar drops down in; leaving it closes it as a cancel.
    public class PopupDateEditForm : Form
    {
        readonly DateEditCalendarBase calendar;

        public PopupDateEditForm(DateEditCalendarBase calendar)
        {
            this.calendar = calendar;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            calendar.Dock = DockStyle.Fill;
            ClientSize = calendar.Size;
            Controls.Add(calendar);
        }

        public DateEditCalendarBase Calendar { get { return calendar; } }
        internal DateEdit OwnerEdit { get; set; }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible && OwnerEdit != null) OwnerEdit.CancelPopup();
        }
    }

    public class VistaPopupDateEditForm : PopupDateEditForm
    {
        public VistaPopupDateEditForm(DateEdit owner) : base(new VistaDateEditCalendar(owner)) { OwnerEdit = owner; }
    }
}
