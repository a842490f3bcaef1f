/*
 * Lists the permissions a user can hold. Unknown is -1, and every later member counts up by one in
 * declared order.
 */
namespace Teldalia.Common.Entities
{
    public enum SystemPermissionEnum
    {
        Unknown = -1,
        /// <summary>
        /// Starts at 0 because it follows Unknown at -1. So AllowAddBookmark is 32 and
        /// CountOfPermission is 33, the number of real permissions, as long as new ones go above
        /// it.
        /// </summary>
        AllowLiveViewer,
        AllowSearch,
        AllowConfigTool,
        AllowWebViewer,
        AllowWebSearch,
        AllowCreateServer,
        AllowBackup,
        AllowCreateCamera,
        AllowCreateEvent,
        AllowChangeSystemSettings,
        AllowChangeUserSettings,
        AllowCreateClientViews,
        AllowCreateDevice,
        AllowCreateLayout,
        AllowCreateLocation,
        AllowCreateCustomGroup,
        AllowRoleManagement,
        AllowScheduleConfig,
        AllowUserManagement,
        AllowAudioConfig,
        AllowConfigureCameraSequence,
        AllowManualRecord,
        AllowExportVideo,
        AllowChangeOwnPassword,
        AllowProtectVideo,
        AllowRemoveVideoProtect,
        AllowChangeLiveDisplay,
        AllowStartGuardTour,
        AllowAcknowledgeAlarm,
        AllowListenAudio,
        AllowAccessDigitalZoom,
        AllowInstantReplay,
		AllowAddBookmark,

		//not an acutal permission
		CountOfPermission
    }
}
