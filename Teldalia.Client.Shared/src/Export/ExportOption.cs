using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// What an export task takes: its cameras and audio devices and its digital signature. The
    /// option crosses IPC to the Export Monitor inside its ExportTaskItem.
    /// </summary>
    [Serializable]
    public class ExportOption : INotifyPropertyChanged
    {
        protected List<Device> cameraDevices = new List<Device>();
        protected List<Device> audioDevices = new List<Device>();
        private bool useDigitalSignature;
        private string digitalSignature = string.Empty;

        public ExportOption()
        {
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public List<Device> CameraDevices
        {
            get { return cameraDevices; }
            set { cameraDevices = value; }
        }

        public List<Device> AudioDevices
        {
            get { return audioDevices; }
            set { audioDevices = value; }
        }

        public bool UseDigitalSignature
        {
            get { return useDigitalSignature; }
            set { useDigitalSignature = value; }
        }

        public string DigitalSignature
        {
            get { return digitalSignature; }
            set { digitalSignature = value; }
        }

        /// <summary>
        /// Cameras first, then audio devices, in a new list.
        /// </summary>
        public List<Device> GetAllDevices()
        {
            List<Device> devices = new List<Device>(cameraDevices);
            devices.AddRange(audioDevices);
            return devices;
        }

        public List<Device> GetAllCamera()
        {
            return new List<Device>(cameraDevices);
        }

        public List<Device> GetAllAudio()
        {
            return new List<Device>(audioDevices);
        }
    }
}
