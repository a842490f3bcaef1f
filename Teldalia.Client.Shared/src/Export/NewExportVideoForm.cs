/*
 * Collects the settings for a video export: time range, format, schedule, owner and destination
 * folder. It turns them into an ExportTaskItem that is handed to ExportMonitorHandler. The caller
 * builds the form and calls LoadData once; LoadData stores the connection, fills the task item,
 * subscribes to FindRecordDataFinished and runs InitControls. After that, control handlers write
 * straight into exportTaskItem through the protected properties. On OK, the Avi and Exe formats
 * merge their page options into one and queue the task at once. The Archive format starts one
 * FindRecordData per non-audio device and waits for VideoManager_FindRecordDataFinished; once
 * every result is in, SendExportTasks queues one task per option, with findTaskContextIDs serving
 * as the lock for the shared find state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaFileBrowser;
using Teldalia.Common.Data;
using Teldalia.SharedResources;


namespace Teldalia.Client.Shared.Export
{
    public partial class NewExportVideoForm : CustomXtraForm
    {
        #region Private constant

        /// <summary>
        /// Unit chosen in lookUpElapsedTimeType. The lookup's EditValue holds these values:
        /// InitControls sets it to Hours, and UpdateElapsedMaxValue and GetElapsedTimeSpan cast it
        /// back.
        /// </summary>
        protected enum ElapsedTimeType
        {
            Seconds = 0,
            Minutes,
            Hours
        }
        protected enum PasswordType
        {
            Basic = 0,
            Fixed
        }
        protected enum PasswordConfig
        {
            Digit = 0,
            Lower,
            Upper,
            Symbol
        }
        #endregion

        #region Private variables
        /// <summary>
        /// The single task item that every property wrapper and handler edits. For Archive exports,
        /// SendExportTasks reuses it for each option, giving it a new task ID and option before
        /// each AddExportTask.
        /// </summary>
        private ExportTaskItem exportTaskItem = new ExportTaskItem ();
        /// <summary>
        /// Null until LoadData, and its being non-null is what makes LoadData run only once.
        /// DataService, SystemSettings and VideoManager all go through it, so they cannot be used
        /// before LoadData.
        /// </summary>
        private IMCSConnecter branelorConnecter;
        /// <summary>
        /// Camera list given to LoadData, stored as given and passed to every option page that
        /// LoadOptionPage builds.
        /// </summary>
        private List<Device> selectedCameraDevices = new List<Device> ();
        /// <summary>
        /// Data source for lookUpElapsedTimeType, filled in the constructor in the order seconds,
        /// minutes, hours.
        /// </summary>
        private List<GenericListItem> elapsedTimeTypes = new List<GenericListItem> ();
        /// <summary>
        /// Longest allowed export range in hours: 24 * 365 = 8760. It caps the elapsed-time spin
        /// and is checked by both date validators and by the OK button.
        /// </summary>
        private int maxTimeRange = 24 * 365;
        /// <summary>
        /// Total record files reported by all find results of the current Archive request. It is
        /// reset on each Archive OK and on cancel of the waiting form.
        /// </summary>
        private int findFileCount = 0;
        /// <summary>
        /// Context IDs of FindRecordData calls still waiting for a result. The list is also the
        /// lock object for itself, dicFileInformations and findFileCount, because the find-finished
        /// handler may run off the UI thread (SendExportTasks checks InvokeRequired).
        /// </summary>
        private List<int> findTaskContextIDs = new List<int> ();
        /// <summary>
        /// File lists of find results keyed by e.DeviceID. Entries are added with Dictionary.Add,
        /// so one device reporting twice in a request throws.
        /// </summary>
        private Dictionary<int, List<RecordFileInformations>> dicFileInformations = new Dictionary<int, List<RecordFileInformations>> ();
        /// <summary>
        /// Created on each Archive OK click; closed by SendExportTasks, or early when a find cannot
        /// be started.
        /// </summary>
        private WaitingForm waitingForm = null;

        /// <summary>
        /// Receives tasks through AddExportTask and is disposed in OnFormClosed.
        /// </summary>
        private ExportMonitorHandler exportMonitorHandler = new ExportMonitorHandler ();

        /// <summary>
        /// Format-specific page now docked in panelOptions. The OK handler casts it to the page
        /// type that matches ExportFormat, so LoadOptionPage and ExportFormat must change together.
        /// </summary>
        private Control optionPage;

        /// <summary>
        /// Read from system settings in InitControls; used by CheckInputtedPassword for the Exe
        /// file password.
        /// </summary>
        private PasswordRuleKind passwordRuleKind;
        #endregion

        #region Private Property

        /// <summary>
        /// These properties forward straight to exportTaskItem, so every edit the handlers make
        /// lands in the task that is later queued.
        /// </summary>
        protected DateTime StartTime
        {
            get { return exportTaskItem.StartTime; }
            set { exportTaskItem.StartTime = value; }

        }
        protected DateTime EndTime
        {
            get { return exportTaskItem.EndTime; }
            set { exportTaskItem.EndTime = value; }
        }
        protected ExportFormat ExportFormat
        {
            get { return exportTaskItem.ExportFormat; }
            set { exportTaskItem.ExportFormat = value; }
        }
        protected bool UseSchedule
        {
            get { return exportTaskItem.HaveScheduledTime; }
            set { exportTaskItem.HaveScheduledTime = value; }
        }
        protected DateTime ScheduledTime
        {
            get { return exportTaskItem.ScheduledTime; }
            set { exportTaskItem.ScheduledTime = value; }
        }
        /// <summary>
        /// Each of these dereferences branelorConnecter, so calling them before LoadData throws
        /// NullReferenceException.
        /// </summary>
        protected IClientDataService DataService { get { return branelorConnecter.Data; } }
        protected SystemSettingsManager SystemSettings { get { return DataService.SystemSettings; } }
        protected IVideoManager VideoManager { get { return branelorConnecter.VideoManager; } }
        #endregion

        #region Constructor
        /// <summary>
        /// The designer's images are replaced by shared icons in the order Remove, NewFolder,
        /// Refresh. Their indices 0, 1 and 2 match the ImageIndex values of barItemRemoveFolder
        /// (0), barItemNewFolder (1) and barItemRefresh (2), so the order must not change.
        /// </summary>
        public NewExportVideoForm ()
        {
            InitializeComponent ();

            imageCollection1.Images.Clear ();
            imageCollection1.Images.Add (SharedResourcesEx.GetImage (SharedIcon.Remove, imageCollection1.ImageSize));
            imageCollection1.Images.Add (SharedResourcesEx.GetImage (SharedIcon.NewFolder, imageCollection1.ImageSize));
            imageCollection1.Images.Add (SharedResourcesEx.GetImage (SharedIcon.Refresh, imageCollection1.ImageSize));

            // Each item pairs localized text with an ElapsedTimeType value, and the list order
            // sets the dropdown order.
            elapsedTimeTypes.Add (new GenericListItem (Properties.Resources.Seconds, ElapsedTimeType.Seconds));
            elapsedTimeTypes.Add (new GenericListItem (Properties.Resources.Minutes, ElapsedTimeType.Minutes));
            elapsedTimeTypes.Add (new GenericListItem (Properties.Resources.Hours, ElapsedTimeType.Hours));

            // The default destination is the Personal folder. InitControls replaces it with the
            // last export directory when one is saved.
            exportTaskItem.ExportPath = Environment.GetFolderPath (Environment.SpecialFolder.Personal);

            // Two format captions are looked up under OEM keys, with the designer caption passed
            // as the second argument.
            this.chkTeldaliaArchiveFormat.Text = OEMResourcesEx.GetString ("ArchiveFormat", this.chkTeldaliaArchiveFormat.Text);
            this.chkExeFormat.Text = OEMResourcesEx.GetString ("chkExeFormat", this.chkExeFormat.Text);
        }
        #endregion

        #region Public property

        /// <summary>
        /// Hidden from designer serialization and the property grid. If set before LoadData,
        /// InitControls uses it as the browser start folder whenever no last export directory is
        /// stored.
        /// </summary>
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable (false)]
        public string DefaultExportPath
        {
            get { return exportTaskItem.ExportPath; }
            set { exportTaskItem.ExportPath = value; }
        }
        #endregion

        #region Private method

        /// <summary>
        /// Caps the spin so the elapsed time never goes past maxTimeRange hours: Seconds gives
        /// 8760*3600 = 31,536,000, Minutes gives 525,600, Hours gives 8760. A null unit leaves the
        /// cap unchanged, so the designer's 60 stays until a unit is set.
        /// </summary>
        private void UpdateElapsedMaxValue ()
        {
            if (lookUpElapsedTimeType.EditValue == null)
                return;

            switch ((ElapsedTimeType)lookUpElapsedTimeType.EditValue)
            {
                case ElapsedTimeType.Seconds:
                    spinElapsedTime.Properties.MaxValue = maxTimeRange * 60 * 60;
                    break;
                case ElapsedTimeType.Minutes:
                    spinElapsedTime.Properties.MaxValue = maxTimeRange * 60;
                    break;
                case ElapsedTimeType.Hours:
                    spinElapsedTime.Properties.MaxValue = maxTimeRange;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns false after a message if the password is empty or fails the configured rule. The
        /// Exe OK path then stops and the dialog stays open.
        /// </summary>
        private bool CheckInputtedPassword (string password)
        {
            if (string.IsNullOrEmpty (password))
            {
                XtraMessageBox.Show (this, Properties.Resources.NoninputtedPassword_Message, Properties.Resources.Export, MessageBoxButtons.OK);
                return false;
            }

            if (!User.IsValidPassword (passwordRuleKind, password))
            {
                XtraMessageBox.Show (this, Properties.Resources.MSG_Error_Password_Valid, Properties.Resources.Export, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Scales a byte count to the largest binary unit it reaches. For example, 1,610,612,736
        /// bytes is at least 1024^3 and below 1024^4, so it becomes 1.5 "GB". Values below 1024 are
        /// shown as plain bytes with no rounding.
        /// </summary>
        private string GetSpaceSizeText (long byteSpace, int digit)
        {
            double kilo = 1024;
            double mega = 1024 * kilo;
            double giga = 1024 * mega;
            double tera = 1024 * giga;
            double finalSpace = 0;
            string unit = string.Empty;

            if (byteSpace < kilo)
            {
                finalSpace = byteSpace;
                unit = "B";
            }
            else if (byteSpace < mega)
            {
                finalSpace = Utilities.RoundOff (byteSpace / kilo, digit);
                unit = "KB";
            }
            else if (byteSpace < giga)
            {
                finalSpace = Utilities.RoundOff (byteSpace / mega, digit);
                unit = "MB";
            }
            else if (byteSpace < tera)
            {
                finalSpace = Utilities.RoundOff (byteSpace / giga, digit);
                unit = "GB";
            }
            else
            {
                finalSpace = Utilities.RoundOff (byteSpace / tera, digit);
                unit = "TB";
            }

            // The "0.##" format drops trailing zeros and shows at most two decimals whatever digit
            // is: 2.50 prints as "2.5 GB" and 512 as "512 B".
            return string.Format ("{0:0.##} {1}", finalSpace, unit);
        }

        /// <summary>
        /// Runs from LoadData once branelorConnecter is set. Format choices are shown only where
        /// ExportSetting supports the method. The saved format, schedule and owner are then
        /// applied, and the option page is loaded exactly once at the end.
        /// </summary>
        private void InitControls ()
        {
            ExportSetting setting = SystemSettings.CreateSettingInstance<ExportSetting> ();

            this.chkExeFormat.Visible = setting.IsSupportMethod (ExportMethod.Exe);
            this.chkTeldaliaArchiveFormat.Visible = setting.IsSupportMethod (ExportMethod.Archive);
            this.chkAviFormat.Visible = setting.IsSupportMethod (ExportMethod.Avi);

            passwordRuleKind = SystemSettings.General_PasswordRuleKind;

            // An empty LastExportDirectory keeps the current ExportPath, either the Personal
            // folder or DefaultExportPath.
            if (setting.LastExportDirectory == "")
                fileBrowser1.StartUpDirectory = exportTaskItem.ExportPath;
            else
            {
                exportTaskItem.ExportPath = setting.LastExportDirectory;
                fileBrowser1.StartUpDirectory = exportTaskItem.ExportPath;
            }

            // Writing EditValue raises the EditValueChanged handlers, which copy the same values
            // back into StartTime and EndTime.
            dteStartTime.EditValue = StartTime;
            dteEndTime.EditValue = EndTime;

            this.lookUpElapsedTimeType.Properties.DataSource = elapsedTimeTypes;
            // Hours is the starting unit. Its change event does nothing while chkElapsedTime is
            // unchecked, so UpdateElapsedMaxValue is called explicitly below to set the cap to
            // 8760.
            this.lookUpElapsedTimeType.EditValue = ElapsedTimeType.Hours;

            UpdateEndTimeControls ();
            UpdateElapsedMaxValue ();

            // The matching handler is detached while its radio is checked, so LoadOptionPage does
            // not run here. The page is built once at the LoadOptionPage call after ExportFormat
            // is set. For a saved value matching no case, no radio is checked, but ExportFormat is
            // still set from it.
            switch ((ExportFormat)setting.ExportFormat)
            {
                case ExportFormat.Archive:
                    chkTeldaliaArchiveFormat.CheckedChanged -= chkTeldaliaArchiveFormat_CheckedChanged;
                    chkTeldaliaArchiveFormat.Checked = true;
                    chkTeldaliaArchiveFormat.CheckedChanged += chkTeldaliaArchiveFormat_CheckedChanged;
                    break;
                case ExportFormat.Avi:
                    chkAviFormat.CheckedChanged -= chkAviFormat_CheckedChanged;
                    chkAviFormat.Checked = true;
                    chkAviFormat.CheckedChanged += chkAviFormat_CheckedChanged;
                    break;
                case ExportFormat.Exe:
                    chkExeFormat.CheckedChanged -= chkTeldaliaExeFormat_CheckedChanged;
                    chkExeFormat.Checked = true;
                    chkExeFormat.CheckedChanged += chkTeldaliaExeFormat_CheckedChanged;
                    break;
            }

            this.ExportFormat = (ExportFormat)setting.ExportFormat;

            // Raises chkUseSchedule_CheckedChanged when the value differs, which writes back the
            // same value and updates enabling. UpdateScheduledControls below covers the case where
            // no event fires.
            chkUseSchedule.Checked = UseSchedule;

            LoadOptionPage (ExportFormat);

            UpdateScheduledControls ();
            // The owner box starts with the connected user's name. The OK handler requires it to
            // be non-blank after trimming.
            UpdateExportManagerControls ();
        }

        /// <summary>
        /// Removes and disposes any previous page first, so panelOptions holds one page at a time.
        /// Each new page gets the connection, the shared task item and the camera list. Only the
        /// Archive page also raises RefreshDriveInformation, which updates the drive panel.
        /// </summary>
        private void LoadOptionPage (ExportFormat format)
        {
            if (optionPage != null)
            {
                this.panelOptions.Controls.Remove (optionPage);
                optionPage.Dispose ();
            }

            switch (format)
            {
                case ExportFormat.Avi:
                    {
                        PageAviFormat page = new PageAviFormat ();
                        page.LoadData (branelorConnecter, exportTaskItem, selectedCameraDevices);
                        optionPage = page;
                    }
                    break;
                case ExportFormat.Archive:
                    {
                        PageArchiveFormat page = new PageArchiveFormat ();
                        page.LoadData (branelorConnecter, exportTaskItem, selectedCameraDevices);
                        page.RefreshDriveInformation += new EventHandler (pageArchiveFormat1_RefreshDriveInformation);
                        optionPage = page;
                    }
                    break;
                case ExportFormat.Exe:
                    {
                        PageExeFormat page = new PageExeFormat ();
                        page.LoadData (branelorConnecter, exportTaskItem, selectedCameraDevices);
                        optionPage = page;
                    }
                    break;
            }

            // The page fills panelOptions and is brought in front of any other child.
            this.panelOptions.Controls.Add (optionPage);
            optionPage.Dock = DockStyle.Fill;
            optionPage.BringToFront ();
        }

        /// <summary>
        /// Turns the spin value into a TimeSpan using the selected unit; any value other than
        /// Minutes or Hours counts as seconds. For example, 90 with Minutes gives 01:30:00. The
        /// cast needs a non-null EditValue, which callers check or InitControls has set.
        /// </summary>
        private TimeSpan GetElapsedTimeSpan ()
        {
            switch ((ElapsedTimeType)this.lookUpElapsedTimeType.EditValue)
            {
                case ElapsedTimeType.Minutes:
                    return TimeSpan.FromMinutes (Convert.ToDouble (this.spinElapsedTime.Value));
                case ElapsedTimeType.Hours:
                    return TimeSpan.FromHours (Convert.ToDouble (this.spinElapsedTime.Value));
                default:
                    return TimeSpan.FromSeconds (Convert.ToDouble (this.spinElapsedTime.Value));
            }
        }
        /// <summary>
        /// chkElapsedTime and chkSpecificTime share RadioGroupIndex 1, so checking one unchecks the
        /// other. This switches between the spin-plus-unit editors and the end date editor.
        /// </summary>
        private void UpdateEndTimeControls ()
        {
            this.spinElapsedTime.Enabled = chkElapsedTime.Checked;
            this.lookUpElapsedTimeType.Enabled = chkElapsedTime.Checked;
            this.dteEndTime.Enabled = chkSpecificTime.Checked;
        }
        /// <summary>
        /// The schedule date editor is usable only while chkUseSchedule is checked.
        /// </summary>
        private void UpdateScheduledControls ()
        {
            this.dteScheduleTime.Enabled = chkUseSchedule.Checked;
        }
        private void UpdateExportManagerControls ()
        {
            this.teExportOwner.Text = branelorConnecter.User.UserName;
        }

        /// <summary>
        /// Sets ExportPath from the folder picked in the browser. If the path root cannot be turned
        /// into a DriveInfo, the Personal folder is used as both drive and ExportPath instead. The
        /// drive labels and pie chart then show the space of that drive.
        /// </summary>
        private void UpdateDriveInformation (string path)
        {
            DriveInfo selectedDrive = null;
            try
            {
                selectedDrive = new DriveInfo (System.IO.Path.GetPathRoot (path));
                exportTaskItem.ExportPath = path;
            }
            catch (Exception)
            {
                selectedDrive = new DriveInfo (System.IO.Path.GetPathRoot (Environment.GetFolderPath (Environment.SpecialFolder.Personal)));
                exportTaskItem.ExportPath = Environment.GetFolderPath (Environment.SpecialFolder.Personal);
            }

            lblDriveName.Text = selectedDrive.Name;

            // A drive that is not ready shows "0 B" for every figure and a pie that is 100% used.
            if (selectedDrive.IsReady)
            {
                lblUsedSpace.Text = GetSpaceSizeText (selectedDrive.TotalSize - selectedDrive.TotalFreeSpace, 2);
                lblFreeSpace.Text = GetSpaceSizeText (selectedDrive.TotalFreeSpace, 2);
                lblTotalSpace.Text = GetSpaceSizeText (selectedDrive.TotalSize, 2);

                // Multiplying by 100f makes the division floating point. For example, 500 GB total
                // and 125 GB free gives 75 used and 25 free, and the rotation below becomes 180 +
                // 90 = 270.
                double usedSpacePercent = ((selectedDrive.TotalSize - selectedDrive.TotalFreeSpace) * 100f) / selectedDrive.TotalSize;
                double freeSpacePercent = (selectedDrive.TotalFreeSpace * 100f) / selectedDrive.TotalSize;

                this.chartSpaceUsage.Series[0].Points[0].Values = new double[] { usedSpacePercent };
                this.chartSpaceUsage.Series[0].Points[1].Values = new double[] { freeSpacePercent };
                ((PieSeriesView)this.chartSpaceUsage.Series[0].View).Rotation = 180 + Convert.ToInt32 (360 * (freeSpacePercent / 100));
            }
            else
            {
                lblUsedSpace.Text = "0 B";
                lblFreeSpace.Text = "0 B";
                lblTotalSpace.Text = "0 B";
                this.chartSpaceUsage.Series[0].Points[0].Values = new double[] { 100 };
                this.chartSpaceUsage.Series[0].Points[1].Values = new double[] { 0 };
            }

            // The chart is redrawn explicitly after its point values are replaced.
            chartSpaceUsage.Refresh ();
        }
        #endregion

        #region Override Method
        /// <summary>
        /// A new delegate for the same method and target is equal to the one added in LoadData, so
        /// the subscription is removed. The monitor handler is disposed after that.
        /// </summary>
        protected override void OnFormClosed (FormClosedEventArgs e)
        {
            base.OnFormClosed (e);

            if (this.VideoManager != null)
            {
                this.VideoManager.FindRecordDataFinished -= new RecordDataEventHandler (VideoManager_FindRecordDataFinished);
            }
            exportMonitorHandler.Dispose ();
        }
        /// <summary>
        /// Finishes an Archive request once every find has answered. It moves itself onto the UI
        /// thread, closes the waiting form and stops with a message if no files were found for a
        /// task under a storage server. Otherwise it attaches each camera's file list to its option
        /// and queues one task per option before closing the dialog.
        /// </summary>
        private void SendExportTasks ()
        {
            if (this.InvokeRequired)
            {
                this.Invoke (new VoidDelegate (SendExportTasks));
                return;
            }

            if (waitingForm.IsHandleCreated)
                waitingForm.Close ();

            lock (findTaskContextIDs)
            {
                // findFileCount is read under the same lock that the find-finished handler uses to
                // update it.
                if (findFileCount <= 0 && exportTaskItem.IsUnderStorageServer)
                {
                    CustomMessageBox.Show (Properties.Resources.NoRecordFile,
                        Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            foreach (ExportOption opt in ((PageArchiveFormat)optionPage).GetOptions ())
            {
                foreach (Device camera in opt.GetAllDevices ())
                {
                    if (dicFileInformations.ContainsKey (camera.ID))
                        ((ArchiveFormatOption)opt).SetFileInformations (camera.ID, dicFileInformations[camera.ID]);
                }

                // Each option is queued through the same exportTaskItem, with UpdateTaskID called
                // before its option is assigned and it is added.
                exportTaskItem.UpdateTaskID ();
                exportTaskItem.ExportOption = opt;

                // A failed add under a storage server stops the loop with a message, leaving
                // options after that one unqueued and the dialog open.
                if (!exportMonitorHandler.AddExportTask (exportTaskItem) && exportTaskItem.IsUnderStorageServer)
                {
                    CustomMessageBox.Show (Properties.Resources.ExportMonitorCheck,
                        Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            Close ();
        }

        protected override void OnLoad (EventArgs e)
        {
            base.OnLoad (e);
        }

        /// <summary>
        /// Escape cancels and closes. Enter sets DialogResult to OK and runs the same path as
        /// clicking OK, using a new TeldaliaButton as the event source. Both return true so the key
        /// goes no further.
        /// </summary>
        protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    Close ();
                    return true;
                case Keys.Enter:
                    DialogResult = DialogResult.OK;
                    ButtonEventArgs arg = new ButtonEventArgs (PageButton.OK, new TeldaliaButton ());
                    pageButtons1_ButtonClick (this, arg);
                    return true;
            }

            return base.ProcessCmdKey (ref msg, keyData);
        }
        #endregion

        #region Public method
        /// <summary>
        /// Only the first call takes effect, because branelorConnecter is non-null afterwards.
        /// IsUnderStorageServer is set false as soon as one camera has no StorageServer.
        /// InitControls runs last because it reads settings and the user through branelorConnecter.
        /// </summary>
        public void LoadData (IMCSConnecter connection, DateTime startTime, DateTime endTime, List<Device> cameraDevices)
        {
            if (branelorConnecter != null)
                return;

            branelorConnecter = connection;
            StartTime = startTime;
            EndTime = endTime;

            this.exportTaskItem.TaskOwner = branelorConnecter.User;
            this.exportTaskItem.ServerAddress = branelorConnecter.Host;
            this.exportTaskItem.ServerPort = branelorConnecter.Port;

            // The same list object the caller passed in is kept and handed to each option page.
            selectedCameraDevices = cameraDevices;

            foreach (Device device in cameraDevices)
            {
                if (device.StorageServer == null)
                {
                    this.exportTaskItem.IsUnderStorageServer = false;
                    break;
                }
            }

            // The subscription must exist before any Archive OK click, because that path waits on
            // this event to finish.
            this.VideoManager.FindRecordDataFinished += new RecordDataEventHandler (VideoManager_FindRecordDataFinished);

            InitControls ();
        }
        #endregion

        #region Generated event method
        /// <summary>
        /// Nothing happens when there is no focused node or no browser item for it; otherwise the
        /// selection becomes the export path.
        /// </summary>
        private void fileBrowser1_SelectedItemChanged (object sender, EventArgs e)
        {
            if (fileBrowser1.FocusedNode == null)
                return;

            BrowserItem fbsItem = fileBrowser1.GetBrowserItemBy (fileBrowser1.FocusedNode);

            if (fbsItem == null)
                return;

            UpdateDriveInformation (fbsItem.FullPath);
        }


        /// <summary>
        /// CheckedChanged also fires on the radio being unchecked, so only the newly checked format
        /// acts. Switching formats builds a fresh option page for it.
        /// </summary>
        private void chkAviFormat_CheckedChanged (object sender, EventArgs e)
        {
            if (chkAviFormat.Checked)
            {
                ExportFormat = ExportFormat.Avi;
                LoadOptionPage (ExportFormat);
            }
        }
        private void chkTeldaliaArchiveFormat_CheckedChanged (object sender, EventArgs e)
        {
            if (chkTeldaliaArchiveFormat.Checked)
            {
                ExportFormat = ExportFormat.Archive;
                LoadOptionPage (ExportFormat);
            }
        }
        private void chkTeldaliaExeFormat_CheckedChanged (object sender, EventArgs e)
        {
            if (chkExeFormat.Checked)
            {
                ExportFormat = ExportFormat.Exe;
                LoadOptionPage (ExportFormat);
            }
        }

        private void tabControlExportFormat_SelectedPageChanged (object sender, TabPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// In elapsed mode EndTime moves with the start so the length stays the same. For example,
        /// a start of 10:00 with 2 Hours gives an end of 12:00.
        /// </summary>
        private void dteStartTime_EditValueChanged (object sender, EventArgs e)
        {
            StartTime = dteStartTime.DateTime;

            if (chkElapsedTime.Checked && lookUpElapsedTimeType.EditValue != null)
                EndTime = StartTime + GetElapsedTimeSpan ();
        }
        /// <summary>
        /// Skipped in elapsed mode, where the end is derived. Otherwise the start must be before
        /// the end and the span at most 8760 hours; setting e.Cancel keeps focus in the editor and
        /// shows ErrorText.
        /// </summary>
        private void dteStartTime_Validating (object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.chkElapsedTime.Checked)
                return;

            if (StartTime >= EndTime)
            {
                dteStartTime.ErrorText = Properties.Resources.MsgInvalidExportStartTime;
                e.Cancel = true;
            }
            else if ((EndTime - StartTime) > TimeSpan.FromHours (maxTimeRange))
            {
                dteStartTime.ErrorText = Properties.Resources.MsgInvalidExportRange;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The designer sets EditValueChangedFiringMode to Buffered for this editor, so the event
        /// may lag behind typing.
        /// </summary>
        private void dteEndTime_EditValueChanged (object sender, EventArgs e)
        {
            EndTime = dteEndTime.DateTime;
        }
        /// <summary>
        /// Runs the same two checks as the start validator, but is not skipped in elapsed mode.
        /// </summary>
        private void dteEndTime_Validating (object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StartTime >= EndTime)
            {
                dteEndTime.ErrorText = Properties.Resources.MsgInvalidExportEndTime;
                e.Cancel = true;
            }
            else if ((EndTime - StartTime) > TimeSpan.FromHours (maxTimeRange))
            {
                dteEndTime.ErrorText = Properties.Resources.MsgInvalidExportRange;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only elapsed mode derives EndTime from the spin; in specific-time mode the end date
        /// editor owns it.
        /// </summary>
        private void spinElapsedTime_EditValueChanged (object sender, EventArgs e)
        {
            if (!chkElapsedTime.Checked)
                return;

            EndTime = StartTime + GetElapsedTimeSpan ();
        }
        /// <summary>
        /// The cap is updated before EndTime is recomputed, so the spin's limit matches the new
        /// unit. For example, switching to Minutes sets the maximum to 525,600.
        /// </summary>
        private void lookUpElapsedTimeType_EditValueChanged (object sender, EventArgs e)
        {
            if (!chkElapsedTime.Checked)
                return;

            UpdateElapsedMaxValue ();

            EndTime = StartTime + GetElapsedTimeSpan ();
        }

        /// <summary>
        /// Acts only when checked. When the other radio takes over, its own handler updates
        /// enabling.
        /// </summary>
        private void chkElapsedTime_CheckedChanged (object sender, EventArgs e)
        {
            if (chkElapsedTime.Checked)
            {
                UpdateEndTimeControls ();
                EndTime = StartTime + GetElapsedTimeSpan ();
            }
        }

        private void chkSpecificTime_CheckedChanged (object sender, EventArgs e)
        {
            if (chkSpecificTime.Checked)
            {
                UpdateEndTimeControls ();
            }
        }

        private void chkUseSchedule_CheckedChanged (object sender, EventArgs e)
        {
            UseSchedule = chkUseSchedule.Checked;
            UpdateScheduledControls ();
        }

        private void dteScheduleTime_EditValueChanged (object sender, EventArgs e)
        {
            ScheduledTime = dteScheduleTime.DateTime;
        }

        /// <summary>
        /// OK checks, in order: a non-blank owner, start before end, a span within maxTimeRange,
        /// and a running export monitor, starting one if needed. Each format then builds its task.
        /// The settings below are saved only when a format case falls through without returning,
        /// which for Archive happens before the find results arrive.
        /// </summary>
        private void pageButtons1_ButtonClick (object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    {

                        if (string.IsNullOrEmpty (this.teExportOwner.Text.Trim ()))
                        {
                            CustomMessageBox.Show (Properties.Resources.NotFindExportOwner,
                                Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        if (exportTaskItem.StartTime >= exportTaskItem.EndTime)
                        {
                            CustomMessageBox.Show (Properties.Resources.WrongTime,
                                Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        if ((exportTaskItem.EndTime - exportTaskItem.StartTime) > TimeSpan.FromHours (maxTimeRange))
                        {
                            CustomMessageBox.Show (Properties.Resources.ExceedTime,
                                Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        // Short-circuit evaluation means RunExportMonitor is tried only when no
                        // monitor is alive.
                        if (!ExportMonitorHandler.IsExportMonitorAlive () && !ExportMonitorHandler.RunExportMonitor ())
                        {
                            CustomMessageBox.Show (Properties.Resources.NoExportMonitor,
                                Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        ExportSetting setting = SystemSettings.CreateSettingInstance<ExportSetting> ();

                        exportTaskItem.ExportOwnerName = this.teExportOwner.Text.Trim ();

                        switch (ExportFormat)
                        {
                            case ExportFormat.Avi:
                                {
                                    if (!((PageAviFormat)optionPage).HaveExportDevices)
                                    {
                                        CustomMessageBox.Show (Properties.Resources.NoSelectedCamera,
                                            Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }

                                    // The first option becomes the base. Each later option adds
                                    // only its first audio and first camera device. Every option
                                    // adds a file name keyed by its camera's DeviceID, so each
                                    // DeviceID must be distinct.
                                    if (((PageAviFormat)optionPage).GetOptions ().Count > 0)
                                    {
                                        AviFormatOption opt = null;
                                        foreach (AviFormatOption aviOption in ((PageAviFormat)optionPage).GetOptions ())
                                        {
                                            if (null == opt)
                                                opt = aviOption;
                                            else
                                            {
                                                if (aviOption.AudioDevices.Count > 0)
                                                    opt.AudioDevices.Add (aviOption.AudioDevices[0]);
                                                if (aviOption.CameraDevices.Count > 0)
                                                    opt.CameraDevices.Add (aviOption.CameraDevices[0]);
                                            }
                                            opt.AviExportFileNames.Add (aviOption.CameraDevice.DeviceID, aviOption.GetFileName (exportTaskItem.StartTime, exportTaskItem.EndTime));
                                        }

                                        // The saved settings come from the merged option, which is
                                        // the first page option.
                                        setting.ExportFormat = (int)ExportFormat.Avi;
                                        setting.UseFastExport = opt.UseFastExport;
                                        setting.UseDigitalSignature = opt.UseDigitalSignature;
                                        setting.DigitalSignatureKey = opt.DigitalSignature;
                                        exportTaskItem.ExportOption = opt;

                                        exportMonitorHandler.AddExportTask (exportTaskItem);
                                    }

                                    // The dialog closes whether or not any option existed to
                                    // queue.
                                    this.Close ();
                                }
                                break;
                            case ExportFormat.Archive:
                                {
                                    if (!((PageArchiveFormat)optionPage).HaveExportDevices)
                                    {
                                        CustomMessageBox.Show (Properties.Resources.NoSelectedCamera,
                                            Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }

                                    // The waiting form offers only Cancel, which is wired to
                                    // waitingForm_ButtonClicked to abandon the request.
                                    waitingForm = new WaitingForm ();
                                    waitingForm.VisibleButtons = true;
                                    waitingForm.CaptionText = Properties.Resources.RetrievingExportData;
                                    waitingForm.ContentsText = Properties.Resources.MessageForRetrieve;
                                    waitingForm.ButtonsType = PageButtonsType.Cancel;
                                    waitingForm.StartPosition = FormStartPosition.CenterParent;
                                    waitingForm.ButtonClicked += new WaitingForm.ButtonClickedEventHandler (waitingForm_ButtonClicked);
                                    waitingForm.ShowToCenter (this);
                                    waitingForm.Focus ();

                                    // The lock is held while all finds are started. A result
                                    // arriving early has to wait, so it cannot see the list empty
                                    // and submit before every context ID is registered.
                                    lock (findTaskContextIDs)
                                    {
                                        findTaskContextIDs.Clear ();
                                        dicFileInformations.Clear ();
                                        findFileCount = 0;

                                        foreach (ArchiveFormatOption option in ((PageArchiveFormat)optionPage).GetOptions ())
                                        {
                                            // These settings are overwritten for each option, so
                                            // the last option's values are the ones saved.
                                            setting.ExportFormat = (int)ExportFormat.Archive;
                                            setting.UseDigitalSignature = option.UseDigitalSignature;
                                            setting.DigitalSignatureKey = option.DigitalSignature;
                                            setting.UseExpiredDay = option.UseExpiredDay;
                                            setting.ExpiredDay = option.ExpiredDay;
                                            setting.IncludeViewer = option.IncludeViewer;

                                            foreach (Device device in option.GetAllDevices ())
                                            {
                                                // Audio inputs get no record search; only other
                                                // devices are searched.
                                                if (device.IsAudioIn)
                                                    continue;

                                                int contextID = VideoManager.FindRecordData (device.ID, exportTaskItem.StartTime, exportTaskItem.EndTime);
                                                // A context ID of zero or less counts as a failed
                                                // start. Clearing the ID list makes any later
                                                // results for this request be logged and ignored,
                                                // and no task is sent.
                                                if (contextID <= 0)
                                                {
                                                    findTaskContextIDs.Clear ();
                                                    if (waitingForm.IsHandleCreated)
                                                        waitingForm.Close ();
                                                    CustomMessageBox.Show (Properties.Resources.ExportDataFindError,
                                                        Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    return;
                                                }

                                                findTaskContextIDs.Add (contextID);
                                            }
                                        }
                                    }
                                }
                                break;
                            // All options' cameras are merged into the first option; if there are
                            // no options, a message is shown and nothing is queued.
                            case ExportFormat.Exe:
                                {
                                    ExeFormatOption option = null;
                                    foreach (ExeFormatOption exeOption in ((PageExeFormat)optionPage).GetOptions ())
                                    {
                                        if (null == option)
                                        {
                                            option = exeOption;
                                        }
                                        else
                                        {
                                            foreach (Device camera in exeOption.CameraDevices)
                                                option.CameraDevices.Add (camera);
                                        }
                                    }

                                    if (option == null)
                                    {
                                        CustomMessageBox.Show (Properties.Resources.NoSelectedCamera,
                                            Properties.Resources.ExportTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }

                                    // Any two cameras with different ParentDeviceID values show
                                    // the warning and abort, so every merged camera must share one
                                    // parent. For example, parents A, A, B fail at i = 0, j = 2.
                                    for (int i = 0; i < option.CameraDevices.Count; ++i)
                                    {
                                        for (int j = 1; j < option.CameraDevices.Count; ++j)
                                        {
                                            if (option.CameraDevices[i].ParentDeviceID == option.CameraDevices[j].ParentDeviceID)
                                                continue;

                                            new ErrorForm (Properties.Resources.exeExportWarning_Title, Properties.Resources.exeExportWarning_Message) { StartPosition = FormStartPosition.CenterParent }.ShowDialog ();

                                            return;
                                        }
                                    }

                                    // The option is assigned before the password check. If the
                                    // check fails, the method returns with nothing queued and the
                                    // dialog open.
                                    exportTaskItem.ExportOption = (ExportOption)option;

                                    setting.ExportFormat = (int)ExportFormat.Exe;

                                    // The password is checked only when the option asks for one.
                                    if (option.UseFilePassword && !CheckInputtedPassword (option.FilePassword))
                                        return;

                                    exportMonitorHandler.AddExportTask (exportTaskItem);

                                    Close ();
                                }
                                break;
                        }
                        // The current ExportPath becomes the browser's start folder the next time
                        // InitControls runs.
                        setting.LastExportDirectory = exportTaskItem.ExportPath;
                        SystemSettings.SaveSettingInstance (setting);
                    }
                    break;
                case PageButton.Cancel:
                    this.Close ();
                    break;
            }
        }

        /// <summary>
        /// Raised by the Archive page; redraws the drive panel for the path already chosen.
        /// </summary>
        private void pageArchiveFormat1_RefreshDriveInformation (object sender, EventArgs e)
        {
            UpdateDriveInformation (exportTaskItem.ExportPath);
        }

        /// <summary>
        /// Closes the waiting form and clears the request state. Results that arrive later no
        /// longer match a context ID, so they are only logged and no task is sent.
        /// </summary>
        private void waitingForm_ButtonClicked (object sender, WaitingForm.ButtonClickedEventArgs e)
        {
            e.CloseForm = true;

            lock (findTaskContextIDs)
            {
                findTaskContextIDs.Clear ();
                dicFileInformations.Clear ();
                findFileCount = 0;
            }
        }
        /// <summary>
        /// Under the lock, an unknown context ID is logged and dropped. A known one is removed, its
        /// files stored and counted, and the last answer sets submit. SendExportTasks runs after
        /// the lock is released because it may Invoke onto the UI thread, where it takes the same
        /// lock itself.
        /// </summary>
        private void VideoManager_FindRecordDataFinished (object sender, RecordDataEventArgs e)
        {
            bool submit = false;
            lock (findTaskContextIDs)
            {
                if (!findTaskContextIDs.Contains (e.ContextID))
                {
                    LogWriter.WriteLogEntry (string.Format ("Export Form : Not found ContextID={0}", e.ContextID));
                    return;
                }

                findTaskContextIDs.Remove (e.ContextID);
                dicFileInformations.Add (e.DeviceID, e.FileInformations);
                findFileCount += e.FileInformations.Count;

                if (findTaskContextIDs.Count == 0)
                {
                    LogWriter.WriteLogEntry (string.Format ("Export Form : OK Send Export Tasks ContextID={0}", e.ContextID));
                    submit = true;
                }
                else
                {
                    LogWriter.WriteLogEntry (string.Format ("Export Form : Remain Tasks -> ContextID={0}, Count={1}", e.ContextID, findTaskContextIDs.Count));
                }
            }

            if (submit)
                SendExportTasks ();
        }
        #endregion

        #region Toolbar Event Methods
        /// <summary>
        /// The three toolbar buttons pass straight to the file browser: add a folder, remove the
        /// selected item, or rebuild the tree.
        /// </summary>
        private void barItemNewFolder_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            fileBrowser1.AddNewFolder ();
        }

        private void barItemRemoveFolder_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            fileBrowser1.RemoveItem ();
        }

        private void barItemRefresh_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            fileBrowser1.RefreshTree ();
        }
        #endregion
    }
}
