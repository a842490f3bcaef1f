using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.TeldaliaSliderControl
{
    /// <summary>
    /// A slider over a span of time (LoadRange), one step a second: ValueDateTime is the time of
    /// the thumb, and ValueChanged fires as it moves. IsDragging is true while the thumb is held,
    /// so that the played time does not move it meanwhile.
    /// </summary>
    public class TimeSeekControl : TeldaliaSliderControl
    {
        private DateTime startDateTime;
        private DateTime endDateTime;

        public TimeSeekControl()
        {
            EnabledMouseWheelEvent = true;
        }

        public TimeSeekControl(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        [Browsable(false)]
        public DateTime StartDateTime { get { return startDateTime; } }

        [Browsable(false)]
        public DateTime EndDateTime { get { return endDateTime; } }

        [Browsable(false)]
        public bool IsDragging { get; private set; }

        /// <summary>
        /// Whether the wheel moves the thumb.
        /// </summary>
        public bool EnabledMouseWheelEvent { get; set; }

        public bool EnabledBufferingMode { get; set; }
        public bool DrawFocusRectangle { get; set; }
        public int ElapsedBarSize { get; set; }

        /// <summary>
        /// The time of the thumb; a time outside the span puts it at the nearer end.
        /// </summary>
        public DateTime ValueDateTime
        {
            get { return startDateTime.AddSeconds(Value - Minimum); }
            set
            {
                double seconds = (value - startDateTime).TotalSeconds;
                Value = Minimum + (int)Math.Max(0, Math.Min(Maximum - Minimum, seconds));
            }
        }

        /// <summary>
        /// The span the slider covers; the thumb goes to its start.
        /// </summary>
        public void LoadRange(DateTime startTime, DateTime endTime)
        {
            startDateTime = startTime;
            endDateTime = endTime < startTime ? startTime : endTime;
            Minimum = 0;
            Maximum = (int)Math.Min(int.MaxValue, (endDateTime - startDateTime).TotalSeconds);
            Value = 0;
        }

        /// <summary>
        /// No span: the thumb at the start of an empty one.
        /// </summary>
        public void Reset()
        {
            LoadRange(DateTime.MinValue, DateTime.MinValue);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IsDragging = e.Button == MouseButtons.Left;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            IsDragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (EnabledMouseWheelEvent)
                base.OnMouseWheel(e);
        }
    }
}
