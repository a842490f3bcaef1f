/*
 * Usage purpose categories with fixed values: Undefined is 0 and RemoteClientUsage is 1.
 */
namespace Teldalia.Common.Entities
{
    public enum UsagePurposeCategory
    {
        Undefined = 0,
        RemoteClientUsage = 1
    }
}
