namespace Teldalia.SharedResources {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class OEMResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OEMResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.SharedResources.OEMResources", typeof(OEMResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

		public static string AddIPDevice {
            get {
                return ResourceManager.GetString("AddIPDevice", resourceCulture);
            }
        }
        
        public static string AddNewGroup {
            get {
                return ResourceManager.GetString("AddNewGroup", resourceCulture);
            }
        }
        
        public static string AddNewMap {
            get {
                return ResourceManager.GetString("AddNewMap", resourceCulture);
            }
        }
        
        public static string AddNewProfile {
            get {
                return ResourceManager.GetString("AddNewProfile", resourceCulture);
            }
        }

		public static string AddNewRecorder {
			get {
				return ResourceManager.GetString("AddNewRecorder", resourceCulture);
			}
		}

		public static string AddNewSchedule {
            get {
                return ResourceManager.GetString("AddNewSchedule", resourceCulture);
            }
        }
        
        public static string AddNewSite {
            get {
                return ResourceManager.GetString("AddNewSite", resourceCulture);
            }
        }
        
        public static string AddNewUser {
            get {
                return ResourceManager.GetString("AddNewUser", resourceCulture);
            }
        }
        
        public static string AddSite {
            get {
                return ResourceManager.GetString("AddSite", resourceCulture);
            }
        }

		public static string AddSiteGroup {
			get {
				return ResourceManager.GetString("AddSiteGroup", resourceCulture);
			}
		}

		public static string ArchiveFormat {
            get {
                return ResourceManager.GetString("ArchiveFormat", resourceCulture);
            }
        }
        
        public static string CommonLog {
            get {
                return ResourceManager.GetString("CommonLog", resourceCulture);
            }
        }
        
        public static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        public static string DeleteGroup {
            get {
                return ResourceManager.GetString("DeleteGroup", resourceCulture);
            }
        }
        
        public static string DeleteMap {
            get {
                return ResourceManager.GetString("DeleteMap", resourceCulture);
            }
        }
        
        public static string DeleteProfile {
            get {
                return ResourceManager.GetString("DeleteProfile", resourceCulture);
            }
        }
        
        public static string DeleteSchedule {
            get {
                return ResourceManager.GetString("DeleteSchedule", resourceCulture);
            }
        }
        
        public static string DeleteSite {
            get {
                return ResourceManager.GetString("DeleteSite", resourceCulture);
            }
        }
        
        public static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        public static string Discovered {
            get {
                return ResourceManager.GetString("Discovered", resourceCulture);
            }
        }
        
        public static string DiscoveredDeviceModel {
            get {
                return ResourceManager.GetString("DiscoveredDeviceModel", resourceCulture);
            }
        }
        
        public static string EditSite {
            get {
                return ResourceManager.GetString("EditSite", resourceCulture);
            }
        }
        
        public static string Launch {
            get {
                return ResourceManager.GetString("Launch", resourceCulture);
            }
        }
        
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }

		public static string Recorder {
			get {
				return ResourceManager.GetString("Recorder", resourceCulture);
			}
		}

		public static string SearchInLive {
            get {
                return ResourceManager.GetString("SearchInLive", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string Site {
            get {
                return ResourceManager.GetString("Site", resourceCulture);
            }
        }

		public static string SiteGroup {
			get {
				return ResourceManager.GetString("SiteGroup", resourceCulture);
			}
		}

		public static string Sites {
            get {
                return ResourceManager.GetString("Sites", resourceCulture);
            }
        }
        
        public static string SnapShot {
            get {
                return ResourceManager.GetString("SnapShot", resourceCulture);
            }
        }
        
        public static string SystemLog {
            get {
                return ResourceManager.GetString("SystemLog", resourceCulture);
            }
        }
        
        public static string UserRoles {
            get {
                return ResourceManager.GetString("UserRoles", resourceCulture);
            }
        }
        
        public static string WebSite {
            get {
                return ResourceManager.GetString("WebSite", resourceCulture);
            }
        }
    }
}
