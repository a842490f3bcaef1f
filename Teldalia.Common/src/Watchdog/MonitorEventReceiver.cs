/*
 * Carries two parameterless events, one for resource info and one for process info, and public
 * methods that raise them. Raising an event that has no handler attached does nothing.
 */
using System;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class MonitorEventReceiver: MarshalByRefForever, IMonitorEventReceiver
    {
        public event VoidDelegate ResourceInfoUpdated;
        public void OnResourceInfoUpdated()
        {
            if (ResourceInfoUpdated != null)
            {
                ResourceInfoUpdated();
            }
        }

        public event VoidDelegate ProcessInfoUpdated;
        public void OnProcessInfoUpdated()
        {
            if (ProcessInfoUpdated != null)
            {
                ProcessInfoUpdated();
            }
        }
    }
}
