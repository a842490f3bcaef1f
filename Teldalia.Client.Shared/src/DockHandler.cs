/*
 * Saves the docking layout of a DevExpress DockManager. SaveLayout first creates a fixed local
 * directory, which Directory.CreateDirectory leaves as is when it already exists, and then writes
 * the layout there as an XML file.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using System.IO;

namespace Teldalia.Client.Shared
{
    public class DockHandler
    {
        private DockManager dockManager;
        MemoryStream ms;
        public DockHandler(DockManager _dockManager)
        {
            this.dockManager = _dockManager;
        }

        public void SaveLayout()
        {
             ms = new MemoryStream();
            Directory.CreateDirectory(@"C:\Temp");

            dockManager.SaveLayoutToXml(@"C:\Temp\clientDockSettings.xml");
        }

        public void RestoreLayout()
        {
        }
    }
}
