/*
 * Kinds of asset change, 0–3, with Install as the default.
 */
namespace Teldalia.Common.Entities
{
    public enum AssetChangeTypeEnum
    {
        Install = 0,
        Remove = 1,
        Destroy = 2,
        AssetDetailsChanged = 3
    }
}
