using System.Windows.Forms;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.PropertyForms;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Exception;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.QueryForms;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{  
    /// <summary>
    /// Declares no members. Every command behaviour comes from CommandModelBaseEx.
    /// </summary>
    public class AssetHistoryCommands : CommandModelBaseEx
    {
        public AssetHistoryCommands()
        {
       
        }
    }
}
