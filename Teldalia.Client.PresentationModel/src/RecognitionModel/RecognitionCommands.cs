/*
 * An empty command model that only inherits what CommandModelBase provides.
 */
#region using
using Teldalia.Client.PresentationModel.CommandModel;

#endregion

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class RecognitionCommands : CommandModelBase
    {
        public RecognitionCommands()
        {
        }
    }
}
