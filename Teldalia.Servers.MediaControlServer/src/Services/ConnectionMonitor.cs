/*
 * Declares two internal enums with fixed integer values: a connection state, and a
 * connection-check mode whose None is zero.
 */
namespace Teldalia.Servers.MediaControlServer.Services
{
    internal enum ConnectionState
    {
        NotConnected=0,
        Connecting=1,
        Connected=2
    }

    internal enum ConnectionCheckMode
    {
        None=0,
        Remoting=1,
        Port=2,
        Ping=3
    }
}
