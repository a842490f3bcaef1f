/*
 * Twenty setting keys numbered 0–19 without gaps, one per alarm kind to show. The values are plain
 * indexes, not bit flags, so keys cannot be combined.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmStatisticsSettings
    {
        ShowMotionDetected = 0,
        ShowObjectPresense = 1,
        ShowObjectEntered = 2,
        ShowObjectExited = 3,
        ShowObjectAppear = 4,
        ShowObjectDisappear = 5,
        ShowObjectStopped = 6,
        ShowDwell = 7,
        ShowDirectionViolation = 8,
        ShowSpeedViolation = 9,
        ShowTailgating = 10,
        ShowCameraTamper = 11,
        ShowSmoke = 12,
        ShowFire = 13,
        ShowLineCounterA = 14,
        ShowLineCounterB = 15,
        ShowFalling = 16,
        ShowCrashing = 17,
        ShowRemoved = 18,
        ShowSensorAck = 19
    }
}
