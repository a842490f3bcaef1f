using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.RemoteClient
{
    /// <summary>
    /// The cameras' PTZ speeds that the remote client keeps in the user settings, stored as XML.
    /// </summary>
    [Serializable]
    public class CameraSetting
    {
        private List<CameraSettingItem> settingItems = new List<CameraSettingItem>();

        public List<CameraSettingItem> SettingItems
        {
            get { return settingItems; }
            set { settingItems = value; }
        }
    }

    /// <summary>
    /// One camera's stored PTZ speed.
    /// </summary>
    [Serializable]
    public class CameraSettingItem
    {
        public CameraSettingItem()
        {
        }

        public CameraSettingItem(Camera camera)
        {
            CameraID = camera.ID;
            PTZSpeed = camera.PTZSpeed;
        }

        public int CameraID { get; set; }
        public int PTZSpeed { get; set; }
    }
}
