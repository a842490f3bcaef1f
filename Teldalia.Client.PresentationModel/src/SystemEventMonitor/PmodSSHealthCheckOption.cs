/*
 * Presentation model for a page that edits the health-check options of the selected storage
 * server. Load builds a ServerSettingsManager for that server, sets UseTransaction and starts a
 * change session with BeginChanges. Every option property reads and writes straight through to
 * that manager and raises PropertyChanged only when the value really changes. Turning an option on
 * replaces any non-positive threshold or duration with a default from the constants. SaveChanges
 * writes the session inside a TransactionTask and commits it, and CancelChanges reverts it. Any
 * change the manager reports is passed on as EditableDataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    /// <summary>
    /// PresentationModel of PmodSSHealthCheckOption Page
    /// </summary>    
    public class PmodSSHealthCheckOption : INotifyPropertyChanged, IDisposable
    {
        #region const values
        /// <summary>
        /// Interval written by IsHealthCheckEnabled when the check is turned on while the stored
        /// interval is zero or negative.
        /// </summary>
        const int DefaultHealthCheckInterval = 5;
        /// <summary>
        /// Evaluates to 1440 and fills HCRecordingHoursValue when that check is turned on with a
        /// non-positive value.
        /// </summary>
        const int DefaultHCRecordingHoursValue = 60 * 24;
        const int DefaultHCRecordingHoursDuration = 60;
        /// <summary>
        /// Evaluates to 1,048,576 bytes, which HCDiskWritingKBPSValue shows as 1024.
        /// </summary>
        const int DefaultHCDiskWritingBPSValue = 1024 * 1024;
        const int DefaultHCDiskWritingBPSDuration = 60;
        const int DefaultHCWritingFailDuration = 60;
        const int DefaultHCRecordSignalLossDuration = 60;
        const int DefaultHCRecordingLostPercentValue = 30;
        const int DefaultHCRecordingLostPercentDuration = 60;
        #endregion
        #region variables
        /// <summary>
        /// Source of DataModel, which is read through its Data member on every access.
        /// </summary>
        BRANELORConnection branelorConnection;
        /// <summary>
        /// Can hold any object; SelectedServer is null when it is not a Server.
        /// </summary>
        object selectedEntity;
        /// <summary>
        /// Stays null until Load runs, so every option property throws NullReferenceException
        /// before then. IsUnsavedChanges and Dispose check for null and do not throw.
        /// </summary>
        ServerSettingsManager serverSettings;
        #endregion

        #region Property events
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propName)
        {
            // The handler is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propName));
            }
        }

        public event EventHandler SelectedObjectChanged;
        /// <summary>
        /// Raised on every assignment to SelectedObject, even when the same object is assigned
        /// again.
        /// </summary>
        protected void OnSelectedObjectChanged()
        {
            EventHandler handler = SelectedObjectChanged;
            if (null != handler)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion
        #region Presentation Module Events
        public event ValidationErrorHandler ValidationError;
        /// <summary>
        /// Receives only the error list, with no sender, because ValidationErrorHandler takes a
        /// single argument.
        /// </summary>
        protected virtual void OnValidationError(List<ValidationError> errors)
        {
            ValidationErrorHandler handler = ValidationError;
            if (null != handler)
            {
                handler(errors);
            }
        }

        public event EventHandler EditableDataChanged;
        protected virtual void OnEditableDataChanged()
        {
            EventHandler handler = EditableDataChanged;
            if (null != handler)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event MessageRaisedEventHandler MessageRaised;
        protected virtual void OnMessageRaised(List<MessageInformation> msgList)
        {
            MessageRaisedEventHandler handler = MessageRaised;
            if (null != handler)
            {
                handler(this, new MessageRaisedEventArgs(msgList));
            }
        }

        /// <summary>
        /// Overload for a single message. MessageRaisedEventArgs is given one MessageInformation
        /// instead of a list.
        /// </summary>
        protected virtual void OnMessageRaised(MessageInformation msg)
        {
            MessageRaisedEventHandler handler = MessageRaised;
            if (null != handler)
            {
                handler(this, new MessageRaisedEventArgs(msg));
            }
        }

        /// <summary>
        /// Wraps the text, title and exception in an Error message with an OK button, then sends it
        /// through the single-message overload.
        /// </summary>
        protected virtual void OnErrorMessageRaised(string contents, string title, Exception ex)
        {
            MessageInformation msgDetail = new MessageInformation(MessageType.Error, title, contents, MessageBoxButtons.OK, ex);
            OnMessageRaised(msgDetail);
        }

        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Private; SaveChanges raises it only after Commit returns without an exception.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            EventHandler handler = SaveChangesFinished;
            if (null != handler)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Raised after serverSettings.CancelChanges returns.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            EventHandler handler = CancelChangesFinished;
            if (null != handler)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Construct funciton
        /// <summary>
        /// Create a new instance of PmodSSHealthCheckOption.
        /// </summary>
        public PmodSSHealthCheckOption(BRANELORConnection connection, object entity)
        {
            // Only stores the arguments. No settings are read until Load is called.
            branelorConnection = connection;
            selectedEntity = entity;
        }
        #endregion

        #region Properties
        public object SelectedObject
        {
            get { return selectedEntity; }
            set
            {
                // Does not rebuild serverSettings. The options shown stay those of the server from
                // the last Load until Load runs again.
                selectedEntity = value;
                OnSelectedObjectChanged();
            }
        }

        public Server SelectedServer
        {
            // The as-cast returns null instead of throwing when the entity is not a Server.
            get { return selectedEntity as Server; }
        }

        public DataModel DataModel
        {
            // Null when the connection's Data is not a DataModel.
            get { return branelorConnection.Data as DataModel; }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // Returns false before Load because serverSettings is still null.
                if (null != serverSettings && serverSettings.HasChanged())
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsHealthCheckEnabled
        {
            get { return serverSettings.StorageServer_IsHealthCheckEnabled; }
            set
            {
                // Returning early when the value is unchanged suppresses a redundant
                // PropertyChanged notification and keeps the default-filling below from running.
                if (value == serverSettings.StorageServer_IsHealthCheckEnabled)
                    return;

                serverSettings.StorageServer_IsHealthCheckEnabled = value;
                // The default goes through the HealthCheckInterval property, so that property
                // raises its own notification before this one. Turning the check off leaves the
                // interval as it is.
                if (value && HealthCheckInterval <= 0)
                {
                    HealthCheckInterval = DefaultHealthCheckInterval;
                }

                OnPropertyChanged("IsHealthCheckEnabled");
            }
        }

        public int HealthCheckInterval
        {
            get { return serverSettings.StorageServer_HealthCheckInterval; }
            set
            {
                // Any int is accepted, including zero and negatives; nothing checks the range
                // here.
                if (value == serverSettings.StorageServer_HealthCheckInterval)
                    return;

                serverSettings.StorageServer_HealthCheckInterval = value;

                OnPropertyChanged("HealthCheckInterval");
            }
        }

        public bool IsHCRecordingHoursEnabled
        {
            get { return serverSettings.StorageServer_IsHCRecordingHoursEnabled; }
            set
            {
                if (value == serverSettings.StorageServer_IsHCRecordingHoursEnabled)
                    return;

                serverSettings.StorageServer_IsHCRecordingHoursEnabled = value;

                // Each field is filled separately. For example, enabling with value 0 and duration
                // 30 gives value 1440 and leaves duration at 30.
                if (value)
                {
                    if (HCRecordingHoursValue <= 0)
                    {
                        HCRecordingHoursValue = DefaultHCRecordingHoursValue;
                    }

                    if (HCRecordingHoursDuration <= 0)
                    {
                        HCRecordingHoursDuration = DefaultHCRecordingHoursDuration;
                    }
                }

                OnPropertyChanged("IsHCRecordingHoursEnabled");
            }
        }

        public int HCRecordingHoursValue
        {
            get { return serverSettings.StorageServer_HCRecordingHoursValue; }
            set
            {
                if (value == serverSettings.StorageServer_HCRecordingHoursValue)
                    return;

                serverSettings.StorageServer_HCRecordingHoursValue = value;

                OnPropertyChanged("HCRecordingHoursValue");
            }
        }

        public int HCRecordingHoursDuration
        {
            get { return serverSettings.StorageServer_HCRecordingHoursDuration; }
            set
            {
                if (value == serverSettings.StorageServer_HCRecordingHoursDuration)
                    return;

                serverSettings.StorageServer_HCRecordingHoursDuration = value;

                OnPropertyChanged("HCRecordingHoursDuration");
            }
        }

        public bool IsHCDiskWritingBPSEnabled
        {
            get { return serverSettings.StorageServer_IsHCDiskWritingBPSEnabled; }
            set
            {
                if (value == serverSettings.StorageServer_IsHCDiskWritingBPSEnabled)
                    return;

                serverSettings.StorageServer_IsHCDiskWritingBPSEnabled = value;

                // Same rule as the recording-hours check. A stored value of -5 becomes 1,048,576
                // and a duration of 0 becomes 60.
                if (value)
                {
                    if (HCDiskWritingBPSValue <= 0)
                    {
                        HCDiskWritingBPSValue = DefaultHCDiskWritingBPSValue;
                    }

                    if (HCDiskWritingBPSDuration <= 0)
                    {
                        HCDiskWritingBPSDuration = DefaultHCDiskWritingBPSDuration;
                    }
                }

                OnPropertyChanged("IsHCDiskWritingBPSEnabled");
            }
        }

        public int HCDiskWritingBPSValue
        {
            get { return serverSettings.StorageServer_HCDiskWritingBPSValue; }
            set
            {
                if (value == serverSettings.StorageServer_HCDiskWritingBPSValue)
                    return;

                serverSettings.StorageServer_HCDiskWritingBPSValue = value;

                OnPropertyChanged("HCDiskWritingBPSValue");
                // The kilobyte view is derived from this field, so its binding must also be told
                // to refresh.
                OnPropertyChanged("HCDiskWritingKBPSValue");
            }
        }

        /// <summary>
        /// Kilobyte view of HCDiskWritingBPSValue; it stores nothing of its own.
        /// </summary>
        public int HCDiskWritingKBPSValue
        {
            get
            {
                // Integer division truncates. For example, 1,500,000 bytes shows as 1464, and
                // writing 1464 back stores 1,499,136.
                return HCDiskWritingBPSValue / 1024;
            }

            set
            {
                // Above 2,097,151 the product exceeds int.MaxValue and wraps, unless the build
                // checks arithmetic overflow. The change is announced through
                // HCDiskWritingBPSValue.
                HCDiskWritingBPSValue = value * 1024;
            }
        }

        public int HCDiskWritingBPSDuration
        {
            get { return serverSettings.StorageServer_HCDiskWritingBPSDuration; }
            set
            {
                if (value == serverSettings.StorageServer_HCDiskWritingBPSDuration)
                    return;

                serverSettings.StorageServer_HCDiskWritingBPSDuration = value;

                OnPropertyChanged("HCDiskWritingBPSDuration");
            }
        }

        public bool IsHCWritingFailEanbled
        {
            get { return serverSettings.StorageServer_IsHCWritingFailEnabled; }
            set
            {
                if (value == serverSettings.StorageServer_IsHCWritingFailEnabled)
                    return;

                serverSettings.StorageServer_IsHCWritingFailEnabled = value;

                // Only the duration needs a default for this check. Turning it off keeps the
                // stored duration.
                if (value && HCWritingFailDuration <= 0)
                {
                    HCWritingFailDuration = DefaultHCWritingFailDuration;
                }

                OnPropertyChanged("IsHCWritingFailEanbled");
            }
        }

        public int HCWritingFailDuration
        {
            get { return serverSettings.StorageServer_HCWritingFailDuration; }
            set
            {
                if (value == serverSettings.StorageServer_HCWritingFailDuration)
                    return;

                serverSettings.StorageServer_HCWritingFailDuration = value;

                OnPropertyChanged("HCWritingFailDuration");
            }
        }

        public bool IsHCRecordSignalLossEnabled
        {
            get { return serverSettings.StorageServer_IsHCRecordSignalLossEnabled; }
            set
            {
                if (value == serverSettings.StorageServer_IsHCRecordSignalLossEnabled)
                    return;

                serverSettings.StorageServer_IsHCRecordSignalLossEnabled = value;

                // Sets the default duration only when enabling finds zero or a negative value.
                if (value && HCRecordSignalLossDuration <= 0)
                {
                    HCRecordSignalLossDuration = DefaultHCRecordSignalLossDuration;
                }

                OnPropertyChanged("IsHCRecordSignalLossEnabled");
            }
        }

        public int HCRecordSignalLossDuration
        {
            get { return serverSettings.StorageServer_HCRecordSignalLossDuration; }
            set
            {
                if (value == serverSettings.StorageServer_HCRecordSignalLossDuration)
                    return;

                serverSettings.StorageServer_HCRecordSignalLossDuration = value;

                OnPropertyChanged("HCRecordSignalLossDuration");
            }
        }

        public bool IsHCRecordingLostEnabled
        {
            get { return serverSettings.StorageServer_IsHCRecordingLostEnabled; }
            set
            {
                if (value == serverSettings.StorageServer_IsHCRecordingLostEnabled)
                    return;

                serverSettings.StorageServer_IsHCRecordingLostEnabled = value;

                // Same pattern with two fields. A percent of -1 becomes 30 and a duration of 0
                // becomes 60, each checked on its own.
                if (value)
                {
                    if (HCRecordingLostPercentValue <= 0)
                    {
                        HCRecordingLostPercentValue = DefaultHCRecordingLostPercentValue;
                    }

                    if (HCRecordingLostPercentDuration <= 0)
                    {
                        HCRecordingLostPercentDuration = DefaultHCRecordingLostPercentDuration;
                    }
                }

                OnPropertyChanged("IsHCRecordingLostEnabled");
            }
        }

        public int HCRecordingLostPercentValue
        {
            get { return serverSettings.StorageServer_HCRecordingLostPercentValue; }
            set
            {
                if (value == serverSettings.StorageServer_HCRecordingLostPercentValue)
                    return;

                serverSettings.StorageServer_HCRecordingLostPercentValue = value;

                OnPropertyChanged("HCRecordingLostPercentValue");
            }
        }

        public int HCRecordingLostPercentDuration
        {
            get { return serverSettings.StorageServer_HCRecordingLostPercentDuration; }
            set
            {
                if (value == serverSettings.StorageServer_HCRecordingLostPercentDuration)
                    return;

                serverSettings.StorageServer_HCRecordingLostPercentDuration = value;

                OnPropertyChanged("HCRecordingLostPercentDuration");
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Can be called again, for example after SelectedObject changes. The previous manager is
        /// disposed before a new one is built for the current server.
        /// </summary>
        public void Load()
        {
            if (null != serverSettings)
            {
                serverSettings.Dispose();
            }
            serverSettings = new ServerSettingsManager(DataModel, SelectedServer);
            // Set before BeginChanges, so the session that starts below runs in transaction mode.
            serverSettings.UseTransaction = true;

            // Subscribed before BeginChanges, so changes from this point reach
            // EditableDataChanged.
            serverSettings.PropertyChanged += new PropertyChangedEventHandler(serverSettings_PropertyChanged);
            serverSettings.ListChanged += new ListChangedEventHandler(serverSettings_ListChanged);

            // Starts the session that IsUnsavedChanges inspects and that CancelChanges reverts.
            serverSettings.BeginChanges();
        }

        public void SaveChanges()
        {
            try
            {
                // The using block disposes the task even when SaveChanges or Commit throws, and in
                // that case Commit is not reached.
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    serverSettings.SaveChanges(task);
                    task.Commit();
                }

                // Reached only when the write and the commit both succeed.
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into an error message rather than rethrown, and
                // SaveChangesFinished is not raised.
                LogWriter.ErrorWrite("Error raised when save health check options. the error is {0}", ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Throws NullReferenceException if Load has not run.
            serverSettings.CancelChanges();
            OnCancelChangesFinished();
        }

        /// <summary>
        /// Check whether the saved parameters are valid.
        /// </summary>
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            // ValidationError is raised only when the list holds at least one entry, and false is
            // then returned.
            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }

            return true;
        }
        #endregion

        #region IDispose Interface
        public void Dispose()
        {
            // Only the current manager is disposed. The null check allows Dispose before Load.
            if (null != serverSettings)
            {
                serverSettings.Dispose();
            }
        }
        #endregion

        #region Private event
        private void serverSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change in the manager becomes one EditableDataChanged event, and the
            // property name is dropped.
            OnEditableDataChanged();
        }

        private void serverSettings_ListChanged(object sender, ListChangedEventArgs e)
        {
            // List changes are reported the same way, without the change details.
            OnEditableDataChanged();
        }
        #endregion
    }
}
