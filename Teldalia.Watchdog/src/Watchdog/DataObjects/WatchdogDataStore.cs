/*
 * Holds the watchdog's cached entity lists, filling them from the remote data service and passing
 * change notifications on to subscribers. LoadAllData clears the store, then loads servers and
 * storage servers with their child entities plus monitored processes, and records whether the load
 * finished. Change events from a remote change receiver and from the base store both go through
 * OnDataChanged, which lets the base react first and then raises DataChanged. SMTP settings come
 * from the separate data service passed to the constructor.
 */
using System;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.Watchdog.DataObjects
{
    [Serializable]
    public class WatchdogDataStore : TeldaliaDataStore
    {
        private IBranelorDataService _branelorDataService;
        /// <summary>
        /// Set true only after every list in LoadAllData loads without throwing; reset to false at
        /// the start of each reload.
        /// </summary>
        private bool _isDataLoaded;

        public WatchdogDataStore(RemoteDataServiceAdapter remoteDataService, IBranelorDataService branelorDataService)
            : base(remoteDataService)
        {
            _branelorDataService = branelorDataService;
            var receiver = new RemoteDataChangeReceiver();
            receiver.DataChanged += dataChangeReceiver_DataChanged;
        }

        // Load an entity list using the remoting dataservice, including child entities
        private void LoadEntityData<T>()
            where T : TeldaliaBase
        {
            LoadEntityList<T>(true, true);
        }

        // Load all data
        public bool LoadAllData()
        {
            try
            {
                _isDataLoaded = false;
                Clear();
                AutoResetFieldChanges = false;

                LoadEntityData<Server>();
                LoadEntityData<StorageServer>();
                LoadEntityList<MonitoredProc>();

                _isDataLoaded = true;
                return _isDataLoaded;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }
        }

        public SmtpInfo SmtpSettings
        {
            // Null when no data service was passed to the constructor.
            get { return BRANELORDataService != null ? BRANELORDataService.SmtpSettings : null; }
        }

        public bool IsDataLoaded()
        {
            return _isDataLoaded;
        }

        public IBranelorDataService BRANELORDataService
        {
            get { return _branelorDataService; }
        }

        public event EntityListChangeHandler DataChanged;

        protected override void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            base.OnDataChanged(entityType, e);
            if (DataChanged != null)
                DataChanged.Invoke(this, entityType, e);
        }

        private void dataChangeReceiver_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            OnDataChanged(entityType, e);
        }
    }
}
