/*
 * Tells whether a hotspot control works in the live or the search context.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public enum HotspotMode
    {
        Live,
        Search
    }
}
