namespace Teldalia.InteropServer.HealthCheck
{
    /// <summary>
    /// Kind of a device health checker; a checker of no special kind reports None.
    /// </summary>
    public enum CheckerType
    {
        None
    }
}
