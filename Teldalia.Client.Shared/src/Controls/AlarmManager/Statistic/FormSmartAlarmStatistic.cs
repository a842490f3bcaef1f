/*
 * Builds an alarm statistics report for a chosen date range. LoadData stores the connection,
 * labels up to 20 category checkboxes and creates a BackgroundWorker. The search button turns the
 * dates into UTC bounds and starts the worker, then shows a waiting form. On the worker thread,
 * one command runs three queries: action types, per-category counts by TakenType, status and
 * month, and per-camera counts. The results go into three dictionaries, and the category and
 * camera ones each get a grand-total entry under a fixed key. On the UI thread, the completed
 * handler turns them into lists with percentage rates and activates the preview with the lists
 * that the report-type boxes select.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.Shared.Controls.ReportBaseForms;
using Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using SortedBindingList = Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Entities.AlarmCategory>;

namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    /// <summary>
    /// Report form that loads alarm checks for a date range on a BackgroundWorker, totals them per
    /// alarm category, per month and per camera, and hands the lists to the preview control.
    /// </summary>
    public class FormSmartAlarmStatistic : CustomXtraForm
    {
        #region Fields
        
        /// <summary>
        /// 통계를 계산할 때 사용되는 검색된 리포트 항목
        /// </summary>
        private int _report;
        /// <summary>
        /// Set only by LoadData. The worker reads Connection.Data, DBProviderType and
        /// DBConnectionString through it from its own thread, so it must be set before any search
        /// starts.
        /// </summary>
        private BRANELORConnection connection;
        
        /// <summary>
        /// Set fixed key for query statistics
        /// </summary>
        private Dictionary<String, SmartAlarmStatistics> _smartalarmStatistics = new Dictionary<String, SmartAlarmStatistics>();
        /// <summary>
        /// Monthly counts, keyed the same way as _smartalarmStatistics, "{group}-{text}". Only the
        /// seeding loop creates entries. The category query only adds to entries that already
        /// exist, and no grand-total entry is written here.
        /// </summary>
        private Dictionary<String, SmartAlarmMonthStatistics> _smartalarmMonthStatistics = new Dictionary<String, SmartAlarmMonthStatistics>();
        /// <summary>
        /// Appended at the start of each search with one entry per row of the ActionsTaken query,
        /// holding the action ID, its TakenType and its text.
        /// </summary>
        private List<ListActionTaken> lstActionTaken = new List<ListActionTaken>();
        /// <summary>
        /// Appended in the seeding loop with one entry per included category. An empty group name
        /// has already been replaced by "undefine".
        /// </summary>
        private List<ListAlarmCategory> lstAlarmCategory = new List<ListAlarmCategory>();
        /// <summary>
        /// Per-camera counts keyed "{DeviceCode}-{DeviceName}", plus the camera grand total under
        /// _statisticsKey. Each search that reaches the category query rebuilds it.
        /// </summary>
        private Dictionary<String, SmartAlarmCameraStatistics> _smartalarmCameraStatistics = new Dictionary<string, SmartAlarmCameraStatistics>();
        /// <summary>
        /// Key of the grand-total entry in the category and camera dictionaries. Every real key is
        /// built as "{0}-{1}" and so contains a '-', which this key does not, so the two cannot
        /// collide.
        /// </summary>
        private string _statisticsKey = "123456789";
        /// <summary>
        /// EndProgress closes it only when it is non-null and open. The worker's queries run on a
        /// separate DbConnection that the adapter creates.
        /// </summary>
        private SqlConnection _sqlConnection;
        /// <summary>
        /// The worker writes it once the command exists, EndProgress reads it on the UI thread, and
        /// the completed handler resets it to null. volatile makes the UI thread see the worker's
        /// latest write without a lock.
        /// </summary>
        private volatile IDbCommand _runningCommand;
        /// <summary>
        /// ShowWaitingForm replaces it with a fresh form on every call. HideWaitingForm closes
        /// whichever instance the field holds at that moment.
        /// </summary>
        private WaitingForm _waitingForm = new WaitingForm();
        /// <summary>
        /// Null until LoadData creates it, and btnSearch_Click calls RunWorkerAsync on it.
        /// </summary>
        private BackgroundWorker _bgWork;
        /// <summary>
        /// The time zone the date editors are read in. SetStatisticsTime converts from it to UTC.
        /// </summary>
        private TimeZoneInfo _tz = TimeZoneInfo.Local;
        /// <summary>
        /// Holds the SQL condition that compares sel.t with the start parameter. It goes into every
        /// query text as format argument {0}.
        /// </summary>
        private String _searchStartTime;
        /// <summary>
        /// Holds the SQL condition for the end parameter, used as format argument {1}.
        /// </summary>
        private String _searchEndTime;
        /// <summary>
        /// Built by SetStatisticsTime as a quoted literal for the first day of the UTC start year
        /// at 00:00:01. The ':' in that ToString pattern stands for the current culture's time
        /// separator.
        /// </summary>
        private String _searchYearStartTime;
        /// <summary>
        /// Built the same way from the year of the UTC end, for the last day of that year at
        /// 23:59:59.
        /// </summary>
        private String _searchYearEndTime;
        private DateTime _searchStartUtc;
        private DateTime _searchEndUtc;
        /// <summary>
        /// Created with the form. The constructor stores the same instance in tutorial and puts it
        /// in panelReport.
        /// </summary>
        private PreviewControl reportPreview = new PreviewControl();
        /// <summary>
        /// Holds the same control as reportPreview. The completed handler calls Activate and
        /// Refresh through this name.
        /// </summary>
        private PreviewControl tutorial;
        /// <summary>
        /// CategoryInitialize replaces it with the data store's AlarmCategory list sorted by ID.
        /// Its positions match _viewalarmcategory and checkEdit1 to checkEdit20.
        /// </summary>
        private SortedBindingList _lstalarmcategory = new SortedBindingList();
        /// <summary>
        /// One flag per entry of _lstalarmcategory, matched by position. True means the category is
        /// unchecked and excluded. CategorySelectChange and the seeding loop in DoBackgroundWork
        /// both index it in step with _lstalarmcategory.
        /// </summary>
        private List<bool> _viewalarmcategory = new List<bool>();
        /// <summary>
        /// SQL condition text inserted into the queries with string.Format. It holds
        /// "AlarmCategoryID NOT IN (...)" with category IDs.
        /// </summary>
        private String _selectCategory = string.Empty;	// 선택한 경보 분류
        
        #endregion

        #region Connection String
        private WaitingForm waitingForm = new WaitingForm();

        /// <summary>
        /// Hooked to the waiting form's button. It cancels the running query but does not stop the
        /// worker. If the cancelled command throws, DoBackgroundWork's empty catch swallows it, and
        /// the completed handler still runs and shows what the dictionaries hold.
        /// </summary>
        private void EndProgress()
        {
            // Reads the volatile field once, so the null check and the Cancel call act on the same
            // command even if the field changes between them.
            IDbCommand runningCommand = _runningCommand;
            if (runningCommand != null)
                runningCommand.Cancel();
            // Close runs only on a connection that exists and is open.
            if (_sqlConnection != null && _sqlConnection.State == ConnectionState.Open)
                _sqlConnection.Close();
        }

        /// <summary>
        /// Returns the connection string of the object that LoadData stored.
        /// </summary>
        private string SQLConnectString
        {
            get { return connection.ConnectionString; }
        }

        /// <summary>
        /// The form reads the data store, provider type and connection string through this
        /// property. The worker reads it several times, so replacing connection during a search
        /// changes what the later steps of that search see.
        /// </summary>
        private BRANELORConnection Connection
        {
            get { return connection; }
        }
        #endregion
        /// <summary>
        /// Marshals to the UI thread. Any earlier waiting form is closed first, so only one is open
        /// at a time.
        /// </summary>
        private void ShowWaitingForm()
        {
            // btnSearch_Click calls this on the UI thread, so the marshaling branch matters only
            // for callers on other threads.
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the nested call.
                Invoke(new MethodInvoker(() => ShowWaitingForm()));
                // Returns so the body does not also run on the calling thread.
                return;
            }

            // The field starts with a form created at construction, so on the first search this
            // closes that instance, which was never shown.
            if (_waitingForm != null)
            {
                _waitingForm.Close();
            }
            // A new form per search means the ButtonClicked handler below is attached once to each
            // form and does not pile up on a reused one.
            _waitingForm = new WaitingForm();
            // Shows a single Cancel button, which is wired below to EndProgress.
            _waitingForm.ButtonsType = PageButtonsType.Cancel;
            _waitingForm.VisibleButtons = true;
            // The caption and title are fixed English strings and are not taken from resources.
            _waitingForm.CaptionText = "Please Wait...";
            _waitingForm.DefaultResult = DialogResult.Cancel;
            _waitingForm.SetTitle("Loading Data...");
            // CenterParent is set here, and ShowToCenter below is given this form as the
            // reference.
            _waitingForm.StartPosition = FormStartPosition.CenterParent;
            // Pressing the button cancels the running query through EndProgress. HideWaitingForm,
            // called from the completed handler, closes the form later.
            _waitingForm.ButtonClicked += (buttonSender, buttonArgs) => EndProgress();
            
            // Runs after RunWorkerAsync, so the query may already be running when the form
            // appears.
            _waitingForm.ShowToCenter(this);
        }

        /// <summary>
        /// Marshals to the UI thread. It is called from the completed handler's finally block, so
        /// the form closes even when building the lists fails.
        /// </summary>
        private void HideWaitingForm()
        {
            // The completed handler runs on the UI thread, so this normally runs directly.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => HideWaitingForm()));
                return;
            }

            // The field is assigned at construction and on every show, so in the shown code this
            // return is not taken.
            if (_waitingForm == null)
                return;
            // Hides and then closes the current waiting form.
            _waitingForm.Hide();
            _waitingForm.Close();
        }

        /// <summary>
        /// Called from LoadData. Both editors start at the current local time, so the first search
        /// covers today only.
        /// </summary>
        private void TimeGroupInitialize()
        {
            // Later only the date part matters for the bounds, because SetStatisticsTime rebuilds
            // them from Year, Month and Day.
            dateEditStartDate.DateTime = System.DateTime.Now;
            dateEditEndDate.DateTime = System.DateTime.Now;
        }

        /// <summary>
        /// DB에서 경보 분류 리스트를 가져옴
        /// </summary>
        private void CategoryInitialize()
        {
            // Categories are sorted by ID so that checkbox N always maps to the Nth category in ID
            // order, and CategorySelectChange relies on the same order. Only the first 20 get a
            // checkbox. Later ones get a flag in _viewalarmcategory but no control, so they stay
            // included.
            _lstalarmcategory = Connection.Data.GetEntityList<AlarmCategory>();
            // Sorts by AlarmCategoryID, the same order the seeding loop in DoBackgroundWork uses
            // when it counts group changes.
            _lstalarmcategory.Sort(EntityField.AlarmCategory_AlarmCategoryID);

            // After a first call, _viewalarmcategory has the same count as _lstalarmcategory,
            // categories past the 20th included.
            for (int i = 0; i < _lstalarmcategory.Count; i++)
            {
                // false means included. The flags and the filter start with nothing excluded,
                // whatever state the boxes show.
                _viewalarmcategory.Add(false);
                // The index picks the box: index i maps to checkEdit(i+1).
                switch (i)
                {
                    // Case 0 is checkEdit1. Every case below repeats the same two steps for its
                    // own box.
                    case 0:
                        // A box is made visible only when a category exists for it. A box without
                        // a category keeps its designer visibility and text.
                        checkEdit1.Visible = true;
                        // The box shows the category name, so the user sees which category each
                        // position stands for.
                        checkEdit1.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 1:
                        checkEdit2.Visible = true;
                        checkEdit2.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 2:
                        checkEdit3.Visible = true;
                        checkEdit3.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 3:
                        checkEdit4.Visible = true;
                        checkEdit4.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 4:
                        checkEdit5.Visible = true;
                        checkEdit5.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 5:
                        checkEdit6.Visible = true;
                        checkEdit6.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 6:
                        checkEdit7.Visible = true;
                        checkEdit7.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 7:
                        checkEdit8.Visible = true;
                        checkEdit8.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 8:
                        checkEdit9.Visible = true;
                        checkEdit9.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 9:
                        checkEdit10.Visible = true;
                        checkEdit10.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 10:
                        checkEdit11.Visible = true;
                        checkEdit11.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 11:
                        checkEdit12.Visible = true;
                        checkEdit12.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 12:
                        checkEdit13.Visible = true;
                        checkEdit13.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 13:
                        checkEdit14.Visible = true;
                        checkEdit14.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 14:
                        checkEdit15.Visible = true;
                        checkEdit15.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 15:
                        checkEdit16.Visible = true;
                        checkEdit16.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 16:
                        checkEdit17.Visible = true;
                        checkEdit17.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 17:
                        checkEdit18.Visible = true;
                        checkEdit18.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 18:
                        checkEdit19.Visible = true;
                        checkEdit19.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    case 19:
                        checkEdit20.Visible = true;
                        checkEdit20.Text = _lstalarmcategory[i].CategoryName;
                        break;
                    // Categories past the 20th have no box, so they cannot be unchecked here.
                    default:
                        break;
                }
                
            }
            // The format string has no placeholder, so the argument is ignored. Until a checkbox
            // changes, the filter excludes only ID 0 and every category is included.
            _selectCategory = string.Format("AlarmCategoryID NOT IN (0) ", 0);
        }

        /// <summary>
        /// Rebuilds the whole exclusion filter from all checkboxes on every change. An unchecked
        /// box adds its category ID to the NOT IN list and sets its flag to true, while a checked
        /// box keeps the category in the report.
        /// </summary>
        private void CategorySelectChange()
        {
            // The list starts with 0 so it is never empty. With nothing unchecked the result is
            // still valid SQL, "AlarmCategoryID NOT IN (0) ".
            String cate = string.Format("(0");
            // Walks every category, but only the first 20 have a case below.
            for (int i = 0; i < _lstalarmcategory.Count; i++)
            {
                // Uses the same index-to-box mapping as CategoryInitialize, so the two switches
                // must stay in the same order.
                switch (i)
                {
                    case 0:
                        // An unchecked box means the category is excluded.
                        if (!checkEdit1.Checked)
                        {
                            // Appends ", {ID}". Excluding categories 5 and 8 turns "(0" into "(0,
                            // 5, 8".
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            // True makes the seeding loop skip this category, so it gets no zero
                            // row.
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 1:
                        if (!checkEdit2.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 2:
                        if (!checkEdit3.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 3:
                        if (!checkEdit4.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 4:
                        if (!checkEdit5.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 5:
                        if (!checkEdit6.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 6:
                        if (!checkEdit7.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 7:
                        if (!checkEdit8.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 8:
                        if (!checkEdit9.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 9:
                        if (!checkEdit10.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 10:
                        if (!checkEdit11.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 11:
                        if (!checkEdit12.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 12:
                        if (!checkEdit13.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 13:
                        if (!checkEdit14.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 14:
                        if (!checkEdit15.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 15:
                        if (!checkEdit16.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 16:
                        if (!checkEdit17.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 17:
                        if (!checkEdit18.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    case 18:
                        if (!checkEdit19.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    // The last case, checkEdit20, covers index 19, the 20th category in ID order.
                    case 19:
                        if (!checkEdit20.Checked)
                        {
                            cate += string.Format(", {0}", _lstalarmcategory[i].AlarmCategoryID);
                            _viewalarmcategory[i] = true;
                        }
                        else
                            _viewalarmcategory[i] = false;
                        break;
                    // Index 20 and above changes neither the list nor the flags.
                    default:
                        break;
                }
            }
            // Closes the list. The trailing space separates it from whatever text follows it in
            // the query.
            cate += ") ";
            // Example: for categories with IDs 3, 5 and 8, where only the box for 5 is unchecked,
            // this gives "AlarmCategoryID NOT IN (0, 5) ". Categories beyond the 20th fall into
            // the default case and are never excluded.
            _selectCategory = string.Format("AlarmCategoryID NOT IN {0}", cate);
        }

        /// <summary>
        /// 시간 설정 함수
        /// </summary>
        /// <returns>성공 true, 실패 false</returns>
        private bool SetStatisticsTime()
        {
            // This check uses dates only. The 12-month check below compares full DateTime values,
            // so time of day also counts there.
            if (dateEditStartDate.DateTime.Date > dateEditEndDate.DateTime.Date)
            {
                // Example: a start of 14:00 and an end of 09:00 on the same day pass this check,
                // because only the dates are compared.
                CustomMessageBox.Show("시작 시작이 종료시간보다 큽니다.", "검색 시간", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Returning false stops btnSearch_Click before the worker starts, and the fields
                // keep the values of the previous search.
                return false;
            }

            // Rejects an end later than start plus 12 months. AddMonths keeps the day of month,
            // clamped to the last day of the target month when that day does not exist.
            if (DateTime.Compare(dateEditStartDate.DateTime.AddMonths(12), dateEditEndDate.DateTime) < 0)
            {
                // Example: a start on day 15 at 10:00 allows an end up to day 15 twelve months
                // later at 10:00. An end of 10:01 on that day is rejected.
                CustomMessageBox.Show("검색 범위가 12달 이내이어야 합니다.", "검색 범위", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Same early return as above, so no bounds are changed.
                return false;
            }

            // The range covers whole local days, from midnight of the start date to 23:59:59.999
            // of the end date.
            var localTime = new DateTime(dateEditStartDate.DateTime.Year, dateEditStartDate.DateTime.Month, dateEditStartDate.DateTime.Day, 0, 0, 0);
            // Both bounds drop the editors' time of day and keep only year, month and day, so the
            // time entered matters only for the 12-month check.
            var localTimeEnd = new DateTime(dateEditEndDate.DateTime.Year, dateEditEndDate.DateTime.Month, dateEditEndDate.DateTime.Day, 23, 59, 59, 999);

            // Both bounds are converted from _tz to UTC, the clock the query parameters are
            // compared against.
            DateTime utcTime = TimeZoneInfo.ConvertTime(localTime, _tz, TimeZoneInfo.Utc);
            // Example: with _tz at UTC+9, the start day's local midnight becomes 15:00 UTC on the
            // previous day, and the end becomes 14:59:59.999 UTC on the end day.
            // TimeZoneInfo.ConvertTime throws ArgumentException for a time that does not exist in
            // _tz, such as one in a daylight-saving gap.
            DateTime utcTimeEnd = TimeZoneInfo.ConvertTime(localTimeEnd, _tz, TimeZoneInfo.Utc);

            // Kept in fields because the worker reads them later from its own thread.
            _searchStartUtc = utcTime;
            _searchEndUtc = utcTimeEnd;
            // These name the SQL parameters that DoBackgroundWork adds for MSSQL and Firebird.
            // The comparisons are strict, so a log stamped exactly on a bound is not counted.
            _searchStartTime = "sel.t > @searchStartTime";
            _searchEndTime = "sel.t < @searchEndTime";
            // These strings take the year of the UTC bounds, which can differ from the local year:
            // at UTC+9, local midnight on a year's first day converts to the last day of the
            // previous year in UTC.
            _searchYearStartTime = "sel.t >'" + utcTime.ToString("yyyy-01-01 00:00:01") + "'";
            _searchYearEndTime = "sel.t <'" + utcTimeEnd.ToString("yyyy-12-31 23:59:59") + "'";
            // Reached only when both checks pass and all bounds are stored.
            return true;
        }

        /// <summary>
        /// 통계 데이터가 새로 등록 된 경우
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoBackgroundWork returns, so it reads the dictionaries
            // only once the worker has finished with them. It reads _report now, not when the
            // search started, so changing the report type during a search changes what is shown.
            _runningCommand = null;
            // If no total key is present, this default object is used, so SearchTerm can still be
            // set on it.
            SmartAlarmStatistics total = new SmartAlarmStatistics();
            // Holds the entry that is being sorted into total or into the list.
            SmartAlarmStatistics temp = new SmartAlarmStatistics();
            // Category rows for the preview, without the grand total.
            List<SmartAlarmStatistics> smartAlarmStatistics = new List<SmartAlarmStatistics>();
            SmartAlarmMonthStatistics smartAlarmMonthTotal = new SmartAlarmMonthStatistics();
            // Monthly rows for the preview, one per seeded category.
            List<SmartAlarmMonthStatistics> smartAlarmMonthStatistics = new List<SmartAlarmMonthStatistics>();
            SmartAlarmCameraStatistics cameraTotal = new SmartAlarmCameraStatistics();
            // Camera rows for the preview, without the camera grand total.
            List<SmartAlarmCameraStatistics> cameraStatistics = new List<SmartAlarmCameraStatistics>();

            // The try covers only the list building. The preview is activated after it whether or
            // not an exception occurred.
            try
            {
                // MistakeRate is mistakes over all occurrences, and SolutionRate is solved over
                // incidents, each rounded to a whole percent. Example: 1 mistake of 3 gives "33%".
                // 1 of 8 gives 12.5, and Math.Round rounds a midpoint to even, so the result is
                // "12%". The zero guards keep "0%" where float division would give NaN or
                // Infinity. The grand-total entry passes through this loop too, so it also gets
                // rates. Row order follows dictionary enumeration, which .NET does not specify,
                // not the query's ORDER BY.
                foreach (string smartkey in _smartalarmStatistics.Keys)
                {
                    //  정확도 계산
                    if (_smartalarmStatistics[smartkey].MistakeCount == 0 || _smartalarmStatistics[smartkey].OccurCount == 0)
                        _smartalarmStatistics[smartkey].MistakeRate = "0%";
                    else
                        _smartalarmStatistics[smartkey].MistakeRate = (float)Math.Round((float)(_smartalarmStatistics[smartkey].MistakeCount * 100F / _smartalarmStatistics[smartkey].OccurCount)) + "%";

                    //  대응율 계산
                    if (_smartalarmStatistics[smartkey].SolutionCount == 0 || _smartalarmStatistics[smartkey].IncidentCount == 0)
                        _smartalarmStatistics[smartkey].SolutionRate = "0%";
                    else
                        _smartalarmStatistics[smartkey].SolutionRate = (float)Math.Round((float)(_smartalarmStatistics[smartkey].SolutionCount * 100F / _smartalarmStatistics[smartkey].IncidentCount)) + "%";

                    //  total Total 저장
                    temp = _smartalarmStatistics[smartkey];

                    //  전체 합계
                    if (smartkey == _statisticsKey)
                        total = temp;
                    else
                        smartAlarmStatistics.Add(temp);
                }

                // Month entries exist only for seeded categories and have no total entry, so they
                // are copied as they are.
                foreach (string smartMonthKey in _smartalarmMonthStatistics.Keys)
                {
                    smartAlarmMonthTotal = _smartalarmMonthStatistics[smartMonthKey];
                    // Monthly rows go to the preview in the order the dictionary enumerates them.
                    smartAlarmMonthStatistics.Add(smartAlarmMonthTotal);
                }

                // Same rate rules as above. The camera grand total is left out of cameraStatistics
                // and is never passed to the preview.
                foreach (string cameraKey in _smartalarmCameraStatistics.Keys)
                {
                    //  정확도 계산
                    if (_smartalarmCameraStatistics[cameraKey].MistakeCount == 0 || _smartalarmCameraStatistics[cameraKey].OccurCount == 0)
                        _smartalarmCameraStatistics[cameraKey].MistakeRate = "0%";
                    else
                        _smartalarmCameraStatistics[cameraKey].MistakeRate = (float)Math.Round((float)(_smartalarmCameraStatistics[cameraKey].MistakeCount * 100F / _smartalarmCameraStatistics[cameraKey].OccurCount)) + "%";

                    //  대응율 계산
                    if (_smartalarmCameraStatistics[cameraKey].SolutionCount == 0 || _smartalarmCameraStatistics[cameraKey].IncidentCount == 0)
                        _smartalarmCameraStatistics[cameraKey].SolutionRate = "0%";
                    else
                        _smartalarmCameraStatistics[cameraKey].SolutionRate = (float)Math.Round((float)(_smartalarmCameraStatistics[cameraKey].SolutionCount * 100F / _smartalarmCameraStatistics[cameraKey].IncidentCount)) + "%";

                    //  total Total 저장
                    cameraTotal = _smartalarmCameraStatistics[cameraKey];

                    //  전체 합계
                    if (cameraKey != _statisticsKey)
                        cameraStatistics.Add(cameraTotal);
                }
                // SearchTerm uses the editors' display text. When no category rows were found,
                // total is the empty object created above.
                total.SearchTerm = string.Format("{0} ~ {1}", dateEditStartDate.Text, dateEditEndDate.Text);
            }
            catch (Exception ex)
            {
                // An exception here is logged, and the preview is still activated with whatever
                // lists were built before it.
                LogWriter.WriteLogEntry(ex);
            }
            finally
            {
                // Closes the waiting form before the preview is activated.
                HideWaitingForm();
            }

            // 0 shows the category, monthly and camera lists. 1 omits the camera list. 2 shows
            // only the camera list.
            if (_report == 0)
            {
                // Activate receives the category rows, their total, the monthly rows and the
                // camera rows, in that order.
                tutorial.Activate(smartAlarmStatistics, total, smartAlarmMonthStatistics, cameraStatistics);
            }
            // These are separate ifs, not else-ifs, but _report has one value, so at most one of
            // them runs.
            if (_report == 1)
            {
                tutorial.Activate(smartAlarmStatistics, total, smartAlarmMonthStatistics, null);
            }
            if (_report == 2)
            {
                // With 2, the category total is passed as null as well.
                tutorial.Activate(null, null, null, cameraStatistics);
            }
            // Refresh runs for every _report value, including 3. Value 3 matches none of the
            // branches above, so it activates nothing new.
            tutorial.Refresh();
        }

        /// <summary>
        /// Runs on the worker thread. It reads _searchStartUtc, _searchEndUtc and _selectCategory,
        /// which must be set before RunWorkerAsync, and rebuilds the three dictionaries from three
        /// queries that share one command object. Any exception is caught and dropped, so the
        /// completed handler then works with whatever the dictionaries hold at that point.
        /// </summary>
        private void DoBackgroundWork(object sender, DoWorkEventArgs e)
        {
            // 처음 갖고오는 부분이므로 강제 삽입
            IDataStore dataStore = Connection.Data;
            // The returned lists are not used here. The calls are made only for their effect on
            // the data store.
            dataStore.GetEntityList<User>();
            // Both calls come before the try, so an exception from them is not caught here.
            // BackgroundWorker hands it to RunWorkerCompleted in e.Error.
            dataStore.GetEntityList<Camera>();
            // The try covers the connection and all three queries.
            try
            {
                // The adapter and connection are chosen from Connection.DBProviderType. Only
                // "MSSQL" and "Firebird" get query text below.
                using (ISqlAdapter dataAdapter = DbDataServiceFactory.GetDataAdapter(Connection.DBProviderType))
                {
                    // Inside this block, "connection" is the local DbConnection. The Connection
                    // property still returns the form's field.
                    using (System.Data.Common.DbConnection connection = dataAdapter.CreateDbConnection(Connection.DBConnectionString))
                    {
                        // If opening fails, control goes to the empty catch before the
                        // dictionaries are cleared, so the completed handler shows the previous
                        // search's contents again.
                        connection.Open();

                        // One command carries all three queries. Only CommandText changes between
                        // them.
                        var command = dataAdapter.CreateDbCommand();
                        command.Connection = connection;
                        // Published so the waiting form's button can cancel it. It stays set until
                        // the completed handler clears it.
                        _runningCommand = command;

                        // 실행, 알림으로 구분하기 위해서 ActionsTaken을 가져옴
                        if (Connection.DBProviderType == "MSSQL")
                        {
                            // The join with ResourceTexts keeps only actions that have a text row
                            // for LanguageID 2, and deleted actions are left out.
                            command.CommandText =
                                string.Format(
                                "SELECT at.ActionTakenID, at.TakenType, rt.Text " +
                                "FROM ActionsTaken at, ResourceTexts rt " +
                                "WHERE at.IsDeleted = 0 AND rt.LanguageID = 2 AND at.ActionTakenNameResID = rt.ResourceID ");
                        }
                        else if (Connection.DBProviderType == "Firebird")
                        {
                            // Firebird treats quoted identifiers as case-sensitive, so the
                            // mixed-case table and column names are quoted. Here the alias is att.
                            command.CommandText =
                                string.Format(
                                "SELECT att.\"ActionTakenID\", att.\"TakenType\", rt.\"Text\" " +
                                "FROM \"ActionsTaken\" att, \"ResourceTexts\" rt " +
                                "WHERE att.\"IsDeleted\" = 0 AND rt.\"LanguageID\" = 2 AND att.\"ActionTakenNameResID\" = rt.\"ResourceID\" ");
                        }
                        // ActionTaken 처리방법 리스트 생성
                        using (var dataReader = command.ExecuteReader())
                        {
                            // The finally closes the reader even if reading a row throws.
                            try
                            {
                                // 핵심 실행 Command
                                while (dataReader.HasRows && dataReader.Read())
                                {
                                    ListActionTaken listActionTaken = new ListActionTaken();

                                    // GetInt32 reads the first two columns as 32-bit integers.
                                    listActionTaken.ActionTakenID = dataReader.GetInt32(0);
                                    listActionTaken.TakenType = dataReader.GetInt32(1);
                                    // A NULL text makes GetString throw, which ends the search in
                                    // the outer catch.
                                    listActionTaken.ActionTakenText = dataReader.GetString(2);

                                    // Appended to the field list.
                                    lstActionTaken.Add(listActionTaken);
                                }
                            }
                            finally
                            {
                                // Closed before the same command and connection run the next
                                // ExecuteReader.
                                dataReader.Close();
                            }
                        }
                        // 비전 이벤트 경보 대분류

                        // 모든 데이터들 초기화 진행
                        _smartalarmStatistics.Clear();      // 디바이스 데이터
                        // Clearing happens only after the first query succeeds.
                        _smartalarmMonthStatistics.Clear(); // 월별 데이터
                        _smartalarmCameraStatistics.Clear();// 카메라별 데이터

                        // Seeds an empty entry for every included category so that categories
                        // without alarms still show as zero rows.
                        int AlarmDivisionCnt = 0;

                        // Only a placeholder: the seeding loop and the category reader both assign
                        // a fresh instance before they use this variable.
                        SmartAlarmStatistics smartAlarmStatistics = new SmartAlarmStatistics();
                        // Only a placeholder as well. The seeding loop assigns a fresh instance
                        // for each category.
                        SmartAlarmMonthStatistics smartMonthAlarmStatistics = new SmartAlarmMonthStatistics();
                        // With no categories loaded, nothing is seeded and only query rows create
                        // entries, which keep the default AlarmDivisionCnt.
                        if (_lstalarmcategory.Count > 0)
                        {
                            // Empty means no included category has been stored yet, so the first
                            // one never raises AlarmDivisionCnt.
                            string tempGroupname = string.Empty;
                            // 전체 대분류 Height 계산을 위한 경보 대분류 카운터
                            for (int i = 0; i < _lstalarmcategory.Count; i++)
                            {
                                // Skips categories whose flag is true, that is, those unchecked in
                                // CategorySelectChange.
                                if (!_viewalarmcategory[i])
                                {
                                    // AlarmDivisionCnt counts group changes between consecutive
                                    // included categories, in ID order. Example: groups A, A, B, C
                                    // give 0, 0, 1, 2. Groups A, B, A give 0, 1, 2, because a
                                    // group met again later counts as a new change.
                                    if (tempGroupname != string.Empty)
                                        if (tempGroupname != _lstalarmcategory[i].GroupName)
                                            AlarmDivisionCnt++;

                                    // The group-change test above compares raw GroupName values,
                                    // before the "undefine" substitution. An empty group stored in
                                    // tempGroupname reads as "none yet", so groups "", A give 0,
                                    // 0.
                                    ListAlarmCategory temp = new ListAlarmCategory();
                                    // Copies the ID, the group and the name from the sorted
                                    // category.
                                    temp.AlarmCategoryID = _lstalarmcategory[i].AlarmCategoryID;
                                    temp.AlarmCategoryGroupName = _lstalarmcategory[i].GroupName;
                                    // Only the empty string is replaced. This matches the key the
                                    // category reader builds for an empty group.
                                    if (temp.AlarmCategoryGroupName == "")
                                        temp.AlarmCategoryGroupName = "undefine";
                                    // The category name becomes the text part of the key.
                                    temp.AlarmCategoryText = _lstalarmcategory[i].CategoryName;
                                    // Appended even when the key turns out to be a duplicate
                                    // below.
                                    lstAlarmCategory.Add(temp);

                                    // New zero entries carry the group and text for display.
                                    smartAlarmStatistics = new SmartAlarmStatistics(temp.AlarmCategoryGroupName, temp.AlarmCategoryText);
                                    smartMonthAlarmStatistics = new SmartAlarmMonthStatistics(temp.AlarmCategoryGroupName, temp.AlarmCategoryText);

                                    // 중복 체크. 딕셔너리는 중복값을 허용하지 않으므로 제거
                                    if (!_smartalarmStatistics.ContainsKey(string.Format("{0}-{1}", temp.AlarmCategoryGroupName, temp.AlarmCategoryText)))
                                    {
                                        // Reached only for a new key. A second category with the
                                        // same group and name is skipped and does not move
                                        // tempGroupname.
                                        smartAlarmStatistics.AlarmDivisionCnt = AlarmDivisionCnt;
                                        smartMonthAlarmStatistics.AlarmDivisionCnt = AlarmDivisionCnt;
                                        // Both dictionaries get the same key. The category reader
                                        // looks it up later for the monthly counts.
                                        _smartalarmStatistics.Add(string.Format("{0}-{1}", temp.AlarmCategoryGroupName, temp.AlarmCategoryText), smartAlarmStatistics);
                                        _smartalarmMonthStatistics.Add(string.Format("{0}-{1}", temp.AlarmCategoryGroupName, temp.AlarmCategoryText), smartMonthAlarmStatistics);
                                        tempGroupname = _lstalarmcategory[i].GroupName;
                                    }
                                }
                            }
                        }
                        // The parameters are added to the shared command here and stay on it. The
                        // camera query below uses the same names and relies on them too.
                        var startParameter = command.CreateParameter();
                        // The command is new on each search, so each parameter name is added once
                        // per search.
                        startParameter.ParameterName = "@searchStartTime";
                        // Carries the UTC start that SetStatisticsTime computed.
                        startParameter.Value = _searchStartUtc;
                        command.Parameters.Add(startParameter);
                        var endParameter = command.CreateParameter();
                        endParameter.ParameterName = "@searchEndTime";
                        // Carries the UTC end that SetStatisticsTime computed.
                        endParameter.Value = _searchEndUtc;
                        command.Parameters.Add(endParameter);

                        // Both provider texts return seven columns in the same order, which the
                        // reader below reads by index: category ID, TakenType, AlarmStatusID,
                        // count, group, text and month.
                        if (Connection.DBProviderType == "MSSQL")
                        {
                            // sel holds, per EventLogID, the lowest ActionLogID and the earliest
                            // LogDateTime, each taken independently. Joining AlarmChecks on
                            // ActionLogID = v_min counts only the check recorded on an event's
                            // first log entry, dated by sel.t. The inner GROUP BY includes the
                            // full timestamp, so the middle COUNT(*) counts distinct timestamps
                            // per category, type, status and month, not raw rows: two matching
                            // checks with the same LogDateTime count once. The month comes from
                            // sel.t, the same clock the UTC bounds are compared with. {2} becomes,
                            // for example, "a.AlarmCategoryID NOT IN (0, 5) ".
                            command.CommandText =
                                string.Format(
                                "SELECT a.AlarmCategoryid , a.TakenType, a.AlarmStatusID, a.cnt, b.GroupName, b.Text, a.t month " +
                                "FROM " +
                                "( " +
                                    "SELECT monthstatistics.AlarmCategoryid, monthstatistics.TakenType, monthstatistics.AlarmStatusID, monthstatistics.t, COUNT(*) cnt " +
                                    "FROM " +
                                    "( " +
                                        "SELECT AlarmCategoryid, at.TakenType, AlarmStatusID, sel.t fulltime, month(sel.t) t " +
                                        "FROM AlarmChecks ac, ActionsTaken at, " +
                                        "( " +
                                            "SELECT MIN(actionlogid) v_min, MIN(LogDateTime) t " +
                                            "FROM ActionLog " +
                                            "GROUP BY EventLogID " +
                                        ") sel " +
                                        "WHERE AlarmCategoryID is not null " +
                                            "AND ac.ActionTakenID is not null " +
                                            "AND {0} AND {1} " +
                                            "AND ac.ActionTakenID = at.ActionTakenID " +
                                            "AND ac.ActionTakenID IN ( " +
                                                "SELECT ActionTakenID FROM Actionstaken WHERE IsDeleted = 0 " +
                                            ") " +
                                            "AND ac.ActionlogID = sel.v_min " +
                                        "GROUP BY AlarmCategoryID, TakenType, AlarmStatusID, sel.t " +
                                    ") monthstatistics " +
                                    "GROUP BY monthstatistics.AlarmCategoryID, monthstatistics.TakenType, monthstatistics.AlarmStatusID, monthstatistics.t " +
                                ") a, " +
                                "( " +
                                    "SELECT ac.GroupName, ac.AlarmCategoryID, ac.CategoryNameResID, rt.Text " +
                                    "FROM AlarmCategories ac, ResourceTexts rt " +
                                    "WHERE ac.CategoryNameResID = rt.ResourceID " +
                                        "AND rt.LanguageID = 2 " +
                                        "AND ac.ISDeleted = 0 " +
                                ") b " +
                                "WHERE a.AlarmCategoryID = b.AlarmCategoryID AND a.{2} " +
                                "ORDER BY b.groupname, b.text,a.t "
                                , _searchStartTime, _searchEndTime, _selectCategory);
                        }
                        else if (Connection.DBProviderType == "Firebird")
                        {
                            // GetMonth must exist in the Firebird database, because it fills the
                            // month column that month() fills in the MSSQL text. Unlike that text,
                            // the inner level has no GROUP BY on the timestamp, so COUNT(*) here
                            // counts matching rows. Also, sel here requires a non-null EventLogID
                            // and joins back to ActionLog on v_min.
                            command.CommandText =
                                string.Format(
                                "SELECT a.\"AlarmCategoryID\", a.\"TakenType\", a.\"AlarmStatusID\", a.cnt "+
                                ", b.\"GroupName\", b.\"Text\", a.t " +
                                "FROM " +
                                "( " +
                                "SELECT monthstatistics.\"AlarmCategoryID\", monthstatistics.\"TakenType\", monthstatistics.\"AlarmStatusID\", monthstatistics.t, COUNT(*) cnt " +
                                "FROM " +
                                "( " +
                                "SELECT ac.\"AlarmCategoryID\", att.\"TakenType\", ac.\"AlarmStatusID\", sel.t fulltime, GetMonth(sel.t) t " +
                                "FROM \"AlarmChecks\" ac, \"ActionsTaken\" att, " +
                                "( " +
                                "SELECT sep.*, al.\"AlarmID\" " +
                                "FROM " +
                                "( " +
                                "SELECT MIN(\"ActionLogID\") v_min, MIN(\"LogDateTime\") t " +
                                "FROM \"ActionLog\" " +
                                "WHERE \"EventLogID\" is not null " +
                                "GROUP BY \"EventLogID\" " +
                                ") sep " +
                                ", \"ActionLog\" al " +
                                "WHERE sep.v_min = al.\"ActionLogID\" " +
                                ") sel " +
                                "WHERE ac.\"AlarmCategoryID\" is not null " +
                                "AND ac.\"ActionTakenID\" is not null " +
                                "AND {0} AND {1} " +
                                "AND ac.\"ActionTakenID\" = att.\"ActionTakenID\" " +
                                "AND ac.\"ActionTakenID\" IN ( " +
                                "SELECT \"ActionTakenID\" FROM \"ActionsTaken\" WHERE \"IsDeleted\" = 0 " +
                                ") " +
                                "AND ac.\"ActionLogID\" = sel.v_min " +
                                ") monthstatistics " +
                                "GROUP BY monthstatistics.\"AlarmCategoryID\", monthstatistics.\"TakenType\", monthstatistics.\"AlarmStatusID\", monthstatistics.t "+
                                ")a, " +
                                "( " +
                                "SELECT ac.\"GroupName\", ac.\"AlarmCategoryID\", ac.\"CategoryNameResID\", rt.\"Text\" " +
                                "FROM \"AlarmCategories\" ac, \"ResourceTexts\" rt " +
                                "WHERE ac.\"CategoryNameResID\" = rt.\"ResourceID\" " +
                                "AND rt.\"LanguageID\" = 2 " +
                                "AND ac.\"IsDeleted\" = 0 " +
                                ") b " +
                                "WHERE a.\"AlarmCategoryID\" = b.\"AlarmCategoryID\" AND a.{2} " +
                                "ORDER BY b.\"GroupName\", b.\"Text\", a.t "
                                , _searchStartTime, _searchEndTime, _selectCategory.Replace("AlarmCategoryID", "\"AlarmCategoryID\""));
                        }
                        // 쿼리문 실행 후 정리
                        using (var dataReader = command.ExecuteReader())
                        {
                            // The finally closes the reader even when a row throws.
                            try
                            {
                                // HasRows false means the category query matched nothing.
                                if (dataReader.HasRows)
                                {
                                    // Key of the current row, compared with searchKeyTemp to
                                    // detect the end of a run.
                                    String searchKey = string.Empty;    // 비교 Key
                                    String groupName = string.Empty;    // 데이터베이스에서 가져온 GroupName 임시 저장 변수
                                    String tempText = string.Empty;     // 데이터베이스에서 가져온 경보 분류 Name 임시 저장 변수
                                    // TakenType of the current row. NULL reads as 0.
                                    int tempActionTakenType = 0;
                                    // The cnt column, the amount added to every counter the row
                                    // touches.
                                    int tempTotalCount = 0;             // 발생(오류, 발생 건)
                                    int tempActionTaken = 0;            // 대응(실, 실행/알림)
                                    int tempAlarmStatus = 0;            // 월별 검색을 위한 임시 변수

                                    // Working reference to the month entry being updated.
                                    SmartAlarmMonthStatistics smartMonthAlarmTaken = new SmartAlarmMonthStatistics();
                                    // Grand total with an empty group and the total label. It is
                                    // kept apart from the runs and stored under _statisticsKey
                                    // after the loop.
                                    SmartAlarmStatistics smartAlarmTotal2 = new SmartAlarmStatistics("", "합계");
                                    // Key of the run being summed. Empty means no run has started.
                                    String searchKeyTemp = string.Empty;
                                    // HasRows is already true here, so Read alone ends the loop.
                                    while (dataReader.HasRows && dataReader.Read())
                                    {
                                        // Null 값 일 때 예외 처리
                                        if (dataReader.GetValue(1) == DBNull.Value)
                                            tempActionTakenType = 0;
                                        else
                                            tempActionTakenType = dataReader.GetInt32(1);

                                        // Despite its name, tempActionTaken holds column 2,
                                        // AlarmStatusID. The inner switch below tests it for 6 and
                                        // 7.
                                        tempActionTaken = dataReader.GetInt32(2);
                                        // Count from the middle COUNT(*).
                                        tempTotalCount = dataReader.GetInt32(3);
                                        // Column 4 is the category group from AlarmCategories.
                                        groupName = dataReader.GetString(4);
                                        if (string.IsNullOrEmpty(groupName))
                                            groupName = "undefine";

                                        // Column 5 is the category text from ResourceTexts.
                                        tempText = dataReader.GetString(5);
                                        // Despite its name, tempAlarmStatus holds column 6, the
                                        // month number 1 to 12, and it picks the month field
                                        // below.
                                        tempAlarmStatus = dataReader.GetInt32(6);

                                        // This key must match the one built in the seeding loop,
                                        // including the "undefine" substitution for an empty
                                        // group. Otherwise the monthly counts below find no entry
                                        // and the category row is stored apart from its seeded
                                        // zero row.
                                        searchKey = String.Format("{0}-{1}", groupName, tempText);
                                        // Rows are summed into smartAlarmStatistics while the key
                                        // stays the same and are stored when it changes, so rows
                                        // of one key must arrive next to each other. The
                                        // ORDER BY on group and text provides that. A key that
                                        // appears in two separate runs keeps only the counts of
                                        // the last run, because the store replaces the entry.
                                        if (searchKeyTemp == string.Empty)
                                        {
                                            // The first row opens the first run without storing
                                            // anything yet.
                                            searchKeyTemp = searchKey;
                                            // Reuses the smartAlarmStatistics variable from the
                                            // seeding step, now as the run accumulator.
                                            smartAlarmStatistics = new SmartAlarmStatistics(groupName, tempText);
                                        }
                                        else if ((searchKeyTemp != string.Empty) && (searchKeyTemp == searchKey))
                                        { }
                                        else
                                        {
                                            // The key changed: store the finished run, then open a
                                            // new one for this row.
                                            if (searchKeyTemp != string.Empty && searchKeyTemp != searchKey)
                                            {
                                                // A key that has no seeded entry is added as a new
                                                // row.
                                                if (!_smartalarmStatistics.ContainsKey(searchKeyTemp))
                                                    _smartalarmStatistics.Add(searchKeyTemp, smartAlarmStatistics);
                                                else
                                                {
                                                    // Replacing a seeded entry copies its
                                                    // AlarmDivisionCnt so the value from the seeding
                                                    // loop survives. A key that was not seeded is added
                                                    // with the default value.
                                                    smartAlarmStatistics.AlarmDivisionCnt = _smartalarmStatistics[searchKeyTemp].AlarmDivisionCnt;
                                                    _smartalarmStatistics[searchKeyTemp] = smartAlarmStatistics;
                                                }

                                                // The new run starts with this row's key and zero
                                                // counts, and the counters below then add this row.
                                                searchKeyTemp = searchKey;
                                                smartAlarmStatistics = new SmartAlarmStatistics(groupName, tempText);
                                            }
                                        }

                                        // Every row counts toward occurrences, including TakenType
                                        // 0 or other values, which add to nothing else.
                                        smartAlarmStatistics.OccurCount += tempTotalCount;
                                        // The grand total takes every row, so it keeps counts that
                                        // a replaced run loses.
                                        smartAlarmTotal2.OccurCount += tempTotalCount;

                                        // TakenType 1 counts as a mistake. TakenType 2 counts as
                                        // an incident and is split further by AlarmStatusID: 6 is
                                        // solved and 7 is unsolved. A NULL TakenType was mapped to
                                        // 0 above.
                                        switch (tempActionTakenType)
                                        {
                                            // TakenType 0, which includes NULL, adds only to
                                            // OccurCount.
                                            case 0:
                                                // 초기값 Default
                                                break;
                                            // TakenType 1 adds to the mistake counter, the
                                            // numerator of MistakeRate.
                                            case 1:
                                                // 오류
                                                smartAlarmStatistics.MistakeCount += tempTotalCount;
                                                smartAlarmTotal2.MistakeCount += tempTotalCount;
                                                break;
                                            // TakenType 2 adds to the incident counter, the
                                            // denominator of SolutionRate.
                                            case 2:
                                                // 발생
                                                smartAlarmStatistics.IncidentCount += tempTotalCount;
                                                smartAlarmTotal2.IncidentCount += tempTotalCount;

                                                // Statuses other than 6 and 7 count only as
                                                // incidents, so IncidentCount can exceed
                                                // SolutionCount plus UnsolutionCount. Example: 5
                                                // incidents with 2 solved and 1 unsolved give a
                                                // SolutionRate of 40%.
                                                switch (tempActionTaken)
                                                {
                                                    case 6:
                                                        // 처리(실)
                                                        smartAlarmStatistics.SolutionCount += tempTotalCount;
                                                        // Only solved incidents enter the monthly table, and
                                                        // only for keys seeded from included categories.
                                                        // Other rows are not counted by month.
                                                        smartAlarmTotal2.SolutionCount += tempTotalCount;
                                                        // 월별 통계 추가
                                                        if (_smartalarmMonthStatistics.ContainsKey(searchKey))
                                                        {
                                                            // Uses the row key rather than the run key. The two
                                                            // are equal at this point.
                                                            smartMonthAlarmTaken = _smartalarmMonthStatistics[searchKey];
                                                            // Column 6 chooses the month field.
                                                            switch (tempAlarmStatus)
                                                            {
                                                                // 1 is January, and so on up to 12 for December.
                                                                case 1:
                                                                    smartMonthAlarmTaken.Jan += tempTotalCount;
                                                                    break;
                                                                case 2:
                                                                    smartMonthAlarmTaken.Feb += tempTotalCount;
                                                                    break;
                                                                case 3:
                                                                    smartMonthAlarmTaken.Mar += tempTotalCount;
                                                                    break;
                                                                case 4:
                                                                    smartMonthAlarmTaken.Apr += tempTotalCount;
                                                                    break;
                                                                case 5:
                                                                    smartMonthAlarmTaken.May += tempTotalCount;
                                                                    break;
                                                                case 6:
                                                                    smartMonthAlarmTaken.Jun += tempTotalCount;
                                                                    break;
                                                                case 7:
                                                                    smartMonthAlarmTaken.Jul += tempTotalCount;
                                                                    break;
                                                                case 8:
                                                                    smartMonthAlarmTaken.Aug += tempTotalCount;
                                                                    break;
                                                                case 9:
                                                                    smartMonthAlarmTaken.Sep += tempTotalCount;
                                                                    break;
                                                                case 10:
                                                                    smartMonthAlarmTaken.Oct += tempTotalCount;
                                                                    break;
                                                                case 11:
                                                                    smartMonthAlarmTaken.Nov += tempTotalCount;
                                                                    break;
                                                                case 12:
                                                                    smartMonthAlarmTaken.Dec += tempTotalCount;
                                                                    break;
                                                                // A month outside 1 to 12 adds to no month field but
                                                                // still adds to Total below.
                                                                default:
                                                                    break;
                                                            }
                                                            // Total becomes the sum of solved counts over all
                                                            // months for this key.
                                                            smartMonthAlarmTaken.Total += tempTotalCount;
                                                            // Writing the entry back keeps the update whether
                                                            // SmartAlarmMonthStatistics is a class or a struct.
                                                            _smartalarmMonthStatistics[searchKey] = smartMonthAlarmTaken;
                                                        }
                                                        break;
                                                    // Status 7 counts as unsolved on the run and on the
                                                    // grand total only. It is not counted by month.
                                                    case 7:
                                                        // 처리(미)
                                                        smartAlarmStatistics.UnsolutionCount += tempTotalCount;
                                                        smartAlarmTotal2.UnsolutionCount += tempTotalCount;
                                                        break;
                                                    // Other statuses add nothing beyond IncidentCount.
                                                    default:break;
                                                }
                                                break;
                                            // Other TakenType values add only to OccurCount.
                                            default:
                                                break;
                                        }
                                    }
                                    // Stores the last run, which the loop leaves pending because
                                    // no key change follows it.
                                    if (searchKeyTemp != string.Empty)
                                    {
                                        // A last run whose key was not seeded is added as a new
                                        // row.
                                        if (!_smartalarmStatistics.ContainsKey(searchKeyTemp))
                                            _smartalarmStatistics.Add(searchKeyTemp, smartAlarmStatistics);
                                        else
                                        {
                                            smartAlarmStatistics.AlarmDivisionCnt = _smartalarmStatistics[searchKeyTemp].AlarmDivisionCnt;
                                            _smartalarmStatistics[searchKeyTemp] = smartAlarmStatistics;
                                        }
                                    }
                                    // 합계 추가
                                    _smartalarmStatistics[_statisticsKey] = smartAlarmTotal2;
                                }
                                else
                                {
                                    // With no category rows, the seeded zero entries are removed
                                    // as well. The category and monthly lists then come out empty
                                    // and no total entry is written. The camera query below still
                                    // runs and refills its own dictionary.
                                    _smartalarmStatistics.Clear();
                                    _smartalarmMonthStatistics.Clear();
                                    _smartalarmCameraStatistics.Clear();
                                }
                            }
                            finally
                            {
                                // Closed before the camera query runs on the same command.
                                dataReader.Close();
                            }
                        }
                        // The camera query returns eight columns, read by index below: DeviceCode,
                        // DeviceName, category ID, TakenType, AlarmStatusID, group, text and
                        // count. Its ORDER BY on DeviceName puts rows with the same camera name
                        // together for the run grouping.
                        if (Connection.DBProviderType == "MSSQL")
                        {
                            // Per-camera query. The time condition refers to the MSSQL parameters
                            // added earlier, and {2} applies the category filter to nameseparate.
                            // Alarms on deleted cameras are excluded through c.IsDeleted, and the
                            // inner COUNT(*) is per AlarmID.
                            command.CommandText =
                                string.Format(
                                "SELECT array.devicecode, array.devicename, array.AlarmCategoryID, array.TakenType, array.AlarmStatusID, array.GroupName, array.Text, array.alarmcnt " +
                                "FROM " +
                                "( " +
                                "SELECT alarmcamera.devicecode, alarmcamera.devicename, nameseparate.AlarmCategoryID, nameseparate.TakenType, nameseparate.AlarmStatusID, nameseparate.GroupName, nameseparate.Text, nameseparate.cnt alarmcnt " +
                                "FROM " +
                                "( " +
                                    "SELECT a.AlarmID, d.DeviceCode, d.DeviceName " +
                                    "FROM Alarms a, Cameras c, Devices d " +
                                    "WHERE a.CameraID = c.CameraID AND c.DeviceID = d.DeviceID " +
                                        "AND c.IsDeleted = 0 " +
                                ") alarmcamera, " +
                                "( " +
                                    "SELECT alarmseparate.AlarmCategoryid, alarmseparate.TakenType, alarmseparate.AlarmStatusID, alarmseparate.cnt, name.GroupName, name.Text, alarmseparate.AlarmID " +
                                    "FROM " +
                                    "( " +
                                        "SELECT data.AlarmCategoryid, data.TakenType, data.AlarmStatusID, data.AlarmID, COUNT(*) cnt " +
                                        "FROM " +
                                        "( " +
                                            "SELECT ac.AlarmCategoryid, at.TakenType, ac.AlarmStatusID,sel.AlarmID " +
                                            "FROM AlarmChecks ac, ActionsTaken at, " +
                                            "( " +
                                                "SELECT sep.*, al.alarmid " +
                                                "FROM " +
                                                "( " +
                                                    "SELECT MIN(actionlogid) v_min, MIN(LogDateTime) t " +
                                                    "FROM ActionLog " +
                                                    "WHERE eventlogid is not null " +
                                                    "GROUP BY eventlogid " +
                                                ") sep, ActionLog al " +
                                                "WHERE sep.v_min = al.ActionLogID " +
                                            ") sel " +
                                        "WHERE ac.AlarmCategoryID is not null " +
                                            "AND ac.ActionTakenID is not null " +
                                            "AND {0} AND {1} " +
                                            "AND ac.ActionTakenID = at.ActionTakenID " +
                                            "AND ac.ActionTakenID IN ( " +
                                                "SELECT ActionTakenID FROM Actionstaken WHERE IsDeleted = 0 " +
                                            ") " +
                                            "AND ac.ActionlogID = sel.v_min " +
                                        ") data " +
                                        "GROUP BY data.AlarmCategoryID, data.TakenType, data.AlarmStatusID, data.AlarmID " +
                                    ") alarmseparate, ( " +
                                        "SELECT ac.GroupName, ac.AlarmCategoryID, ac.CategoryNameResID, rt.Text " +
                                        "FROM AlarmCategories ac, ResourceTexts rt " +
                                        "WHERE ac.CategoryNameResID = rt.ResourceID " +
                                            "AND rt.LanguageID = 2 " +
                                            "AND ac.ISDeleted = 0 " +
                                    ") name " +
                                    "WHERE alarmseparate.AlarmCategoryID = name.AlarmCategoryID " +
                                ") nameseparate WHERE alarmcamera.AlarmID = nameseparate.AlarmID AND {2} " +
                                ") array ORDER BY array.DeviceName ", _searchStartTime, _searchEndTime, _selectCategory);
                        }
                        else if (Connection.DBProviderType == "Firebird")
                        {
                            // Returns the same eight columns. Here the category filter is
                            // qualified with nameseparate, its column name is quoted by the
                            // Replace, and the rows are ordered by DeviceName and then DeviceCode.
                            command.CommandText =
                                string.Format(
                                "SELECT alarmcamera.\"DeviceCode\", alarmcamera.\"DeviceName\", nameseparate.\"AlarmCategoryID\", nameseparate.\"TakenType\", nameseparate.\"AlarmStatusID\", nameseparate.\"GroupName\", nameseparate.\"Text\", nameseparate.cnt alarmcnt " +
                                "FROM " +
                                "( " +
                                    "SELECT a.\"AlarmID\", d.\"DeviceCode\", d.\"DeviceName\" " +
                                    "FROM \"Alarms\" a, \"Cameras\" c, \"Devices\" d " +
                                    "WHERE a.\"CameraID\" = c.\"CameraID\" AND c.\"DeviceID\" = d.\"DeviceID\" " +
                                        "AND c.\"IsDeleted\" = 0 " +
                                ") alarmcamera, " +
                                "( " +
                                    "SELECT alarmseparate.\"AlarmCategoryID\", alarmseparate.\"TakenType\", alarmseparate.\"AlarmStatusID\", alarmseparate.cnt, name.\"GroupName\", name.\"Text\", alarmseparate.\"AlarmID\" " +
                                    "FROM " +
                                    "( " +
                                    "SELECT data.\"AlarmCategoryID\", data.\"TakenType\", data.\"AlarmStatusID\", data.\"AlarmID\", COUNT(*) cnt " +
                                    "FROM " +
                                    "( " +
                                    "SELECT ac.\"AlarmCategoryID\", att.\"TakenType\", ac.\"AlarmStatusID\", sel.\"AlarmID\" " +
                                    "FROM \"AlarmChecks\" ac, \"ActionsTaken\" att, " +
                                    "( " +
                                    "SELECT sep.*, al.\"AlarmID\" " +
                                    "FROM " +
                                    "( " +
                                    "SELECT MIN(\"ActionLogID\") v_min, MIN(\"LogDateTime\") t " +
                                    "FROM \"ActionLog\" " +
                                    "WHERE \"EventLogID\" is not null " +
                                    "GROUP BY \"EventLogID\" " +
                                    ") sep, \"ActionLog\" al " +
                                    "WHERE sep.v_min = al.\"ActionLogID\" " +
                                    ") sel " +
                                    "WHERE ac.\"AlarmCategoryID\" is not null " +
                                    "AND ac.\"ActionTakenID\" is not null " +
                                    "AND {0} AND {1} " +
                                    "AND ac.\"ActionTakenID\" = att.\"ActionTakenID\" " +
                                    "AND ac.\"ActionTakenID\" IN ( " +
                                    "SELECT \"ActionTakenID\" FROM \"ActionsTaken\" WHERE \"IsDeleted\" = 0 " +
                                    ") " +
                                    "AND ac.\"ActionLogID\" = sel.v_min " +
                                    ") data " +
                                    "GROUP BY data.\"AlarmCategoryID\", data.\"TakenType\", data.\"AlarmStatusID\", data.\"AlarmID\" " +
                                    ") alarmseparate, " +
                                    "( " +
                                    "SELECT ac.\"GroupName\", ac.\"AlarmCategoryID\", ac.\"CategoryNameResID\", rt.\"Text\" " +
                                    "FROM \"AlarmCategories\" ac, \"ResourceTexts\" rt " +
                                    "WHERE ac.\"CategoryNameResID\" = rt.\"ResourceID\" " +
                                    "AND rt.\"LanguageID\" = 2 " +
                                    "AND ac.\"IsDeleted\" = 0 " +
                                    ") name " +
                                    "WHERE alarmseparate.\"AlarmCategoryID\" = name.\"AlarmCategoryID\" " +
                                ") nameseparate WHERE alarmcamera.\"AlarmID\" = nameseparate.\"AlarmID\" AND nameseparate.{2} " +
                                "ORDER BY alarmcamera.\"DeviceName\", alarmcamera.\"DeviceCode\" ", _searchStartTime, _searchEndTime, _selectCategory.Replace("AlarmCategoryID", "\"AlarmCategoryID\""));
                        }

                        // Runs on the same command, with the two time parameters added earlier.
                        using (var dataReader = command.ExecuteReader())
                        {
                            try
                            {
                                // Camera grand total stored under _statisticsKey. It accumulates
                                // across all rows and all cameras.
                                SmartAlarmCameraStatistics smartAlarmCameraTotal = new SmartAlarmCameraStatistics("", "합계");
                                SmartAlarmCameraStatistics smartAlarmCamera = new SmartAlarmCameraStatistics();
                                String ipResString = string.Empty;  // 카메라 Key
                                String fullCodeString = string.Empty;
                                String groupName = string.Empty;    // 데이터베이스에서 가져온 GroupName 임시 저장 변수, DATABASE
                                String tempText = string.Empty;     // 데이터베이스에서 가져온 경보 분류 Name 임시 저장 변수, DATABASE
                                // TakenType of the current row. NULL reads as 0.
                                int tempActionTakenType = 0;
                                int tempAlarmStatus = 0;            // 대응(실, 실행/알림)
                                int tempTotalCount = 0;             // 발생(오류, 발생 건)
                                String tempString = string.Empty;
                                String searchKey = string.Empty;    // 분류 Key
                                // Each row carries the count for one alarm with one category,
                                // TakenType and status.
                                while (dataReader.HasRows && dataReader.Read())
                                {
                                    // 원본 IP 담기(카메라 ID)
                                    ipResString = dataReader.GetString(0);
                                    // Column 0 is the DeviceCode and column 1 the DeviceName.
                                    // Together they form the camera key.
                                    fullCodeString = dataReader.GetString(1);

                                    // NULL 방지
                                    if (dataReader.GetValue(3) == DBNull.Value)
                                        tempActionTakenType = 0;
                                    else
                                        tempActionTakenType = dataReader.GetInt32(3);

                                    // Column 4, the AlarmStatusID.
                                    tempAlarmStatus = dataReader.GetInt32(4);
                                    // Column 7, the per-alarm count.
                                    tempTotalCount = dataReader.GetInt32(7);
                                    // GroupName
                                    groupName = dataReader.GetString(5);
                                    if (String.IsNullOrEmpty(groupName))
                                        groupName = "undefine";
                                    tempText = dataReader.GetString(6);

                                    // Key 설정
                                    searchKey = String.Format("{0}-{1}", ipResString, fullCodeString);
                                    // Same run grouping as the category loop: rows of one camera
                                    // must be adjacent. The first key is added at once and later
                                    // replaced by the same object.
                                    if (tempString == string.Empty)
                                    {
                                        // The first camera row opens the first run.
                                        tempString = searchKey;
                                        smartAlarmCamera = new SmartAlarmCameraStatistics(ipResString, fullCodeString);
                                        // Added at once, so the first camera is already in the
                                        // dictionary before any flush.
                                        _smartalarmCameraStatistics.Add(searchKey, smartAlarmCamera);
                                    }
                                    else if ((tempString != string.Empty) && (tempString == searchKey))
                                    {
                                    }
                                    else
                                    {
                                        // The camera changed: store the finished one, then start a
                                        // new one.
                                        if (tempString != string.Empty && tempString != searchKey)
                                        {
                                            // A camera key seen again after another camera takes
                                            // the else branch and replaces its earlier entry. Only
                                            // its last run's counts remain, while the grand total
                                            // keeps all of them.
                                            if (!_smartalarmCameraStatistics.ContainsKey(tempString))
                                                _smartalarmCameraStatistics.Add(tempString, smartAlarmCamera);
                                            else
                                                _smartalarmCameraStatistics[tempString] = smartAlarmCamera;

                                            tempString = searchKey;
                                            // New zero entry for the camera of this row.
                                            smartAlarmCamera = new SmartAlarmCameraStatistics(ipResString, fullCodeString);
                                        }
                                    }

                                    // Every row adds to the occurrences of its camera and of the
                                    // grand total.
                                    smartAlarmCamera.OccurCount += tempTotalCount;
                                    smartAlarmCameraTotal.OccurCount += tempTotalCount;

                                    // Same TakenType rules as the category loop, but without
                                    // monthly counts.
                                    switch (tempActionTakenType)
                                    {
                                        case 0:
                                            // 초기값 Default
                                            break;
                                        // TakenType 1 adds to MistakeCount.
                                        case 1:
                                            // 오류
                                            smartAlarmCamera.MistakeCount += tempTotalCount;
                                            smartAlarmCameraTotal.MistakeCount += tempTotalCount;
                                            break;
                                        // TakenType 2 adds to IncidentCount and is split further
                                        // by status.
                                        case 2:
                                            // 발생
                                            smartAlarmCamera.IncidentCount += tempTotalCount;
                                            smartAlarmCameraTotal.IncidentCount += tempTotalCount;

                                            // Here the status switch reads column 4,
                                            // AlarmStatusID, under the name tempAlarmStatus.
                                            switch (tempAlarmStatus)
                                            {
                                                // Status 6 adds to the solved count.
                                                case 6:
                                                    // 처리(실)
                                                    smartAlarmCamera.SolutionCount += tempTotalCount;
                                                    smartAlarmCameraTotal.SolutionCount += tempTotalCount;
                                                    break;
                                                // Status 7 adds to the unsolved count.
                                                case 7:
                                                    // 처리(미)
                                                    smartAlarmCamera.UnsolutionCount += tempTotalCount;
                                                    smartAlarmCameraTotal.UnsolutionCount += tempTotalCount;
                                                    break;
                                                // Other statuses count only as incidents.
                                                default:
                                                    break;
                                            }
                                            break;
                                        // Other TakenType values add only to OccurCount.
                                        default:
                                            break;
                                    }
                                }
                                // Flushes the last camera run. The camera grand total is written
                                // even when no rows came back, and the dictionary then holds only
                                // that entry.
                                if (tempString != string.Empty)
                                {
                                    // Stores the last camera run.
                                    if (!_smartalarmCameraStatistics.ContainsKey(tempString))
                                        _smartalarmCameraStatistics.Add(tempString, smartAlarmCamera);
                                    else
                                        _smartalarmCameraStatistics[tempString] = smartAlarmCamera;
                                }
                                // 총 합계 추가
                                _smartalarmCameraStatistics[_statisticsKey] = smartAlarmCameraTotal;
                            }
                            finally
                            {
                                // Closed before the using blocks dispose the command's connection.
                                dataReader.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region Constructors

        /// <summary>
        /// Builds the controls and places the preview. It does not touch the database, which waits
        /// for LoadData.
        /// </summary>
        public FormSmartAlarmStatistic()
        {
            // Must run first, because it creates panelReport.
            InitializeComponent();

            // tutorial and reportPreview refer to the same control.
            tutorial = reportPreview;

            // The preview fills panelReport.
            tutorial.Dock = DockStyle.Fill;
            tutorial.Visible = true;
            tutorial.BringToFront();
            tutorial.Focus();
            // The name comes from the project's resources.
            tutorial.TutorialName = Resources.AlarmReport;
            // Adding the preview here puts it in the lower row of the root layout.
            panelReport.Controls.Add(tutorial);
        }
        #endregion

        #region Method
        /// <summary>
        /// Sets the connection used by every query, fills the category checkboxes and creates the
        /// worker. It must run before the search button is used.
        /// </summary>
        public void LoadData(BRANELORConnection connection, bool isVisibleTraffic)
        {
            // Stored before CategoryInitialize, which reads the categories through Connection.
            this.connection = connection;
            // Starts with the full report. This does not change the report-type boxes.
            _report = 0;
            // Both date editors start at the current time.
            TimeGroupInitialize();
            // CategoryInitialize resets _selectCategory at its end. A filter built by checkbox
            // events before this call is replaced by the no-exclusion filter until the next box
            // change.
            CategoryInitialize();

            // Each LoadData call creates a new worker, and its handlers are attached once below.
            _bgWork = new BackgroundWorker();
            _bgWork.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread.
            _bgWork.DoWork += DoBackgroundWork;
            // RunWorkerCompleted runs on the synchronization context captured by RunWorkerAsync,
            // which here is the UI thread.
            _bgWork.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }
        #endregion

        #region Event
        /// <summary>
        /// Runs on the UI thread, where SetStatisticsTime reads the editors.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            #region 검색 시간 설정
            // SetStatisticsTime must succeed before the worker starts, because the worker reads
            // the bounds it sets. LoadData must have run, or _bgWork is null. BackgroundWorker
            // throws InvalidOperationException if RunWorkerAsync is called while a search is still
            // running.
            if (!SetStatisticsTime())
            {
                // The worker is not started, and no waiting form is shown.
                return;
            }
            #endregion

            //  통계 정보
            _bgWork.RunWorkerAsync();
            // RunWorkerCompleted is posted to the UI thread, so it cannot run before this call
            // even if the query finishes first.
            ShowWaitingForm();
        }

        /// <summary>
        /// DB내 Report 카테고리 초기화 진행 함수
        /// </summary>
        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            // The four report-type boxes act as one choice. Unchecking the others fires their
            // handlers, but those act only when checked, so there is no loop. Unchecking the
            // active box leaves _report unchanged.
            if (checkAll.Checked)
            {
                // 0 shows all three lists in the completed handler.
                _report = 0;
                checkCategory.Checked = false;
                checkCamera.Checked = false;
                checkUSer.Checked = false;
            }
        }

        /// <summary>
        /// Selects the report without the camera list.
        /// </summary>
        private void checkCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (checkCategory.Checked)
            {
                // 1 keeps the category and monthly lists and drops the camera list.
                _report = 1;
                checkAll.Checked = false;
                checkCamera.Checked = false;
                checkUSer.Checked = false;
            }
        }

        /// <summary>
        /// Selects the camera-only report.
        /// </summary>
        private void checkCamera_CheckedChanged(object sender, EventArgs e)
        {
            if (checkCamera.Checked)
            {
                // 2 passes only the camera list to the preview.
                _report = 2;
                checkAll.Checked = false;
                checkCategory.Checked = false;
                checkUSer.Checked = false;
            }
        }

        /// <summary>
        /// Selects the fourth report type.
        /// </summary>
        private void checkUSer_CheckedChanged(object sender, EventArgs e)
        {
            if (checkUSer.Checked)
            {
                // 3 matches no Activate branch in the completed handler.
                _report = 3;
                checkAll.Checked = false;
                checkCategory.Checked = false;
                checkCamera.Checked = false;
            }
        }

        /// <summary>
        /// Shared by all 20 category checkboxes. Each change rebuilds the full filter used by the
        /// next search.
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Called on both checking and unchecking. It re-reads every box, not only the sender.
            CategorySelectChange();
        }
        #endregion

        #region Designer

        /// <summary>
        /// InitializeComponent does not assign it, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Root layout: groupControl1 in row 0 and panelReport in row 1.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Its Click event is wired to btnSearch_Click.
        /// </summary>
        private SimpleButton btnSearch;
        /// <summary>
        /// Its DateTime sets the search start, and its Text appears in SearchTerm.
        /// </summary>
        private CustomDateEdit dateEditStartDate;
        /// <summary>
        /// Its DateTime sets the search end, and its Text appears in SearchTerm.
        /// </summary>
        private CustomDateEdit dateEditEndDate;
        /// <summary>
        /// Hosts the preview control that the constructor adds.
        /// </summary>
        private Panel panelReport;
        /// <summary>
        /// Holds both TeldaliaTableLayoutPanel panels.
        /// </summary>
        private GroupControl groupControl1;
        /// <summary>
        /// Report-type box for value 2. Each of the four boxes has its own CheckedChanged handler.
        /// </summary>
        private CheckEdit checkCamera;
        /// <summary>
        /// Report-type box for value 3.
        /// </summary>
        private CheckEdit checkUSer;
        /// <summary>
        /// Report-type box for value 1.
        /// </summary>
        private CheckEdit checkCategory;
        /// <summary>
        /// Report-type box for value 0.
        /// </summary>
        private CheckEdit checkAll;
        /// <summary>
        /// The checkEdit fields are declared out of number order. The flow panel adds them as
        /// checkEdit1 to checkEdit20, and all of them share checkEdit_CheckedChanged.
        /// </summary>
        private CheckEdit checkEdit7;
        private CheckEdit checkEdit8;
        private CheckEdit checkEdit9;
        private CheckEdit checkEdit10;
        private CheckEdit checkEdit11;
        private CheckEdit checkEdit12;
        private CheckEdit checkEdit6;
        private CheckEdit checkEdit5;
        private CheckEdit checkEdit4;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit2;
        /// <summary>
        /// Shows the first category in ID order.
        /// </summary>
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit13;
        /// <summary>
        /// Shows the 20th category, the last one with a box.
        /// </summary>
        private CheckEdit checkEdit20;
        private CheckEdit checkEdit19;
        private CheckEdit checkEdit18;
        private CheckEdit checkEdit17;
        private CheckEdit checkEdit16;
        private CheckEdit checkEdit15;
        private CheckEdit checkEdit14;
        /// <summary>
        /// Label in column 2, between the two date editors.
        /// </summary>
        private LabelControl labelControl2;
        /// <summary>
        /// Label in column 0, before the start date.
        /// </summary>
        private LabelControl labelControl1;
        /// <summary>
        /// Search row: labels, both dates, the search button and the four report-type boxes in
        /// columns 0 to 8.
        /// </summary>
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        /// <summary>
        /// Holds the 20 category boxes in number order.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Label in column 0, beside the category flow panel.
        /// </summary>
        private LabelControl labelControl3;
        /// <summary>
        /// Holds labelControl3 and the category flow panel.
        /// </summary>
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is called in every case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, loads layout and texts from the form's resource file through
        /// ApplyResources, GetString and GetObject, and wires each event handler. The BeginInit and
        /// SuspendLayout calls at the start are matched by EndInit and ResumeLayout at the end, so
        /// all properties are in place before layout runs. checkCamera and checkUSer also get their
        /// own skin, with the default look and feel turned off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmartAlarmStatistic));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelReport = new System.Windows.Forms.Panel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel2 = new TeldaliaTableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit13 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit14 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit16 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit17 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit18 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit19 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit20 = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEditStartDate = new CustomDateEdit();
            this.dateEditEndDate = new CustomDateEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.checkAll = new DevExpress.XtraEditors.CheckEdit();
            this.checkCategory = new DevExpress.XtraEditors.CheckEdit();
            this.checkCamera = new DevExpress.XtraEditors.CheckEdit();
            this.checkUSer = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit20.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCamera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUSer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.panelReport, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelReport
            // 
            this.panelReport.AccessibleDescription = null;
            this.panelReport.AccessibleName = null;
            resources.ApplyResources(this.panelReport, "panelReport");
            this.panelReport.BackgroundImage = null;
            this.panelReport.Font = null;
            this.panelReport.Name = "panelReport";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.groupControl1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            // 
            // teldaliaTableLayoutPanel2
            // 
            this.teldaliaTableLayoutPanel2.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.BackgroundImage = null;
            this.teldaliaTableLayoutPanel2.Controls.Add(this.labelControl3, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.teldaliaTableLayoutPanel2.Font = null;
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = null;
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = null;
            this.labelControl3.Appearance.Image = null;
            this.labelControl3.Appearance.PressedImage = null;
            this.labelControl3.Name = "labelControl3";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AccessibleDescription = null;
            this.flowLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackgroundImage = null;
            this.flowLayoutPanel1.Controls.Add(this.checkEdit1);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit2);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit3);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit4);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit5);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit6);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit7);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit8);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit9);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit10);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit11);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit12);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit13);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit14);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit15);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit16);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit17);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit18);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit19);
            this.flowLayoutPanel1.Controls.Add(this.checkEdit20);
            this.flowLayoutPanel1.Font = null;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.BackgroundImage = null;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AccessibleDescription = null;
            this.checkEdit1.Properties.AccessibleName = null;
            this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.BackgroundImage = null;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.AccessibleDescription = null;
            this.checkEdit2.Properties.AccessibleName = null;
            this.checkEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit2.Properties.AutoHeight")));
            this.checkEdit2.Properties.AutoWidth = true;
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.DisplayValueChecked = resources.GetString("checkEdit2.Properties.DisplayValueChecked");
            this.checkEdit2.Properties.DisplayValueGrayed = resources.GetString("checkEdit2.Properties.DisplayValueGrayed");
            this.checkEdit2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit2.Properties.DisplayValueUnchecked");
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.BackgroundImage = null;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.AccessibleDescription = null;
            this.checkEdit3.Properties.AccessibleName = null;
            this.checkEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit3.Properties.AutoHeight")));
            this.checkEdit3.Properties.AutoWidth = true;
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.DisplayValueChecked = resources.GetString("checkEdit3.Properties.DisplayValueChecked");
            this.checkEdit3.Properties.DisplayValueGrayed = resources.GetString("checkEdit3.Properties.DisplayValueGrayed");
            this.checkEdit3.Properties.DisplayValueUnchecked = resources.GetString("checkEdit3.Properties.DisplayValueUnchecked");
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.BackgroundImage = null;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.AccessibleDescription = null;
            this.checkEdit4.Properties.AccessibleName = null;
            this.checkEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit4.Properties.AutoHeight")));
            this.checkEdit4.Properties.AutoWidth = true;
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.Properties.DisplayValueChecked = resources.GetString("checkEdit4.Properties.DisplayValueChecked");
            this.checkEdit4.Properties.DisplayValueGrayed = resources.GetString("checkEdit4.Properties.DisplayValueGrayed");
            this.checkEdit4.Properties.DisplayValueUnchecked = resources.GetString("checkEdit4.Properties.DisplayValueUnchecked");
            this.checkEdit4.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit5
            // 
            resources.ApplyResources(this.checkEdit5, "checkEdit5");
            this.checkEdit5.BackgroundImage = null;
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.AccessibleDescription = null;
            this.checkEdit5.Properties.AccessibleName = null;
            this.checkEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit5.Properties.AutoHeight")));
            this.checkEdit5.Properties.AutoWidth = true;
            this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            this.checkEdit5.Properties.DisplayValueChecked = resources.GetString("checkEdit5.Properties.DisplayValueChecked");
            this.checkEdit5.Properties.DisplayValueGrayed = resources.GetString("checkEdit5.Properties.DisplayValueGrayed");
            this.checkEdit5.Properties.DisplayValueUnchecked = resources.GetString("checkEdit5.Properties.DisplayValueUnchecked");
            this.checkEdit5.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit6
            // 
            resources.ApplyResources(this.checkEdit6, "checkEdit6");
            this.checkEdit6.BackgroundImage = null;
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.AccessibleDescription = null;
            this.checkEdit6.Properties.AccessibleName = null;
            this.checkEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit6.Properties.AutoHeight")));
            this.checkEdit6.Properties.AutoWidth = true;
            this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
            this.checkEdit6.Properties.DisplayValueChecked = resources.GetString("checkEdit6.Properties.DisplayValueChecked");
            this.checkEdit6.Properties.DisplayValueGrayed = resources.GetString("checkEdit6.Properties.DisplayValueGrayed");
            this.checkEdit6.Properties.DisplayValueUnchecked = resources.GetString("checkEdit6.Properties.DisplayValueUnchecked");
            this.checkEdit6.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit7
            // 
            resources.ApplyResources(this.checkEdit7, "checkEdit7");
            this.checkEdit7.BackgroundImage = null;
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.AccessibleDescription = null;
            this.checkEdit7.Properties.AccessibleName = null;
            this.checkEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit7.Properties.AutoHeight")));
            this.checkEdit7.Properties.AutoWidth = true;
            this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
            this.checkEdit7.Properties.DisplayValueChecked = resources.GetString("checkEdit7.Properties.DisplayValueChecked");
            this.checkEdit7.Properties.DisplayValueGrayed = resources.GetString("checkEdit7.Properties.DisplayValueGrayed");
            this.checkEdit7.Properties.DisplayValueUnchecked = resources.GetString("checkEdit7.Properties.DisplayValueUnchecked");
            this.checkEdit7.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit8
            // 
            resources.ApplyResources(this.checkEdit8, "checkEdit8");
            this.checkEdit8.BackgroundImage = null;
            this.checkEdit8.Name = "checkEdit8";
            this.checkEdit8.Properties.AccessibleDescription = null;
            this.checkEdit8.Properties.AccessibleName = null;
            this.checkEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit8.Properties.AutoHeight")));
            this.checkEdit8.Properties.AutoWidth = true;
            this.checkEdit8.Properties.Caption = resources.GetString("checkEdit8.Properties.Caption");
            this.checkEdit8.Properties.DisplayValueChecked = resources.GetString("checkEdit8.Properties.DisplayValueChecked");
            this.checkEdit8.Properties.DisplayValueGrayed = resources.GetString("checkEdit8.Properties.DisplayValueGrayed");
            this.checkEdit8.Properties.DisplayValueUnchecked = resources.GetString("checkEdit8.Properties.DisplayValueUnchecked");
            this.checkEdit8.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit9
            // 
            resources.ApplyResources(this.checkEdit9, "checkEdit9");
            this.checkEdit9.BackgroundImage = null;
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.AccessibleDescription = null;
            this.checkEdit9.Properties.AccessibleName = null;
            this.checkEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit9.Properties.AutoHeight")));
            this.checkEdit9.Properties.AutoWidth = true;
            this.checkEdit9.Properties.Caption = resources.GetString("checkEdit9.Properties.Caption");
            this.checkEdit9.Properties.DisplayValueChecked = resources.GetString("checkEdit9.Properties.DisplayValueChecked");
            this.checkEdit9.Properties.DisplayValueGrayed = resources.GetString("checkEdit9.Properties.DisplayValueGrayed");
            this.checkEdit9.Properties.DisplayValueUnchecked = resources.GetString("checkEdit9.Properties.DisplayValueUnchecked");
            this.checkEdit9.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit10
            // 
            resources.ApplyResources(this.checkEdit10, "checkEdit10");
            this.checkEdit10.BackgroundImage = null;
            this.checkEdit10.Name = "checkEdit10";
            this.checkEdit10.Properties.AccessibleDescription = null;
            this.checkEdit10.Properties.AccessibleName = null;
            this.checkEdit10.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit10.Properties.AutoHeight")));
            this.checkEdit10.Properties.AutoWidth = true;
            this.checkEdit10.Properties.Caption = resources.GetString("checkEdit10.Properties.Caption");
            this.checkEdit10.Properties.DisplayValueChecked = resources.GetString("checkEdit10.Properties.DisplayValueChecked");
            this.checkEdit10.Properties.DisplayValueGrayed = resources.GetString("checkEdit10.Properties.DisplayValueGrayed");
            this.checkEdit10.Properties.DisplayValueUnchecked = resources.GetString("checkEdit10.Properties.DisplayValueUnchecked");
            this.checkEdit10.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit11
            // 
            resources.ApplyResources(this.checkEdit11, "checkEdit11");
            this.checkEdit11.BackgroundImage = null;
            this.checkEdit11.Name = "checkEdit11";
            this.checkEdit11.Properties.AccessibleDescription = null;
            this.checkEdit11.Properties.AccessibleName = null;
            this.checkEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit11.Properties.AutoHeight")));
            this.checkEdit11.Properties.AutoWidth = true;
            this.checkEdit11.Properties.Caption = resources.GetString("checkEdit11.Properties.Caption");
            this.checkEdit11.Properties.DisplayValueChecked = resources.GetString("checkEdit11.Properties.DisplayValueChecked");
            this.checkEdit11.Properties.DisplayValueGrayed = resources.GetString("checkEdit11.Properties.DisplayValueGrayed");
            this.checkEdit11.Properties.DisplayValueUnchecked = resources.GetString("checkEdit11.Properties.DisplayValueUnchecked");
            this.checkEdit11.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit12
            // 
            resources.ApplyResources(this.checkEdit12, "checkEdit12");
            this.checkEdit12.BackgroundImage = null;
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.AccessibleDescription = null;
            this.checkEdit12.Properties.AccessibleName = null;
            this.checkEdit12.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit12.Properties.AutoHeight")));
            this.checkEdit12.Properties.AutoWidth = true;
            this.checkEdit12.Properties.Caption = resources.GetString("checkEdit12.Properties.Caption");
            this.checkEdit12.Properties.DisplayValueChecked = resources.GetString("checkEdit12.Properties.DisplayValueChecked");
            this.checkEdit12.Properties.DisplayValueGrayed = resources.GetString("checkEdit12.Properties.DisplayValueGrayed");
            this.checkEdit12.Properties.DisplayValueUnchecked = resources.GetString("checkEdit12.Properties.DisplayValueUnchecked");
            this.checkEdit12.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit13
            // 
            resources.ApplyResources(this.checkEdit13, "checkEdit13");
            this.checkEdit13.BackgroundImage = null;
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.AccessibleDescription = null;
            this.checkEdit13.Properties.AccessibleName = null;
            this.checkEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit13.Properties.AutoHeight")));
            this.checkEdit13.Properties.AutoWidth = true;
            this.checkEdit13.Properties.Caption = resources.GetString("checkEdit13.Properties.Caption");
            this.checkEdit13.Properties.DisplayValueChecked = resources.GetString("checkEdit13.Properties.DisplayValueChecked");
            this.checkEdit13.Properties.DisplayValueGrayed = resources.GetString("checkEdit13.Properties.DisplayValueGrayed");
            this.checkEdit13.Properties.DisplayValueUnchecked = resources.GetString("checkEdit13.Properties.DisplayValueUnchecked");
            this.checkEdit13.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit14
            // 
            resources.ApplyResources(this.checkEdit14, "checkEdit14");
            this.checkEdit14.BackgroundImage = null;
            this.checkEdit14.Name = "checkEdit14";
            this.checkEdit14.Properties.AccessibleDescription = null;
            this.checkEdit14.Properties.AccessibleName = null;
            this.checkEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit14.Properties.AutoHeight")));
            this.checkEdit14.Properties.AutoWidth = true;
            this.checkEdit14.Properties.Caption = resources.GetString("checkEdit14.Properties.Caption");
            this.checkEdit14.Properties.DisplayValueChecked = resources.GetString("checkEdit14.Properties.DisplayValueChecked");
            this.checkEdit14.Properties.DisplayValueGrayed = resources.GetString("checkEdit14.Properties.DisplayValueGrayed");
            this.checkEdit14.Properties.DisplayValueUnchecked = resources.GetString("checkEdit14.Properties.DisplayValueUnchecked");
            this.checkEdit14.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit15
            // 
            resources.ApplyResources(this.checkEdit15, "checkEdit15");
            this.checkEdit15.BackgroundImage = null;
            this.checkEdit15.Name = "checkEdit15";
            this.checkEdit15.Properties.AccessibleDescription = null;
            this.checkEdit15.Properties.AccessibleName = null;
            this.checkEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit15.Properties.AutoHeight")));
            this.checkEdit15.Properties.AutoWidth = true;
            this.checkEdit15.Properties.Caption = resources.GetString("checkEdit15.Properties.Caption");
            this.checkEdit15.Properties.DisplayValueChecked = resources.GetString("checkEdit15.Properties.DisplayValueChecked");
            this.checkEdit15.Properties.DisplayValueGrayed = resources.GetString("checkEdit15.Properties.DisplayValueGrayed");
            this.checkEdit15.Properties.DisplayValueUnchecked = resources.GetString("checkEdit15.Properties.DisplayValueUnchecked");
            this.checkEdit15.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit16
            // 
            resources.ApplyResources(this.checkEdit16, "checkEdit16");
            this.checkEdit16.BackgroundImage = null;
            this.checkEdit16.Name = "checkEdit16";
            this.checkEdit16.Properties.AccessibleDescription = null;
            this.checkEdit16.Properties.AccessibleName = null;
            this.checkEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit16.Properties.AutoHeight")));
            this.checkEdit16.Properties.AutoWidth = true;
            this.checkEdit16.Properties.Caption = resources.GetString("checkEdit16.Properties.Caption");
            this.checkEdit16.Properties.DisplayValueChecked = resources.GetString("checkEdit16.Properties.DisplayValueChecked");
            this.checkEdit16.Properties.DisplayValueGrayed = resources.GetString("checkEdit16.Properties.DisplayValueGrayed");
            this.checkEdit16.Properties.DisplayValueUnchecked = resources.GetString("checkEdit16.Properties.DisplayValueUnchecked");
            this.checkEdit16.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit17
            // 
            resources.ApplyResources(this.checkEdit17, "checkEdit17");
            this.checkEdit17.BackgroundImage = null;
            this.checkEdit17.Name = "checkEdit17";
            this.checkEdit17.Properties.AccessibleDescription = null;
            this.checkEdit17.Properties.AccessibleName = null;
            this.checkEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit17.Properties.AutoHeight")));
            this.checkEdit17.Properties.AutoWidth = true;
            this.checkEdit17.Properties.Caption = resources.GetString("checkEdit17.Properties.Caption");
            this.checkEdit17.Properties.DisplayValueChecked = resources.GetString("checkEdit17.Properties.DisplayValueChecked");
            this.checkEdit17.Properties.DisplayValueGrayed = resources.GetString("checkEdit17.Properties.DisplayValueGrayed");
            this.checkEdit17.Properties.DisplayValueUnchecked = resources.GetString("checkEdit17.Properties.DisplayValueUnchecked");
            this.checkEdit17.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit18
            // 
            resources.ApplyResources(this.checkEdit18, "checkEdit18");
            this.checkEdit18.BackgroundImage = null;
            this.checkEdit18.Name = "checkEdit18";
            this.checkEdit18.Properties.AccessibleDescription = null;
            this.checkEdit18.Properties.AccessibleName = null;
            this.checkEdit18.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit18.Properties.AutoHeight")));
            this.checkEdit18.Properties.AutoWidth = true;
            this.checkEdit18.Properties.Caption = resources.GetString("checkEdit18.Properties.Caption");
            this.checkEdit18.Properties.DisplayValueChecked = resources.GetString("checkEdit18.Properties.DisplayValueChecked");
            this.checkEdit18.Properties.DisplayValueGrayed = resources.GetString("checkEdit18.Properties.DisplayValueGrayed");
            this.checkEdit18.Properties.DisplayValueUnchecked = resources.GetString("checkEdit18.Properties.DisplayValueUnchecked");
            this.checkEdit18.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit19
            // 
            resources.ApplyResources(this.checkEdit19, "checkEdit19");
            this.checkEdit19.BackgroundImage = null;
            this.checkEdit19.Name = "checkEdit19";
            this.checkEdit19.Properties.AccessibleDescription = null;
            this.checkEdit19.Properties.AccessibleName = null;
            this.checkEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit19.Properties.AutoHeight")));
            this.checkEdit19.Properties.AutoWidth = true;
            this.checkEdit19.Properties.Caption = resources.GetString("checkEdit19.Properties.Caption");
            this.checkEdit19.Properties.DisplayValueChecked = resources.GetString("checkEdit19.Properties.DisplayValueChecked");
            this.checkEdit19.Properties.DisplayValueGrayed = resources.GetString("checkEdit19.Properties.DisplayValueGrayed");
            this.checkEdit19.Properties.DisplayValueUnchecked = resources.GetString("checkEdit19.Properties.DisplayValueUnchecked");
            this.checkEdit19.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit20
            // 
            resources.ApplyResources(this.checkEdit20, "checkEdit20");
            this.checkEdit20.BackgroundImage = null;
            this.checkEdit20.Name = "checkEdit20";
            this.checkEdit20.Properties.AccessibleDescription = null;
            this.checkEdit20.Properties.AccessibleName = null;
            this.checkEdit20.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit20.Properties.AutoHeight")));
            this.checkEdit20.Properties.AutoWidth = true;
            this.checkEdit20.Properties.Caption = resources.GetString("checkEdit20.Properties.Caption");
            this.checkEdit20.Properties.DisplayValueChecked = resources.GetString("checkEdit20.Properties.DisplayValueChecked");
            this.checkEdit20.Properties.DisplayValueGrayed = resources.GetString("checkEdit20.Properties.DisplayValueGrayed");
            this.checkEdit20.Properties.DisplayValueUnchecked = resources.GetString("checkEdit20.Properties.DisplayValueUnchecked");
            this.checkEdit20.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.dateEditStartDate, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.dateEditEndDate, 3, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.btnSearch, 4, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkAll, 5, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkCategory, 6, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkCamera, 7, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkUSer, 8, 0);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = null;
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = null;
            this.labelControl2.Appearance.Image = null;
            this.labelControl2.Appearance.PressedImage = null;
            this.labelControl2.Name = "labelControl2";
            // 
            // dateEditStartDate
            // 
            resources.ApplyResources(this.dateEditStartDate, "dateEditStartDate");
            this.dateEditStartDate.BackgroundImage = null;
            this.dateEditStartDate.EditValue = null;
            this.dateEditStartDate.Name = "dateEditStartDate";
            this.dateEditStartDate.Properties.AccessibleDescription = null;
            this.dateEditStartDate.Properties.AccessibleName = null;
            this.dateEditStartDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dateEditStartDate.Properties.Appearance.Font")));
            this.dateEditStartDate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dateEditStartDate.Properties.Appearance.GradientMode")));
            this.dateEditStartDate.Properties.Appearance.Image = null;
            this.dateEditStartDate.Properties.Appearance.Options.UseFont = true;
            this.dateEditStartDate.Properties.AutoHeight = ((bool)(resources.GetObject("dateEditStartDate.Properties.AutoHeight")));
            this.dateEditStartDate.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("dateEditStartDate.Properties.Buttons"))))});
            this.dateEditStartDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditStartDate.Properties.Mask.AutoComplete")));
            this.dateEditStartDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditStartDate.Properties.Mask.BeepOnError")));
            this.dateEditStartDate.Properties.Mask.EditMask = resources.GetString("dateEditStartDate.Properties.Mask.EditMask");
            this.dateEditStartDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditStartDate.Properties.Mask.IgnoreMaskBlank")));
            this.dateEditStartDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStartDate.Properties.Mask.MaskType")));
            this.dateEditStartDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditStartDate.Properties.Mask.PlaceHolder")));
            this.dateEditStartDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditStartDate.Properties.Mask.SaveLiteral")));
            this.dateEditStartDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditStartDate.Properties.Mask.ShowPlaceHolders")));
            this.dateEditStartDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditStartDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dateEditStartDate.Properties.NullValuePrompt = resources.GetString("dateEditStartDate.Properties.NullValuePrompt");
            this.dateEditStartDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditStartDate.Properties.NullValuePromptShowForEmptyValue")));
            this.dateEditStartDate.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.dateEditStartDate.Properties.VistaTimeProperties.AccessibleName = null;
            this.dateEditStartDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.AutoHeight")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dateEditStartDate.Properties.VistaTimeProperties.Mask.EditMask");
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.dateEditStartDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.dateEditStartDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dateEditStartDate.Properties.VistaTimeProperties.NullValuePrompt");
            this.dateEditStartDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditStartDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // dateEditEndDate
            // 
            resources.ApplyResources(this.dateEditEndDate, "dateEditEndDate");
            this.dateEditEndDate.BackgroundImage = null;
            this.dateEditEndDate.EditValue = null;
            this.dateEditEndDate.Name = "dateEditEndDate";
            this.dateEditEndDate.Properties.AccessibleDescription = null;
            this.dateEditEndDate.Properties.AccessibleName = null;
            this.dateEditEndDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dateEditEndDate.Properties.Appearance.Font")));
            this.dateEditEndDate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dateEditEndDate.Properties.Appearance.GradientMode")));
            this.dateEditEndDate.Properties.Appearance.Image = null;
            this.dateEditEndDate.Properties.Appearance.Options.UseFont = true;
            this.dateEditEndDate.Properties.AutoHeight = ((bool)(resources.GetObject("dateEditEndDate.Properties.AutoHeight")));
            this.dateEditEndDate.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("dateEditEndDate.Properties.Buttons"))))});
            this.dateEditEndDate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditEndDate.Properties.Mask.AutoComplete")));
            this.dateEditEndDate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditEndDate.Properties.Mask.BeepOnError")));
            this.dateEditEndDate.Properties.Mask.EditMask = resources.GetString("dateEditEndDate.Properties.Mask.EditMask");
            this.dateEditEndDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditEndDate.Properties.Mask.IgnoreMaskBlank")));
            this.dateEditEndDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditEndDate.Properties.Mask.MaskType")));
            this.dateEditEndDate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditEndDate.Properties.Mask.PlaceHolder")));
            this.dateEditEndDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditEndDate.Properties.Mask.SaveLiteral")));
            this.dateEditEndDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditEndDate.Properties.Mask.ShowPlaceHolders")));
            this.dateEditEndDate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditEndDate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dateEditEndDate.Properties.NullValuePrompt = resources.GetString("dateEditEndDate.Properties.NullValuePrompt");
            this.dateEditEndDate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditEndDate.Properties.NullValuePromptShowForEmptyValue")));
            this.dateEditEndDate.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.dateEditEndDate.Properties.VistaTimeProperties.AccessibleName = null;
            this.dateEditEndDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.AutoHeight")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dateEditEndDate.Properties.VistaTimeProperties.Mask.EditMask");
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.dateEditEndDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.dateEditEndDate.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dateEditEndDate.Properties.VistaTimeProperties.NullValuePrompt");
            this.dateEditEndDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEditEndDate.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = null;
            this.btnSearch.AccessibleName = null;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSearch.Appearance.Font")));
            this.btnSearch.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnSearch.Appearance.GradientMode")));
            this.btnSearch.Appearance.Image = null;
            this.btnSearch.Appearance.Options.UseFont = true;
            this.btnSearch.BackgroundImage = null;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // checkAll
            // 
            resources.ApplyResources(this.checkAll, "checkAll");
            this.checkAll.BackgroundImage = null;
            this.checkAll.Name = "checkAll";
            this.checkAll.Properties.AccessibleDescription = null;
            this.checkAll.Properties.AccessibleName = null;
            this.checkAll.Properties.AutoHeight = ((bool)(resources.GetObject("checkAll.Properties.AutoHeight")));
            this.checkAll.Properties.AutoWidth = true;
            this.checkAll.Properties.Caption = resources.GetString("checkAll.Properties.Caption");
            this.checkAll.Properties.DisplayValueChecked = resources.GetString("checkAll.Properties.DisplayValueChecked");
            this.checkAll.Properties.DisplayValueGrayed = resources.GetString("checkAll.Properties.DisplayValueGrayed");
            this.checkAll.Properties.DisplayValueUnchecked = resources.GetString("checkAll.Properties.DisplayValueUnchecked");
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkAll_CheckedChanged);
            // 
            // checkCategory
            // 
            resources.ApplyResources(this.checkCategory, "checkCategory");
            this.checkCategory.BackgroundImage = null;
            this.checkCategory.Name = "checkCategory";
            this.checkCategory.Properties.AccessibleDescription = null;
            this.checkCategory.Properties.AccessibleName = null;
            this.checkCategory.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("checkCategory.Properties.Appearance.ForeColor")));
            this.checkCategory.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkCategory.Properties.Appearance.GradientMode")));
            this.checkCategory.Properties.Appearance.Image = null;
            this.checkCategory.Properties.Appearance.Options.UseForeColor = true;
            this.checkCategory.Properties.AutoHeight = ((bool)(resources.GetObject("checkCategory.Properties.AutoHeight")));
            this.checkCategory.Properties.AutoWidth = true;
            this.checkCategory.Properties.Caption = resources.GetString("checkCategory.Properties.Caption");
            this.checkCategory.Properties.DisplayValueChecked = resources.GetString("checkCategory.Properties.DisplayValueChecked");
            this.checkCategory.Properties.DisplayValueGrayed = resources.GetString("checkCategory.Properties.DisplayValueGrayed");
            this.checkCategory.Properties.DisplayValueUnchecked = resources.GetString("checkCategory.Properties.DisplayValueUnchecked");
            this.checkCategory.CheckedChanged += new System.EventHandler(this.checkCategory_CheckedChanged);
            // 
            // checkCamera
            // 
            resources.ApplyResources(this.checkCamera, "checkCamera");
            this.checkCamera.BackgroundImage = null;
            this.checkCamera.Name = "checkCamera";
            this.checkCamera.Properties.AccessibleDescription = null;
            this.checkCamera.Properties.AccessibleName = null;
            this.checkCamera.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("checkCamera.Properties.Appearance.ForeColor")));
            this.checkCamera.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkCamera.Properties.Appearance.GradientMode")));
            this.checkCamera.Properties.Appearance.Image = null;
            this.checkCamera.Properties.Appearance.Options.UseForeColor = true;
            this.checkCamera.Properties.AutoHeight = ((bool)(resources.GetObject("checkCamera.Properties.AutoHeight")));
            this.checkCamera.Properties.AutoWidth = true;
            this.checkCamera.Properties.Caption = resources.GetString("checkCamera.Properties.Caption");
            this.checkCamera.Properties.DisplayValueChecked = resources.GetString("checkCamera.Properties.DisplayValueChecked");
            this.checkCamera.Properties.DisplayValueGrayed = resources.GetString("checkCamera.Properties.DisplayValueGrayed");
            this.checkCamera.Properties.DisplayValueUnchecked = resources.GetString("checkCamera.Properties.DisplayValueUnchecked");
            this.checkCamera.Properties.LookAndFeel.SkinName = "McSkin";
            this.checkCamera.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkCamera.CheckedChanged += new System.EventHandler(this.checkCamera_CheckedChanged);
            // 
            // checkUSer
            // 
            resources.ApplyResources(this.checkUSer, "checkUSer");
            this.checkUSer.BackgroundImage = null;
            this.checkUSer.Name = "checkUSer";
            this.checkUSer.Properties.AccessibleDescription = null;
            this.checkUSer.Properties.AccessibleName = null;
            this.checkUSer.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("checkUSer.Properties.Appearance.ForeColor")));
            this.checkUSer.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkUSer.Properties.Appearance.GradientMode")));
            this.checkUSer.Properties.Appearance.Image = null;
            this.checkUSer.Properties.Appearance.Options.UseForeColor = true;
            this.checkUSer.Properties.AutoHeight = ((bool)(resources.GetObject("checkUSer.Properties.AutoHeight")));
            this.checkUSer.Properties.AutoWidth = true;
            this.checkUSer.Properties.Caption = resources.GetString("checkUSer.Properties.Caption");
            this.checkUSer.Properties.DisplayValueChecked = resources.GetString("checkUSer.Properties.DisplayValueChecked");
            this.checkUSer.Properties.DisplayValueGrayed = resources.GetString("checkUSer.Properties.DisplayValueGrayed");
            this.checkUSer.Properties.DisplayValueUnchecked = resources.GetString("checkUSer.Properties.DisplayValueUnchecked");
            this.checkUSer.Properties.LookAndFeel.SkinName = "McSkin";
            this.checkUSer.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkUSer.CheckedChanged += new System.EventHandler(this.checkUSer_CheckedChanged);
            // 
            // FormSmartAlarmStatistic
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormSmartAlarmStatistic";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit20.Properties)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCamera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUSer.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
