/*
 * Internal, parameterless subclass of SharedResourcesEx, adding no members of its own.
 */
namespace Teldalia.Client.LiveViewer
{
    internal class SharedResources : global::Teldalia.SharedResources.SharedResourcesEx
    {
        public SharedResources() { }
    }
}
