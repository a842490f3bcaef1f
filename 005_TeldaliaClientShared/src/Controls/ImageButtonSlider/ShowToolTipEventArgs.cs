using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    /// <summary>
    /// Raised when a slider button shows its tooltip.
    /// </summary>
    public delegate void ShowToolTipEventHandler(object sender, ShowToolTipEentArgs e);
}
