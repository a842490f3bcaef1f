/*
 * Enumeration of recognition admin tool pages, numbered implicitly from 0 through 6 in declaration
 * order, from the create-files page to remote auto-recognition control.
 */
namespace Teldalia.Client.PresentationModel.RecognitionAdminToolModel
{
    public enum RecognitionAdminToolPageType
   {
        RecognitionAdminToolCreateFiles,
        RecognitionAdminToolNewCreateFiles,
        RecognitionAdminToolDigitalBoard,
        RecognitionAdminToolSearch,
        RecognitionAdminToolStatistics,
        RecognitionRemotePowerController,
        RecognitionRemoteAutoRecognitionControl,
    }
}
