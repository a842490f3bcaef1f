/*
 * Export option for milestone exports that adds an expiry setting and camera and audio device
 * lists, held in fields inherited from ExportOption. Camera devices are stored as adjusted copies,
 * not as the caller's objects.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Export;

namespace Teldalia.Client.Shared
{
    [Serializable]
    public class MileStoneFormatOption : ExportOption
    {
        private bool useExpiredDay = false;
        private int expireDay = 0;
        private Dictionary<int, string> milestoneExportFileNames = new Dictionary<int, string>();  

        public MileStoneFormatOption()
            : base()
        {
        }
      
        public bool UseExpiredDay
     	{
     		get { return this.useExpiredDay; }
     		set { this.useExpiredDay = value; }
     	}

        public int ExpiredDay
     	{
     		get { return this.expireDay; }
     		set { this.expireDay = value; }
     	}

        public void ClearDevice()
        {
            this.cameraDevices.Clear();
            this.audioDevices.Clear();
        }

        public void AddCameraDevice(Device device)
        {
            if (device == null)
            {
                return;
            }

            // The stored copy has DataStore cleared and its name replaced by the display text.
            // IndexOf relies on Device equality to skip a device that is already present.
            Device cDevice = device.Clone();
            cDevice.DataStore = null;
            cDevice.DeviceName = device.DisplayText;
            if (this.cameraDevices.IndexOf(cDevice) < 0)
            {
                this.cameraDevices.Add(cDevice);
            }
        }

        public void RemoveCameraDevice(Device device)
        {
            // Removal also relies on Device equality, since the list holds clones rather than the
            // passed object.
            this.CameraDevices.Remove(device);
        }

        public void ClearFileInformations()
        {
           
        }
    }
}
