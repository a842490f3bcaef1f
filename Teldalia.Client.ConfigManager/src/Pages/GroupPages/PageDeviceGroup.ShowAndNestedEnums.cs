/*
 * Makes the device group page usable through IConfigGroupPage and declares two private enums: one
 * that indexes the configuration tree pages and one for the states a camera's recording-schedule
 * field can show.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Teldalia;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        #region IConfigGroupPage Members

        /// <summary>
        /// As an explicit interface member, this is reachable only through an IConfigGroupPage
        /// reference and forwards to the page's own Show.
        /// </summary>
        void IConfigGroupPage.Show()
        {
            Show();
        }

        #endregion

        #region nested class TabTreePages.....................................................

        // define individual config tree pages
        private enum TabTreePages
        {
            /// <summary>
            /// Values follow declaration order from 0, as the trailing notes record, so inserting a
            /// member renumbers every later page.
            /// </summary>
            PageSystem, //= 0
            PageControlServer, //= 1
            PageInteropServer, //= 2
            PageOrgAll, //= 3
            PageLocations, //= 4
            PageDeviceNames, // 5
        }

        #endregion

        #region nested class CameraRecSchedState............................................

        /// <summary>
        /// Defines states for 'Recording Schedule' field value
        /// </summary>
        private enum CameraRecSchedState
        {
            NoRecSchedules,
            Active,
            NotActive,
            NotActiveNoStorage,
        }

        #endregion
    }
}
