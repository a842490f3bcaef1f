/*
 * Binds the user alarm settings to the check boxes, radio group, spin edit and auto-close lookup
 * through bindingSourceUserSetting, and reports each edit to the OptionManager through
 * ChangedData. LoadData must run before any handler that reaches Manager, because Manager stays
 * null until then. LoadData fills the auto-close list, subscribes to CancelChangesFinished,
 * rebinds to the live settings and replaces zero values with defaults. Handlers enable or disable
 * dependent controls: the auto-close row, the wave path editor and the filter popup. The popup
 * filter control is built only once, the first time the filter option is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.Shared.Controls.AlarmManager.FilterControl;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Forms;

using ClientDataModel = Teldalia.Common.Data.TeldaliaDataStore;
using ClientResource = Teldalia.Client.RemoteClient.Properties.Resources;
using Teldalia.Common.Data;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    /// <summary>
    /// Page alarm Options
    /// </summary>
    public partial class PageAlarmOption : TeldaliaPageBase
    {
        /// <summary>
        /// Set by LoadData; ChangedData and several handlers dereference it.
        /// </summary>
        private OptionManager Manager = null;
        /// <summary>
        /// Only ever set to true in this class; clearing it is left to callers through
        /// IsChangedPermittedDevice.
        /// </summary>
        private bool isChangedPermittedDevice = false;
        /// <summary>
        /// Guards against adding a second filter control to panelAlarmFilter when the filter option
        /// is checked again.
        /// </summary>
        private bool isFilterControlAdded = false;
        /// <summary>
        /// Class constructor
        /// </summary>
        public PageAlarmOption()
        {
            InitializeComponent();
        }
        private void InitializeControl(UserSettingsManager userSetting)
        {
            List<GenericListItem> items = new List<GenericListItem>();
            // Offers 3 through 30 seconds, 28 entries in all; each item pairs the number's text
            // with the number itself, for example "5" and 5.
            for (int i = 3; i < 31; i++)
            {
                items.Add(new GenericListItem((i).ToString(), i));
            }
            m_comboAutoClose.Properties.DataSource = items;
            // The handler is detached so that showing the saved value neither writes it back nor
            // calls ChangedData; on the first call from LoadData, Manager is still null.
            m_comboAutoClose.EditValueChanged -= new EventHandler(m_comboAutoClose_EditValueChanged);
            m_comboAutoClose.EditValue = userSetting.AutoCloseSecondOption;
            m_comboAutoClose.EditValueChanged += new EventHandler(m_comboAutoClose_EditValueChanged);
        }
        private void ChangedData()
        {
            // change
            Manager.OnListChanged(this);

        }
        /// <summary>
        /// Dispose calls this before freeing components, so the manager's event no longer points at
        /// this page.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (Manager != null)
            {
                Manager.CancelChangesFinished -= Manager_CancelChangesFinished;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the selected scheme is permitted alarms
        /// </summary>
        public int IsPermittedDevice
        {
            get
            {
                // Returns the index of the chosen radio item, 0 or 1 for the two items built by
                // the designer.
                return m_radioGroupChooseAlarm.SelectedIndex;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selected scheme is changed or not
        /// </summary>
        public bool IsChangedPermittedDevice
        {
            get
            {
                return isChangedPermittedDevice;
            }
            set
            {
                isChangedPermittedDevice = value;
            }
        }

        /// <summary>
        /// Get wave play checked or not
        /// </summary>
        public bool IsPlayWaveCheck
        {
            get
            {
                return m_checkWave.Checked;
            }
        }

        /// <summary>
        /// Gets  play wave path
        /// </summary>
        public string WavePath
        {
            get
            {
                return btnEditWave.Text;
            }
        }
        /// <summary>
        /// loads data to the class
        /// </summary>
        /// <param name="optionManager">option manager</param>
        public void LoadData(OptionManager optionManager)
        {
            // Runs before Manager is assigned, which is safe only because InitializeControl
            // detaches the lookup handler while it sets the value.
            InitializeControl(optionManager.DataModel.UserSettings);

            // Manager is set before the data source changes, so any CheckedChanged raised while
            // the new values are pushed into the boxes finds it.
            this.Manager = optionManager;
            Manager.CancelChangesFinished += new EventHandler(Manager_CancelChangesFinished);
            this.bindingSourceUserSetting.DataSource = optionManager.DataModel.UserSettings;
            tableLayoutAutoCloseMessage.Enabled = m_checkPopupTaskBar.Checked;
            // Zero is treated as unset: it becomes 5, and the lookup is refilled so it shows 5,
            // which lies inside the 3 to 30 list.
            if (optionManager.DataModel.UserSettings.AutoCloseSecondOption == 0)
            {
                optionManager.DataModel.UserSettings.AutoCloseSecondOption = 5;
                InitializeControl(optionManager.DataModel.UserSettings);
            }
            // Zero becomes 70, which is inside the spin edit's range of 1 to 100.
            if (optionManager.DataModel.UserSettings.CpuThreshold == 0)
            {
                optionManager.DataModel.UserSettings.CpuThreshold = 70;
            }
            // The path is shown only when wave playback is on and a positive file ID is stored; if
            // no SharedFile is found, the editor keeps its current text.
            if (this.Manager.DataModel.UserSettings.PlayWaveOption && this.Manager.DataModel.UserSettings.PlayWaveSharedFileID > 0)
            {
                SharedFile sharedFile = this.Manager.DataModel.FindEntityByID<SharedFile>(this.Manager.DataModel.UserSettings.PlayWaveSharedFileID);
                if (sharedFile != null)
                {
                    this.btnEditWave.Text = sharedFile.LocalPath;
                }
            }
            this.btnEditWave.Enabled = m_checkWave.Checked;
        }

        /// <summary>
        /// update all permitted device radio button state
        /// </summary>
        /// <param name="index">permitted flag</param>
        public void UpdateAllPermittedDeviceOption(int index)
        {
            // Detaching the handler keeps a programmatic selection from setting
            // IsChangedPermittedDevice or calling ChangedData.
            m_radioGroupChooseAlarm.SelectedIndexChanged -= new EventHandler(m_radioGroupChooseAlarm_SelectedIndexChanged);
            m_radioGroupChooseAlarm.SelectedIndex = index;
            m_radioGroupChooseAlarm.SelectedIndexChanged += new EventHandler(m_radioGroupChooseAlarm_SelectedIndexChanged);
        }

        #region Events
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {

            ChangedData();
        }

        private void m_checkDeviceAlarm_CheckedChanged(object sender, EventArgs e)
        {
            ChangedData();
        }
        private void Manager_CancelChangesFinished(object sender, EventArgs e)
        {
            // The boxes show the settings the cancel restored, so that the form's closing
            // validation writes those back and not the discarded clicks.
            bindingSourceUserSetting.ResetBindings(false);
        }

        private FilterControlModel GetFilterControlModel(FilterSettingType filterSettingType)
        {
            // Returns the first model of the given type, or null when there is none.
            foreach (FilterControlModel fcm in Manager.FilterItems)
            {
                if (fcm.FilterType == filterSettingType)
                {
                    return fcm;
                }
            }
            return null;
        }

        private List<string> GetCheckedValues(List<FilterControlItem> list)
        {
            // Returns the names of the checked items in list order, or an empty list when none are
            // checked.
            List<string> result = new List<string>();
            foreach (FilterControlItem fci in list)
            {
                if (fci.IsChecked)
                {
                    result.Add(fci.Name);
                }
            }
            return result;
        }

        private void filter_FilterShowHide(object sender, FilterRemoveArgs e)
        {
            // Each FilterRemoved event flips the visibility of the panel that holds the filter
            // control.
            if (panelAlarmFilter.Visible)
            {
                panelAlarmFilter.Visible = false;
            }
            else
            {
                panelAlarmFilter.Visible = true;
            }
        }

        private void popupContainerEdit_Click(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void m_checkTopMost_CheckedChanged(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void m_checkPopupTaskBar_CheckedChanged(object sender, EventArgs e)
        {
            // The auto-close row is usable only while taskbar popups are on.
            this.tableLayoutAutoCloseMessage.Enabled = m_checkPopupTaskBar.Checked;
            ChangedData();
        }

        private void m_checkBeep_CheckedChanged(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void m_checkWave_CheckedChanged(object sender, EventArgs e)
        {
            this.btnEditWave.Enabled = m_checkWave.Checked;
            ChangedData();
        }

        private void m_checkTaskBarBlink_CheckedChanged(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void m_radioGroupChooseAlarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is raised only when the selection differs from the stored
            // AllPermittedDeviceOption.
            if (Manager.DataModel.UserSettings.AllPermittedDeviceOption != IsPermittedDevice)
            {
                IsChangedPermittedDevice = true;
            }
            ChangedData();
        }

       

        private void m_radioGroupChooseAlarm_Click(object sender, EventArgs e)
        {
            // Only clicks whose Y coordinate is greater than 30 mark the scheme as changed,
            // whether or not the index changes.
            if ((e as MouseEventArgs).Y > 30)
            {
                this.IsChangedPermittedDevice = true;
                ChangedData();
            }
        }
        #endregion

        private void m_comboAutoClose_EditValueChanged(object sender, EventArgs e)
        {
            // The lookup has no data binding, so the chosen number of seconds is written straight
            // into the settings.
            Manager.DataModel.UserSettings.AutoCloseSecondOption = (int) m_comboAutoClose.EditValue;
            ChangedData();
        }

        private void m_checkLiveBlink_CheckedChanged(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void m_checkCpuWarning_CheckedChanged(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void spinEdit1_ValueChanged(object sender, EventArgs e)
        {
            ChangedData();
        }

        private void btnEditWave_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // If the dialog is cancelled, the path is left unchanged.
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "wave files|*.wav";
            DialogResult result = openfile.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // The file is opened only to read its length; ReadWrite sharing lets the open succeed
            // while another process is writing the file.
            System.IO.FileStream fs = System.IO.File.Open(openfile.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            long fileSize = fs.Length;
            fs.Close();

            // A file larger than the WAV limit from Global triggers a warning and is not accepted,
            // so the previous path stays.
            if (fileSize > Global.GetMaxSharedFileSize(FileType.WAV))
            {
                CustomMessageBox.Show(ClientResource.MaxWaveSizeWarning, ClientResource.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            btnEditWave.Text = openfile.FileName;
        }

        private void m_checkAlarmPopupFilterEnable_CheckedChanged(object sender, EventArgs e)
        {
            this.popupContainerEditFilterShow.Enabled = m_checkAlarmPopupFilterEnable.Checked;

            // Only the first filter model is used; with no models, nothing is built, but the
            // change is still reported.
            FilterControlModel fcm = this.Manager.FilterItems.Count > 0 ? this.Manager.FilterItems[0] : null;

            if (fcm != null && m_checkAlarmPopupFilterEnable.Checked && !isFilterControlAdded)
            {
                BaseFilterControl fc = this.FilterControlFactory(fcm);
                fc.Dock = DockStyle.Fill;
                if (fc != null)
                {
                    this.panelAlarmFilter.Controls.Add(fc);
                    fc.FilterRemoved += new FilterRemoveHandler(filter_FilterShowHide);
                    isFilterControlAdded = true;
                }
            }
            ChangedData();
        }

        private BaseFilterControl FilterControlFactory(FilterControlModel fcm)
        {
            // Always builds a check-box text filter with its remove button hidden.
            return new CheckBoxTextFilter(fcm) { Visible_RemoveButton = false };
        }

       
    }
}
