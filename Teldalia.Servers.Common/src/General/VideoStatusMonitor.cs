/*
 * Keeps one process-wide table of the last reported state of each video device, keyed by device
 * ID, and tells whether a new report changes it. PutDeviceState records a state and time and
 * returns whether it differs from the stored one; IsChangeDeviceState asks the same question
 * without recording. Every access to the table is made under a lock on the dictionary itself, and
 * EnumDeviceState copies the entries under that lock before calling back outside it.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Entities;

namespace Teldalia.Servers.Common.General
{
    public class VideoStatusMonitor
    {
        /// <summary>
        /// A new device returns true even for NotAvaliable, because a fresh DeviceState counts its
        /// first State assignment as a change. For a known device, Changed is cleared and the
        /// setter sets it again only if the value differs: stored A and reported A gives false,
        /// reported B gives true. InStateTime is refreshed on every call, changed or not.
        /// </summary>
        public static bool PutDeviceState(int DeviceID, BasicTypes.DeviceStateEnum State)
        {
            DeviceState deviceState = null;

            lock (_deviceStateList)
            {
                if (!_deviceStateList.ContainsKey(DeviceID))
                {
                    deviceState = new DeviceState();

                    _deviceStateList.Add(DeviceID, deviceState);
                }
                else
                {
                    deviceState = _deviceStateList[DeviceID];
                    deviceState.Changed = false;
                }

                deviceState.DeviceID = DeviceID;
                deviceState.State = State;
                deviceState.InStateTime = DateTime.Now;

                return deviceState.Changed;
            }
        }

        public static void ResetAllDeviceStatus()
        {
            lock (_deviceStateList)
            {
                _deviceStateList.Clear();
            }
        }

        public static bool IsExistsStatus(int DeviceID)
        {
            lock (_deviceStateList)
            {
                return _deviceStateList.ContainsKey(DeviceID);
            }
        }

        /// <summary>
        /// An unknown device counts as changed, which matches what PutDeviceState returns for a
        /// first report.
        /// </summary>
        public static bool IsChangeDeviceState(int DeviceID, BasicTypes.DeviceStateEnum state)
        {
            lock (_deviceStateList)
            {
                if (_deviceStateList.ContainsKey(DeviceID))
                {
                    DeviceState deviceState = _deviceStateList[DeviceID];
                    return state != deviceState.State;
                }

                return true;
            }
        }

        private static Dictionary<int, DeviceState> _deviceStateList = new Dictionary<int, DeviceState>();

        public delegate bool DeviceStateCallback(DeviceState deviceState, object Param);

        /// <summary>
        /// The callback gets the stored DeviceState objects themselves, not copies, and returning
        /// false from it stops the walk. Running callbacks outside the lock lets them call back
        /// into this class.
        /// </summary>
        public static void EnumDeviceState(DeviceStateCallback Callback, object Param)
        {
            List<DeviceState> deviceStates = new List<DeviceState>();

            lock (_deviceStateList)
            {
                foreach (DeviceState deviceState in _deviceStateList.Values)
                {
                    deviceStates.Add(deviceState);
                }
            }

            foreach (DeviceState deviceState in deviceStates)
            {
                if (!Callback(deviceState, Param))
                    break;
            }
        }

        public class DeviceState
        {
            public int DeviceID;
            private BasicTypes.DeviceStateEnum _state = BasicTypes.DeviceStateEnum.NotAvaliable;
            /// <summary>
            /// Makes the first assignment count as a change even when it equals the default
            /// NotAvaliable.
            /// </summary>
            private bool _first = true;
            public BasicTypes.DeviceStateEnum State
            {
                get
                {
                    return _state;
                }

                set
                {
                    if (_state != value ||
                        _first)
                    {
                        _first = false;

                        Changed = true;
                        _state = value;
                    }
                }
            }
            public DateTime InStateTime;
            public bool Changed;
        }
    }
}
