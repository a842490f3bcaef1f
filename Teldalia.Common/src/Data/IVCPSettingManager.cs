/*
 * Keeps in-memory registries of IVCP servers, keyed by "ip:port", and of their cameras, keyed by
 * device ID, and keeps them in step with each device's stored settings. UpdateSettingValue reads a
 * device and its DeviceSetting rows from the data service. It then creates or updates the matching
 * server and asks that server to create or refresh the camera. When the settings are incomplete it
 * falls back to DeleteCamera, which also drops a server left with no cameras. Each registry change
 * raises ServerChanged or CameraChanged with the change type and the affected entities.
 */
namespace Teldalia.Common.Data
{
    using System;
    using System.Collections.Generic;
    using Teldalia;
    using Teldalia.Common;
    using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;

    public class IVCPSettingManager
    {
        /// <summary>
        /// Last issued server ID. It is incremented before use, so the first server gets 1, and it
        /// only ever grows, so IDs of removed servers are not issued again by this instance.
        /// </summary>
        private int _serverUniqueID;

        /// <summary>
        /// Servers keyed by ServerIP + ":" + ServerPort; for example host "cam-host" and port 8000
        /// give "cam-host:8000". DeleteCamera and UpdateSettingValue rebuild the same key format to
        /// find entries.
        /// </summary>
        private Dictionary<string, IVCPServerEntity> _servers = new Dictionary<string, IVCPServerEntity>();

        /// <summary>
        /// Cameras keyed by device ID; DeleteCamera reads each camera's ServerEntity as the server
        /// that holds it.
        /// </summary>
        private Dictionary<int, IVCPCameraEntity> _devices = new Dictionary<int, IVCPCameraEntity>();

        /// <summary>
        /// Source of the Device and DeviceSetting records read by UpdateSettingValue.
        /// </summary>
        private IDataService _dataStore;
        public event IVCPServerChanged ServerChanged;

        public event IVCPCameraChanged CameraChanged;

        public IVCPSettingManager(IDataService dataStore)
        {
            this._dataStore = dataStore;
        }
        private void OnServerChanged(TypeOfDataChange dataChangeType, IVCPServerEntity server)
        {
            if (ServerChanged != null)
            {
                ServerChanged(dataChangeType, server);
            }
        }

        private void OnCameraChanged(TypeOfDataChange dataChangeType, IVCPServerEntity server, IVCPCameraEntity camera)
        {
            if (CameraChanged != null)
            {
                CameraChanged(dataChangeType, server, camera);
            }
        }        
        /// <summary>
        /// Linear search by ServerID, not by the host:port key; returns null when no registered
        /// server has that ID.
        /// </summary>
        public IVCPServerEntity FindServer(int sourceID)
        {
            foreach (IVCPServerEntity server in _servers.Values)
            {
                if (server.ServerID == sourceID)
                {
                    return server;
                }
            }

            return null;
        }
        /// <summary>
        /// True only while the device has a camera in the registry, that is after
        /// UpdateSettingValue registered it and before it was deleted.
        /// </summary>
        public bool IsConnectToIVCP(int deviceID)
        {
            return _devices.ContainsKey(deviceID);
        }
        /// <summary>
        /// Does nothing for an unknown device. Otherwise the camera always leaves the registry, but
        /// the delete event and the empty-server check only run when the server's own DeleteCamera
        /// returns non-null.
        /// </summary>
        private void DeleteCamera(int deviceID)
        {
            if (_devices.ContainsKey(deviceID))
            {
                IVCPCameraEntity camera = _devices[deviceID];
                IVCPServerEntity server = camera.ServerEntity;
                _devices.Remove(deviceID);

                if (server.DeleteCamera(deviceID) != null)
                {
                    OnCameraChanged(TypeOfDataChange.DataDeleted, server, camera);
                    if (server.CameraCount == 0)
                    {
                        string host_port = server.ServerIP + ":" + server.ServerPort;
                        if (_servers.ContainsKey(host_port))
                        {
                            _servers.Remove(host_port);
                            OnServerChanged(TypeOfDataChange.DataDeleted, server);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Re-syncs one device from its IVCPSettingData.* settings. Any path that does not reach
        /// the inner return ends in DeleteCamera, so incomplete settings unregister the device.
        /// </summary>
        public void UpdateSettingValue(int deviceID)
        {
            Device device = _dataStore.FindEntityByID<Device>(deviceID);
            if (device == null)
            {
                // An unknown device returns here without touching the registries, so a camera
                // already registered for it stays.
                return;
            }
            SortedBindingList<DeviceSetting> settings = _dataStore.GetEntityList<DeviceSetting>().Filter(EntityField.DeviceSetting_DeviceID, deviceID);

            // Fewer than five settings of any kind for the device counts as not configured and
            // falls through to DeleteCamera.
            if (settings.Count >= 5)
            {
                string serverIP = null;
                int? serverPort = null;
                string userID = null;
                string password = null;
                int? uniqueCode = null;
                string attrib;
                string option;
                foreach (DeviceSetting setting in settings)
                {
                    attrib = setting.Attribute;

                    if (attrib.StartsWith("IVCPSettingData.", StringComparison.Ordinal))
                    {
                        // 16 is the length of the "IVCPSettingData." prefix, so option holds only
                        // the name after it.
                        option = attrib.Substring(16);

                        if (option == "IVCPIP")
                        {
                            serverIP = setting.Value;
                        }
                        else if (option == "IVCPPort")
                        {
                            // An unparsable port is swallowed and serverPort keeps its earlier
                            // value, which is null if no port was seen before.
                            try
                            {
                                serverPort = Convert.ToInt32(setting.Value);
                            }
                            catch { }

                            // A port of 0 counts as missing, so the device is deleted below as
                            // unconfigured.
                            if (serverPort == 0 && serverPort.HasValue)
                            {
                                serverPort = null;
                            }
                        }
                        else if (option == "IVCPID")
                        {
                            userID = setting.Value;
                        }
                        else if (option == "IVCPPassword")
                        {
                            password = setting.Value;
                        }
                        else if (option == "IVCPUniqueCode")
                        {
                            // The unique code is optional: without a parsable code the server is
                            // still registered, but no camera is created or updated.
                            try
                            {
                                uniqueCode = Convert.ToInt32(setting.Value);
                            }
                            catch { }
                        }
                    }
                }

                // IP, port, user ID and password are all required; if any is missing, the camera
                // is deleted after this block.
                if (serverIP != null && serverPort.HasValue && userID != null && password != null)
                {
                    bool isUpdateCamera = false;
                    IVCPCameraEntity camera;

                    // A camera whose server address changed is removed first, which may also drop
                    // its old server. With an unchanged address the camera stays for CreateCamera
                    // to update.
                    if (_devices.ContainsKey(deviceID))
                    {
                        camera = _devices[deviceID];
                        if (camera.ServerEntity.ServerIP != serverIP
                            || camera.ServerEntity.ServerPort != serverPort)
                        {
                            DeleteCamera(deviceID);
                        }
                    }
                    string host_port = serverIP + ":" + serverPort.ToString();
                    IVCPServerEntity server;
                    // An existing server raises DataUpdated only when its user ID or password
                    // actually differs.
                    if (_servers.ContainsKey(host_port))
                    {
                        server = _servers[host_port];
                        if (server.UserID != userID || server.Password != password)
                        {
                            server.UserID = userID;
                            server.Password = password;
                            OnServerChanged(TypeOfDataChange.DataUpdated, server);
                        }
                    }
                    else
                    {
                        server = new IVCPServerEntity();
                        server.ServerID = ++_serverUniqueID;
                        server.ServerIP = serverIP;
                        server.ServerPort = serverPort.Value;
                        server.UserID = userID;
                        server.Password = password;
                        _servers.Add(host_port, server);
                        OnServerChanged(TypeOfDataChange.DataAdded, server);
                    }

                    if (uniqueCode != null)
                    {
                        // CreateCamera reports through isUpdateCamera whether it updated an
                        // existing camera, which selects DataUpdated or DataAdded. A null result
                        // leaves the registry and events untouched.
                        camera = server.CreateCamera(deviceID, uniqueCode.Value, ref isUpdateCamera);

                        if (camera != null)
                        {
                            // The indexer replaces the entry kept for an unchanged address; Add
                            // covers a new device or one just removed by DeleteCamera.
                            if (_devices.ContainsKey(deviceID))
                            {
                                _devices[deviceID] = camera;
                            }
                            else
                            {
                                _devices.Add(deviceID, camera);
                            }

                            if (isUpdateCamera)
                            {
                                OnCameraChanged(TypeOfDataChange.DataUpdated, server, camera);
                            }
                            else
                            {
                                OnCameraChanged(TypeOfDataChange.DataAdded, server, camera);
                            }
                        }
                    }

                    return;
                }
            }

            DeleteCamera(deviceID);
        }
    }
}
