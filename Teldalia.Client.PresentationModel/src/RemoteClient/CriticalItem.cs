/*
 * Wraps either a camera or a server so both can be listed side by side as monitored items. Each
 * constructor sets one of the two. Every property checks the camera first and falls back to the
 * server, turning status, names, times and ids into display strings or flags.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.RemoteClient
{
    public class CriticalItem
    {
        public enum CriticalType
        {
            Camera,
            Server
        }

        /// <summary>
        /// Text returned by EventTime when no timestamp exists; PeriodTime compares against this
        /// same field, so both read one value.
        /// </summary>
        public static string EmptyString = "unknown";

        private Camera camera;
        private Server server;

        public CriticalItem(Camera camera)
        {
            this.camera = camera;
        }

        public CriticalItem(Server server)
        {
            this.server = server;
        }

        public Camera Camera
        {
            get { return this.camera; }
        }

        public Server Server
        {
            get { return this.server; }
        }

        /// <summary>
        /// Falls back to the server whenever no camera is held, so an item built from null throws
        /// NullReferenceException here.
        /// </summary>
        public bool Enable
        {
            get
            {
                if (this.camera != null)
                {
                    return this.camera.Enabled;
                }
                return this.server.Enabled;
            }
        }

        /// <summary>
        /// A camera counts as an event for any status other than OK; a server counts only while it
        /// is disconnected.
        /// </summary>
        public bool IsEvent
        {
            get
            {
                if (this.camera != null)
                {
                    if (this.camera.CameraStatus == ConnectionStatus.OK)
                        return false;
                    return true;
                }
                if (!this.server.IsConnected)
                    return true;
                return false;
            }
        }

        public string ItemName
        {
            get
            {
                if (this.camera != null)
                {
                    if (this.camera.Device == null)
                        return string.Empty;
                    return this.camera.Name;
                }
                return this.server.ServerName;
            }
        }

        /// <summary>
        /// Disconnected is checked before the video signal, so a disconnected camera with no signal
        /// reports "Camera Disconnected". Otherwise the enum name of the camera status or of the
        /// server's normal connection status is shown.
        /// </summary>
        public string Status
        {
            get
            {
                if (this.camera != null)
                {
                    if (this.camera.CameraStatus == ConnectionStatus.Disconnected)
                        return "Camera Disconnected";
                    if (!this.camera.HasVideoSignal)
                        return "Video Loss";
                    return this.camera.CameraStatus.ToString();
                }
                if (!this.server.IsConnected)
                    return "Server Disconnected";
                return this.server.GetConnectionStatus(ConnectionType.Normal).ToString();
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a status time that was never set and yields "unknown"; other
        /// times are converted to local time and formatted with the current culture.
        /// </summary>
        public string EventTime
        {
            get
            {
                DateTime time;
                DateTime convertTime;
                if (this.camera != null)
                {
                    if (this.camera.LastUpdatedCameraStatus == DateTime.MinValue)
                    {
                        return EmptyString;
                    }
                    time = this.camera.LastUpdatedCameraStatus;
                    convertTime = time.ToLocalTime();
                    return convertTime.ToString();
                }
                if (this.server.LastUpdatedIsConnectedTime == DateTime.MinValue)
                {
                    return EmptyString;
                }
                DateTime statusTime = this.server.LastUpdatedIsConnectedTime;
                return statusTime.ToLocalTime().ToString();
            }
        }

        /// <summary>
        /// Yields "unknown" when EventTime has no timestamp and an empty string otherwise.
        /// </summary>
        public string PeriodTime
        {
            get
            {
                if (EventTime == EmptyString)
                {
                    return EventTime;
                }
                return "";
            }
        }

        /// <summary>
        /// Returns an empty string when the camera has no device or the server has no site.
        /// </summary>
        public string SiteName
        {
            get
            {
                if (this.camera != null)
                {
                    if (this.camera.Device == null)
                        return string.Empty;
                    return this.camera.Device.SiteName;
                }
                if (this.server.Site == null)
                    return string.Empty;
                return this.server.Site.Name;
            }
        }

        public string ItemType
        {
            get
            {
                if (this.camera != null)
                    return "Camera";
                return "Server";
            }
        }

        /// <summary>
        /// Unlike the other properties, a missing server yields 0 instead of throwing.
        /// </summary>
        public int ID
        {
            get
            {
                if (this.camera != null)
                    return this.camera.ID;
                if (this.server == null)
                    return 0;
                return this.server.ID;
            }
        }

        public CriticalType Type
        {
            get
            {
                if (this.camera == null)
                    return CriticalType.Server;
                return CriticalType.Camera;
            }
        }

        public bool IsExist(CriticalType type, object entityData)
        {
            return false;
        }
    }
}
