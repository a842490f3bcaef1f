/*
 * Event data wrapping one HealthData value, set in the constructor and exposed read-only.
 */
using System;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor.Events
{
    public class HealthDataEventArgs:EventArgs
    {
        private HealthData _data;

        public HealthDataEventArgs(HealthData data)
        {
            _data = data;
        }

        public HealthData Data { get { return _data; } }
    }
}
