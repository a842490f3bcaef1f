/*
 * Builds the list of cameras to export as AVI, one AviFormatOption per camera, and shows it in
 * lstDevices for editing. LoadData must run first: it stores the connection and task item, reads
 * export settings into compressOption and the page flags, and fills the list, and most handlers
 * read the fields it sets. Page-wide choices (export range in the name, digital signature, fast
 * export) live in fields, are pushed into every existing option when changed, and are copied into
 * new options by CreateFormatOption. The codec popup hosts pageAviOption: opening loads the
 * current codec and quality into it, closing writes them back. The page listens to the task item's
 * PropertyChanged so file names are redrawn when the export times change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Export.AVI;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;

namespace Teldalia.Client.Shared.Export
{
    public partial class PageAviFormat : TeldaliaPageBase
	{
        /// <summary>
        /// Set by LoadData; Connection and every property derived from it return through this
        /// field, so they are only usable after LoadData.
        /// </summary>
        private IMCSConnecter branelorConnecter;
        /// <summary>
        /// Supplies StartTime and EndTime for the file names drawn in the list; its PropertyChanged
        /// is subscribed in LoadData and removed on reload and on dispose.
        /// </summary>
        private ExportTaskItem exportTaskItem;
        /// <summary>
        /// Codec and quality, built from the export settings in LoadData, handed to each new option
        /// and updated when the codec popup closes.
        /// </summary>
        private AviCompressOption compressOption;
        /// <summary>
        /// Natural size of pageAviOption, captured before it is docked; used as the popup's base
        /// size.
        /// </summary>
        private Size optionPageSize;
        /// <summary>
        /// Page-level defaults copied into each option made by CreateFormatOption and pushed into
        /// all options when their controls change.
        /// </summary>
        private bool useDigitalSignature;
        private string digitalSignatureKey;
        private bool useFastExport;

        /// <summary>
        /// Backing list of lstDevices; GetOptions returns this same instance, so edits made
        /// afterwards on the page are seen by the caller.
        /// </summary>
        List<AviFormatOption> aviFormatOptions = new List<AviFormatOption>();
        /// <summary>
        /// Not read from settings, so it starts true and keeps its value across later LoadData
        /// calls.
        /// </summary>
        bool attachExportRangeToFileName = true;
        private PageAviOption pageAviOption = new PageAviOption();
        /// <summary>
        /// Maps codec name to its numeric handler; GetCodecName searches it in reverse and LoadData
        /// relies on it holding a "No Compression" entry.
        /// </summary>
        private Dictionary<string, uint> codecList = AviManager.GetCompressCodecList();

		public PageAviFormat()
		{
			InitializeComponent();

            // Read before Dock is set to Fill, because once docked the control's size follows the
            // popup container.
            optionPageSize = pageAviOption.Size;
            popupContainerCodec.Controls.Add(pageAviOption);
            pageAviOption.Dock = DockStyle.Fill;
        }

        protected IMCSConnecter Connection
        {
            get { return branelorConnecter; }
        }
        protected IClientDataService DataService
        {
            get { return Connection.Data; }
        }
        protected User CurrentUser
        {
            get { return Connection.User; }
        }
        protected Common.Data.PermissionManager PermissionManager
        {
            get { return DataService.PermissionManager; }
        }
        protected Common.Data.SystemSettingsManager SystemSettings
        {
            get { return DataService.SystemSettings; }
        }

        /// <summary>
        /// Reads and writes go straight to compressOption, so they need LoadData to have run.
        /// </summary>
        protected uint FccHandler
        {
            get { return compressOption.FccHandler; }
            set { compressOption.FccHandler = value; }
        }

        protected uint Quality
        {
            get { return compressOption.Quality; }
            set { compressOption.Quality = value; }
        }

        public bool HaveExportDevices
        {
            get { return (aviFormatOptions.Count > 0) ? true : false; }
        }

        #region Controls in general

        /// <summary>
        /// Called from Dispose in the designer part before components are disposed; removing the
        /// handler keeps the task item from holding a reference to this page or calling into it
        /// after disposal.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            if (exportTaskItem != null)
            {
                exportTaskItem.PropertyChanged -= new PropertyChangedEventHandler(exportTaskItem_PropertyChanged);
            }
        }
        #endregion Controls in general


        /// <summary>
        /// Linear reverse lookup: returns the first name in enumeration order whose value equals
        /// codec, or an empty string when none matches.
        /// </summary>
        private String GetCodecName(UInt32 codec)
        {
            foreach (String codecName in codecList.Keys)
            {
                if (codecList[codecName] == codec)
                {
                    return codecName;
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Text shown in popupContainerEdit1; for a codec named "X" and quality 75 it gives "X / "
        /// plus the ExportQuality text plus " : 75", with the "No Compression" key replaced by its
        /// localized text.
        /// </summary>
        private String GetAviOptionText()
        {
            String codecName = String.Empty;

            codecName = GetCodecName(FccHandler);
            if (codecName == "No Compression")
            {
                codecName = Client.Shared.Properties.Resources.NoCompression;
            }

            return String.Format("{0} / {1} : {2}",
                                            codecName, Client.Shared.Properties.Resources.ExportQuality, Quality);
        }

        /// <summary>
        /// The lookup editor is one repository item shared by all rows, so it is rebuilt from the
        /// focused row each time focus moves, the editor opens or the value changes.
        /// </summary>
        private void UpdateRepositoryItemForAudio(AviFormatOption formatOption)
        {
            if (formatOption.AudioDevice == null)
            {
                repositoryItemLookUpEdit1.Buttons[2].Enabled = false;
            }
            else
            {
                repositoryItemLookUpEdit1.Buttons[2].Enabled = true;
            }

            // Dropdown items come from the camera's audio connections, each valued by its Device
            // to match the ValueMember "Tag".
            if (formatOption.CameraDevice.Camera.CameraAudioConnections.Count > 0)
            {
                List<GenericListItem> listAudio = new List<GenericListItem>();
                bool isPrimaryAudioFound = false;
                foreach (CameraAudioConnection camAudioCon in formatOption.CameraDevice.Camera.CameraAudioConnections)
                {
                    // Connections without an audio entry are skipped.
                    if (camAudioCon.Audio == null) continue;
                    if (formatOption.AudioDevice != null && formatOption.AudioDevice == camAudioCon.Audio.Device)
                    {
                        isPrimaryAudioFound = true;
                    }

                    listAudio.Add(new GenericListItem(camAudioCon.Audio.Device.DisplayText, camAudioCon.Audio.Device));
                }

                // An audio device chosen through the find dialog may not be linked to this camera;
                // it is put first so the lookup can still show it as the current value.
                if (formatOption.AudioDevice != null && !isPrimaryAudioFound)
                {
                    listAudio.Insert(0, new GenericListItem(formatOption.AudioDevice.DisplayText, formatOption.AudioDevice));
                }

                repositoryItemLookUpEdit1.Buttons[0].Visible = true;
                repositoryItemLookUpEdit1.DataSource = listAudio;
                repositoryItemLookUpEdit1.NullText = String.Empty;
            }
            else
            {
                // With no linked audio there is nothing to drop down, so the list is removed, the
                // dropdown button hidden, and NullText shows the option's AudioName instead.
                repositoryItemLookUpEdit1.DataSource = null;
                repositoryItemLookUpEdit1.Buttons[0].Visible = false;
                repositoryItemLookUpEdit1.NullText = formatOption.AudioName;
            }
        }

        /// <summary>
        /// The prefix is the display text with spaces removed and backslashes turned into
        /// underscores, e.g. "Gate Cam\1" becomes "GateCam_1".
        /// </summary>
        private AviFormatOption CreateFormatOption(Device device)
        {
            return new AviFormatOption() { CompressOption = compressOption, CameraDevice = device,
                PrefixFileName=device.DisplayText.Replace(" ","").Replace(@"\","_"),
                AttachExportRangeToFileName = attachExportRangeToFileName,
                UseDigitalSignature = useDigitalSignature, DigitalSignature = digitalSignatureKey,
                UseFastExport = useFastExport
                };
        }

        public void LoadData(IMCSConnecter connection, ExportTaskItem taskItem, List<Device> devices)
        {
            // True only when every device has StorageServerID above 0; an empty device list leaves
            // it true because the loop never runs.
            bool allDeviceOnBackupStorage = true;
            foreach (Device d in devices)
            {
                if (d.StorageServerID <= 0)
                {
                    allDeviceOnBackupStorage = false;
                    break;
                }
            }
            this.branelorConnecter = connection;
            // Detaches from the previous task item so repeated LoadData calls do not stack
            // handlers.
            if (exportTaskItem != null)
            {
                exportTaskItem.PropertyChanged -= new PropertyChangedEventHandler(exportTaskItem_PropertyChanged);
            }
            exportTaskItem = taskItem;
            exportTaskItem.PropertyChanged += new PropertyChangedEventHandler(exportTaskItem_PropertyChanged);


            var setting = this.SystemSettings.CreateSettingInstance<Client.Shared.HelperClass.Entities.ExportSetting>();

            compressOption = new AviCompressOption(setting);

            useDigitalSignature = setting.UseDigitalSignature;
            digitalSignatureKey = setting.DigitalSignatureKey;
            // Fast export is forced off when any device fails the storage check above, whatever
            // the setting says.
            useFastExport = (allDeviceOnBackupStorage) ? setting.UseFastExport : false;

            {
                // A stored codec missing from codecList falls back to "No Compression"; the
                // indexer throws KeyNotFoundException if that key is absent.
                String codecName = GetCodecName(compressOption.FccHandler);

                if (String.IsNullOrEmpty(codecName))
                {
                    compressOption.FccHandler = codecList["No Compression"];
                }
            }


            // Setting Checked raises CheckedChanged only when the value changes; the export-range
            // handler then sees equal values and returns.
            chkAttachExportRange.Checked = attachExportRangeToFileName;

            // The signature handler clears the text box when unchecked, so the key text is
            // assigned after this line and survives.
            chkDigitalSignature.Checked = useDigitalSignature;
            lblPublicKey.Enabled = useDigitalSignature;
            txtDigitalSignature.Enabled = useDigitalSignature;
            txtDigitalSignature.Text = digitalSignatureKey;

            chkFastExport.Visible = allDeviceOnBackupStorage;
            chkFastExport.Checked = useFastExport;
            
            panelControl2.Visible = allDeviceOnBackupStorage;


            // Rows are rebuilt from the given devices, so audio and prefix edits made earlier on
            // the page are discarded.
            aviFormatOptions.Clear();

            foreach (Device d in devices)
            {
                aviFormatOptions.Add(CreateFormatOption(d));
            }

            // The tree list is initialized before binding so its columns exist when the data
            // source is attached.
            lstDevices.ForceInitialize();
            lstDevices.DataSource = aviFormatOptions;
            lstDevices.RefreshDataSource();

            if (aviFormatOptions.Count > 0)
            {
                butDelCamera.Enabled = true;

            }
            else
            {
                butDelCamera.Enabled = false;

            }
            popupContainerEdit1.Text = GetAviOptionText();
        }

        /// <summary>
        /// Get List of Format Options for Cameras
        /// </summary>
        /// <returns></returns>
        public List<AviFormatOption> GetOptions()
        {
            return aviFormatOptions;
        }

        /// <summary>
        /// Reloads pageAviOption from the current values on every open; the popup widens to the
        /// editor when the editor is wider, e.g. editor width 400 with a 320x200 page gives
        /// 400x200.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            {
                pageAviOption.LoadData(FccHandler, Convert.ToInt32(Quality), useDigitalSignature, digitalSignatureKey);

                if (popupContainerEdit1.Width > optionPageSize.Width)
                {
                    popupContainerCodec.Size = new Size(popupContainerEdit1.Width, optionPageSize.Height);
                }
                else
                {
                    popupContainerCodec.Size = optionPageSize;
                }
            }
        }

        /// <summary>
        /// Closing the popup writes the chosen codec and quality back into compressOption and
        /// returns the new summary text as the editor value.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            FccHandler = pageAviOption.CodecID;
            Quality = Convert.ToUInt32(pageAviOption.Quality);

            e.Value = GetAviOptionText();
        }

        /// <summary>
        /// Only the audio column needs the shared lookup rebuilt before its editor appears.
        /// </summary>
        private void lstDevices_ShowingEditor(object sender, CancelEventArgs e)
        {
            AviFormatOption formatOption = lstDevices.FocusedDataRecord as AviFormatOption;
            if (formatOption == null) return;

            if (lstDevices.FocusedColumn.FieldName == "AudioDevice")
            {
                UpdateRepositoryItemForAudio(formatOption);
            }
        }

        private void lstDevices_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            AviFormatOption formatOption = lstDevices.FocusedDataRecord as AviFormatOption;

            if (formatOption == null) return;

            UpdateRepositoryItemForAudio(formatOption);
        }

        /// <summary>
        /// Buttons are told apart by their Tag: "More" opens a find dialog for audio inputs,
        /// "Clear" removes the audio; any result other than Cancel assigns the selected node as a
        /// Device.
        /// </summary>
        private void repositoryItemLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            AviFormatOption formatOption = lstDevices.FocusedDataRecord as AviFormatOption;
            bool editHasValue = false;
            switch ((String)e.Button.Tag)
            {
                case "More":
                    PopupForm popupForm = new PopupForm();
                    // The find model is created by reflection from the "Client.PresentationModel"
                    // assembly, with the connection as its constructor argument.
                    IPmodFindData pmodFindData = (IPmodFindData)Assembly.Load("Client.PresentationModel")
                        .CreateInstance("Teldalia.Client.PresentationModel.Shared.PmodFindData",
                        true, BindingFlags.Default, null, new object[] { this.Connection }, null, null);
                    PageFindNode pageFindNode = new PageFindNode();

                    pmodFindData.SetViewTypes(new List<FindViewType>() { FindViewType.System });
                    pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType>() { TeldaliaNodeType.AudioIn });
                    List<ITeldaliaTreeNode> deniedNodes = new List<ITeldaliaTreeNode>();
                    // Audio devices the user may not export video from are passed as denied nodes
                    // to the find dialog.
                    foreach (Audio a in this.DataService.GetEntityList<Audio>())
                    {
                        if (CurrentUser.HasDevicePermission(PermissionsEnum.Device_ExportVideo, a.DeviceID) == false)
                        {
                            deniedNodes.Add(a.Device);
                        }
                    }
                    pmodFindData.SetDeniedNodes(deniedNodes);
                    pageFindNode.InitConfigPage(pmodFindData);

                    popupForm.Text = "Find Mic";
                    popupForm.LoadConfigPage(pageFindNode);
                    DialogResult micResult = popupForm.ShowDialog();
                    popupForm.Dispose();
                    if (micResult == DialogResult.Cancel) break;
                    formatOption.AudioDevice = pmodFindData.SelectedNode as Device;
                    editHasValue = true;
                    break;
                case "Clear":
                    formatOption.AudioDevice = null;
                    editHasValue = true;
                    break;
            }
            // Hiding and reshowing the editor makes it reread the changed AudioDevice, and the
            // lookup items are rebuilt for the new value.
            if (editHasValue)
            {
                lstDevices.Refresh();
                lstDevices.HideEditor();
                lstDevices.ShowEditor();
                UpdateRepositoryItemForAudio(formatOption);
            }
        }

        private void repositoryItemLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            AviFormatOption formatOption = lstDevices.FocusedDataRecord as AviFormatOption;

            if (formatOption == null) return;
            // PostEditor commits the chosen value to the record at once, so
            // UpdateRepositoryItemForAudio sees the new AudioDevice.
            lstDevices.PostEditor();

            UpdateRepositoryItemForAudio(formatOption);
        }

        /// <summary>
        /// Replaces cell text: the audio column shows AudioName and the "FileName" column shows the
        /// name built from the task's start and end times; exceptions are logged so drawing carries
        /// on.
        /// </summary>
        private void lstDevices_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            try
            {
                AviFormatOption formatOption = lstDevices.GetDataRecordByNode(e.Node) as AviFormatOption;

                if (formatOption == null) return;

                if (e.Column.FieldName == "AudioDevice")
                {
                    e.CellText = formatOption.AudioName;
                }
                else if (e.Column.FieldName == "FileName")
                {
                    e.CellText = formatOption.GetFileName(exportTaskItem.StartTime, exportTaskItem.EndTime);
                }
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Offers analog and IP cameras from the system and custom-group views, denying cameras
        /// without export permission, then adds the chosen device unless it is already listed.
        /// </summary>
        private void butAddCamera_Click(object sender, EventArgs e)
        {
            PopupForm popupForm = new PopupForm();
            IPmodFindData pmodFindData = (IPmodFindData)Assembly.Load("Client.PresentationModel")
                .CreateInstance("Teldalia.Client.PresentationModel.Shared.PmodFindData",
                true, BindingFlags.Default, null, new object[] { branelorConnecter }, null, null);
            PageFindNode pageFindNode = new PageFindNode();

            pmodFindData.SetViewTypes(new List<FindViewType>() { FindViewType.System, FindViewType.CustomGroup });
            pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType>() { TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.IPCamera });
            List<ITeldaliaTreeNode> deniedNodes = new List<ITeldaliaTreeNode>();
            foreach (Camera c in this.DataService.GetEntityList<Camera>())
            {
                if (CurrentUser.HasDevicePermission(PermissionsEnum.Device_ExportVideo, c.DeviceID) == false)
                {
                    deniedNodes.Add(c.Device);
                }
            }
            pmodFindData.SetDeniedNodes(deniedNodes);
            pageFindNode.InitConfigPage(pmodFindData);

            popupForm.Text = Client.Shared.Properties.Resources.FindCamera;
            popupForm.LoadConfigPage(pageFindNode);
            DialogResult findResult = popupForm.ShowDialog();
            popupForm.Dispose();
            if (findResult == DialogResult.Cancel) return;
            Device chosenDevice = pmodFindData.SelectedNode as Device;
            if (chosenDevice == null) return;

            #region Check if the device is already in the list
            // Duplicates are found by comparing CameraDevice with == against the chosen device; a
            // match shows an error and adds nothing.
            foreach (AviFormatOption formatOption in aviFormatOptions)
            {
                if (formatOption.CameraDevice == chosenDevice)
                {
                    CustomMessageBox.Show(String.Format(Client.Shared.Properties.Resources.ExportAddDeviceError + " '{0}'.",
                        chosenDevice.DisplayText), Client.Shared.Properties.Resources.ErrorTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion Check if the device is already in the list

            aviFormatOptions.Add(CreateFormatOption(chosenDevice));
            lstDevices.RefreshDataSource();
            butDelCamera.Enabled = true;
        }

        /// <summary>
        /// Removes the focused row and disables the button once the list is empty.
        /// </summary>
        private void butDelCamera_Click(object sender, EventArgs e)
        {
            AviFormatOption focusedFormatOption = lstDevices.FocusedDataRecord as AviFormatOption;
            if (focusedFormatOption == null) return;
            aviFormatOptions.Remove(focusedFormatOption);
            lstDevices.RefreshDataSource();
            if (aviFormatOptions.Count <= 0)
            {
                butDelCamera.Enabled = false;
            }
        }

        private void chkAttachExportRange_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early when the flag already matches, as it does when LoadData sets the box
            // to the current value.
            if (attachExportRangeToFileName == chkAttachExportRange.Checked) return;
            attachExportRangeToFileName = chkAttachExportRange.Checked;
            foreach (AviFormatOption formatOption in aviFormatOptions)
            {
                formatOption.AttachExportRangeToFileName = attachExportRangeToFileName;
            }
            lstDevices.Refresh();
        }

        /// <summary>
        /// Enum.Parse throws ArgumentException for a property name that is not an
        /// ExportTaskItemProperty member; time changes redraw the list only when the range is part
        /// of the names.
        /// </summary>
        private void exportTaskItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ExportTaskItemProperty property = (ExportTaskItemProperty)Enum.Parse(typeof(ExportTaskItemProperty), e.PropertyName);
            switch (property)
            {
                case ExportTaskItemProperty.StartTime:
                case ExportTaskItemProperty.EndTime:
                    if (attachExportRangeToFileName)
                    {
                        lstDevices.Refresh();
                    }
                    break;
            }
        }


        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            AviFormatOption option = lstDevices.FocusedDataRecord as AviFormatOption;

            if (option == null) return;
            // Resets the prefix from DeviceName with spaces removed, unlike CreateFormatOption,
            // which uses DisplayText and also replaces backslashes.
            option.PrefixFileName = option.CameraDevice.DeviceName.Replace(" ", "");

            lstDevices.Refresh();
            lstDevices.HideEditor();
            lstDevices.ShowEditor();

        }

        /// <summary>
        /// A row is valid only when its prefix is non-empty; rows without an AviFormatOption always
        /// pass.
        /// </summary>
        private void lstDevices_ValidateNode(object sender, DevExpress.XtraTreeList.ValidateNodeEventArgs e)
        {
            AviFormatOption option = lstDevices.GetDataRecordByNode(e.Node) as AviFormatOption;
            if (option == null)
            {
                e.Valid = true;
                return;
            }
            lstDevices.ClearColumnErrors();
            if (String.IsNullOrEmpty(option.PrefixFileName))
            {
                lstDevices.SetColumnError(lstDevices.Columns["PrefixFileName"], "Please add file name");
            }
            e.Valid = !lstDevices.HasColumnErrors;
        }

        private void lstDevices_InvalidNodeException(object sender, DevExpress.XtraTreeList.InvalidNodeExceptionEventArgs e)
        {
            // NoAction keeps the tree list from showing its default message when a row fails
            // validation.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// Unchecking clears the key text, but digitalSignatureKey and the options only change when
        /// txtDigitalSignature_Validated runs.
        /// </summary>
        private void chkDigitalSignature_CheckedChanged(object sender, EventArgs e)
        {
            useDigitalSignature = chkDigitalSignature.Checked;
            lblPublicKey.Enabled = useDigitalSignature;
            txtDigitalSignature.Enabled = useDigitalSignature;
            if (!chkDigitalSignature.Checked)
            {
                txtDigitalSignature.Text = String.Empty;
            }

            foreach (AviFormatOption option in aviFormatOptions)
            {
                option.UseDigitalSignature = useDigitalSignature;
            }
        }

        /// <summary>
        /// Runs when the box passes validation on losing focus, not on each keystroke, and copies
        /// the key into every option.
        /// </summary>
        private void txtDigitalSignature_Validated(object sender, EventArgs e)
        {
            digitalSignatureKey = txtDigitalSignature.Text;

            foreach (AviFormatOption option in aviFormatOptions)
            {
                option.DigitalSignature = digitalSignatureKey;
            }
        }

        private void chkFastExport_CheckedChanged(object sender, EventArgs e)
        {
            useFastExport = chkFastExport.Checked;
            foreach (AviFormatOption option in aviFormatOptions)
            {
                option.UseFastExport = useFastExport;
            }

            // While fast export is on, the codec and quality editor is disabled.
            popupContainerEdit1.Enabled = !useFastExport;
        }
	}
}
