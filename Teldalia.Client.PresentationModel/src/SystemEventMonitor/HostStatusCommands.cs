/*
 * Declares a command model whose constructor does nothing, leaving all of its behaviour to the
 * inherited CommandModelBaseEx.
 */
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public class HostStatusCommands : CommandModelBaseEx
    {
        public HostStatusCommands()
        {
        }
    }
}
