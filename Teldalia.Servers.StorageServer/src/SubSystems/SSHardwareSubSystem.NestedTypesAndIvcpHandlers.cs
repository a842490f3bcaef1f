/*
 * Mirrors IVCP server and camera configuration changes into the video core's device layer and
 * declares small record types used elsewhere in the partial class. Each handler switches on the
 * change kind. An addition creates the object and brings it up, an update only repeats the create
 * call with the new values, and a deletion removes it by ID. Any other change value falls through
 * the switch with no log or action.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.ServiceProcess;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Interfaces;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    internal partial class SSHardwareSubSystem : ISSHardwareSubSystem
    {
        #region Private Nested Types

        private class DeviceStatusWarning
        {
            public DateTime FirstWarningTime;
            public DateTime LastWarningTime;
            public int WarningCount;

            /// <summary>
            /// The triggering event is itself counted, so a new record starts at one warning with
            /// first and last times both equal to that event time.
            /// </summary>
            public DeviceStatusWarning(DateTime eventTime)
            {
                FirstWarningTime = eventTime;
                LastWarningTime = eventTime;
                WarningCount = 1;
            }
        }

        private class MotionSetting
        {
            /// <summary>
            /// All fields are readonly, so a MotionSetting cannot change after construction.
            /// </summary>
            public readonly VADetectType DetectType;
            public readonly int VASettingID;
            public readonly string VASettingXml;

            public MotionSetting(VADetectType detectType, int vaSettingID, string vaSettingXml)
            {
                DetectType = detectType;
                VASettingID = vaSettingID;
                VASettingXml = vaSettingXml;
            }
        }

        private class LPREventInfo
        {
            /// <summary>
            /// Until assigned, this holds default(DateTime), which is DateTime.MinValue.
            /// </summary>
            public DateTime LastDetectTime;
        }

        #endregion //Private Nested Types
        #region Private Events / Event Handeling Methods

        private void ivcpSettingManager_ServerChanged(TypeOfDataChange dataChangeType, IVCPServerEntity server)
        {
            switch (dataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                    Global.WriteLog("IVCPServer Added : ServerID={0}, IP={1}, PORT={2}",
                        server.ServerID, server.ServerIP, server.ServerPort);
                    // The source must be created with address and credentials before it is started
                    // by the same ServerID.
                    VideoCore.Device.IVCPCreateSource(server.ServerID, server.ServerIP, server.ServerPort, server.UserID, server.Password);
                    VideoCore.Device.IVCPStartSource(server.ServerID);
                    break;
                // Only the create call is repeated here with the new IP, port and credentials; no
                // start call follows, unlike the add case.
                case TypeOfDataChange.DataUpdated:
                    Global.WriteLog("IVCPServer Updated : ServerID={0}, IP={1}, PORT={2}",
                        server.ServerID, server.ServerIP, server.ServerPort);
                    VideoCore.Device.IVCPCreateSource(server.ServerID, server.ServerIP, server.ServerPort, server.UserID, server.Password);
                    break;
                case TypeOfDataChange.DataDeleted:
                    Global.WriteLog("IVCPServer Deleted : ServerID={0}, IP={1}, PORT={2}",
                        server.ServerID, server.ServerIP, server.ServerPort);
                    // Deletion needs only the ServerID; the IP and port are read solely for the
                    // log line.
                    VideoCore.Device.IVCPDeleteSource(server.ServerID);
                    break;
            }            
        }

        private void ivcpSettingManager_CameraChanged(TypeOfDataChange dataChangeType, IVCPServerEntity server, IVCPCameraEntity camera)
        {
            switch (dataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                    Global.WriteLog("IVCPDevice Added : ServerID={0}, CameraID={1}, DeviceID={2}",
                        server.ServerID, camera.CameraUID, camera.DeviceID);
                    // Create ties the DeviceID to the server and camera UID; open and metadata
                    // enabling then address the device by DeviceID alone, so creation must come
                    // first.
                    VideoCore.Device.IVCPCreateDevice(server.ServerID, camera.CameraUID, camera.DeviceID);
                    VideoCore.Device.IVCPOpenDevice(camera.DeviceID);
                    VideoCore.Device.IVCPEnableMetaData(camera.DeviceID, true);
                    break;
                // As with servers, an update repeats only the create call, without reopening the
                // device or re-enabling metadata.
                case TypeOfDataChange.DataUpdated:
                    Global.WriteLog("IVCPDevice Updated : ServerID={0}, CameraID={1}, DeviceID={2}",
                        server.ServerID, camera.CameraUID, camera.DeviceID);
                    VideoCore.Device.IVCPCreateDevice(server.ServerID, camera.CameraUID, camera.DeviceID);
                    break;
                case TypeOfDataChange.DataDeleted:
                    Global.WriteLog("IVCPDevice Deleted : ServerID={0}, CameraID={1}, DeviceID={2}",
                        server.ServerID, camera.CameraUID, camera.DeviceID);
                    VideoCore.Device.IVCPDeleteDevice(camera.DeviceID);
                    break;  
            }
        }


        #endregion //Private Events / Event Handeling Methods
    }
}
