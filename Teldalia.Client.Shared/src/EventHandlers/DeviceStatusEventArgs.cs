/*
 * Carries one device's identifier with its state before and after a change, for handlers matching
 * the delegate below; all three values are fixed when the object is built and exposed only through
 * read-only properties.
 */
using System;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void DeviceStatusEventHandler(object sender, DeviceStatusEventArgs e);

    public class DeviceStatusEventArgs : EventArgs
    {
        private int _deviceID;
        private Common.VideoSystem.VideoManagerBase.DeviceState _oldState;
        private Common.VideoSystem.VideoManagerBase.DeviceState _newState;

        /// <summary>
        /// Stores the arguments as given, without checks, so any integer ID is accepted and
        /// oldState may equal newState.
        /// </summary>
        public DeviceStatusEventArgs(int deviceID, Common.VideoSystem.VideoManagerBase.DeviceState oldState, Common.VideoSystem.VideoManagerBase.DeviceState newState)
        {
            _deviceID = deviceID;
            _oldState = oldState;
            _newState = newState;
        }

        public int DeviceID
        {
            get { return _deviceID; }
        }

        public Common.VideoSystem.VideoManagerBase.DeviceState OldState
        {
            get { return _oldState;}
        }

        public Common.VideoSystem.VideoManagerBase.DeviceState NewState
        {
            get { return _newState; }
        }
    }
}
