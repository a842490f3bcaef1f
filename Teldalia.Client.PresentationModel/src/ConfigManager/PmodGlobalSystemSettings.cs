/*
 * Exposes two global settings, whether a tour restarts automatically and after what time, as typed
 * properties backed by string values in the data model's SystemSettingsManager. InitPmod parses
 * the stored strings into the fields, and the setters change only the fields. SaveChanges writes
 * the fields back as strings and reparses them, and CancelChanges reparses to discard edits. The
 * add-new path reuses Load and the same save and cancel steps.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodGlobalSystemSettings : PmodPageBase,
        IEditableNewItem,
        IEditableItem
    {
        private bool isRestartTour = false;
        /// <summary>
        /// 60 is the default used when no time value is stored; this class does not fix its unit.
        /// </summary>
        private int restartTourTime = 60;

        public PmodGlobalSystemSettings(PmodConfigManager model)
            : base(model) { }

        public SystemSettingsManager SystemSettings
        {
            get { return DataModel.SystemSettings; }
        }

        public bool IsRestartTour {
            get { return isRestartTour; }
            set
            {
                isRestartTour = value;
                this.OnEditableDataChanged();
            }
        }

        public int RestartTourTime
        {
            get { return restartTourTime; }
            // Every assignment reports a change, even when the new value equals the old one.
            set
            {
                restartTourTime = value;
                this.OnEditableDataChanged();
            }
        }
        
        protected override void InitPmod()
        {
            try
            {
                string isRestartValue = SystemSettings.GetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTour);
                string restartTimeValue = SystemSettings.GetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTourTime);
                // An empty stored value means the default. Other text goes through Convert, which
                // throws on text it cannot parse, and the catch then leaves the later field at its
                // previous value: a bad restart flag leaves restartTourTime unchanged.
                if (isRestartValue == string.Empty)
                {
                    isRestartTour = false;
                }
                else
                {
                    isRestartTour = Convert.ToBoolean(isRestartValue);
                }
                if (restartTimeValue == string.Empty)
                {
                    restartTourTime = 60;
                }
                else
                {
                    restartTourTime = Convert.ToInt32(restartTimeValue);
                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }
        }

        public override void Dispose()
        {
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

        #region IEditableNewItem Members
        /// <summary>
        /// Sets the adding flag before Load so that EndNew and CancelNew will act, and returns the
        /// base class's selectedEntity as it stands after Load.
        /// </summary>
        public object AddNew(object objParam)
        {
            isAddingNew = true;
            Load(objParam);
            return selectedEntity;
        }

        // For NEW data.
        public void EndNew()
        {
            if (!IsAddingNew) return;

            SaveChanges();
        }
        public void CancelNew()
        {
            if (!IsAddingNew) return;
            CancelChanges();
        }

        // For NEW data.
        public bool IsSaveOK()
        {
            return true;
        }

        #endregion

        #region IEditableItem Members

        /// <summary>
        /// Always true, so the page treats this item as having unsaved changes whatever its state.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                return true;
            }
        }

        public void Load(object objEntity)
        {
            // A null argument or one that is not a TeldaliaNodeType is ignored without error.
            if (objEntity == null || !(objEntity is TeldaliaNodeType))
                return;

            OnSelectedObjectChanged(objEntity);
        }

        public void SaveChanges()
        {
            // bool.ToString writes "True" or "False", which Convert.ToBoolean in InitPmod reads
            // back.
            SystemSettings.SetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTour, isRestartTour.ToString());
            SystemSettings.SetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTourTime, restartTourTime.ToString());

            // Reparsing right after writing refreshes the fields from the stored strings before
            // SaveChangesFinished is raised.
            InitPmod();
            OnSaveChangesFinished();
        }

        public void CancelChanges()
        {
            InitPmod();
            OnCancelChangesFinished();
        }

        #endregion
    }
}
