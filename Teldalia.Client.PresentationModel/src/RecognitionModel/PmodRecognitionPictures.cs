/*
 * Presentation model for recognition pictures that only forwards the main model to
 * PmodRecognitionBase.
 */
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionPictures : PmodRecognitionBase
    {
        public PmodRecognitionPictures(IClientMainPM model)
            : base(model)
        {


        }
    }
}
