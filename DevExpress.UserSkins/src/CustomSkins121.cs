/*
 * Exposes a fixed pair of skin-related strings through a property that builds a new two-element
 * array on every read.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
namespace DevExpress.UserSkins
{
    public class CustomSkins121
    {
        public CustomSkins121()
        {
        }
        public string[] SkinInfo1
        {
            get
            {
                // Each get allocates a fresh array, so a caller changing entries does not affect
                // later reads.
                string[] infoArr = new string[2];
                infoArr[0] = "Custom Metropolis Dark1";
                infoArr[1] = "custom metropolis dark1.";

                return infoArr;
            }
        }
    }
}
