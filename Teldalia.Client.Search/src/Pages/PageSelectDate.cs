/*
 * Shows a month calendar for picking a date, with a spinner control filling the same area, and
 * raises DateSelected when a day cell is double-clicked. The date lives in the calendar:
 * SelectedDate reads and writes it there, and listeners read it after the event. The constructor
 * builds the controls, applies the initial date, then attaches the double-click handler.
 */
namespace Teldalia.Client.Search.Pages
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using Teldalia.Client.Shared.Controls;
    using System.Windows.Forms;
    using Teldalia.Client.Shared.Pages;

    public class PageSelectDate : TeldaliaPageBase
    {
        

        // Fields
        private IContainer components;
        private Shared.Controls.CalendarControl.CalendarControl calendarControl1;
        /// <summary>
        /// Holds the clock value taken when the page is created; only the constructor reads it, and
        /// after that the calendar holds the current date.
        /// </summary>
        private DateTime selectedDate = DateTime.Now;
        /// <summary>
        /// Backing delegate for DateSelected; null while nobody is subscribed.
        /// </summary>
        private EventHandler dateSelectedHandler;
        private LoadingCircle loadingCircle1;

        // Events
        public event EventHandler DateSelected
        {
            // Synchronized accessors lock the instance while subscribing or unsubscribing, so
            // concurrent adds and removes do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dateSelectedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dateSelectedHandler -= value;
            }
        }

        // Methods
        public PageSelectDate()
        {
            this.InitializeComponent();
            // InitializeComponent sets SelectedDate to tick 0, so this line must follow it to
            // start the calendar on the current date and time.
            this.SelectedDate = this.selectedDate;
            this.calendarControl1.DayCellDoubleClicked +=new Shared.Controls.CalendarControl.CalendarControl.DayCellEventHandler(calendarControl1_SelectedDateDoubleClicked);
        }

        /// <summary>
        /// Raises DateSelected with empty args; listeners read the chosen date from SelectedDate.
        /// Does nothing when there are no subscribers.
        /// </summary>
        private void OnDateSelected()
        {
            if (this.dateSelectedHandler != null)
            {
                this.dateSelectedHandler(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// The components container owns loadingCircle1, which was created with it; the calendar is
        /// a child control and is disposed by the base class through Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The calendar and the spinner are both docked to fill at the same size, so they overlap;
        /// the order in which they are added to Controls decides which is drawn in front.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new Container();
            this.calendarControl1 = new Teldalia.Client.Shared.Controls.CalendarControl.CalendarControl();
            this.loadingCircle1 = new Teldalia.Client.Shared.Controls.LoadingCircle(this.components);
            base.SuspendLayout();
            // 
            // calendarControl1
            // 
            this.calendarControl1.AppearanceCurrentDay.BackgroundColor = Color.SteelBlue;
            this.calendarControl1.AppearanceCurrentDay.FontStyle = new Font("Tahoma", 9F, FontStyle.Bold);
            this.calendarControl1.AppearanceCurrentDay.ForegroundColor = Color.White;
            this.calendarControl1.AppearanceCurrentDay.HAlignment = StringAlignment.Far;
            this.calendarControl1.AppearanceCurrentDay.Trimming = StringTrimming.Character;
            this.calendarControl1.AppearanceCurrentDay.VAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceCurrentDay.WordWrap = true;
            this.calendarControl1.AppearanceDayCell.BackgroundColor = Color.Empty;
            this.calendarControl1.AppearanceDayCell.FontStyle = new Font("Tahoma", 9F);
            this.calendarControl1.AppearanceDayCell.ForegroundColor = Color.Black;
            this.calendarControl1.AppearanceDayCell.HAlignment = StringAlignment.Far;
            this.calendarControl1.AppearanceDayCell.Trimming = StringTrimming.Character;
            this.calendarControl1.AppearanceDayCell.VAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceDayCell.WordWrap = true;
            this.calendarControl1.AppearanceNavigate.BackgroundColor = Color.Empty;
            this.calendarControl1.AppearanceNavigate.FontStyle = new Font("Tahoma", 9F);
            this.calendarControl1.AppearanceNavigate.ForegroundColor = Color.Black;
            this.calendarControl1.AppearanceNavigate.HAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceNavigate.Trimming = StringTrimming.Character;
            this.calendarControl1.AppearanceNavigate.VAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceNavigate.WordWrap = true;
            this.calendarControl1.AppearanceSelectedDay.BackgroundColor = Color.Black;
            this.calendarControl1.AppearanceSelectedDay.FontStyle = new Font("Tahoma", 7F);
            this.calendarControl1.AppearanceSelectedDay.ForegroundColor = Color.White;
            this.calendarControl1.AppearanceSelectedDay.HAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceSelectedDay.Trimming = StringTrimming.Character;
            this.calendarControl1.AppearanceSelectedDay.VAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceSelectedDay.WordWrap = true;
            this.calendarControl1.AppearanceTitle.BackgroundColor = Color.Empty;
            this.calendarControl1.AppearanceTitle.FontStyle = new Font("Tahoma", 9F, FontStyle.Bold);
            this.calendarControl1.AppearanceTitle.ForegroundColor = Color.Black;
            this.calendarControl1.AppearanceTitle.HAlignment = StringAlignment.Center;
            this.calendarControl1.AppearanceTitle.Trimming = StringTrimming.Character;
            this.calendarControl1.AppearanceTitle.VAlignment = StringAlignment.Near;
            this.calendarControl1.AppearanceTitle.WordWrap = true;
            this.calendarControl1.AppearanceWeeklyCell.BackgroundColor = Color.Empty;
            this.calendarControl1.AppearanceWeeklyCell.FontStyle = new Font("Tahoma", 9F, FontStyle.Bold);
            this.calendarControl1.AppearanceWeeklyCell.ForegroundColor = Color.Black;
            this.calendarControl1.AppearanceWeeklyCell.HAlignment = StringAlignment.Center;
            this.calendarControl1.AppearanceWeeklyCell.Trimming = StringTrimming.EllipsisCharacter;
            this.calendarControl1.AppearanceWeeklyCell.VAlignment = StringAlignment.Center;
            this.calendarControl1.AppearanceWeeklyCell.WordWrap = false;
            this.calendarControl1.AutoWeeklyHeight = false;
            this.calendarControl1.BackColor = Color.Transparent;
            this.calendarControl1.CalendarBackGroundColor = Color.White;
            this.calendarControl1.CalendarGridColor = Color.Silver;
            this.calendarControl1.Dock = DockStyle.Fill;
            this.calendarControl1.Font = new Font("Tahoma", 9F);
            this.calendarControl1.Location = new Point(0, 0);
            this.calendarControl1.MonthYearTitle = false;
            this.calendarControl1.Name = "calendarControl1";
            this.calendarControl1.SaturdayColor = Color.Blue;
            this.calendarControl1.SelectedDate = new DateTime(0L);
            this.calendarControl1.ShowCursor = true;
            this.calendarControl1.ShowGrid = false;
            this.calendarControl1.ShowMonthTitle = true;
            this.calendarControl1.ShowPrevNextDayOfMonth = false;
            this.calendarControl1.ShowPrevNextMonth = true;
            this.calendarControl1.Size = new Size(242, 199);
            this.calendarControl1.SundayColor = Color.Red;
            this.calendarControl1.TabIndex = 0;
            this.calendarControl1.TitleDayFormat = new string[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
            this.calendarControl1.TitleMonthFormat = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            this.calendarControl1.ViewDate = new DateTime(2008, 0xa, 1, 0, 0, 0, 0);
            this.calendarControl1.WeeklyCellsBackColor = Color.Transparent;

            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = Color.White;
            this.loadingCircle1.Color = Color.DarkGray;
            this.loadingCircle1.Dock = DockStyle.Fill;
            this.loadingCircle1.InnerCircleRadius = 20;
            this.loadingCircle1.Location = new Point(0, 0);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 10;
            this.loadingCircle1.OuterCircleRadius = 30;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new Size(242, 199);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.TabIndex = 1;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // PageSelectDate
            // 
            this.Appearance.Font = new Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.calendarControl1);
            base.Controls.Add(this.loadingCircle1);
            base.Name = "PageSelectDate";
            base.Size = new Size(242, 199);
            base.ResumeLayout(false);
        }

        public DateTime SelectedDate
        {
            get
            {
                // Reads from the calendar rather than the selectedDate field, so it returns
                // whatever the calendar currently holds.
                return this.calendarControl1.SelectedDate;
            }
            set
            {
                // ViewDate is set too so the shown month moves to the new date; setting only
                // SelectedDate could leave it outside the visible month.
                this.calendarControl1.ViewDate = value;
                this.calendarControl1.SelectedDate = value;
            }
        }

        /// <summary>
        /// Any day-cell double-click raises DateSelected; the cell arguments are not used.
        /// </summary>
        private void calendarControl1_SelectedDateDoubleClicked(object sender, Shared.Controls.CalendarControl.CalendarControl.DayCellEventArgs e)
        {
            OnDateSelected();
        }

    }



}
