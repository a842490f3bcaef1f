namespace Teldalia.Client.RemoteClient.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.Client.RemoteClient.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Admin Tool Tool Tip.
        /// </summary>
        internal static string AdminToolToolTip {
            get {
                return ResourceManager.GetString("AdminToolToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Toolbar.
        /// </summary>
        internal static string AdvancedToolbar {
            get {
                return ResourceManager.GetString("AdvancedToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Tool Tip.
        /// </summary>
        internal static string AdvancedToolTip {
            get {
                return ResourceManager.GetString("AdvancedToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Detail Tool Tip.
        /// </summary>
        internal static string AlarmDetailToolTip {
            get {
                return ResourceManager.GetString("AlarmDetailToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Generate Report Toolbar.
        /// </summary>
        internal static string AlarmGenerateReportToolbar {
            get {
                return ResourceManager.GetString("AlarmGenerateReportToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Generate Report Tool Tip.
        /// </summary>
        internal static string AlarmGenerateReportToolTip {
            get {
                return ResourceManager.GetString("AlarmGenerateReportToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Save Tool Tip.
        /// </summary>
        internal static string AlarmSaveToolTip {
            get {
                return ResourceManager.GetString("AlarmSaveToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmark Toolbar.
        /// </summary>
        internal static string BookmarkToolbar {
            get {
                return ResourceManager.GetString("BookmarkToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmark Tool Tip.
        /// </summary>
        internal static string BookmarkToolTip {
            get {
                return ResourceManager.GetString("BookmarkToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Clear All Toolbar.
        /// </summary>
        internal static string ClearAllToolbar {
            get {
                return ResourceManager.GetString("ClearAllToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear All Tool Tip.
        /// </summary>
        internal static string ClearAllToolTip {
            get {
                return ResourceManager.GetString("ClearAllToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Option Form Password Not Match Message.
        /// </summary>
        internal static string ClientOptionForm_PasswordNotMatchMessage {
            get {
                return ResourceManager.GetString("ClientOptionForm_PasswordNotMatchMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Active Tab Tool Tip.
        /// </summary>
        internal static string CloseActiveTabToolTip {
            get {
                return ResourceManager.GetString("CloseActiveTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config Manager Tool Tip.
        /// </summary>
        internal static string ConfigManagerToolTip {
            get {
                return ResourceManager.GetString("ConfigManagerToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Critical System Tool Tip.
        /// </summary>
        internal static string CriticalSystemToolTip {
            get {
                return ResourceManager.GetString("CriticalSystemToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit Application Tool Tip.
        /// </summary>
        internal static string ExitApplicationToolTip {
            get {
                return ResourceManager.GetString("ExitApplicationToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Export Image Toolbar.
        /// </summary>
        internal static string ExportImageToolbar {
            get {
                return ResourceManager.GetString("ExportImageToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Image Tool Tip.
        /// </summary>
        internal static string ExportImageToolTip {
            get {
                return ResourceManager.GetString("ExportImageToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export View Image Tool Tip.
        /// </summary>
        internal static string ExportViewImageToolTip {
            get {
                return ResourceManager.GetString("ExportViewImageToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failover Connect Message.
        /// </summary>
        internal static string FailoverConnectMessage {
            get {
                return ResourceManager.GetString("FailoverConnectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Alarms Toolbar.
        /// </summary>
        internal static string FilterAlarmsToolbar {
            get {
                return ResourceManager.GetString("FilterAlarmsToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Alarms Tool Tip.
        /// </summary>
        internal static string FilterAlarmsToolTip {
            get {
                return ResourceManager.GetString("FilterAlarmsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed Layout Toolbar.
        /// </summary>
        internal static string FixedLayoutToolbar {
            get {
                return ResourceManager.GetString("FixedLayoutToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed Layout Tool Tip.
        /// </summary>
        internal static string FixedLayoutToolTip {
            get {
                return ResourceManager.GetString("FixedLayoutToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Screen Toolbar.
        /// </summary>
        internal static string FullScreenToolbar {
            get {
                return ResourceManager.GetString("FullScreenToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Screen Tool Tip.
        /// </summary>
        internal static string FullScreenToolTip {
            get {
                return ResourceManager.GetString("FullScreenToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guest Account.
        /// </summary>
        internal static string GuestAccount {
            get {
                return ResourceManager.GetString("GuestAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inadequate Permssion.
        /// </summary>
        internal static string InadequatePermssion {
            get {
                return ResourceManager.GetString("InadequatePermssion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information Title.
        /// </summary>
        internal static string InformationTitle {
            get {
                return ResourceManager.GetString("InformationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize.
        /// </summary>
        internal static string Initialize {
            get {
                return ResourceManager.GetString("Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Generation Tool Tip.
        /// </summary>
        internal static string KeyGenerationToolTip {
            get {
                return ResourceManager.GetString("KeyGenerationToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Save Toolbar.
        /// </summary>
        internal static string LayoutSaveToolbar {
            get {
                return ResourceManager.GetString("LayoutSaveToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Save Tool Tip.
        /// </summary>
        internal static string LayoutSaveToolTip {
            get {
                return ResourceManager.GetString("LayoutSaveToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Toolbar.
        /// </summary>
        internal static string LayoutToolbar {
            get {
                return ResourceManager.GetString("LayoutToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout Tool Tip.
        /// </summary>
        internal static string LayoutToolTip {
            get {
                return ResourceManager.GetString("LayoutToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Live Alarm Tool Tip.
        /// </summary>
        internal static string LiveAlarmToolTip {
            get {
                return ResourceManager.GetString("LiveAlarmToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Hotspot Tool Tip.
        /// </summary>
        internal static string LiveHotspotToolTip {
            get {
                return ResourceManager.GetString("LiveHotspotToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live PTZ Tool Tip.
        /// </summary>
        internal static string LivePTZToolTip {
            get {
                return ResourceManager.GetString("LivePTZToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Search Tool Tip.
        /// </summary>
        internal static string LiveSearchToolTip {
            get {
                return ResourceManager.GetString("LiveSearchToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Viewer Tool Tip.
        /// </summary>
        internal static string LiveViewerToolTip {
            get {
                return ResourceManager.GetString("LiveViewerToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Finalizing ....
        /// </summary>
        internal static string LoadingStep_Finialize {
            get {
                return ResourceManager.GetString("LoadingStep_Finialize", resourceCulture);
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
        ///   Looks up a localized string similar to Initializing ....
        /// </summary>
        internal static string LoadingStep_Initialize {
            get {
                return ResourceManager.GetString("LoadingStep_Initialize", resourceCulture);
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
        ///   Looks up a localized string similar to Loading the program options ....
        /// </summary>
        internal static string LoadingStep_LoadProgramOptions {
            get {
                return ResourceManager.GetString("LoadingStep_LoadProgramOptions", resourceCulture);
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
        ///   Looks up a localized string similar to Lock Tiles Tool Tip.
        /// </summary>
        internal static string LockTilesToolTip {
            get {
                return ResourceManager.GetString("LockTilesToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Tile Toolbar.
        /// </summary>
        internal static string LockTileToolbar {
            get {
                return ResourceManager.GetString("LockTileToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Client Login.
        /// </summary>
        internal static string LoginRemoteClient {
            get {
                return ResourceManager.GetString("LoginRemoteClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VES Manager Login.
        /// </summary>
        internal static string LoginVesManager {
            get {
                return ResourceManager.GetString("LoginVesManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Off Tool Tip.
        /// </summary>
        internal static string LogOffToolTip {
            get {
                return ResourceManager.GetString("LogOffToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Division Viewer Toolbar.
        /// </summary>
        internal static string MapDivisionViewerToolbar {
            get {
                return ResourceManager.GetString("MapDivisionViewerToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Division Viewer Tool Tip.
        /// </summary>
        internal static string MapDivisionViewerToolTip {
            get {
                return ResourceManager.GetString("MapDivisionViewerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Tool Tip.
        /// </summary>
        internal static string MapToolTip {
            get {
                return ResourceManager.GetString("MapToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Do you want to exit the program?.
        /// </summary>
        internal static string MsgExitProgram {
            get {
                return ResourceManager.GetString("MsgExitProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Initialize Failed.
        /// </summary>
        internal static string MsgInitializeFailed {
            get {
                return ResourceManager.GetString("MsgInitializeFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Invalid Password.
        /// </summary>
        internal static string MsgInvalidPassword {
            get {
                return ResourceManager.GetString("MsgInvalidPassword", resourceCulture);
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
        ///   Looks up a localized string similar to New Alarm Manager.
        /// </summary>
        internal static string NewAlarmManager {
            get {
                return ResourceManager.GetString("NewAlarmManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Alarm Manager Tip Text.
        /// </summary>
        internal static string NewAlarmManagerTipText {
            get {
                return ResourceManager.GetString("NewAlarmManagerTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New DVR Search Tool Tip.
        /// </summary>
        internal static string NewDVRSearchToolTip {
            get {
                return ResourceManager.GetString("NewDVRSearchToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Live Viewer Tool Tip.
        /// </summary>
        internal static string NewLiveViewerToolTip {
            get {
                return ResourceManager.GetString("NewLiveViewerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New LPR Tool Tip.
        /// </summary>
        internal static string NewLPRToolTip {
            get {
                return ResourceManager.GetString("NewLPRToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Map Tool Tip.
        /// </summary>
        internal static string NewMapToolTip {
            get {
                return ResourceManager.GetString("NewMapToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Recognition Tool Tip.
        /// </summary>
        internal static string NewRecognitionToolTip {
            get {
                return ResourceManager.GetString("NewRecognitionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Search Tool Tip.
        /// </summary>
        internal static string NewSearchToolTip {
            get {
                return ResourceManager.GetString("NewSearchToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Ves Tool Tip.
        /// </summary>
        internal static string NewVesToolTip {
            get {
                return ResourceManager.GetString("NewVesToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Name.
        /// </summary>
        internal static string NoName {
            get {
                return ResourceManager.GetString("NoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal Account.
        /// </summary>
        internal static string NormalAccount {
            get {
                return ResourceManager.GetString("NormalAccount", resourceCulture);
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
        ///   Looks up a localized string similar to Open Alarm Manager Tip Text.
        /// </summary>
        internal static string OpenAlarmManagerTipText {
            get {
                return ResourceManager.GetString("OpenAlarmManagerTipText", resourceCulture);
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
        ///   Looks up a localized string similar to Your password expires on {0}. Please change it..
        /// </summary>
        internal static string PasswordExpireInfo {
            get {
                return ResourceManager.GetString("PasswordExpireInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Expire Title.
        /// </summary>
        internal static string PasswordExpireTitle {
            get {
                return ResourceManager.GetString("PasswordExpireTitle", resourceCulture);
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
        ///   Looks up a localized string similar to Print Image Toolbar.
        /// </summary>
        internal static string PrintImageToolbar {
            get {
                return ResourceManager.GetString("PrintImageToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Image Tool Tip.
        /// </summary>
        internal static string PrintImageToolTip {
            get {
                return ResourceManager.GetString("PrintImageToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Client.
        /// </summary>
        internal static string RemoteClient {
            get {
                return ResourceManager.GetString("RemoteClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Client Option Toolbar.
        /// </summary>
        internal static string RemoteClientOptionToolbar {
            get {
                return ResourceManager.GetString("RemoteClientOptionToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Client Option Tool Tip.
        /// </summary>
        internal static string RemoteClientOptionToolTip {
            get {
                return ResourceManager.GetString("RemoteClientOptionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource View Toolbar.
        /// </summary>
        internal static string ResourceViewToolbar {
            get {
                return ResourceManager.GetString("ResourceViewToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource View Tool Tip.
        /// </summary>
        internal static string ResourceViewToolTip {
            get {
                return ResourceManager.GetString("ResourceViewToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ribbon Group Window.
        /// </summary>
        internal static string RibbonGroupWindow {
            get {
                return ResourceManager.GetString("RibbonGroupWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Alarm Toolbar.
        /// </summary>
        internal static string SaveAlarmToolbar {
            get {
                return ResourceManager.GetString("SaveAlarmToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Camera OSD Color.
        /// </summary>
        internal static string SaveCameraOSDColor {
            get {
                return ResourceManager.GetString("SaveCameraOSDColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screen Recording Tool Tip.
        /// </summary>
        internal static string ScreenRecordingToolTip {
            get {
                return ResourceManager.GetString("ScreenRecordingToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Alarms Toolbar.
        /// </summary>
        internal static string SearchAlarmsToolbar {
            get {
                return ResourceManager.GetString("SearchAlarmsToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Alarms Tool Tip.
        /// </summary>
        internal static string SearchAlarmsToolTip {
            get {
                return ResourceManager.GetString("SearchAlarmsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Tool Tip.
        /// </summary>
        internal static string SearchToolTip {
            get {
                return ResourceManager.GetString("SearchToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Critical View Toolbar.
        /// </summary>
        internal static string ShowCriticalViewToolbar {
            get {
                return ResourceManager.GetString("ShowCriticalViewToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Hotspot Toolbar.
        /// </summary>
        internal static string ShowHotspotToolbar {
            get {
                return ResourceManager.GetString("ShowHotspotToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Live Alarm Toolbar.
        /// </summary>
        internal static string ShowLiveAlarmToolbar {
            get {
                return ResourceManager.GetString("ShowLiveAlarmToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Live PTZ Toolbar.
        /// </summary>
        internal static string ShowLivePTZToolbar {
            get {
                return ResourceManager.GetString("ShowLivePTZToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Live Search Toolbar.
        /// </summary>
        internal static string ShowLiveSearchToolbar {
            get {
                return ResourceManager.GetString("ShowLiveSearchToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Recognition Toolbar.
        /// </summary>
        internal static string ShowRecognitionToolbar {
            get {
                return ResourceManager.GetString("ShowRecognitionToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Recognition Tool Tip.
        /// </summary>
        internal static string ShowRecognitionToolTip {
            get {
                return ResourceManager.GetString("ShowRecognitionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple Toolbar.
        /// </summary>
        internal static string SimpleToolbar {
            get {
                return ResourceManager.GetString("SimpleToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple Tool Tip.
        /// </summary>
        internal static string SimpleToolTip {
            get {
                return ResourceManager.GetString("SimpleToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Auto Tracking Toolbar.
        /// </summary>
        internal static string StartAutoTrackingToolbar {
            get {
                return ResourceManager.GetString("StartAutoTrackingToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Auto Tracking Tool Tip.
        /// </summary>
        internal static string StartAutoTrackingToolTip {
            get {
                return ResourceManager.GetString("StartAutoTrackingToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Manual Tracking Toolbar.
        /// </summary>
        internal static string StartManualTrackingToolbar {
            get {
                return ResourceManager.GetString("StartManualTrackingToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Manual Tracking Tool Tip.
        /// </summary>
        internal static string StartManualTrackingToolTip {
            get {
                return ResourceManager.GetString("StartManualTrackingToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stretching Toolbar.
        /// </summary>
        internal static string StretchingToolbar {
            get {
                return ResourceManager.GetString("StretchingToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stretching Tool Tip.
        /// </summary>
        internal static string StretchingToolTip {
            get {
                return ResourceManager.GetString("StretchingToolTip", resourceCulture);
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
        ///   Looks up a localized string similar to Un Assigned Device.
        /// </summary>
        internal static string UnAssignedDevice {
            get {
                return ResourceManager.GetString("UnAssignedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undock Window Toolbar.
        /// </summary>
        internal static string UndockWindowToolbar {
            get {
                return ResourceManager.GetString("UndockWindowToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undock Window Tool Tip.
        /// </summary>
        internal static string UndockWindowToolTip {
            get {
                return ResourceManager.GetString("UndockWindowToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Clip Toolbar.
        /// </summary>
        internal static string VideoClipToolbar {
            get {
                return ResourceManager.GetString("VideoClipToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Clip Tool Tip.
        /// </summary>
        internal static string VideoClipToolTip {
            get {
                return ResourceManager.GetString("VideoClipToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning Message Title.
        /// </summary>
        internal static string WarningMessageTitle {
            get {
                return ResourceManager.GetString("WarningMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo Map Lock Toolbar.
        /// </summary>
        internal static string YahooMapLockToolbar {
            get {
                return ResourceManager.GetString("YahooMapLockToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo Map Lock Tool Tip.
        /// </summary>
        internal static string YahooMapLockToolTip {
            get {
                return ResourceManager.GetString("YahooMapLockToolTip", resourceCulture);
            }
        }
    }
}
