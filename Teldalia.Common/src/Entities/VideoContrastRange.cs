/*
 * Contrast bounds are 0 to 255; Default shares 0 with Min, so stored values cannot tell them
 * apart.
 */
namespace Teldalia.Common.Entities
{
    public enum VideoContrastRange
    {
        Min = 0,
        Max = 255,
        Default = 0
    }
}
