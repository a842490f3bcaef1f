/*
 * Extends ILicenseCapacity with function, kind and level type, plus read-only flags for valid,
 * bundle, trial and active states.
 */
using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.Data.Licenses
{
    public interface IPelneliaLicenseCapacity : ILicenseCapacity
    {
        LicenseFunction Function { get; }
        LicenseKinds Kind { get; }
        LicenseLevelType LevelType { get; }
        bool IsValid { get; }
        bool IsBundle { get; }
        bool IsTrialLicense { get; }
        bool IsActive { get; }
    }
}
