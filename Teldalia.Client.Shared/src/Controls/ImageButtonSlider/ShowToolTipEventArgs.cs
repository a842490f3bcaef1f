using System;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    /// <summary>
    /// Raised when a slider button shows its tooltip.
    /// </summary>
    public delegate void ShowToolTipEventHandler(object sender, ShowToolTipEventArgs e);

    /// <summary>
    /// The button whose tooltip is about to show, and the text it shows (its number unless a
    /// handler changes it; empty shows none).
    /// </summary>
    public class ShowToolTipEventArgs : EventArgs
    {
        public ShowToolTipEventArgs(int buttonNumber, string toolTipText)
        {
            this.ButtonNumber = buttonNumber;
            this.ToolTipText = toolTipText;
        }

        public int ButtonNumber { get; private set; }

        public string ToolTipText { get; set; }
    }
}
