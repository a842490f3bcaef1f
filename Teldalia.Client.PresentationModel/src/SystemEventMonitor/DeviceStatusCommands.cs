/*
 * Declares a command model with an empty parameterless constructor and no members of its own, so
 * all of its behaviour is inherited from CommandModelBaseEx.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public class DeviceStatusCommands : CommandModelBaseEx
    {
        public DeviceStatusCommands()
        {
            
        }
    }
}
