/*
 * Displays one picture picked by index from an image collection. Setting ImageIndex copies that
 * collection entry into the inherited Image. Assigning a new collection resets the index to -1 but
 * leaves the picture already shown in place.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Design;

namespace Teldalia.Client.Shared.Controls
{
    public class CustomPictureEdit : PictureEdit
    {
        ImageCollection imageCollection;
        int imageIndex = -1;
        public CustomPictureEdit()
            : base()
        {
        }

        [DefaultValue(null)]
        public ImageCollection ImageCollection
        {
            get { return imageCollection; }
            set
            {
              
                imageCollection = value;
                imageIndex = -1;
            }
         
        }

        [ImageList("ImageCollection")]
        [Category("Appearance")]
        [Editor(typeof(ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return imageIndex; }
            set 
            {
                // Re-assigning the current index returns early, so the Image is not reloaded;
                // after a collection change the index is -1, so any valid index loads again.
                if (imageIndex == value)
                {
                    return;
                }
                imageIndex = value;
                // Example: index 2 shows the third image of the collection, while -1 or any other
                // negative value clears the picture.
                if (imageIndex < 0)
                {
                    Image = null;
                    return;
                }
                Image = imageCollection.Images[imageIndex];
            }
        }
    }
}
