/*
 * Lists the startup modes, numbered explicitly from zero to five.
 */
namespace Teldalia.Servers.Common.General
{
    public enum StartupMode
    {
        Local = 0,
        Server = 1,
        Both = 2,
        Background = 3,
        Form = 4,
        Service = 5
    }
}
