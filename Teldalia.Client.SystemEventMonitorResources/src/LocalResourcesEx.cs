/*
 * Turns icons from the resource assembly into bitmaps; each GetImage overload narrows down to the
 * name-based one, which loads the icon and converts it.
 */
using System;
using System.Text;
using System.Drawing;
using Teldalia.Common.Client;

namespace Teldalia.Client.SystemEventMonitorResources
{
    /// <summary>
    /// Each member's name must match a resource key exactly, because GetImage looks it up with
    /// ToString().
    /// </summary>
    public enum LocalIcon
    {
        CameraConnection_Normal,
        CameraConnection_Error,
        Disk_Normal,
        Disk_Error,
    }

    public class LocalResourcesEx : LocalResources
    {
        public static Bitmap GetImage(LocalIcon localIcon)
        {
            return GetImage(localIcon, Size.Empty);
        }

        public static Bitmap GetImage(LocalIcon localIcon, int width, int height)
        {
            return GetImage(localIcon, new Size(width, height));
        }

        public static Bitmap GetImage(LocalIcon localIcon, Size size)
        {
            return GetImage(localIcon.ToString(), size);
        }

        public static Bitmap GetImage(string name, Size size)
        {
            Bitmap image = null;
            // The cast expects the named resource to be an Icon, and the using block disposes the
            // loaded icon once Convert returns.
            using (Icon icon = (Icon)ResourceManager.GetObject(name, Culture))
            {
                image = IconController.Convert(icon, size);
            }
            return image;
        }
    }
}
