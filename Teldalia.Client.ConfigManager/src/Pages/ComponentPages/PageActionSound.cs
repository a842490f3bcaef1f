/*
 * Lets the user choose a WAV shared file for an action item, or add a new one from disk. LoadData
 * must run before any other method, because it stores the config manager and action item and binds
 * the lookup to a WAV-only view of the data model's shared files. Picking an entry in the lookup
 * writes that file back onto the action item. The lookup's glyph button opens a file dialog,
 * checks the file's size and name, passes a new SharedFile to DataModel.UploadSharedFileAsync,
 * then adds it to the list and selects it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageActionSound : ConfigPageBase, IConfigActionPage
    {
		#region fields
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// The lookup's data source and the list searched for duplicate names; set only by
        /// LoadData.
        /// </summary>
        private SortedBindingList<SharedFile> soundFiles;
        private ActionType selectedActionType;
        private ActionItem selectedActionItem;
        #endregion

        #region constructor
        public PageActionSound()
        {
            InitializeComponent();
        }
		#endregion

        #region properties
        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
            set { pmodConfigManager = value; }
        }

        protected DataModel DataModel
        {
            get { return ConfigManager.DataModel; }
        }

        protected SortedBindingList<SharedFile> SharedFiles
        {
            get { return DataModel.SharedFiles; }
        }

        #endregion

        #region public methods
        public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
        {
            ConfigManager = model;

            selectedActionType = actionType;
            selectedActionItem = actionItem as ActionItem;

            soundFiles = SharedFiles.Filter(EntityField.SharedFile_FileType, FileType.WAV);
            // The list is bound, so files added later in the button handler appear in the
            // dropdown.
            lookUpSoundFiles.Properties.DataSource = soundFiles;
            if (selectedActionItem.SharedFile != null)
            {
                // Setting EditValue raises EditValueChanged, which writes the same file back onto
                // the item.
                lookUpSoundFiles.EditValue = selectedActionItem.SharedFile;
            }
        }
        #endregion

        #region private methods
        private void BeforeDisposeComponents(bool disposing)
        {
        }

        private void lookUpSoundFiles_EditValueChanged(object sender, EventArgs e)
        {
            // While ControlDisposing is set, the selection is not copied onto the item.
            if (ControlDisposing)
            {
                return;
            }
            SharedFile file = lookUpSoundFiles.EditValue as SharedFile;
            // A cleared selection or a value that is not a SharedFile leaves the item's current
            // file as it is.
            if (file == null)
            {
                return;
            }
            selectedActionItem.SharedFileID = file.ID;
            selectedActionItem.SharedFile = file;
        }

        private void lookUpSoundFiles_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Buttons of any other kind are ignored here.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
            {
                return;
            }
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The file is opened read-only with ReadWrite sharing just to read its length, so a
            // file another process has open for writing can still be measured.
            FileStream fs = System.IO.File.Open(openFileDialog1.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            long fileSize = fs.Length;
            fs.Close();
            if (fileSize > Global.GetMaxSharedFileSize(FileType.WAV))
            {
                CustomMessageBox.Show(Resources.MaxWaveSizeWarning, Resources.AddSoundFile, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            String selectedFileName = openFileDialog1.SafeFileName;
            // Names are compared case-insensitively against SafeFileName, which has no path, so
            // "Ring.WAV" matches "ring.wav". Yes goes on to add a second entry with that name, and
            // No cancels the add.
            foreach (SharedFile file in soundFiles)
            {
                if (String.Equals(file.FileName, selectedFileName, StringComparison.OrdinalIgnoreCase))
                {
                    if (CustomMessageBox.Show(Resources.ExistSoundFileMessage, Resources.AddSoundFile, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == CustomDialogResult.Yes)
                    {
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            SharedFile soundFile = SharedFile.Create(SharedTypeEnum.EventAction, openFileDialog1.FileName);
            DataModel.UploadSharedFileAsync(soundFile);
            soundFiles.Add(soundFile);
            // Selecting the new file raises EditValueChanged, which assigns it to the action item.
            lookUpSoundFiles.EditValue = soundFile;
        }

        private void fileUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void fileUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion
    }
}
