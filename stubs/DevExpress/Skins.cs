// Stand-in for DevExpress.Skins.XtraForm (DevExpress WinForms): the painter of a form's border. It
// holds the form and its look-and-feel; the stand-in's forms keep the WinForms border.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins.XtraForm
{
    public class FormPainter
    {
        public FormPainter(Control owner, UserLookAndFeel provider)
        {
            Owner = owner;
            Provider = provider;
        }

        public Control Owner { get; private set; }
        public UserLookAndFeel Provider { get; private set; }
    }
}
