namespace Teldalia.Client.ConfigManager.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.Client.ConfigManager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About Form Description.
        /// </summary>
        internal static string AboutForm_Description {
            get {
                return ResourceManager.GetString("AboutForm_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About Form Title.
        /// </summary>
        internal static string AboutForm_Title {
            get {
                return ResourceManager.GetString("AboutForm_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Multiple Device.
        /// </summary>
        internal static string AddMultipleDevice {
            get {
                return ResourceManager.GetString("AddMultipleDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Alarm Action.
        /// </summary>
        internal static string AddNewAlarmAction {
            get {
                return ResourceManager.GetString("AddNewAlarmAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New AVR.
        /// </summary>
        internal static string AddNewAVR {
            get {
                return ResourceManager.GetString("AddNewAVR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Custom Group.
        /// </summary>
        internal static string AddNewCustomGroup {
            get {
                return ResourceManager.GetString("AddNewCustomGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Device.
        /// </summary>
        internal static string AddNewDevice {
            get {
                return ResourceManager.GetString("AddNewDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Group.
        /// </summary>
        internal static string AddNewGroup {
            get {
                return ResourceManager.GetString("AddNewGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Interop Server.
        /// </summary>
        internal static string AddNewInteropServer {
            get {
                return ResourceManager.GetString("AddNewInteropServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New IP Camera.
        /// </summary>
        internal static string AddNewIPCamera {
            get {
                return ResourceManager.GetString("AddNewIPCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Media Control Server.
        /// </summary>
        internal static string AddNewMediaControlServer {
            get {
                return ResourceManager.GetString("AddNewMediaControlServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Network Folder.
        /// </summary>
        internal static string AddNewNetworkFolder {
            get {
                return ResourceManager.GetString("AddNewNetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Recorder.
        /// </summary>
        internal static string AddNewRecorder {
            get {
                return ResourceManager.GetString("AddNewRecorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Remote Media Control Server.
        /// </summary>
        internal static string AddNewRemoteMediaControlServer {
            get {
                return ResourceManager.GetString("AddNewRemoteMediaControlServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Schedule.
        /// </summary>
        internal static string AddNewSchedule {
            get {
                return ResourceManager.GetString("AddNewSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Site.
        /// </summary>
        internal static string AddNewSite {
            get {
                return ResourceManager.GetString("AddNewSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Site Group.
        /// </summary>
        internal static string AddNewSiteGroup {
            get {
                return ResourceManager.GetString("AddNewSiteGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Storage Server.
        /// </summary>
        internal static string AddNewStorageServer {
            get {
                return ResourceManager.GetString("AddNewStorageServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Template Schedule.
        /// </summary>
        internal static string AddNewTemplateSchedule {
            get {
                return ResourceManager.GetString("AddNewTemplateSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Video Server.
        /// </summary>
        internal static string AddNewVideoServer {
            get {
                return ResourceManager.GetString("AddNewVideoServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address.
        /// </summary>
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Sound File.
        /// </summary>
        internal static string AddSoundFile {
            get {
                return ResourceManager.GetString("AddSoundFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Categories.
        /// </summary>
        internal static string AlarmCategories {
            get {
                return ResourceManager.GetString("AlarmCategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Priorities.
        /// </summary>
        internal static string AlarmPriorities {
            get {
                return ResourceManager.GetString("AlarmPriorities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allow.
        /// </summary>
        internal static string Allow {
            get {
                return ResourceManager.GetString("Allow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allowed.
        /// </summary>
        internal static string Allowed {
            get {
                return ResourceManager.GetString("Allowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Log Off Expire Date.
        /// </summary>
        internal static string AutoLogOffExpireDate {
            get {
                return ResourceManager.GetString("AutoLogOffExpireDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Log Off Not Use.
        /// </summary>
        internal static string AutoLogOffNotUse {
            get {
                return ResourceManager.GetString("AutoLogOffNotUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Log Off Valid Date.
        /// </summary>
        internal static string AutoLogOffValidDate {
            get {
                return ResourceManager.GetString("AutoLogOffValidDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Ellipse Toolbar.
        /// </summary>
        internal static string barItemEllipseToolbar {
            get {
                return ResourceManager.GetString("barItemEllipseToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Ellipse Tool Tip.
        /// </summary>
        internal static string barItemEllipseToolTip {
            get {
                return ResourceManager.GetString("barItemEllipseToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Erase All Toolbar.
        /// </summary>
        internal static string barItemEraseAllToolbar {
            get {
                return ResourceManager.GetString("barItemEraseAllToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Erase All Tool Tip.
        /// </summary>
        internal static string barItemEraseAllToolTip {
            get {
                return ResourceManager.GetString("barItemEraseAllToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Erase Toolbar.
        /// </summary>
        internal static string barItemEraseToolbar {
            get {
                return ResourceManager.GetString("barItemEraseToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Erase Tool Tip.
        /// </summary>
        internal static string barItemEraseToolTip {
            get {
                return ResourceManager.GetString("barItemEraseToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Full Toolbar.
        /// </summary>
        internal static string barItemFullToolbar {
            get {
                return ResourceManager.GetString("barItemFullToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Full Tool Tip.
        /// </summary>
        internal static string barItemFullToolTip {
            get {
                return ResourceManager.GetString("barItemFullToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Polygon Toolbar.
        /// </summary>
        internal static string barItemPolygonToolbar {
            get {
                return ResourceManager.GetString("barItemPolygonToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Polygon Tool Tip.
        /// </summary>
        internal static string barItemPolygonToolTip {
            get {
                return ResourceManager.GetString("barItemPolygonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item PTZ Toolbar.
        /// </summary>
        internal static string barItemPTZToolbar {
            get {
                return ResourceManager.GetString("barItemPTZToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item PTZ Tool Tip.
        /// </summary>
        internal static string barItemPTZToolTip {
            get {
                return ResourceManager.GetString("barItemPTZToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Rectangle Toolbar.
        /// </summary>
        internal static string barItemRectangleToolbar {
            get {
                return ResourceManager.GetString("barItemRectangleToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Rectangle Tool Tip.
        /// </summary>
        internal static string barItemRectangleToolTip {
            get {
                return ResourceManager.GetString("barItemRectangleToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Select Toolbar.
        /// </summary>
        internal static string barItemSelectToolbar {
            get {
                return ResourceManager.GetString("barItemSelectToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item Select Tool Tip.
        /// </summary>
        internal static string barItemSelectToolTip {
            get {
                return ResourceManager.GetString("barItemSelectToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item SW Motion Settings Toolbar.
        /// </summary>
        internal static string barItemSWMotionSettingsToolbar {
            get {
                return ResourceManager.GetString("barItemSWMotionSettingsToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Item SW Motion Settings Tool Tip.
        /// </summary>
        internal static string barItemSWMotionSettingsToolTip {
            get {
                return ResourceManager.GetString("barItemSWMotionSettingsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAD Map Page.
        /// </summary>
        internal static string CADMapPage {
            get {
                return ResourceManager.GetString("CADMapPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Code.
        /// </summary>
        internal static string CameraCode {
            get {
                return ResourceManager.GetString("CameraCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Caption Notification.
        /// </summary>
        internal static string CaptionNotification {
            get {
                return ResourceManager.GetString("CaptionNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Device Password.
        /// </summary>
        internal static string ChangeDevicePassword {
            get {
                return ResourceManager.GetString("ChangeDevicePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed Property Save It.
        /// </summary>
        internal static string ChangedPropertySaveIt {
            get {
                return ResourceManager.GetString("ChangedPropertySaveIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Gateway BRANELOR.
        /// </summary>
        internal static string ChangeGatewayBRANELOR {
            get {
                return ResourceManager.GetString("ChangeGatewayBRANELOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel No.
        /// </summary>
        internal static string ChannelNo {
            get {
                return ResourceManager.GetString("ChannelNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed Export File.
        /// </summary>
        internal static string CompletedExportFile {
            get {
                return ResourceManager.GetString("CompletedExportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed Export File Title.
        /// </summary>
        internal static string CompletedExportFileTitle {
            get {
                return ResourceManager.GetString("CompletedExportFileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config Manager.
        /// </summary>
        internal static string ConfigManager {
            get {
                return ResourceManager.GetString("ConfigManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config URL.
        /// </summary>
        internal static string ConfigURL {
            get {
                return ResourceManager.GetString("ConfigURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Remove Item.
        /// </summary>
        internal static string ConfirmRemoveItem {
            get {
                return ResourceManager.GetString("ConfirmRemoveItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Remove Record.
        /// </summary>
        internal static string ConfirmRemoveRecord {
            get {
                return ResourceManager.GetString("ConfirmRemoveRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Lost.
        /// </summary>
        internal static string ConnectionLost {
            get {
                return ResourceManager.GetString("ConnectionLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Restored.
        /// </summary>
        internal static string ConnectionRestored {
            get {
                return ResourceManager.GetString("ConnectionRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Settings.
        /// </summary>
        internal static string CopySettings {
            get {
                return ResourceManager.GetString("CopySettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current User.
        /// </summary>
        internal static string CurrentUser {
            get {
                return ResourceManager.GetString("CurrentUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Group Information.
        /// </summary>
        internal static string CustomGroupInformation {
            get {
                return ResourceManager.GetString("CustomGroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Category GIS.
        /// </summary>
        internal static string DbCaps_CategoryGIS {
            get {
                return ResourceManager.GetString("DbCaps_CategoryGIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Category Miscellaneous.
        /// </summary>
        internal static string DbCaps_CategoryMiscellaneous {
            get {
                return ResourceManager.GetString("DbCaps_CategoryMiscellaneous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Category Object Tracking.
        /// </summary>
        internal static string DbCaps_CategoryObjectTracking {
            get {
                return ResourceManager.GetString("DbCaps_CategoryObjectTracking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Category Recording Schedule.
        /// </summary>
        internal static string DbCaps_CategoryRecordingSchedule {
            get {
                return ResourceManager.GetString("DbCaps_CategoryRecordingSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Category SS Failover.
        /// </summary>
        internal static string DbCaps_CategorySSFailover {
            get {
                return ResourceManager.GetString("DbCaps_CategorySSFailover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Category Undefine.
        /// </summary>
        internal static string DbCaps_CategoryUndefine {
            get {
                return ResourceManager.GetString("DbCaps_CategoryUndefine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Administrative District.
        /// </summary>
        internal static string DbCaps_IsSupportAdministrativeDistrict {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportAdministrativeDistrict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Audio Recording Schedule.
        /// </summary>
        internal static string DbCaps_IsSupportAudioRecordingSchedule {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportAudioRecordingSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Coordinate Type.
        /// </summary>
        internal static string DbCaps_IsSupportCoordinateType {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportCoordinateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Device Code.
        /// </summary>
        internal static string DbCaps_IsSupportDeviceCode {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportDeviceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Face Registration.
        /// </summary>
        internal static string DbCaps_IsSupportFaceRegistration {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportFaceRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Failover.
        /// </summary>
        internal static string DbCaps_IsSupportFailover {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportFailover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Failover Max Recording Count.
        /// </summary>
        internal static string DbCaps_IsSupportFailoverMaxRecordingCount {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportFailoverMaxRecordingCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Failover Recording Option.
        /// </summary>
        internal static string DbCaps_IsSupportFailoverRecordingOption {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportFailoverRecordingOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Failover Record Low Frame Rate.
        /// </summary>
        internal static string DbCaps_IsSupportFailoverRecordLowFrameRate {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportFailoverRecordLowFrameRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Failover Record Stream No.
        /// </summary>
        internal static string DbCaps_IsSupportFailoverRecordStreamNo {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportFailoverRecordStreamNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support GIS.
        /// </summary>
        internal static string DbCaps_IsSupportGIS {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportGIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support GIS Bookmark.
        /// </summary>
        internal static string DbCaps_IsSupportGISBookmark {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportGISBookmark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support GIS Facility Maeker.
        /// </summary>
        internal static string DbCaps_IsSupportGISFacilityMaeker {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportGISFacilityMaeker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Multiple Tracking Camera.
        /// </summary>
        internal static string DbCaps_IsSupportMultipleTrackingCamera {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportMultipleTrackingCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support One Click Move.
        /// </summary>
        internal static string DbCaps_IsSupportOneClickMove {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportOneClickMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Recognition Ignore Line.
        /// </summary>
        internal static string DbCaps_IsSupportRecognitionIgnoreLine {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportRecognitionIgnoreLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Recognition Server Log.
        /// </summary>
        internal static string DbCaps_IsSupportRecognitionServerLog {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportRecognitionServerLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Smart Police.
        /// </summary>
        internal static string DbCaps_IsSupportSmartPolice {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportSmartPolice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support Variable Child Device.
        /// </summary>
        internal static string DbCaps_IsSupportVariableChildDevice {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportVariableChildDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support VA Stream No.
        /// </summary>
        internal static string DbCaps_IsSupportVAStreamNo {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportVAStreamNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support VCA Meta Recording Schedule.
        /// </summary>
        internal static string DbCaps_IsSupportVCAMetaRecordingSchedule {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportVCAMetaRecordingSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Db Caps Is Support VES.
        /// </summary>
        internal static string DbCaps_IsSupportVES {
            get {
                return ResourceManager.GetString("DbCaps_IsSupportVES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DB Connection Lost With BRANELOR.
        /// </summary>
        internal static string DBConnectionLostWithBRANELOR {
            get {
                return ResourceManager.GetString("DBConnectionLostWithBRANELOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DB Connection Restored With BRANELOR.
        /// </summary>
        internal static string DBConnectionRestoredWithBRANELOR {
            get {
                return ResourceManager.GetString("DBConnectionRestoredWithBRANELOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Denied.
        /// </summary>
        internal static string Denied {
            get {
                return ResourceManager.GetString("Denied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deny.
        /// </summary>
        internal static string Deny {
            get {
                return ResourceManager.GetString("Deny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destroy.
        /// </summary>
        internal static string Destroy {
            get {
                return ResourceManager.GetString("Destroy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Code.
        /// </summary>
        internal static string DeviceCode {
            get {
                return ResourceManager.GetString("DeviceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Enable.
        /// </summary>
        internal static string DeviceEnable {
            get {
                return ResourceManager.GetString("DeviceEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Model Name.
        /// </summary>
        internal static string DeviceModelName {
            get {
                return ResourceManager.GetString("DeviceModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Name.
        /// </summary>
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device PTZ Enable.
        /// </summary>
        internal static string DevicePTZEnable {
            get {
                return ResourceManager.GetString("DevicePTZEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dragand Drop Warnning Empty To Storage.
        /// </summary>
        internal static string DragandDropWarnningEmptyToStorage {
            get {
                return ResourceManager.GetString("DragandDropWarnningEmptyToStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dragand Drop Warnning Empty To Storage2.
        /// </summary>
        internal static string DragandDropWarnningEmptyToStorage2 {
            get {
                return ResourceManager.GetString("DragandDropWarnningEmptyToStorage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dragand Drop Warnning Storage To Empty.
        /// </summary>
        internal static string DragandDropWarnningStorageToEmpty {
            get {
                return ResourceManager.GetString("DragandDropWarnningStorageToEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dragand Drop Warnning Storage To Empty2.
        /// </summary>
        internal static string DragandDropWarnningStorageToEmpty2 {
            get {
                return ResourceManager.GetString("DragandDropWarnningStorageToEmpty2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Name Exists.
        /// </summary>
        internal static string DuplicateNameExists {
            get {
                return ResourceManager.GetString("DuplicateNameExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Devices.
        /// </summary>
        internal static string EditDevices {
            get {
                return ResourceManager.GetString("EditDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Example.
        /// </summary>
        internal static string Example {
            get {
                return ResourceManager.GetString("Example", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exist Mobile Register Key.
        /// </summary>
        internal static string ExistMobileRegisterKey {
            get {
                return ResourceManager.GetString("ExistMobileRegisterKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exist Sound File Message.
        /// </summary>
        internal static string ExistSoundFileMessage {
            get {
                return ResourceManager.GetString("ExistSoundFileMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired Trial License.
        /// </summary>
        internal static string ExpiredTrialLicense {
            get {
                return ResourceManager.GetString("ExpiredTrialLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault Type Title.
        /// </summary>
        internal static string FaultTypeTitle {
            get {
                return ResourceManager.GetString("FaultTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault Type Tooltip.
        /// </summary>
        internal static string FaultTypeTooltip {
            get {
                return ResourceManager.GetString("FaultTypeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found: {0}.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Not Found Title.
        /// </summary>
        internal static string FileNotFoundTitle {
            get {
                return ResourceManager.GetString("FileNotFoundTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Device.
        /// </summary>
        internal static string FindDevice {
            get {
                return ResourceManager.GetString("FindDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Node.
        /// </summary>
        internal static string FindNode {
            get {
                return ResourceManager.GetString("FindNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Speaker.
        /// </summary>
        internal static string FindSpeaker {
            get {
                return ResourceManager.GetString("FindSpeaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forbidden Device.
        /// </summary>
        internal static string ForbiddenDevice {
            get {
                return ResourceManager.GetString("ForbiddenDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forbidden Device Role Tip.
        /// </summary>
        internal static string ForbiddenDeviceRoleTip {
            get {
                return ResourceManager.GetString("ForbiddenDeviceRoleTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forbidden Device String.
        /// </summary>
        internal static string ForbiddenDeviceString {
            get {
                return ResourceManager.GetString("ForbiddenDeviceString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forbidden Device User Tip.
        /// </summary>
        internal static string ForbiddenDeviceUserTip {
            get {
                return ResourceManager.GetString("ForbiddenDeviceUserTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Path.
        /// </summary>
        internal static string FullPath {
            get {
                return ResourceManager.GetString("FullPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Func Arrear Tool Tip.
        /// </summary>
        internal static string FuncArrearToolTip {
            get {
                return ResourceManager.GetString("FuncArrearToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Func Digital Board Group.
        /// </summary>
        internal static string FuncDigitalBoardGroup {
            get {
                return ResourceManager.GetString("FuncDigitalBoardGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Func First Step.
        /// </summary>
        internal static string FuncFirstStep {
            get {
                return ResourceManager.GetString("FuncFirstStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Func OSD Font Size.
        /// </summary>
        internal static string FuncOSDFontSize {
            get {
                return ResourceManager.GetString("FuncOSDFontSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Func Tv Board.
        /// </summary>
        internal static string FuncTvBoard {
            get {
                return ResourceManager.GetString("FuncTvBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Name.
        /// </summary>
        internal static string GroupName {
            get {
                return ResourceManager.GetString("GroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        internal static string Hardware {
            get {
                return ResourceManager.GetString("Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Map Page.
        /// </summary>
        internal static string ImageMapPage {
            get {
                return ResourceManager.GetString("ImageMapPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inherit Allow.
        /// </summary>
        internal static string InheritAllow {
            get {
                return ResourceManager.GetString("InheritAllow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inherit Deny.
        /// </summary>
        internal static string InheritDeny {
            get {
                return ResourceManager.GetString("InheritDeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install.
        /// </summary>
        internal static string Install {
            get {
                return ResourceManager.GetString("Install", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Email.
        /// </summary>
        internal static string InvalidEmail {
            get {
                return ResourceManager.GetString("InvalidEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Password.
        /// </summary>
        internal static string InvalidPassword {
            get {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP or RTSP URL.
        /// </summary>
        internal static string IPorRtspURL {
            get {
                return ResourceManager.GetString("IPorRtspURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Range Not Valid Start IP.
        /// </summary>
        internal static string IPRange_NotValidStartIP {
            get {
                return ResourceManager.GetString("IPRange_NotValidStartIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Unchecked.
        /// </summary>
        internal static string ItemUnchecked {
            get {
                return ResourceManager.GetString("ItemUnchecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Registration.
        /// </summary>
        internal static string LicenseRegistration {
            get {
                return ResourceManager.GetString("LicenseRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Restriction.
        /// </summary>
        internal static string LicenseRestriction {
            get {
                return ResourceManager.GetString("LicenseRestriction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking the license ....
        /// </summary>
        internal static string LoadingStep_CheckLicense {
            get {
                return ResourceManager.GetString("LoadingStep_CheckLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished.
        /// </summary>
        internal static string LoadingStep_Finished {
            get {
                return ResourceManager.GetString("LoadingStep_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading data from the server ....
        /// </summary>
        internal static string LoadingStep_LoadDataFromServer {
            get {
                return ResourceManager.GetString("LoadingStep_LoadDataFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opening the main window ....
        /// </summary>
        internal static string LoadingStep_OpenMainWindow {
            get {
                return ResourceManager.GetString("LoadingStep_OpenMainWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config Manager Login.
        /// </summary>
        internal static string LoginConfigManager {
            get {
                return ResourceManager.GetString("LoginConfigManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Information.
        /// </summary>
        internal static string LoginInformation {
            get {
                return ResourceManager.GetString("LoginInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Name.
        /// </summary>
        internal static string LoginName {
            get {
                return ResourceManager.GetString("LoginName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Password.
        /// </summary>
        internal static string LoginPassword {
            get {
                return ResourceManager.GetString("LoginPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacturer.
        /// </summary>
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Open Image File.
        /// </summary>
        internal static string Map_OpenImageFile {
            get {
                return ResourceManager.GetString("Map_OpenImageFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Yahoo Map Name Check.
        /// </summary>
        internal static string Map_YahooMapNameCheck {
            get {
                return ResourceManager.GetString("Map_YahooMapNameCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Address Type.
        /// </summary>
        internal static string MapAddressType {
            get {
                return ResourceManager.GetString("MapAddressType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        internal static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Wave Size Warning.
        /// </summary>
        internal static string MaxWaveSizeWarning {
            get {
                return ResourceManager.GetString("MaxWaveSizeWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Media.
        /// </summary>
        internal static string Media {
            get {
                return ResourceManager.GetString("Media", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mirroring Main DB Connection Lost.
        /// </summary>
        internal static string MirroringMainDBConnectionLost {
            get {
                return ResourceManager.GetString("MirroringMainDBConnectionLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mirroring Sub DB Connection Lost.
        /// </summary>
        internal static string MirroringSubDBConnectionLost {
            get {
                return ResourceManager.GetString("MirroringSubDBConnectionLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mirroring Warning.
        /// </summary>
        internal static string MirroringWarning {
            get {
                return ResourceManager.GetString("MirroringWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify Selected Group.
        /// </summary>
        internal static string ModifySelectedGroup {
            get {
                return ResourceManager.GetString("ModifySelectedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Down.
        /// </summary>
        internal static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Up.
        /// </summary>
        internal static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Cannot Add Device Model.
        /// </summary>
        internal static string MsgCannotAddDeviceModel {
            get {
                return ResourceManager.GetString("MsgCannotAddDeviceModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Cannot Delete.
        /// </summary>
        internal static string MsgCannotDelete {
            get {
                return ResourceManager.GetString("MsgCannotDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Cannot Remove Default Item.
        /// </summary>
        internal static string MsgCannotRemoveDefaultItem {
            get {
                return ResourceManager.GetString("MsgCannotRemoveDefaultItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Cannt Test Net Folder.
        /// </summary>
        internal static string MsgCanntTestNetFolder {
            get {
                return ResourceManager.GetString("MsgCanntTestNetFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Change Password Fail.
        /// </summary>
        internal static string MsgChangePasswordFail {
            get {
                return ResourceManager.GetString("MsgChangePasswordFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Change Password Success.
        /// </summary>
        internal static string MsgChangePasswordSuccess {
            get {
                return ResourceManager.GetString("MsgChangePasswordSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Duplicate Vehicle Number.
        /// </summary>
        internal static string MsgDuplicateVehicleNumber {
            get {
                return ResourceManager.GetString("MsgDuplicateVehicleNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Motion Setting Changed.
        /// </summary>
        internal static string MsgMotionSettingChanged {
            get {
                return ResourceManager.GetString("MsgMotionSettingChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Password Expired.
        /// </summary>
        internal static string MsgPasswordExpired {
            get {
                return ResourceManager.GetString("MsgPasswordExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password expires according to the policy of the role '{0}'..
        /// </summary>
        internal static string MsgPasswordExpiredAccordingToRole {
            get {
                return ResourceManager.GetString("MsgPasswordExpiredAccordingToRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Password Rule1.
        /// </summary>
        internal static string MsgPasswordRule1 {
            get {
                return ResourceManager.GetString("MsgPasswordRule1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Password Rule2.
        /// </summary>
        internal static string MsgPasswordRule2 {
            get {
                return ResourceManager.GetString("MsgPasswordRule2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Select Network Folder.
        /// </summary>
        internal static string MsgSelectNetworkFolder {
            get {
                return ResourceManager.GetString("MsgSelectNetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string MsgTitleError {
            get {
                return ResourceManager.GetString("MsgTitleError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string MsgTitleInformation {
            get {
                return ResourceManager.GetString("MsgTitleInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string MsgTitleSave {
            get {
                return ResourceManager.GetString("MsgTitleSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Unknown Device Model.
        /// </summary>
        internal static string MsgUnknownDeviceModel {
            get {
                return ResourceManager.GetString("MsgUnknownDeviceModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Unknown Interface.
        /// </summary>
        internal static string MsgUnknownInterface {
            get {
                return ResourceManager.GetString("MsgUnknownInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Unknown Manufacturer.
        /// </summary>
        internal static string MsgUnknownManufacturer {
            get {
                return ResourceManager.GetString("MsgUnknownManufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Unknown Port.
        /// </summary>
        internal static string MsgUnknownPort {
            get {
                return ResourceManager.GetString("MsgUnknownPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Unknown Sys Info.
        /// </summary>
        internal static string MsgUnknownSysInfo {
            get {
                return ResourceManager.GetString("MsgUnknownSysInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Naver Map Page.
        /// </summary>
        internal static string NaverMapPage {
            get {
                return ResourceManager.GetString("NaverMapPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Append.
        /// </summary>
        internal static string Navigator_Append {
            get {
                return ResourceManager.GetString("Navigator_Append", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Cancel Edit.
        /// </summary>
        internal static string Navigator_CancelEdit {
            get {
                return ResourceManager.GetString("Navigator_CancelEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Edit.
        /// </summary>
        internal static string Navigator_Edit {
            get {
                return ResourceManager.GetString("Navigator_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator End Edit.
        /// </summary>
        internal static string Navigator_EndEdit {
            get {
                return ResourceManager.GetString("Navigator_EndEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator First.
        /// </summary>
        internal static string Navigator_First {
            get {
                return ResourceManager.GetString("Navigator_First", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Last.
        /// </summary>
        internal static string Navigator_Last {
            get {
                return ResourceManager.GetString("Navigator_Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Next.
        /// </summary>
        internal static string Navigator_Next {
            get {
                return ResourceManager.GetString("Navigator_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Next Page.
        /// </summary>
        internal static string Navigator_NextPage {
            get {
                return ResourceManager.GetString("Navigator_NextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Prev.
        /// </summary>
        internal static string Navigator_Prev {
            get {
                return ResourceManager.GetString("Navigator_Prev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Prev Page.
        /// </summary>
        internal static string Navigator_PrevPage {
            get {
                return ResourceManager.GetString("Navigator_PrevPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigator Remove.
        /// </summary>
        internal static string Navigator_Remove {
            get {
                return ResourceManager.GetString("Navigator_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Address.
        /// </summary>
        internal static string NetAddress {
            get {
                return ResourceManager.GetString("NetAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Folder.
        /// </summary>
        internal static string NetworkFolder {
            get {
                return ResourceManager.GetString("NetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Custom Group Information.
        /// </summary>
        internal static string NewCustomGroupInformation {
            get {
                return ResourceManager.GetString("NewCustomGroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Message Group Information.
        /// </summary>
        internal static string NewMessageGroupInformation {
            get {
                return ResourceManager.GetString("NewMessageGroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Network Folder.
        /// </summary>
        internal static string NewNetworkFolder {
            get {
                return ResourceManager.GetString("NewNetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Site Group Information.
        /// </summary>
        internal static string NewSiteGroupInformation {
            get {
                return ResourceManager.GetString("NewSiteGroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Site Information.
        /// </summary>
        internal static string NewSiteInformation {
            get {
                return ResourceManager.GetString("NewSiteInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Assigned Site For Device.
        /// </summary>
        internal static string NoAssignedSiteForDevice {
            get {
                return ResourceManager.GetString("NoAssignedSiteForDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Selected Video Analysis.
        /// </summary>
        internal static string NoSelectedVideoAnalysis {
            get {
                return ResourceManager.GetString("NoSelectedVideoAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notify License Registration.
        /// </summary>
        internal static string NotifyLicenseRegistration {
            get {
                return ResourceManager.GetString("NotifyLicenseRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Use Device.
        /// </summary>
        internal static string NotUseDevice {
            get {
                return ResourceManager.GetString("NotUseDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OSD Font Search.
        /// </summary>
        internal static string OSDFontSearch {
            get {
                return ResourceManager.GetString("OSDFontSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern.
        /// </summary>
        internal static string Pattern {
            get {
                return ResourceManager.GetString("Pattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions For Role.
        /// </summary>
        internal static string PermissionsForRole {
            get {
                return ResourceManager.GetString("PermissionsForRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions For User.
        /// </summary>
        internal static string PermissionsForUser {
            get {
                return ResourceManager.GetString("PermissionsForUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait ...
        /// </summary>
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Wait For Server Save.
        /// </summary>
        internal static string PleaseWaitForServerSave {
            get {
                return ResourceManager.GetString("PleaseWaitForServerSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Waiting.
        /// </summary>
        internal static string PleaseWaiting {
            get {
                return ResourceManager.GetString("PleaseWaiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset Move.
        /// </summary>
        internal static string PresetMove {
            get {
                return ResourceManager.GetString("PresetMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset Move Tool Tip.
        /// </summary>
        internal static string PresetMoveToolTip {
            get {
                return ResourceManager.GetString("PresetMoveToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset Set.
        /// </summary>
        internal static string PresetSet {
            get {
                return ResourceManager.GetString("PresetSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preset Set Tool Tip.
        /// </summary>
        internal static string PresetSetToolTip {
            get {
                return ResourceManager.GetString("PresetSetToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ Controller.
        /// </summary>
        internal static string PTZController {
            get {
                return ResourceManager.GetString("PTZController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Add.
        /// </summary>
        internal static string QuickAdd {
            get {
                return ResourceManager.GetString("QuickAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recordingsaving Data.
        /// </summary>
        internal static string RecordingsavingData {
            get {
                return ResourceManager.GetString("RecordingsavingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Schedule Copy Result.
        /// </summary>
        internal static string RecordingScheduleCopyResult {
            get {
                return ResourceManager.GetString("RecordingScheduleCopyResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rec Schedule Default Schedule.
        /// </summary>
        internal static string RecScheduleDefaultSchedule {
            get {
                return ResourceManager.GetString("RecScheduleDefaultSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rec Schedule No Motion.
        /// </summary>
        internal static string RecScheduleNoMotion {
            get {
                return ResourceManager.GetString("RecScheduleNoMotion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rec Schedule No Other Cameras.
        /// </summary>
        internal static string RecScheduleNoOtherCameras {
            get {
                return ResourceManager.GetString("RecScheduleNoOtherCameras", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rec Schedule No Sensors.
        /// </summary>
        internal static string RecScheduleNoSensors {
            get {
                return ResourceManager.GetString("RecScheduleNoSensors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Item.
        /// </summary>
        internal static string RemoveItem {
            get {
                return ResourceManager.GetString("RemoveItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Sort.
        /// </summary>
        internal static string ResetSort {
            get {
                return ResourceManager.GetString("ResetSort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to role.
        /// </summary>
        internal static string Role_Lower {
            get {
                return ResourceManager.GetString("Role_Lower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Changes.
        /// </summary>
        internal static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Failed With Error.
        /// </summary>
        internal static string SaveFailedWithError {
            get {
                return ResourceManager.GetString("SaveFailedWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Custom Group Information.
        /// </summary>
        internal static string SelectedCustomGroupInformation {
            get {
                return ResourceManager.GetString("SelectedCustomGroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Message Group Information.
        /// </summary>
        internal static string SelectedMessageGroupInformation {
            get {
                return ResourceManager.GetString("SelectedMessageGroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Network Folder.
        /// </summary>
        internal static string SelectedNetworkFolder {
            get {
                return ResourceManager.GetString("SelectedNetworkFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Event Owner.
        /// </summary>
        internal static string SelectEventOwner {
            get {
                return ResourceManager.GetString("SelectEventOwner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Event Type.
        /// </summary>
        internal static string SelectEventType {
            get {
                return ResourceManager.GetString("SelectEventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set IP Range.
        /// </summary>
        internal static string SetIPRange {
            get {
                return ResourceManager.GetString("SetIPRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Information.
        /// </summary>
        internal static string SiteInformation {
            get {
                return ResourceManager.GetString("SiteInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Name.
        /// </summary>
        internal static string SiteName {
            get {
                return ResourceManager.GetString("SiteName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Not Permitted For Device Role.
        /// </summary>
        internal static string SiteNotPermittedForDeviceRole {
            get {
                return ResourceManager.GetString("SiteNotPermittedForDeviceRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Not Permitted For Device User.
        /// </summary>
        internal static string SiteNotPermittedForDeviceUser {
            get {
                return ResourceManager.GetString("SiteNotPermittedForDeviceUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sites that the role '{0}' may access.
        /// </summary>
        internal static string SitePermission_Role_HelpText {
            get {
                return ResourceManager.GetString("SitePermission_Role_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sites that the user '{0}' may access.
        /// </summary>
        internal static string SitePermission_User_HelpText {
            get {
                return ResourceManager.GetString("SitePermission_User_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software.
        /// </summary>
        internal static string Software {
            get {
                return ResourceManager.GetString("Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Swing.
        /// </summary>
        internal static string Swing {
            get {
                return ResourceManager.GetString("Swing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template Schedule Name.
        /// </summary>
        internal static string TemplateScheduleName {
            get {
                return ResourceManager.GetString("TemplateScheduleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip Have Not Recording Stroages.
        /// </summary>
        internal static string TipHaveNotRecordingStroages {
            get {
                return ResourceManager.GetString("TipHaveNotRecordingStroages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip Proximity Cameras.
        /// </summary>
        internal static string TipProximityCameras {
            get {
                return ResourceManager.GetString("TipProximityCameras", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the network address of a {0} device and press Enter to add it.
        /// </summary>
        internal static string TipQuickAdd {
            get {
                return ResourceManager.GetString("TipQuickAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No recording schedule setting.
        /// </summary>
        internal static string TipRecSchedule_NoRecordingSet {
            get {
                return ResourceManager.GetString("TipRecSchedule_NoRecordingSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording active ({0}).
        /// </summary>
        internal static string TipRecSchedule_RecordingActive {
            get {
                return ResourceManager.GetString("TipRecSchedule_RecordingActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording not active ({0}).
        /// </summary>
        internal static string TipRecSchedule_RecordingNotActive {
            get {
                return ResourceManager.GetString("TipRecSchedule_RecordingNotActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Enter Schedule Name.
        /// </summary>
        internal static string TitleEnterScheduleName {
            get {
                return ResourceManager.GetString("TitleEnterScheduleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Video Setting.
        /// </summary>
        internal static string TitleVideoSetting {
            get {
                return ResourceManager.GetString("TitleVideoSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total devices: .
        /// </summary>
        internal static string TotalDeviceCount {
            get {
                return ResourceManager.GetString("TotalDeviceCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trial version: {0} days remaining.
        /// </summary>
        internal static string TrialRemainingDays {
            get {
                return ResourceManager.GetString("TrialRemainingDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL Map Page.
        /// </summary>
        internal static string URLMapPage {
            get {
                return ResourceManager.GetString("URLMapPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Device.
        /// </summary>
        internal static string UseDevice {
            get {
                return ResourceManager.GetString("UseDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to user.
        /// </summary>
        internal static string User_Lower {
            get {
                return ResourceManager.GetString("User_Lower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        internal static string Username {
            get {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete '{0}'.
        /// </summary>
        internal static string UserPopupDelete {
            get {
                return ResourceManager.GetString("UserPopupDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VA Detect Type Disable.
        /// </summary>
        internal static string VADetectType_Disable {
            get {
                return ResourceManager.GetString("VADetectType_Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VA Detect Type Hardware.
        /// </summary>
        internal static string VADetectType_Hardware {
            get {
                return ResourceManager.GetString("VADetectType_Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VA Detect Type Software.
        /// </summary>
        internal static string VADetectType_Software {
            get {
                return ResourceManager.GetString("VADetectType_Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VA Detect Type Video Analytics.
        /// </summary>
        internal static string VADetectType_VideoAnalytics {
            get {
                return ResourceManager.GetString("VADetectType_VideoAnalytics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Online Device.
        /// </summary>
        internal static string VerifyOnlineDevice {
            get {
                return ResourceManager.GetString("VerifyOnlineDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting Storage Information Caption.
        /// </summary>
        internal static string WaitingStorageInformationCaption {
            get {
                return ResourceManager.GetString("WaitingStorageInformationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting Storage Information Content.
        /// </summary>
        internal static string WaitingStorageInformationContent {
            get {
                return ResourceManager.GetString("WaitingStorageInformationContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Port.
        /// </summary>
        internal static string WebPort {
            get {
                return ResourceManager.GetString("WebPort", resourceCulture);
            }
        }
    }
}
