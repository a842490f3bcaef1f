namespace Teldalia.Client.SystemEventMonitor.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.Client.SystemEventMonitor.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio In.
        /// </summary>
        internal static string AudioIn {
            get {
                return ResourceManager.GetString("AudioIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Out.
        /// </summary>
        internal static string AudioOut {
            get {
                return ResourceManager.GetString("AudioOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel.
        /// </summary>
        internal static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Failure.
        /// </summary>
        internal static string ConnectionFailure {
            get {
                return ResourceManager.GetString("ConnectionFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detail Information.
        /// </summary>
        internal static string DetailInformation {
            get {
                return ResourceManager.GetString("DetailInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        internal static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Count.
        /// </summary>
        internal static string DeviceCount {
            get {
                return ResourceManager.GetString("DeviceCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device ID.
        /// </summary>
        internal static string DeviceID {
            get {
                return ResourceManager.GetString("DeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Status Installing.
        /// </summary>
        internal static string DeviceStatusInstalling {
            get {
                return ResourceManager.GetString("DeviceStatusInstalling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Status None.
        /// </summary>
        internal static string DeviceStatusNone {
            get {
                return ResourceManager.GetString("DeviceStatusNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Status Recovering.
        /// </summary>
        internal static string DeviceStatusRecovering {
            get {
                return ResourceManager.GetString("DeviceStatusRecovering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Error.
        /// </summary>
        internal static string DiskError {
            get {
                return ResourceManager.GetString("DiskError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Temperature Warning.
        /// </summary>
        internal static string DiskTemperatureWarning {
            get {
                return ResourceManager.GetString("DiskTemperatureWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Information.
        /// </summary>
        internal static string GroupInformation {
            get {
                return ResourceManager.GetString("GroupInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Health Check Setup.
        /// </summary>
        internal static string HealthCheckSetup {
            get {
                return ResourceManager.GetString("HealthCheckSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        internal static string Host {
            get {
                return ResourceManager.GetString("Host", resourceCulture);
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
        ///   Looks up a localized string similar to Installed Date.
        /// </summary>
        internal static string InstalledDate {
            get {
                return ResourceManager.GetString("InstalledDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interop Server.
        /// </summary>
        internal static string InteropServer {
            get {
                return ResourceManager.GetString("InteropServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Event.
        /// </summary>
        internal static string LiveEvent {
            get {
                return ResourceManager.GetString("LiveEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Video.
        /// </summary>
        internal static string LiveVideo {
            get {
                return ResourceManager.GetString("LiveVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading data ...
        /// </summary>
        internal static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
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
        ///   Looks up a localized string similar to Manage Code.
        /// </summary>
        internal static string ManageCode {
            get {
                return ResourceManager.GetString("ManageCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Name.
        /// </summary>
        internal static string ModelName {
            get {
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Failure Comment Error.
        /// </summary>
        internal static string MsgFailureCommentError {
            get {
                return ResourceManager.GetString("MsgFailureCommentError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Failure Report Error.
        /// </summary>
        internal static string MsgFailureReportError {
            get {
                return ResourceManager.GetString("MsgFailureReportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restarting the server ....
        /// </summary>
        internal static string MsgRestartingServer {
            get {
                return ResourceManager.GetString("MsgRestartingServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server could not be restarted..
        /// </summary>
        internal static string MsgRestartServerFail {
            get {
                return ResourceManager.GetString("MsgRestartServerFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server was restarted..
        /// </summary>
        internal static string MsgRestartServerSucceed {
            get {
                return ResourceManager.GetString("MsgRestartServerSucceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file could not be saved..
        /// </summary>
        internal static string MsgSaveFail {
            get {
                return ResourceManager.GetString("MsgSaveFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved. Open the folder of the saved file?.
        /// </summary>
        internal static string MsgSaveSuccess {
            get {
                return ResourceManager.GetString("MsgSaveSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nothing found.
        /// </summary>
        internal static string MsgSearchNotFound {
            get {
                return ResourceManager.GetString("MsgSearchNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the CMS program.
        /// </summary>
        internal static string MsgSelectCMS {
            get {
                return ResourceManager.GetString("MsgSelectCMS", resourceCulture);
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
        ///   Looks up a localized string similar to Not Selected.
        /// </summary>
        internal static string NotSelected {
            get {
                return ResourceManager.GetString("NotSelected", resourceCulture);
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
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Conserve Continuous.
        /// </summary>
        internal static string RecordConserveContinuous {
            get {
                return ResourceManager.GetString("RecordConserveContinuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Continuous.
        /// </summary>
        internal static string RecordContinuous {
            get {
                return ResourceManager.GetString("RecordContinuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Event.
        /// </summary>
        internal static string RecordEvent {
            get {
                return ResourceManager.GetString("RecordEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Failure.
        /// </summary>
        internal static string RecordingFailure {
            get {
                return ResourceManager.GetString("RecordingFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relay.
        /// </summary>
        internal static string Relay {
            get {
                return ResourceManager.GetString("Relay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart Server.
        /// </summary>
        internal static string RestartServer {
            get {
                return ResourceManager.GetString("RestartServer", resourceCulture);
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
        ///   Looks up a localized string similar to Search Port.
        /// </summary>
        internal static string SearchPort {
            get {
                return ResourceManager.GetString("SearchPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Items.
        /// </summary>
        internal static string SelectedItems {
            get {
                return ResourceManager.GetString("SelectedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor.
        /// </summary>
        internal static string Sensor {
            get {
                return ResourceManager.GetString("Sensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server ID.
        /// </summary>
        internal static string ServerID {
            get {
                return ResourceManager.GetString("ServerID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting.
        /// </summary>
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage Server.
        /// </summary>
        internal static string StorageServer {
            get {
                return ResourceManager.GetString("StorageServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video In.
        /// </summary>
        internal static string VideoIn {
            get {
                return ResourceManager.GetString("VideoIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Loss.
        /// </summary>
        internal static string VideoLoss {
            get {
                return ResourceManager.GetString("VideoLoss", resourceCulture);
            }
        }
    }
}
