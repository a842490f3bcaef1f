/*
 * Lets the user give each camera device at most one schedule, stored as a RecognitionSchedule
 * record. LoadData binds the device list and the schedule list to the connection's data model,
 * then shows the schedule of the focused device. Clicking a device runs FindSchedule, which checks
 * that device's stored schedule and disables the page buttons. Checking a schedule cuts the checks
 * down to the focused one and enables the buttons. OK or Apply writes the choice through
 * SaveChanges, while No or Cancel reloads the focused device's stored schedule and drops the
 * unsaved edit.
 */
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Recognition schedule assignment per device within a site view context
    /// </summary>
	public partial class FormRecognitionSchedule : XtraForm
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public FormRecognitionSchedule() {
			InitializeComponent();
		}

		/// <summary>
		/// Gives the first checked schedule, or null when nothing is checked;
		/// lstSchedules_CheckedChanged keeps the check count at one or zero.
		/// </summary>
		public Schedule SelectedSchedule {
			get {
                if (lstSchedules.CheckedItems.Count > 0)
                    return lstSchedules.CheckedItems[0] as Schedule;
                return null;
			}
		}

        /// <summary>
        /// For each layout tile, the first assignment with the same X and Y and a camera adds that
        /// camera's device, so devices follow tile order and empty tiles add nothing. Example:
        /// tiles at (0,0) and (1,0) with a camera assigned only at (1,0) yield one device.
        /// </summary>
        public void LoadData(BRANELORConnection connection, ViewLayout viewLayout)
        {
            SortedBindingList<Device> devices = new SortedBindingList<Device>();
            for (int i = 0; i < viewLayout.Layout.Tiles.Count; i++)
            {
                foreach (var tile in viewLayout.TileAssignments)
                {
                    if (viewLayout.Layout.Tiles[i].PositionX == tile.Position.X)
                    {
                        if (viewLayout.Layout.Tiles[i].PositionY == tile.Position.Y && tile.Camera != null)
                        {
                            devices.Add(tile.Camera.Device);
                            break;
                        }
                    }
                }
            }
            LoadData(connection, devices);

        }

		/// <summary>
		/// Has to run before any other use of the form, because DataModel and every lookup read the
		/// connection stored here.
		/// </summary>
		public void LoadData(BRANELORConnection connection, SortedBindingList<Device> devices)
		{
			_connection = connection;
            _devices = devices;

            lstDevices.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() {
                TeldaliaNodeType.AnalogCamera,
                TeldaliaNodeType.IPCamera
            });
            lstDevices.TreeData = _devices;
            lstDevices.CustomRefreshDataSource(false);

			lstSchedules.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() {
                TeldaliaNodeType.Schedule,
            });
            lstSchedules.TreeData = DataModel.Schedules;
            lstSchedules.CustomRefreshDataSource(false);

            // Null event args are fine here because the handler never reads them; this shows the
            // schedule of whichever device the list focused after binding.
            lstDevices_MouseClick(this, null);
		}

		#region Private Fields

        /// <summary>
        /// Valid only after LoadData has set _connection.
        /// </summary>
        private DataModel DataModel
        {
            get { return _connection.Data; }
        }

        private BRANELORConnection _connection;

        private SortedBindingList<Device> _devices;

        /// <summary>
        /// Set by FindSchedule and read by SaveChanges, which does nothing while it is still null.
        /// </summary>
        private Device _selectedDevice;

		#endregion

		#region Private Functions

        /// <summary>
        /// Replaces the camera's schedule inside one transaction: the old record is removed first,
        /// so a camera keeps at most one, and none if nothing is checked. Errors are only logged,
        /// and the buttons then stay enabled so the change remains unsaved.
        /// </summary>
        private void SaveChanges() {

            if (_selectedDevice == null) {
                return;
            }

            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    // Same camera-ID lookup as FindSchedule, so the record found here is the one
                    // currently shown.
                    RecognitionSchedule recognitionSchedule = DataModel.FindEntity<RecognitionSchedule>(Utilities.GetPropertyNameFromEntityField(EntityField.Camera_CameraID), _selectedDevice.Camera.CameraID);
                    if (recognitionSchedule != null)
                        task.DeleteEntity<RecognitionSchedule>(recognitionSchedule.ID);
                    if (SelectedSchedule != null)
                    {
                        RecognitionSchedule recordingOption = new RecognitionSchedule();
                        recordingOption.ScheduleID = SelectedSchedule.ID;
                        recordingOption.CameraID = _selectedDevice.Camera.CameraID;
                        task.AddEntity(recordingOption);
                    }
                    task.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return;
            }
            // Reached only after a successful commit, because the catch returns first; disabled
            // buttons mark the shown state as saved.
            pageButtons1.Enabled = false;
        }

        private void FindSchedule(Device device)
        {
            _selectedDevice = device;
            // If the camera has no record, the else branch clears every check.
            RecognitionSchedule recognitionSchedule = DataModel.FindEntity<RecognitionSchedule>(Utilities.GetPropertyNameFromEntityField(EntityField.Camera_CameraID), device.Camera.CameraID);
            if (recognitionSchedule != null)
            {
                var schedule = DataModel.FindEntityByID<Schedule>(recognitionSchedule.ScheduleID);
                List<ITeldaliaTreeNode> checkedItems = new List<ITeldaliaTreeNode>();
                checkedItems.Add(schedule);
                lstSchedules.CheckedItems = checkedItems;
                // After checking the schedule, it is also focused, so a later CheckedChanged keeps
                // this one.
                lstSchedules.FocusNodeByData(recognitionSchedule.Schedule);
            }
            else
            {
                lstSchedules.CheckedItems = new List<ITeldaliaTreeNode>();
            }
            // The buttons stay disabled until the user changes a check.
            pageButtons1.Enabled = false;
        }

		#endregion

		#region Events

        private void lstDevices_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstDevices.FocusedNode == null)
            {
                return;
            }
            // Only Device records start a lookup; any other focused node leaves the current
            // schedule shown.
            if (lstDevices.FocusedDataRecord is Device)
            {
                FindSchedule(lstDevices.FocusedDataRecord as Device);
            }   
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e) {
            switch (e.ClickedButtonType) {
                case PageButton.OK:
                case PageButton.Apply:
                    SaveChanges();
                    break;

                case PageButton.No:
                case PageButton.Cancel:
                    // Re-reads the stored schedule for the focused device, which discards the
                    // unsaved check.
                    lstDevices_MouseClick(this, null);
                    break;
            }
        }
		#endregion

        private void lstSchedules_CheckedChanged(object sender, EventArgs e)
        {
            // A new check replaces all others with the focused record, so only one stays checked.
            // Unchecking the last item leaves none checked, and SelectedSchedule then returns
            // null.
            if (lstSchedules.CheckedItems.Count > 0)
            {
                List<ITeldaliaTreeNode> checkedItems = new List<ITeldaliaTreeNode>();
                checkedItems.Add(lstSchedules.FocusedDataRecord as ITeldaliaTreeNode);
                lstSchedules.CheckedItems = checkedItems;
            }
            pageButtons1.Enabled = true;
        }
	}
}
