using System;
using System.Drawing;

using Teldalia.Common.Client;

namespace Teldalia.SharedResources
{
    /// <summary>
    /// SharedResources Class Extension
    /// </summary>
    public class SharedResourcesEx : SharedResources
    {
        /// <summary>
        /// 지정한 SharedIcon Image를 가져온다.
        /// </summary>
        /// <param name="sharedIcon">SharedIcon</param>
        /// <returns>변환된 Image Bitmap Type</returns>
        public static Bitmap GetImage(SharedIcon sharedIcon)
        {
            // Size.Empty asks for the icon at its default size; the size-taking overloads pass the
            // same value through unchanged.
            return GetImage(sharedIcon, Size.Empty);
        }

        /// <summary>
        /// 지정한 SharedIcon Image를 가져온다.
        /// </summary>
        /// <param name="sharedIcon">SharedIcon</param>
        /// <param name="width">가져올 이미지의 가로 크기</param>
        /// <param name="height">가져올 이미치의 세로 크기</param>
        /// <returns>변환된 Image Bitmap Type</returns>
        public static Bitmap GetImage(SharedIcon sharedIcon, int width, int height)
        {
            return GetImage(sharedIcon, new Size(width, height));
        }

        /// <summary>
        /// 지정한 SharedIcon Image를 가져온다
        /// </summary>
        /// <param name="sharedIcon">SharedIcon</param>
        /// <param name="size">가져올 이미지의 크기</param>
        /// <returns>변환된 Image Bitmap Type</returns>
        public static new Bitmap GetImage(SharedIcon sharedIcon, Size size)
        {
            // The enum member name is used verbatim as the resource key, so renaming a member
            // breaks its lookup.
            return GetImage(sharedIcon.ToString(), size);
        }

        /// <summary>
        /// 지정한 Icon Name의 Image를 가져온다.
        /// </summary>
        /// <param name="name">Icon Name</param>
        /// <param name="size">가져올 이미지의 크기.</param>
        /// <returns>변환된 Image Bitmap Type</returns>
        public static new Bitmap GetImage(string name, Size size)
        {
            Bitmap image = null;

            // The icon is disposed when the block ends, so the returned bitmap is whatever Convert
            // builds from it.
            using (Icon icon = (Icon)ResourceManager.GetObject(name, Culture))
                image = IconController.Convert(icon, size);

            return image;
        }
    }
}
