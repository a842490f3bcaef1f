/*
 * Carries health data through an event: ServerContext's handler fills HealthData on arguments the
 * raiser supplies, and a constructor can preset it.
 */
using System;
using Teldalia.Common.Watchdog;

namespace Teldalia.InteropServer.Services
{
    public class HealthDataEventArgs : EventArgs
    {
        private IHealthData _data;

        public HealthDataEventArgs()
        {
        }

        public HealthDataEventArgs(IHealthData data)
        {
            _data = data;
        }

        public IHealthData HealthData
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
