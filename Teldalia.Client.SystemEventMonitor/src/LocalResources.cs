/*
 * Supplies this application's local resources by inheriting everything from LocalResourcesEx; the
 * class adds no members of its own.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Client.SystemEventMonitorResources;
using Teldalia.Common.Client;

namespace Teldalia.Client.SystemEventMonitor
{
    internal class LocalResources : LocalResourcesEx
    {
        #region Constructors

        /// <summary>
        /// Empty, so all setup comes from the base constructor.
        /// </summary>
        public LocalResources()
        {
           
        }

        #endregion

    }


}
