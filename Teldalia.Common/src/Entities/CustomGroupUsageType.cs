/*
 * Which devices a group holds: cameras only, IP devices only, or both (2).
 */
namespace Teldalia.Common.Entities
{
    public enum CustomGroupUsageType
    {
        OnlyCamera = 0,
        OnlyIPDevice = 1,
        CameraAndIPDevice = 2
    }
}
