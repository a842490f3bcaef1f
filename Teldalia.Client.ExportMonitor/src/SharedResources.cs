/*
 * Gives this assembly its own SharedResources class, adding nothing to SharedResourcesEx.
 */
namespace Teldalia.Client.ExportMonitor
{
    class SharedResources : Teldalia.SharedResources.SharedResourcesEx
    {
        public SharedResources()
            : base()
        {
        }
    }
}
