/*
 * Timeline draw direction and time unit, each numbered from 0.
 */
namespace Teldalia.Client.Shared.Controls
{
    public enum TimeLineDrawModeEnum
    {
        Horz = 0,
        Vert,
    }

    public enum TimeLineTypeEnum
    {
        Seconds = 0,
        Minutes,
        Hours,
    }
}
