/*
 * Pairs a device ID with a tick count, taken from Environment.TickCount at construction or
 * supplied by the caller, and exposes both read-only.
 */
using System;

namespace Teldalia.Common.VideoSystem.Types
{
    public class RestartTourItem
    {
        private int deviceID;
        private int tick;

        public RestartTourItem(int _deviceID)
        {
            this.deviceID = _deviceID;
            // TickCount is milliseconds since system start held in an int, so it wraps; compare
            // ticks by subtraction.
            this.tick = System.Environment.TickCount;
        }

        public RestartTourItem(int _deviceID, int _tick)
        {
            this.deviceID = _deviceID;
            this.tick = _tick;
        }

        public int DeviceID
        {
            get { return this.deviceID; }
        }

        public int Tick
        {
            get { return this.tick; }
        }
    }
}
