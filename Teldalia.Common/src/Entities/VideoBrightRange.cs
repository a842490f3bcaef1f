namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Brightnss range
    /// </summary>
    public enum VideoBrightRange
    {
        /// <summary>
        /// Default shares the value of Min, so converting zero back gives the first name, not
        /// Default.
        /// </summary>
        Min = 0,
        Max = 255,
        Default = 0
    }
}
