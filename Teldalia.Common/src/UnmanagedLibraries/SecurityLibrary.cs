using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Teldalia.Common.UnmanagedLibraries
{
    // UnmanagedLibraries.SecurityLibrary

    /// <summary>
    /// Wrapper of the native licence library. Every call loads the library first; while it is not
    /// loaded, every check refuses: no licence is valid or trial, no function is read, a trial has
    /// no end date left, no key or ID is made and the key lengths are 0.
    /// </summary>
    public class SecurityLibrary : DynamicLibraryLoader
    {// Constructors/Destructors
        private static SecurityLibrary instance;
        private static bool loadExtensionLibrary;

        private SecurityLibrary(bool extension)
        {
            debugFileName = extension ? "SecurityLibExD.dll" : "SecurityLibD.dll";
            releaseFileName = extension ? "SecurityLibEx.dll" : "SecurityLib.dll";
        }

        /// <summary>
        /// Asks for the extension library, which also makes keys, on the next Load.
        /// </summary>
        public static bool LoadExtensionLibrary
        {
            get { return loadExtensionLibrary; }
            set
            {
                if (loadExtensionLibrary == value)
                    return;
                loadExtensionLibrary = value;
                if (instance != null)
                {
                    instance.Free();
                    instance = null;
                }
            }
        }

        /// <summary>
        /// Loads the library once; false when its file is absent or cannot be loaded.
        /// </summary>
        public static new bool Load()
        {
            if (instance == null)
                instance = new SecurityLibrary(loadExtensionLibrary);
            return ((DynamicLibraryLoader)instance).Load();
        }

        // -public
        public static int LicenseFirstPartLength
        {
            get { return Load() ? instance._GetLicenseFirstPartLength() : 0; }
        }

        public static int LicenseSecondPartLength
        {
            get { return Load() ? instance._GetLicenseSecondPartLength() : 0; }
        }

        /// <summary>
        /// Both parts and the '-' between them.
        /// </summary>
        public static int LicenseKeyLength
        {
            get { return Load() ? LicenseFirstPartLength + 1 + LicenseSecondPartLength : 0; }
        }

        public static bool IsValidLicense(string systemKey, string licenseKey)
        {
            if (!Load())
                return false;
            return instance._IsValidLicense(systemKey, licenseKey);
        }

        public static bool IsTrialLicense(string licenseKey)
        {
            if (!Load())
                return false;
            return instance._IsTrialLicense(licenseKey);
        }

        /// <summary>
        /// DateTime.MinValue (already ended) when the library cannot tell.
        /// </summary>
        public static DateTime GetTrialEndDate(string licenseKey)
        {
            if (!Load())
                return DateTime.MinValue;
            return DateTime.FromFileTimeUtc(instance._GetTrialEndDate(licenseKey));
        }

        public static bool GetLicenseFunctionFrom(string licenseKey, ref LicenseFunction function)
        {
            if (!Load())
                return false;
            return instance._GetLicenseFunctionFrom(licenseKey, ref function);
        }

        public static string MakeSystemID(byte[] physicalAddress)
        {
            if (!Load())
                return string.Empty;
            StringBuilder text = new StringBuilder(256);
            if (!instance._MakeSystemID(physicalAddress, physicalAddress.Length, text))
                return string.Empty;
            return text.ToString();
        }

        public static string MakeLicenseFunctionCode(LicenseFunction function)
        {
            if (!Load())
                return string.Empty;
            StringBuilder text = new StringBuilder(256);
            if (!instance._MakeLicenseFunctionCode(ref function, text))
                return string.Empty;
            return text.ToString();
        }

        public static string MakeLicenseKey(string functionCode, string systemKey)
        {
            if (!Load())
                return string.Empty;
            StringBuilder text = new StringBuilder(256);
            if (!instance._MakeLicenseKey(functionCode, systemKey, text))
                return string.Empty;
            return text.ToString();
        }

        protected delegate int GetLengthDelegate();
        protected GetLengthDelegate _GetLicenseFirstPartLength
        {
            get { return (GetLengthDelegate)GetProcAddress("GetLicenseFirstPartLength", typeof(GetLengthDelegate)); }
        }

        protected GetLengthDelegate _GetLicenseSecondPartLength
        {
            get { return (GetLengthDelegate)GetProcAddress("GetLicenseSecondPartLength", typeof(GetLengthDelegate)); }
        }

        protected delegate bool IsValidLicenseDelegate([MarshalAs(UnmanagedType.LPStr)] string systemKey, [MarshalAs(UnmanagedType.LPStr)] string licenseKey);
        protected IsValidLicenseDelegate _IsValidLicense
        {
            get { return (IsValidLicenseDelegate)GetProcAddress("IsValidLicense", typeof(IsValidLicenseDelegate)); }
        }

        protected delegate bool IsTrialLicenseDelegate([MarshalAs(UnmanagedType.LPStr)] string licenseKey);
        protected IsTrialLicenseDelegate _IsTrialLicense
        {
            get { return (IsTrialLicenseDelegate)GetProcAddress("IsTrialLicense", typeof(IsTrialLicenseDelegate)); }
        }

        protected delegate long GetTrialEndDateDelegate([MarshalAs(UnmanagedType.LPStr)] string licenseKey);
        protected GetTrialEndDateDelegate _GetTrialEndDate
        {
            get { return (GetTrialEndDateDelegate)GetProcAddress("GetTrialEndDate", typeof(GetTrialEndDateDelegate)); }
        }

        protected delegate bool GetLicenseFunctionFromDelegate([MarshalAs(UnmanagedType.LPStr)] string licenseKey, ref LicenseFunction function);
        protected GetLicenseFunctionFromDelegate _GetLicenseFunctionFrom
        {
            get { return (GetLicenseFunctionFromDelegate)GetProcAddress("GetLicenseFunctionFrom", typeof(GetLicenseFunctionFromDelegate)); }
        }

        protected delegate bool MakeSystemIDDelegate(byte[] physicalAddress, int size, [MarshalAs(UnmanagedType.LPStr)] StringBuilder systemID);
        protected MakeSystemIDDelegate _MakeSystemID
        {
            get { return (MakeSystemIDDelegate)GetProcAddress("MakeSystemID", typeof(MakeSystemIDDelegate)); }
        }

        protected delegate bool MakeLicenseFunctionCodeDelegate(ref LicenseFunction function, [MarshalAs(UnmanagedType.LPStr)] StringBuilder functionCode);
        protected MakeLicenseFunctionCodeDelegate _MakeLicenseFunctionCode
        {
            get { return (MakeLicenseFunctionCodeDelegate)GetProcAddress("MakeLicenseFunctionCode", typeof(MakeLicenseFunctionCodeDelegate)); }
        }

        protected delegate bool MakeLicenseKeyDelegate([MarshalAs(UnmanagedType.LPStr)] string functionCode, [MarshalAs(UnmanagedType.LPStr)] string systemKey, [MarshalAs(UnmanagedType.LPStr)] StringBuilder licenseKey);
        protected MakeLicenseKeyDelegate _MakeLicenseKey
        {
            get { return (MakeLicenseKeyDelegate)GetProcAddress("MakeLicenseKey", typeof(MakeLicenseKeyDelegate)); }
        }
    }
}
