/*
 * Wizard page hosting a single info panel. When the active skin name contains "Metropolis Dark",
 * the panel is recoloured after designer setup, overriding the designer colours.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Teldalia.SharedResources;
using Color = System.Drawing.Color;

namespace Teldalia.Client.RemoteClient.Guides
{
    public partial class PageExecuteConfigManager : UserControl
    {
        public PageExecuteConfigManager()
        {
            InitializeComponent();

            if (UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
            {
                infoPage1.BackColor = Color.FromArgb(51, 51, 51);
                infoPage1.ForeColor = Color.White;
            }
        }
    }
}
