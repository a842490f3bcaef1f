/*
 * Popup kinds use values 1 to 3, so the default value 0 matches no member.
 */
namespace Teldalia.Client.Shared.Controls
{
    public enum GISSinglePopupType
    {
        Normal = 0x01,
        Web = 0x02,
        External = 0x03
    };
}
