/*
 * Exposes a single DeviceChange event that carries BroadcastEventArgs.
 */
using System;
using System.Windows.Forms;

namespace Teldalia.Common.Generic
{
    public interface IBroadcastMessageReceiver
    {
        event EventHandler<BroadcastEventArgs> DeviceChange;
    }
}
