using System;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Software guardtour is not controlled by device
    /// hardware guardtour is controlled by device
    /// </summary>
    [Flags]
    public enum TourType
    {
        /// <summary>
        /// Software is zero, so testing it with HasFlag is always true; Swing equals Hardware
        /// combined with Pattern.
        /// </summary>
        Software = 0x00,
        Hardware = 0x01,
        Pattern = 0x02,
        Swing = 0x03,
        Other = 0x04,
        ALL = Hardware | Pattern | Swing | Other,
        None = 0x10
    }
}
