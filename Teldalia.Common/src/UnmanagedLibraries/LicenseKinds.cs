using System.Runtime.InteropServices;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// Kinds of licence. A licence key's first character is read as its kind, and the capacity
    /// class of a kind is named after it ("{kind}LicenseCapacity").
    /// </summary>
    public enum LicenseKinds
    {
        None,
        Undefined,
        NotDefined,
        OldGeneral,
        General,
        Core,
        NVR,
        NVRA,
        NVRECms,
        Npvr,
        LPR,
        Recognition,
        Failover,
        FailoverBRANELOR,
        GIS,
        IMS,
        Imagis,
        Health_and_Message,
        RASS,
        DRASS,
        Triumph,
        Tsl,
        kLicenseKindsAll
    }

    /// <summary>
    /// Level of a licence.
    /// </summary>
    /// <summary>
    /// OEM codes a licence can be made for.
    /// </summary>
    public enum OEMCode
    {
        Teldalia
    }

    public enum LicenseLevelType
    {
        LITE,
        Full,
        ENTERPRISE
    }

    /// <summary>
    /// The functions a licence key grants, as the licence library reads them from the key: its
    /// kind and level and the numbers of its code fields (counts such as servers or cameras).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LicenseFunction
    {
        public LicenseKinds Kind;
        public LicenseLevelType LevelType;
        public int BBField;
        public int CCCCField;
        public int DDField;
        public int EEEEField;

        /// <summary>
        /// A general licence of the given level with its four counts (stream servers, channels
        /// of one storage server, storage servers, cameras) in the fields the library reads. The
        /// OEM code has no field of its own in the function.
        /// </summary>
        public LicenseFunction(LicenseLevelType levelType, int bb, int cccc, int dd, int eeee, OEMCode oemCode)
        {
            Kind = LicenseKinds.General;
            LevelType = levelType;
            BBField = bb;
            CCCCField = cccc;
            DDField = dd;
            EEEEField = eeee;
        }

        /// <summary>
        /// Clears every function, as for a key that grants nothing.
        /// </summary>
        public void Reset()
        {
            Kind = LicenseKinds.None;
            LevelType = LicenseLevelType.LITE;
            BBField = 0;
            CCCCField = 0;
            DDField = 0;
            EEEEField = 0;
        }
    }
}
