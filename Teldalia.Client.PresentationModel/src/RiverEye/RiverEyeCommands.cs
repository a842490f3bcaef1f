/*
 * A command model that adds nothing to its base class beyond a parameterless constructor.
 */
using Teldalia.Client.PresentationModel.CommandModel;

namespace Teldalia.Client.PresentationModel.RiverEye
{
    public class RiverEyeCommands : CommandModelBase
    {
        public RiverEyeCommands()
            : base()
        { }

    }
}
