/*
 * Alarm states numbered 1–10 with no zero member, so an unset value names no status.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmStatusEnum
    {
        PendingReview = 1,
        Open = 2,
        Confirmed = 3,
        Discarded = 4,
        Processing = 5,
        Unresolved = 6,
        Resolved = 7,
        Close = 8,
        NotProcessed = 9,
        FileCreateComplete = 10
    }
}
