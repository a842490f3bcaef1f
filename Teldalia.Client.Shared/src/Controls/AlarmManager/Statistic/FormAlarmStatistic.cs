/*
 * Exports the alarm or traffic statistics to an .xls file and manages a pop-up panel of check
 * boxes that choose which event-type columns the alarm list shows. The export picks its source
 * from the radio group, then either the tree list inside the selected tab page (when devices are
 * checked) or the plain list. The check boxes are bound to user settings, so toggling one writes
 * the setting at once. SetColumnVisible then reads those settings back into column visibility
 * whenever the panel is shown, hidden or validated. Disposal runs UnInitialize before the designer
 * components are released.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    public partial class FormAlarmStatistic : CustomXtraForm
    {
        #region events
        /// <summary>
        /// The dialog's result is not inspected; the export goes ahead whenever FileName is
        /// non-empty after the dialog closes.
        /// </summary>
        private void btnExportFile_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = @"xls files|*.xls";
            saveFileDialog.ShowDialog();
            var dateTime = DateTime.Now;
            // Cancelling a fresh dialog leaves FileName empty, so nothing is written.
            if (saveFileDialog.FileName == string.Empty)
                return;
            // Index 0 of the radio group takes the alarm controls; any other index falls through
            // to the traffic branch.
            if (radioGroupStatistic.SelectedIndex == 0)
            {
                // With at least one checked device, the source is the selected tab page of
                // xtraTabControlAlarm rather than lstAlarm. If that page holds neither a
                // PageAlarmSearchStatisticList nor a split container with a tree list in Panel1,
                // no file is written.
                if (CheckedDevices.Count > 0)
                {
                    foreach (Control control in xtraTabControlAlarm.SelectedTabPage.Controls)
                    {
                        if (control is PageAlarmSearchStatisticList)
                        {
                            (control as PageAlarmSearchStatisticList).TreeList.ExportToXls(saveFileDialog.FileName);
                            // Leaves the page scan after the first matching list, so the file is
                            // written once for this case.
                            break;
                        }
                        // Only Panel1 of a split container is searched for a TeldaliaTreeList;
                        // Panel2 is ignored.
                        if (control is DevExpress.XtraEditors.SplitContainerControl)
                        {
                            var splitContainerControl = control as DevExpress.XtraEditors.SplitContainerControl;
                            foreach (Control childControl in splitContainerControl.Panel1.Controls)
                            {
                                if (childControl is Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList)
                                {
                                    (childControl as Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList).ExportToXls(saveFileDialog.FileName);
                                    // This break exits only the Panel1 loop; the outer loop goes
                                    // on over the page's remaining controls.
                                    break;
                                }
                            }
                        }
                    }

                }
                else 
                lstAlarm.ExportToXls(saveFileDialog.FileName);
            }
            else
            {
                // Same search as the alarm branch, using xtraTabControlTraffic,
                // PageTrafficSearchStatisticList and listTraffic instead.
                if (CheckedDevices.Count > 0)
                {
                    foreach (Control control in xtraTabControlTraffic.SelectedTabPage.Controls)
                    {
                        if (control is PageTrafficSearchStatisticList)
                        {
                            (control as PageTrafficSearchStatisticList).TreeList.ExportToXls(saveFileDialog.FileName);
                            break;
                        }
                        if (control is DevExpress.XtraEditors.SplitContainerControl)
                        {
                            var splitContainerControl = control as DevExpress.XtraEditors.SplitContainerControl;
                            foreach (Control childControl in splitContainerControl.Panel1.Controls)
                            {
                                if (childControl is Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList)
                                {
                                    (childControl as Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList).ExportToXls(saveFileDialog.FileName);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                    listTraffic.ExportToXls(saveFileDialog.FileName);
            }
        }
		#endregion

        #region Select column methods
		/// <summary>
		/// Fills teldaliaTableLayoutPanel3 with one CheckEdit per event type. An event type gets a
		/// box only when the switch gives it a setting name and the EventType entity list holds an
		/// entry with its ID. The order of vaEventTypeList sets the on-screen order.
		/// </summary>
		private void AddSelColItem()
        {
            List<EventTypeEnum> vaEventTypeList = new List<EventTypeEnum>();
            vaEventTypeList.Add(EventTypeEnum.MotionDetected);
            vaEventTypeList.Add(EventTypeEnum.VAObjectPresense);                
            vaEventTypeList.Add(EventTypeEnum.VAObjectAppear); 
            vaEventTypeList.Add(EventTypeEnum.VAObjectEntered);           
            vaEventTypeList.Add(EventTypeEnum.VAObjectExited); 
            vaEventTypeList.Add(EventTypeEnum.VAObjectStopped);
            vaEventTypeList.Add(EventTypeEnum.VAObjectDisappear);                
            vaEventTypeList.Add(EventTypeEnum.VARemoved);    
            vaEventTypeList.Add(EventTypeEnum.VADwell);
            vaEventTypeList.Add(EventTypeEnum.VATailgating);
            vaEventTypeList.Add(EventTypeEnum.VACameraTamper);
            vaEventTypeList.Add(EventTypeEnum.VASpeedViolation);
            vaEventTypeList.Add(EventTypeEnum.VADirectionViolation);
            vaEventTypeList.Add(EventTypeEnum.VASmoke);
            vaEventTypeList.Add(EventTypeEnum.VAFire);
            vaEventTypeList.Add(EventTypeEnum.VAFalling);
            vaEventTypeList.Add(EventTypeEnum.VACrashing);
            vaEventTypeList.Add(EventTypeEnum.SensorAck);
            // The two line-counter types get boxes only when the connection reports line-counter
            // support, matching SetColumnVisible, which hides those columns otherwise.
            if (connection.Capabilty.IsSupportVALineCounter)
            {
                vaEventTypeList.Add(EventTypeEnum.VALineCounterDirectionIN);
                vaEventTypeList.Add(EventTypeEnum.VALineCounterDirectionOUT);
            }

            // j is the layout column and i the layout row; boxes fill one column top to bottom
            // before moving right.
            var j = 0;
            var i = 0;

            for (int col = 0; col < vaEventTypeList.Count; col++)
            {
                CheckEdit checkEdit = new CheckEdit();
                var vaEventTypeId = vaEventTypeList[col];
                var settingName = string.Empty;
                var displayName = string.Empty;
                // Maps the event type to its AlarmStatisticsSettings name; an unmapped type keeps
                // an empty name and is skipped below.
                switch (vaEventTypeId)
                {
                    case EventTypeEnum.MotionDetected:
                        settingName = AlarmStatisticsSettings.ShowMotionDetected.ToString();
                        break;
                    case EventTypeEnum.VAObjectPresense:
                        settingName = AlarmStatisticsSettings.ShowObjectPresense.ToString();
                        break;
                    case EventTypeEnum.VAObjectEntered:
                        settingName = AlarmStatisticsSettings.ShowObjectEntered.ToString();
                        break;
                    case EventTypeEnum.VAObjectExited:
                        settingName = AlarmStatisticsSettings.ShowObjectExited.ToString();
                        break;
                    case EventTypeEnum.VAObjectAppear:
                        settingName = AlarmStatisticsSettings.ShowObjectAppear.ToString();
                        break;
                    case EventTypeEnum.VAObjectDisappear:
                        settingName = AlarmStatisticsSettings.ShowObjectDisappear.ToString();
                        break;
                    case EventTypeEnum.VAObjectStopped:
                        settingName = AlarmStatisticsSettings.ShowObjectStopped.ToString();
                        break;
                    case EventTypeEnum.VADwell:
                        settingName = AlarmStatisticsSettings.ShowDwell.ToString();
                        break;
                    case EventTypeEnum.VASpeedViolation:
			            settingName = AlarmStatisticsSettings.ShowSpeedViolation.ToString();
			            break;
                    case EventTypeEnum.VADirectionViolation:
                        settingName = AlarmStatisticsSettings.ShowDirectionViolation.ToString();
                        break;
                    case EventTypeEnum.VATailgating:
                        settingName = AlarmStatisticsSettings.ShowTailgating.ToString();
                        break;
                    case EventTypeEnum.VACameraTamper:
                        settingName = AlarmStatisticsSettings.ShowCameraTamper.ToString();
                        break;
                    case EventTypeEnum.VASmoke:
			            settingName = AlarmStatisticsSettings.ShowSmoke.ToString();
			            break;
                    case EventTypeEnum.VAFire:
                        settingName = AlarmStatisticsSettings.ShowFire.ToString();
			            break;
                    case EventTypeEnum.VAFalling:
                        settingName = AlarmStatisticsSettings.ShowFalling.ToString();
                        break;
                    case EventTypeEnum.VACrashing:
                        settingName = AlarmStatisticsSettings.ShowCrashing.ToString();
                        break;
                    case EventTypeEnum.VARemoved:
                        settingName = AlarmStatisticsSettings.ShowRemoved.ToString();
                        break;      
                    case EventTypeEnum.VALineCounterDirectionIN:
                        settingName = AlarmStatisticsSettings.ShowLineCounterA.ToString();
                        break;
                    case EventTypeEnum.VALineCounterDirectionOUT:
                        settingName = AlarmStatisticsSettings.ShowLineCounterB.ToString();
                        break; 
                    case EventTypeEnum.SensorAck:
                        settingName = AlarmStatisticsSettings.ShowSensorAck.ToString();
                        break; 
                    default:
                        break;
                }

                // The display name comes from the EventType entity whose ID equals the enum's
                // integer value; with no such entity the name stays empty.
                if (connection.Data.GetEntityList<EventType>().FindByID((int)vaEventTypeId) != null)
                    displayName = connection.Data.GetEntityList<EventType>().FindByID((int)vaEventTypeId).EventTypeName;
                // Skipped items do not advance i or j, so no empty cell is left in the grid.
                if (settingName == string.Empty || displayName == string.Empty)
                    continue;
                // OnPropertyChanged pushes each toggle into the bound user setting immediately
                // rather than on validation; formatting is enabled so the editor value converts to
                // the setting's type.
                checkEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userSettingBindingSource, settingName, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                checkEdit.Text = displayName;
                // Half the panel's width per box lets two boxes sit side by side.
                checkEdit.Size = new System.Drawing.Size(this.teldaliaTableLayoutPanel3.Width / 2, checkEdit.Size.Height);
                // The initial state is read from the stored ClientOption setting of the same name
                // and converted with SettingConverter.ToBool.
                checkEdit.Checked = SettingConverter.ToBool(connection.UserSettings.GetSettingValue(settingName, UserSettingKeys.ClientOption.ToString()));
                teldaliaTableLayoutPanel3.Controls.Add(checkEdit, j, i);

                // Example: with RowCount 5, the first five boxes land in rows 0 to 4 of column 0
                // and the sixth goes to row 0 of column 1.
                if (i >= teldaliaTableLayoutPanel3.RowCount - 1)
                {
                    j++;
                    i = 0;
                }
                else
                    i++;

            }
        }

        /// <summary>
        /// Copies each Show* user setting onto the visibility of its column, so the panel's bound
        /// check boxes take effect through this method.
        /// </summary>
        private void SetColumnVisible()
        {
            colMotionDetected.Visible = connection.UserSettings.ShowMotionDetected;
            colVAPresense.Visible = connection.UserSettings.ShowObjectPresense;
            colVAEntered.Visible = connection.UserSettings.ShowObjectEntered;
            colVAExited.Visible = connection.UserSettings.ShowObjectExited;
            colVAAppear.Visible = connection.UserSettings.ShowObjectAppear;
            colVADisappear.Visible = connection.UserSettings.ShowObjectDisappear;
            colVAStopped.Visible = connection.UserSettings.ShowObjectStopped;
            colVADwell.Visible = connection.UserSettings.ShowDwell;
            colVADirectionViolation.Visible = connection.UserSettings.ShowDirectionViolation;
            colVASpeedViolation.Visible = connection.UserSettings.ShowSpeedViolation;
            colVATailgating.Visible = connection.UserSettings.ShowTailgating;
            colVACameraTamper.Visible = connection.UserSettings.ShowCameraTamper;
            colVASmoke.Visible = connection.UserSettings.ShowSmoke;
            colVAFire.Visible = connection.UserSettings.ShowFire;
            // Without line-counter support both line-counter columns stay hidden whatever their
            // stored settings say.
            if (connection.Capabilty.IsSupportVALineCounter)
            {
                colVALineCounterA.Visible = connection.UserSettings.ShowLineCounterA;
                colVALineCounterB.Visible = connection.UserSettings.ShowLineCounterB;
            }
            else
            {
                colVALineCounterA.Visible = false;
                colVALineCounterB.Visible = false;
            }
            colVAFalling.Visible = connection.UserSettings.ShowFalling;
            colVACrashing.Visible = connection.UserSettings.ShowCrashing;
            colVARemoved.Visible = connection.UserSettings.ShowRemoved;
            colSensorAck.Visible = connection.UserSettings.ShowSensorAck;

            // Setting VisibleIndex to the current visible column count moves colStatistic to the
            // end. This must come after the Visible assignments so the count reflects them.
            colStatistic.VisibleIndex = lstAlarm.VisibleColumnCount;
        }

        /// <summary>
        /// Shows the column-selection panel just below btnSelCol with the two right edges aligned.
        /// Example: a 300-wide panel and an 80-wide button give x = p.X - 220.
        /// </summary>
        private void btnSelCol_Click(object sender, EventArgs e)
        {
            var p = btnSelCol.PointToScreen(new System.Drawing.Point(0, 0));
            // The button's screen position is converted into this form's client coordinates before
            // it is used as the panel location.
            panelControlSelCol.Location = PointToClient(new System.Drawing.Point(p.X - (panelControlSelCol.Width - btnSelCol.Width), p.Y + btnSelCol.Height));
            panelControlSelCol.Show();
            panelControlSelCol.BringToFront();
            // Focusing the panel means its Validated event fires once focus moves elsewhere, and
            // that handler hides it.
            panelControlSelCol.Focus();
        }

        /// <summary>
        /// Closing the panel hides it and reapplies the settings the check boxes changed. Hide also
        /// raises VisibleChanged, so SetColumnVisible runs twice here.
        /// </summary>
        private void panelControlSelCol_Validated(object sender, EventArgs e)
        {
            panelControlSelCol.Hide();
            SetColumnVisible();
        }

        /// <summary>
        /// Runs on both show and hide, so the columns are refreshed from the settings each time the
        /// panel's visibility flips.
        /// </summary>
        private void panelControlSelCol_VisibleChanged(object sender, EventArgs e)
        {
            SetColumnVisible();
        }
        #endregion

        /// <summary>
        /// UnInitialize is called on every Dispose call, including when disposing is false. The
        /// components container is then released and base disposal runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            UnInitialize();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
