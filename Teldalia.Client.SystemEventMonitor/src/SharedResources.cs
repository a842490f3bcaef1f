/*
 * Client-side SharedResources type deriving from SharedResourcesEx; its constructor only calls the
 * base constructor.
 */
using Teldalia.SharedResources;
using System.Windows.Forms;

namespace Teldalia.Client.SystemEventMonitor
{
    class SharedResources : SharedResourcesEx
    {
        #region Constructors

        public SharedResources() : base()
        {
            
        }

        #endregion
    }
}
