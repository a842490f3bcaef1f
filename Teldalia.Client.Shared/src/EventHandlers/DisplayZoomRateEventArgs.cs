/*
 * Event arguments that carry a ZoomRateChanged record and pass its display, zoom and size values
 * back out as read-only properties. Each getter reads straight through to the stored record, with
 * no copy and no check.
 */
using System;
using static Teldalia.Common.VideoSystem.Events.EventOfDisplay;
using System.Drawing;

namespace Teldalia.Client.Shared.EventHandlers 
{
    public class DisplayZoomRateEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor, so a null record makes every getter throw a
        /// NullReferenceException.
        /// </summary>
        private ZoomRateChanged _zoomRateData = null;
        public DisplayZoomRateEventArgs(ZoomRateChanged data)
        {
            _zoomRateData = data;
        }

        public int DisplayID
        {
            get
            {
                return _zoomRateData.DisplayID;
            }
        }

        public int ZoomRate
        {
            get
            {
                return _zoomRateData.ZoomRate;
            }
        }

        public Size ImageSize
        {
            get
            {
                return _zoomRateData.ImageSize;
            }
        }

        //control's size.
        public Size DisplaySize
        {
            get
            {
                return _zoomRateData.DisplaySize;
            }
        }
    }
}
