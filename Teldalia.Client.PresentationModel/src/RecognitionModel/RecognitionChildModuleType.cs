/*
 * Enumeration of recognition child module kinds, numbered implicitly as 0, 1 and 2.
 */
namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public enum RecognitionChildModuleType
   {
        RecognitionDivisionViewer,
        RecognitionRegulation,
        RecognitionRegulationList,
    }
}
