/*
 * Camera item kinds: Preset (0, the default) or Auxiliary (1).
 */
namespace Teldalia.Common.Entities
{
    public enum CameraItemType
    {
        Preset = 0,
        Auxiliary = 1
    }
}
