/*
 * Shows the action history of one alarm event in a read-only list. Either LoadData overload stores
 * the connection and the event log ID, then GetData starts a background thread that queries that
 * event's ActionLog entities and passes them to LoadHistory. LoadHistory re-runs itself on the UI
 * thread and decodes each log's XML into an ActionAssignAlarm. It then resolves device, user and
 * command names through the connection's data service before adding a row. The _dataThread field
 * keeps a second load from starting while one is running.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Actions;
using Teldalia.Common.Data;
using Teldalia.Common;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.AlarmManager
{
    public partial class FormAlarmHistory : CustomXtraForm
    {
        #region Variable declarations

        /// <summary>
        /// Supplies the data service used both to query action logs and to look up devices, users
        /// and cameras by ID.
        /// </summary>
        private BRANELORConnection _connection;
        private EventInstance _eventInstance;
        private Int32 _eventLogID;
        /// <summary>
        /// Text written into the first and fourth column of every row; only the first LoadData
        /// overload sets it.
        /// </summary>
        private String _eventIDDisplay;

        /// <summary>
        /// Non-null while a load runs; GetDataThread clears it once the rows are filled, so a later
        /// LoadData can start a new load.
        /// </summary>
        private Thread _dataThread;

        #endregion

        #region Forms menu, constructor, destructor

        public FormAlarmHistory()
        {
            InitializeComponent();
        }

        #endregion

        #region Thread, load data

        public void LoadData(BRANELORConnection connection, String eventIDDisplay, Int32 eventLogID)
        {
            _connection = connection;
            _eventLogID = eventLogID;
            _eventIDDisplay = eventIDDisplay;

            GetData();
        }

        /// <summary>
        /// Takes the event log ID from the instance's EventLog; the displayed identifier keeps
        /// whatever value an earlier call left.
        /// </summary>
        public void LoadData(BRANELORConnection connection, EventInstance eventInstance)
        {
            _connection = connection;
            _eventInstance = eventInstance;
            _eventLogID = _eventInstance.EventLog.EventLogID;

            GetData();
        }

        private void LoadHistory(SortedBindingList<ActionLog> actionLogs)
        {
            // The loader thread calls this, so the body re-runs on the UI thread through a
            // blocking Invoke; if the form is already disposed or has no handle, the exceptions
            // are swallowed and the rows are dropped.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        LoadHistory(actionLogs);
                    }));
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
                return;
            }

            // Clearing first means an empty result leaves the list empty instead of showing rows
            // from a previous load.
            lstActionLog.Nodes.Clear();

            String deviceName;
            String fromUserName;
            String toUserName;
            String commandTypeName;
            String message;

            ActionAssignAlarm action;
            Device device;
            User user;
            Camera camera;

            try
            {
                if (actionLogs.Count > 0)
                {
                    foreach (ActionLog actionlog in actionLogs)
                    {
                        #region Get xml data

                        // Every value restarts empty for each log, so a log whose XML yields no
                        // action still produces a row with only the identifier and the local time
                        // filled in.
                        deviceName = String.Empty;
                        fromUserName = String.Empty;
                        toUserName = String.Empty;
                        commandTypeName = String.Empty;
                        message = String.Empty;

                        action = null;
                        Utilities.DeserializeXml<ActionAssignAlarm>(actionlog.ActionLogXml, out action);

                        if (action != null)
                        {
                            // DeviceName
                            if (action.AssignEventInformation != null)
                            {
                                // DeviceName for Device
                                device = _connection.Data.FindEntityByID<Device>(action.AssignEventInformation.DeviceID);
                                if (device != null)
                                {
                                    deviceName = device.DeviceName;
                                }

                                // DeviceName for CameraOfSmartPolice
                                if (device == null && action.AlarmUser != null && action.AlarmUser.UserType == ActionAssignAlarm.ActionAssignUserType.SmartPolice)
                                {
                                    // No device matched the ID and the alarm went to a SmartPolice
                                    // user, so the name comes from the device of the camera linked
                                    // to that user. It stays empty when the user, its SmartPolice
                                    // data or the camera is missing, or when CameraID is not
                                    // positive.
                                    user = _connection.Data.FindEntityByID<User>(action.AlarmUser.UserID);
                                    if (user != null && user.SmartPolice != null && user.SmartPolice.CameraID > 0)
                                    {
                                        camera = _connection.Data.FindEntityByID<Camera>(user.SmartPolice.CameraID);

                                        if (camera != null)
                                        {
                                            deviceName = camera.Device.DeviceName;
                                        }
                                    }
                                }
                            }

                            // FromUserName
                            user = _connection.Data.FindEntityByID<User>(action.FromUser.UserID);
                            if (user != null)
                            {
                                if (user.SmartPolice != null)
                                {
                                    // A user with SmartPolice data is labelled as mobile, so user
                                    // name ops1 gives "ops1 / Mobile". Other users get their name
                                    // followed by the user type taken from the action.
                                    fromUserName = String.Format("{0} / Mobile", user.UserName);
                                }
                                else
                                {
                                    fromUserName = String.Format("{0} / {1}", user.UserName, action.FromUser.UserType.ToString());
                                }
                            }

                            // ToUserName = UserName != null ? UserName : UserType
                            if (action.ToUser.UserType != ActionAssignAlarm.ActionAssignUserType.Partner)
                            {
                                user = _connection.Data.FindEntityByID<User>(action.ToUser.UserID);
                                if (user != null)
                                {
                                    if (user.SmartPolice != null)
                                    {
                                        toUserName = String.Format("{0} / Mobile", user.UserName);
                                    }
                                    else
                                    {
                                        toUserName = String.Format("{0} / {1}", user.UserName, action.ToUser.UserType.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Partner recipients are not looked up; the row shows only the
                                // user type name.
                                toUserName = action.ToUser.UserType.ToString();
                            }

                            // CommandName
                            if (action.CommandType == ActionAssignAlarm.SendCommandType.AssignAlarm)
                            {
                                // Only these four command types map to localized resource text;
                                // any other value leaves the column empty.
                                commandTypeName = Properties.Resources.AssignAlarm;
                            }
                            else if (action.CommandType == ActionAssignAlarm.SendCommandType.ResolveAlarm)
                            {
                                commandTypeName = Properties.Resources.ResolveAlarm;
                            }
                            else if (action.CommandType == ActionAssignAlarm.SendCommandType.UnsolveAlarm)
                            {
                                commandTypeName = Properties.Resources.UnsolveAlarm;
                            }
                            else if (action.CommandType == ActionAssignAlarm.SendCommandType.IgnoreAlarm)
                            {
                                commandTypeName = Properties.Resources.IgnoreAlarm;
                            }

                            // Message
                            message = action.Message;
                        }

                        #endregion

                        // Values follow the order of the list's columns: ID, date, device, event
                        // type, from user, to user, command, message. The date column uses format
                        // "T", so only the local time of day is shown.
                        lstActionLog.AppendNode(
                            new object[]
                            {
                                _eventIDDisplay,
                                actionlog.LogDateTime.ToLocalTime(),
                                deviceName,
                                _eventIDDisplay,
                                fromUserName,
                                toUserName,
                                commandTypeName,
                                message
                            }, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building rows ends the loop; rows added before it stay in the
                // list, and the error text is shown under the form's caption.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetData()
        {
            // A call while a load is running starts no new thread, even if LoadData has just
            // changed the fields.
            if (_dataThread == null)
            {
                _dataThread = new Thread(new ThreadStart(GetDataThread));
                // Being a background thread, it does not keep the process alive if the application
                // exits during the query.
                _dataThread.IsBackground = true;
                _dataThread.Start();
            }
        }

        private void GetDataThread()
        {
            LoadHistory(GetActionLog(_eventLogID));
            // Invoke waits for the UI update, so the guard stays set until the rows are in place.
            _dataThread = null;
        }

        private SortedBindingList<ActionLog> GetActionLog(int eventLogID)
        {
            IClientDataService data = _connection.Data;
            EntityFilterCriteria[] filters =
                new EntityFilterCriteria[] {
                    new EntityFilterCriteria(EntityField.ActionLog_EventLogID, eventLogID)
                };
            // Only a filter matching ActionLog_EventLogID to the given ID is passed; the other two
            // arguments are null.
            SortedBindingList<ActionLog> actionLogs =
                _connection.Data.GetFilteredEntityList<ActionLog>(filters, null, null);

            return actionLogs;
        }

        #endregion

        #region Form button events

        /// <summary>
        /// Close the form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
