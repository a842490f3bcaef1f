/*
 * Client application kinds: None is 0 and the rest count up from 1 in declared order, except
 * Mobile at 100 and ExternalClient at 1000, so inserting an entry mid-list renumbers those after
 * it.
 */
namespace Teldalia.Common.Client
{
	public enum ClientApplicationType
	{
		None = 0,
		ConfigManager,
		RemoteClient,
		BackupClient,
		ExportMonitor,
		AdminTool,
		Watchdog,
		MetadataAgent,
		DirectShowFilter,
		Web,
		DataSynchronizer,
		GISMap,
		GISMapClient,
		EventGenerator,
		RecognitionAdminTool,
		HostSecurityService,
		SystemEventMonitor,
		VES,
		EventDashboard,
		BackupViewer,
		SimpleViewer,
		SmartPolice,
		Gis,
		ArchiveWatchdog,
		FAI,
		ClientSms,
		Mobile = 100,
		ExternalClient = 1000
	}
}
