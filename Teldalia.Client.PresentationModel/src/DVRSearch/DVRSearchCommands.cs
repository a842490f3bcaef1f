/*
 * Command model for DVR search that adds nothing to CommandModelBase; its constructor only calls
 * the base constructor.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common;
using Teldalia.Client.PresentationModel.CommandModel;

namespace Teldalia.Client.PresentationModel.DVRSearch
{
    public class DVRSearchCommands : CommandModelBase
    {
        public DVRSearchCommands() : base()
        {
        }
    }
}
