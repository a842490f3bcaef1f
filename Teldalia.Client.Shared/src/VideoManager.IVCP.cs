using System;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Events;

namespace Teldalia.Client.Shared
{
    public partial class VideoManager
    {
        /// <summary>
        /// The IVCP events of the local device service (a channel opened with IVCPOpenDevice).
        /// </summary>
        public event EventHandler<IVCPStatusEventArgs> IVCPStatusEvent;

        /// <summary>
        /// Opens an IVCP server as the local engine's IVCP source of the channel; its cameras come
        /// with the IVCPSourceConnected event.
        /// </summary>
        public void IVCPOpenDevice(int channel, string address, int port, string userID, string password)
        {
            localDeviceService.IVCPCreateSource(channel, address, port, userID, password);
            localDeviceService.IVCPStartSource(channel);
        }

        public void IVCPCloseDevice(int channel)
        {
            localDeviceService.IVCPStopSource(channel);
            localDeviceService.IVCPDeleteSource(channel);
        }

        private void OnIVCPEvent(int EventID, IVideoParameters InputParameters)
        {
            if (EventID < (int)EventOfDevice.EventIDs.IVCPSourceConnected || EventID > (int)EventOfDevice.EventIDs.IVCPChannelSetting) return;
            if (IVCPStatusEvent != null)
                IVCPStatusEvent(this, new IVCPStatusEventArgs((EventOfDevice.EventIDs)EventID, InputParameters));
        }
    }
}
