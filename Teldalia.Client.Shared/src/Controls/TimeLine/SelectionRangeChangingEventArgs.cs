using System;
using System.ComponentModel;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    /// <summary>
    /// The selection range about to be stored: a handler may change StartTime and EndTime, or set
    /// Cancel to keep the old range.
    /// </summary>
    public class SelectionRangeChangingEventArgs : CancelEventArgs
    {
        public SelectionRangeChangingEventArgs(DateTime startTime, DateTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    /// <summary>
    /// Drawing of a row's horizontal bar.
    /// </summary>
    public class DrawHorzBarEventArgs : BaseTimeLineEventArgs
    {
        public DrawHorzBarEventArgs(int rowIndex) : base(rowIndex) { }
    }

    /// <summary>
    /// Drawing of a row's label.
    /// </summary>
    public class DrawLabelEventArgs : BaseTimeLineEventArgs
    {
        public DrawLabelEventArgs(int rowIndex) : base(rowIndex) { }
    }
}
