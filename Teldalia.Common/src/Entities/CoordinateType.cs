/*
 * Coordinate systems numbered 0–10. The four W-prefixed names repeat the first four names in the
 * same order.
 */
namespace Teldalia.Common.Entities
{
    public enum CoordinateType
    {
        TM = 0,
        KTM = 1,
        UTM = 2,
        CONGNAMUL = 3,
        WGS84 = 4,
        BESSEL = 5,
        WTM = 6,
        WKTM = 7,
        WUTM = 8,
        WCONGNAMUL = 9,
        GRS80 = 10
    }
}
