using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    /// <summary>
    /// The part of the alarm statistics form with its controls, its connection and the search:
    /// event logs of the chosen period are counted per device and event type, into the alarm list
    /// (video analysis alarms) and the traffic list, with a total row and a bar chart each.
    /// </summary>
    public partial class FormAlarmStatistic
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlTraffic;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList listTraffic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficCameraName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficFlowCongest;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficDelays;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficSlow;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficFlowSmooth;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficNoneInformation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficJaywalk;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficStatistic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficIsTotal;
        private System.Windows.Forms.Panel panelTrafficChart;
        private DevExpress.XtraCharts.ChartControl chartControlTraffic;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlAlarm;
        private DevExpress.XtraEditors.PanelControl panelControlSelCol;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAlarm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMotionDetected;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAPresense;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAEntered;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAExited;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAAppear;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVADisappear;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAStopped;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVADwell;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVADirectionViolation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVASpeedViolation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVATailgating;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVACameraTamper;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVASmoke;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAFire;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVALineCounterA;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVALineCounterB;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAFalling;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVACrashing;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVARemoved;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSensorAck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStatistic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsTotal;
        private System.Windows.Forms.Panel panelAlarmChart;
        private DevExpress.XtraCharts.ChartControl chartControlAlarm;
        private DevExpress.XtraEditors.CheckEdit checkSearchTime;
        private DevExpress.XtraEditors.CheckEdit checkSearchDate;
        private DevExpress.XtraEditors.TimeEdit dateEditEndTime;
        private DevExpress.XtraEditors.TimeEdit dateEditStartTime;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dateEditEndDate;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dateEditStartDate;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeSystem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colProximity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRelay;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecording;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAssignment;
        private DevExpress.XtraEditors.RadioGroup radioGroupStatistic;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlStatistic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAlarm;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlAlarm;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTraffic;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlTraffic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTrafficSub;
        private TeldaliaPanel teldaliaPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private TeldaliaPanel teldaliaPanelTreeList;
        private TreeListControllerEx treeListControllerEx1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.SimpleButton btnSelCol;
        private DevExpress.XtraEditors.SimpleButton btnExportFile;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource userSettingBindingSource;

        private readonly BRANELORConnection connection;

        public FormAlarmStatistic(BRANELORConnection connection)
        {
            InitializeComponent();

            this.connection = connection;
            this.userSettingBindingSource.DataSource = connection.UserSettings;
            this.treeSystem.DataSource = connection.Data.SystemView;

            DateTime today = DateTime.Today;
            this.dateEditStartDate.DateTime = today.AddDays(-7);
            this.dateEditEndDate.DateTime = today;
            this.dateEditStartTime.Time = today;
            this.dateEditEndTime.Time = today.AddHours(23).AddMinutes(59);
            UpdateSearchControls();

            AddSelColItem();
            SetColumnVisible();
        }

        /// <summary>
        /// The devices checked in the system tree.
        /// </summary>
        protected List<Device> CheckedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                foreach (ITeldaliaTreeNode node in treeSystem.CheckedItems)
                {
                    Device device = node as Device;
                    if (device != null) devices.Add(device);
                }
                return devices;
            }
        }

        private void UnInitialize()
        {
            this.userSettingBindingSource.DataSource = typeof(UserSetting);
        }

        private void UpdateSearchControls()
        {
            dateEditStartDate.Enabled = dateEditEndDate.Enabled = checkSearchDate.Checked;
            dateEditStartTime.Enabled = dateEditEndTime.Enabled = checkSearchTime.Checked;
        }

        private void checkSearchDate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSearchControls();
        }

        private void checkSearchTime_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSearchControls();
        }

        /// <summary>
        /// Index 0 shows the alarm statistics, any other the traffic statistics.
        /// </summary>
        private void radioGroupStatistic_SelectedIndexChanged(object sender, EventArgs e)
        {
            xtraTabControlStatistic.SelectedTabPage = radioGroupStatistic.SelectedIndex == 0 ? xtraTabPageAlarm : xtraTabPageTraffic;
        }

        /// <summary>
        /// The event logs of the period (the chosen days, or all, and within each day the chosen
        /// hours, or all), of the checked devices or of every device.
        /// </summary>
        private List<EventLog> SearchEventLogs()
        {
            List<EntityFilterCriteria> filters = new List<EntityFilterCriteria>();
            if (checkSearchDate.Checked)
            {
                filters.Add(new EntityFilterCriteria(EntityField.EventLog_LogDateTime, dateEditStartDate.DateTime.Date, DbComparison.GreaterOrEquals));
                filters.Add(new EntityFilterCriteria(EntityField.EventLog_LogDateTime, dateEditEndDate.DateTime.Date.AddDays(1), DbComparison.LessThan));
            }

            List<int> deviceIDs = CheckedDevices.ConvertAll(d => d.DeviceID);
            List<EventLog> logs = new List<EventLog>();
            foreach (EventLog log in connection.Data.GetFilteredEntityList<EventLog>(filters.ToArray(), null, null))
            {
                if (deviceIDs.Count > 0 && !deviceIDs.Contains(log.DeviceID)) continue;
                if (checkSearchTime.Checked)
                {
                    TimeSpan time = log.LogDateTime.TimeOfDay;
                    if (time < dateEditStartTime.Time.TimeOfDay || time > dateEditEndTime.Time.TimeOfDay) continue;
                }
                logs.Add(log);
            }
            return logs;
        }

        private string DeviceName(int deviceID)
        {
            Device device = connection.Data.FindEntityByID<Device>(deviceID);
            return device == null ? deviceID.ToString() : device.DisplayText;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                List<EventLog> logs = SearchEventLogs();

                SortedDictionary<int, CustomAlarmEventTypes> alarms = new SortedDictionary<int, CustomAlarmEventTypes>();
                SortedDictionary<int, CustomTrafficEventTypes> traffics = new SortedDictionary<int, CustomTrafficEventTypes>();
                foreach (EventLog log in logs)
                {
                    EventTypeEnum type = (EventTypeEnum)log.EventTypeID;
                    if (type >= EventTypeEnum.TrafficJaywalk && type <= EventTypeEnum.TrafficNoneInformation)
                    {
                        if (!traffics.ContainsKey(log.DeviceID)) traffics.Add(log.DeviceID, new CustomTrafficEventTypes());
                        traffics[log.DeviceID].AddTrafficEventTypes(type);
                    }
                    else
                    {
                        if (!alarms.ContainsKey(log.DeviceID)) alarms.Add(log.DeviceID, new CustomAlarmEventTypes());
                        alarms[log.DeviceID].AddAlarmEventTypes(type);
                    }
                }

                FillAlarmList(alarms);
                FillTrafficList(traffics);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void FillAlarmList(SortedDictionary<int, CustomAlarmEventTypes> alarms)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "deviceName", "MotionDetected", "Presense", "VAEntered", "VAExited", "VAAppear", "VADisappear",
                "VAStopped", "VADwell", "VADirectionViolation", "VASpeedViolation", "VATailgating", "VACameraTamper", "VASmoke", "VAFire",
                "VALineCounterA", "VALineCounterB", "VAFalling", "VACrashing", "VARemoved", "SensorAck", "Statistic" })
                table.Columns.Add(column, column == "deviceName" ? typeof(string) : typeof(int));
            table.Columns.Add("NumberIndex", typeof(string));
            table.Columns.Add("Total", typeof(bool));

            CustomAlarmEventTypes total = new CustomAlarmEventTypes();
            int number = 1;
            Series series = chartControlAlarm.Series.Count > 0 ? chartControlAlarm.Series[0] : null;
            if (series != null) series.Points.Clear();
            foreach (KeyValuePair<int, CustomAlarmEventTypes> pair in alarms)
            {
                string name = DeviceName(pair.Key);
                AddAlarmRow(table, (number++).ToString(), name, pair.Value, false);
                if (series != null) series.Points.Add(new SeriesPoint(name, pair.Value.TotalCount));
                Add(total, pair.Value);
            }
            AddAlarmRow(table, string.Empty, "Total", total, true);

            lstAlarm.DataSource = table;
        }

        private static void Add(CustomAlarmEventTypes total, CustomAlarmEventTypes c)
        {
            total.MotionDetected += c.MotionDetected; total.VAObjectPresense += c.VAObjectPresense; total.VAObjectEntered += c.VAObjectEntered;
            total.VAObjectExited += c.VAObjectExited; total.VAObjectAppear += c.VAObjectAppear; total.VAObjectDisappear += c.VAObjectDisappear;
            total.VAObjectStopped += c.VAObjectStopped; total.VADwell += c.VADwell; total.VADirectionViolation += c.VADirectionViolation;
            total.VASpeedViolation += c.VASpeedViolation; total.VATailgating += c.VATailgating; total.VACameraTamper += c.VACameraTamper;
            total.VASmoke += c.VASmoke; total.VAFire += c.VAFire; total.VALineCounterA += c.VALineCounterA; total.VALineCounterB += c.VALineCounterB;
            total.VAFalling += c.VAFalling; total.VACrashing += c.VACrashing; total.VARemoved += c.VARemoved; total.SensorAck += c.SensorAck;
        }

        private static void AddAlarmRow(DataTable table, string number, string name, CustomAlarmEventTypes c, bool isTotal)
        {
            table.Rows.Add(name, c.MotionDetected, c.VAObjectPresense, c.VAObjectEntered, c.VAObjectExited, c.VAObjectAppear, c.VAObjectDisappear,
                c.VAObjectStopped, c.VADwell, c.VADirectionViolation, c.VASpeedViolation, c.VATailgating, c.VACameraTamper, c.VASmoke, c.VAFire,
                c.VALineCounterA, c.VALineCounterB, c.VAFalling, c.VACrashing, c.VARemoved, c.SensorAck, c.TotalCount, number, isTotal);
        }

        private void FillTrafficList(SortedDictionary<int, CustomTrafficEventTypes> traffics)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DeviceName", typeof(string));
            foreach (string column in new[] { "FlowCongest", "Delays", "Slow", "FlowSmooth", "NoneInformation", "Jaywalk", "TrafficStatistic" })
                table.Columns.Add(column, typeof(int));
            table.Columns.Add("NumberIndex", typeof(string));
            table.Columns.Add("Total", typeof(bool));

            CustomTrafficEventTypes total = new CustomTrafficEventTypes();
            int number = 1;
            Series series = chartControlTraffic.Series.Count > 0 ? chartControlTraffic.Series[0] : null;
            if (series != null) series.Points.Clear();
            foreach (KeyValuePair<int, CustomTrafficEventTypes> pair in traffics)
            {
                CustomTrafficEventTypes c = pair.Value;
                string name = DeviceName(pair.Key);
                table.Rows.Add(name, c.TrafficFlowCongest, c.TrafficDelays, c.TrafficSlow, c.TrafficFlowSmooth, c.TrafficNoneInformation, c.TrafficJaywalk, c.TotalCount, (number++).ToString(), false);
                if (series != null) series.Points.Add(new SeriesPoint(name, c.TotalCount));
                total.TrafficFlowCongest += c.TrafficFlowCongest; total.TrafficDelays += c.TrafficDelays; total.TrafficSlow += c.TrafficSlow;
                total.TrafficFlowSmooth += c.TrafficFlowSmooth; total.TrafficNoneInformation += c.TrafficNoneInformation; total.TrafficJaywalk += c.TrafficJaywalk;
            }
            table.Rows.Add("Total", total.TrafficFlowCongest, total.TrafficDelays, total.TrafficSlow, total.TrafficFlowSmooth, total.TrafficNoneInformation, total.TrafficJaywalk, total.TotalCount, string.Empty, true);

            listTraffic.DataSource = table;
        }
    }
}
