/*
 * Declares a command model that adds no members of its own to CommandModelBase.
 */
using Teldalia.Client.PresentationModel.CommandModel;

namespace Teldalia.Client.PresentationModel
{
    public class LiveCommands : CommandModelBase
    {


        public LiveCommands()
        {
        }

    }
}
