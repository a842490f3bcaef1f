/*
 * Outcomes of a timed message. None is 0 and is the default value.
 */
namespace Teldalia.Client.Shared.Forms
{
    public enum TimerMessageResult
    {
        None = 0,
        Reconnect,
        LogOff,
        ReadOnly,
        OK
    }
}
