/*
 * Names server failure kinds; connection is the only one defined.
 */
using Teldalia.InteropServer.InteropService.OpenAPI;

namespace Teldalia.InteropServer.HealthCheck
{
    public enum ServerFailureType
    {
        Connection,
    }
}
