/*
 * Declares a resources subclass that adds nothing to SharedResourcesEx's behaviour.
 */
using Teldalia.SharedResources;

namespace Teldalia.Client.Search
{
    class SharedResources : SharedResourcesEx
    {
        public SharedResources() 
            : base()
        { 

        }

    }
}
