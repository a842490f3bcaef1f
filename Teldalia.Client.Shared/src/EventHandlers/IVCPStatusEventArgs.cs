using System;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Events;

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// An IVCP event of the video engine's device service (connected with its camera list,
    /// disconnected, connect failed...), with the event's parameters.
    /// </summary>
    public class IVCPStatusEventArgs : EventArgs
    {
        public IVCPStatusEventArgs(EventOfDevice.EventIDs eventID, IVideoParameters inputParameters)
        {
            EventID = eventID;
            InputParameters = inputParameters;
        }

        public EventOfDevice.EventIDs EventID { get; private set; }

        public IVideoParameters InputParameters { get; private set; }
    }
}
