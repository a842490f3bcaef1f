using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Core;
using Teldalia.Common.Exception;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    /// <summary>
    /// Declares no members. Device status command handling is entirely inherited from
    /// CommandModelBaseEx.
    /// </summary>
    public class DeviceStatusCommands : CommandModelBaseEx
    {
        public DeviceStatusCommands()
        {
            
        }
    }
}
