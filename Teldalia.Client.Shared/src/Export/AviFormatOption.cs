using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// AVI export of one camera (with at most one microphone): codec, file name and the names of
    /// the files to write keyed by device ID.
    /// </summary>
    [Serializable]
    public class AviFormatOption : ExportOption
    {
        private AviCompressOption compressOption = new AviCompressOption();
        private string prefixFileName = string.Empty;
        private bool attachExportRangeToFileName = true;
        private bool useFastExport;
        private Dictionary<int, string> aviExportFileNames = new Dictionary<int, string>();

        public AviFormatOption()
            : base()
        {
        }

        public AviCompressOption CompressOption
        {
            get { return compressOption; }
            set { compressOption = value; }
        }

        /// <summary>
        /// The first camera; setting it replaces the option's camera.
        /// </summary>
        public Device CameraDevice
        {
            get { return cameraDevices.Count > 0 ? cameraDevices[0] : null; }
            set
            {
                cameraDevices.Clear();
                if (value != null) cameraDevices.Add(value);
            }
        }

        /// <summary>
        /// The first microphone; null clears it.
        /// </summary>
        public Device AudioDevice
        {
            get { return audioDevices.Count > 0 ? audioDevices[0] : null; }
            set
            {
                audioDevices.Clear();
                if (value != null) audioDevices.Add(value);
            }
        }

        public string CameraName
        {
            get { return CameraDevice == null ? string.Empty : CameraDevice.DisplayText; }
        }

        public string AudioName
        {
            get { return AudioDevice == null ? string.Empty : AudioDevice.DisplayText; }
        }

        public string PrefixFileName
        {
            get { return prefixFileName; }
            set { prefixFileName = value; }
        }

        public bool AttachExportRangeToFileName
        {
            get { return attachExportRangeToFileName; }
            set { attachExportRangeToFileName = value; }
        }

        public bool UseFastExport
        {
            get { return useFastExport; }
            set { useFastExport = value; }
        }

        public Dictionary<int, string> AviExportFileNames
        {
            get { return aviExportFileNames; }
        }

        /// <summary>
        /// The prefix, with the range when it is attached, e.g. "Cam1_20240101093000_20240101100000.avi".
        /// </summary>
        public string GetFileName(DateTime startTime, DateTime endTime)
        {
            if (!attachExportRangeToFileName)
                return prefixFileName + ".avi";

            return string.Format("{0}_{1:yyyyMMddHHmmss}_{2:yyyyMMddHHmmss}.avi", prefixFileName, startTime, endTime);
        }
    }
}
