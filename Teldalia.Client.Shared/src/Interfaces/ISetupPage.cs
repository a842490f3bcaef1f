/*
 * Declares a setup page that a container can dock and bring forward, that loads its data on
 * request, and that reports a title, icon and size.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ISetupPage
    {
        DockStyle Dock { get; set; }

        void BringToFront();
        void LoadData();

        string Title { get; }
        Icon Icon { get; }
        int Width { get; }
        int Height { get; }
    }
}
