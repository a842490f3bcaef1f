/*
 * Exposes a License entity together with its key string.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data.Licenses
{
    public interface ILicenseCapacity
    {
        License License { get; }
        string LicenseKey { get; }
    }
}
