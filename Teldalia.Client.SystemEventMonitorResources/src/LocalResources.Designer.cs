namespace Teldalia.Client.SystemEventMonitorResources {
    /// <summary>
    ///   지역화된 문자열 등을 찾기 위한 강력한 형식의 리소스 클래스입니다.
    /// </summary>
    // 이 클래스는 ResGen 또는 Visual Studio와 같은 도구를 통해 StronglyTypedResourceBuilder
    // 클래스에서 자동으로 생성되었습니다.
    // 멤버를 추가하거나 제거하려면 .ResX 파일을 편집한 다음 /str 옵션을 사용하여 ResGen
    // 을(를) 다시 실행하거나 VS 프로젝트를 다시 빌드하십시오.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalResources() {
        }
        
        /// <summary>
        ///   이 클래스에서 사용하는 캐시된 ResourceManager 인스턴스를 반환합니다.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.Client.SystemEventMonitorResources.LocalResources", typeof(LocalResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   이 강력한 형식의 리소스 클래스를 사용하여 모든 리소스 조회에 대한 현재 스레드의 CurrentUICulture
        ///   속성을 재정의합니다.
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
        
        public static global::System.Drawing.Icon AssetHistory {
            get {
                object obj = ResourceManager.GetObject("AssetHistory", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon AssetHistory_Print {
            get {
                object obj = ResourceManager.GetObject("AssetHistory_Print", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon AssetHistory_Save {
            get {
                object obj = ResourceManager.GetObject("AssetHistory_Save", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Attention {
            get {
                object obj = ResourceManager.GetObject("Attention", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon CameraConnection_Error {
            get {
                object obj = ResourceManager.GetObject("CameraConnection_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon CameraConnection_Normal {
            get {
                object obj = ResourceManager.GetObject("CameraConnection_Normal", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon CheckList {
            get {
                object obj = ResourceManager.GetObject("CheckList", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Computer {
            get {
                object obj = ResourceManager.GetObject("Computer", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon DaySearch {
            get {
                object obj = ResourceManager.GetObject("DaySearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon DetailInformation {
            get {
                object obj = ResourceManager.GetObject("DetailInformation", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon DeviceLogSearch {
            get {
                object obj = ResourceManager.GetObject("DeviceLogSearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon DeviceStatus {
            get {
                object obj = ResourceManager.GetObject("DeviceStatus", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Disk_Error {
            get {
                object obj = ResourceManager.GetObject("Disk_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Disk_Normal {
            get {
                object obj = ResourceManager.GetObject("Disk_Normal", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon FailureSearch {
            get {
                object obj = ResourceManager.GetObject("FailureSearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon FixedDrive_Error {
            get {
                object obj = ResourceManager.GetObject("FixedDrive_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Flag_Green {
            get {
                object obj = ResourceManager.GetObject("Flag_Green", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Flag_None {
            get {
                object obj = ResourceManager.GetObject("Flag_None", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Flag_Red {
            get {
                object obj = ResourceManager.GetObject("Flag_Red", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Flag_Yellow {
            get {
                object obj = ResourceManager.GetObject("Flag_Yellow", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon GeneratePassword {
            get {
                object obj = ResourceManager.GetObject("GeneratePassword", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon GroupList {
            get {
                object obj = ResourceManager.GetObject("GroupList", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon HealthCheckSearch {
            get {
                object obj = ResourceManager.GetObject("HealthCheckSearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon HostLogSearch {
            get {
                object obj = ResourceManager.GetObject("HostLogSearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon HostStatus {
            get {
                object obj = ResourceManager.GetObject("HostStatus", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon NetworkDevice {
            get {
                object obj = ResourceManager.GetObject("NetworkDevice", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon NetworkDrive_Error {
            get {
                object obj = ResourceManager.GetObject("NetworkDrive_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon NormalList {
            get {
                object obj = ResourceManager.GetObject("NormalList", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon RangeSearch {
            get {
                object obj = ResourceManager.GetObject("RangeSearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Record_Error {
            get {
                object obj = ResourceManager.GetObject("Record_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Record_Normal {
            get {
                object obj = ResourceManager.GetObject("Record_Normal", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Record_Warning {
            get {
                object obj = ResourceManager.GetObject("Record_Warning", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon SaveList {
            get {
                object obj = ResourceManager.GetObject("SaveList", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Icon SearchResult {
            get {
                object obj = ResourceManager.GetObject("SearchResult", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SplashScreen_Bottom {
            get {
                object obj = ResourceManager.GetObject("SplashScreen_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SplashScreen_Top {
            get {
                object obj = ResourceManager.GetObject("SplashScreen_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon SystemLogSearch {
            get {
                object obj = ResourceManager.GetObject("SystemLogSearch", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Temperature_Error {
            get {
                object obj = ResourceManager.GetObject("Temperature_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Temperature_Normal {
            get {
                object obj = ResourceManager.GetObject("Temperature_Normal", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon VideoLoss_Error {
            get {
                object obj = ResourceManager.GetObject("VideoLoss_Error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon VideoLoss_Normal {
            get {
                object obj = ResourceManager.GetObject("VideoLoss_Normal", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
