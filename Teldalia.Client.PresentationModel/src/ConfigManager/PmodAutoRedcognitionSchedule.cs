/*
 * Holds the camera edited on a device's automatic recognition schedule page. Load takes a Device,
 * clears isAddingNew and selects that device's Camera. The SelectedCamera setter keeps the
 * instance passed in for comparison and exposes what Clone returns. CancelChanges calls Reset on
 * the exposed camera, and SaveChanges raises SaveChangesFinished. IsUnsavedChanges is true only
 * when a camera is selected and isAddingNew is set.
 */
#region

using System;
using System.Collections.Generic;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodAutoRedcognitionSchedule : PmodPageBase, IEditableItem
    {
        #region Private and Protected Member Variables

        private Camera _selectedCamera = null;
        /// <summary>
        /// The instance last assigned to SelectedCamera, used only for the equality check in the
        /// setter.
        /// </summary>
        private Camera _sourceCamera = null;

        #endregion Private and Protected Member Variables

        #region Public Methods

        public PmodAutoRedcognitionSchedule(PmodConfigManager model) : base(model)
        {
        }

        public BRANELORConnection Connection
        {
            // Passes ConfigManager.Connection through.
            get { return ConfigManager.Connection; }
        }

        public VideoManager VideoManager
        {
            get
            {
                return ConfigManager.VideoManager;
            }
        }

        public Camera SelectedCamera
        {
            get
            {
                return _selectedCamera;
            }
            set
            {
                // The check compares against the source rather than the clone, so assigning the
                // same camera again keeps the current clone and its edits and raises no event.
                if (_sourceCamera == value)
                {
                    return;
                }
                // The property keeps what Clone returns, while the event receives the value passed
                // in. Setting null clears the selection.
                _sourceCamera = value;
                _selectedCamera = value == null ? null : value.Clone();
                OnSelectedObjectChanged(value);
            }
        }
        #endregion Public Methods

        #region Protceted

        protected override void InitPmod()
        {
        }
        public override void Dispose()
        {
        }

        #endregion Protected

        #region Event Handlers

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

        public event EventHandler UpdateEvent;

        protected void OnUpdateEvent()
        {
            if (UpdateEvent == null)
            {
                return;
            }
            UpdateEvent(this, EventArgs.Empty);
        }
        #endregion

        public void Load(object objEntity)
        {
            if (objEntity == null)
            {
                throw new Exception("Not selected entity");
            }

            // Clearing isAddingNew here makes IsUnsavedChanges false right after a load.
            isAddingNew = false;
            SelectedCamera = (objEntity as Device).Camera;
        }

        public void SaveChanges()
        {
            try
            {
                using (var oTransaction = new TransactionTask(DataModel))
                {

                }
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // With no camera selected this returns without raising CancelChangesFinished.
            if (SelectedCamera == null)
            {
                return;
            }
            try
            {
                // If Reset throws, the error is logged and CancelChangesFinished is still raised.
                SelectedCamera.Reset();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            var oValidationError = new List<ValidationError>();

            if (oValidationError.Count > 0)
            {
                //if there are validation errors, the function will stop here

                OnValidationError(oValidationError);
                return false;
            }

            return true;
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // Both conditions must hold; edits to a loaded camera alone do not count as
                // unsaved here.
                if (SelectedCamera != null && isAddingNew)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
