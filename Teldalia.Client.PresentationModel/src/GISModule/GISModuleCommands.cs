/*
 * Command model for a GIS module that adds nothing to CommandModelBase and is built through its
 * parameterless constructor.
 */
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared.Commands;

namespace Teldalia.Client.PresentationModel.GISModule
{
    public class GISModuleCommands:CommandModelBase
    {
        public GISModuleCommands(): base()
        {

        }
    }
}
