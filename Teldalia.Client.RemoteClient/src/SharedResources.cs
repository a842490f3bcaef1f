/*
 * Defines an internal subclass of SharedResourcesEx that only calls its parameterless base
 * constructor.
 */
using Teldalia.SharedResources;

namespace Teldalia.Client.RemoteClient
{
    internal class SharedResources : SharedResourcesEx
    {
        public SharedResources() : base()
        {
        }
    }
}
