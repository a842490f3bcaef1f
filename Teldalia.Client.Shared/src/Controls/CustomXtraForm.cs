/*
 * An XtraForm whose border and title bar are drawn by a CustomFormPainter built from the form and
 * its look-and-feel settings.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Skins.XtraForm;
using DevExpress.Skins;

namespace Teldalia.Client.Shared.Controls
{
    public class CustomXtraForm : XtraForm
    {
        public CustomXtraForm() : base() { }

        protected override FormPainter CreateFormBorderPainter()
        {
            return new CustomFormPainter(this, this.LookAndFeel);
        }
    }
}
