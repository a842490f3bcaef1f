using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Raised by dock tools.
    /// </summary>
    public delegate void DockToolEventHandler(object sender, DockToolEventArgs e);

    /// <summary>
    /// A dock tool's panel (its Tag is the ClientDockPanelType) and the page the handler of
    /// DockPanelAdded put on it.
    /// </summary>
    public class DockToolEventArgs : EventArgs
    {
        public DockToolEventArgs(DockPanel panel)
        {
            this.Panel = panel;
        }

        public DockPanel Panel { get; private set; }

        public Control Page { get; set; }
    }
}
