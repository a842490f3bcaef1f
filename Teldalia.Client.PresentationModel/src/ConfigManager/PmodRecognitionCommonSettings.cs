using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// The recognition common settings that PageRecognitionCommonSettings edits (a
    /// RecognitionCommonSetting loaded from and saved to the system settings, as PmodSMTP does
    /// with SmtpInfo), with the alarm sound files the page adds (already uploaded) and removes
    /// (deleted on save).
    /// </summary>
    public class PmodRecognitionCommonSettings : PmodPageBase
    {
        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;

        private readonly List<SharedFile> addSoundFiles = new List<SharedFile>();
        private readonly List<SharedFile> removeSoundFiles = new List<SharedFile>();
        private bool isChanged;

        public PmodRecognitionCommonSettings(PmodConfigManager model)
            : base(model)
        {
        }

        public RecognitionCommonSetting SelectedRecognitionCommonSetting
        {
            get { return SelectedEntity as RecognitionCommonSetting; }
        }

        public List<SharedFile> AddSoundFiles
        {
            get { return addSoundFiles; }
        }

        public List<SharedFile> RemoveSoundFiles
        {
            get { return removeSoundFiles; }
        }

        public bool IsUnsavedChanges
        {
            get { return isChanged || addSoundFiles.Count > 0 || removeSoundFiles.Count > 0; }
        }

        private SystemSettingsManager SystemSettings
        {
            get { return DataModel.SystemSettings; }
        }

        protected override void InitPmod()
        {
        }

        public void LoadData()
        {
            if (SelectedRecognitionCommonSetting != null)
                SelectedRecognitionCommonSetting.PropertyChanged -= Setting_PropertyChanged;
            RecognitionCommonSetting setting = SystemSettings.CreateSettingInstance<RecognitionCommonSetting>();
            setting.PropertyChanged += Setting_PropertyChanged;
            isChanged = false;
            SelectedEntity = setting;
        }

        public bool IsSaveOK()
        {
            return true;
        }

        public void SaveChanges()
        {
            try
            {
                SystemSettings.SaveObjectToSettings(SelectedRecognitionCommonSetting);
                if (removeSoundFiles.Count > 0)
                {
                    using (TransactionTask task = new TransactionTask(DataModel))
                    {
                        foreach (SharedFile soundFile in removeSoundFiles)
                            if (soundFile.SharedFileID > 0)
                                task.DeleteEntity<SharedFile>(soundFile.SharedFileID);
                        task.Commit();
                    }
                }
                addSoundFiles.Clear();
                removeSoundFiles.Clear();
                isChanged = false;
                if (SaveChangesFinished != null)
                    SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        /// <summary>
        /// Drops the edits: the settings are read again, the sound files uploaded since the last
        /// save are deleted and the ones marked for removal stay.
        /// </summary>
        public void CancelChanges()
        {
            try
            {
                if (addSoundFiles.Count > 0)
                {
                    using (TransactionTask task = new TransactionTask(DataModel))
                    {
                        foreach (SharedFile soundFile in addSoundFiles)
                            if (soundFile.SharedFileID > 0)
                                task.DeleteEntity<SharedFile>(soundFile.SharedFileID);
                        task.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            addSoundFiles.Clear();
            removeSoundFiles.Clear();
            SystemSettings.CancelChanges();
            LoadData();
            if (CancelChangesFinished != null)
                CancelChangesFinished(this, EventArgs.Empty);
        }

        public override void Dispose()
        {
            if (SelectedRecognitionCommonSetting != null)
                SelectedRecognitionCommonSetting.PropertyChanged -= Setting_PropertyChanged;
        }

        private void Setting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            isChanged = true;
            OnEditableDataChanged();
        }
    }
}
