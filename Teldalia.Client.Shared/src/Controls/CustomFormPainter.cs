using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Border painter of the client's forms (CustomXtraForm).
    /// </summary>
    public class CustomFormPainter : FormPainter
    {
        public CustomFormPainter(Control owner, UserLookAndFeel provider) : base(owner, provider) { }
    }
}
