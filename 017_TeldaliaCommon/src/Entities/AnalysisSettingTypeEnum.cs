namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Explicit values may be stored; keep them stable.
    /// </summary>
    public enum AnalysisSettingTypeEnum
    {
        UDP = 0,
        UDPWidthTracking = 1,
        SoftwareMotionDetection = 2
    }
}
