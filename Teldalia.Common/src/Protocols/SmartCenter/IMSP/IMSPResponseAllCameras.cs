/*
 * XML response with root ResponseAllCameras that lists cameras. Each entry is an IMSPCameraInfo
 * with a device ID, a name and a connected flag. The list starts empty and has a setter, so it can
 * be filled by Add or replaced whole.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("ResponseAllCameras"),
    Description("Triumi에 등록된 모든 카메라 정보 응답")]
    public class IMSPResponseAllCameras
    {
        public IMSPResponseAllCameras()
        {
        }

        /// <summary>
        /// Keeps the caller's list instance; passing null leaves CameraInfos null.
        /// </summary>
        public IMSPResponseAllCameras(List<IMSPCameraInfo> cameraInfos)
        {
            this._cameraInfos = cameraInfos;
        }

        private List<IMSPCameraInfo> _cameraInfos = new List<IMSPCameraInfo>();
        public List<IMSPCameraInfo> CameraInfos
        {
            get { return this._cameraInfos; }
            set { this._cameraInfos = value; }
        }
    }

    [Serializable, XmlRoot("CameraInfo"), Description("Triumi에 등록된 카메라 정보")]
    public class IMSPCameraInfo
    {
        public IMSPCameraInfo()
        { 
        }

        /// <summary>
        /// The name argument is stored in _deviceName but exposed through the Name property, so the
        /// XML element is Name, not DeviceName.
        /// </summary>
        public IMSPCameraInfo(int deviceID, string name, bool connected)
        {
            this._deviceID = deviceID;
            this._deviceName = name;
            this._connected = connected;
        }

        private int _deviceID;
        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        private string _deviceName;
        public string Name
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }

        private bool _connected;
        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }
    }
}
