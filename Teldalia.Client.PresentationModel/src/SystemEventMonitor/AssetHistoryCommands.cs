/*
 * Declares a command model that adds nothing of its own; all behaviour comes from
 * CommandModelBaseEx, and its constructor does no work.
 */
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{  
    public class AssetHistoryCommands : CommandModelBaseEx
    {
        public AssetHistoryCommands()
        {
       
        }
    }
}
