/*
 * Serves the live view of a selected camera in the alarm manager: it tracks the camera device,
 * notifies listeners when it changes, and builds the audio-in, audio-out and relay device lists
 * that belong to it. LiveCamera must run first, because every list getter reads the selected
 * device and its Camera without checking them. Reading AudioDevices or MikeDevices also sets
 * SelectedAudio or SelectedMike to the default connection, and DisabledDevice later uses those
 * selections to stop listening and talking through VideoManager's local and remote stream
 * services.
 */
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.VideoSystem;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
    public class PmodAlarmLive : PmodAlarmPageBase
    {
        /// <summary>
        /// Assigned only by LiveCamera and read by all three list getters.
        /// </summary>
        private Device selectedDevice;

        /// <summary>
        /// Raised with no arguments, so handlers read SelectedDevice to learn the new camera.
        /// </summary>
        public event DeviceChangedEvent DeviceChangedEvent;

        /// <summary>
        /// Changed by the property setters and also as a side effect of reading AudioDevices or
        /// MikeDevices.
        /// </summary>
        private Device selectedAudio;
        private Device selectedMike;

        public PmodAlarmLive(IClientMainPM model)
            : base(model)
        {
        }

        ~PmodAlarmLive()
        {
        }

        #region Public methods

        /// <summary>
        /// A null device is ignored, so the previous selection stays and no event is raised.
        /// Passing the same device again still raises the event.
        /// </summary>
        public void LiveCamera(Device device)
        {
            if (device == null) return;
            selectedDevice = device;
            if (DeviceChangedEvent != null)
                DeviceChangedEvent.Invoke();
        }

        public void DisabledDevice()
        {
            // The audio-in and audio-out teardowns are independent: each runs only if its device
            // is selected, and each has its own try block.
            if (SelectedAudio != null)
            {
                // An exception here is swallowed, so the talk teardown below is still attempted.
                try
                {
                    VideoManager.LocalStreamService.StopAudioListen(VideoManager.OpenSessionForLive(), selectedAudio.DeviceID);
                    VideoManager.RemoteStreamService.StopAudio(VideoManager.OpenSessionForLive(), selectedAudio.DeviceID);
                }
                catch { }
            }

            if (SelectedMike != null)
            {
                try
                {
                    // All four steps use the fixed session value 999. Any exception skips the
                    // remaining steps in this block without being reported.
                    VideoManager.RemoteStreamService.StopTalkListen(999, SelectedMike.DeviceID);
                    VideoManager.RemoteStreamService.CloseSession(999);
                    VideoManager.LocalStreamService.CloseSession(999);
                    VideoManager.LocalStreamService.CloseTalk();
                }
                catch { }
            }
        }

        public override void Dispose()
        {
        }

        #endregion

        #region Public properties

        public Device SelectedDevice { get { return selectedDevice; } }
        public Device SelectedAudio { get { return selectedAudio; } set { selectedAudio = value; } }
        public Device SelectedMike { get { return selectedMike; } set { selectedMike = value; } }

        public List<Device> AudioDevices
        {
            get
            {
                List<Device> deviceList = new List<Device>();
                // Example: this camera has connection A (AudioIn, not default), B (AudioIn,
                // default) and C (AudioOut). The result is [B, A], and selectedAudio becomes B.
                var audioConnectionList = DataModel.GetEntityList<CameraAudioConnection>();
                List<Device> tempList = new List<Device>();
                foreach (var audioConnection in audioConnectionList)
                {
                    if (audioConnection.CameraID == selectedDevice.Camera.CameraID && audioConnection.Audio.Device.GetNodeType() == TeldaliaNodeType.AudioIn)
                    {
                        if (audioConnection.IsDefault)
                        {
                            // If several connections are marked default, all of them come before
                            // the non-defaults, and the last one found stays selected.
                            selectedAudio = audioConnection.Audio.Device;
                            deviceList.Add(audioConnection.Audio.Device);
                        }
                        else
                        {
                            tempList.Add(audioConnection.Audio.Device);
                        }
                    }
                }

                if (tempList.Count > 0)
                {
                    deviceList.AddRange(tempList);
                }

                // This fallback runs only when no connection matched, so it never mixes with
                // connection results. It collects AudioIn siblings under the parent device, or the
                // camera's own children when there is no parent. In that case selectedAudio is
                // left unchanged.
                if (deviceList.Count == 0)
                {
                    if (SelectedDevice.ParentDevice != null)
                    {
                        foreach (var device in SelectedDevice.ParentDevice.ChildNodes)
                        {
                            if (device.GetNodeType() == TeldaliaNodeType.AudioIn)
                            {
                                // The cast expects every AudioIn child node to be a Device.
                                deviceList.Add((Device)device);
                            }
                        }
                    }
                    else
                    {
                        foreach (var device in SelectedDevice.ChildNodes)
                        {
                            if (device.GetNodeType() == TeldaliaNodeType.AudioIn)
                            {
                                deviceList.Add((Device)device);
                            }
                        }
                    }
                }

                return deviceList;
            }
        }

        /// <summary>
        /// Takes relays from the parent device if there is one, otherwise from the selected device
        /// itself. The lists never combine both sources.
        /// </summary>
        public List<Device> RelayDevices
        {
            get
            {
                List<Device> deviceList = new List<Device>();
                if (SelectedDevice.ParentDevice != null)
                {
                    foreach (var relay in SelectedDevice.ParentDevice.ChildRelays)
                    {
                        deviceList.Add(relay.Device);
                    }
                }
                else
                {
                    foreach (var relay in SelectedDevice.ChildRelays)
                    {
                        deviceList.Add(relay.Device);
                    }
                }
                return deviceList;
            }
        }

        /// <summary>
        /// Works like AudioDevices but filters on AudioOut, and a default connection updates
        /// selectedMike instead.
        /// </summary>
        public List<Device> MikeDevices
        {
            get
            {
                List<Device> deviceList = new List<Device>();
                var audioConnectionList = DataModel.GetEntityList<CameraAudioConnection>();
                List<Device> tempList = new List<Device>();
                foreach (var audioConnection in audioConnectionList)
                {
                    if (audioConnection.CameraID == selectedDevice.Camera.CameraID && audioConnection.Audio.Device.GetNodeType() == TeldaliaNodeType.AudioOut)
                    {
                        if (audioConnection.IsDefault)
                        {
                            selectedMike = audioConnection.Audio.Device;
                            deviceList.Add(audioConnection.Audio.Device);
                        }
                        else
                        {
                            tempList.Add(audioConnection.Audio.Device);
                        }
                    }
                }

                if (tempList.Count > 0)
                {
                    deviceList.AddRange(tempList);
                }

                // The fallback leaves selectedMike as it was, so DisabledDevice stops whatever
                // mike was selected before.
                if (deviceList.Count == 0)
                {
                    if (SelectedDevice.ParentDevice != null)
                    {
                        foreach (var device in SelectedDevice.ParentDevice.ChildNodes)
                        {
                            if (device.GetNodeType() == TeldaliaNodeType.AudioOut)
                            {
                                deviceList.Add((Device)device);
                            }
                        }
                    }
                    else
                    {
                        foreach (var device in SelectedDevice.ChildNodes)
                        {
                            if (device.GetNodeType() == TeldaliaNodeType.AudioOut)
                            {
                                deviceList.Add((Device)device);
                            }
                        }
                    }
                }

                return deviceList;
            }
        }

        #endregion
    }
}
