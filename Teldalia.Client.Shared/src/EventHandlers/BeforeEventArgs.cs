using System;

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// EventArgs for BeforeItemStatusChanged
    /// </summary>
    public class BeforeEventArgs
        : EventArgs
    {
        /// <summary>
        /// Starts false. Handlers set it to true to cancel, and the raiser sees the last value any
        /// handler wrote.
        /// </summary>
        private bool isCancel = false;
        /// <summary>
        /// Ctor
        /// </summary>
        public BeforeEventArgs()
        {
        }

        /// <summary>
        /// Properties set true cancel operation
        /// </summary>
        public bool IsCancel
        {
            get { return isCancel; }
            set { isCancel = value; }        
        }
    }
}
