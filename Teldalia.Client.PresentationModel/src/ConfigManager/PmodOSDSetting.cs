/*
 * Edits the OSD display settings held in the user settings store rather than in a database entity.
 * LoadData builds an instance from the default settings and passes it to Load, which makes it the
 * selected entity and moves the PropertyChanged subscription onto it. Every property change of the
 * selected setting is re-raised as this model's own PropertyChanged. SaveChanges writes the object
 * back to the default settings and clears its change flags. CancelChanges discards pending changes
 * and reloads the stored defaults into the same object. IsSaveOK always returns true.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.HelperClass.Entities;

using DevExpress.XtraGrid.Columns;

using Teldalia.Client.PresentationModel.Properties;
using System.Windows.Forms;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.EventHandlers;
using DevExpress.XtraGrid.Views.Layout;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// OSD setting manager class
    /// </summary>
    public class PmodOSDSetting : PmodPageBase, IEditableItem
    {
        #region PmodOSDSetting

        /// <summary>
        /// ChangedFpsType uses this value to decide which show flag to set.
        /// </summary>
        public enum FPSType
        {
            FPS, BPS
        }

        public enum TimeDisplayType
        {
            Local, Device, Storage
        }

        #endregion

        #region event
        public event EventHandler SaveChangesFinished = delegate { };
        public event EventHandler CancelChangesFinished = delegate { };

        #endregion

        #region constructor

        public PmodOSDSetting(PmodConfigManager model)
            : base(model)
        {
        }
        #endregion
        #region Properties

        public UserSettingsManager UserSettings
        {
            get { return DataModel.UserSettings; }
        }

        public Teldalia.Client.Shared.HelperClass.Entities.OSDSetting SelectedOSDSetting
        {
            get { return (Teldalia.Client.Shared.HelperClass.Entities.OSDSetting)SelectedEntity; }
            set { SelectedEntity = value; }
        }
        #endregion

        #region private Methods

        #region EventHandlers
        private void OnSaveChangesFinished()
        {
            SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// initial the Pmod
        /// </summary>
        protected override void InitPmod()
        {
        }

        #endregion
        #region Public Methods

        #region IEditable 
        public void LoadData()
        {
            // The setting object comes from the user settings, not from the data model lists.
            Load(UserSettings.CreateDefaultSettingInstance<Teldalia.Client.Shared.HelperClass.Entities.OSDSetting>());
        }

        /// <summary>
        /// Load object
        /// </summary>
        /// <param name="objEntity"></param>
        public void Load(object objEntity)
        {
            // The as cast gives null for anything but an OSDSetting, and subscribing on the last
            // line of Load then throws.
            Teldalia.Client.Shared.HelperClass.Entities.OSDSetting osdSetting = objEntity as Teldalia.Client.Shared.HelperClass.Entities.OSDSetting;

            isAddingNew = false;

            // Detaching from the old instance first keeps its later changes from still being
            // forwarded after the selection moves.
            if (this.SelectedOSDSetting != null)
                this.SelectedOSDSetting.PropertyChanged -= new PropertyChangedEventHandler(SelectedOSDSetting_PropertyChanged);

            this.SelectedOSDSetting = osdSetting;
            this.SelectedOSDSetting.PropertyChanged += new PropertyChangedEventHandler(SelectedOSDSetting_PropertyChanged);
        }

        /// <summary>
        /// Save changes
        /// </summary>
        public void SaveChanges()
        {
            this.UserSettings.SaveObjectToDefaultSettings(SelectedOSDSetting, true);
            // Clearing the flags after the write makes IsUnsavedChanges read false until the next
            // edit.
            SelectedOSDSetting.ResetChangeFlags();

            OnSaveChangesFinished();
        }

        /// <summary>
        /// cancel changes
        /// </summary>
        public void CancelChanges()
        {
            // Pending changes in the settings manager are dropped, then the saved defaults are
            // copied into the existing object, so its subscription and any views bound to it stay
            // in place.
            this.UserSettings.CancelChanges();
            this.UserSettings.LoadDefaultSettingsToObject(this.SelectedOSDSetting);

            OnCancelChangesFinished();
        }

        /// <summary>
        /// save ok when all properties of selected instance are valid, or not, raise validation error
        /// </summary>
        /// <returns></returns>
        public bool IsSaveOK()
        {
            // No property is validated, so saving is never blocked.
            return true;
        }

		/// <summary>
		/// check selected instance has change
		/// </summary>
		public bool IsUnsavedChanges
		{
			get
			{
				// With no setting selected, there are no unsaved changes.
				if (this.SelectedOSDSetting != null)
					if (SelectedOSDSetting.HasChanged())
					return true;

				return false;
			}
		}

        /// <summary>
        /// Dispose Pmod object
        /// </summary>
        public override void Dispose()
        {            
        }

        /// <summary>
        /// check the check FPS or check BPS checkbox
        /// </summary>
        /// <param name="type"></param>
        /// <param name="check"></param>
        public void ChangedFpsType(FPSType type, bool check)
        {
            // Only FPS and BPS are handled; any other value leaves both flags unchanged.
            switch (type)
            {
                case FPSType.FPS:
                    SelectedOSDSetting.ShowFPSOption = check;
                    break;
                case FPSType.BPS:
                    SelectedOSDSetting.ShowBPSOption = check;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #endregion

        #region EventHandlers

        void SelectedOSDSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name is passed through unchanged, so listeners on this model can tell which
            // setting property changed.
            OnPropertyChanged(e.PropertyName);
        }
        #endregion
    }
}
