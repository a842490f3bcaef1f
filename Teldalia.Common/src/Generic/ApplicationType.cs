/*
 * Identifies each server, service, client and tool application, valued from Unknown at 0 to
 * EventDashboard at 20.
 */
namespace Teldalia.Common.Generic
{
	public enum ApplicationType
	{
		Unknown,
		MediaControlServer,
		StorageServer,
		InteropServer,
        TimeServerService,
        HostSecurityService,
        ConfigManager,
        RemoteClient,
		AdminTool,
        ExportMonitor,
        GISClient,
		RecognitionAdminTool,
		SystemEventMonitor,
		Watchdog,
        WatchdogSystray,
		UpdateServer,
		UpdateClient,
		UpdateService,
		LPRServer,
        ScreenRecording,
		EventDashboard
	}
}
