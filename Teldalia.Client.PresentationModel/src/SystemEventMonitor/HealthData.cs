/*
 * Pairs an IHealthData value with the time it was recorded, so a consumer can tell when the report
 * was taken.
 */
using System;
using Teldalia.Common.Watchdog;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor {
    public class HealthData {
        private DateTime updatedTime;
        private IHealthData healthData;

        /// <summary>
        /// Stamps the data with the local clock time at the moment of construction.
        /// </summary>
        public HealthData(IHealthData data) : this(DateTime.Now, data) {

        }

        public HealthData(DateTime time, IHealthData data) {
            updatedTime = time;
            healthData = data;
        }

        public DateTime UpdatedTime {
            get {
                return updatedTime;
            }
        }

        public IHealthData Data {
            get {
                return healthData;
            }
        }
    }
}
