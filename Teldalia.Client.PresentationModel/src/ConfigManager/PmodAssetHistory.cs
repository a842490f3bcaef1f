/*
 * Shows and edits the asset history log of one site. The constructor creates the log reader; if
 * that throws, logData stays null and rebuilding does nothing, so the current list is kept. Load
 * builds the list for the given Site and then records it as SelectedEntity. The list's ListChanged
 * handler fills in default times and devices for added and edited rows. SaveChanges stamps every
 * row with the site ID, saves in one transaction and reloads. IsSaveOK validates the rows one by
 * one.
 */
#region

using System;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;

#endregion

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodAssetHistory : PmodPageBase, IEditableItem
    {
        #region Fields (1) 

        /// <summary>
        /// Null when the constructor failed; checked before every rebuild.
        /// </summary>
        private AssetHistoryLogData logData;
        /// <summary>
        /// Replaced by a new instance on each rebuild, so views need SiteAssetHistorysChanged to
        /// rebind.
        /// </summary>
        private SortedBindingList<AssetHistory> siteAssetHistorys = new SortedBindingList<AssetHistory>();

        #endregion Fields 

        #region Constructors (1) 

        public PmodAssetHistory(PmodConfigManager model)
            : base(model)
        {
            try
            {
                // Any exception is swallowed here and leaves logData null.
                logData = new AssetHistoryLogData(DataModel, this.ConfigManager.Connection.DBProviderType, this.ConfigManager.Connection.DBConnectionString);
            }
            catch
            {
                logData = null;
            }
        }

        #endregion Constructors 

        #region Events (4) 

        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }
            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }
            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler SiteAssetHistorysChanged;
        private void OnSiteAssetHistorysChanged()
        {
            if (SiteAssetHistorysChanged == null)
            {
                return;
            }
            SiteAssetHistorysChanged(this, EventArgs.Empty);
        }

        #endregion Events 

        #region Properties (3) 

        public SortedBindingList<AssetHistory> SiteAssetHistorys
        {
            get { return siteAssetHistorys; }
        }

        public bool IsUnsavedChanges
        {
            // Counts as unsaved only when the tracked list reports a change.
            get { return siteAssetHistorys != null && siteAssetHistorys.IsListChanged; }
        }

        protected SortedBindingList<AssetHistory> AssetHistorys
        {
            // The data model's full AssetHistory list, not filtered by site.
            get { return DataModel.GetEntityList<AssetHistory>(); }
        }

        protected Site SelectedSite
        {
            // Null whenever SelectedEntity is not a Site.
            get { return SelectedEntity as Site; }
        }

        #endregion Properties 

        #region Methods (12) 

        // Private Methods (3) 

        private void MakeSiteAssetHistorys(Site site, bool raiseEvent)
        {
            // Without a reader the existing list and its subscribers are kept and no event is
            // raised.
            if (logData == null)
            {
                return;
            }
            siteAssetHistorys = new SortedBindingList<AssetHistory>();
            foreach (AssetHistory assetHistory in logData.GetLogs(site.ID))
            {
                siteAssetHistorys.Add(assetHistory);
            }
            // The handler is subscribed only after the loaded rows are added, so loaded rows never
            // receive default values.
            siteAssetHistorys.EnableChangeNotification(true);
            siteAssetHistorys.EnableListChangeTracking(true);
            siteAssetHistorys.ListChanged += new System.ComponentModel.ListChangedEventHandler(siteAssetHistorys_ListChanged);
            // Load passes false; SaveChanges and CancelChanges pass true so bound views pick up
            // the new instance.
            if (raiseEvent == false)
            {
            }
            else
            {
                OnSiteAssetHistorysChanged();
            }
        }

        private void siteAssetHistorys_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemDeleted:
                    break;
                case System.ComponentModel.ListChangedType.ItemAdded:
                    // A new row gets the current time and takes the Device of the row above it.
                    // Example: a row added at index 3 copies row 2's Device. At index 0 it takes
                    // the site's first device, or stays unset if the site has none.
                    siteAssetHistorys[e.NewIndex].LocalDateTimeChanged = DateTime.Now;
                    if (e.NewIndex > 0)
                    {
                        siteAssetHistorys[e.NewIndex].Device = siteAssetHistorys[e.NewIndex - 1].Device;
                    }
                    else if (SelectedSite.Devices.Count > 0)
                    {
                        siteAssetHistorys[e.NewIndex].Device = SelectedSite.Devices[0];
                    }
                    break;
                case System.ComponentModel.ListChangedType.ItemChanged:
                    if (e.PropertyDescriptor != null)
                    {
                        if (e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.AssetHistory_DateTimeChanged))
                        {
                            // Editing the change time back to DateTime.MinValue resets the local
                            // time to now.
                            if (siteAssetHistorys[e.NewIndex].LocalDateTimeChanged == DateTime.MinValue)
                            {
                                siteAssetHistorys[e.NewIndex].LocalDateTimeChanged = DateTime.Now;
                            }
                        }
                        else if (e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.AssetHistory_DeviceID))
                        {
                            // A cleared Device gets the same default as a new row; otherwise
                            // DeviceID is brought in line with Device.ID. The inequality check
                            // means a repeated pass finds them equal and writes nothing.
                            if (siteAssetHistorys[e.NewIndex].Device == null)
                            {
                                if (e.NewIndex > 0)
                                {
                                    siteAssetHistorys[e.NewIndex].Device = siteAssetHistorys[e.NewIndex - 1].Device;
                                }
                                else if (SelectedSite.Devices.Count > 0)
                                {
                                    siteAssetHistorys[e.NewIndex].Device = SelectedSite.Devices[0];
                                }
                            }
                            else if (siteAssetHistorys[e.NewIndex].DeviceID != siteAssetHistorys[e.NewIndex].Device.ID)
                            {
                                siteAssetHistorys[e.NewIndex].DeviceID = siteAssetHistorys[e.NewIndex].Device.ID;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            // The page is notified for every change type, deletions included.
            OnEditableDataChanged();
        }

        // Public Methods (9) 

        public void SaveChanges()
        {
            try
            {
                using (var transaction = new TransactionTask(DataModel))
                {
                    siteAssetHistorys.EnableChangeNotification(false);
                    foreach (var assetHistory in siteAssetHistorys)
                    {
                        // Stamping SiteID on every row ties rows added in the grid to the selected
                        // site; notification is switched back on before the list is saved.
                        assetHistory.SiteID = SelectedSite.ID;
                    }
                    siteAssetHistorys.EnableChangeNotification(true);
                    transaction.SaveEntityList(siteAssetHistorys);
                    transaction.Commit();
                }
                // Reloading after the commit raises SiteAssetHistorysChanged so views bind to the
                // fresh list.
                MakeSiteAssetHistorys(SelectedSite, true);
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // On failure the list is not reloaded, so the unsaved edits remain.
                LogWriter.ErrorWrite("Error raised when save changes. the error is {0}", ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Discards edits by reloading the log for the selected site and raising
            // SiteAssetHistorysChanged.
            MakeSiteAssetHistorys(SelectedSite, true);
            OnCancelChangesFinished();
        }

        protected override void InitPmod()
        {
        }

        public void Load(object objParam)
        {
            // The list is built before SelectedEntity is set; an argument that is not a Site
            // reaches MakeSiteAssetHistorys as null.
            MakeSiteAssetHistorys(objParam as Site, false);
            SelectedEntity = objParam;
        }

        public bool IsSaveOK()
        {
            // Stops at the first invalid row, so errors in later rows are not reported in the same
            // call. An empty list passes.
            foreach (AssetHistory item in siteAssetHistorys)
            {
                if (!IsSaveOK(item))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsSaveOK(AssetHistory item)
        {
            var oValidationError = new System.Collections.Generic.List<ValidationError>();
            // Both checks add to one list, so one call can report a missing date and a missing
            // device together; a DeviceID of zero or below counts as unset.
            if (item.DateTimeChanged == DateTime.MinValue)
            {
                oValidationError.Add(new ValidationError(EntityField.AssetHistory_DateTimeChanged, "Please set changed date."));
            }

            if (item.DeviceID <= 0)
            {
                oValidationError.Add(new ValidationError(EntityField.AssetHistory_DeviceID, "Please set device."));
            }

            if (oValidationError.Count > 0)
            {
                OnValidationError(oValidationError);
                return false;
            }
            return true;
        }

        public override void Dispose()
        {
        }

        #endregion Methods 
    }
}
