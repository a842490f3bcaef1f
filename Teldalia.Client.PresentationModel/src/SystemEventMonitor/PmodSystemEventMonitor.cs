/*
 * Acts as the top-level presentation model for the system event monitor client. It creates the
 * child module model for each supported module type and exposes settings and capability flags read
 * from the data model and context. Menu commands either call the context directly or launch a
 * helper executable after checking that its path exists on disk. Ribbon commands are not handled
 * here: each one is forwarded as an EventMonitorCommands value to the command model of whichever
 * module is active, and is dropped silently when none is.
 */
using System;
using System.IO;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.PresentationModel.Properties;

// This namespace contains the presentation model for the SystemEventMonitor client.
namespace Teldalia.Client.PresentationModel.SystemEventMonitor {

    public class PmodSystemEventMonitor : PmodExportableModuleBase, IPresentationModel {
        #region Constructors
        public PmodSystemEventMonitor(IExportableClientContext context)
            : base(context) {
        }
        #endregion  /* Constructors */

        #region Properties
        /// <summary>
        /// Read through the context on every access, so it reflects whatever settings object the
        /// client application currently holds.
        /// </summary>
        public ClientCommonSettings ClientSettings {
            get { return Context.ClientApplication.ClientSettings; }
        }

        /// <summary>
        /// Get the ribbon status of the current active module.
        /// </summary>
        public RibbonStatus<RibbonItemEnum> ActiveRibbonStatus {
            // Returns null when no module is active, and also when the status found is not a
            // RibbonStatus<RibbonItemEnum>, because the as-cast yields null instead of throwing.
            get {
                if (ActiveModule == null)
                    return null;
                // The lookup uses the active module's type together with the Count of its
                // presentation model.
                return RibbonManager.GetRibbonStatus(ActiveModule.ClientModuleType,
                    ActiveModule.PresentationModel.Count) as RibbonStatus<RibbonItemEnum>;
            }
        }

        public DbCapability Capability {
            get { return DataModel.Capability; }
        }

        /// <summary>
        /// Store whether the client use health check or not.
        /// This value will be retrieved from system configuration
        /// </summary>
        public bool UseHealthCheck {
            get { return DataModel.SystemSettings.HealthCheck_UseHealthCheck; }
        }

        public bool UseFailuresManagement {
            get {
                // All three conditions must hold: the database capability supports health check,
                // the system setting enables health check, and failure management is switched on.
                // For example, with failure management enabled but UseHealthCheck false, the
                // result is false.
                return (Capability.IsSupportHealthCheck && UseHealthCheck 
                    && DataModel.SystemSettings.HealthCheck_UseFailureManagement);
            }
        }

        #endregion  /* Properties */

        #region Methods
        protected override IClientModuleModelEx OpenNewClientModuleCore(ClientModuleType clientType, object objParam) {
            // Get the next count
            int newCount = GetNextCountByClientType(clientType);

            switch (clientType) {
                case ClientModuleType.DeviceStatus:
                    // Each module receives the count, this object, and a resource value specific
                    // to its module type.
                    return new PmodDeviceStatusModule(newCount, this, Resources.DeviceStatusMonitor);
                case ClientModuleType.DeviceLogSearch:
                    // Five module types share PmodLogSearchModule, and the resource passed in is
                    // the only thing that differs between them here.
                    return new PmodLogSearchModule(newCount, this, Resources.DeviceLogSearch);
                case ClientModuleType.HostStatus:
                    return new PmodHostStatusModule(newCount, this, Resources.HostStatusMonitor);
                case ClientModuleType.HostLogSearch:
                    return new PmodLogSearchModule(newCount, this, Resources.HostLogSearch);
                case ClientModuleType.SystemLogSearch:
                    return new PmodLogSearchModule(newCount, this, Resources.SystemLogSearch);
                case ClientModuleType.AssetHistory:
                    return new PmodAssetHistoryModule(newCount, this, Resources.AssetHistory);
                case ClientModuleType.HealthCheckSearch:
                    return new PmodLogSearchModule(newCount, this, Resources.HealthCheckSearch);
                case ClientModuleType.FailureSearch:
                    return new PmodLogSearchModule(newCount, this, Resources.FailureSearch);
            }   // End of switch
            // Any other ClientModuleType value falls through to null, so callers must be ready to
            // get no module.
            return null;
        }
        #endregion

        #region IDisposable Methods
        public override void Dispose() {
            // This class declares no fields, so there is no state of its own to release and
            // everything is left to the base class.
            base.Dispose();
        }
        #endregion

        #region Methods called from command
        public void ExitApplication() {
            Context.ExitApplication();
        }

        public void LogOff() {
            Context.LogOff();
        }

        /// <summary>
        /// Existence is checked right before launching, so a missing file shows the not-found
        /// message instead of starting anything. The file could still disappear between the check
        /// and the launch.
        /// </summary>
        public void RunConfigManager() {
            string configManagerPath = GlobalProperties.ConfigManagerPath;
            if (File.Exists(configManagerPath))
                Context.ExecuteClient(configManagerPath);
            else
                Global.FileNotFoundMessage(configManagerPath);
        }
        public bool CanExecuteConfigManager() {
            // Uses the same existence test as RunConfigManager, so it returns true exactly when
            // that method would attempt a launch. File.Exists returns false rather than throwing
            // for a null, empty or inaccessible path.
            return File.Exists(GlobalProperties.ConfigManagerPath);
        }

        /// <summary>
        /// Follows the same check-then-launch flow as RunConfigManager, using the remote client
        /// path.
        /// </summary>
        public void RunRemoteClient() {
            string remoteClientPath = GlobalProperties.RemoteClientPath;
            if (File.Exists(remoteClientPath))
                Context.ExecuteClient(remoteClientPath);
            else
                Global.FileNotFoundMessage(remoteClientPath);
        }

        public bool CanExecuteRemoteClient() {
            // Mirrors the test in RunRemoteClient.
            return File.Exists(GlobalProperties.RemoteClientPath);
        }
        #endregion

        #region Methods called from ribbon command
        public void FullScreen() {
            // With no active module there is nothing to route to, so the request is ignored
            // without any feedback.
            if (ActiveModuleModel == null)
                return;
            // This object is passed as the sender and no parameter is sent, so the active module's
            // command model decides what the command does.
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.FullScreen, null);
        }

        public void ShowNormalView() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.ShowNormalView, null);
        }

        public void ShowGroupView() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.ShowGroupView, null);
        }

        public void RunMasterPassword() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.RunMasterPassword, null);
        }

        public void OpenLogSearch() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.OpenLogSearch, null);
        }

        public void OpenFailureLog() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.OpenFailureLog, null);
        }

        public void OpenHealthCheckLog() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.OpenHealthCheckLog, null);
        }

        public void Save() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.Save, null);
        }

        public void Print() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.Print, null);
        }

        public void ShowDetailInformation() {
            if (ActiveModuleModel == null)
                return;
            // The method name differs from the command it sends, which is ShowDetailInfo.
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.ShowDetailInfo, null);
        }

        public void ShowLiveEvent() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.ShowLiveEvent, null);
        }

        public void ShowLiveVideo() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.ShowLiveVideo, null);
        }

        public void ShowSetting() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.ShowSetting, null);
        }

        public void SaveAssetHistory() {
            if (ActiveModuleModel == null)
                return;
            // Sends SaveAseetHistory exactly as that member is named in EventMonitorCommands.
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.SaveAseetHistory, null);
        }

        public void PrintAssetHistory() {
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.PrintAssetHistory, null);
        }

        public void Refresh() {
            // Like every other ribbon handler here, Refresh acts only on the active module and not
            // on all open modules.
            if (ActiveModuleModel == null)
                return;
            ActiveModuleModel.CommandsModel.ExecuteCommand(this, EventMonitorCommands.Refresh, null);
        }
        #endregion
    }   // End of PmodSystemEventMonitor
}
