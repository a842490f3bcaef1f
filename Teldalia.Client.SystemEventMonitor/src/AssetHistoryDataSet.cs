using System;
using System.Data;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// The data of the asset-history reports: the site list (SiteInfo) and, per site (Site), its
    /// asset changes (AssetHistory).
    /// </summary>
    public class AssetHistoryDataSet : DataSet
    {
        public AssetHistoryDataSet()
        {
            DataSetName = "AssetHistoryDataSet";
            AddTable("SiteInfo", "Site", "NetDeviceModelName", "OpenDate", "ChangeDate", "AssetOwner", "MaintenanceCo", "Company", "Reserved1", "Reserved2", "Description");
            DataTable site = AddTable("Site");
            site.Columns.Add("SiteID", typeof(int));
            DataTable history = AddTable("AssetHistory", "SiteName", "Model", "ChangeType", "ChangeDate", "Description");
            history.Columns.Add("SiteID", typeof(int));
            history.Columns.Add("AssetHistoryID", typeof(int));
            Relations.Add("Site_AssetHistory", site.Columns["SiteID"], history.Columns["SiteID"], false);
        }

        private DataTable AddTable(string name, params string[] textColumns)
        {
            DataTable table = Tables.Add(name);
            foreach (string column in textColumns) table.Columns.Add(column, typeof(string));
            return table;
        }
    }
}
