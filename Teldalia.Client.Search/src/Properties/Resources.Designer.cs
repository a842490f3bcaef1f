namespace Teldalia.Client.Search.Properties {
    /// <summary>
    ///   <para>
    ///     Provides the definition for public members using designer
    ///   </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.Client.Search.Properties.Resources", typeof(Resources).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bookmark menu.
        /// </summary>
        public static string AddBookmark {
            get {
                return ResourceManager.GetString("AddBookmark", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bookmark.
        /// </summary>
        public static string Bookmark {
            get {
                return ResourceManager.GetString("Bookmark", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current user have no write Alarms permission.
        /// </summary>
        public static string EditAlarmsPermissionDeny {
            get {
                return ResourceManager.GetString("EditAlarmsPermissionDeny", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select motion search area.
        /// </summary>
        public static string EmptyMotionAreaMessage {
            get {
                return ResourceManager.GetString("EmptyMotionAreaMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Execute Export Program Error :.
        /// </summary>
        public static string ExecuteExportProgramError {
            get {
                return ResourceManager.GetString("ExecuteExportProgramError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current user have no export data permission.
        /// </summary>
        public static string ExportPermissionDeny {
            get {
                return ResourceManager.GetString("ExportPermissionDeny", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        public static string ExportTitle {
            get {
                return ResourceManager.GetString("ExportTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failover().
        /// </summary>
        public static string FailoverHistory {
            get {
                return ResourceManager.GetString("FailoverHistory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HideSmart.
        /// </summary>
        public static string HideSmartOption {
            get {
                return ResourceManager.GetString("HideSmartOption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hotspot.
        /// </summary>
        public static string Hotspot {
            get {
                return ResourceManager.GetString("Hotspot", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image data is empty.
        /// </summary>
        public static string ImageDataEmpty {
            get {
                return ResourceManager.GetString("ImageDataEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loading data ...
        /// </summary>
        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        public static string MediaController_Alarm {
            get {
                return ResourceManager.GetString("MediaController_Alarm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Audio.
        /// </summary>
        public static string MediaController_Audio {
            get {
                return ResourceManager.GetString("MediaController_Audio", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string MediaController_Continuous {
            get {
                return ResourceManager.GetString("MediaController_Continuous", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        public static string MediaController_Event {
            get {
                return ResourceManager.GetString("MediaController_Event", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Motion.
        /// </summary>
        public static string MediaController_Motion {
            get {
                return ResourceManager.GetString("MediaController_Motion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Resize.
        /// </summary>
        public static string MediaController_Resize {
            get {
                return ResourceManager.GetString("MediaController_Resize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DVR Search.
        /// </summary>
        public static string ModuleType_DVRSearch {
            get {
                return ResourceManager.GetString("ModuleType_DVRSearch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Motion data collecting ...
        /// </summary>
        public static string MotionSearching {
            get {
                return ResourceManager.GetString("MotionSearching", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Motion data collecting stop.
        /// </summary>
        public static string MotionSearchStop {
            get {
                return ResourceManager.GetString("MotionSearchStop", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No permission to access.
        /// </summary>
        public static string PermissionProblem {
            get {
                return ResourceManager.GetString("PermissionProblem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please wait ...
        /// </summary>
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print Image.
        /// </summary>
        public static string PrintImage {
            get {
                return ResourceManager.GetString("PrintImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current user have no print image permission.
        /// </summary>
        public static string PrintImagePermissionDeny {
            get {
                return ResourceManager.GetString("PrintImagePermissionDeny", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Image.
        /// </summary>
        public static string SaveImage {
            get {
                return ResourceManager.GetString("SaveImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ShowSmart.
        /// </summary>
        public static string ShowSmartOption {
            get {
                return ResourceManager.GetString("ShowSmartOption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End Time.
        /// </summary>
        public static string Smart_EndTime {
            get {
                return ResourceManager.GetString("Smart_EndTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Analysis [ Frame .
        /// </summary>
        public static string Smart_FrameAnalysis {
            get {
                return ResourceManager.GetString("Smart_FrameAnalysis", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Motion Value.
        /// </summary>
        public static string Smart_MotionValueText {
            get {
                return ResourceManager.GetString("Smart_MotionValueText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Noise Filter.
        /// </summary>
        public static string Smart_NoiseFilter {
            get {
                return ResourceManager.GetString("Smart_NoiseFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Non Display List.
        /// </summary>
        public static string Smart_NonDisplay {
            get {
                return ResourceManager.GetString("Smart_NonDisplay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sensitivity.
        /// </summary>
        public static string Smart_Sensitivity {
            get {
                return ResourceManager.GetString("Smart_Sensitivity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string Smart_Start {
            get {
                return ResourceManager.GetString("Smart_Start", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        public static string Smart_StartTime {
            get {
                return ResourceManager.GetString("Smart_StartTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Smart_Status {
            get {
                return ResourceManager.GetString("Smart_Status", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string Smart_Stop {
            get {
                return ResourceManager.GetString("Smart_Stop", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to search time less than 1 second, Please search more time.
        /// </summary>
        public static string Smart1MoreTime {
            get {
                return ResourceManager.GetString("Smart1MoreTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smart Result.
        /// </summary>
        public static string SmartResult {
            get {
                return ResourceManager.GetString("SmartResult", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smart search result window have be open, Please close and researching.
        /// </summary>
        public static string SmartResultWaitingMessage {
            get {
                return ResourceManager.GetString("SmartResultWaitingMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please setting video start and end time.
        /// </summary>
        public static string SmartSearchTimeError {
            get {
                return ResourceManager.GetString("SmartSearchTimeError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smart Search.
        /// </summary>
        public static string SmartSearchTitle {
            get {
                return ResourceManager.GetString("SmartSearchTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Success added bookmark.
        /// </summary>
        public static string SuccessBookmarkAdded {
            get {
                return ResourceManager.GetString("SuccessBookmarkAdded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Play Backward.
        /// </summary>
        public static string TipBackwardPlay {
            get {
                return ResourceManager.GetString("TipBackwardPlay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Play Forward.
        /// </summary>
        public static string TipForwardPlay {
            get {
                return ResourceManager.GetString("TipForwardPlay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failover history show only enable one slot of recording.
        /// </summary>
        public static string TipHaveNotRecordingStroages {
            get {
                return ResourceManager.GetString("TipHaveNotRecordingStroages", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No Recording schedule setting.
        /// </summary>
        public static string TipRecSchedule_NoRecordingSet {
            get {
                return ResourceManager.GetString("TipRecSchedule_NoRecordingSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recording active.
        /// </summary>
        public static string TipRecSchedule_RecordingActive {
            get {
                return ResourceManager.GetString("TipRecSchedule_RecordingActive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recording not active.
        /// </summary>
        public static string TipRecSchedule_RecordingNotActive {
            get {
                return ResourceManager.GetString("TipRecSchedule_RecordingNotActive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step Backward.
        /// </summary>
        public static string TipStepBackward {
            get {
                return ResourceManager.GetString("TipStepBackward", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step Forward.
        /// </summary>
        public static string TipStepForward {
            get {
                return ResourceManager.GetString("TipStepForward", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop Play.
        /// </summary>
        public static string TipStop {
            get {
                return ResourceManager.GetString("TipStop", resourceCulture);
            }
        }
    }
}
