/*
 * Backs an editing page for a server's failover settings. Load takes a server, builds the
 * three-entry list of failover start-on choices and keeps a clone to edit, and each property
 * change on that clone raises the page's editable-data-changed notice. SaveChanges writes the
 * clone back in one committed transaction and raises SaveChangesFinished, or logs the error and
 * raises an error message instead. Load or LoadData must run first, since saving uses the clone
 * that Load sets.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Properties;
using System;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodBRANELORFailoverSetting : PmodPageBase, IEditableItem
    {
        public event EventHandler SaveChangesFinished;

        public event EventHandler CancelChangesFinished;

        /// <summary>
        /// Working copy that the page edits; only Load sets it, so it is null until then.
        /// </summary>
        private Teldalia.Common.Entities.Server selectedServer;

        private SortedBindingList<GenericListItem> failoverStartOnTypes;

        public Teldalia.Common.Entities.Server SelectedServer
        {
            get { return this.selectedServer; }
        }

        public SortedBindingList<GenericListItem> FailoverStartOnTypes
        {
            get { return this.failoverStartOnTypes; }
        }
        public bool IsUnsavedChanges
        {
            get { return false; }
        }

        private void OnSaveChangesFinished()
        {
            if (this.SaveChangesFinished != null)
                this.SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            if (this.CancelChangesFinished != null)
                this.CancelChangesFinished(this, EventArgs.Empty);
        }

        public PmodBRANELORFailoverSetting(PmodConfigManager model)
            : base(model)
		{
        }

        /// <summary>
        /// Builds a new list on every Load, so repeated loads do not pile up duplicate entries;
        /// each entry pairs a display text with its FailStartReasonType value.
        /// </summary>
        private void MakeFailoverStartOn()
        {
            failoverStartOnTypes = new SortedBindingList<GenericListItem>();
            this.failoverStartOnTypes.Clear();
            this.failoverStartOnTypes.Add(new GenericListItem(Resources.DisableFault, Teldalia.Common.Entities.FailStartReasonType.None));
            this.failoverStartOnTypes.Add(new GenericListItem(Resources.SoftwareFault, Teldalia.Common.Entities.FailStartReasonType.Software));
            this.failoverStartOnTypes.Add(new GenericListItem(Resources.HardwareFault, Teldalia.Common.Entities.FailStartReasonType.Hardware));            
        }

        protected override void InitPmod()
        {
        }

        public void SaveChanges()
        {
            try
            {
                // The using block disposes the transaction even when UpdateEntity or Commit
                // throws, and the catch below then reports the failure, so SaveChangesFinished is
                // raised only after a successful commit.
                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    transTask.UpdateEntity(this.SelectedServer);
                    transTask.Commit();
                }
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save,ex);
            }
        }

        public void CancelChanges()
        {
            OnCancelChangesFinished();
        }

        public void LoadData(Teldalia.Common.Entities.Server server)
        {
            this.Load(server);
        }

        public bool IsSaveOK()
        {
            return true;
        }

        public override void Dispose()
        {
        }

        #region IEditableItem Members

        public void Load(object objEntity)
        {
            // Any argument that is not a Server, including null, ends in the exception below
            // before any state is touched.
            Server server = objEntity as Server;
            if (server == null)
            {
                throw new InvalidOperationException("Not selected entity");
            }

            this.isAddingNew = false;

            MakeFailoverStartOn();

            // Edits go to a clone while the base keeps the original server, so changes reach the
            // data model only through SaveChanges.
            this.selectedServer = server.Clone();
            this.selectedServer.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(selectedServer_PropertyChanged);

            base.SelectedEntity = server;
        }

        #endregion

        /// <summary>
        /// Any property change on the clone marks the page's data as edited.
        /// </summary>
        private void selectedServer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }


    }
}
