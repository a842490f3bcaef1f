/*
 * Searches logs in two styles. The Perform methods return the whole sorted result list. The Start
 * methods take a LogSearchCallback and return an int search ID, and that ID is what StopLogSearch
 * takes to stop the search.
 */
using System.Collections.Generic;
using Teldalia.Common.Generic;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface IDataLogSearch
	{
		/// <summary>
		/// The event search is limited by the given list of site IDs, while the system log search
		/// takes only its criteria.
		/// </summary>
		SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria, List<int> siteIDs);
		SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria);

		int StartSystemLogSearch(LogSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback);
		int StartEventLogSearch(EventSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback);
		int StartRecognitionLogSearch(RecognitionSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback);
		/// <summary>
		/// The failover searches take a result cap and plain IDs instead of a criteria object, and
		/// no permission manager.
		/// </summary>
		int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID, LogSearchCallback callback);
		int StartFailoverDeviceSearch(int maxResultCount, LogSearchCallback callback);
		int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback);

		void StopLogSearch(int searchID);
	}
}
