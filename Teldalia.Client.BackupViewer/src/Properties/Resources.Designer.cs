namespace Teldalia.Client.BackupViewer.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Teldalia.Client.BackupViewer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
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
        ///   Looks up a localized string similar to Backup Viewer.
        /// </summary>
        internal static string BackupViewer {
            get {
                return ResourceManager.GetString("BackupViewer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Check Password.
        /// </summary>
        internal static string CheckPassword {
            get {
                return ResourceManager.GetString("CheckPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The export is complete. Do you want to open the folder?.
        /// </summary>
        internal static string ExportCompleteMsg {
            get {
                return ResourceManager.GetString("ExportCompleteMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a password..
        /// </summary>
        internal static string MSG_Error_Password_Empty {
            get {
                return ResourceManager.GetString("MSG_Error_Password_Empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password needs at least three kinds of characters (capitals, small letters, digits, symbols) and 8 characters, or two kinds and 10 characters..
        /// </summary>
        internal static string MSG_Error_Password_Message {
            get {
                return ResourceManager.GetString("MSG_Error_Password_Message", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The password is not valid..
        /// </summary>
        internal static string MSG_Error_Password_Valid {
            get {
                return ResourceManager.GetString("MSG_Error_Password_Valid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string PasswordInput {
            get {
                return ResourceManager.GetString("PasswordInput", resourceCulture);
            }
        }
    }
}
