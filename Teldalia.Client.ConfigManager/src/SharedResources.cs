/*
 * Gives this client the shared resource set, including the ConfigManager icon.
 */
using Teldalia.Client.Shared;
using Teldalia.SharedResources;

namespace Teldalia.Client.ConfigManager
{
    internal class SharedResources : SharedResourcesEx
    {
    }
}
