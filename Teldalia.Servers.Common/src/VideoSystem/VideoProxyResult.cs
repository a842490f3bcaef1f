/*
 * Declares an empty internal class named VideoProxyResult.
 */
namespace Teldalia.Servers.Common.VideoSystem
{
    class VideoProxyResult
    {
    }
}
