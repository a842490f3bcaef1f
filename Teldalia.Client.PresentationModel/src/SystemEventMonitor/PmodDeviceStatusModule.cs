/*
 * Keeps the model behind a device-status screen: it builds device and device-group tree views from
 * the shared DataModel, polls health data through the watchdog gateway, and derives per-type
 * failure sets from the newest health sample. Two worker pools drive the polling. asyncWorks
 * re-queues UpdateAllHealthDataProc for all servers every AllHealtDataInterval seconds, and
 * healthChecker re-queues UpdateHealthDataProc for the one server picked by StartHealthChecker
 * every HealthDataInterval seconds. Samples land in dicHealthDatas; UpdateFailures rebuilds
 * dicFailures and dicChildFailures from them, and the query methods read those maps under the same
 * locks. Data-model list and transaction events mark views dirty, and those marks turn into view
 * rebuilds and FailuresChanged only when a transaction commits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Watchdog;
using Teldalia.SharedResources;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.SystemEventMonitor.Events;
using Teldalia.Client.PresentationModel.Generic;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
	/// <summary>
	/// Represents a presentation model for the SystemEventMonitor plugin
	/// </summary>
	public class PmodDeviceStatusModule : PmodClientModuleBase
	{
		/// <summary>
		/// Set by the Failure and FailureCheck list handlers and cleared in
		/// DataModel_TransactionComplete, so any number of list changes within one transaction
		/// yields a single FailuresChanged after the commit.
		/// </summary>
		private bool failuresChanged = false;

		/// <summary>
		/// Per-user settings built in the constructor from Connection.User and DataModel; the
		/// History_* properties, HealthCheckUsed and CMSApplicationPath read and write through it,
		/// and Dispose disposes it.
		/// </summary>
		private SystemEventMonitorSettings appSettings;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="moduleCount">number of module already exist</param>
		/// <param name="model">IMultiModuleAppModel interface</param>
		public PmodDeviceStatusModule(int moduleCount, IMultiModuleAppModel model)
			: this(moduleCount, model, string.Empty)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="moduleCount">number of module already exist</param>
		/// <param name="model">IMultiModuleAppModel interface</param>
		/// <param name="title">initial title</param>
		public PmodDeviceStatusModule(int moduleCount, IMultiModuleAppModel model, string title)
			: base(moduleCount, model, title, new DeviceStatusCommands())
		{
			appSettings = new SystemEventMonitorSettings(ClientApplicationType.RemoteClient, Connection.User, DataModel);

			// Each poller keeps one Guid for its life: UpdateAllHealthDataProc is always queued
			// with guidAllHealthData and UpdateHealthDataProc with guidHealthData, whether the
			// call comes from a public method or from the proc re-queueing itself.
			guidAllHealthData = Guid.NewGuid();
			guidHealthData = Guid.NewGuid();

			// The general pool is started here, but nothing is queued until LoadData or
			// UpdateHealthData; after that, UpdateAllHealthDataProc keeps re-queueing itself.
			asyncWorks.TaskOverride = true;
			asyncWorks.Start();
		}

		#region Ribbon

		/// <summary>
		/// Each ribbon property looks up its item in RibbonStatus.Items by key and casts with as,
		/// so it yields null when the item under that key is not of the expected status type. The
		/// two view items are check items and the rest are buttons.
		/// </summary>
		public ButtonItemStatus<RibbonItemEnum> RibbonFullScreen
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_FullScreen] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public CheckItemStatus<RibbonItemEnum> RibbonNormalView
		{
			get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_NormalView] as CheckItemStatus<RibbonItemEnum>; }
		}

		public CheckItemStatus<RibbonItemEnum> RibbonGroupView
		{
			get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_GroupView] as CheckItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonDeviceLogSearch
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_DeviceLogSearch] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonHostLogSearch
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_HostLogSearch] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonFailureLog
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_FailureLog] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonHealthCheck
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_HealthCheck] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonSave
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Save] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonDetailInfo
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_DetailInfo] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonLiveEvent
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_LiveEvent] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonMasterPassword
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_MasterPassword] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonLiveVideo
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_LiveVideo] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonSetting
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Setting] as ButtonItemStatus<RibbonItemEnum>; }
		}

		public ButtonItemStatus<RibbonItemEnum> RibbonRefresh
		{
			get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Refresh] as ButtonItemStatus<RibbonItemEnum>; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get current user entity
		/// </summary>
		public User CurrentUser
		{
			get { return Connection.User; }
		}

		/// <summary>
		/// Cache of built tree lists keyed by view type; an entry appears on the first read of
		/// DeviceView or DeviceGroupView and is replaced by each MakeDeviceView or
		/// MakeDeviceGroupView call.
		/// </summary>
		private Dictionary<DeviceStatusViewType, List<ITeldaliaTreeNode>> dicViews = new Dictionary<DeviceStatusViewType, List<ITeldaliaTreeNode>>();

		/// <summary>
		/// Dirty flags per view type. List-change handlers set an entry to true under a lock on
		/// this dictionary, and ReloadViews reads and clears it under the same lock on each
		/// committed transaction.
		/// </summary>
		private Dictionary<DeviceStatusViewType, bool> dicViewInfos = new Dictionary<DeviceStatusViewType, bool>();

		/// <summary>
		/// General worker pool for the all-server health poll and for process restarts; started in
		/// the constructor and stopped in Dispose.
		/// </summary>
		private SimpleThreadPool asyncWorks = new SimpleThreadPool("DeviceStatusWorks", 2);


		/// <summary>
		/// Seconds between full health polls. UpdateAllHealthDataProc multiplies it by 1000 when
		/// re-queueing, so the default 60 gives a 60000 ms delay, and a new value applies from the
		/// next re-queue.
		/// </summary>
		private int allHealthDataInterval = 60;

		/// <summary>
		/// Get or set interval time
		/// </summary>
		public int AllHealtDataInterval
		{
			get { return allHealthDataInterval; }
			set { allHealthDataInterval = value; }
		}

		private Guid guidAllHealthData;


		/// <summary>
		/// Seconds between polls of the selected server; the default 5 becomes a 5000 ms delay,
		/// read again at each re-queue in UpdateHealthDataProc.
		/// </summary>
		private int healthDataInterval = 5;

		/// <summary>
		/// Get or set interval time
		/// </summary>
		public int HealthDataInterval
		{
			get { return healthDataInterval; }
			set { healthDataInterval = value; }
		}

		/// <summary>
		/// Local time of the last full poll that stored at least one sample; it stays
		/// DateTime.MinValue until then.
		/// </summary>
		private DateTime lastHealthDataUpdated = DateTime.MinValue;

		/// <summary>
		/// Get time when updated last
		/// </summary>
		public DateTime LastHealthDataUpdated
		{
			get { return lastHealthDataUpdated; }
		}

		/// <summary>
		/// Get devices view
		/// </summary>
		public List<ITeldaliaTreeNode> DeviceView
		{
			get
			{
				// Built lazily without raising DeviceViewChanged, since the caller is already
				// reading the result.
				if (!dicViews.ContainsKey(DeviceStatusViewType.Device)) MakeDeviceView(false);
				return dicViews[DeviceStatusViewType.Device];
			}
		}

		/// <summary>
		/// Get device groups view
		/// </summary>
		public List<ITeldaliaTreeNode> DeviceGroupView
		{
			get
			{
				// Same lazy build as DeviceView, here for the group tree.
				if (!dicViews.ContainsKey(DeviceStatusViewType.DeviceGroup)) MakeDeviceGroupView(false);
				return dicViews[DeviceStatusViewType.DeviceGroup];
			}
		}

		/// <summary>
		/// Get or set whether server list showed in history device list
		/// </summary>
		public bool History_ListWithServerShowed
		{
			get { return appSettings.DeviceStatusHistory_ServerListShowed; }
			set
			{
				// Rebuilds only on a real change, and with the event raised, because this flag
				// switches the device view between a server list and a device list.
				if (appSettings.DeviceStatusHistory_ServerListShowed == value) return;
				appSettings.DeviceStatusHistory_ServerListShowed = value;
				MakeDeviceView(true);
			}
		}

		/// <summary>
		/// Get or set device list layout in history tab
		/// </summary>
		public string History_TreeListLayout
		{
			get { return appSettings.DeviceStatusHistory_TreeListLayout; }
			set { appSettings.DeviceStatusHistory_TreeListLayout = value; }
		}

		/// <summary>
		/// Get or set whether use health checker
		/// </summary>
		public bool HealthCheckUsed
		{
			get { return appSettings.General_HealthCheckUsed; }
			set { appSettings.General_HealthCheckUsed = value; }
		}

		/// <summary>
		/// Get or set whether detail info showed in history tab
		/// </summary>
		public bool History_DetailInfoShowed
		{
			get { return appSettings.DeviceStatusHistory_DetailInfoShowed; }
			set { appSettings.DeviceStatusHistory_DetailInfoShowed = value; }
		}

		/// <summary>
		/// Get or set whether failures expanded in history tab
		/// </summary>
		public bool History_FailuresExpanded
		{
			get { return appSettings.DeviceStatusHistory_FailuresExpanded; }
			set { appSettings.DeviceStatusHistory_FailuresExpanded = value; }
		}

		/// <summary>
		/// Get or set path of CMSLauncher.exe
		/// </summary>
		public string CMSApplicationPath
		{
			get
			{
				// An empty setting falls back to CMSLauncher.exe in a fixed subfolder of the
				// Program Files folder; only a non-empty stored value overrides it.
				if (string.IsNullOrEmpty(appSettings.General_CMSApplicationPath))
				{
					return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Nemon2\CMSLauncher.exe");
				}

				return appSettings.General_CMSApplicationPath;
			}
			set { appSettings.General_CMSApplicationPath = value; }
		}

		/// <summary>
		/// Get whether there is CMSLauncher.exe
		/// </summary>
		public bool HaveCMSApplication
		{
			get
			{
				string cmsPath = CMSApplicationPath;
				// Existence is checked on every read, so the answer follows the file system at
				// call time.
				if (string.IsNullOrEmpty(cmsPath)) return false;
				return File.Exists(cmsPath);
			}
		}


		private Guid guidHealthData;

		/// <summary>
		/// Single-server poller pool. It is not started in the constructor but on the first
		/// StartHealthChecker, and it is stopped by StopHealthChecker and Dispose.
		/// </summary>
		private SimpleThreadPool healthChecker = new SimpleThreadPool("SpecificHealthChecker", 1);

		/// <summary>
		/// Server currently polled by healthChecker, or null. It is written under the
		/// dicHealthDatas lock, and UpdateHealthDataProc rereads it after each fetch and drops the
		/// result if the target changed in the meantime.
		/// </summary>
		private Server healthCheckerTarget = null;

		/// <summary>
		/// Get Target of health checker
		/// </summary>
		public Server HealthCheckerTarget
		{
			get { return healthCheckerTarget; }
		}

		/// <summary>
		/// Get whether use health check
		/// </summary>
		public bool UseHealthCheck
		{
			get { return DataModel.SystemSettings.HealthCheck_UseHealthCheck; }
		}

		/// <summary>
		/// Get whether use failures management
		/// </summary>
		public bool UseFailuresManagement
		{
			// Failure management needs all three: the database capability, the global health-check
			// switch and the failure-management setting; any one of them false turns it off.
			get { return Capability.IsSupportHealthCheck && UseHealthCheck && DataModel.SystemSettings.HealthCheck_UseFailureManagement; }
		}

		public bool HasStorageServer
		{
			get
			{
				// True when at least one server in DataModel has ServerType.StorageServer.
				return DataModel.Servers.Find(EntityField.Server_ServerType, ServerType.StorageServer) != null;
			}
		}

		/// <summary>
		/// Get system settings
		/// </summary>
		public SystemSettingsManager SystemSettings
		{
			get { return DataModel.SystemSettings; }
		}

		/// <summary>
		/// Health history keyed by server ID, then category name, then samples in arrival order.
		/// Storage servers use the empty category and interop servers use ISHealthCategory names
		/// such as Checks and Recording. Every access locks this dictionary, which also guards
		/// healthCheckerTarget.
		/// </summary>
		private Dictionary<int, Dictionary<string, List<HealthData>>> dicHealthDatas = new Dictionary<int, Dictionary<string, List<HealthData>>>();


		// Each kind once: FailureType names some kinds under several names of one value.
		private static readonly HashSet<FailureType> failureTypes = new HashSet<FailureType>((FailureType[])Enum.GetValues(typeof(FailureType)));
		/// <summary>
		/// Current failures by type, each mapping a device's ID to the device found failing.
		/// UpdateFailures rebuilds it from scratch, and keying by ID means a device appears once
		/// per type.
		/// </summary>
		private Dictionary<FailureType, Dictionary<int, TeldaliaBase>> dicFailures = new Dictionary<FailureType, Dictionary<int, TeldaliaBase>>();
		/// <summary>
		/// Child devices that an interop check reports as failing, by type and then device ID. It
		/// is filled only through UpdateChildFailures during UpdateFailures and read by
		/// HaveFailure(FailureType, Device); the lock order is dicFailures first, then this map.
		/// </summary>
		private Dictionary<FailureType, Dictionary<int, TeldaliaBase>> dicChildFailures = new Dictionary<FailureType, Dictionary<int, TeldaliaBase>>();

		/// <summary>
		/// Credentials used when an administrator launches the CMS. ExecuteCMS does nothing for an
		/// administrator while this name is empty, and HaveCMSLoginInformation tests only the name.
		/// </summary>
		private string cmsLoginUser = null;
		/// <summary>
		/// Get or set login user name of CMS
		/// </summary>
		public string CMSLoginUser
		{
			get { return cmsLoginUser; }
			set { cmsLoginUser = value; }
		}

		private string cmsPassword = null;
		/// <summary>
		/// Get or set login user password of CMS
		/// </summary>
		public string CMSLoginPassword
		{
			get { return cmsPassword; }
			set { cmsPassword = value; }
		}

		/// <summary>
		/// Get whether have information of CMS login
		/// </summary>
		public bool HaveCMSLoginInformation
		{
			get { return !string.IsNullOrEmpty(CMSLoginUser); }
		}

		/// <summary>
		/// Get failures
		/// </summary>
		public SortedBindingList<Failure> Failures
		{
			get { return DataModel.GetEntityList<Failure>(); }
		}

		/// <summary>
		/// Get database capability
		/// </summary>
		public DbCapability Capability
		{
			get { return DataModel.Capability; }
		}

		/// <summary>
		/// Minutes of history kept for storage servers. TruncateHealthData converts it with
		/// TimeSpan.FromMinutes at each append, so a change takes effect with the next sample.
		/// </summary>
		private int healthRetentionPeriod = 60;

		/// <summary>
		/// Get or set health data retention period (unit : minutes)
		/// </summary>
		public int HealthRetentionPeriod
		{
			get { return healthRetentionPeriod; }
			set { healthRetentionPeriod = value; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when devices view changed
		/// </summary>
		public event EventHandler DeviceViewChanged;

		/// <summary>
		/// Raise device tree changed event
		/// </summary>
		protected void OnDeviceViewChanged()
		{
			// Returns when nobody has subscribed; otherwise handlers run on the calling thread.
			// HealthDataUpdated, SpecificHealthDataUpdated and RestartProcessFinished are raised
			// from procs queued on the worker pools, and FailureDataUpdated from wherever
			// UpdateFailures is called.
			if (DeviceViewChanged == null) return;
			DeviceViewChanged(this, EventArgs.Empty);
		}


		/// <summary>
		/// Raised when device group view changed
		/// </summary>
		public event EventHandler DeviceGroupViewChanged;

		/// <summary>
		/// Raise device group tree changed event
		/// </summary>
		protected void OnDeviceGroupViewChanged()
		{
			if (DeviceGroupViewChanged == null) return;
			DeviceGroupViewChanged(this, EventArgs.Empty);
		}


		/// <summary>
		/// Raised when a device state is changed
		/// </summary>
		public event EventHandler<EntityStateChangedEventArgs> DeviceStateChanged;

		/// <summary>
		/// Raised the DeviceStateChanged event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected void OnDeviceStateChanged(EntityStateChangedEventArgs e)
		{
			if (DeviceStateChanged == null) return;
			DeviceStateChanged(this, e);
		}


		/// <summary>
		/// Raised when restart process finished
		/// </summary>
		public event EventHandler<CommandResultEventArgs> RestartProcessFinished;

		/// <summary>
		/// Raise restart process finished event
		/// </summary>
		protected void OnRestartProcessFinished(CommandResultEventArgs e)
		{
			if (RestartProcessFinished == null) return;
			RestartProcessFinished(this, e);
		}


		/// <summary>
		/// Raised when health data updated
		/// </summary>
		public event EventHandler HealthDataUpdated;

		/// <summary>
		/// Raise HealthData event
		/// </summary>
		protected void OnHealthDataUpdated()
		{
			if (HealthDataUpdated == null) return;
			HealthDataUpdated(this, EventArgs.Empty);
		}


		/// <summary>
		/// Raised when failure data updated
		/// </summary>
		public event EventHandler FailureDataUpdated;

		/// <summary>
		/// Raise Failure event
		/// </summary>
		protected void OnFailureDataUpdated()
		{
			if (FailureDataUpdated == null) return;
			FailureDataUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raised when specific health data updated
		/// </summary>
		public event EventHandler SpecificHealthDataUpdated;

		/// <summary>
		/// Raise specific health data updated event
		/// </summary>
		protected void OnSpecificHealthDataUpdated()
		{
			if (SpecificHealthDataUpdated == null) return;
			SpecificHealthDataUpdated(this, EventArgs.Empty);
		}


		/// <summary>
		/// Raised after a committed transaction in which the Failure or FailureCheck list changed,
		/// at most once per commit.
		/// </summary>
		public event EventHandler FailuresChanged;

		protected void OnFailuresChanged()
		{
			if (FailuresChanged == null) return;
			FailuresChanged(this, EventArgs.Empty);
		}

		#endregion

		#region DeviceStatusModule Members

		/// <summary>
		/// Change notification is enabled on each list before subscribing. The ListChanged handlers
		/// only set flags, and the real work waits for a TransactionComplete with a commit.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			if (DataModel != null)
			{
				DataModel.Devices.EnableChangeNotification(true);
				DataModel.Devices.ListChanged += new ListChangedEventHandler(Devices_ListChanged);

				DataModel.CustomGroups.EnableChangeNotification(true);
				DataModel.CustomGroups.ListChanged += new ListChangedEventHandler(CustomGroups_ListChanged);

				DataModel.Sites.EnableChangeNotification(true);
				DataModel.Sites.ListChanged += new ListChangedEventHandler(Sites_ListChanged);

				DataModel.GetEntityList<Failure>().EnableChangeNotification(true);
				DataModel.GetEntityList<Failure>().ListChanged += new ListChangedEventHandler(Failures_ListChanged);

				DataModel.GetEntityList<FailureCheck>().EnableChangeNotification(true);
				DataModel.GetEntityList<FailureCheck>().ListChanged += new ListChangedEventHandler(FailureChecks_ListChanged);

				DataModel.DataChanged += new EntityListChangeHandler(DataModel_DataChanged);
				DataModel.TransactionComplete += new TransactionEventHandler(DataModel_TransactionComplete);
			}
		}

		/// <summary>
		/// Unsubscribing with a new delegate works because delegates compare equal by target and
		/// method; the lists' change notification is left enabled.
		/// </summary>
		protected override void Uninitialize()
		{
			base.Uninitialize();

			if (DataModel != null)
			{
				DataModel.Devices.ListChanged -= new ListChangedEventHandler(Devices_ListChanged);
				DataModel.CustomGroups.ListChanged -= new ListChangedEventHandler(CustomGroups_ListChanged);
				DataModel.Sites.ListChanged -= new ListChangedEventHandler(Sites_ListChanged);
				DataModel.GetEntityList<Failure>().ListChanged -= new ListChangedEventHandler(Failures_ListChanged);
				DataModel.GetEntityList<FailureCheck>().ListChanged -= new ListChangedEventHandler(FailureChecks_ListChanged);

				DataModel.DataChanged -= new EntityListChangeHandler(DataModel_DataChanged);
				DataModel.TransactionComplete -= new TransactionEventHandler(DataModel_TransactionComplete);
			}
		}

		/// <summary>
		/// Rebuilds the device view: all servers when History_ListWithServerShowed is on, otherwise
		/// only IP devices assigned to an interop or a storage server.
		/// </summary>
		protected void MakeDeviceView(bool fireEvent)
		{
			DataModel.UpdateDeviceChildNodes();

			List<ITeldaliaTreeNode> viewNodes = new List<ITeldaliaTreeNode>();

			if (History_ListWithServerShowed)
			{
				// Servers
				foreach (Server server in DataModel.Servers)
				{
					// Add Server node
					viewNodes.Add(server);
				}
			}
			else
			{
				foreach (Device device in DataModel.Devices)
				{
					// A device with both server IDs zero or negative belongs to neither server and
					// is left out; for example, InteropServerID 0 with StorageServerID 3 is kept.
					if (device.InteropServerID <= 0 && device.StorageServerID <= 0) continue;
					if (!device.IsIPDevice) continue;

					viewNodes.Add(device);
				}
			}

			// The dictionary slot is replaced, not edited, so a caller holding the previous list
			// keeps a list that no longer changes.
			dicViews[DeviceStatusViewType.Device] = viewNodes;

			if (fireEvent) OnDeviceViewChanged();
		}

		/// <summary>
		/// Group view roots, in order: custom groups of type CustomGroup, sites with no
		/// CustomGroupID, then devices that are in no site, are assigned to some server and have no
		/// parent device. Sites inside a group and devices inside a site are not roots here.
		/// </summary>
		protected void MakeDeviceGroupView(bool fireEvent)
		{
			DataModel.UpdateSiteChildNodes();

			List<ITeldaliaTreeNode> viewNodes = new List<ITeldaliaTreeNode>();

			foreach (CustomGroup group in DataModel.CustomGroups)
			{
				if (group.GroupType == CustomGroupType.CustomGroup) viewNodes.Add(group);
			}

			foreach (Site site in DataModel.Sites)
			{
				if (site.CustomGroupID > 0) continue;

				viewNodes.Add(site);
			}

			foreach (Device device in DataModel.Devices)
			{
				if (device.SiteID > 0) continue;
				if (device.InteropServerID <= 0 && device.StorageServerID <= 0) continue;
				if (device.ParentDeviceID > 0) continue;
				viewNodes.Add(device);
			}

			dicViews[DeviceStatusViewType.DeviceGroup] = viewNodes;

			if (fireEvent) OnDeviceGroupViewChanged();
		}

		/// <summary>
		/// Runs on each committed transaction. Dirty flags are taken and cleared under the lock and
		/// the views are rebuilt outside it, so list changes that arrive during the rebuild mark
		/// the views again for the next commit.
		/// </summary>
		private void ReloadViews()
		{
			List<DeviceStatusViewType> invalidViews = new List<DeviceStatusViewType>();

			lock (dicViewInfos)
			{
				foreach (DeviceStatusViewType type in dicViewInfos.Keys)
				{
					if (dicViewInfos[type]) invalidViews.Add(type);
				}

				dicViewInfos.Clear();
			}

			// With no dirty view, failures are not recomputed either; after any rebuild,
			// UpdateFailures runs once, after all the rebuilt views.
			if (invalidViews.Count <= 0) return;

			foreach (DeviceStatusViewType type in invalidViews)
			{
				switch (type)
				{
					case DeviceStatusViewType.Device:
						MakeDeviceView(true);
						break;
					case DeviceStatusViewType.DeviceGroup:
						MakeDeviceGroupView(true);
						break;
				}
			}

			UpdateFailures();
		}

		/// <summary>
		/// The watched processes are read from the machine at the server's IP, but the stop and
		/// start commands are sent through the BRANELOR server's watchdog monitor. Only the first
		/// matching non-watchdog process of the server's service type is restarted.
		/// </summary>
		private void RestartProcessProc(object objState)
		{
			// objState is the Server queued by RestartProcess. A null gateway or a state that is
			// not a Server ends the proc early, and the finally block then reports success as
			// false.
			IWatchdogGateway wdMonitor = Connection.WatchdogService;
			Server server = objState as Server;

			bool success = false;
			try
			{
				if (wdMonitor == null || server == null) return;

				string ip = server.IP;

				WatchedMachine wMachineLocal = wdMonitor.GetWatchedMachineByIP(ip);
				if (wMachineLocal == null) return;

				WatchedMachine wMachine = wdMonitor.GetWatchedMachineByIP(Connection.BranelorServerRecord.IP);
				if (wMachine == null) return;

				IWatchdogMonitor wMonitor = wMachine.WatchdogMonitor;
				if (wMonitor == null) return;

				// Processes are listed from the target machine (wMachineLocal), but they are
				// stopped and started through wMonitor with the target IP. A process is kept only
				// if it is not the watchdog service and its WatchableServiceType equals what
				// WatchdogUtil gives for the server type.
				foreach (WatchedProcess wProcess in wMachineLocal.WatchedProcesses)
				{
					if (!(wProcess.ProcessType != WatchedProcessType.WatchdogService &&
						(wProcess as TeldaliaProcess)?.WatchableServiceType == WatchdogUtil.GetServiceTypeForServer(server.ServerType)))
						continue;
					if (wMonitor == null) break;
					wMonitor.StopProcess(wProcess, ip);
					// success reflects only StartProcess; the result of StopProcess is not
					// checked.
					success = wMonitor.StartProcess(wProcess, ip);
					break;
				}
			}
			catch (Exception ex)
			{
				LogWriter.ErrorWrite("Error raised when restart process. the error is {0}.", ex);
			}
			finally
			{
				// Runs on every exit, including the early returns inside try, so each run of this
				// proc raises exactly one RestartProcessFinished.
				OnRestartProcessFinished(new CommandResultEventArgs(success));
			}
		}

		private IHealthData GetHealthDataProc(IWatchdogGateway watchdog, Server server)
		{
			// The empty category is the one storage-server samples are stored and queried under.
			return GetHealthDataProc(watchdog, string.Empty, server);
		}

		private IHealthData GetHealthDataProc(IWatchdogGateway watchdog, Enum category, Server server)
		{
			// Enum categories are sent and stored by their ToString name; for example,
			// ISHealthCategory.Checks becomes "Checks".
			return GetHealthDataProc(watchdog, category.ToString(), server);
		}

		/// <summary>
		/// Only recording and interop servers report health data; any other server type returns
		/// null. The query always goes through the watchdog monitor of the BRANELOR server machine, with
		/// the target server's IP passed as a parameter.
		/// </summary>
		private IHealthData GetHealthDataProc(IWatchdogGateway watchdog, string category, Server server)
		{
			// server is dereferenced without a null test; callers pass a server taken from
			// DataModel.Servers, or healthCheckerTarget after its null check.
			if (watchdog == null) return null;
			if (server.ServerType != ServerType.StorageServer && server.ServerType != ServerType.InteropServer) return null;

			try
			{
				WatchedMachine wMachine = watchdog.GetWatchedMachineByIP(Connection.BranelorServerRecord.IP);	// BRANELOR server
				if (wMachine == null) return null;
				IWatchdogMonitor wMonitor = wMachine.WatchdogMonitor;
				if (wMonitor == null) return null;

				switch (server.ServerType)
				{
					case ServerType.StorageServer:
						return wMonitor.GetHealthData(WatchableServiceType.RecordingServer, category, server.IP);
					case ServerType.InteropServer:
						return wMonitor.GetHealthData(WatchableServiceType.InteropServer, category, server.IP);
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				// Communication errors are logged and turned into a null result, which callers
				// treat as no sample.
				LogWriter.ErrorWrite("Error raised while communicate with watchdog. the error is {0}", ex);
			}

			return null;
		}

		private string CheckAddress(string ip)
		{
			if (!NetUtilities.IsLoopback(ip)) return ip;

			if (!NetUtilities.IsLoopback(Connection.Host)) return Connection.Host;

			return NetUtilities.GetFirstIPv4AddressString(string.Empty);
		}

		/// <summary>
		/// objState is only passed on to the next queueing. One pass asks every storage and interop
		/// server for a sample and stores each non-null one. If any was stored, it stamps
		/// LastHealthDataUpdated, rebuilds failures and raises HealthDataUpdated; other server
		/// types are skipped.
		/// </summary>
		private void UpdateAllHealthDataProc(object objState)
		{
			try
			{
				IWatchdogGateway wdMonitor = Connection.WatchdogService;
				if (wdMonitor == null) return;

				bool touched = false;

				foreach (Server server in DataModel.Servers)
				{
					// Leaves the pass early once asyncWorks has been stopped, as Dispose does; the
					// finally block still queues the next run.
					if (!asyncWorks.IsStarted) break;

					if (server.ServerType == ServerType.StorageServer)
					{
						IHealthData recordingStatistics = null;

						recordingStatistics = GetHealthDataProc(wdMonitor, server);
						if (recordingStatistics != null)
						{
							AddHealthData(server, recordingStatistics);
							touched = true;
						}
					}
					else if (server.ServerType == ServerType.InteropServer)
					{
						IHealthData healthCheckDatas = null;

						// An interop server is queried once per ISHealthCategory value, and each
						// category is stored on its own.
						foreach (ISHealthCategory category in Enum.GetValues(typeof(ISHealthCategory)))
						{
							healthCheckDatas = GetHealthDataProc(wdMonitor, category, server);
							if (healthCheckDatas != null)
							{
								AddHealthData(server, category, healthCheckDatas);
								touched = true;
							}
						}
					}
				}

				// When nothing came back, the timestamp and failures are left as they were and no
				// event is raised.
				if (touched)
				{
					lastHealthDataUpdated = DateTime.Now;

					UpdateFailures();

					OnHealthDataUpdated();
				}
			}
			catch (Exception ex)
			{
				LogWriter.ErrorWrite("Error raised while update health data. the error is {0}", ex);
			}
			finally
			{
				// Re-queues even after an exception or an early return, such as a null watchdog
				// gateway, so polling continues. The delay is recomputed each time from
				// allHealthDataInterval.
				asyncWorks.QueueUserWorkItem(UpdateAllHealthDataProc, objState, guidAllHealthData, allHealthDataInterval * 1000);
			}
		}

		/// <summary>
		/// Removes samples older than HealthRetentionPeriod from the front of the list and stops at
		/// the first one still inside the period, which relies on AddHealthData appending in
		/// arrival order. For example, with 60 minutes and samples aged 70, 65 and 30 minutes, the
		/// first two go and the loop stops at the third.
		/// </summary>
		private void TruncateHealthData(List<HealthData> datas)
		{
			TimeSpan retentionPeriod = TimeSpan.FromMinutes(HealthRetentionPeriod);
			DateTime now = DateTime.Now;

			// Iterates over a copy because items are removed from datas during the loop.
			List<HealthData> tempHealthDatas = new List<HealthData>(datas);

			foreach (HealthData healthData in tempHealthDatas)
			{
				if ((now - healthData.UpdatedTime) < retentionPeriod) break;
				datas.Remove(healthData);
			}
		}

		private void UpdateHealthDataProc(object objState)
		{
			try
			{
				// Polls only healthCheckerTarget, copied to a local first so the rest of the pass
				// works on one server even if the target is switched meanwhile.
				Server server = healthCheckerTarget;
				if (server == null) return;

				IWatchdogGateway wdMonitor = Connection.WatchdogService;
				if (wdMonitor == null) return;

				switch (server.ServerType)
				{
					case ServerType.StorageServer:
						IHealthData healthDatas = GetHealthDataProc(wdMonitor, server);
						if (healthDatas == null) return;

						// The target may have changed while the watchdog call ran; in that case
						// the sample is dropped, so nothing is stored or announced after the
						// selection has moved on.
						if (server != healthCheckerTarget) return;

						AddHealthData(server, healthDatas);
						break;
					case ServerType.InteropServer:
						IHealthData recordingStatus = null;
						IHealthData healthChecks = null;

						// check failure, data
						recordingStatus = GetHealthDataProc(wdMonitor, ISHealthCategory.Recording, server);
						healthChecks = GetHealthDataProc(wdMonitor, ISHealthCategory.Checks, server);

						// For an interop server, the Recording and Checks categories are both
						// fetched. The pass ends early only when both come back null, and each
						// non-null one is stored separately.
						if (recordingStatus == null && healthChecks == null) return;
						if (server != healthCheckerTarget) return;

						if (recordingStatus != null) AddHealthData(server, ISHealthCategory.Recording, recordingStatus);
						if (healthChecks != null) AddHealthData(server, ISHealthCategory.Checks, healthChecks);
						break;
				}

				// Raised only after something was stored; the early returns above skip it but
				// still pass through the re-queue in finally.
				OnSpecificHealthDataUpdated();
			}
			catch (Exception ex)
			{
				LogWriter.ErrorWrite("Error raised while update health data. the error is {0}", ex);
			}
			finally
			{
				// The delay is healthDataInterval seconds times 1000, reread on every pass.
				healthChecker.QueueUserWorkItem(UpdateHealthDataProc, objState, guidHealthData, healthDataInterval * 1000);
			}
		}

		/// <summary>
		/// Recomputes every failure from the newest sample of each server and category. First it
		/// copies those samples out under the dicHealthDatas lock, skipping server IDs no longer in
		/// DataModel and empty lists. Then it clears both failure maps and refills them under their
		/// locks, dicFailures first. FailureDataUpdated is raised at the end whether or not
		/// anything changed.
		/// </summary>
		protected void UpdateFailures()
		{
			Dictionary<Server, Dictionary<string, HealthData>> dicDatas = new Dictionary<Server, Dictionary<string, HealthData>>();

			lock (dicHealthDatas)
			{
				Server server;
				int count;
				foreach (int serverId in dicHealthDatas.Keys)
				{
					server = DataModel.FindEntityByID<Server>(serverId);
					if (server == null) continue;

					foreach (string category in dicHealthDatas[serverId].Keys)
					{
						count = dicHealthDatas[serverId][category].Count;
						if (count <= 0) continue;

						if (!dicDatas.ContainsKey(server)) dicDatas[server] = new Dictionary<string, HealthData>();
						// count - 1 is the newest sample because AddHealthData appends; three
						// samples give index 2.
						dicDatas[server][category] = dicHealthDatas[serverId][category][count - 1];
					}
				}
			}

			lock (dicFailures)
			{
				lock (dicChildFailures)
				{
					dicFailures.Clear();
					dicChildFailures.Clear();

					foreach (Server server in dicDatas.Keys)
					{
						switch (server.ServerType)
						{
							case ServerType.StorageServer:
								// Storage-server data lives under the empty category.
								if (dicDatas[server].ContainsKey(string.Empty))
								{
									RecordingStatistics recordingStatistics = dicDatas[server][string.Empty].Data as RecordingStatistics;

									foreach (RecordingDeviceStatistics info in recordingStatistics.Devices)
									{
										Device device = DataModel.FindEntityByID<Device>(info.DeviceID);

										if (device == null) continue;
										// A device is judged only by the storage server it belongs
										// to, so statistics a server reports for a device assigned
										// elsewhere are ignored. Non-camera and installing devices
										// are never marked.
										if (device.StorageServerID != server.StorageServer.ID) continue;
										if (!device.IsCamera) continue;
										if (device.DeviceStatus == DeviceStatusType.Installing) continue;

										// FailureText is cleared before new failure names are
										// appended, so it lists only this pass's failures.
										device.FailureText = string.Empty;

										// Signal loss takes precedence: a device with it is marked
										// ConnectionError only. Write failures are checked only
										// when the server has at least one recording storage.
										if (info.IsRecordSignalLossWarning)
										{
											UpdateFailure(FailureType.ConnectionError, device);
											device.AppendFailureText(FailureType.ConnectionError.ToString());
										}
										else if (server.StorageServer.RecordingStorages.Count > 0)
										{
											if (info.IsWriteFailWarning || info.IsWritingPerformanceWarning)
											{
												UpdateFailure(FailureType.RecordingServerFileWriteError, device);
												device.AppendFailureText(FailureType.RecordingServerFileWriteError.ToString());
											}
										}
									}

									// The server's own FailureText gets one
									// RecordingServerFileWriteError entry per storage that is not
									// drive-ready, so two unready drives append it twice.
									server.FailureText = string.Empty;
									foreach (RecordingStorageStatistics info in recordingStatistics.Storages)
									{
										if (!info.IsDriveReady)
											server.AppendFailureText(FailureType.RecordingServerFileWriteError.ToString());
									}
								}
								break;
							case ServerType.InteropServer:
								// Interop failures come only from the Checks category; Recording
								// samples are not used here.
								if (dicDatas[server].ContainsKey(ISHealthCategory.Checks.ToString()))
								{
									HealthCheckDatas HealthDatas = dicDatas[server][ISHealthCategory.Checks.ToString()].Data as HealthCheckDatas;

									foreach (HealthCheckData data in HealthDatas)
									{
										Device device = DataModel.FindEntityByID<Device>(data.DeviceID);

										if (device == null) continue;

										if (device.DeviceStatus == DeviceStatusType.Installing) continue;

										device.FailureText = string.Empty;

										// A connection failure excludes the other checks for that
										// device, as signal loss does above.
										if (Convert.ToBoolean(data.ConnectionFailures))
										{
											UpdateFailure(FailureType.ConnectionError, device);
											device.AppendFailureText(FailureType.ConnectionError.ToString());
										}
										else
										{
											if (Convert.ToBoolean(data.RecordFailures))
											{
												// Record and video-loss failures are put on the
												// parent device when it has no child cameras, or
												// when UpdateChildFailures found at least one child
												// that is not installing. A parent with child
												// cameras but no such child stays unmarked for that
												// type.
												if (device.GetChildCameras().Count <= 0 || UpdateChildFailures(FailureType.RecordingServerFileWriteError, device, data))
												{
													UpdateFailure(FailureType.RecordingServerFileWriteError, device);
													device.AppendFailureText(FailureType.RecordingServerFileWriteError.ToString());
												}

											}

											if (Convert.ToBoolean(data.VideoLossFailures))
											{
												if (device.GetChildCameras().Count <= 0 || UpdateChildFailures(FailureType.CameraError, device, data))
												{
													UpdateFailure(FailureType.CameraError, device);
													device.AppendFailureText(FailureType.CameraError.ToString());
												}
											}

											// Disk and temperature failures are always marked on
											// the device itself, with no child lookup.
											if (Convert.ToBoolean(data.DiskBadFailures))
											{
												UpdateFailure(FailureType.DiskFailure, device);
												device.AppendFailureText(FailureType.DiskFailure.ToString());
											}

											if (Convert.ToBoolean(data.TemperatureFailures))
											{
												UpdateFailure(FailureType.OverTemperature, device);
												device.AppendFailureText(FailureType.OverTemperature.ToString());
											}
										}
									}
								}
								break;
						}
					}
				}
			}

			OnFailureDataUpdated();
		}

		/// <summary>
		/// Adds to dicChildFailures every child device that data reports for the type, skipping
		/// unknown and installing ones, and returns true if any was added. It is called from
		/// UpdateFailures while both failure locks are held.
		/// </summary>
		protected bool UpdateChildFailures(FailureType type, Device device, HealthCheckData data)
		{
			if (!dicChildFailures.ContainsKey(type)) dicChildFailures[type] = new Dictionary<int, TeldaliaBase>();

			bool updated = false;
			Device childDevice;

			foreach (int deviceId in data.GetFailureDevices(type))
			{
				childDevice = DataModel.FindEntityByID<Device>(deviceId);
				if (childDevice == null || childDevice.DeviceStatus == DeviceStatusType.Installing) continue;
				dicChildFailures[type][deviceId] = childDevice;
				updated = true;
			}

			return updated;
		}

		/// <summary>
		/// Keyed by entity ID, so marking the same device twice for one type keeps a single entry
		/// holding the latest object.
		/// </summary>
		protected void UpdateFailure(FailureType type, TeldaliaBase entity)
		{
			if (!dicFailures.ContainsKey(type)) dicFailures[type] = new Dictionary<int, TeldaliaBase>();
			dicFailures[type][entity.ID] = entity;
		}

		protected void AddHealthData(Server server, IHealthData newData)
		{
			AddHealthData(server, string.Empty, newData);
		}

		protected void AddHealthData(Server server, Enum category, IHealthData newData)
		{
			AddHealthData(server, category.ToString(), newData);
		}

		/// <summary>
		/// Stores a sample under server ID and category, creating the nested levels on first use.
		/// Servers with a StorageServer keep history trimmed to the retention period; all others
		/// keep only the newest sample, since their list is cleared before the append.
		/// UpdateEntities then runs outside the lock.
		/// </summary>
		protected void AddHealthData(Server server, string category, IHealthData newData)
		{
			lock (dicHealthDatas)
			{
				if (!dicHealthDatas.ContainsKey(server.ID)) dicHealthDatas[server.ID] = new Dictionary<string, List<HealthData>>();
				if (!dicHealthDatas[server.ID].ContainsKey(category)) dicHealthDatas[server.ID][category] = new List<HealthData>();

				if (server.StorageServer != null) TruncateHealthData(dicHealthDatas[server.ID][category]);
				else dicHealthDatas[server.ID][category].Clear();

				dicHealthDatas[server.ID][category].Add(new HealthData(newData));
			}

			UpdateEntities(server, newData);
		}

		/// <summary>
		/// Copies values from a fresh sample onto the cached entities: record start and end times
		/// for each reported device, and for storage servers also the server-wide range. For
		/// interop servers it also copies the firmware version and, for each child camera with a
		/// recording status, the codec and video size. The storage case reads the sample as
		/// RecordingStatistics and the interop case as HealthCheckDatas.
		/// </summary>
		protected void UpdateEntities(Server server, IHealthData healthData)
		{
			switch (server.ServerType)
			{
				case ServerType.StorageServer:
					RecordingStatistics recordingStatistics = healthData as RecordingStatistics;

					// Starting from MaxValue and MinValue lets the first device set both bounds;
					// devices starting at 08:00 and 06:00 give 06:00. With no devices, the server
					// gets MaxValue as its start and MinValue as its end.
					DateTime firstRecordTime = DateTime.MaxValue;
					DateTime lastRecordTime = DateTime.MinValue;

					foreach (RecordingDeviceStatistics info in recordingStatistics.Devices)
					{
						Device device = DataModel.FindEntityByID<Device>(info.DeviceID);
						if (device == null) continue;
						device.RecordStartTime = info.FirstRecordedTime;
						device.RecordEndTime = info.LastRecordedTime;

						if (firstRecordTime > info.FirstRecordedTime) firstRecordTime = info.FirstRecordedTime;
						if (lastRecordTime < info.LastRecordedTime) lastRecordTime = info.LastRecordedTime;
					}

					server.RecordStartTime = firstRecordTime;
					server.RecordEndTime = lastRecordTime;
					break;
				case ServerType.InteropServer:
					HealthCheckDatas HealthDatas = healthData as HealthCheckDatas;

					foreach (HealthCheckData data in HealthDatas)
					{
						Device device = DataModel.FindEntityByID<Device>(data.DeviceID);
						if (device == null) continue;

						device.RecordStartTime = data.RecordStartTime;
						device.RecordEndTime = data.RecordEndTime;
						device.Version = data.Firmware;

						foreach (Device childDevice in device.Children)
						{
							if (!childDevice.IsCamera) continue;
							RecordingStatus status = data.GetRecordingStatus(childDevice);

							if (status != null)
							{
								childDevice.Camera.LocalCodecType = status.CodecType;
								childDevice.Camera.LocalVideoWidth = status.VideoWidth;
								childDevice.Camera.LocalVideoHeight = status.VideoHeight;
							}
						}
					}
					break;
			}
		}

		protected RecordingDeviceStatistics FindDeviceStatistics(Device device)
		{
			// Looks up a device's statistics in the newest sample of its storage server; null when
			// the device has no storage server, no sample exists, or the sample is not
			// RecordingStatistics.
			if (device == null || device.StorageServer == null) return null;
			HealthData healthData = GetLastHealthData(device.StorageServer.Server);
			if (healthData == null) return null;

			RecordingStatistics stat = healthData.Data as RecordingStatistics;
			if (stat == null) return null;

			return stat.GetRecordingDeviceStatistics(device.ID);
		}

		protected HealthCheckData FindDeviceCheckData(Device device)
		{
			// The interop counterpart, reading the newest Checks sample of device.InteropServer
			// and finding the entry for device.ID.
			if (device == null || device.InteropServer == null) return null;
			HealthData healthData = GetLastHealthData(device.InteropServer, ISHealthCategory.Checks);
			if (healthData == null) return null;

			HealthCheckDatas datas = healthData.Data as HealthCheckDatas;
			if (datas == null) return null;

			return datas.FindData(device.ID);
		}

		protected List<HealthData> GetSpecificHealthDatas(string category)
		{
			// Returns a copy of healthCheckerTarget's samples for the category, so callers can
			// enumerate it without holding the lock; empty when there is no target or no data.
			List<HealthData> healths = new List<HealthData>();

			lock (dicHealthDatas)
			{
				if (healthCheckerTarget == null) return healths;
				if (!dicHealthDatas.ContainsKey(healthCheckerTarget.ID)) return healths;
				if (!dicHealthDatas[healthCheckerTarget.ID].ContainsKey(category)) return healths;
				healths.AddRange(dicHealthDatas[healthCheckerTarget.ID][category]);
			}

			return healths;
		}

		protected List<HealthData> GetHealthDatas(Server server, string category)
		{
			// Copy of one server's sample list; empty for a null server or when nothing is stored.
			List<HealthData> healths = new List<HealthData>();

			if (server == null) return healths;

			lock (dicHealthDatas)
			{
				if (!dicHealthDatas.ContainsKey(server.ID)) return healths;
				if (!dicHealthDatas[server.ID].ContainsKey(category)) return healths;
				healths.AddRange(dicHealthDatas[server.ID][category]);
			}

			return healths;
		}

		protected HealthData GetLastHealthData(Server server)
		{
			return GetLastHealthData(server, string.Empty);
		}

		protected HealthData GetLastHealthData(Server server, Enum category)
		{
			return GetLastHealthData(server, category.ToString());
		}

		protected HealthData GetLastHealthData(Server server, string category)
		{
			// Newest sample or null; it goes through GetHealthDatas and so takes the
			// dicHealthDatas lock.
			List<HealthData> healths = GetHealthDatas(server, category);
			if (healths.Count <= 0) return null;

			return healths[healths.Count - 1];
		}

		protected string GetVncViewerPath()
		{
			// Finds a viewer executable. A 64-bit process, or a 32-bit process on 64-bit Windows
			// (PROCESSOR_ARCHITEW6432 set), tries the folder from ProgramW6432 and then
			// ProgramFiles, while a 32-bit system tries ProgramFiles only. If none exists, "VNC
			// Viewer.exe" in the startup folder is tried, and empty is returned when that is
			// missing too or an error occurs.
			string path = string.Empty;

			string viewerPath = string.Empty;

			try
			{
				if (IntPtr.Size == 8 || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
				{
					viewerPath = string.Format(@"{0}\RealVNC\VNC Viewer\vncviewer.exe", Environment.GetEnvironmentVariable("ProgramW6432"));
					if (!File.Exists(viewerPath)) viewerPath = string.Format(@"{0}\RealVNC\VNC Viewer\vncviewer.exe", Environment.GetEnvironmentVariable("ProgramFiles"));
				}
				else
				{
					viewerPath = string.Format(@"{0}\RealVNC\VNC Viewer\vncviewer.exe", Environment.GetEnvironmentVariable("ProgramFiles"));
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				return string.Empty;
			}

			if (string.IsNullOrEmpty(viewerPath) || !File.Exists(viewerPath))
			{
				viewerPath = Application.StartupPath + @"\VNC Viewer.exe";

				if (!File.Exists(viewerPath)) return string.Empty;
			}

			path = viewerPath;

			return path;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public override void Dispose()
		{
			// Stops both pools first, then clears the health and failure maps, each under its own
			// lock, disposes the settings, and calls the base last.
			StopHealthChecker();
			asyncWorks.Stop();

			lock (dicHealthDatas)
			{
				dicHealthDatas.Clear();
			}

			lock (dicFailures)
			{
				dicFailures.Clear();
			}

			lock (dicChildFailures)
			{
				dicChildFailures.Clear();
			}

			appSettings.Dispose();

			base.Dispose();
		}

		#endregion

		#region DeviceStatusModule Publics

		/// <summary>
		/// Load data of module
		/// </summary>
		public void LoadData()
		{
			// Queues one full health poll with no delay argument; from then on,
			// UpdateAllHealthDataProc re-queues itself every AllHealtDataInterval seconds.
			asyncWorks.QueueUserWorkItem(UpdateAllHealthDataProc, this, guidAllHealthData);
		}

		/// <summary>
		/// Start health checker
		/// </summary>
		/// <param name="entity"></param>
		public void StartHealthChecker(TeldaliaBase entity)
		{
			// A device maps to its storage server's Server if it has one, and otherwise to the
			// InteropServer of GetNetworkDevice(); a Server is used directly, and any other entity
			// is ignored.
			Server server = null;

			if (entity is Device)
			{
				if (((Device)entity).StorageServer != null)
				{
					server = ((Device)entity).StorageServer.Server;
				}
				else if (((Device)entity).GetNetworkDevice().InteropServer != null)
				{
					server = ((Device)entity).GetNetworkDevice().InteropServer;
				}
			}
			else if (entity is Server)
			{
				server = entity as Server;
			}

			if (server == null) return;

			StartHealthChecker(server);
		}

		/// <summary>
		/// Start health checker
		/// </summary>
		/// <param name="server"></param>
		public void StartHealthChecker(Server server)
		{
			if (server == null) return;
			// Picking the current target again does nothing. A new target replaces the old one,
			// and its first poll is queued at once.
			if (healthCheckerTarget == server) return;

			lock (dicHealthDatas)
			{
				// Set under the dicHealthDatas lock, as GetSpecificHealthDatas reads it under that
				// lock.
				healthCheckerTarget = server;
			}

			if (!healthChecker.IsStarted) healthChecker.Start();
			healthChecker.QueueUserWorkItem(UpdateHealthDataProc, server, guidHealthData);
		}

		/// <summary>
		/// Stop health checker
		/// </summary>
		public void StopHealthChecker()
		{
			// The pool is stopped before the target is cleared; StartHealthChecker starts it again
			// when needed.
			healthChecker.Stop();

			lock (dicHealthDatas)
			{
				healthCheckerTarget = null;
			}
		}

		/// <summary>
		/// Restart process of watchdog for selected server
		/// </summary>
		/// <param name="server">server</param>
		public void RestartProcess(Server server)
		{
			// Runs RestartProcessProc on asyncWorks with the server as state; the outcome arrives
			// through RestartProcessFinished.
			asyncWorks.QueueUserWorkItem(RestartProcessProc, server);
		}

		/// <summary>
		/// Manually update health data
		/// </summary>
		public void UpdateHealthData()
		{
			// Same queueing as LoadData, with the shared guidAllHealthData key.
			asyncWorks.QueueUserWorkItem(UpdateAllHealthDataProc, this, guidAllHealthData);
		}

		/// <summary>
		/// Get failure view by failure type
		/// </summary>
		/// <param name="type">failure type</param>
		/// <returns>tree view node</returns>
		public List<ITeldaliaTreeNode> GetFailureView(FailureType type)
		{
			// Copies the type's entities out under the lock; empty when UpdateFailures marked
			// nothing of that type. Child failures are not included.
			List<ITeldaliaTreeNode> failureNodes = new List<ITeldaliaTreeNode>();

			lock (dicFailures)
			{
				if (!dicFailures.ContainsKey(type)) return failureNodes;

				foreach (TeldaliaBase entity in dicFailures[type].Values)
				{
					failureNodes.Add(entity as ITeldaliaTreeNode);
				}
			}

			return failureNodes;
		}

		/// <summary>
		/// Get full failure view
		/// </summary>
		/// <returns>tree view node</returns>
		public List<ITeldaliaTreeNode> GetAllFailureView(List<FailureType> excepts)
		{
			// Gathers the direct failures of every distinct type not in excepts, so a device
			// failing several types appears once per type. A null excepts excludes nothing.
			List<ITeldaliaTreeNode> failureNodes = new List<ITeldaliaTreeNode>();

			lock (dicFailures)
			{
				foreach (FailureType type in failureTypes)
				{
					if (excepts != null && excepts.Contains(type)) continue;
					if (!dicFailures.ContainsKey(type)) continue;

					foreach (TeldaliaBase entity in dicFailures[type].Values)
					{
						failureNodes.Add(entity as ITeldaliaTreeNode);
					}
				}
			}

			return failureNodes;
		}

		/// <summary>
		/// Get failure count
		/// </summary>
		/// <param name="type">failure type</param>
		/// <returns>failure count</returns>
		public int GetFailureCount(FailureType type)
		{
			// Counts the devices marked directly for the type in the last UpdateFailures, without
			// child failures.
			lock (dicFailures)
			{
				if (!dicFailures.ContainsKey(type)) return 0;
				return dicFailures[type].Count;
			}
		}

		/// <summary>
		/// Get whether device has failure
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>whether device has failure</returns>
		public bool HaveFailure(Device device)
		{
			// Walks every enum value, repeated values included; a repeat only repeats a lookup.
			foreach (FailureType type in Enum.GetValues(typeof(FailureType)))
			{
				if (HaveFailure(type, device)) return true;
			}

			return false;
		}

		/// <summary>
		/// Get whether device has failure
		/// </summary>
		/// <param name="type">failure type</param>
		/// <param name="device">device</param>
		/// <returns>whether device has failure</returns>
		public bool HaveFailure(FailureType type, Device device)
		{
			// True when the device is marked either directly or as a failing child; each map is
			// locked separately.
			lock (dicFailures)
			{
				if (dicFailures.ContainsKey(type) && dicFailures[type].ContainsKey(device.ID)) return true;
			}

			lock (dicChildFailures)
			{
				if (dicChildFailures.ContainsKey(type) && dicChildFailures[type].ContainsKey(device.ID)) return true;
			}

			return false;
		}

		/// <summary>
		/// Get whether server has failure
		/// </summary>
		/// <param name="server">server</param>
		/// <returns>whether server has failure</returns>
		public bool HaveFailure(Server server)
		{
			foreach (FailureType type in Enum.GetValues(typeof(FailureType)))
			{
				if (HaveFailure(type, server)) return true;
			}

			return false;
		}

		/// <summary>
		/// Get whether server has failure
		/// </summary>
		/// <param name="type">failure type</param>
		/// <param name="server">server</param>
		/// <returns>whether server has failure</returns>
		public bool HaveFailure(FailureType type, Server server)
		{
			HealthData healthData;
			RecordingStatistics rst;

			// Only RecordingServerFileWriteError on a storage server is evaluated, from the newest
			// sample's storages, where any drive that is not ready makes it true. Every other
			// server or failure type gives false, and the failure maps are not consulted.
			switch (server.ServerType)
			{
				case ServerType.StorageServer:
					switch (type)
					{
						case FailureType.RecordingServerFileWriteError:
							healthData = GetLastHealthData(server);
							if (healthData == null) break;

							rst = healthData.Data as RecordingStatistics;
							if (rst == null) break;

							foreach (RecordingStorageStatistics info in rst.Storages)
							{
								if (!info.IsDriveReady) return true;
							}
							break;
					}
					break;
			}

			return false;
		}

		/// <summary>
		/// Get failure messages
		/// </summary>
		/// <param name="type">failure type</param>
		/// <param name="device">device</param>
		/// <returns>message text</returns>
		public string GetFailureMessage(FailureType type, Device device)
		{
			// Empty unless the device is a direct failure of this type. The source is chosen by
			// the network device: a StorageServerID of zero or less means interop health data,
			// otherwise storage statistics.
			string msg = string.Empty;

			lock (dicFailures)
			{
				if (!dicFailures.ContainsKey(type) || !dicFailures[type].ContainsKey(device.ID)) return msg;
			}

			switch (type)
			{
				case FailureType.ConnectionError:
					if (device.GetNetworkDevice().StorageServerID <= 0)
					{
						lock (dicHealthDatas)
						{
							HealthCheckData healthCheckData = FindDeviceCheckData(device);

							if (healthCheckData != null)
							{
								// ConnectionStatusChangedTime is converted with ToLocalTime here,
								// while GetLastStreamTime in the other branch already returns
								// local time.
								msg = string.Format(@"{0} : {1}",
									Teldalia.Client.PresentationModel.Properties.Resources.LastConnectionTime,
									healthCheckData.ConnectionStatusChangedTime.ToLocalTime());
							}
						}
					}
					else
					{
						DateTime lastStreamTime = GetLastStreamTime(device);
						if (lastStreamTime != DateTime.MinValue)
						{
							msg = string.Format(@"{0} : {1}",
								Teldalia.Client.PresentationModel.Properties.Resources.LastConnectionTime,
								lastStreamTime);
						}
					}
					break;
				case FailureType.RecordingServerFileWriteError:
					if (device.GetNetworkDevice().StorageServerID <= 0)
					{
						lock (dicHealthDatas)
						{
							HealthCheckData healthCheckData = FindDeviceCheckData(device);
							if (healthCheckData != null)
							{
								foreach (RecordingStatus sig in healthCheckData.GetRecordFailures())
								{
									// One line per failing recording channel, each ending in a
									// newline, so two channels give two lines.
									msg += string.Format(@"{0} : {1} {2}{3}", Teldalia.Client.PresentationModel.Properties.Resources.RecordingFailure, sig.ChannelNo, Teldalia.Client.PresentationModel.Properties.Resources.Channel, Environment.NewLine);
								}
							}
						}
					}
					else
					{
						msg = GetDiskLastError(device);
					}
					break;
				// Camera errors have a message only for interop devices; types not handled in this
				// switch give an empty string.
				case FailureType.CameraError:
					if (device.GetNetworkDevice().StorageServerID <= 0)
					{
						lock (dicHealthDatas)
						{
							HealthCheckData healthCheckData = FindDeviceCheckData(device);
							if (healthCheckData != null)
							{
								foreach (SignalStatus sig in healthCheckData.GetVideoLossFailures())
								{
									msg += string.Format(@"{0} : {1} {2}{3}", Teldalia.Client.PresentationModel.Properties.Resources.VideoLoss, sig.ChannelNo, Teldalia.Client.PresentationModel.Properties.Resources.Channel, Environment.NewLine);
								}
							}
						}
					}
					break;
			}

			return msg;
		}

		/// <summary>
		/// Get failure messages
		/// </summary>
		/// <param name="device">device</param>
		/// <param name="excepts">failure types excepted</param>
		/// <returns>message text</returns>
		public string GetFailureMessage(Device device, List<FailureType> excepts)
		{
			string msg = string.Empty;

			// Concatenates the per-type messages for the distinct failure types not in excepts;
			// types without a message add nothing.
			foreach (FailureType type in failureTypes)
			{
				if (excepts != null && excepts.Contains(type)) continue;
				msg += GetFailureMessage(type, device);
			}

			return msg;
		}

		/// <summary>
		/// Get specific health datas
		/// </summary>
		/// <param name="category">Health data category</param>
		/// <returns>HealthData list</returns>
		public List<HealthData> GetSpecificHealthDatas(Enum category)
		{
			return GetSpecificHealthDatas(category.ToString());
		}

		/// <summary>
		/// Get specific health datas
		/// </summary>
		/// <returns>HealthData list</returns>
		public List<HealthData> GetSpecificHealthDatas()
		{
			return GetSpecificHealthDatas(string.Empty);
		}

		/// <summary>
		/// Get specific health datas
		/// </summary>
		/// <param name="entity">device or server</param>
		/// <returns>HealthData list</returns>
		public List<HealthData> GetSpecificHealthDatas(TeldaliaBase entity)
		{
			// The entity only picks which category of healthCheckerTarget's samples to return; the
			// data always comes from the server being polled, and the result is empty when there
			// is no target.
			if (entity is Device)
			{
				Device device = entity as Device;

				Device nDevice = device.GetNetworkDevice();

				if (device.StorageServerID > 0)
				{
					return GetSpecificHealthDatas();
				}
				else if (nDevice.InteropServerID > 0)
				{
					List<HealthData> newHealths = new List<HealthData>();

					List<HealthData> healths = GetSpecificHealthDatas(ISHealthCategory.Checks);
					foreach (HealthData hd in healths)
					{
						HealthCheckDatas datas = hd.Data as HealthCheckDatas;
						// Each Checks sample is reduced to this network device's entry, keeping
						// the sample's UpdatedTime; samples with no entry for it are skipped.
						HealthCheckData data = datas.GetCheckData(nDevice);
						if (data != null) newHealths.Add(new HealthData(hd.UpdatedTime, data));
					}

					return newHealths;
				}
			}
			else if (entity is Server)
			{
				Server server = entity as Server;

				switch (server.ServerType)
				{
					case ServerType.StorageServer:
						return GetSpecificHealthDatas();
					case ServerType.InteropServer:
						// An interop server is shown through its Recording category.
						return GetSpecificHealthDatas(ISHealthCategory.Recording);
				}
			}

			return new List<HealthData>();
		}

		/// <summary>
		/// Get predicytion recording days of server
		/// </summary>
		/// <param name="server">Target server</param>
		/// <returns>Recording day</returns>
		public int GetPredictionRecordingDays(Server server)
		{
			// Whole days of forecast recording from the newest storage sample; 0 for other server
			// types or without a sample. For example, 48 forecast hours give 2.
			int days = 0;

			switch (server.ServerType)
			{
				case ServerType.StorageServer:
					HealthData healthData = GetLastHealthData(server);
					if (healthData == null) return days;

					RecordingStatistics recordingStatistics = healthData.Data as RecordingStatistics;
					if (recordingStatistics == null) return days;

					days = Convert.ToInt32(recordingStatistics.ForecastRecordingHours / 24);
					break;
			}

			return days;
		}

		/// <summary>
		/// Get recorded time range of server oriented device
		/// </summary>
		/// <param name="server">Target server</param>
		/// <returns>DateTime list : if empty, it means no info</returns>
		public List<DateTime> GetRecordedTimeRange(Server server)
		{
			// Gives the earliest first and latest last recorded time over all devices, both in
			// local time. Devices whose LastRecordedTime is MinValue are skipped, and the list is
			// empty when none remain. For example, devices recording 06:00–12:00 and 08:00–14:00
			// give [06:00, 14:00].
			List<DateTime> dateTimes = new List<DateTime>();

			switch (server.ServerType)
			{
				case ServerType.StorageServer:
					HealthData healthData = GetLastHealthData(server);
					if (healthData == null) return dateTimes;

					RecordingStatistics recordingStatistics = healthData.Data as RecordingStatistics;
					if (recordingStatistics == null) return dateTimes;

					DateTime firstRecordTime = DateTime.MaxValue;
					DateTime lastRecordTime = DateTime.MinValue;
					DateTime temEntityTime = DateTime.MinValue;

					foreach (RecordingDeviceStatistics info in recordingStatistics.Devices)
					{
						if (info.LastRecordedTime == DateTime.MinValue) continue;

						temEntityTime = info.FirstRecordedTime.ToLocalTime();
						if (firstRecordTime > temEntityTime) firstRecordTime = temEntityTime;

						temEntityTime = info.LastRecordedTime.ToLocalTime();
						if (lastRecordTime < temEntityTime) lastRecordTime = temEntityTime;
					}

					if (lastRecordTime == DateTime.MinValue) return dateTimes;

					dateTimes.Add(firstRecordTime);
					dateTimes.Add(lastRecordTime);

					break;
			}

			return dateTimes;
		}

		/// <summary>
		/// Get recorded time range of device
		/// </summary>
		/// <param name="device">Target device</param>
		/// <returns>DateTime list : if empty, it means no info</returns>
		public List<DateTime> GetRecordedTimeRange(Device device)
		{
			// Returns either no entries or two, start then end, in local time. Storage devices use
			// their statistics and interop devices use FindDeviceCheckData; a MinValue last or
			// start time means nothing was recorded.
			List<DateTime> dateTimes = new List<DateTime>();

			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return dateTimes;

				if (stat.LastRecordedTime == DateTime.MinValue) return dateTimes;

				dateTimes.Add(stat.FirstRecordedTime.ToLocalTime());
				dateTimes.Add(stat.LastRecordedTime.ToLocalTime());
			}
			else if (device.InteropServerID > 0)
			{
				HealthCheckData data = FindDeviceCheckData(device);
				if (data == null) return dateTimes;

				if (data.RecordStartTime == DateTime.MinValue) return dateTimes;

				dateTimes.Add(data.RecordStartTime.ToLocalTime());
				dateTimes.Add(data.RecordEndTime.ToLocalTime());
			}

			return dateTimes;
		}

		/// <summary>
		/// Get first record time of device
		/// </summary>
		/// <param name="device">Target device</param>
		/// <returns>time info</returns>
		public DateTime GetFirstRecordedTime(Device device)
		{
			List<DateTime> recordTimes = GetRecordedTimeRange(device);

			// Both this and GetLastRecordedTime rely on GetRecordedTimeRange returning either no
			// entries or exactly two.
			if (recordTimes.Count <= 0) return DateTime.MinValue;
			return recordTimes[0];
		}

		/// <summary>
		/// Get last record time of device
		/// </summary>
		/// <param name="device">Target device</param>
		/// <returns>time info</returns>
		public DateTime GetLastRecordedTime(Device device)
		{
			List<DateTime> recordTimes = GetRecordedTimeRange(device);

			if (recordTimes.Count <= 0) return DateTime.MinValue;
			return recordTimes[1];
		}

		/// <summary>
		/// Get streaming fps
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>streaming fps</returns>
		public int GetStreamingFps(Device device)
		{
			// Only storage statistics carry a streaming rate; interop and unassigned devices get
			// 0.
			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return 0;
				return stat.RecordStreamingFPS;
			}
			else if (device.InteropServerID > 0)
			{
				return 0;
			}
			return 0;
		}

		/// <summary>
		/// Get recording fps
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>recording fps</returns>
		public int GetRecordingFps(Device device)
		{
			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return 0;

				return stat.RecordWritingFPS;
			}
			else if (device.GetNetworkDevice().InteropServerID > 0)
			{
				// The interop recording rate comes from the network device's check data, narrowed
				// to this device by GetRecordingStatus.
				HealthCheckData data = FindDeviceCheckData(device.GetNetworkDevice());
				if (data == null) return 0;

				RecordingStatus sr = data.GetRecordingStatus(device);
				if (sr == null) return 0;

				return sr.WritingFps;
			}
			return 0;
		}

		/// <summary>
		/// Get streaming bytes
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>streaming bytes</returns>
		public long GetStreamingBytes(Device device)
		{
			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return 0;

				return stat.RecordStreamingBPS;
			}
			else if (device.InteropServerID > 0)
			{
				return 0;
			}

			return 0;
		}

		/// <summary>
		/// Get streaming kilo-bytes
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>streaming kilo-bytes</returns>
		public double GetStreamingKB(Device device)
		{
			// Bytes over 1024, so 3072 gives 3.0; a missing statistic gives 0.
			return Convert.ToDouble(GetStreamingBytes(device)) / 1024f;
		}

		/// <summary>
		/// Get recorded bytes
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>recording bytes</returns>
		public long GetRecordingBytes(Device device)
		{
			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return 0;

				return stat.RecordWritingBPS;
			}

			return 0;
		}

		/// <summary>
		/// Get recording kilo-bytes
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>recording kilo-bytes</returns>
		public double GetRecordingKB(Device device)
		{
			return Convert.ToDouble(GetRecordingBytes(device)) / 1024f;
		}

		/// <summary>
		/// Get last stream time
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>last stream time</returns>
		public DateTime GetLastStreamTime(Device device)
		{
			// Storage devices only; MinValue means unknown and is returned as it is rather than
			// converted.
			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return DateTime.MinValue;
				if (stat.LastStreamTime == DateTime.MinValue) return DateTime.MinValue;

				return stat.LastStreamTime.ToLocalTime();
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// Get disk last error message
		/// </summary>
		/// <param name="device">device</param>
		/// <returns></returns>
		public string GetDiskLastError(Device device)
		{
			if (device.StorageServerID > 0)
			{
				RecordingDeviceStatistics stat = FindDeviceStatistics(device);
				if (stat == null) return string.Empty;
				return stat.LastDiskIOErrorMessage;
			}
			return string.Empty;
		}

		/// <summary>
		/// Show configuration site
		/// </summary>
		/// <param name="device">device</param>
		public void ShowConfigurationSite(Device device)
		{
			Device targetDevice = device;

			// A non-IP device is handled through its parent. Nothing starts without a parent or a
			// ConfigURL, and the URL is passed as the argument of an external browser process.
			if (!device.IsIPDevice) targetDevice = device.ParentDevice;
			if (targetDevice == null) return;
			if (string.IsNullOrEmpty(targetDevice.ConfigURL)) return;

			Process.Start(new ProcessStartInfo("iexplore.exe", targetDevice.ConfigURL));
		}

		/// <summary>
		/// Execute ping
		/// </summary>
		/// <param name="device">device</param>
		public void ExecutePing(Device device)
		{
			Device targetDevice = device;

			if (!device.IsIPDevice) targetDevice = device.ParentDevice;
			if (targetDevice == null) return;

			// ping runs with -t, which repeats until its window is closed, against the IP of the
			// device or its parent.
			ProcessStartInfo psi = new ProcessStartInfo("ping.exe", string.Format("-t {0}", targetDevice.IP));
			Process.Start(psi);
		}

		/// <summary>
		/// Execute vnc viewer
		/// </summary>
		/// <param name="server">server</param>
		public void ExecuteVNCViewer(Server server)
		{
			string viewerPath = GetVncViewerPath();

			// Nothing starts when no viewer is found; the server IP is the only argument.
			if (string.IsNullOrEmpty(viewerPath) || !File.Exists(viewerPath)) return;

			Process.Start(new ProcessStartInfo(viewerPath)
			{
				Arguments = server.IP
			});
		}

		/// <summary>
		/// Request re-connect device to interop server
		/// </summary>
		/// <param name="devices">devices</param>
		public void RequestReconnectDevice(List<Device> devices)
		{
			// Each device is reconnected through its own server. Storage devices go through
			// VideoManager with the IP device or parent; interop devices get a ConnectToDevice
			// command sent to their interop server with the device's own ID. Devices with neither
			// server ID are passed over without an error.
			List<Device> failureDevices = new List<Device>();
			Device targetDevice = null;
			foreach (Device device in devices)
			{
				targetDevice = device.IsIPDevice ? device : device.ParentDevice;

				if (targetDevice == null)
				{
					LogWriter.ErrorWrite("Can't execute command. because of the information of '{0}' device is incorrect.", device.DeviceName);
					failureDevices.Add(device);
					continue;
				}

				if (device.StorageServerID > 0)
				{
					VideoManager.RestartSourceDevice(targetDevice, RestartSourceCmd.Reconnect);
				}
				else if (device.InteropServerID > 0)
				{
					try
					{
						CommandMessage request = new CommandMessage(InteropServerCommand.ConnectToDevice, new GenericParam<int>(device.ID));

						GenericResult<bool> result = Connection.EventService.DispatchCommand(request, EntityType.Server, device.InteropServerID) as GenericResult<bool>;
						// A null result, a false value or an exception each count as a failure for
						// that device, and the loop goes on.
						if (result == null || !result.Value)
						{
							LogWriter.ErrorWrite("Can't execute command to '{0}' server for connect to '{1}' device.", device.InteropServer.NetAddress, device.DeviceName);
							failureDevices.Add(device);
						}
					}
					catch (Exception ex)
					{
						LogWriter.ErrorWrite("Can't execute command to '{0}' server for connect to '{1}' device. the exception is {2}", device.InteropServer.NetAddress, device.DeviceName, ex);
						failureDevices.Add(device);
					}
				}
			}

			// All failures are reported in one information message, with device names joined by
			// CRLF after the resource text.
			if (failureDevices.Count > 0)
			{
				string devNames = string.Empty;
				foreach (Device device in failureDevices)
				{
					if (!string.IsNullOrEmpty(devNames)) devNames += "\r\n";

					devNames += device.DeviceName;
				}

				OnMessageRaised(new Client.Shared.EventHandlers.MessageInformation(Client.Shared.EventHandlers.MessageType.Information, Teldalia.Client.PresentationModel.Properties.Resources.Reconnect, Teldalia.Client.PresentationModel.Properties.Resources.MsgReconnectFailure + "\r\n" + devNames, MessageBoxButtons.OK));
			}
		}

		/// <summary>
		/// Request restart DPL(DirectPlay) for device
		/// </summary>
		/// <param name="devices">devices</param>
		public void RequestRestartDPL(List<Device> devices)
		{
			// Sends KillProcess for the IP device, or for the parent of a non-IP device.
			Device targetDevice = null;
			foreach (Device device in devices)
			{
				targetDevice = device.IsIPDevice ? device : device.ParentDevice;
				if (targetDevice == null) return;

				VideoManager.RestartSourceDevice(targetDevice, RestartSourceCmd.KillProcess);
			}
		}

		/// <summary>
		/// Change device status
		/// </summary>
		/// <param name="devices">devices</param>
		/// <param name="status">changed device status</param>
		public void ChangeDeviceStatus(List<Device> devices, DeviceStatusType status)
		{
			// All changes go into one transaction committed together. Devices already at the
			// status are skipped, and each change is sent as a clone carrying the new status
			// rather than by setting the property on the listed device.
			using (TransactionTask tt = new TransactionTask(DataModel))
			{
				Device updateDev;

				foreach (Device device in devices)
				{
					if (device.DeviceStatus == status) continue;

					updateDev = device.Clone() as Device;
					updateDev.DeviceStatus = status;

					tt.UpdateEntity<Device>(updateDev);
				}

				tt.Commit();
			}

			// Failures are recomputed because UpdateFailures skips devices whose status is
			// Installing.
			UpdateFailures();
		}

		public Dictionary<DeviceStatusType, int> GetDeviceStatusCount()
		{
			// Both keys are always present, with 0 when no device has that status; other statuses
			// are not counted.
			Dictionary<DeviceStatusType, int> dic = new Dictionary<DeviceStatusType, int>();
			int installingCount = 0;
			int recoveringCount = 0;

			foreach (Device dev in DataModel.Devices)
			{
				switch (dev.DeviceStatus)
				{
					case DeviceStatusType.Installing:
						installingCount++;
						break;
					case DeviceStatusType.Recovering:
						recoveringCount++;
						break;
				}
			}

			dic[DeviceStatusType.Installing] = installingCount;
			dic[DeviceStatusType.Recovering] = recoveringCount;

			return dic;
		}

		/// <summary>
		/// Execute CMS
		/// </summary>
		/// <param name="device">device</param>
		public void ExecuteCMS(Device device)
		{
			// Requires a device accepted by CanUseInCMS, an existing launcher and, for an
			// administrator, a CMS user name.
			if (!CanUseInCMS(device)) return;
			if (!HaveCMSApplication) return;

			if (CurrentUser.IsAdministrator && string.IsNullOrEmpty(cmsLoginUser)) return;

			Device reqDevice = device.GetIPDevice();

			// Device credentials default to the IP device's own login. They are overridden by any
			// NetworkDevice_EndPointLogin permission for that device with a non-empty LoginID,
			// role permissions first and then the user's direct ones, so a direct permission wins
			// over a role.
			string loginId = reqDevice.LoginName;
			string loginPw = reqDevice.Password;

			// An administrator launches as the user named in CMSLoginUser, looked up by user name;
			// everyone else uses themselves. If no such user is found, the launch stops.
			User user = CurrentUser.IsAdministrator ?
				DataModel.FindEntity<User>(Utilities.GetPropertyNameFromEntityField(EntityField.User_UserName), cmsLoginUser) : CurrentUser;

			if (user == null) return;

			using (DevicePermissionSettingsManager sm = new DevicePermissionSettingsManager(DataModel))
			{
				foreach (UserRole role in user.UserRoles)
				{
					if (role.Role == null) continue;
					foreach (DevicePermission perm in role.Role.DevicePermissions)
					{
						if (perm.PermissionID != (int)PermissionsEnum.NetworkDevice_EndPointLogin || perm.DeviceID != reqDevice.ID) continue;
						sm.RelatedEntity = perm;

						if (!string.IsNullOrEmpty(sm.NetworkDevice_LoginID))
						{
							loginId = sm.NetworkDevice_LoginID;
							loginPw = sm.NetworkDevice_Password;
						}
					}
				}

				foreach (DevicePermission perm in user.DevicePermissions)
				{
					if (perm.PermissionID != (int)PermissionsEnum.NetworkDevice_EndPointLogin || perm.DeviceID != reqDevice.ID) continue;
					sm.RelatedEntity = perm;

					if (!string.IsNullOrEmpty(sm.NetworkDevice_LoginID))
					{
						loginId = sm.NetworkDevice_LoginID;
						loginPw = sm.NetworkDevice_Password;
					}
				}
			}

			// The CMS user and password are the administrator's stored CMS login, or else the
			// current user's name and connection password.
			Process.Start(new ProcessStartInfo(CMSApplicationPath,
				string.Format("/User:{0} /Password:{1} /DeviceName:{2} /DeviceAddress:{3} /DevicePort:{4} /DeviceUser:{5} /DevicePassword:{6} /service:live",
				CurrentUser.IsAdministrator ? cmsLoginUser : CurrentUser.Name,
				CurrentUser.IsAdministrator ? cmsPassword : Connection.UserPassword,
				reqDevice.DeviceName,
				reqDevice.NetAddress,
				reqDevice.Port,
				loginId,
				loginPw)));
		}

		public bool IsSSCamera(Device device)
		{
			if (device == null) return false;
			// True only for a camera assigned to a storage server.
			if (device.StorageServerID <= 0) return false;
			return device.IsCamera;
		}

		/// <summary>
		/// Get whether can use in CMS
		/// </summary>
		/// <param name="device">device</param>
		/// <returns>whether can use in CMS</returns>
		public bool CanUseInCMS(Device device)
		{
			if (device == null) return false;

			Device ipDevice = device.GetIPDevice();
			if (ipDevice == null) return false;

			// The model name tested is that of the device returned by GetIPDevice, not necessarily
			// the device passed in.
			return Regex.IsMatch(ipDevice.DeviceModel.ModelName, "^PSD-*");
		}

		/// <summary>
		/// Get whether have vnc viewer executable file
		/// </summary>
		/// <returns>whether have vnc viewer executable file</returns>
		public bool HaveVncViewer()
		{
			return !string.IsNullOrEmpty(GetVncViewerPath());
		}

		/// <summary>
		/// Get status of entity
		/// </summary>
		/// <param name="device">device</param>
		/// <returns></returns>
		public ConnectionStatus GetDeviceStatus(Device device)
		{
			// Judged from the interop side only. The network device's interop server must be
			// connected and have check data for it without connection failures; then a camera
			// whose channel has video loss is a Problem and anything else is OK.
			Device nDevice = device.GetNetworkDevice();

			lock (dicHealthDatas)
			{
				if (!nDevice.InteropServer.IsConnected) return ConnectionStatus.Disconnected;

				HealthCheckData healthCheckData = FindDeviceCheckData(nDevice);

				if (healthCheckData == null) return ConnectionStatus.Disconnected;

				if (healthCheckData.HasConnectionFailures) return ConnectionStatus.Disconnected;

				if (device.IsCamera && healthCheckData.IsVideoLossChannel(device.ChannelNo)) return ConnectionStatus.Problem;
			}

			return ConnectionStatus.OK;
		}

		/// <summary>
		/// Confirm a failure status (NEW -> CONFIRM)
		/// </summary>
		/// <param name="failure">failure infomation</param>
		public void ConfirmFailure(Failure failure)
		{
			using (TransactionTask transTask = new TransactionTask(DataModel))
			{
				// Confirming adds a Confirmed FailureCheck stamped in UTC by the current user, and
				// moves the device from None to Recovering if it still has a failure in the
				// current maps. Both changes go into one transaction.
				FailureCheck failureCheck = new FailureCheck();
				failureCheck.FailureID = failure.ID;
				failureCheck.UserID = CurrentUser.ID;
				failureCheck.AlarmStatusID = ((int)AlarmStatusEnum.Confirmed);
				failureCheck.DateTimeAdded = DateTime.UtcNow;

				transTask.AddEntity<FailureCheck>(failureCheck);

				if (failure.Device != null && HaveFailure(failure.Device) && failure.Device.DeviceStatus == DeviceStatusType.None)
				{
					transTask.UpdateEntityField<Device>(failure.DeviceID, EntityField.Device_DeviceStatus, DeviceStatusType.Recovering);
				}

				transTask.Commit();
			}
		}

		/// <summary>
		/// Close a failure 
		/// NEW was closed(after delete failure, to CLOSED),
		/// or CONFIRM was canceled(after update failures check record, to CANCEL method),
		/// or CONFIRM was closed(after delete failure, to CLOSED)
		/// </summary>
		/// <param name="failure">failure infomation</param>
		/// <param name="status">closed status</param>
		/// <param name="comment">failure comment</param>
		public void CloseFailure(Failure failure, AlarmStatusEnum status, string comment)
		{
			// Two transactions in order. The first records the closing FailureCheck, sets the
			// completion time to its timestamp and moves a Recovering device back to None; only
			// after that commit does the second delete the Failure.
			using (TransactionTask transTask = new TransactionTask(DataModel))
			{
				FailureCheck failureCheck = new FailureCheck();
				failureCheck.FailureID = failure.ID;
				failureCheck.UserID = CurrentUser.ID;
				failureCheck.AlarmStatusID = (int)status;
				failureCheck.Notes = comment;
				failureCheck.DateTimeAdded = DateTime.UtcNow;
				transTask.AddEntity<FailureCheck>(failureCheck);

				transTask.UpdateEntityField<Failure>(failure.ID, EntityField.Failure_DateTimeCompleted, failureCheck.DateTimeAdded);

				if (failure.Device != null && failure.Device.DeviceStatus == DeviceStatusType.Recovering)
				{
					transTask.UpdateEntityField<Device>(failure.DeviceID, EntityField.Device_DeviceStatus, DeviceStatusType.None);
				}

				transTask.Commit();
			}

			using (TransactionTask transTask = new TransactionTask(DataModel))
			{
				transTask.DeleteEntity<Failure>(failure.ID);

				transTask.Commit();
			}
		}

		/// <summary>
		/// Update failure comment
		/// </summary>
		/// <param name="failureCheck">failure check info</param>
		/// <param name="comment">failure comment</param>
		public void UpdateFailureComment(FailureCheck failureCheck, string comment)
		{
			// Skips the write when the comment is unchanged.
			if (failureCheck.Notes == comment) return;
			DataModel.UpdateEntityField<FailureCheck>(failureCheck.ID, EntityField.FailureCheck_Notes, comment);
		}

		public RecordingMethod GetDeviceRecordingMethod(Device device)
		{
			Device nDevice = device.GetNetworkDevice();

			// Storage cameras are judged from their active schedule: not recording, no schedule or
			// no-recording gives None; continuous gives ConserveContinuous when space conserving
			// is on and Continuous otherwise; anything else is Event. Interop devices use the
			// recording status in health data instead.
			if (device.StorageServerID > 0)
			{
				if (!device.IsRecording) return RecordingMethod.None;

				RecordingSchedule rs = device.Camera.ActiveRecordingSchedule;
				if (rs == null || rs.IsNoRecording) return RecordingMethod.None;
				if (rs.IsContinuousRecord)
				{
					if (rs.ConserveSpaceContinuous) return RecordingMethod.ConserveContinuous;
					return RecordingMethod.Continuous;
				}
				return RecordingMethod.Event;
			}
			else if (nDevice.InteropServerID > 0)
			{
				HealthCheckData data = FindDeviceCheckData(nDevice);
				if (data == null) return RecordingMethod.None;

				RecordingStatus sr = data.GetRecordingStatus(device);
				if (sr == null) return RecordingMethod.None;

				// Continuous wins over Event when both are set.
				if (sr.IsContinuous) return RecordingMethod.Continuous;
				if (!sr.IsEvent) return RecordingMethod.None;
				return RecordingMethod.Event;
			}

			return RecordingMethod.None;
		}

		public int GetNetworkDeviceCount()
		{
			int count = 0;
			foreach (Device device in DataModel.Devices) if (device.IsIPDevice) count++;
			return count;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// List-change handlers only mark views dirty; the rebuild waits for a committed
		/// transaction in ReloadViews.
		/// </summary>
		private void Devices_ListChanged(object sender, ListChangedEventArgs e)
		{
			lock (dicViewInfos)
			{
				dicViewInfos[DeviceStatusViewType.Device] = true;
			}
		}

		private void CustomGroups_ListChanged(object sender, ListChangedEventArgs e)
		{
			lock (dicViewInfos)
			{
				dicViewInfos[DeviceStatusViewType.DeviceGroup] = true;
			}
		}

		/// <summary>
		/// Sites are part of the group view, so their changes mark DeviceGroup dirty as well.
		/// </summary>
		private void Sites_ListChanged(object sender, ListChangedEventArgs e)
		{
			lock (dicViewInfos)
			{
				dicViewInfos[DeviceStatusViewType.DeviceGroup] = true;
			}
		}

		private void Failures_ListChanged(object sender, ListChangedEventArgs e)
		{
			failuresChanged = true;
		}

		private void FailureChecks_ListChanged(object sender, ListChangedEventArgs e)
		{
			failuresChanged = true;
		}

		/// <summary>
		/// Handle the DataChanged event of the DataStore
		/// </summary>
		private void DataModel_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			// Only state-only updates are forwarded. Camera changes are reported as their device,
			// devices and servers as themselves, and other types and unknown IDs are dropped; no
			// event is raised for an empty set.
			if (!e.IsStateChangeOnly) return;

			EntityStateChangedEventArgs esArgs = new EntityStateChangedEventArgs();
			TeldaliaBase entity = null;

			foreach (int id in e.UpdateChanges.Keys)
			{
				entity = DataModel.FindEntityByType(e.EntityType, id);
				if (entity == null) continue;

				switch (entity.EntityType)
				{
					case EntityType.Device:
					case EntityType.Server:
						esArgs.Entities.Add(entity);
						break;
					case EntityType.Camera:
						esArgs.Entities.Add(((Camera)entity).Device);
						break;
				}
			}

			if (esArgs.Entities.Count > 0) OnDeviceStateChanged(esArgs);
		}

		/// <summary>
		/// Handle the TransactionComplete event of the DataStore
		/// </summary>
		///<param name="sender">The object that raised the event</param>
		/// <param name="e">The event arguments</param>
		private void DataModel_TransactionComplete(object sender, TransactionEventArgs e)
		{
			// Non-commit completions change nothing here. On a commit, views are reloaded first,
			// and then FailuresChanged is raised if a failure list changed.
			if (e.CompleteType != TransactionCompleteType.Commit) return;

			ReloadViews();

			if (failuresChanged)
			{
				failuresChanged = false;

				OnFailuresChanged();
			}
		}

		#endregion
	}
}
