namespace Teldalia.Common.IPFinder
{
    /// <summary>
    /// How network devices are discovered.
    /// </summary>
    public enum DiscoveryMethod
    {
        None,
        Win,
        IPFinder,
        Onvif
    }
}
