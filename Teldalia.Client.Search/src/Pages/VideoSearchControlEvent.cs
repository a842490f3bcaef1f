/*
 * Declares a callback signature taking a device and an isHide flag.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Search.Pages
{
    public delegate void SelectedDeviceHandler(Device device, bool isHide);
}
