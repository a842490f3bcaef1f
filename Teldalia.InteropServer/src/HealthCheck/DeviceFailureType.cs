/*
 * Names the two device failure kinds: connection and recording.
 */
using Teldalia.InteropServer.InteropService.OpenAPI;

namespace Teldalia.InteropServer.HealthCheck
{
    public enum DeviceFailureType
    {
        Connection,
        Recording
    }
}
