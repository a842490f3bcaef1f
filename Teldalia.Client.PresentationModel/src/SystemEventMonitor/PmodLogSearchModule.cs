/*
 * Serves a log search screen: it picks a log data source from the module's type and the selected
 * entity, then forwards every query to that source. Setting SelectedEntity raises
 * SelectedEntityChanged at once and queues a job on a worker pool. That job builds a new log data
 * object, disposes the previous one and raises DataInitialized. logData is assigned only inside
 * that job, so the query methods depend on the job having run at least once. Dispose stops the
 * pool and disposes the last log data object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;

using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.Generic;

using Device = Teldalia.Common.Entities.Device;
using EventType = Teldalia.Common.Entities.EventType;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public class PmodLogSearchModule : PmodClientModuleBase
    {
        #region Fields
        private TeldaliaBase selectedEntity;
        private ILogData logData;
        /// <summary>
        /// Created with a count of 1 and started in the constructor; the SelectedEntity setter
        /// queues its data source rebuilds here.
        /// </summary>
        private SimpleThreadPool thread = new SimpleThreadPool("LogSearchWorder", 1);
        #endregion


        #region Constructor
        public PmodLogSearchModule(int moduleCount, IMultiModuleAppModel model)
            : this(moduleCount, model, string.Empty)
        {
        }

        public PmodLogSearchModule(int moduleCount, IMultiModuleAppModel model, string title)
            : base(moduleCount, model, title, new LogSearchCommands())
        {
            // The pool is started here so jobs queued by SelectedEntity can run; Dispose stops it.
            thread.Start();
        }
        #endregion


        #region Event
        public event EventHandler SelectedEntityChanged;
        protected void OnSelectedEntityChanged()
        {
            if (SelectedEntityChanged != null)
                SelectedEntityChanged(this, EventArgs.Empty);
        }

        public event EventHandler DataInitialized;
        /// <summary>
        /// DataInitialized is raised from inside the queued job once logData has been replaced.
        /// </summary>
        protected void OnDataInitialized()
        {
            if (DataInitialized != null)
                DataInitialized(this, EventArgs.Empty);
        }
        #endregion


        #region Properties
        /// <summary>
        /// Each ribbon property looks up its item by enum key in RibbonStatus.Items; the as-cast
        /// gives null if the stored item is not a ButtonItemStatus.
        /// </summary>
        public ButtonItemStatus<RibbonItemEnum> RibbonFullScreen
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_FullScreen] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonSave
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Save] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonPrint
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Print] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public TeldaliaBase SelectedEntity
        {
            get { return this.selectedEntity; }
            set
            {
                // Assigning a value equal to the current one returns here, so no rebuild is queued
                // and no event is raised.
                if (this.selectedEntity == value)
                    return;

                this.selectedEntity = value;

                thread.QueueUserWorkItem((obj) =>
                {
                    ILogData oldLogData = logData;
                    // The log data class follows the module type: SystemLogSearch gets
                    // SystemLogData, while HostLogSearch and DeviceLogSearch share
                    // EndPointLogData. A module type not listed here leaves logData unchanged.
                    switch (clientModule.ClientModuleType)
                    {
                        case ClientModuleType.HostLogSearch:
                        case ClientModuleType.DeviceLogSearch:
                            logData = new EndPointLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.DBConnectionString);
                            break;
                        case ClientModuleType.SystemLogSearch:
                            logData = new SystemLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.DBConnectionString);
                            break;
                        case ClientModuleType.HealthCheckSearch:
                            // For health checks the selected entity is cast to Device. An IP
                            // device or no selection uses HealthCheckLogData; any other device
                            // uses VideoStatusLogData.
                            if (this.selectedEntity != null)
                            {
                                if (((Device)this.selectedEntity).IsIPDevice)
                                    logData = new HealthCheckLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.DBConnectionString);
                                else
                                    logData = new VideoStatusLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.DBConnectionString);
                            }
                            else
                                logData = new HealthCheckLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.DBConnectionString);
                            break;
                        case ClientModuleType.FailureSearch:
                            logData = new FailureLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.DBConnectionString);
                            break;
                    }

                    // The previous object is disposed only after its replacement is assigned. It
                    // is not disposed when the same instance was kept, as when no case matched.
                    if (oldLogData != null && !ReferenceEquals(oldLogData, logData))
                        oldLogData.Dispose();

                    OnDataInitialized();
                });

                // Raised right after queuing, so listeners hear of the change before the queued
                // job has built the new log data object.
                OnSelectedEntityChanged();
            }
        }

        /// <summary>
        /// Gives the entity type passed to every query. Device, HealthCheck and Failure searches
        /// give Device, HostLogSearch gives Host, SystemLogSearch gives Server, and any other
        /// module type gives null.
        /// </summary>
        protected Type SelectedEntityType
        {
            get
            {
                switch (clientModule.ClientModuleType)
                {
                    case ClientModuleType.DeviceLogSearch:
                    case ClientModuleType.HealthCheckSearch:
                    case ClientModuleType.FailureSearch:
                        return typeof(Device);
                    case ClientModuleType.HostLogSearch:
                        return typeof(Host);
                    case ClientModuleType.SystemLogSearch:
                        return typeof(Server);
                }

                return null;
            }
        }
        /// <summary>
        /// Returns 0 when nothing is selected; IsSpecificEntity counts only positive IDs as a
        /// specific entity.
        /// </summary>
        protected int SelectedEntityID
        {
            get
            {
                if (SelectedEntity != null)
                    return SelectedEntity.ID;

                return 0;
            }
        }

        public bool IsAvailable
        {
            // Reads from whichever log data object the last completed job assigned.
            get { return logData.IsAvailable; }
        }

        public bool IsSpecificEntity
        {
            get { return SelectedEntityID > 0; }
        }
        #endregion


        #region Method
        protected override void Initialize()
        {
            base.Initialize();
        }
        protected override void Uninitialize()
        {
            base.Uninitialize();
        }

        public void LoadData()
        {
        }


        /// <summary>
        /// Each query passes SelectedEntityType and SelectedEntityID to the log data object that is
        /// current at the moment of the call.
        /// </summary>
        public DateTime GetLastLogTime()
        {
            return this.logData.GetLastLogTime(this.SelectedEntityType, this.SelectedEntityID);
        }

        /// <summary>
        /// The single-date overload returns days as integers; the range overload returns DateTime
        /// days and also applies the search conditions.
        /// </summary>
        public List<int> GetLogDays(DateTime date)
        {
            return this.logData.GetLogDays(this.SelectedEntityType, this.SelectedEntityID, date);
        }
        public List<DateTime> GetLogDays(DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            return this.logData.GetLogDays(this.SelectedEntityType, this.SelectedEntityID, startTime, endTime, conditions);
        }

        /// <summary>
        /// As with GetLogDays, one overload takes a single date and the other takes a time range
        /// filtered by the conditions.
        /// </summary>
        public IList GetLogs(DateTime date)
        {
            return this.logData.GetLogs(this.SelectedEntityType, this.SelectedEntityID, date);
        }
        public IList GetLogs(DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            return this.logData.GetLogs(this.SelectedEntityType, this.SelectedEntityID, startTime, endTime, conditions);
        }


        /// <summary>
        /// These three lookups list the event types, devices and users found in logs between
        /// startTime and endTime for the current entity.
        /// </summary>
        public List<EventType> GetLogEventTypes(DateTime startTime, DateTime endTime)
        {
            return this.logData.GetLogEventTypes(this.SelectedEntityType, this.SelectedEntityID, startTime, endTime);
        }
        public List<Device> GetLogDevices(DateTime startTime, DateTime endTime)
        {
            return this.logData.GetLogDevices(this.SelectedEntityType, this.SelectedEntityID, startTime, endTime);
        }
        public List<User> GetLogUsers(DateTime startTime, DateTime endTime)
        {
            return this.logData.GetLogUsers(this.SelectedEntityType, this.SelectedEntityID, startTime, endTime);
        }
        #endregion


        #region IDisposable 구현
        /// <summary>
        /// The base is disposed first, then the worker pool is stopped, then the last log data
        /// object is disposed; logData stays null if no queued job ever assigned it.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            this.thread.Stop();
            if (this.logData != null)
                this.logData.Dispose();
        }
        #endregion
    }
}
