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

namespace DevExpress.Skins
{
    // A skin: its named elements with their content margins; the stand-in's skin has no elements,
    // so every margin is 0.
    public class Skin
    {
        readonly System.Collections.Generic.List<SkinElement> elements = new System.Collections.Generic.List<SkinElement>();
        public System.Collections.Generic.List<SkinElement> GetElements() { return elements; }
    }

    public class SkinElement
    {
        readonly SkinPaddingEdges contentMargins = new SkinPaddingEdges();
        public string ElementName { get; set; }
        public SkinPaddingEdges ContentMargins { get { return contentMargins; } }
    }

    public class SkinPaddingEdges
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}
