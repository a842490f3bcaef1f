/*
 * Gives typed read and write access to one user's client settings. Each property turns a category
 * enum and a setting enum into a key through the Get/Set helpers near the end of the class, and
 * SettingConverter parses the stored strings back into int, bool or Color. The constructor copies
 * stored per-camera PTZ speeds from XML onto the Camera entities in the data store. Dispose
 * serializes the current speeds back before the base class disposes. So the load happens once at
 * construction and the save happens once at disposal.
 */
#region ============= 程式使用引用 =============
using System;
using System.Drawing;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
#endregion

namespace Teldalia.Client.PresentationModel.RemoteClient
{
    /// <summary>
    /// The base class receives appType's enum name as a string. The constructor then calls
    /// LoadDeviceSettings at once, so the data store must already hold its Camera entities when
    /// this object is created, or no speeds are applied.
    /// </summary>
    public class RemoteClientSettings : UserSettingsManager
    {
        #region ============= 介面事件 ============
        /// <summary>
        /// RemoteClientSettings 建構式
        /// </summary>
        public RemoteClientSettings(ClientApplicationType appType, User user, TeldaliaDataStore dataStore)
            : base(appType.ToString(), user, dataStore)
        {
            // LiveViewer Camera 設定
            LoadDeviceSettings();
        }
        #endregion
        #region =============  做一些動作方法 ========
        /// <summary>
        ///儲存Device設定
        /// </summary>
        protected void SaveDeviceSettings()
        {

        
            // Builds a fresh list each time, so the saved XML replaces the earlier camera setting
            // entirely and never merges with it.
            CameraSetting cameraSetting = new CameraSetting();
            foreach (Camera camera in DataStore.GetEntityList<Camera>())
            {
                // Only speeds above zero that also differ from 4 are written. A camera at 4, 0 or
                // a negative speed is left out, so on the next load that camera keeps whatever
                // speed the data store gives it.
                if (camera.PTZSpeed != 4 && camera.PTZSpeed > 0)
                {
                    cameraSetting.SettingItems.Add(new CameraSettingItem(camera));
                }
            }

            // If serialization fails, nothing is written and the value stored earlier under this
            // key stays as it was.
            string xmlSetting = string.Empty;
            if (Utilities.SerializeXml<CameraSetting>(cameraSetting, out xmlSetting))
            {
                // Saved under the same Device category and CameraSetting key that
                // LoadDeviceSettings reads, so the two must change together.
                SetUserSettingValue(ClientUserSettingCategory.Device, DeviceSettings.CameraSetting, xmlSetting);
            }
            
        }
        /// <summary>
        /// 載入DeviceSettings
        /// </summary>
        protected void LoadDeviceSettings()
        {
            // Reads the XML that SaveDeviceSettings wrote; a missing or empty value leaves every
            // camera's PTZ speed untouched.
            string xmlSetting = this.GetUserSettingValue(ClientUserSettingCategory.Device, DeviceSettings.CameraSetting);
            if (!string.IsNullOrEmpty(xmlSetting))
            {
                CameraSetting cameraSetting = null;
                // If the XML fails to deserialize, all cameras are silently left unchanged; no
                // error reaches the caller.
                if (Utilities.DeserializeXml(xmlSetting, out cameraSetting))
                {
                    Camera c;
                    foreach (CameraSettingItem item in cameraSetting.SettingItems)
                    {
                        // The camera list is fetched again for each saved item. An item whose
                        // CameraID no longer matches a camera in the store is skipped.
                        c = DataStore.GetEntityList<Camera>().FindByID(item.CameraID);
                        if (c != null)
                        {
                            // Overwrites the entity's speed in place, so the loaded value is
                            // visible to everything else that shares this data store.
                            c.PTZSpeed = item.PTZSpeed;
                        }
                    }
                }
            }
        }
        #endregion

        #region ============= ClientOption Settings API ============
        /// <summary>
        /// 最新分頁
        /// </summary>
        public int LastPageIndex
        {
            // Stored under the ClientOption category and converted from its string form with
            // SettingConverter.ToInt.
            get { return SettingConverter.ToInt(GetUserSettingValue(ClientUserSettingCategory.ClientOption, ClientOptionSettings.LastPageIndex)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ClientOption, ClientOptionSettings.LastPageIndex, value); }
        }

        /// <summary>
        /// The resource meter colors are passed to the setter as Color objects and read back
        /// through SettingConverter.ToColor. They sit under the ResourceMeter category even though
        /// they appear in the ClientOption region.
        /// </summary>
        public Color CPUNormalColor
        {
            get { return SettingConverter.ToColor(GetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.CPUNormalColor)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.CPUNormalColor, value); }
        }

        public Color CPUCautionColor
        {
            get { return SettingConverter.ToColor(GetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.CPUCautionColor)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.CPUCautionColor, value); }
        }

        public Color CPUWarningColor
        {
            get { return SettingConverter.ToColor(GetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.CPUWarningColor)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.CPUWarningColor, value); }
        }

        public Color MemNormalColor
        {
            get { return SettingConverter.ToColor(GetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.MemNormalColor)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.MemNormalColor, value); }
        }

        public Color MemWarningColor
        {
            get { return SettingConverter.ToColor(GetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.MemWarningColor)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.MemWarningColor, value); }
        }

        public Color NetNormalColor
        {
            get { return SettingConverter.ToColor(GetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.NetNormalColor)); }
            set { SetUserSettingValue(ClientUserSettingCategory.ResourceMeter, ResourceMeterSettings.NetNormalColor, value); }
        }

        #endregion

        #region ============= Display Settings API ============
        /// <summary>
        /// Boolean display flags are stored through the user-setting path and parsed with
        /// SettingConverter.ToBool on every read.
        /// </summary>
        public bool UseGDIMode
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseGDIMode)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseGDIMode, value); }
        }


        public bool UseDisplayToolbar
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseDisplayToolbar)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseDisplayToolbar, value); }
        }
        #endregion

        #region ============= Recording Settings API ============
        /// <summary>
        /// 暫存錄影檔的路徑
        /// </summary>
        public string RecordingPath
        {
            // Returned as the raw stored string, with no conversion or path checks.
            get { return GetUserSettingValue(ClientUserSettingCategory.Recording, RecordingSettings.Path); }
            set { SetUserSettingValue(ClientUserSettingCategory.Recording, RecordingSettings.Path, value); }
        }

        /// <summary>
        /// 暫存錄影檔的磁碟
        /// </summary>
        public string RecordingDisk
        {
            get { return GetUserSettingValue(ClientUserSettingCategory.Recording, RecordingSettings.Disk); }
            set { SetUserSettingValue(ClientUserSettingCategory.Recording, RecordingSettings.Disk, value); }
        }        
        #endregion

        #region ============= Streaming Profile Settings API ============
        public bool AutoSelectHighResolution
        {
            // Unlike the other boolean properties here, this one passes true as the second
            // argument to ToBool. The key name AutoSeletHighResolution must match the
            // StreamingSettings member exactly.
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Streaming, StreamingSettings.AutoSeletHighResolution), true); }
            set { SetUserSettingValue(ClientUserSettingCategory.Streaming, StreamingSettings.AutoSeletHighResolution, value); }
        }

        #endregion


        #region ============= Layout Settings API ============
        /// <summary>
        /// 縮放視窗
        /// </summary>
        public bool AllowStretching
        {
            // The layout flags in this region are stored under the Display category, the same
            // category used by the Display Settings region above.
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.AllowStretching)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.AllowStretching, value); }
        }

        /// <summary>
        /// 固定版面
        /// </summary>
        public bool FixedLayout
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.FixedLayout)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.FixedLayout, value); }
        }

        /// <summary>
        /// 鎖定視窗
        /// </summary>
        public bool LockTiles
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.LockTiles)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.LockTiles, value); }
        }
        /// <summary>
        /// FcRemote Viewer(或是Viewer2),下次開啟時自動開啟上次關閉時的畫面
        /// </summary>
        public bool StartingViewer
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingViewer)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingViewer, value); }
        }
        /// <summary>
        /// FcRemote Viewer啟動時自動套用的版面ID
        /// </summary>
        public int StartingViewerID
        {
            // The viewer layout ID is kept as text and parsed back with ToInt on each read.
            get { return SettingConverter.ToInt(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingViewerID)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingViewerID, value); }
        }


        /// <summary>
        /// FcRemote Viewer2啟動時自動套用的版面ID
        /// </summary>
        public int StartingSecondLiveViewerID
        {
            get { return SettingConverter.ToInt(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingSecondLiveViewerID)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingSecondLiveViewerID, value); }
        }

        /// <summary>
        /// FcRemote Viewer啟動時是否自動啟動為「全螢幕」模式
        /// </summary>
        public bool StartingViewerFullScreen
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingViewerFullScreen)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingViewerFullScreen, value); }
        }

        /// <summary>
        /// FcRemote Viewer啟動時是否自動啟動Viewer2。
        /// </summary>
        public bool StartingSecondLiveViewer
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingSecondLiveViewer)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.StartingSecondLiveViewer, value); }
        }

        /// <summary>
        /// FcRemote Viewer啟動時是否自動啟動副螢幕功能。
        /// </summary>
        public bool SecondViewerMoudle
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.SecondViewerMoudle)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.SecondViewerMoudle, value); }
        }

        /// <summary>
        /// FcRemote Viewer snip，LPR,FRS功能。
        /// </summary>
        public bool UseRecognitionInLiveViewer
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseRecognitionInLiveViewer)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseRecognitionInLiveViewer, value); }
        }

        /// <summary>
        /// FcRemote Viewer副螢幕功能的類型
        /// </summary>
        public string SecondViewerMoudleType     
        {
            // Stored and returned as a plain string; nothing checks its value against a set of
            // known types.
            get { return GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.SecondViewerMoudleType); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.SecondViewerMoudleType, value); }
        }
        /// <summary>
        /// 圖片檔案的路徑
        /// </summary>
        public string ImageFilePath
        {
            // Unlike most properties in this region, this one is stored under ClientOption rather
            // than Display.
            get { return GetUserSettingValue(ClientUserSettingCategory.ClientOption, ClientOptionSettings.ImageFilePath); }
            set { SetUserSettingValue(ClientUserSettingCategory.ClientOption, ClientOptionSettings.ImageFilePath, value); }
        }

        /// <summary>
        /// 啟動或關閉 FcRemote Viewer 之前，樹狀選單的顯示狀況
        /// </summary>
        public SystemViewerMode TreeViewMode
        {
            // The enum is saved as its integer value and cast back on read. For example, a stored
            // "2" becomes (SystemViewerMode)2. A stored integer that has no matching member still
            // casts without error.
            get { return (SystemViewerMode)SettingConverter.ToInt(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.TreeViewMode)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.TreeViewMode, (int)value); }
        }

        /// <summary>
        /// FcRemote Viewer啟動時是否自動啟動LPR圖形辨識功能。
        /// </summary>
        public bool UseLPRServerInLiveViewer
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseLPRServerInLiveViewer)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseLPRServerInLiveViewer, value); }
        }
        /// <summary>
        /// FcRemote Viewer啟動時是否自動啟動FRS image辨識功能。
        /// </summary>
        public bool UseFaceRecognitionServerInLiveViewer
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseFaceRecognitionServerInLiveViewer)); }
            set { SetUserSettingValue(ClientUserSettingCategory.Display, DisplaySettings.UseFaceRecognitionServerInLiveViewer, value); }
        }
        #endregion

        #region ============== SerialPort Settings API ==============
        /// <summary>
        /// The serial port settings go through GetAppSettingValue and SetAppSettingValue, which
        /// pass an extra null argument to the base methods that the user-setting helpers do not
        /// pass.
        /// </summary>
        public string Protocol
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.Protocol); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.Protocol, value); }
        }

        public string ProtocolSetting
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.ProtocolSetting); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.ProtocolSetting, value); }
        }

        /// <summary>
        /// 有沒有設定使用協定
        /// </summary>
        public bool HaveProtocol
        {
            get
            {
                string val = this.Protocol;
                // Gives false for a null, empty or "None" protocol; any other text counts as a
                // configured protocol.
                return (!string.IsNullOrEmpty(val) && val != "None");
            }
        }

        /// <summary>
        /// Returns false for null, empty or "None", and false for any exact member name of
        /// JoystickProtocolType. Every other string gives true. Enum.IsDefined matches names
        /// case-sensitively, so "none" in lower case, or a joystick name in a different case,
        /// returns true.
        /// </summary>
        public bool IsKSIProtocol(string protocol)
        {
            if (string.IsNullOrEmpty(protocol) || protocol == "None")
            {
                return false;
            }
            else
            {
                //只要不是JoyStick，其餘都是KSI
                //所以可以透過JoystickProtocolType來判斷結果。
                if (Enum.IsDefined(typeof(Common.Protocols.JoystickProtocol.JoystickProtocolType), protocol))
                {
                    return false;
                }
                else
                    return true;
            }
        }

        public string Comport
        {
            // Comport is stored under the PortNumber key of the SerialPort category.
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.PortNumber); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.PortNumber, value); }
        }

        public string DataBits
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.DataBits); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.DataBits, value); }
        }

        public string Parity
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.Parity); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.Parity, value); }
        }

        public string StopBits
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.StopBits); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.StopBits, value); }
        }

        public string BaudRate
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.BaudRate); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.BaudRate, value); }
        }

        public bool UseJoystick
        {
            // This is the only serial port setting parsed to bool; the other serial port settings
            // are returned as raw strings.
            get { return SettingConverter.ToBool(GetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.UseJoystick)); }
            set { SetAppSettingValue(ClientAppSettingCategory.SerialPort, SerialPortSettings.UseJoystick, value); }
        }

        #endregion

        #region =========== Get/Set Other Setting ============
        /// <summary>
        /// Enum.Parse turns the category's name back into its own value, and Convert.ToInt32 yields
        /// its underlying integer. A category whose value is 3 therefore passes 3, the setting's
        /// name and the category's name, in that order.
        /// </summary>
        public string GetUserSettingValue(Enum category, Enum setting)
        {
            return GetLocalSettingValue(
                Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())),
                setting.ToString(),
                category.ToString());
        }

        /// <summary>
        /// The value is passed on as an object, and the base method handles its conversion to a
        /// stored form. This is why the properties above can pass Color, bool and int directly.
        /// </summary>
        public void SetUserSettingValue(Enum category, Enum setting, Object value)
        {
            SetLocalSettingValue(
                Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())),
                setting.ToString(),
                category.ToString(),
                value
                );
        }

        /// <summary>
        /// Builds the same integer and name keys as GetUserSettingValue, but adds a trailing null
        /// argument. The base overload that takes it may resolve the value from a different scope.
        /// </summary>
        public string GetAppSettingValue(Enum category, Enum setting)
        {
            return GetLocalSettingValue(
                 Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())),
                 setting.ToString(),
                 category.ToString(),
                 null);
        }

        /// <summary>
        /// This is the write-side counterpart to GetAppSettingValue and passes the same trailing
        /// null, so values read and written this way use the same overload pair.
        /// </summary>
        public void SetAppSettingValue(Enum category, Enum setting, Object value)
        {
            SetLocalSettingValue(
                Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())),
                setting.ToString(),
                category.ToString(),
                value,
                null);
        }
        #endregion
        #region ==================Method==================
        /// <summary>
        /// Camera speeds are saved before base.Dispose. SaveDeviceSettings calls
        /// SetUserSettingValue and reads DataStore, so it must run while the base object is not yet
        /// disposed.
        /// </summary>
        public override void Dispose()
        {
            //儲存DeviceSetting
            this.SaveDeviceSettings();
            base.Dispose();
        }
        #endregion
    }
}
