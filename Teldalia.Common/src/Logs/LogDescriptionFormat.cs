using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Logs
{
    /// <summary>
    /// Descriptions of the events that the clients report to the event log.
    /// </summary>
    public static class LogDescriptionFormat
    {
        /// <summary>
        /// An export: its result, the exported devices and range.
        /// </summary>
        public static string DataExported(string result, List<Device> devices, DateTime startTime, DateTime endTime)
        {
            List<string> names = devices.ConvertAll(device => device.DeviceName);
            return string.Format("Data exported ({0}): {1}, {2} ~ {3}", result, string.Join(", ", names.ToArray()), startTime, endTime);
        }

        /// <summary>
        /// A still image export: one device at one moment.
        /// </summary>
        public static string DataExported(string result, Device device, DateTime imageTime)
        {
            return DataExported(result, new List<Device>() { device }, imageTime, imageTime);
        }
    }
}
