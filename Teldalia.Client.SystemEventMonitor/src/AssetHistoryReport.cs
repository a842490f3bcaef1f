/*
 * Plain data holders for a per-site report whose list of entries records each model change, its
 * type, date and description.
 */
using System.Collections.Generic;

namespace Teldalia.Client.SystemEventMonitor
{
	public class AssetHistoryReportItem
	{
		public string Model { get; set; }
		public string ChangeType { get; set; }
		public string ChangeDate { get; set; }
		public string Description { get; set; }
	}

	public class AssetHistoryReport
	{
		public AssetHistoryReport()
		{
			// A new report starts with an empty list rather than null, though the public setter
			// can still replace it.
			AssetHistoryItems = new List<AssetHistoryReportItem>();
		}

		public string Site { get; set; }
		public List<AssetHistoryReportItem> AssetHistoryItems { get; set; }
	}
}
