namespace Teldalia.SharedResources {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    
    
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode()]
    public class SharedResources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal SharedResources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    ResourceManager temp = new ResourceManager("Teldalia.SharedResources.SharedResources", typeof(SharedResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap About_Top {
            get {
                object obj = ResourceManager.GetObject("About_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ActiveRecording {
            get {
                object obj = ResourceManager.GetObject("ActiveRecording", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Administrator {
            get {
                object obj = ResourceManager.GetObject("Administrator", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AdminTool {
            get {
                object obj = ResourceManager.GetObject("AdminTool", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap AdminToolSplashScreen_Bottom {
            get {
                object obj = ResourceManager.GetObject("AdminToolSplashScreen_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AdminToolSplashScreen_Top {
            get {
                object obj = ResourceManager.GetObject("AdminToolSplashScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Alarm {
            get {
                object obj = ResourceManager.GetObject("Alarm", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmDetail {
            get {
                object obj = ResourceManager.GetObject("AlarmDetail", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmFilter {
            get {
                object obj = ResourceManager.GetObject("AlarmFilter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmManager {
            get {
                object obj = ResourceManager.GetObject("AlarmManager", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_BackgroundImage {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_BackgroundImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_BackPlay_Disable {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_BackPlay_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_BackPlay_Down {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_BackPlay_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_BackPlay_Mask {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_BackPlay_Mask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_BackPlay_Normal {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_BackPlay_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_BackPlay_Over {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_BackPlay_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Next_Disable {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Next_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Next_Down {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Next_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Next_Mask {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Next_Mask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Next_Normal {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Next_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Next_Over {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Next_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Play_Disable {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Play_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Play_Down {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Play_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Play_Mask {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Play_Mask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Play_Normal {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Play_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Play_Over {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Play_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Previous_Disable {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Previous_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Previous_Down {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Previous_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Previous_Mask {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Previous_Mask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Previous_Normal {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Previous_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Previous_Over {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Previous_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Stop_Disable {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Stop_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Stop_Down {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Stop_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Stop_Mask {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Stop_Mask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Stop_Normal {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Stop_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayback_Stop_Over {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayback_Stop_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayerOptionButton_Click {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayerOptionButton_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayerOptionButton_Disable {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayerOptionButton_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayerOptionButton_Normal {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayerOptionButton_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmPlayerOptionButton_Over {
            get {
                object obj = ResourceManager.GetObject("AlarmPlayerOptionButton_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon AlarmRecognition {
            get {
                object obj = ResourceManager.GetObject("AlarmRecognition", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmResourceSetting {
            get {
                object obj = ResourceManager.GetObject("AlarmResourceSetting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmSearch {
            get {
                object obj = ResourceManager.GetObject("AlarmSearch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmStatistics {
            get {
                object obj = ResourceManager.GetObject("AlarmStatistics", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon AlarmStatus {
            get {
                object obj = ResourceManager.GetObject("AlarmStatus", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_DeviceConnected {
            get {
                object obj = ResourceManager.GetObject("AlarmType_DeviceConnected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_DeviceConnectFailed {
            get {
                object obj = ResourceManager.GetObject("AlarmType_DeviceConnectFailed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_FailNetworkDevice {
            get {
                object obj = ResourceManager.GetObject("AlarmType_FailNetworkDevice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_Guard {
            get {
                object obj = ResourceManager.GetObject("AlarmType_Guard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_Motion {
            get {
                object obj = ResourceManager.GetObject("AlarmType_Motion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_NetworkDeviceConnect {
            get {
                object obj = ResourceManager.GetObject("AlarmType_NetworkDeviceConnect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_None {
            get {
                object obj = ResourceManager.GetObject("AlarmType_None", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_PTZControlled {
            get {
                object obj = ResourceManager.GetObject("AlarmType_PTZControlled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_RelayOn {
            get {
                object obj = ResourceManager.GetObject("AlarmType_RelayOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_Sensor {
            get {
                object obj = ResourceManager.GetObject("AlarmType_Sensor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AlarmType_Videoloss {
            get {
                object obj = ResourceManager.GetObject("AlarmType_Videoloss", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ApplicationIcon {
            get {
                object obj = ResourceManager.GetObject("ApplicationIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ApplicationIcon_Click {
            get {
                object obj = ResourceManager.GetObject("ApplicationIcon_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ApplicationIcon_Hover {
            get {
                object obj = ResourceManager.GetObject("ApplicationIcon_Hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Assign {
            get {
                object obj = ResourceManager.GetObject("Assign", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Assign1 {
            get {
                object obj = ResourceManager.GetObject("Assign1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Attention {
            get {
                object obj = ResourceManager.GetObject("Attention", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Attention1 {
            get {
                object obj = ResourceManager.GetObject("Attention1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Audio {
            get {
                object obj = ResourceManager.GetObject("Audio", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Audio_Disable {
            get {
                object obj = ResourceManager.GetObject("Audio_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon BackupViewer {
            get {
                object obj = ResourceManager.GetObject("BackupViewer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Bar_back {
            get {
                object obj = ResourceManager.GetObject("Bar_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Bar_forward {
            get {
                object obj = ResourceManager.GetObject("Bar_forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon bookmark {
            get {
                object obj = ResourceManager.GetObject("bookmark", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon BookmarkGroup {
            get {
                object obj = ResourceManager.GetObject("BookmarkGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Bookmarks {
            get {
                object obj = ResourceManager.GetObject("Bookmarks", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Camera {
            get {
                object obj = ResourceManager.GetObject("Camera", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Camera_Connecting {
            get {
                object obj = ResourceManager.GetObject("Camera_Connecting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Camera_Disable {
            get {
                object obj = ResourceManager.GetObject("Camera_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Camera_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Camera_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Camera_Problem {
            get {
                object obj = ResourceManager.GetObject("Camera_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Camera_StateOK {
            get {
                object obj = ResourceManager.GetObject("Camera_StateOK", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CameraFinder {
            get {
                object obj = ResourceManager.GetObject("CameraFinder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CameraGroup {
            get {
                object obj = ResourceManager.GetObject("CameraGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CameraGroupGroup {
            get {
                object obj = ResourceManager.GetObject("CameraGroupGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CameraHide {
            get {
                object obj = ResourceManager.GetObject("CameraHide", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CancelDownload {
            get {
                object obj = ResourceManager.GetObject("CancelDownload", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CloseAllCamera {
            get {
                object obj = ResourceManager.GetObject("CloseAllCamera", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon CloseWindow {
            get {
                object obj = ResourceManager.GetObject("CloseWindow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Command {
            get {
                object obj = ResourceManager.GetObject("Command", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Config_Top {
            get {
                object obj = ResourceManager.GetObject("Config_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Config_Top_Extend {
            get {
                object obj = ResourceManager.GetObject("Config_Top_Extend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon ConfigManager {
            get {
                object obj = ResourceManager.GetObject("ConfigManager", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap ConfigManagerSplashScreen_Bottom {
            get {
                object obj = ResourceManager.GetObject("ConfigManagerSplashScreen_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ConfigManagerSplashScreen_Top {
            get {
                object obj = ResourceManager.GetObject("ConfigManagerSplashScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ConnectionLost {
            get {
                return ResourceManager.GetString("ConnectionLost", resourceCulture);
            }
        }

        public static string ConnectionRestored {
            get {
                return ResourceManager.GetString("ConnectionRestored", resourceCulture);
            }
        }

        public static System.Drawing.Icon CopyRecordingSchedule {
            get {
                object obj = ResourceManager.GetObject("CopyRecordingSchedule", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string CurrentUser {
            get {
                return ResourceManager.GetString("CurrentUser", resourceCulture);
            }
        }

        public static string DBConnectionLostWithBRANELOR {
            get {
                return ResourceManager.GetString("DBConnectionLostWithBRANELOR", resourceCulture);
            }
        }

        public static string DBConnectionRestoredWithBRANELOR {
            get {
                return ResourceManager.GetString("DBConnectionRestoredWithBRANELOR", resourceCulture);
            }
        }

        public static System.Drawing.Icon DefaultStream {
            get {
                object obj = ResourceManager.GetObject("DefaultStream", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DeviceModel {
            get {
                object obj = ResourceManager.GetObject("DeviceModel", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_CameraMenuBase {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_CameraMenuBase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_CameraMenuEnd {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_CameraMenuEnd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_PageButton {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_PageButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_PageButton_Click {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_PageButton_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_PageButton_Over {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_PageButton_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_RecognitionTile {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_RecognitionTile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_ResizeDrag_Normal {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_ResizeDrag_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_ResizeDrag_Over {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_ResizeDrag_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_ResizeReset_Click {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_ResizeReset_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_ResizeReset_Disabled {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_ResizeReset_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_ResizeReset_Normal {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_ResizeReset_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_ResizeReset_Over {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_ResizeReset_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_TaskPopupAlarm {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_TaskPopupAlarm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayControl_TileBackground {
            get {
                object obj = ResourceManager.GetObject("DisplayControl_TileBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon DisplayOSD {
            get {
                object obj = ResourceManager.GetObject("DisplayOSD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DisplaySetting {
            get {
                object obj = ResourceManager.GetObject("DisplaySetting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DistanceMeasurement {
            get {
                object obj = ResourceManager.GetObject("DistanceMeasurement", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Download {
            get {
                object obj = ResourceManager.GetObject("Download", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_AllSelect {
            get {
                object obj = ResourceManager.GetObject("DrawTool_AllSelect", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_Ellipse {
            get {
                object obj = ResourceManager.GetObject("DrawTool_Ellipse", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_Erase {
            get {
                object obj = ResourceManager.GetObject("DrawTool_Erase", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_EraseAll {
            get {
                object obj = ResourceManager.GetObject("DrawTool_EraseAll", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_Polygon {
            get {
                object obj = ResourceManager.GetObject("DrawTool_Polygon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_Rectangle {
            get {
                object obj = ResourceManager.GetObject("DrawTool_Rectangle", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap DrawTool_Select {
            get {
                object obj = ResourceManager.GetObject("DrawTool_Select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon DrawTool_Select1 {
            get {
                object obj = ResourceManager.GetObject("DrawTool_Select1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DVR {
            get {
                object obj = ResourceManager.GetObject("DVR", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DVR_Connecting {
            get {
                object obj = ResourceManager.GetObject("DVR_Connecting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DVR_Disable {
            get {
                object obj = ResourceManager.GetObject("DVR_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DVR_Disconnected {
            get {
                object obj = ResourceManager.GetObject("DVR_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DVR_Problem {
            get {
                object obj = ResourceManager.GetObject("DVR_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon DVRSearch {
            get {
                object obj = ResourceManager.GetObject("DVRSearch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Edit1 {
            get {
                object obj = ResourceManager.GetObject("Edit1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon EditMarker {
            get {
                object obj = ResourceManager.GetObject("EditMarker", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Encoder {
            get {
                object obj = ResourceManager.GetObject("Encoder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Encoder_Connecting {
            get {
                object obj = ResourceManager.GetObject("Encoder_Connecting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Encoder_Disable {
            get {
                object obj = ResourceManager.GetObject("Encoder_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Encoder_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Encoder_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Encoder_Problem {
            get {
                object obj = ResourceManager.GetObject("Encoder_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Calendar_Disabled {
            get {
                object obj = ResourceManager.GetObject("Etc_Calendar_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Calendar_Down {
            get {
                object obj = ResourceManager.GetObject("Etc_Calendar_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Calendar_Normal {
            get {
                object obj = ResourceManager.GetObject("Etc_Calendar_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Calendar_Over {
            get {
                object obj = ResourceManager.GetObject("Etc_Calendar_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Check {
            get {
                object obj = ResourceManager.GetObject("Etc_Check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Clear_Down {
            get {
                object obj = ResourceManager.GetObject("Etc_Clear_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Clear_Normal {
            get {
                object obj = ResourceManager.GetObject("Etc_Clear_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Clock_Disabled {
            get {
                object obj = ResourceManager.GetObject("Etc_Clock_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Clock_Down {
            get {
                object obj = ResourceManager.GetObject("Etc_Clock_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Clock_Normal {
            get {
                object obj = ResourceManager.GetObject("Etc_Clock_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Clock_Over {
            get {
                object obj = ResourceManager.GetObject("Etc_Clock_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_CloseWindow {
            get {
                object obj = ResourceManager.GetObject("Etc_CloseWindow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_CriticalView {
            get {
                object obj = ResourceManager.GetObject("Etc_CriticalView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_DownArrow {
            get {
                object obj = ResourceManager.GetObject("Etc_DownArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Error {
            get {
                object obj = ResourceManager.GetObject("Etc_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_ExpandDown {
            get {
                object obj = ResourceManager.GetObject("Etc_ExpandDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_ExpandUp {
            get {
                object obj = ResourceManager.GetObject("Etc_ExpandUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Filter {
            get {
                object obj = ResourceManager.GetObject("Etc_Filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Information {
            get {
                object obj = ResourceManager.GetObject("Etc_Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Left {
            get {
                object obj = ResourceManager.GetObject("Etc_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Moon {
            get {
                object obj = ResourceManager.GetObject("Etc_Moon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Question {
            get {
                object obj = ResourceManager.GetObject("Etc_Question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Right {
            get {
                object obj = ResourceManager.GetObject("Etc_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_ScheduleTimer {
            get {
                object obj = ResourceManager.GetObject("Etc_ScheduleTimer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Sun {
            get {
                object obj = ResourceManager.GetObject("Etc_Sun", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Tip {
            get {
                object obj = ResourceManager.GetObject("Etc_Tip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Undock {
            get {
                object obj = ResourceManager.GetObject("Etc_Undock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_UpArrow {
            get {
                object obj = ResourceManager.GetObject("Etc_UpArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Etc_Warning {
            get {
                object obj = ResourceManager.GetObject("Etc_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon EventSetting {
            get {
                object obj = ResourceManager.GetObject("EventSetting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string ExpiredTrialLicense {
            get {
                return ResourceManager.GetString("ExpiredTrialLicense", resourceCulture);
            }
        }

        public static System.Drawing.Icon ExportImage {
            get {
                object obj = ResourceManager.GetObject("ExportImage", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ExportMonitor {
            get {
                object obj = ResourceManager.GetObject("ExportMonitor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ExportSetting {
            get {
                object obj = ResourceManager.GetObject("ExportSetting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ExportVideo {
            get {
                object obj = ResourceManager.GetObject("ExportVideo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap FaceRecognition {
            get {
                object obj = ResourceManager.GetObject("FaceRecognition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon FaceRecognition1 {
            get {
                object obj = ResourceManager.GetObject("FaceRecognition1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon FailoverSearch {
            get {
                object obj = ResourceManager.GetObject("FailoverSearch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Failure {
            get {
                object obj = ResourceManager.GetObject("Failure", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Fingerprint {
            get {
                object obj = ResourceManager.GetObject("Fingerprint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Fingerprint1 {
            get {
                object obj = ResourceManager.GetObject("Fingerprint1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon FixedDrive {
            get {
                object obj = ResourceManager.GetObject("FixedDrive", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon FixedLayout {
            get {
                object obj = ResourceManager.GetObject("FixedLayout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Folder {
            get {
                object obj = ResourceManager.GetObject("Folder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon FullScreen {
            get {
                object obj = ResourceManager.GetObject("FullScreen", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon FullScreenClose {
            get {
                object obj = ResourceManager.GetObject("FullScreenClose", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap GenerateReport_Normal {
            get {
                object obj = ResourceManager.GetObject("GenerateReport_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GenerateReport_over {
            get {
                object obj = ResourceManager.GetObject("GenerateReport_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_CCTV {
            get {
                object obj = ResourceManager.GetObject("gis_CCTV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Children_Protection {
            get {
                object obj = ResourceManager.GetObject("gis_Children_Protection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Disaster {
            get {
                object obj = ResourceManager.GetObject("gis_Disaster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Build {
            get {
                object obj = ResourceManager.GetObject("gis_F_Build", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Fire_Station {
            get {
                object obj = ResourceManager.GetObject("gis_F_Fire_Station", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Government_Office {
            get {
                object obj = ResourceManager.GetObject("gis_F_Government_Office", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Hospital {
            get {
                object obj = ResourceManager.GetObject("gis_F_Hospital", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Local_Police_Station {
            get {
                object obj = ResourceManager.GetObject("gis_F_Local_Police_Station", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Military {
            get {
                object obj = ResourceManager.GetObject("gis_F_Military", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_Polic_Station {
            get {
                object obj = ResourceManager.GetObject("gis_F_Polic_Station", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_F_School {
            get {
                object obj = ResourceManager.GetObject("gis_F_School", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Fire {
            get {
                object obj = ResourceManager.GetObject("gis_Fire", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Forest_Fire {
            get {
                object obj = ResourceManager.GetObject("gis_Forest_Fire", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Load {
            get {
                object obj = ResourceManager.GetObject("gis_Load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Multi_Purpose {
            get {
                object obj = ResourceManager.GetObject("gis_Multi_Purpose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_None {
            get {
                object obj = ResourceManager.GetObject("gis_None", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_NoneFacility {
            get {
                object obj = ResourceManager.GetObject("gis_NoneFacility", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Park {
            get {
                object obj = ResourceManager.GetObject("gis_Park", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Recognition {
            get {
                object obj = ResourceManager.GetObject("gis_Recognition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Tracking {
            get {
                object obj = ResourceManager.GetObject("gis_Tracking", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Unknown {
            get {
                object obj = ResourceManager.GetObject("gis_Unknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap gis_Waste {
            get {
                object obj = ResourceManager.GetObject("gis_Waste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon GISClient {
            get {
                object obj = ResourceManager.GetObject("GISClient", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap GISClientSplashScreen_Bottom {
            get {
                object obj = ResourceManager.GetObject("GISClientSplashScreen_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GISClientSplashScreen_Top {
            get {
                object obj = ResourceManager.GetObject("GISClientSplashScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GISExport {
            get {
                object obj = ResourceManager.GetObject("GISExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon GISHome {
            get {
                object obj = ResourceManager.GetObject("GISHome", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap GISImport {
            get {
                object obj = ResourceManager.GetObject("GISImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GISMapSplahScreen_Bottom {
            get {
                object obj = ResourceManager.GetObject("GISMapSplahScreen_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GISMapSplahScreen_Top {
            get {
                object obj = ResourceManager.GetObject("GISMapSplahScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap HeaderBackgroundImage {
            get {
                object obj = ResourceManager.GetObject("HeaderBackgroundImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon HideToolBar {
            get {
                object obj = ResourceManager.GetObject("HideToolBar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Host {
            get {
                object obj = ResourceManager.GetObject("Host", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Host_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Host_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Hosts {
            get {
                object obj = ResourceManager.GetObject("Hosts", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Hosts_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Hosts_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Hot_Spot {
            get {
                object obj = ResourceManager.GetObject("Hot_Spot", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Left {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Left_Disabled {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Left_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Left_Over {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Left_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Right {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Right_Disabled {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Right_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Right_Over {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Right_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Small_Button {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Small_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Small_Button_Active {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Small_Button_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Small_Button_Active_Over {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Small_Button_Active_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageButtonSlider_Small_Button_Over {
            get {
                object obj = ResourceManager.GetObject("ImageButtonSlider_Small_Button_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Information_Clicked {
            get {
                object obj = ResourceManager.GetObject("Information_Clicked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Information_Normal {
            get {
                object obj = ResourceManager.GetObject("Information_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Information_Over {
            get {
                object obj = ResourceManager.GetObject("Information_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon IntegratedControl {
            get {
                object obj = ResourceManager.GetObject("IntegratedControl", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon InteropServer {
            get {
                object obj = ResourceManager.GetObject("InteropServer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon InteropServer_Disable {
            get {
                object obj = ResourceManager.GetObject("InteropServer_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon InteropServer_Disconnected {
            get {
                object obj = ResourceManager.GetObject("InteropServer_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon InteropServer_Problem {
            get {
                object obj = ResourceManager.GetObject("InteropServer_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Keyboard {
            get {
                object obj = ResourceManager.GetObject("Keyboard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon KeyGeneration {
            get {
                object obj = ResourceManager.GetObject("KeyGeneration", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutA {
            get {
                object obj = ResourceManager.GetObject("LayoutA", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv1 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv10 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv10", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv12 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv12", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv13 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv13", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv16 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv25 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv25", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv36 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv36", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv4 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv4", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv49 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv49", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv6 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv6", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv64 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv7 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv7", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv8 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv8", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutDiv9 {
            get {
                object obj = ResourceManager.GetObject("LayoutDiv9", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LayoutSave {
            get {
                object obj = ResourceManager.GetObject("LayoutSave", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon License {
            get {
                object obj = ResourceManager.GetObject("License", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static string LicenseRestriction {
            get {
                return ResourceManager.GetString("LicenseRestriction", resourceCulture);
            }
        }

        public static System.Drawing.Icon Live {
            get {
                object obj = ResourceManager.GetObject("Live", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Live_AlarmPlayback_BackgroundImage {
            get {
                object obj = ResourceManager.GetObject("Live_AlarmPlayback_BackgroundImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Live_AlarmPlayback_BackgroundImage1 {
            get {
                object obj = ResourceManager.GetObject("Live_AlarmPlayback_BackgroundImage1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_back {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_back_click {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_back_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_back_disabled {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_back_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_back_over {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_back_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_play {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_play_click {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_play_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_play_disabled {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_play_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_play_over {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_play_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_back {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_back_click {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_back_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_back_disabled {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_back_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_back_over {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_back_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_forward {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_forward_click {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_forward_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_forward_disabled {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_forward_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_step_forward_over {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_step_forward_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_stop {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_stop_click {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_stop_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_stop_disabled {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_stop_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LiveAlarmPlayback_stop_over {
            get {
                object obj = ResourceManager.GetObject("LiveAlarmPlayback_stop_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon LiveSearch {
            get {
                object obj = ResourceManager.GetObject("LiveSearch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Location {
            get {
                object obj = ResourceManager.GetObject("Location", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LocationGroup {
            get {
                object obj = ResourceManager.GetObject("LocationGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon LockTiles {
            get {
                object obj = ResourceManager.GetObject("LockTiles", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Login_Top {
            get {
                object obj = ResourceManager.GetObject("Login_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon LogOff {
            get {
                object obj = ResourceManager.GetObject("LogOff", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mail {
            get {
                object obj = ResourceManager.GetObject("Mail", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon MailSetting {
            get {
                object obj = ResourceManager.GetObject("MailSetting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Manufacturer {
            get {
                object obj = ResourceManager.GetObject("Manufacturer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Map {
            get {
                object obj = ResourceManager.GetObject("Map", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_AlarmCamera {
            get {
                object obj = ResourceManager.GetObject("Map_AlarmCamera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Audio {
            get {
                object obj = ResourceManager.GetObject("Map_Audio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_AudioBlue {
            get {
                object obj = ResourceManager.GetObject("Map_AudioBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_AudioRed {
            get {
                object obj = ResourceManager.GetObject("Map_AudioRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Camera {
            get {
                object obj = ResourceManager.GetObject("Map_Camera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Camera_down {
            get {
                object obj = ResourceManager.GetObject("Map_Camera_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Camera_left {
            get {
                object obj = ResourceManager.GetObject("Map_Camera_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Camera_right {
            get {
                object obj = ResourceManager.GetObject("Map_Camera_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Camera_up {
            get {
                object obj = ResourceManager.GetObject("Map_Camera_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraBlue {
            get {
                object obj = ResourceManager.GetObject("Map_CameraBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraBlue_left {
            get {
                object obj = ResourceManager.GetObject("Map_CameraBlue_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraBlue_right {
            get {
                object obj = ResourceManager.GetObject("Map_CameraBlue_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraBlue_up {
            get {
                object obj = ResourceManager.GetObject("Map_CameraBlue_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraRed {
            get {
                object obj = ResourceManager.GetObject("Map_CameraRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraRed_left {
            get {
                object obj = ResourceManager.GetObject("Map_CameraRed_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraRed_right {
            get {
                object obj = ResourceManager.GetObject("Map_CameraRed_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_CameraRed_up {
            get {
                object obj = ResourceManager.GetObject("Map_CameraRed_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Lock {
            get {
                object obj = ResourceManager.GetObject("Map_Lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Maplink {
            get {
                object obj = ResourceManager.GetObject("Map_Maplink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Relay {
            get {
                object obj = ResourceManager.GetObject("Map_Relay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Relay_down {
            get {
                object obj = ResourceManager.GetObject("Map_Relay_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Relay_left {
            get {
                object obj = ResourceManager.GetObject("Map_Relay_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Relay_right {
            get {
                object obj = ResourceManager.GetObject("Map_Relay_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Relay_up {
            get {
                object obj = ResourceManager.GetObject("Map_Relay_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayBlue {
            get {
                object obj = ResourceManager.GetObject("Map_RelayBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayBlue_down {
            get {
                object obj = ResourceManager.GetObject("Map_RelayBlue_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayBlue_left {
            get {
                object obj = ResourceManager.GetObject("Map_RelayBlue_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayBlue_right {
            get {
                object obj = ResourceManager.GetObject("Map_RelayBlue_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayBlue_up {
            get {
                object obj = ResourceManager.GetObject("Map_RelayBlue_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayRed {
            get {
                object obj = ResourceManager.GetObject("Map_RelayRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayRed_down {
            get {
                object obj = ResourceManager.GetObject("Map_RelayRed_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayRed_left {
            get {
                object obj = ResourceManager.GetObject("Map_RelayRed_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayRed_right {
            get {
                object obj = ResourceManager.GetObject("Map_RelayRed_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_RelayRed_up {
            get {
                object obj = ResourceManager.GetObject("Map_RelayRed_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_Sensor {
            get {
                object obj = ResourceManager.GetObject("Map_Sensor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_SensorBlue {
            get {
                object obj = ResourceManager.GetObject("Map_SensorBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_SensorRed {
            get {
                object obj = ResourceManager.GetObject("Map_SensorRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Map_VideoServer {
            get {
                object obj = ResourceManager.GetObject("Map_VideoServer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Map2D {
            get {
                object obj = ResourceManager.GetObject("Map2D", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Map3D {
            get {
                object obj = ResourceManager.GetObject("Map3D", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mapfolder {
            get {
                object obj = ResourceManager.GetObject("Mapfolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mapgroups {
            get {
                object obj = ResourceManager.GetObject("Mapgroups", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon MapNameSearch {
            get {
                object obj = ResourceManager.GetObject("MapNameSearch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon MapViewer {
            get {
                object obj = ResourceManager.GetObject("MapViewer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Marker {
            get {
                object obj = ResourceManager.GetObject("Marker", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Media_Control_Server {
            get {
                object obj = ResourceManager.GetObject("Media_Control_Server", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Media_Control_Server_Disable {
            get {
                object obj = ResourceManager.GetObject("Media_Control_Server_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Media_Control_Server_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Media_Control_Server_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Media_Control_Server_Problem {
            get {
                object obj = ResourceManager.GetObject("Media_Control_Server_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Metadata {
            get {
                object obj = ResourceManager.GetObject("Metadata", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Microphone {
            get {
                object obj = ResourceManager.GetObject("Microphone", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Microphone_Disable {
            get {
                object obj = ResourceManager.GetObject("Microphone_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Microphone_Disabled_icon {
            get {
                object obj = ResourceManager.GetObject("Microphone_Disabled_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Microphone_Hot_icon {
            get {
                object obj = ResourceManager.GetObject("Microphone_Hot_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Microphone_Normal_Red_icon {
            get {
                object obj = ResourceManager.GetObject("Microphone_Normal_Red_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Microphone_Pressed_icon {
            get {
                object obj = ResourceManager.GetObject("Microphone_Pressed_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Mobile {
            get {
                object obj = ResourceManager.GetObject("Mobile", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mobile_Disable {
            get {
                object obj = ResourceManager.GetObject("Mobile_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mobile_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Mobile_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mobile_Problem {
            get {
                object obj = ResourceManager.GetObject("Mobile_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Mobile_StateOK {
            get {
                object obj = ResourceManager.GetObject("Mobile_StateOK", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon MoveChannel {
            get {
                object obj = ResourceManager.GetObject("MoveChannel", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon MoveClick {
            get {
                object obj = ResourceManager.GetObject("MoveClick", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon NetworkDrive {
            get {
                object obj = ResourceManager.GetObject("NetworkDrive", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon NewFolder {
            get {
                object obj = ResourceManager.GetObject("NewFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon NewWindow {
            get {
                object obj = ResourceManager.GetObject("NewWindow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap OpenAlarm_Normal {
            get {
                object obj = ResourceManager.GetObject("OpenAlarm_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap OpenAlarm_Over {
            get {
                object obj = ResourceManager.GetObject("OpenAlarm_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon OpenFolder {
            get {
                object obj = ResourceManager.GetObject("OpenFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Option_Alarm_icon {
            get {
                object obj = ResourceManager.GetObject("Option_Alarm_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Option_Display_icon {
            get {
                object obj = ResourceManager.GetObject("Option_Display_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Option_joystick_icon {
            get {
                object obj = ResourceManager.GetObject("Option_joystick_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Option_User_icon {
            get {
                object obj = ResourceManager.GetObject("Option_User_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Pause {
            get {
                object obj = ResourceManager.GetObject("Pause", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Pencil {
            get {
                object obj = ResourceManager.GetObject("Pencil", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Permissions {
            get {
                object obj = ResourceManager.GetObject("Permissions", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Planimetry {
            get {
                object obj = ResourceManager.GetObject("Planimetry", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Play {
            get {
                object obj = ResourceManager.GetObject("Play", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Playback {
            get {
                object obj = ResourceManager.GetObject("Playback", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Police {
            get {
                object obj = ResourceManager.GetObject("Police", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_10m_Down {
            get {
                object obj = ResourceManager.GetObject("Preview_10m_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_10m_Normal {
            get {
                object obj = ResourceManager.GetObject("Preview_10m_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_10m_Over {
            get {
                object obj = ResourceManager.GetObject("Preview_10m_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1h_Down {
            get {
                object obj = ResourceManager.GetObject("Preview_1h_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1h_Normal {
            get {
                object obj = ResourceManager.GetObject("Preview_1h_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1h_Over {
            get {
                object obj = ResourceManager.GetObject("Preview_1h_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1m_Down {
            get {
                object obj = ResourceManager.GetObject("Preview_1m_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1m_Normal {
            get {
                object obj = ResourceManager.GetObject("Preview_1m_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1m_Over {
            get {
                object obj = ResourceManager.GetObject("Preview_1m_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1s_Down {
            get {
                object obj = ResourceManager.GetObject("Preview_1s_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1s_Normal {
            get {
                object obj = ResourceManager.GetObject("Preview_1s_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_1s_Over {
            get {
                object obj = ResourceManager.GetObject("Preview_1s_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_24h_Down {
            get {
                object obj = ResourceManager.GetObject("Preview_24h_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_24h_Normal {
            get {
                object obj = ResourceManager.GetObject("Preview_24h_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Preview_24h_Over {
            get {
                object obj = ResourceManager.GetObject("Preview_24h_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap ProductLogo {
            get {
                object obj = ResourceManager.GetObject("ProductLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Proximity {
            get {
                object obj = ResourceManager.GetObject("Proximity", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Proximity1 {
            get {
                object obj = ResourceManager.GetObject("Proximity1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap proximityCamera_Normal {
            get {
                object obj = ResourceManager.GetObject("proximityCamera_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap proximityCamera_Over {
            get {
                object obj = ResourceManager.GetObject("proximityCamera_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon PTZ {
            get {
                object obj = ResourceManager.GetObject("PTZ", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Brushed_metal {
            get {
                object obj = ResourceManager.GetObject("PTZ_Brushed_metal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Brushed_Metal_border {
            get {
                object obj = ResourceManager.GetObject("PTZ_Brushed_Metal_border", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Dial {
            get {
                object obj = ResourceManager.GetObject("PTZ_Dial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Dial_Mask {
            get {
                object obj = ResourceManager.GetObject("PTZ_Dial_Mask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Focus_In {
            get {
                object obj = ResourceManager.GetObject("PTZ_Focus_In", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Focus_In_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Focus_In_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Focus_Out {
            get {
                object obj = ResourceManager.GetObject("PTZ_Focus_Out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Focus_Out_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Focus_Out_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Iris_In {
            get {
                object obj = ResourceManager.GetObject("PTZ_Iris_In", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Iris_In_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Iris_In_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Iris_Out {
            get {
                object obj = ResourceManager.GetObject("PTZ_Iris_Out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Iris_Out_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Iris_Out_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Joystick {
            get {
                object obj = ResourceManager.GetObject("PTZ_Joystick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Joystick_Disable {
            get {
                object obj = ResourceManager.GetObject("PTZ_Joystick_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Lock {
            get {
                object obj = ResourceManager.GetObject("PTZ_Lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Lock_Disable {
            get {
                object obj = ResourceManager.GetObject("PTZ_Lock_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Lock_down {
            get {
                object obj = ResourceManager.GetObject("PTZ_Lock_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Lock_over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Lock_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Long_Button {
            get {
                object obj = ResourceManager.GetObject("PTZ_Long_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Long_Button_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Long_Button_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Lower {
            get {
                object obj = ResourceManager.GetObject("PTZ_Lower", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Main {
            get {
                object obj = ResourceManager.GetObject("PTZ_Main", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_ManuButton_Click {
            get {
                object obj = ResourceManager.GetObject("PTZ_ManuButton_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_ManuButton_Disable {
            get {
                object obj = ResourceManager.GetObject("PTZ_ManuButton_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_ManuButton_Normal {
            get {
                object obj = ResourceManager.GetObject("PTZ_ManuButton_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_ManuButton_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_ManuButton_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Metal_square {
            get {
                object obj = ResourceManager.GetObject("PTZ_Metal_square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Side_Filler {
            get {
                object obj = ResourceManager.GetObject("PTZ_Side_Filler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Zoom_In {
            get {
                object obj = ResourceManager.GetObject("PTZ_Zoom_In", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Zoom_In_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Zoom_In_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Zoom_Out {
            get {
                object obj = ResourceManager.GetObject("PTZ_Zoom_Out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PTZ_Zoom_Out_Over {
            get {
                object obj = ResourceManager.GetObject("PTZ_Zoom_Out_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon PTZCamera {
            get {
                object obj = ResourceManager.GetObject("PTZCamera", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon PTZCamera_Connecting {
            get {
                object obj = ResourceManager.GetObject("PTZCamera_Connecting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon PTZCamera_Disable {
            get {
                object obj = ResourceManager.GetObject("PTZCamera_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon PTZCamera_Disconnected {
            get {
                object obj = ResourceManager.GetObject("PTZCamera_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon PTZCamera_Problem {
            get {
                object obj = ResourceManager.GetObject("PTZCamera_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon PTZCamera_StateOK {
            get {
                object obj = ResourceManager.GetObject("PTZCamera_StateOK", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Radar {
            get {
                object obj = ResourceManager.GetObject("Radar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Radar_SpeedCar {
            get {
                object obj = ResourceManager.GetObject("Radar_SpeedCar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Radar_SpeedRuning {
            get {
                object obj = ResourceManager.GetObject("Radar_SpeedRuning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Radar_SpeedSlow {
            get {
                object obj = ResourceManager.GetObject("Radar_SpeedSlow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Radar_SpeedWorking {
            get {
                object obj = ResourceManager.GetObject("Radar_SpeedWorking", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Radar_SpeedWorkingFast {
            get {
                object obj = ResourceManager.GetObject("Radar_SpeedWorkingFast", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RadarData_Search {
            get {
                object obj = ResourceManager.GetObject("RadarData_Search", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RadarSpeed {
            get {
                object obj = ResourceManager.GetObject("RadarSpeed", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RadarTracking {
            get {
                object obj = ResourceManager.GetObject("RadarTracking", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Recognition {
            get {
                object obj = ResourceManager.GetObject("Recognition", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Recognition_dim {
            get {
                object obj = ResourceManager.GetObject("Recognition_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Recognition_normal {
            get {
                object obj = ResourceManager.GetObject("Recognition_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Recognition_over {
            get {
                object obj = ResourceManager.GetObject("Recognition_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Recognition_PTZ {
            get {
                object obj = ResourceManager.GetObject("Recognition_PTZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Recognition_push {
            get {
                object obj = ResourceManager.GetObject("Recognition_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionAdminToolSplashScreen_Top {
            get {
                object obj = ResourceManager.GetObject("RecognitionAdminToolSplashScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon RecognitionAssign {
            get {
                object obj = ResourceManager.GetObject("RecognitionAssign", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionAuto_dim {
            get {
                object obj = ResourceManager.GetObject("RecognitionAuto_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionAuto_normal {
            get {
                object obj = ResourceManager.GetObject("RecognitionAuto_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionAuto_over {
            get {
                object obj = ResourceManager.GetObject("RecognitionAuto_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionAuto_push {
            get {
                object obj = ResourceManager.GetObject("RecognitionAuto_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionCapture_dim {
            get {
                object obj = ResourceManager.GetObject("RecognitionCapture_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionCapture_normal {
            get {
                object obj = ResourceManager.GetObject("RecognitionCapture_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionCapture_over {
            get {
                object obj = ResourceManager.GetObject("RecognitionCapture_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionCapture_push {
            get {
                object obj = ResourceManager.GetObject("RecognitionCapture_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionManual__dim {
            get {
                object obj = ResourceManager.GetObject("RecognitionManual__dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionManual_normal {
            get {
                object obj = ResourceManager.GetObject("RecognitionManual_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionManual_over {
            get {
                object obj = ResourceManager.GetObject("RecognitionManual_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionManual_push {
            get {
                object obj = ResourceManager.GetObject("RecognitionManual_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon RecognitionSavedFiles {
            get {
                object obj = ResourceManager.GetObject("RecognitionSavedFiles", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RecognitionSearch {
            get {
                object obj = ResourceManager.GetObject("RecognitionSearch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionSemi_dim {
            get {
                object obj = ResourceManager.GetObject("RecognitionSemi_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionSemi_normal {
            get {
                object obj = ResourceManager.GetObject("RecognitionSemi_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionSemi_over {
            get {
                object obj = ResourceManager.GetObject("RecognitionSemi_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitionSemi_push {
            get {
                object obj = ResourceManager.GetObject("RecognitionSemi_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitoinTour_dim {
            get {
                object obj = ResourceManager.GetObject("RecognitoinTour_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitoinTour_normal {
            get {
                object obj = ResourceManager.GetObject("RecognitoinTour_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitoinTour_over {
            get {
                object obj = ResourceManager.GetObject("RecognitoinTour_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RecognitoinTour_push {
            get {
                object obj = ResourceManager.GetObject("RecognitoinTour_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Recording {
            get {
                object obj = ResourceManager.GetObject("Recording", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Relay {
            get {
                object obj = ResourceManager.GetObject("Relay", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Relay_Disable {
            get {
                object obj = ResourceManager.GetObject("Relay_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Relay_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Relay_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Relay_Problem {
            get {
                object obj = ResourceManager.GetObject("Relay_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Relay1 {
            get {
                object obj = ResourceManager.GetObject("Relay1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon RelayDisabled {
            get {
                object obj = ResourceManager.GetObject("RelayDisabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap RelayDisabled1 {
            get {
                object obj = ResourceManager.GetObject("RelayDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon RelayOn {
            get {
                object obj = ResourceManager.GetObject("RelayOn", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Relayon1 {
            get {
                object obj = ResourceManager.GetObject("Relayon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Remote_Setup {
            get {
                object obj = ResourceManager.GetObject("Remote_Setup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RemoteClient {
            get {
                object obj = ResourceManager.GetObject("RemoteClient", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap RemoteClientSplashScreen_Bottom {
            get {
                object obj = ResourceManager.GetObject("RemoteClientSplashScreen_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RemoteClientSplashScreen_Top {
            get {
                object obj = ResourceManager.GetObject("RemoteClientSplashScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon RemoteControl {
            get {
                object obj = ResourceManager.GetObject("RemoteControl", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RemoteControlIgnore {
            get {
                object obj = ResourceManager.GetObject("RemoteControlIgnore", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RemovableDrive {
            get {
                object obj = ResourceManager.GetObject("RemovableDrive", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Remove {
            get {
                object obj = ResourceManager.GetObject("Remove", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RemoveAll {
            get {
                object obj = ResourceManager.GetObject("RemoveAll", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon RemoveFolder {
            get {
                object obj = ResourceManager.GetObject("RemoveFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ReservationRadar {
            get {
                object obj = ResourceManager.GetObject("ReservationRadar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ReservationRadarSetting {
            get {
                object obj = ResourceManager.GetObject("ReservationRadarSetting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Reset_Down {
            get {
                object obj = ResourceManager.GetObject("Reset_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Reset_Normal {
            get {
                object obj = ResourceManager.GetObject("Reset_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Reset_Over {
            get {
                object obj = ResourceManager.GetObject("Reset_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Restart {
            get {
                object obj = ResourceManager.GetObject("Restart", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SaveAlarm {
            get {
                object obj = ResourceManager.GetObject("SaveAlarm", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Schedule {
            get {
                object obj = ResourceManager.GetObject("Schedule", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Search_Motion {
            get {
                object obj = ResourceManager.GetObject("Search_Motion", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Motion_Disabled {
            get {
                object obj = ResourceManager.GetObject("Search_Motion_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Motion_Down {
            get {
                object obj = ResourceManager.GetObject("Search_Motion_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Motion_Normal {
            get {
                object obj = ResourceManager.GetObject("Search_Motion_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Motion_Over {
            get {
                object obj = ResourceManager.GetObject("Search_Motion_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Playback_Background_Left {
            get {
                object obj = ResourceManager.GetObject("Search_Playback_Background_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Playback_Background_Middle {
            get {
                object obj = ResourceManager.GetObject("Search_Playback_Background_Middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Playback_Background_Right {
            get {
                object obj = ResourceManager.GetObject("Search_Playback_Background_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Search_Preview {
            get {
                object obj = ResourceManager.GetObject("Search_Preview", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Preview_Disabled {
            get {
                object obj = ResourceManager.GetObject("Search_Preview_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Preview_Down {
            get {
                object obj = ResourceManager.GetObject("Search_Preview_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Preview_Normal {
            get {
                object obj = ResourceManager.GetObject("Search_Preview_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Preview_Over {
            get {
                object obj = ResourceManager.GetObject("Search_Preview_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Search_Smart {
            get {
                object obj = ResourceManager.GetObject("Search_Smart", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Smart_Disabled {
            get {
                object obj = ResourceManager.GetObject("Search_Smart_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Smart_Down {
            get {
                object obj = ResourceManager.GetObject("Search_Smart_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Smart_Normal {
            get {
                object obj = ResourceManager.GetObject("Search_Smart_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Smart_Over {
            get {
                object obj = ResourceManager.GetObject("Search_Smart_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Search_TimeLine {
            get {
                object obj = ResourceManager.GetObject("Search_TimeLine", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_TimeLine_Disabled {
            get {
                object obj = ResourceManager.GetObject("Search_TimeLine_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_TimeLine_Down {
            get {
                object obj = ResourceManager.GetObject("Search_TimeLine_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_TimeLine_Normal {
            get {
                object obj = ResourceManager.GetObject("Search_TimeLine_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_TimeLine_Over {
            get {
                object obj = ResourceManager.GetObject("Search_TimeLine_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Search_Toolbar_Background {
            get {
                object obj = ResourceManager.GetObject("Search_Toolbar_Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_back {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_back_alpha {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_back_alpha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_back_click {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_back_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_back_disabled {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_back_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_back_over {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_back_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_background_center {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_background_center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_background_center1 {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_background_center1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_background_left {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_background_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_background_left1 {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_background_left1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_background_right {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_background_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_background_right1 {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_background_right1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_play {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_play_alpha {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_play_alpha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_play_click {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_play_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_play_disabled {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_play_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_play_over {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_play_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_back {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_back_alpha {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_back_alpha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_back_click {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_back_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_back_disabled {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_back_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_back_over {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_back_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_forward {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_forward_alpha {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_forward_alpha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_forward_click {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_forward_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_forward_disabled {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_forward_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_step_forward_over {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_step_forward_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_stop {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_stop_alpha {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_stop_alpha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_stop_click {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_stop_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_stop_disabled {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_stop_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SearchPlayback_stop_over {
            get {
                object obj = ResourceManager.GetObject("SearchPlayback_stop_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Sensor {
            get {
                object obj = ResourceManager.GetObject("Sensor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sensor_Disable {
            get {
                object obj = ResourceManager.GetObject("Sensor_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sensor_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Sensor_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sensor_Problem {
            get {
                object obj = ResourceManager.GetObject("Sensor_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sequence {
            get {
                object obj = ResourceManager.GetObject("Sequence", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sequence_add {
            get {
                object obj = ResourceManager.GetObject("Sequence_add", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sequence_add_disable {
            get {
                object obj = ResourceManager.GetObject("Sequence_add_disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sequence_remove {
            get {
                object obj = ResourceManager.GetObject("Sequence_remove", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sequence_remove_disable {
            get {
                object obj = ResourceManager.GetObject("Sequence_remove_disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SequenceGroup {
            get {
                object obj = ResourceManager.GetObject("SequenceGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SequenceNext {
            get {
                object obj = ResourceManager.GetObject("SequenceNext", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SequencePlay {
            get {
                object obj = ResourceManager.GetObject("SequencePlay", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Sequencepre {
            get {
                object obj = ResourceManager.GetObject("Sequencepre", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SequencesAndViews {
            get {
                object obj = ResourceManager.GetObject("SequencesAndViews", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SequenceStop {
            get {
                object obj = ResourceManager.GetObject("SequenceStop", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Settings {
            get {
                object obj = ResourceManager.GetObject("Settings", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ShowToolBar {
            get {
                object obj = ResourceManager.GetObject("ShowToolBar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap SliderButton_Horizontal {
            get {
                object obj = ResourceManager.GetObject("SliderButton_Horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SliderButton_Small {
            get {
                object obj = ResourceManager.GetObject("SliderButton_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SliderButton_Small_Highlight {
            get {
                object obj = ResourceManager.GetObject("SliderButton_Small_Highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SliderTrack_End {
            get {
                object obj = ResourceManager.GetObject("SliderTrack_End", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SliderTrack_Middle {
            get {
                object obj = ResourceManager.GetObject("SliderTrack_Middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon SMS {
            get {
                object obj = ResourceManager.GetObject("SMS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Storage_Server {
            get {
                object obj = ResourceManager.GetObject("Storage_Server", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Storage_Server_Disable {
            get {
                object obj = ResourceManager.GetObject("Storage_Server_Disable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Storage_Server_Disconnected {
            get {
                object obj = ResourceManager.GetObject("Storage_Server_Disconnected", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Storage_Server_Problem {
            get {
                object obj = ResourceManager.GetObject("Storage_Server_Problem", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap StorageWarning {
            get {
                object obj = ResourceManager.GetObject("StorageWarning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Stream {
            get {
                object obj = ResourceManager.GetObject("Stream", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Stretch {
            get {
                object obj = ResourceManager.GetObject("Stretch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Teldalia_Logo {
            get {
                object obj = ResourceManager.GetObject("Teldalia_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Teldalia_Logo_Long {
            get {
                object obj = ResourceManager.GetObject("Teldalia_Logo_Long", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon SyncPlay {
            get {
                object obj = ResourceManager.GetObject("SyncPlay", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SystemEventMonitor {
            get {
                object obj = ResourceManager.GetObject("SystemEventMonitor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon SystemStatusView {
            get {
                object obj = ResourceManager.GetObject("SystemStatusView", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Target {
            get {
                object obj = ResourceManager.GetObject("Target", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Target1 {
            get {
                object obj = ResourceManager.GetObject("Target1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Template {
            get {
                object obj = ResourceManager.GetObject("Template", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap TimeLine_Background {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon TrackingAutoMode {
            get {
                object obj = ResourceManager.GetObject("TrackingAutoMode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon TrackingManualMode {
            get {
                object obj = ResourceManager.GetObject("TrackingManualMode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon TrackingPauseMode {
            get {
                object obj = ResourceManager.GetObject("TrackingPauseMode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_AddNode {
            get {
                object obj = ResourceManager.GetObject("TreeList_AddNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon TreeList_AddNode1 {
            get {
                object obj = ResourceManager.GetObject("TreeList_AddNode1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Checked {
            get {
                object obj = ResourceManager.GetObject("TreeList_Checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Checked_Click {
            get {
                object obj = ResourceManager.GetObject("TreeList_Checked_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Checked_Disable {
            get {
                object obj = ResourceManager.GetObject("TreeList_Checked_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Checked_Over {
            get {
                object obj = ResourceManager.GetObject("TreeList_Checked_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_DelNode {
            get {
                object obj = ResourceManager.GetObject("TreeList_DelNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon TreeList_DelNode1 {
            get {
                object obj = ResourceManager.GetObject("TreeList_DelNode1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_DisabledAddNode {
            get {
                object obj = ResourceManager.GetObject("TreeList_DisabledAddNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon TreeList_DisabledAddNode1 {
            get {
                object obj = ResourceManager.GetObject("TreeList_DisabledAddNode1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_DisabledDelNode {
            get {
                object obj = ResourceManager.GetObject("TreeList_DisabledDelNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon TreeList_DisabledDelNode1 {
            get {
                object obj = ResourceManager.GetObject("TreeList_DisabledDelNode1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Checked {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Checked_Click {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Checked_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Checked_Disable {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Checked_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Checked_Over {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Checked_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Unchecked {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Unchecked_Click {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Unchecked_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Unchecked_Disable {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Unchecked_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Grayed_Unchecked_Over {
            get {
                object obj = ResourceManager.GetObject("TreeList_Grayed_Unchecked_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Pause {
            get {
                object obj = ResourceManager.GetObject("TreeList_Pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_StateDisconnected {
            get {
                object obj = ResourceManager.GetObject("TreeList_StateDisconnected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_StateOK {
            get {
                object obj = ResourceManager.GetObject("TreeList_StateOK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_StateVideoLoss {
            get {
                object obj = ResourceManager.GetObject("TreeList_StateVideoLoss", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Unchecked {
            get {
                object obj = ResourceManager.GetObject("TreeList_Unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Unchecked_Click {
            get {
                object obj = ResourceManager.GetObject("TreeList_Unchecked_Click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Unchecked_Disable {
            get {
                object obj = ResourceManager.GetObject("TreeList_Unchecked_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Unchecked_Over {
            get {
                object obj = ResourceManager.GetObject("TreeList_Unchecked_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeList_Warning {
            get {
                object obj = ResourceManager.GetObject("TreeList_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeListController_Filter {
            get {
                object obj = ResourceManager.GetObject("TreeListController_Filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeListController_Find {
            get {
                object obj = ResourceManager.GetObject("TreeListController_Find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TreeListController_Settings {
            get {
                object obj = ResourceManager.GetObject("TreeListController_Settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Unassign {
            get {
                object obj = ResourceManager.GetObject("Unassign", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Unassign1 {
            get {
                object obj = ResourceManager.GetObject("Unassign1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon User {
            get {
                object obj = ResourceManager.GetObject("User", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon User_group {
            get {
                object obj = ResourceManager.GetObject("User_group", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon UserFolder {
            get {
                object obj = ResourceManager.GetObject("UserFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon UserGroupFolder {
            get {
                object obj = ResourceManager.GetObject("UserGroupFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_2391 {
            get {
                object obj = ResourceManager.GetObject("VCA_2391", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_abobj {
            get {
                object obj = ResourceManager.GetObject("VCA_abobj", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_appear {
            get {
                object obj = ResourceManager.GetObject("VCA_appear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_clock {
            get {
                object obj = ResourceManager.GetObject("VCA_clock", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_clutter {
            get {
                object obj = ResourceManager.GetObject("VCA_clutter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_counting {
            get {
                object obj = ResourceManager.GetObject("VCA_counting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_directionality {
            get {
                object obj = ResourceManager.GetObject("VCA_directionality", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_disappear {
            get {
                object obj = ResourceManager.GetObject("VCA_disappear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_enter {
            get {
                object obj = ResourceManager.GetObject("VCA_enter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_exit {
            get {
                object obj = ResourceManager.GetObject("VCA_exit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_fire {
            get {
                object obj = ResourceManager.GetObject("VCA_fire", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_gop {
            get {
                object obj = ResourceManager.GetObject("VCA_gop", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_icon_tim {
            get {
                object obj = ResourceManager.GetObject("VCA_icon_tim", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_intruder {
            get {
                object obj = ResourceManager.GetObject("VCA_intruder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_linecounter {
            get {
                object obj = ResourceManager.GetObject("VCA_linecounter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_objectfiler {
            get {
                object obj = ResourceManager.GetObject("VCA_objectfiler", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_person {
            get {
                object obj = ResourceManager.GetObject("VCA_person", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_rmobj {
            get {
                object obj = ResourceManager.GetObject("VCA_rmobj", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_smoke {
            get {
                object obj = ResourceManager.GetObject("VCA_smoke", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_speedlimit {
            get {
                object obj = ResourceManager.GetObject("VCA_speedlimit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_tailgating {
            get {
                object obj = ResourceManager.GetObject("VCA_tailgating", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_tailgating2 {
            get {
                object obj = ResourceManager.GetObject("VCA_tailgating2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_tailgating3 {
            get {
                object obj = ResourceManager.GetObject("VCA_tailgating3", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_tamper {
            get {
                object obj = ResourceManager.GetObject("VCA_tamper", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_unknown {
            get {
                object obj = ResourceManager.GetObject("VCA_unknown", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_vehicle {
            get {
                object obj = ResourceManager.GetObject("VCA_vehicle", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon VCA_zone_6 {
            get {
                object obj = ResourceManager.GetObject("VCA_zone_6", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon Ves {
            get {
                object obj = ResourceManager.GetObject("Ves", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon View {
            get {
                object obj = ResourceManager.GetObject("View", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ViewLayout {
            get {
                object obj = ResourceManager.GetObject("ViewLayout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon ViewLayoutGroup {
            get {
                object obj = ResourceManager.GetObject("ViewLayoutGroup", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Volume_Disabled_icon {
            get {
                object obj = ResourceManager.GetObject("Volume_Disabled_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Volume_Normal_icon {
            get {
                object obj = ResourceManager.GetObject("Volume_Normal_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Volume_Normal_Red_icon {
            get {
                object obj = ResourceManager.GetObject("Volume_Normal_Red_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Volume_Pressed_icon {
            get {
                object obj = ResourceManager.GetObject("Volume_Pressed_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon Watchdog {
            get {
                object obj = ResourceManager.GetObject("Watchdog", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Watchdog_Big {
            get {
                object obj = ResourceManager.GetObject("Watchdog_Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Icon WebSite {
            get {
                object obj = ResourceManager.GetObject("WebSite", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Icon WindowsTools {
            get {
                object obj = ResourceManager.GetObject("WindowsTools", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap Wizard_BG_left {
            get {
                object obj = ResourceManager.GetObject("Wizard_BG_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Wizard_BG_left_tile {
            get {
                object obj = ResourceManager.GetObject("Wizard_BG_left_tile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Wizard_BG_top {
            get {
                object obj = ResourceManager.GetObject("Wizard_BG_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_minus_dim {
            get {
                object obj = ResourceManager.GetObject("Zoom_minus_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_minus_normal {
            get {
                object obj = ResourceManager.GetObject("Zoom_minus_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_minus_over {
            get {
                object obj = ResourceManager.GetObject("Zoom_minus_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_minus_push {
            get {
                object obj = ResourceManager.GetObject("Zoom_minus_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_plus_dim {
            get {
                object obj = ResourceManager.GetObject("Zoom_plus_dim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_plus_normal {
            get {
                object obj = ResourceManager.GetObject("Zoom_plus_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_plus_over {
            get {
                object obj = ResourceManager.GetObject("Zoom_plus_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Zoom_plus_push {
            get {
                object obj = ResourceManager.GetObject("Zoom_plus_push", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
