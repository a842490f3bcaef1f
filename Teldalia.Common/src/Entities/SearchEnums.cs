/*
 * Two enums with explicit values, each starting at 0, name the reasons a failure starts and stops.
 */
namespace Teldalia.Common.Entities
{
    /// <summary>
    /// 장애 시작 원인
    /// </summary>
    public enum FailStartReasonType
    {
        /// <summary>
        /// A field that was never set reads as 0, so it shows as Unspecific, not None.
        /// </summary>
        Unspecific = 0,
        Software = 1,
        Hardware = 2,
        Storage = 3,
        ChangeServer = 4,
        None = 5,
        All = 6,
        CaptainAndNetwork = 7,
        MediaDevice = 8,
        CannotConnectBRANELOR = 9,
        CannotPingBRANELOR = 10
    }

    public enum FailStopReasonType
    {
        Unknown = 0,
        Recovered = 1,
        AbnormalDisconnected = 2,
        Stopped = 3
    }
}
