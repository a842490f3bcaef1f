/*
 * Shared base for configuration pages: a component that can be docked and brought forward.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Teldalia.Client.ConfigManager {
    public interface IConfigPage : IComponent {
        DockStyle Dock { get; set; }
        void BringToFront();
    }
}
