/*
 * Analysis setting kinds numbered 0–5.
 */
namespace Teldalia.Common.Entities
{
    public enum AnalysisSettingTypeEnum
    {
        UDP = 0,
        UDPWidthTracking = 1,
        SoftwareMotionDetection = 2,
        VCAGeneral = 3,
        VCADetail = 4,
        Streamax = 5,
        /// <summary>
        /// Aliases UDP, so the value 0 may format as either name.
        /// </summary>
        Default = UDP
    }
}
