/*
 * Keeps a server's connection settings together with the cameras registered on it, keyed by device
 * ID. CreateCamera and DeleteCamera are the only code that changes the camera dictionary, and each
 * camera keeps a reference to the server that created it. Connection state and retry count are
 * only stored here; this code does not update them.
 */
using System.Collections.Generic;

namespace Teldalia.Common.Data
{
    public class IVCPCameraEntity
    {
        /// <summary>
        /// The server reference is set only here, because ServerEntity has no setter.
        /// </summary>
        public IVCPCameraEntity(int deviceID, IVCPServerEntity server)
        {
            _deviceID = deviceID;
            _server = server;
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public int CameraUID
        {
            get { return _cameraUID; }
            set { _cameraUID = value; }
        }

        public Teldalia.Common.Data.IVCPServerEntity ServerEntity
        {
            get { return _server; }
        }

        private int _deviceID;
        private int _cameraUID;
        private IVCPServerEntity _server;
    }

    public class IVCPServerEntity
    {
        public int ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        public string ServerIP
        {
            get { return _serverIP; }
            set { _serverIP = value; }
        }

        public int ServerPort
        {
            get { return _serverPort; }
            set { _serverPort = value; }
        }

        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        public int ConnectTryCount
        {
            get { return _connectTryCount; }
            set { _connectTryCount = value; }
        }

        /// <summary>
        /// Returns non-null only when something changed. It returns either a new camera, with
        /// IsUpdateExists false, or an existing camera whose UID differed, with IsUpdateExists
        /// true. For example, if device 5 is stored with UID 7, a call with (5, 7) returns null and
        /// sets IsUpdateExists to false. A call with (5, 9) changes the UID to 9, returns the
        /// camera and sets IsUpdateExists to true.
        /// </summary>
        public Teldalia.Common.Data.IVCPCameraEntity CreateCamera(int DeviceID, int CameraUID,
            ref bool IsUpdateExists)
        {
            IVCPCameraEntity camera;
            if (_cameras.ContainsKey(DeviceID))
            {
                camera = _cameras[DeviceID];
                IsUpdateExists = (camera.CameraUID!=CameraUID);
                if (IsUpdateExists)
                {
                    camera.CameraUID = CameraUID;
                    return camera;
                }
                return null;
            }
            camera = new IVCPCameraEntity(DeviceID, this);
            camera.DeviceID = DeviceID;
            camera.CameraUID = CameraUID;
            // Add is reached only for device IDs not yet present, so it cannot throw on a
            // duplicate key.
            _cameras.Add(DeviceID, camera);
            IsUpdateExists = false;
            return camera;
        }

        /// <summary>
        /// Returns the removed camera, or null if the device is unknown. The returned camera still
        /// references this server.
        /// </summary>
        public Teldalia.Common.Data.IVCPCameraEntity DeleteCamera(int DeviceID)
        {
            if (_cameras.ContainsKey(DeviceID))
            {
                IVCPCameraEntity camera = _cameras[DeviceID];
                _cameras.Remove(DeviceID);
                return camera;
            }
            return null;
        }
        public int CameraCount
        {
            get { return _cameras.Count; }
        }
       
        #region Properties

        private int _serverID;
        private string _serverIP;
        private int _serverPort;
        private string _userID;
        private string _password;
        private bool _isConnected = false;
        private int _connectTryCount = 0;
        /// <summary>
        /// Holds at most one camera per device ID.
        /// </summary>
        private Dictionary<int, IVCPCameraEntity> _cameras = new Dictionary<int, IVCPCameraEntity>();

        #endregion
    }
}
