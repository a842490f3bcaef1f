/*
 * Draws a time scale centred on the current UTC time, as a Windows Forms control that can be laid
 * out horizontally or vertically. Property setters and EndUpdate call RedrawTimeLine, which
 * rebuilds an off-screen bitmap through UpdateTimeLineBitmap, copies its middle into a
 * control-sized back buffer in DrawTimeLine(Graphics), and paints that straight onto the window
 * handle. The bitmap is drawn one tick every ScaleBarDistance pixels outward from its centre, each
 * tick one time-scale unit as given by GetTimeSpanForOffset, and GetPointXByDateTime and
 * GetDateTimeByPointX map between pixels and times with the same arithmetic. BeginUpdate and
 * EndUpdate suppress redraws in between, and an optional allowed-scale list limits and orders the
 * zoom steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    public partial class TimeLineBase : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Classifies a tick on the scale: BigUnit gets the tallest tick and a text label,
        /// SmallUnit a medium tick and Normal the shortest, as drawn by DrawTimeLineData.
        /// </summary>
        protected enum ScaleUnitType
        {
            Normal,
            BigUnit,
            SmallUnit
        }

        /// <summary>
        /// Highest integer value of timeScaleType reached by zooming when no allowed-scale list is
        /// set; CanZoomOutTimeScale stops there and GetNextTimeScaleType clamps to it.
        /// </summary>
        private const int MaxTimeScaleIndex = 6;

        /// <summary>
        /// Raised by DrawHorzTimeLine after minDateTime and maxDateTime hold the range about to be
        /// drawn and before any drawing, so handlers can read that range; vertical mode raises it
        /// too because it draws through DrawHorzTimeLine.
        /// </summary>
        public event EventHandler BeforeDraw;

        private void OnBeforeDraw()
        {
            if (BeforeDraw == null)
            {
                return;
            }

            BeforeDraw(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised only when the new current time falls into a different scale unit from the old
        /// one, not on every change of CurrentDateTime.
        /// </summary>
        public event EventHandler CurrentTimeChanged;

        protected virtual void OnCurrentTimeChanged()
        {
            if (CurrentTimeChanged == null)
            {
                return;
            }

            CurrentTimeChanged(this, EventArgs.Empty);
        }

        public event EventHandler TimeScaleTypeChanged;

        protected virtual void OnTimeScaleTypeChanged()
        {
            if (TimeScaleTypeChanged == null)
            {
                return;
            }

            TimeScaleTypeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised from the TimeScaleType setter before the field changes, so handlers still see the
        /// old TimeScaleType while the event args carry the new one.
        /// </summary>
        public event TimeScaleEventHandler BeforeTimeScaleChange;

        protected virtual void OnBeforeTimeScaleChange(TimeScaleEventArgs e)
        {
            if (BeforeTimeScaleChange == null)
            {
                return;
            }

            BeforeTimeScaleChange(this, e);
        }

        public event EventHandler TimeLineDrawModeChanged;

        protected virtual void OnTimeLineDrawModeChanged()
        {
            if (TimeLineDrawModeChanged == null)
            {
                return;
            }

            TimeLineDrawModeChanged(this, EventArgs.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// Centre time of the scale, stored as given; it is rounded to the start of its unit by
        /// AdjustDateTime only when drawing or converting positions.
        /// </summary>
        protected DateTime curUtcDateTime;

        protected TimeScaleTypeEnum timeScaleType;

        protected TimeLineDrawModeEnum drawMode = TimeLineDrawModeEnum.Horz;

        /// <summary>
        /// Off-screen picture of the whole scale, timeLineRectangle.Width + 20 pixels wide and as
        /// tall as the rectangle; it is created and disposed together with wholeMemoryGraphics,
        /// which draws into it.
        /// </summary>
        protected Bitmap wholeMemoryBitmap;

        protected Graphics wholeMemoryGraphics;

        /// <summary>
        /// Area in control coordinates where the scale is shown; while its width or height is zero
        /// or less no off-screen bitmap is created and nothing is drawn.
        /// </summary>
        protected Rectangle timeLineRectangle = Rectangle.Empty;

        /// <summary>
        /// Set by BeginUpdate and cleared by EndUpdate; while true RedrawTimeLine returns at once.
        /// </summary>
        protected bool lockUpdate = false;

        // time scale control

        protected List<TimeScaleTypeEnum> allowTimeScales = null;

        /// <summary>
        /// Stored and exposed through LockTimeLineScroll; nothing else in this class reads it.
        /// </summary>
        protected bool lockTimeLineScroll = false;

        protected bool lockTimeScaleScroll = false;

        /// <summary>
        /// Creates the control with its current time set to now in UTC; no bitmap exists until the
        /// first redraw.
        /// </summary>
        public TimeLineBase()
        {
            InitializeComponent();

            DoubleBuffered = true;

            // 加载初值

            curUtcDateTime = DateTime.Now.ToUniversalTime();

            // The Disposed handler releases the off-screen bitmap and its Graphics.
            Disposed += new EventHandler(TimeLineBase_Disposed);
        }

        /// <summary>
        /// The setter ignores unchanged values and, when an allowed-scale list is set, values
        /// missing from it; otherwise it raises BeforeTimeScaleChange, stores the value, raises
        /// TimeScaleTypeChanged and PropertyChanged, then redraws.
        /// </summary>
        [DefaultValue(typeof(TimeScaleTypeEnum), "Second")]
        public virtual TimeScaleTypeEnum TimeScaleType
        {
            get { return timeScaleType; }

            set
            {
                if (timeScaleType == value)
                {
                    return;
                }

                if (HaveAllowTimeScales && !allowTimeScales.Contains(value))
                {
                    return;
                }

                OnBeforeTimeScaleChange(new TimeScaleEventArgs(value));

                timeScaleType = value;

                OnTimeScaleTypeChanged();
                OnPropertyChanged("TimeScaleType");

                // RedrawTimeLine reads Handle, so redrawing is skipped until the window exists,
                // e.g. while the control is still being set up.
                if (IsHandleCreated)
                {
                    RedrawTimeLine();
                }
            }
        }

        /// <summary>
        /// The setter always stores the new time, but raises events and redraws only when it leaves
        /// the current unit: on the Minute scale at 10:15:20, setting 10:15:45 is stored silently,
        /// while 10:16:05 raises CurrentTimeChanged and redraws.
        /// </summary>
        public virtual DateTime CurrentDateTime
        {
            get { return curUtcDateTime; }

            set
            {
                // The value is passed through Utilities.ChangeUtcTime before the comparison and
                // before it is stored.
                DateTime newUtcTime = Utilities.ChangeUtcTime(value);

                if (curUtcDateTime == newUtcTime)
                {
                    return;
                }

                bool raiseEvent = false;

                // Must be compared against the old value, so this check comes before the
                // assignment below.
                if (!IsEqualWithCurrentTime(newUtcTime))
                {
                    raiseEvent = true;
                }

                curUtcDateTime = newUtcTime;

                if (raiseEvent)
                {
                    OnCurrentTimeChanged();
                    OnPropertyChanged("CurrentDateTime");

                    if (IsHandleCreated)
                    {
                        RedrawTimeLine();
                    }
                }
            }
        }

        [DefaultValue(typeof(TimeLineDrawModeEnum), "Horz")]
        public virtual TimeLineDrawModeEnum TimeLineDrawMode
        {
            get { return drawMode; }

            set
            {
                if (drawMode == value)
                {
                    return;
                }

                drawMode = value;

                OnTimeLineDrawModeChanged();
                OnPropertyChanged("TimeLineDrawMode");

                if (IsHandleCreated)
                {
                    RedrawTimeLine();
                }
            }
        }

        /// <summary>
        /// Zooming in moves to a lower index, so it is refused at the first entry of the allowed
        /// list or at scale value 0; a current scale missing from the list gives IndexOf -1 and
        /// also refuses.
        /// </summary>
        [Browsable(false)]
        public virtual bool CanZoomInTimeScale
        {
            get
            {
                if (HaveAllowTimeScales)
                {
                    if (allowTimeScales.IndexOf(timeScaleType) <= 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (timeScaleType <= 0)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Zooming out moves to a higher index, so it is refused at the last entry of the allowed
        /// list or, without a list, at MaxTimeScaleIndex.
        /// </summary>
        [Browsable(false)]
        public virtual bool CanZoomOutTimeScale
        {
            get
            {
                if (HaveAllowTimeScales)
                {
                    if (allowTimeScales.IndexOf(timeScaleType) >= allowTimeScales.Count - 1)
                    {
                        return false;
                    }
                }
                else
                {
                    if ((int)timeScaleType >= MaxTimeScaleIndex)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Only stored and returned here; no drawing or conversion code in this class reads it.
        /// </summary>
        [DefaultValue(false)]
        [Description("Lock or unlock time scale scroll")]
        public virtual bool LockTimeScaleScroll
        {
            get { return lockTimeScaleScroll; }

            set
            {
                if (lockTimeScaleScroll == value)
                {
                    return;
                }

                lockTimeScaleScroll = value;
            }
        }

        [DefaultValue(false)]
        [Description("Lock or unlock timeline scroll")]
        public virtual bool LockTimeLineScroll
        {
            get { return lockTimeLineScroll; }

            set
            {
                if (lockTimeLineScroll == value)
                {
                    return;
                }

                lockTimeLineScroll = value;
            }
        }

        /// <summary>
        /// Derived classes set the layout area through the protected setter, which redraws when the
        /// rectangle actually changes.
        /// </summary>
        public virtual Rectangle TimeLineRectangle
        {
            get { return timeLineRectangle; }

            protected set
            {
                if (timeLineRectangle == value)
                {
                    return;
                }

                timeLineRectangle = value;

                if (IsHandleCreated)
                {
                    RedrawTimeLine();
                }
            }
        }

        /// <summary>
        /// Pixels between neighbouring ticks; every pixel/time conversion divides or multiplies by
        /// it, so an override must return a positive value.
        /// </summary>
        protected virtual int ScaleBarDistance
        {
            get { return 4; }
        }

        /// <summary>
        /// A null or empty list both mean that no restriction applies and the enum values
        /// themselves define the zoom order.
        /// </summary>
        protected virtual bool HaveAllowTimeScales
        {
            get
            {
                if (allowTimeScales == null)
                {
                    return false;
                }

                if (allowTimeScales.Count <= 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Time range covered by the last drawn bitmap, set in DrawHorzTimeLine; with a 220-pixel
        /// bitmap and 4-pixel ticks it spans 27 units on each side of the rounded centre time. Both
        /// stay MinValue until the first draw.
        /// </summary>
        protected DateTime minDateTime = DateTime.MinValue;
        protected DateTime maxDateTime = DateTime.MinValue;

        /// <summary>
        /// Truncates a time to the start of its unit on the current scale and keeps its Kind, e.g.
        /// 10:37:42 becomes 10:30:00 on Minute10 and 14:20 becomes 12:00 on Hour6; the default case
        /// drops only fractions of a second.
        /// </summary>
        protected DateTime AdjustDateTime(DateTime dateTime)
        {
            switch (TimeScaleType)
            {
                case TimeScaleTypeEnum.Hour:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0, dateTime.Kind);
                case TimeScaleTypeEnum.Hour6:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour / 6 * 6, 0, 0, dateTime.Kind);
                case TimeScaleTypeEnum.Minute:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, dateTime.Kind);
                case TimeScaleTypeEnum.Minute10:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute / 10 * 10, 0, dateTime.Kind);
                case TimeScaleTypeEnum.Minute30:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute / 30 * 30, 0, dateTime.Kind);
                case TimeScaleTypeEnum.Second10:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second / 10 * 10, dateTime.Kind);
                default:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Kind);
            }
        }

        /// <summary>
        /// True when both times fall into the same unit of the current scale, e.g. on Minute30
        /// 10:05 and 10:29 match but 10:29 and 10:31 do not, because 29/30 is 0 and 31/30 is 1.
        /// </summary>
        protected bool IsEqualWithCurrentTime(DateTime compareTime)
        {
            switch (timeScaleType)
            {
                case TimeScaleTypeEnum.Hour:
                    return curUtcDateTime.Date == compareTime.Date && curUtcDateTime.Hour == compareTime.Hour;
                case TimeScaleTypeEnum.Hour6:
                    return curUtcDateTime.Date == compareTime.Date && (curUtcDateTime.Hour / 6) == (compareTime.Hour / 6);
                case TimeScaleTypeEnum.Minute:
                    return curUtcDateTime.Date == compareTime.Date && curUtcDateTime.Hour == compareTime.Hour && curUtcDateTime.Minute == compareTime.Minute;
                case TimeScaleTypeEnum.Minute10:
                    return curUtcDateTime.Date == compareTime.Date && curUtcDateTime.Hour == compareTime.Hour && curUtcDateTime.Minute / 10 == compareTime.Minute / 10;
                case TimeScaleTypeEnum.Minute30:
                    return curUtcDateTime.Date == compareTime.Date && curUtcDateTime.Hour == compareTime.Hour && curUtcDateTime.Minute / 30 == compareTime.Minute / 30;
                case TimeScaleTypeEnum.Second10:
                    return (
                               curUtcDateTime.Date == compareTime.Date
                               && curUtcDateTime.Hour == compareTime.Hour
                               && curUtcDateTime.Minute == compareTime.Minute
                               && curUtcDateTime.Second / 10 == compareTime.Second / 10
                           );
                default:
                    return (
                               curUtcDateTime.Date == compareTime.Date
                               && curUtcDateTime.Hour == compareTime.Hour
                               && curUtcDateTime.Minute == compareTime.Minute
                               && curUtcDateTime.Second == compareTime.Second
                           );
            }
        }

        /// <summary>
        /// Hook called after the off-screen bitmap and its Graphics exist and before the bitmap is
        /// cleared.
        /// </summary>
        protected virtual void BeforeUpdateTimeLineBitmap()
        {
        }

        /// <summary>
        /// Hook called after the scale has been drawn into the off-screen bitmap.
        /// </summary>
        protected virtual void AfterUpdateTimeLineBitmap()
        {
        }

        /// <summary>
        /// Control-sized back buffer used by RedrawTimeLine; the caller disposes it.
        /// </summary>
        protected Bitmap CreateWholeBitmap()
        {
            return new Bitmap(Width, Height);
        }

        /// <summary>
        /// Without force, a bitmap of the right size is left untouched; with force it is cleared
        /// and redrawn. A rectangle of 300×40 needs a 320×40 bitmap, and any other size causes the
        /// bitmap and its Graphics to be disposed and recreated.
        /// </summary>
        protected void UpdateTimeLineBitmap(bool force)
        {
            if (Disposing)
            {
                return;
            }

            try
            {
                if (wholeMemoryBitmap != null)
                {
                    if (
                        !force
                        && wholeMemoryBitmap.Width == timeLineRectangle.Width + 20
                        && wholeMemoryBitmap.Height == timeLineRectangle.Height
                    )
                    {
                        return;
                    }
                    // Reached when force is set or the size differs; a bitmap of the right size is
                    // kept and only redrawn.
                    if
                    (
                        wholeMemoryBitmap.Width != timeLineRectangle.Width + 20
                        | wholeMemoryBitmap.Height != timeLineRectangle.Height
                    )
                    {
                        DisposeBitmap(ref wholeMemoryBitmap);

                        wholeMemoryGraphics.Dispose();
                        wholeMemoryGraphics = null;
                    }
                }

                // With an empty rectangle the bitmap stays null, and DrawTimeLine(Graphics) then
                // draws nothing.
                if (timeLineRectangle.Width <= 0 || timeLineRectangle.Height <= 0)
                {
                    return;
                }

                if (wholeMemoryBitmap == null)
                {
                    wholeMemoryBitmap = new Bitmap(timeLineRectangle.Width + 20, timeLineRectangle.Height);
                    wholeMemoryGraphics = Graphics.FromImage(wholeMemoryBitmap);
                }

                BeforeUpdateTimeLineBitmap();

                wholeMemoryGraphics.Clear(BackColor);

                DrawTimeLine(wholeMemoryGraphics, wholeMemoryBitmap, curUtcDateTime);

                AfterUpdateTimeLineBitmap();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Chooses the layout; every mode other than Horz is drawn as vertical.
        /// </summary>
        private void DrawTimeLine(Graphics g, Bitmap bitmap, DateTime baseTime)
        {
            if (TimeLineDrawMode == TimeLineDrawModeEnum.Horz)
            {
                DrawHorzTimeLine(g, bitmap, baseTime);
            }
            else
            {
                DrawVertTimeLine(g, bitmap, baseTime);
            }
        }

        /// <summary>
        /// Draws the horizontal scale into a bitmap with width and height swapped, then rotates it
        /// by 270 degrees after moving the origin down by the height, so the rotated image fills
        /// the target exactly, with earlier times at the bottom and the tick baseline along the
        /// right edge.
        /// </summary>
        protected virtual void DrawVertTimeLine(Graphics g, Bitmap bitmap, DateTime utcBaseTime)
        {
            Bitmap bitmap2 = new Bitmap(bitmap.Height, bitmap.Width);
            Graphics memoryGraphics2 = Graphics.FromImage(bitmap2);
            DrawHorzTimeLine(memoryGraphics2, bitmap2, utcBaseTime);

            g.TranslateTransform(0, bitmap.Height);
            g.RotateTransform(270f);
            g.DrawImage(bitmap2, new Point(0, 0));
            g.ResetTransform();

            memoryGraphics2.Dispose();
            bitmap2.Dispose();
        }

        /// <summary>
        /// Hook drawn once per update, before any ticks, onto the same Graphics and bitmap.
        /// </summary>
        protected virtual void DrawTimeLineBackground(Graphics g, Bitmap bitmap)
        {
        }

        protected virtual void DrawTimeLineData(Graphics g, Bitmap bitmap, int pointX, DateTime utcTime)
        {
            // The scale: a tick whose height follows its unit, and at each big unit its local time
            // (its date at midnight and on the week scale) to its right.
            DateTime localTime = utcTime.ToLocalTime();
            // Positions are computed in UTC, but the tick class and the label use local time, so
            // big units line up with local midnights and hours.
            ScaleUnitType unitType = GetScaleUnitType(localTime);
            // Tick height follows the bitmap height; with 36 pixels a big tick is 18, a small tick
            // 12 and a normal tick 6 pixels tall, all drawn up from the bottom edge.
            int tickHeight = unitType == ScaleUnitType.BigUnit ? bitmap.Height / 2 : unitType == ScaleUnitType.SmallUnit ? bitmap.Height / 3 : bitmap.Height / 6;
            using (Pen pen = new Pen(ForeColor))
                g.DrawLine(pen, pointX, bitmap.Height - tickHeight, pointX, bitmap.Height);
            if (unitType == ScaleUnitType.BigUnit)
            {
                string label = localTime.TimeOfDay == TimeSpan.Zero || TimeScaleType == TimeScaleTypeEnum.Hour6 ? localTime.ToShortDateString() : localTime.ToShortTimeString();
                TextRenderer.DrawText(g, label, Font, new Point(pointX + 2, 1), ForeColor);
            }
        }

        /// <summary>
        /// Walks outward from the centre: leftward at ScaleBarDistance, 2×ScaleBarDistance and so
        /// on up to middleX, then rightward from the centre itself. With a 220-pixel bitmap and
        /// 4-pixel ticks that is 27 ticks at x 106 down to 2 and 28 ticks at x 110 up to 218, each
        /// one unit apart in time.
        /// </summary>
        protected virtual void DrawHorzTimeLine(Graphics g, Bitmap bitmap, DateTime utcBaseTime)
        {
            DateTime calcDateTimeValue = DateTime.MinValue;
            int middleX = bitmap.Width / 2;
            int dataPointX = middleX;

            // Rounding puts every tick on a unit boundary, so GetScaleUnitType sees exact values
            // such as second 0 or minute 0.
            utcBaseTime = AdjustDateTime(utcBaseTime);
            calcDateTimeValue = utcBaseTime;
            // A MinValue base time leaves the bitmap cleared and unlabelled.
            if (utcBaseTime == DateTime.MinValue)
            {
                return;
            }

            minDateTime = utcBaseTime - GetTimeSpanForOffset(middleX / ScaleBarDistance);
            maxDateTime = utcBaseTime + GetTimeSpanForOffset((bitmap.Width - middleX) / ScaleBarDistance);

            OnBeforeDraw();

            DrawTimeLineBackground(g, bitmap);

            for (int leftOffset = ScaleBarDistance; leftOffset <= middleX; leftOffset += ScaleBarDistance)
            {
                calcDateTimeValue = utcBaseTime - GetTimeSpanForOffset(leftOffset / ScaleBarDistance);
                dataPointX = middleX - leftOffset;

                DrawTimeLineData(g, bitmap, dataPointX, calcDateTimeValue);
            }

            for (int rightOffset = 0; rightOffset < bitmap.Width - middleX; rightOffset += ScaleBarDistance)
            {
                calcDateTimeValue = utcBaseTime + GetTimeSpanForOffset(rightOffset / ScaleBarDistance);
                dataPointX = middleX + rightOffset;

                DrawTimeLineData(g, bitmap, dataPointX, calcDateTimeValue);
            }
        }

        /// <summary>
        /// Takes the field by ref so the caller's reference is cleared after disposal; a null
        /// bitmap is ignored.
        /// </summary>
        protected void DisposeBitmap(ref Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return;
            }

            bitmap.Dispose(); bitmap = null;
        }

        /// <summary>
        /// Copies only the middle of the wider off-screen bitmap: with a 300-pixel rectangle the
        /// bitmap is 320 wide, the source starts at 160 - 150 = 10, and the 10 extra pixels on each
        /// side are cut off.
        /// </summary>
        protected virtual void DrawTimeLine(Graphics g)
        {
            UpdateTimeLineBitmap(false);

            if (wholeMemoryBitmap != null)
            {
                g.Clear(BackColor);
                g.DrawImage(
                    wholeMemoryBitmap, timeLineRectangle,
                    new Rectangle(
                        wholeMemoryBitmap.Width / 2 - timeLineRectangle.Width / 2, 0,
                        timeLineRectangle.Width, timeLineRectangle.Height
                    ),
                    GraphicsUnit.Pixel
                );
            }
        }

        /// <summary>
        /// Only the base painting runs here; the scale itself reaches the screen through
        /// RedrawTimeLine, which draws on the window handle.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Decides per scale which tick times count as big or small units, e.g. on Minute the full
        /// hour is big and the half hour small, and on Second10 every tenth minute is big and every
        /// fifth minute small.
        /// </summary>
        protected virtual ScaleUnitType GetScaleUnitType(DateTime time)
        {
            ScaleUnitType scaleUnitType = ScaleUnitType.Normal;
            switch (TimeScaleType)
            {
                case TimeScaleTypeEnum.Second:
                    if (time.Second == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Second == 30)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
                case TimeScaleTypeEnum.Second10:
                    if (time.Minute % 10 == 0 && time.Second == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Minute % 5 == 0 && time.Second == 0)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
                case TimeScaleTypeEnum.Minute:
                    if (time.Minute == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Minute % 30 == 0)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
                case TimeScaleTypeEnum.Minute10:
                    if (time.Hour % 6 == 0 && time.Minute == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Minute == 0)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
                case TimeScaleTypeEnum.Minute30:
                    if (time.Hour % 12 == 0 && time.Minute == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Hour % 6 == 0 && time.Minute == 0)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
                case TimeScaleTypeEnum.Hour:
                    if (time.Hour == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Hour == 12)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
                case TimeScaleTypeEnum.Hour6:
                    int deviate = 0;
                    // The 6-hour ticks fall on UTC hours divisible by 6, so in local time they are
                    // shifted by the whole hours of the UTC offset: at +8 deviate is 2 and ticks
                    // land on local 02, 08, 14, 20; at -5, -5 % 6 is -5 and deviate is 1, matching
                    // local 01, 07, 13, 19.
                    int hourOffset = TimeZone.CurrentTimeZone.GetUtcOffset(time).Hours;
                    if (hourOffset >= 0)
                    {
                        deviate = hourOffset % 6;
                    }
                    else
                    {
                        deviate = 6 - Math.Abs(hourOffset % 6);
                    }

                    // Only the shifted midnight tick is marked, as a big unit on Mondays and a
                    // small unit on other days; minutes of the offset are ignored, since only
                    // Hours is read.
                    if (time.DayOfWeek == DayOfWeek.Monday && time.Hour - deviate == 0)
                    {
                        scaleUnitType = ScaleUnitType.BigUnit;
                    }
                    else if (time.Hour - deviate == 0)
                    {
                        scaleUnitType = ScaleUnitType.SmallUnit;
                    }
                    break;
            }

            return scaleUnitType;
        }

        /// <summary>
        /// Maps a time to an x position in the off-screen bitmap, whose centre is the rounded
        /// current time; a non-UTC time is converted first. It dereferences wholeMemoryBitmap, so
        /// the bitmap must already have been built.
        /// </summary>
        protected virtual int GetPointXOnMemoryBitmap(DateTime dateTime)
        {
            DateTime curCalcUtcTime = dateTime.Kind == DateTimeKind.Utc ? dateTime : dateTime.ToUniversalTime();

            DateTime baseUtcTime = AdjustDateTime(curUtcDateTime);
            int pointX = 0;
            if (curCalcUtcTime >= baseUtcTime)
            {
                TimeSpan offsetValue = curCalcUtcTime - baseUtcTime;

                switch (TimeScaleType)
                {
                    case TimeScaleTypeEnum.Hour:
                        // Whole elapsed units are taken by truncating before dividing, e.g. on
                        // Minute10 with base 10:30, 11:05 gives 35 minutes, 35 / 10 = 3 units and
                        // 12 pixels right of centre with 4-pixel ticks.
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalHours * ScaleBarDistance;
                        break;

                    case TimeScaleTypeEnum.Hour6:
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalHours / 6 * ScaleBarDistance;
                        break;

                    case TimeScaleTypeEnum.Minute:
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalMinutes * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute10:
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalMinutes / 10 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute30:
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalMinutes / 30 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Second10:
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalSeconds / 10 * ScaleBarDistance;
                        break;

                    default:
                        pointX = wholeMemoryBitmap.Width / 2
                               + (int)offsetValue.TotalSeconds * ScaleBarDistance;
                        break;
                }
            }
            else if (curCalcUtcTime < baseUtcTime)
            {
                TimeSpan offsetValue = baseUtcTime - curCalcUtcTime;

                switch (TimeScaleType)
                {
                    case TimeScaleTypeEnum.Hour:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalHours * ScaleBarDistance;
                        break;

                    case TimeScaleTypeEnum.Hour6:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalHours / 6 * ScaleBarDistance;
                        break;

                    case TimeScaleTypeEnum.Minute:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalMinutes * ScaleBarDistance;

                        break;
                    case TimeScaleTypeEnum.Minute10:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalMinutes / 10 * ScaleBarDistance;

                        break;
                    case TimeScaleTypeEnum.Minute30:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalMinutes / 30 * ScaleBarDistance;

                        break;
                    case TimeScaleTypeEnum.Second10:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalSeconds / 10 * ScaleBarDistance;
                        break;

                    default:
                        pointX = wholeMemoryBitmap.Width / 2
                               - (int)offsetValue.TotalSeconds * ScaleBarDistance;

                        break;
                }
            }

            // Times too far in the past are pinned to x 0; there is no upper clamp, so times far
            // ahead can lie beyond the bitmap width.
            if (pointX < 0)
            {
                pointX = 0;
            }

            return pointX;
        }

        /// <summary>
        /// Converts a count of tick steps into a span on the current scale, e.g. 3 steps on
        /// Minute30 is 90 minutes; negative counts give negative spans.
        /// </summary>
        protected virtual TimeSpan GetTimeSpanForOffset(int offset)
        {
            switch (TimeScaleType)
            {
                case TimeScaleTypeEnum.Hour:
                    return new TimeSpan(offset, 0, 0);

                case TimeScaleTypeEnum.Hour6:
                    return new TimeSpan(offset * 6, 0, 0);
                case TimeScaleTypeEnum.Minute:
                    return new TimeSpan(0, offset, 0);
                case TimeScaleTypeEnum.Minute10:
                    return new TimeSpan(0, offset * 10, 0);
                case TimeScaleTypeEnum.Minute30:
                    return new TimeSpan(0, offset * 30, 0);
                case TimeScaleTypeEnum.Second10:
                    return new TimeSpan(0, 0, offset * 10);

                default:
                    return new TimeSpan(0, 0, offset);
            }
        }

        /// <summary>
        /// A single flag rather than a count: one EndUpdate ends every earlier BeginUpdate, and it
        /// always redraws.
        /// </summary>
        public virtual void BeginUpdate()
        {
            lockUpdate = true;
        }

        public virtual void EndUpdate()
        {
            lockUpdate = false;

            RedrawTimeLine();
        }

        /// <summary>
        /// Like GetPointXOnMemoryBitmap, but in control coordinates around the centre of
        /// timeLineRectangle, and the time is used as UTC without conversion. With Left 10, Width
        /// 300 and base 10:00 on Hour, 07:30 is 2.5 hours back, truncated to 2, giving 10 + 150 - 8
        /// = 152.
        /// </summary>
        public virtual int GetPointXByDateTime(DateTime utcDateTime)
        {
            DateTime baseUtcTime = AdjustDateTime(curUtcDateTime);
            int pointX = 0;
            if (utcDateTime >= baseUtcTime)
            {
                TimeSpan offsetValue = utcDateTime - baseUtcTime;
                switch (TimeScaleType)
                {
                    case TimeScaleTypeEnum.Hour:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalHours * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Hour6:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalHours / 6 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalMinutes * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute10:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalMinutes / 10 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute30:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalMinutes / 30 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Second10:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalSeconds / 10 * ScaleBarDistance;
                        break;

                    default:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               + (int)offsetValue.TotalSeconds * ScaleBarDistance;
                        break;
                }
            }
            else if (utcDateTime < baseUtcTime)
            {
                TimeSpan offsetValue = baseUtcTime - utcDateTime;

                switch (TimeScaleType)
                {
                    case TimeScaleTypeEnum.Hour:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalHours * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Hour6:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalHours / 6 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalMinutes * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute10:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalMinutes / 10 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Minute30:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalMinutes / 30 * ScaleBarDistance;
                        break;
                    case TimeScaleTypeEnum.Second10:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalSeconds / 10 * ScaleBarDistance;
                        break;

                    default:
                        pointX = timeLineRectangle.Left + timeLineRectangle.Width / 2
                               - (int)offsetValue.TotalSeconds * ScaleBarDistance;
                        break;
                }
            }

            if (pointX < 0)
            {
                pointX = 0;
            }

            return pointX;
        }

        /// <summary>
        /// Inverse of GetPointXByDateTime: the pixel distance from the rectangle centre is divided
        /// by ScaleBarDistance, truncating toward zero, so with centre 160 and 4-pixel ticks x 150
        /// gives -2 units, and x 157 to 163 all give the centre time itself.
        /// </summary>
        public virtual DateTime GetDateTimeByPointX(int pointX)
        {
            int offsetDistance =
                (pointX - (timeLineRectangle.Left + timeLineRectangle.Width / 2)) / ScaleBarDistance;

            if (offsetDistance < 0)
            {
                return AdjustDateTime(curUtcDateTime) - GetTimeSpanForOffset(Math.Abs(offsetDistance));
            }
            else
            {
                return AdjustDateTime(curUtcDateTime) + GetTimeSpanForOffset(Math.Abs(offsetDistance));
            }
        }

        /// <summary>
        /// Rebuilds the off-screen bitmap, composes the whole control in a back buffer and copies
        /// it to the screen in one DrawImage so the control does not flicker; errors are logged.
        /// </summary>
        public virtual void RedrawTimeLine()
        {
            if (lockUpdate)
            {
                return;
            }

            UpdateTimeLineBitmap(true);

            try
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    Bitmap backBitmap = CreateWholeBitmap();
                    Graphics memoryGraphics = Graphics.FromImage(backBitmap);

                    DrawTimeLine(memoryGraphics);

                    g.DrawImage(backBitmap, 0, 0);

                    memoryGraphics.Dispose();
                    backBitmap.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Span of a single tick on the current scale, e.g. ten seconds on Second10.
        /// </summary>
        public virtual TimeSpan GetTimeSpanForStep()
        {
            return GetTimeSpanForOffset(1);
        }

        /// <summary>
        /// Keeps a reference to the list, so later changes to it are seen here; its order defines
        /// the zoom order, and when the current scale is missing the control switches to the first
        /// entry through the property setter, raising its events.
        /// </summary>
        public virtual void SetAllowTimeScales(List<TimeScaleTypeEnum> timeScales)
        {
            allowTimeScales = timeScales;
            if (HaveAllowTimeScales && !allowTimeScales.Contains(timeScaleType))
            {
                TimeScaleType = allowTimeScales[0];
            }

            OnPropertyChanged("AllowTimeScales");
        }

        /// <summary>
        /// Does nothing when CanZoomInTimeScale is false; otherwise it moves one entry toward index
        /// 0.
        /// </summary>
        public virtual void ZoomInTimeScale()
        {
            if (!CanZoomInTimeScale)
            {
                return;
            }

            TimeScaleType = GetNextTimeScaleType(1);
        }

        public virtual void ZoomOutTimeScale()
        {
            if (!CanZoomOutTimeScale)
            {
                return;
            }

            TimeScaleType = GetNextTimeScaleType(-1);
        }

        /// <summary>
        /// A positive step moves toward index 0 and a negative step toward higher indexes. With
        /// list [A, B, C] and current B, step 1 gives A, step -1 gives C, and step -5 clamps to C;
        /// a current scale missing from the list starts from -1 and is clamped to the first entry.
        /// </summary>
        public virtual TimeScaleTypeEnum GetNextTimeScaleType(int step)
        {
            int index = (int)timeScaleType;

            if (HaveAllowTimeScales)
            {
                index = allowTimeScales.IndexOf(timeScaleType);
            }

            index -= step;

            if (index < 0)
            {
                index = 0;
            }

            if (HaveAllowTimeScales)
            {
                if (index >= allowTimeScales.Count)
                {
                    return allowTimeScales[allowTimeScales.Count - 1];
                }

                return allowTimeScales[index];
            }

            if (index > MaxTimeScaleIndex)
            {
                index = MaxTimeScaleIndex;
            }

            return (TimeScaleTypeEnum)index;
        }

        /// <summary>
        /// The bitmap and its Graphics are created together, so both are released together when the
        /// bitmap exists.
        /// </summary>
        private void TimeLineBase_Disposed(object sender, EventArgs e)
        {
            if (wholeMemoryBitmap != null)
            {
                DisposeBitmap(ref wholeMemoryBitmap);

                wholeMemoryGraphics.Dispose();
                wholeMemoryGraphics = null;
            }
        }
    }
}
