/*
 * Lets the user type a query, lists the map manager's search results in a tree list, and moves the
 * map to whichever result gets focus. LoadData must supply a manager first; until then both the
 * search and the selection handlers return without acting.
 */
using System.Windows.Forms;

using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.Interfaces;

namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
    public partial class FormYahooMapSearch : CustomXtraForm
    {
        IMapManager mapManager;

        public FormYahooMapSearch()
        {
            InitializeComponent();
        }

        public void LoadData(IMapManager mapInterface)
        {
            mapManager = mapInterface;
        }

        private void btnEditSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (mapManager == null)
                return;

            // Detaching the handler while rebinding and clearing focus keeps those focus changes
            // from moving the map.
            lstSearchResults.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstSearchResults_FocusedNodeChanged);
            lstSearchResults.DataSource = mapManager.Search(btnEditSearch.Text);
            lstSearchResults.CustomRefreshDataSource(false);
            lstSearchResults.FocusedNode = null;
            lstSearchResults.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lstSearchResults_FocusedNodeChanged);
        }

        private void btnEditSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnEditSearch_ButtonClick(null, null);
        }

        private void lstSearchResults_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (lstSearchResults.FocusedNode == null || mapManager == null)
                return;

            SearchResult searchResult = (SearchResult)lstSearchResults.GetDataRecordByNode(lstSearchResults.FocusedNode);
            mapManager.MoveToGeoPoint(new GeoPoint(searchResult.Latitude, searchResult.Longitude));
            // Caps the zoom level at 3, so level 5 becomes 3 and level 2 stays at 2.
            if (mapManager.MapZoomLevel > 3)
                mapManager.MapZoomLevel = 3;
        }
    }
}
