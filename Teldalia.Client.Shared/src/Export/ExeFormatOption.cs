using System;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Self-playing EXE export: file name and optional password.
    /// </summary>
    [Serializable]
    public class ExeFormatOption : ExportOption
    {
        private string fileName = string.Empty;
        private bool useFilePassword;
        private string filePassword = string.Empty;

        public ExeFormatOption()
            : base()
        {
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public bool UseFilePassword
        {
            get { return useFilePassword; }
            set { useFilePassword = value; }
        }

        public string FilePassword
        {
            get { return filePassword; }
            set { filePassword = value; }
        }

        /// <summary>
        /// Adds the device once; the list compares devices with Equals.
        /// </summary>
        public void AddCameraDevice(Device device)
        {
            if (device == null || cameraDevices.Contains(device)) return;
            cameraDevices.Add(device);
        }

        public void RemoveCameraDevice(Device device)
        {
            cameraDevices.Remove(device);
        }
    }
}
