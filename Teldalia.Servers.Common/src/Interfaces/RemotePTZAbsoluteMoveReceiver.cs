/*
 * Passes each OnPTZAbsoluteMove call on to the subscribers of PTZAbsoluteMove with itself as
 * sender, and does nothing when the event has no subscribers.
 */
using Teldalia.Common.Generic;

namespace Teldalia.Servers.Common.Interfaces
{
    public class RemotePTZAbsoluteMoveReceiver : MarshalByRefForever, IPTZAbsoluteMoveReceiver
    {
        #region IPTZAbsoluteMoveReceiver Members

        public event PTZAbsoluteMoveEventHandler PTZAbsoluteMove;

        public void OnPTZAbsoluteMove(PTZAbsoluteMoveEventArgs e)
        {
            if (PTZAbsoluteMove != null)
            {
                PTZAbsoluteMove(this, e);
            }
        }

        #endregion
    }
}
