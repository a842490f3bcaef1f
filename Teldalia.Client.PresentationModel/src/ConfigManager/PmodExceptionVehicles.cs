/*
 * Keeps an editable working copy of the exception vehicle entities held by the data model, lets
 * the page add and remove entries by registration number, and writes the whole list back in one
 * transaction. InitPmod, CancelChanges and a successful SaveChanges all rebuild the copy through
 * MakeExceptionVehicles, which also resets change tracking, so IsUnsavedChanges reports only edits
 * made since the last rebuild. List changes raise OnEditableDataChanged, and rows created through
 * the binding list come from exceptionVehicles_AddingNew. Load only rejects a null argument.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodExceptionVehicles : PmodPageBase, IEditableItem
    {
        /// <summary>
        /// Working list that the UI edits. Its entries are clones added by MakeExceptionVehicles,
        /// and the field itself is never reassigned, so a binding to ExceptionVehicles stays on the
        /// same instance across rebuilds.
        /// </summary>
        private SortedBindingList<ExceptionVehicle> _exceptionVehicles = new SortedBindingList<ExceptionVehicle>();

        #region Constructors
        public PmodExceptionVehicles(PmodConfigManager model)
            : base(model)
        {
        }

        #endregion

        public BRANELORConnection Connection
        {
            get { return this.ConfigManager.Connection; }
        }

        public VideoManager VideoManager
        {
            get { return this.ConfigManager.VideoManager; }
        }

        public SortedBindingList<ExceptionVehicle> ExceptionVehicles
        {
            get
            {
                return _exceptionVehicles;
            }
        }

        protected override void InitPmod()
        {
            MakeExceptionVehicles();
        }

        private void MakeExceptionVehicles()
        {
            // Clearing keeps the same list instance instead of creating a new one, so bindings to
            // ExceptionVehicles see the reloaded rows.
            _exceptionVehicles.Clear();
            foreach (ExceptionVehicle item in DataModel.GetEntityList<ExceptionVehicle>())
            {
                _exceptionVehicles.Add(item.Clone());
            }
            _exceptionVehicles.EnableChangeNotification(true);
            _exceptionVehicles.EnableListChangeTracking(true);
            // Tracking is cleared after the list is filled so the loaded rows are not counted as
            // pending changes.
            _exceptionVehicles.ClearChangeTrackingLists();

            // Removing each handler before adding it keeps repeated rebuilds from attaching it
            // twice, which would raise OnEditableDataChanged more than once per change.
            _exceptionVehicles.ListChanged -= exceptionVehicles_ListChanged;
            _exceptionVehicles.ListChanged += exceptionVehicles_ListChanged;

            _exceptionVehicles.AddingNew -= exceptionVehicles_AddingNew;
            _exceptionVehicles.AddingNew += exceptionVehicles_AddingNew;
        }

        private ExceptionVehicle CreateExceptionVehicle()
        {
            return new ExceptionVehicle();
        }

        public override void Dispose()
        {
        }
        
        public void RemoveItem(string registrationNumber)
        {
            // Only the first entry with an exactly equal registration number is removed, and the
            // break stops the enumeration right after the list is modified.
            foreach (ExceptionVehicle exceptionVehicle in _exceptionVehicles)
            {
                if (exceptionVehicle.RegistrationNumber == registrationNumber)
                {
                    _exceptionVehicles.Remove(exceptionVehicle);
                    break;
                }
            }
        }

        public bool IsRedundantData(string registrationNumber)
        {
            foreach (ExceptionVehicle exceptionVehicle in _exceptionVehicles)
            {
                if (exceptionVehicle.RegistrationNumber == registrationNumber)
                {
                    return true;
                }
            }
            return false;
        }

        private void exceptionVehicles_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        /// <summary>
        /// Supplies a fresh ExceptionVehicle when the binding list is asked to create a new row.
        /// </summary>
        private void exceptionVehicles_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            e.NewObject = CreateExceptionVehicle();
        }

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

        public void Load(object objEntity)
        {
            if (objEntity == null) throw new Exception("Not selected entity");
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    foreach (ExceptionVehicle exceptionVehicle in _exceptionVehicles)
                    {
                        // Entries whose registration time is still DateTime.MinValue get the local
                        // time of this save; entries that already have a time keep it.
                        if (exceptionVehicle.RegistrationDateTime == DateTime.MinValue)
                        {
                            exceptionVehicle.RegistrationDateTime = DateTime.Now;
                        }
                    }
			        task.SaveEntityList(_exceptionVehicles);
			        task.Commit();
			        // Rebuilding after Commit reloads the list from the data model and clears its
			        // change tracking. If saving throws, this step is skipped and the pending
			        // edits stay in the list.
			        MakeExceptionVehicles();
		        }
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }
        
        public void CancelChanges()
        {
            MakeExceptionVehicles();
            OnCancelChangesFinished();
        }

        /// <summary>
        /// Its error list is never filled, so this overload returns true; per-entry checks are done
        /// by the overload that takes an ExceptionVehicle.
        /// </summary>
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();
            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        public bool IsSaveOK(ExceptionVehicle exceptionVehicle)
        {
            List<ValidationError> errors = new List<ValidationError>();
            // A null or empty registration number fails and is reported through OnValidationError
            // before false is returned.
            if (string.IsNullOrEmpty(exceptionVehicle.RegistrationNumber))
                errors.Add(new ValidationError(EntityField.ExceptionVehicle_RegistrationNumber, Resources.MsgNameisempty));
            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        public bool IsUnsavedChanges
        {
            get
            {
                if (_exceptionVehicles != null && _exceptionVehicles.IsListChanged)
                { return true; }
                return false;
            }
        }
    }
}
