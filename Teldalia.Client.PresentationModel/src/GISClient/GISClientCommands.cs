/*
 * Command model for the map client that adds nothing to CommandModelBase and is built through its
 * parameterless constructor.
 */
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared.Commands;

namespace Teldalia.Client.PresentationModel.GISClient
{
    public class GISClientCommands:CommandModelBase
    {
        public GISClientCommands()
            : base()
        {

        }
    }
}
