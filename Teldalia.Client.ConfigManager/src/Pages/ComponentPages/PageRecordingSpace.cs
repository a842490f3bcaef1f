using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The Recording Space tab of PageRecordingArchive: whether the storage server records to the
    /// focused volume, the share of the volume it may fill (10-100 %) and the recording quotas on
    /// it, edited on PmodRecordingSpace and saved with Apply.
    /// </summary>
    public class PageRecordingSpace : ConfigPageBase
    {
        private readonly CheckBox chkUseRecordingStorage = new CheckBox { Text = "Record to this volume", AutoSize = true };
        private readonly NumericUpDown spinRecordingStorageSize = new NumericUpDown();
        private readonly DataGridView gridRecordingSpaces = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false };
        private readonly PageButtons pageButtons1 = new PageButtons();
        private PmodRecordingSpace pmodRecordingSpace;
        private bool loading;

        public PageRecordingSpace()
        {
            gridRecordingSpaces.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Description", HeaderText = "Description" });
            gridRecordingSpaces.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "RecordingQuota", HeaderText = "Quota (%)" });
            gridRecordingSpaces.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "RealSizeText", HeaderText = "Size" });

            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { chkUseRecordingStorage, new Label { Text = "Share of the volume (%)", AutoSize = true }, spinRecordingStorageSize });
            pageButtons1.Dock = DockStyle.Bottom;
            pageButtons1.PageButtonsType = PageButtonsType.CancelApply;
            pageButtons1.ButtonClick += pageButtons1_ButtonClick;
            Controls.Add(gridRecordingSpaces);
            Controls.Add(top);
            Controls.Add(pageButtons1);

            chkUseRecordingStorage.CheckedChanged += delegate { if (!loading) PresentationModel.EnableRecordingStorage(chkUseRecordingStorage.Checked); };
            spinRecordingStorageSize.ValueChanged += delegate { if (!loading) PresentationModel.RecordingStorageSize = (int)spinRecordingStorageSize.Value; };
        }

        protected PmodRecordingSpace PresentationModel
        {
            get { return pmodRecordingSpace; }
        }

        /// <summary>
        /// Loads the volume of the storage server; the model is made on the first load.
        /// </summary>
        public void LoadData(PmodRecordingArchive model, string path, VolumeInformation volumeInfo, Server server)
        {
            if (pmodRecordingSpace == null)
            {
                pmodRecordingSpace = new PmodRecordingSpace(model);
                pmodRecordingSpace.PropertyChanged += PresentationModel_PropertyChanged;
                pmodRecordingSpace.EditableDataChanged += delegate { ChangeButtonStatus(true); };
                pmodRecordingSpace.SaveChangesFinished += delegate { UpdateControls(); ChangeButtonStatus(false); };
                pmodRecordingSpace.CancelChangesFinished += delegate { UpdateControls(); ChangeButtonStatus(false); };
                pmodRecordingSpace.MessageRaised += delegate(object sender, MessageRaisedEventArgs e) { e.Messages[0].ShowMessageBox((IWin32Window)this); };
                pmodRecordingSpace.ValidationError += delegate(List<ValidationError> errors) { CustomMessageBox.Show(errors[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); };
            }

            pmodRecordingSpace.LoadData(path, volumeInfo, server);
            UpdateControls();
            ChangeButtonStatus(false);
        }

        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateControls();
            ChangeButtonStatus(PresentationModel.IsUnsavedChanges);
        }

        private void UpdateControls()
        {
            loading = true;
            try
            {
                chkUseRecordingStorage.Checked = PresentationModel.UseRecordingStorage;
                chkUseRecordingStorage.Enabled = PresentationModel.UseRecordingStorage || PresentationModel.CanAllocateRecordingStorage;
                spinRecordingStorageSize.Minimum = PresentationModel.MinimumRecordingStorage;
                spinRecordingStorageSize.Maximum = PresentationModel.MaximumRecordingStorage;
                spinRecordingStorageSize.Value = PresentationModel.RecordingStorageSize;
                spinRecordingStorageSize.Enabled = PresentationModel.UseRecordingStorage;
                gridRecordingSpaces.DataSource = null;
                gridRecordingSpaces.DataSource = PresentationModel.CustomRecordingSpaces;
            }
            finally
            {
                loading = false;
            }
        }

        private void ChangeButtonStatus(bool enable)
        {
            pageButtons1.EnableButton(PageButton.Apply, enable);
            pageButtons1.EnableButton(PageButton.Cancel, enable);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;
                    PresentationModel.SaveChanges();
                    break;
                case PageButton.Cancel:
                    PresentationModel.CancelChanges();
                    break;
            }
        }
    }
}
