/*
 * Device selection scope: all devices (0, the default), all except selected, or selected only.
 */
namespace Teldalia.Common.Entities
{
    public enum DeviceSelectionType
    {
        AllDevices = 0,
        AllExceptSelected = 1,
        SelectedDevicesOnly = 2
    }
}
