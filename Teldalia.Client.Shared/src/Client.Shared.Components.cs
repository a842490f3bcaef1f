using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.Shared.Export;

namespace Teldalia.Client.Shared
{
	#region ConvMatrix
	/// <summary>
	/// Weights for a 3x3 neighbourhood. By default every neighbour weight is zero, the centre Pixel
	/// is one, Factor is one and Offset is zero.
	/// </summary>
	public class ConvMatrix
	{
		public int TopLeft = 0, TopMid = 0, TopRight = 0;
		public int MidLeft = 0, MidRight= 0;
		public int BottomLeft = 0, BottomMid = 0, BottomRight = 0;
		public int Pixel= 1, Factor = 1, Offset = 0;

		public void SetAll(int nVal)
		{
			// Sets all nine weights, including the centre Pixel. Factor and Offset are left as
			// they were.
			TopLeft = TopMid = TopRight = MidLeft = Pixel = MidRight = BottomLeft = BottomMid = BottomRight = nVal;
		}
	}
	#endregion

	#region ImageProcessing

	public class ImageProcessing
	{
	}

	#endregion


	#region Settings

	#region BraleroFormatOpton
    [Serializable()]
    public class BraleroFormatOpton:ExportOption {
        /// <summary>
        /// 파일의 만료 일자 사용 여부
        /// </summary>
        private bool useExpiredDay = false;
        /// <summary>
        /// 파일의 만료 일자 또는 Export한 파일 삭제 간격
        /// </summary>
        private int expiredDay = 0;
 
        /// <summary>
        /// Exported file's names
        /// </summary>
        private Dictionary<int, string> braleroExportFileNames = new Dictionary<int, string>();

        /// <summary>
        /// 파일의 만료 일자 사용 여부
        /// </summary>
        public bool UseExpiredDay {
            get {
                return this.useExpiredDay;
            }
            set {
                this.useExpiredDay = value;
            }
        }

        /// <summary>
        /// 파일의 만료 일자 또는 Export한 파일 삭제 간격
        /// </summary>
        public int ExpiredDay {
            get {
                return this.expiredDay;
            }
            set {
                this.expiredDay = value;
            }
        }
     
    
        /// <summary>
        /// Reads and writes the same dictionary as braleroExportFileNames. The setter replaces the
        /// reference rather than copying entries.
        /// </summary>
        public Dictionary<int, string> AviExportFileNames {
            get {
                return this.braleroExportFileNames;
            }
            set {
                this.braleroExportFileNames = value;
            }
        }
   
        /// <summary>
        /// Gets the first camera device.Returns null if it does not exist.
        /// </summary>
        public Device CameraDevice {
            get {
                if (cameraDevices.Count <= 0) return null;
                return cameraDevices[0];
            }
            set {
                if (value != null) {
                    // What is stored is the Clone result, with DataStore cleared and DeviceName
                    // taken from DisplayText. No field of the argument is assigned here.
                    Device copy = value.Clone();
                    copy.DataStore = null;
                    copy.DeviceName = value.DisplayText;

                    if (cameraDevices.Count <= 0) {
                        cameraDevices.Add(copy);
                    }
                    else if (cameraDevices[0].ID != copy.ID) {
                        cameraDevices[0] = copy;
                    }
                    else {
                        return;
                    }
                }
                else {
                    // Null on an empty list raises nothing. Otherwise null clears every camera,
                    // not just the first.
                    if (cameraDevices.Count <= 0) return;

                    cameraDevices.Clear();
                }

                // Raised only when the list actually changed.
                OnPropertyChanged("CameraDevice");
            }
        }

        public string CameraName {
            get {
                if (CameraDevice == null) return string.Empty;
                return CameraDevice.DisplayText;
            }
        }

        /// <summary>
        /// Raises no property change, unlike the CameraDevice setter.
        /// </summary>
        public void ClearDevice() {
            cameraDevices.Clear();
            audioDevices.Clear();
        }

        /// <summary>
        /// Adds a camera device.
        /// </summary>
        /// <param name="device"></param>
        public void AddCameraDevice(Device device) {
            if (device == null) return;
            Device copy = device.Clone();
            copy.DataStore = null;
            copy.DeviceName = device.DisplayText;

            // The duplicate check runs against the fresh clone, so it finds a match only when
            // Device equality is not by reference.
            if (cameraDevices.IndexOf(copy) < 0) {
                cameraDevices.Add(copy);
            }
        }

        /// <summary>
        /// remove the camera device. If the device is the last of it, null will be applicable.
        /// </summary>
        /// <param name="device"></param>
        public void RemoveCameraDevice(Device device) {
            // Removes by the caller's instance, not a clone. Whether a stored copy matches depends
            // on Device equality. No change is raised.
            cameraDevices.Remove(device);
        }

        public void AddAudioDevice(Device device) {
            Device copy = device.Clone();
            copy.DataStore = null;
            copy.DeviceName = device.DisplayText;

            // There is no null or duplicate check here. Null fails at Clone, and repeats are
            // appended.
            audioDevices.Add(copy);
        }

        public void RemoveAudioDevice(Device device) {
            audioDevices.Remove(device);
        }

        #region Setter methods for DB Log saving process

       

        public void SetFileInformations(int deviceID, List<RecordFileInformations> informations) {
        }

        public void ClearFileInformations() {

        }
       

        #endregion
    }
	#endregion
	#endregion
}
