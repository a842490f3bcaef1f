/*
 * Names of database views in declaration order. IDbDataService.IsViewSupported takes an Enum, so
 * one of these members can be checked there before the view is queried.
 */
namespace Teldalia.Common.Data
{
	public enum ViewNames
	{
		viewActionsTaken,
		viewActionGroups,
		viewActionTypes,
		viewAlarmStatus,
		viewEventGroups,
		viewEventTypes,
		viewDeviceTypes,
		viewAlarmCategories,
		viewAlarmPriority,
		viewResourceTexts,
		viewLanguages,
		viewUserRoles,
		viewAlarms,
		viewEvents,
		viewEventLogs,
		viewEventsDisplay,
		viewAlarmsDisplay,
		viewSystemLogs,
		viewCameras,
		viewDeviceModels,
		viewEventActionMap,
		viewUsers,
		viewEventLogTypes
	}

}
