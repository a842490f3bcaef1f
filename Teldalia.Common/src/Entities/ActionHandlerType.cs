/*
 * Six action handlers with consecutive values 0–5; BRANELOR is 0 and so the default.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionHandlerType
    {
        BRANELOR = 0,
        SS = 1,
        Client = 2,
        Server = 3,
        Watchdog = 4,
        InteropServer = 5
    }
}
