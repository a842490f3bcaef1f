/*
 * Kinds of timed messages about database and BRANELOR connection loss or restoration. Undefined is
 * 0.
 */
namespace Teldalia.Client.Shared.Forms
{
    public enum TimerMessageType
    {
        Undefined = 0,
        DBConnectionLost,
        DBConnectionLostReadOnly,
        DBConnectionRestored,
        BRANELORConnectionLost
    }
}
