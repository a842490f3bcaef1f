/*
 * Edits one AutoLogOffSetting shown in editors bound through logOffBindingSource. LoadData takes
 * the connection, unhooks any previous setting and binds the new one, and LoadLogOffType then sets
 * the radio selection and enables panels from LogOffType. Whenever the setting raises
 * PropertyChanged, LoadLogOffType runs again. Radio and spin edits write straight back to the
 * setting. Dispose calls BeforeDisposeComponents, so the handler is removed before the controls
 * are released.
 */
using System;
using System.ComponentModel;
using Teldalia.Common;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageAutoLogOffPolicy : ConfigPageBase
    {
        /// <summary>
        /// Stays null until the public LoadData runs, so DataModel and UserSettings throw if they
        /// are read before then.
        /// </summary>
        private BRANELORConnection _connection;
        private AutoLogOffSetting _logOffSetting;

        public PageAutoLogOffPolicy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when the connection's Data is not a DataModel; UserSettings passes that null
        /// through.
        /// </summary>
        private DataModel DataModel
        {
            get { return _connection.Data as DataModel; }
        }

        private UserSettingsManager UserSettings
        {
            get { return DataModel == null ? null : DataModel.UserSettings; }
        }

        #region IConfigPage Members
        
        public void LoadData(BRANELORConnection connection, AutoLogOffSetting logOffSetting)
        {
            _connection = connection;
            LoadData(logOffSetting);
        }
        #endregion

        /// <summary>
        /// To load data
        /// </summary>
        /// <param name="logOffSetting"></param>
        private void LoadData(AutoLogOffSetting logOffSetting)
        {
                    // The designer adds three radio items. The first load removes index 2, and
                    // later loads find only two and leave the list unchanged.
                    if(radioGroupType.Properties.Items.Count >2)
                        radioGroupType.Properties.Items.RemoveAt(2);
            // Has to run while _logOffSetting still holds the old setting, so the handler is
            // removed from that one.
            UnInitialize();
            _logOffSetting = logOffSetting;

            // A null setting leaves the binding source on its previous DataSource.
            if (logOffSetting != null)
            {
                _logOffSetting.PropertyChanged += logOffSetting_PropertyChanged;
                logOffBindingSource.DataSource = _logOffSetting;
                LoadLogOffType();
            }
        }

        private void LoadLogOffType()
        {
            // Detached while the index is set from the model; otherwise the handler would write
            // LogOffType back and clear DateTimeOfPeriod.
            radioGroupType.SelectedIndexChanged -= radioGroupType_SelectedIndexChanged;
            radioGroupType.SelectedIndex = (int)_logOffSetting.LogOffType;
            radioGroupType.SelectedIndexChanged += radioGroupType_SelectedIndexChanged;
            grpValidDate.Enabled = radioGroupType.SelectedIndex == 1;
            grpExpireDate.Enabled = radioGroupType.SelectedIndex == 2;
            panMessage.Enabled = !(radioGroupType.SelectedIndex == 0);
            // A change to false fires chkInfoDisplay_CheckedChanged, which zeroes AlarmDay and
            // AlarmHour.
            chkInfoDisplay.Checked = _logOffSetting.InformationDisplayedMessage;
        }

        private void UnInitialize()
        {
            if (_logOffSetting != null)
                _logOffSetting.PropertyChanged -= logOffSetting_PropertyChanged;
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            UnInitialize();
        }

        private void logOffSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_logOffSetting != null)
                LoadLogOffType();
        }

        private void radioGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Detached so this assignment does not re-enter LoadLogOffType.
            _logOffSetting.PropertyChanged -= logOffSetting_PropertyChanged;
            _logOffSetting.LogOffType = (AutoLogOffType) radioGroupType.SelectedIndex;
            _logOffSetting.PropertyChanged += logOffSetting_PropertyChanged;

            // Index 0 or 2 resets DateTimeOfPeriod to DateTime.MinValue as a string.
            if (radioGroupType.SelectedIndex != 1)
                _logOffSetting.DateTimeOfPeriod = DateTime.MinValue.ToString();

            grpValidDate.Enabled = radioGroupType.SelectedIndex == 1;
            grpExpireDate.Enabled = radioGroupType.SelectedIndex == 2;
            panMessage.Enabled = !(radioGroupType.SelectedIndex == 0);
        }

        private void spValidDay_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void chkInfoDisplay_CheckedChanged(object sender, EventArgs e)
        {
            pnInfoDisplay.Enabled = chkInfoDisplay.Checked;

            // Checking keeps the existing alarm values; only unchecking clears them.
            if (!chkInfoDisplay.Checked)
            {
                _logOffSetting.AlarmDay = 0;
                _logOffSetting.AlarmHour = 0;
            }
        }

        /// <summary>
        /// Copies the pending value into the setting before the binding commits it; Convert.ToInt32
        /// maps null to 0 and 5m to 5.
        /// </summary>
        private void spValidDay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            _logOffSetting.DayOfPeriod = Convert.ToInt32(e.NewValue);
        }

        private void spValidHour_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            _logOffSetting.HourOfPeriod = Convert.ToInt32(e.NewValue);
        }

        private void spDisplayDay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            _logOffSetting.AlarmDay = Convert.ToInt32(e.NewValue);
        }

        private void spDisplayHour_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            _logOffSetting.AlarmHour = Convert.ToInt32(e.NewValue);
        }
    }
}
