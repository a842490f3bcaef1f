/*
 * Carries a request to start or stop manual recording on one device, which is identified either by
 * a Device object or by a bare numeric ID.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Commands
{
    public class ManualRecordingCommandArgs : EventArgs
    {
        private Device recordingDevice;
        private int recordingDeviceID;
        private bool isStartRecording;

        public ManualRecordingCommandArgs(int deviceID, bool isStart)
        {
            recordingDeviceID = deviceID;
            isStartRecording = isStart;
        }

        public ManualRecordingCommandArgs(Device device, bool isStart)
        {
            recordingDevice = device;
            isStartRecording = isStart;
        }

        public Device Device
        {
            get { return recordingDevice; } 
        }

        /// <summary>
        /// A Device given to the constructor takes precedence, and its ID is returned while the
        /// stored number stays 0. When the args are built from an ID, Device is null and that ID is
        /// returned.
        /// </summary>
        public int DeviceID
        {
            get 
            {
                if (recordingDevice != null)
                    return recordingDevice.ID;
                else
                    return recordingDeviceID;
            }
        }

        public bool IsStart
        {
            get { return isStartRecording; }
        }
    }
}
