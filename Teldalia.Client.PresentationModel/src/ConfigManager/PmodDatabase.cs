/*
 * Edits log retention settings for a selected Server through a ServerSettingsManager, and reports
 * edits, saves and cancels to the config manager page. Load must run first. It replaces any
 * earlier manager, subscribes to its change events and calls BeginChanges, and the retention
 * properties, SaveChanges and CancelChanges all read that manager. Each property setter writes
 * through to the manager, whose PropertyChanged and ListChanged events become
 * OnEditableDataChanged calls. SaveChanges and CancelChanges pass the work to the manager and then
 * raise the matching finished event, and Dispose releases the manager.
 */
using System;

using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.Properties;


namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodDatabase : PmodPageBase,
        IEditableItem
    {
        /// <summary>
        /// Created by each Load and released by the next Load or by Dispose, so it is null before
        /// the first Load and after Dispose.
        /// </summary>
        private ServerSettingsManager serverSettings;


        public PmodDatabase(PmodConfigManager model) : base(model)
        {}

        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }
        
        public Server SelectedServer {
            get { return (Server)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        /// <summary>
        /// Reads false when there is no manager, so it can be queried before Load or after Dispose.
        /// </summary>
        public bool IsUnsavedChanges {
            get {
                if (serverSettings != null && serverSettings.HasChanged() ) return true;
                return false;
            }
        }

        public int HealthCheckRetentionPeriod
        {
            get { return serverSettings.MediaControlServer_HealthCheckRetentionPeriod; }
            set
            {
                // Returning on an equal value keeps PropertyChanged from firing for an edit that
                // changes nothing.
                if (serverSettings.MediaControlServer_HealthCheckRetentionPeriod == value)
                    return;

                serverSettings.MediaControlServer_HealthCheckRetentionPeriod = value;
                OnPropertyChanged("HealthCheckRetentionPeriod");
            }
        }

        public int EventActionRetentionPeriod
        {
            get { return serverSettings.MediaControlServer_EventActionRetentionPeriod; }
            set
            {
                if (serverSettings.MediaControlServer_EventActionRetentionPeriod == value)
                    return;

                serverSettings.MediaControlServer_EventActionRetentionPeriod = value;
                OnPropertyChanged("EventActionRetentionPeriod");
            }
        }

        public int EndPointLogRetentionPeriod
        {
            get { return serverSettings.MediaControlServer_EndPointLogRetentionPeriod; }
            set
            {
                if (serverSettings.MediaControlServer_EndPointLogRetentionPeriod == value)
                    return;

                serverSettings.MediaControlServer_EndPointLogRetentionPeriod = value;
                OnPropertyChanged("EndPointLogRetentionPeriod");
            }
        }

        /// <summary>
        /// Upper and lower bounds read from the manager, available for checking the three retention
        /// periods; nothing in this class enforces them.
        /// </summary>
        public int MaximumRetentionPeriod
        {
            get
            {
                return serverSettings.MediaControlServer_LogRetentionMaxDays;
            }
        }

        public int MinimumRetentionPeriod {
            get {
                return serverSettings.MediaControlServer_LogRetentionMinDays;
            }
        }

        public bool UseLogFileWatcher
        {
            get
            {
                return DataModel.SystemSettings.InteropServer_UseLogFileWatcher;
            }
        }
        
        protected override void InitPmod()
        {
        }
        
        public void SaveChanges()
        {
            try {
                // A failure here is logged and shown through OnErrorMessageRaised, and
                // SaveChangesFinished is not raised.
                serverSettings.SaveChanges();

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(this.GetType(), "Error raised when save data for database management. the error is {0}", ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            serverSettings.CancelChanges();

            OnCancelChangesFinished();
        }

        public void Load(object objEntity)
        {
            Server server = objEntity as Server;
            if (server == null)  throw new Exception("Not selected entity");

            // The previous manager is disposed before a new one takes its place, so each Load
            // works on a fresh instance.
            if (serverSettings != null)
                serverSettings.Dispose();

            serverSettings = new ServerSettingsManager(DataModel, server);
            serverSettings.UseTransaction = true;

            // Handlers are attached before BeginChanges is called, and SelectedServer is set last,
            // once the manager is ready.
            serverSettings.PropertyChanged += serverSettings_PropertyChanged;
            serverSettings.ListChanged += serverSettings_ListChanged;
            serverSettings.BeginChanges();

            SelectedServer = server;
        }

        public bool IsSaveOK() {
            return true;
        }

        public override void Dispose()
        {
            // Clearing the field after disposal makes IsUnsavedChanges read false and lets a later
            // Load start fresh.
            if (serverSettings != null)
            {
                serverSettings.Dispose();
                serverSettings = null;
            }
        }

        private void serverSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) { OnEditableDataChanged(); }
        private void serverSettings_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }
    }
}
