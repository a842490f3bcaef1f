/*
 * Empty dock panel based on TeldaliaPageBase; its designer sets only the font, scaling mode, name
 * and a 282x467 size.
 */
using System.Windows.Forms;

using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.Search;

namespace Teldalia.Client.Search.DockPanels
{
    public partial class MetadataDockPanel : TeldaliaPageBase
    {
        public MetadataDockPanel()
        {
            InitializeComponent();
        }
    }
}
