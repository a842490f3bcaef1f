using System;
using System.Collections.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// The service codes of the system with their display colours (PageServiceCode): edits go to
    /// copies, Save writes the changed ones, Cancel takes the stored ones again.
    /// </summary>
    public class PmodServiceCode : PmodPageBase
    {
        private SortedBindingList<ServiceCode> serviceCodes = new SortedBindingList<ServiceCode>();

        public PmodServiceCode(PmodConfigManager model)
            : base(model)
        {
        }

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;

        public SortedBindingList<ServiceCode> ServiceCodes
        {
            get { return serviceCodes; }
        }

        protected override void InitPmod()
        {
        }

        /// <summary>
        /// Copies the stored service codes and publishes the list as the selected object.
        /// </summary>
        public void LoadData()
        {
            serviceCodes = new SortedBindingList<ServiceCode>();
            foreach (ServiceCode serviceCode in DataModel.GetEntityList<ServiceCode>())
                serviceCodes.Add(serviceCode.Clone());

            SelectedEntity = serviceCodes;
        }

        public bool IsSaveOK()
        {
            return true;
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    foreach (ServiceCode serviceCode in serviceCodes)
                    {
                        if (serviceCode.HasChanged()) task.UpdateEntity<ServiceCode>(serviceCode);
                    }
                    task.Commit();
                }
                LoadData();
                if (SaveChangesFinished != null) SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            LoadData();
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        public override void Dispose()
        {
        }
    }
}
