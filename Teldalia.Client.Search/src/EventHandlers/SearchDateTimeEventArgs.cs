/*
 * Event data that carries a single DateTime for search handlers, set through the constructor or
 * the property.
 */
using System;

namespace Teldalia.Client.Search.EventHandlers
{
    public class SearchDateTimeEventArgs : EventArgs
    {
        DateTime searchDateTime;

        /// <summary>
        /// Leaves SearchDateTime at default(DateTime), which is DateTime.MinValue, until it is set.
        /// </summary>
        public SearchDateTimeEventArgs()
        {
        }

        public SearchDateTimeEventArgs(DateTime dateTime)
        {
            this.searchDateTime = dateTime;
        }

        public DateTime SearchDateTime
        {
            get { return this.searchDateTime; }
            set { this.searchDateTime = value; }
        }
    }
}
