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
    public enum LicenseLevelType
    {
        LITE,
        Full,
        ENTERPRISE
    }
}
