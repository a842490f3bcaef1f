/*
 * Holds one record of settable integer values with no logic or validation, so any int, negative or
 * zero included, is stored as given.
 */
using System;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Serialization works here without extra code because every backing field is an int.
    /// </summary>
    [Serializable]
    public class TrackingHistory
    {
        public TrackingHistory()
        {
        }

        public int Number
        {
            get;
            set;
        }

        public int AbsolutePan
        {
            get;
            set;
        }

        public int AbsoluteTilt
        {
            get;
            set;
        }

        public int AbsoluteZoom
        {
            get;
            set;
        }

        public int AbsoluteFocus
        {
            get;
            set;
        }

        /// <summary>
        /// Tolerances exist only for pan and tilt, not zoom or focus.
        /// </summary>
        public int TolerancePan
        {
            get;
            set;
        }

        public int ToleranceTilt
        {
            get;
            set;
        }
    }
}
