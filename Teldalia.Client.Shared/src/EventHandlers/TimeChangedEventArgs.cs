using System;

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// EventArgs for TimeChangedEventHandler
    /// </summary>
    public class TimeChangedEventArgs : EventArgs
    {
        private DateTime dateTime;
        
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="time">The current dat and time </param>
        public TimeChangedEventArgs(DateTime time)
        {
            // The time is stored exactly as given, with no change to its kind or time zone.
            this.dateTime = time;
        }

        /// <summary>
        /// Gets the new current date and time
        /// </summary>
        public DateTime DateTime
        {
            get { return this.dateTime; }
        }
    }
}
