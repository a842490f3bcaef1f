/*
 * Exports recorded video for a chosen time range and set of devices, either as one or more AVI
 * files per device or as a single self-contained exe viewer. btnExport_Click validates input and
 * locks the form, StartDownload builds the per-device work list and the final time range, and the
 * background worker opens a search session, starts playback for each device and then blocks on
 * continueWorkEvent. Frames arrive through VideoManager_StreamVideoDataCaptured, which writes them
 * and reports progress. VideoManager_StreamStatusChanged releases the worker on Stopped or play
 * error. RunWorkerCompleted tears the session down and offers to open the output location, and
 * closing the form cancels and unhooks everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Teldalia.Common;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.UnmanagedLibraries;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.BackupViewer.Interface;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Export.AVI;

using Teldalia.Client.BackupViewer.Properties;


namespace Teldalia.Client.BackupViewer
{
    public partial class ExportForm : XtraForm
    {
        /// <summary>
        /// DoWork runs on a pool thread; because the worker is started from the UI thread,
        /// ProgressChanged and RunWorkerCompleted are raised back on the UI thread.
        /// </summary>
        private BackgroundWorker downloadWorker = new BackgroundWorker();
        /// <summary>
        /// Created unsignaled and reset again in StartDownload; set by the status handler on
        /// Stopped (unless cancellation is pending) or RaisedPlayError, and by UnInitialize, so
        /// DoWork can leave its wait.
        /// </summary>
        private AutoResetEvent continueWorkEvent = new AutoResetEvent(false);

        /// <summary>
        /// Held as the interface; the MainContext property casts it, and the code dereferences that
        /// cast directly, so the context passed in is expected to be a MainContext.
        /// </summary>
        private IMainContext mainContext;

        /// <summary>
        /// The window frames must fall in, inclusive at both ends, and the base for the progress
        /// percentage; StartDownload rebuilds both values from the pickers before the worker
        /// starts.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
        /// <summary>
        /// -1 means no open session; the stream handlers ignore events whose SessionID differs, and
        /// StopDownload resets it to -1 after closing the session.
        /// </summary>
        private int sessionID = -1;
        /// <summary>
        /// Last percentage passed to ReportProgress, so an unchanged value is not reported again
        /// for every frame.
        /// </summary>
        private int prevPercent;

        /// <summary>
        /// Only read by MarkAviFile; while it is empty, finished AVI files are left unmarked.
        /// StartDownload fills it from teSignature when cbDS is checked.
        /// </summary>
        private string signKey = string.Empty;

        /// <summary>
        /// Created in Initialize for exe exports only; StopDownload disposes it and sets it to
        /// null, so it serves a single export.
        /// </summary>
        private ExeViewerMaker exeViewerMaker;

        private ExportType exportType;

        /// <summary>
        /// One entry per checked device, holding that device's AVI writer, current codec, frame
        /// size and exe frame counter. DoWork and the writer assignment lock it.
        /// </summary>
        Dictionary<Device, ExportDownloadItem> dicDownloadItems = new Dictionary<Device, ExportDownloadItem>();
        /// <summary>
        /// Per DeviceID flag for exe exports: true when the next Motion frame should open a new
        /// schedule segment, false once one has been opened; cleared at the end of DoWork.
        /// </summary>
        Dictionary<int, bool> dicChangeEventType = new Dictionary<int, bool>();

        private MainContext MainContext
        {
            get
            {
                return mainContext as MainContext;
            }
        }

        /// <summary>
        /// Defaults the export to AVI files.
        /// </summary>
        public ExportForm(IMainContext _mainContext, DateTime _startTime, DateTime _endTime)
            : this(_mainContext, _startTime, _endTime, ExportType.etAvi)
        {

        }

        /// <summary>
        /// Initialize runs last because it depends on exportType and adds the device items that
        /// StartDownload later reads by index.
        /// </summary>
        public ExportForm(IMainContext _mainContext, DateTime _startTime, DateTime _endTime, ExportType _exportType)
        {
            InitializeComponent();

            Icon = BackupViewerResources.LocalResources.BackupViewer;

            mainContext = _mainContext;
            startTime = _startTime;
            // One second is added here and StartDownload later subtracts one millisecond from the
            // picker value, so a given end of 10:00:00 shows as 10:00:01 and becomes 10:00:00.999,
            // covering the whole last second.
            endTime = _endTime.AddSeconds(1);

            // The destination defaults to the folder holding the data file; exe mode appends a
            // file name in Initialize.
            btnEditSelPath.Text = Path.GetDirectoryName(mainContext.DataFilePath);

            dateStart.DateTime = startTime.Date;
            dateEnd.DateTime = endTime.Date;

            timeStart.Time = startTime;
            timeEnd.Time = endTime;

            exportType = _exportType;

            Initialize();

        }

        /// <summary>
        /// Prepares mode-specific fields, lists the devices and wires the worker and VideoManager
        /// events; called once from the constructor.
        /// </summary>
        private void Initialize()
        {
            if (exportType == ExportType.etExe)
            {
                cbDS.Text = Resources.PasswordInput;
                // The stored password is kept encrypted; when one exists the box starts checked
                // and the decrypted text is shown masked in teSignature.
                cbDS.Checked = (string.IsNullOrEmpty(MainContext.Password)) ? false : true;
                if (cbDS.Checked)
                {
                    using (NxCrypt nxcrypt = new NxCrypt())
                    {
                        string password = nxcrypt.ARIADecrypt(MainContext.Password);
                        teSignature.Text = password;
                    }
                }

                if (exeViewerMaker == null)
                {
                    exeViewerMaker = new ExeViewerMaker();
                }

                // The exe destination defaults to a timestamped file in the data folder. The hour
                // is formatted as "HH", which is 24-hour.
                btnEditSelPath.Text = System.IO.Path.Combine(btnEditSelPath.Text, DateTime.Now.ToString("yyyyMMddHHmmss") + ".exe");
            }

            // Items are added in TargetDevices order and all start checked; StartDownload maps
            // item i back to TargetDevices[i], so this order has to be kept.
            foreach (Device d in mainContext.TargetDevices)
            {
                chkListDevices.Items.Add(d.DeviceName, true);
            }

            downloadWorker.WorkerReportsProgress = true;
            downloadWorker.WorkerSupportsCancellation = true;

            downloadWorker.DoWork += new DoWorkEventHandler(downloadWorker_DoWork);
            downloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(downloadWorker_RunWorkerCompleted);
            downloadWorker.ProgressChanged += new ProgressChangedEventHandler(downloadWorker_ProgressChanged);

            // Subscribed for the whole life of the form; StopDownload and UnInitialize remove
            // these handlers again.
            MainContext.VideoManager.StreamVideoDataCaptured += new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
            MainContext.VideoManager.StreamStatusChanged += new StreamStatusEventHandler(VideoManager_StreamStatusChanged);

        }

        /// <summary>
        /// Moves the bar only when the reported value differs from its current position; any
        /// exception is logged, not rethrown.
        /// </summary>
        void downloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (progressBarControl1.Position != e.ProgressPercentage)
                {
                    progressBarControl1.Position = e.ProgressPercentage;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// The bar is first filled, because the frame handler never reports 100, and then
        /// StopDownload disposes writers and the exe maker and closes the session.
        /// </summary>
        void downloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (progressBarControl1.Position < progressBarControl1.Properties.Maximum)
            {
                progressBarControl1.Position = progressBarControl1.Properties.Maximum;
            }

            StopDownload();

            // Result is false only when the session or a capture stream could not be opened;
            // normal completion, cancellation and exceptions logged inside DoWork leave it unset
            // and continue to the completion prompt.
            if (e.Result is bool && !(bool)e.Result)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            DialogResult result = XtraMessageBox.Show(this, Resources.ExportCompleteMsg, Resources.BackupViewer, MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // In AVI mode the path is a folder and is opened as is; in exe mode it is a file
                // path, so its containing folder is opened.
                Process.Start("explorer.exe", exportType == ExportType.etAvi ? btnEditSelPath.Text : Path.GetDirectoryName(btnEditSelPath.Text));
            }
            // Setting DialogResult closes the modal form, which leads to OnClosed and
            // UnInitialize.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Worker-thread body: sets up the session and playback, then waits until the stream ends
        /// before finishing the exe file.
        /// </summary>
        void downloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                sessionID = this.MainContext.VideoManager.OpenSessionForSearch(-1, true, this.MainContext.FileSystemID);
                if (this.MainContext.FileSystemID > 0 && sessionID >= 0) // backup viewer = -1 System manager = 0  Storage server > 0
                {
                    this.MainContext.VideoManager.SetBackupSession(sessionID, true);
                }

                // Any negative session ID ends the work with Result false, which
                // RunWorkerCompleted turns into DialogResult.Cancel.
                if (sessionID < 0)
                {
                    LogWriter.WriteLogEntry("Can't open session for search");
                    e.Result = false;
                    return;
                }

                // For each selected device a capture stream is opened (AllStream when the device
                // has a positive StorageServerID, ExportStream otherwise), then the video is
                // seeked to startTime and played forward up to endTime. The first failing device
                // returns Result false at once, without waiting on the event.
                lock (dicDownloadItems)
                {
                    foreach (KeyValuePair<Device, ExportDownloadItem> kvp in dicDownloadItems)
                    {
                        Device d = kvp.Key;

                        if (!this.MainContext.VideoManager.StartCaptureStream(sessionID, d, (d.StorageServerID > 0) ? StreamType.AllStream : StreamType.ExportStream))
                        {
                            LogWriter.WriteLogEntry("Can't capture stream");
                            e.Result = false;
                            return;
                        }
                        this.MainContext.VideoManager.StartVideo(sessionID, d);
                        this.MainContext.VideoManager.SeekTime(sessionID, startTime, true);
                        this.MainContext.VideoManager.SetSpeed(sessionID, 0);
                        this.MainContext.VideoManager.PlayForward(sessionID, endTime);
                    }
                }

                // Blocks the worker thread until the stream handler reports Stopped or Error, or
                // the form is closed. The exe viewer is only finalized after this, so every
                // captured frame has been added before the file is closed.
                continueWorkEvent.WaitOne();

                // Runs after the wait, so the exe is finalized and closed only once frames have
                // stopped arriving; the maker is disposed later by StopDownload.
                if (exportType == ExportType.etExe && exeViewerMaker != null)
                {
                    exeViewerMaker.Finalize();
                    exeViewerMaker.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            // Reached on both the normal and the exception path, so a later export starts with no
            // Motion state carried over.
            dicChangeEventType.Clear();
        }

        /// <summary>
        /// Handles status changes for this form's session only; Stopped and RaisedPlayError are the
        /// cases that release the waiting worker.
        /// </summary>
        void VideoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
        {
            if (e.SessionID != sessionID) return;

            LogWriter.WriteLogEntry(string.Format("Stream status changed : {0}", e.Status));

            switch (e.Status)
            {
                case StreamStatus.ChangedTime:
                    {
                        LogWriter.WriteLogEntry(string.Format("Changed Time : {0}", e.DateTime.ToString("G")));
                    }
                    break;

                case StreamStatus.Stopped:
                    {
                        LogWriter.WriteLogEntry(string.Format("Stream Stopped : {0}", e.DateTime.ToString()));
                        switch(exportType)
                        {
                            case ExportType.etAvi:
                                // In AVI mode every open writer is closed and its file marked when
                                // the stream stops, so the last file of each device gets the
                                // signature mark too.
                                foreach (KeyValuePair<Device, ExportDownloadItem> kvp in dicDownloadItems)
                                {
                                    if (kvp.Value.AviWriter != null)
                                    {
                                        // Writers are disposed before marking, and the dictionary
                                        // is cleared so StopDownload finds nothing left to
                                        // dispose.
                                        string aviFileName = kvp.Value.AviWriter.FileName;
                                        kvp.Value.AviWriter.Dispose();
                                        kvp.Value.AviWriter = null;
                                        MarkAviFile(aviFileName);
                                    }
                                }
                                dicDownloadItems.Clear();
                                break;
                            case ExportType.etExe:
                            break;
                        }

                        // If cancellation is pending the event is not set here, as UnInitialize
                        // releases the worker; an Error status still sets it unconditionally.
                        if (!downloadWorker.CancellationPending)
                        {
                            continueWorkEvent.Set();
                        }
                    }
                    break;

                case StreamStatus.Started:
                    {
                        LogWriter.WriteLogEntry("Stream Started");
                    }
                    break;
                // Sets the event even while cancellation is pending, unlike the Stopped case.
                case StreamStatus.RaisedPlayError:
                    {
                        LogWriter.WriteLogEntry("Error Raise when stream is palyed");
                        continueWorkEvent.Set();
                    }
                    break;
            }
        }

        /// <summary>
        /// Receives each captured frame; frames from other sessions or outside [startTime, endTime]
        /// are dropped. The device is looked up by DeviceID among the selected devices, and its
        /// entry in dicDownloadItems is read without a null check.
        /// </summary>
        void VideoManager_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (e.SessionID != sessionID) return;

            if (e.StreamTime > endTime) return;
            if (e.StreamTime < startTime) return;

            int nProgress = 0;

            List<Device> lstDevices = new List<Device>(dicDownloadItems.Keys);

            Device d = lstDevices.Find(delegate(Device x) { return x.DeviceID == e.DeviceID; });

            switch (exportType)
            {
                case ExportType.etAvi:
                    // need to check video length count
                    CompressedStreamWriter writer = dicDownloadItems[d].AviWriter;

                    if(writer != null)
                    {
                        // A new AVI file is started when the codec, width or height changes or the
                        // current file has written more than 1,950,000,000 bytes, so each file
                        // holds one format.
                        if(dicDownloadItems[d].Codec != Convert.ToInt32(e.StreamDataType) ||
                            dicDownloadItems[d].Width != e.Width ||
                            dicDownloadItems[d].Height != e.Height ||
                            writer.WriteAVISize > 1950000000)
                        {
                            if (writer != null)
                            {
                                string closedFileName = writer.FileName;
                                writer.Dispose();
                                // Only the local is cleared here; the dictionary keeps the
                                // disposed writer until the new one is stored below.
                                writer = null;
                                MarkAviFile(closedFileName);
                            }
                        }
                    }

                    if (writer == null)
                    {
                        // Files are named after the device in the chosen folder; existing names
                        // get a suffix built from the previous candidate. Example: Cam1.avi
                        // exists, so Cam1_1.avi is tried; if that exists too the next try is
                        // Cam1_1_2.avi.
                        string fileName = Path.Combine(btnEditSelPath.Text, d.DeviceName + ".avi");
                        if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        }

                        int cnt = 0;
                        while (File.Exists(fileName))
                        {
                            string szPath = Path.GetDirectoryName(fileName);
                            string szFileName = Path.GetFileNameWithoutExtension(fileName);
                            string szExt = Path.GetExtension(fileName);

                            string szNewFileName = String.Format("{0}_{1}", szFileName, cnt + 1);

                            fileName = Path.Combine(szPath, szNewFileName + szExt);
                            cnt++;
                        }

                        // Stored so the next frame can be compared against the format this file
                        // was opened with.
                        dicDownloadItems[d].Width = e.Width;
                        dicDownloadItems[d].Height = e.Height;
                        dicDownloadItems[d].Codec = Convert.ToInt32(e.StreamDataType);

                        writer = new CompressedStreamWriter(fileName, 35, e.Width, e.Height,
                            Convert.ToInt32(e.StreamDataType), startTime, endTime, SubtitleType.BottomLeft);
                        lock (dicDownloadItems)
                        {
                            dicDownloadItems[d].AviWriter = writer;
                        }
                    }

                    // Each frame is appended with its own stream time.
                    writer.AddFrameData(e.StreamTime, e.StreamData, e.StreamDataSize);
                    break;
                case ExportType.etExe:
                    {
                        // Converted by enum name, so every StreamDataType name must also be an
                        // EVMCodecType member; Enum.Parse throws otherwise, and this line is
                        // outside the try below.
                        ExeViewerMaker.EVMCodecType convertedType = (ExeViewerMaker.EVMCodecType) Enum.Parse(typeof(ExeViewerMaker.EVMCodecType), e.StreamDataType.ToString());
                        
                        //need to convert time type for exe viewer maker
                        ExeViewerMaker.EVMTIMESTAMP rDateTimeInfo = new ExeViewerMaker.EVMTIMESTAMP();
                        // The frame time is copied field by field as local time; dwCTime, wDummy
                        // and the DST flag are fixed.
                        rDateTimeInfo.dwCTime = 0;
                        rDateTimeInfo.wYear = Convert.ToUInt16(e.StreamTime.Year);
                        rDateTimeInfo.wMonth = Convert.ToUInt16(e.StreamTime.Month);
                        rDateTimeInfo.wDay = Convert.ToUInt16(e.StreamTime.Day);
                        
                        rDateTimeInfo.wHour = Convert.ToUInt16(e.StreamTime.Hour);
                        rDateTimeInfo.wMinute = Convert.ToUInt16(e.StreamTime.Minute);
                        rDateTimeInfo.wSecond = Convert.ToUInt16(e.StreamTime.Second);
                        rDateTimeInfo.wMilisecond = Convert.ToUInt16(e.StreamTime.Millisecond);

                        rDateTimeInfo.wDummy = 0;
                        rDateTimeInfo.blsDst = false;

                        try
                        {
                            ExeViewerMaker.EVMSaveMode saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_ETC;
                            ExeViewerMaker.EVMEventType eventType = ExeViewerMaker.EVMEventType.EVM_ET_NONE;
                            bool hasKeyEvent = false;

                            // Alarm takes precedence over Sensor when both bits are set.
                            if(Convert.ToBoolean(e.SaveMask & RecordSaveMaks.Alarm))
                            {
                                eventType = ExeViewerMaker.EVMEventType.EVM_ET_EXTERNAL_INPUT;
                            }
                            else if(Convert.ToBoolean(e.SaveMask & RecordSaveMaks.Sensor))
                            {
                                eventType = ExeViewerMaker.EVMEventType.EVM_ET_SENSOR_INPUT;
                            }
                            else
                            {
                                eventType = ExeViewerMaker.EVMEventType.EVM_ET_NONE;
                            }

                            // The first matching bit decides the save mode, in the order Event,
                            // Instant, Motion, sm_Comm, sm_BackgroundEvent, then an alarm or
                            // sensor event type, else ETC. Only Event frames set hasKeyEvent, and
                            // they keep the ETC mode.
                            if (Convert.ToBoolean(e.SaveMask & RecordSaveMaks.Event))
                            {
                                hasKeyEvent = true;
                                dicChangeEventType[e.DeviceID] = true;
                            }
                            else if (Convert.ToBoolean(e.SaveMask & RecordSaveMaks.Instant))
                            {
                                if (Convert.ToBoolean(e.SaveMask & RecordSaveMaks.Continuous))
                                {
                                    saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_SCHEDULE;
                                }
                                else
                                {
                                    saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_MANUAL;
                                }

                                dicChangeEventType[e.DeviceID] = false;
                            }
                            else if (Convert.ToBoolean(e.SaveMask & RecordSaveMaks.Motion))
                            {
                                // A device's first Motion frame, or one after an Event, background
                                // event or unflagged frame, opens a schedule segment. Example:
                                // Motion, Motion, Motion yields SCHEDULE, EVENT, EVENT; after an
                                // Event frame the next Motion is SCHEDULE again.
                                if (!dicChangeEventType.ContainsKey(e.DeviceID) || dicChangeEventType[e.DeviceID] == true)
                                {
                                    saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_SCHEDULE;
                                    dicChangeEventType[e.DeviceID] = false;
                                }
                                else
                                {
                                    saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_EVENT;
                                }
                            }
                            else if (Convert.ToBoolean(e.SaveMask & RecordSaveMaks.sm_Comm))
                            {
                                saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_EVENT;
                                dicChangeEventType[e.DeviceID] = false;
                            }
                            else if (Convert.ToBoolean(e.SaveMask & RecordSaveMaks.sm_BackgroundEvent))
                            {
                                saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_SCHEDULE_EVENT_OTHER;
                                dicChangeEventType[e.DeviceID] = true;
                            }
                            else if (eventType != ExeViewerMaker.EVMEventType.EVM_ET_NONE)
                            {
                                saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_SCHEDULE;
                                dicChangeEventType[e.DeviceID] = false;
                            }
                            else
                            {
                                saveMode = ExeViewerMaker.EVMSaveMode.EVM_SM_ETC;
                                dicChangeEventType[e.DeviceID] = true;
                            }

                            // Frame types whose numeric value EVMFrameType defines are passed
                            // through; any other value is sent as CODECFrameType.None.
                            ExeViewerMaker.EVMFrameType exeFrameType = (ExeViewerMaker.EVMFrameType)(Enum.IsDefined(typeof(ExeViewerMaker.EVMFrameType), (uint)e.FrameType) ? e.FrameType : CODECFrameType.None);

                            LogWriter.DebugWrite(this.GetType(), "FrameType : {0}, {1}, {2}, {3}, {4}", convertedType, e.StreamTime, exeFrameType, saveMode, eventType);

                            // The post-increment gives each device its own zero-based frame
                            // sequence in the exe.
                            exeViewerMaker.AddVideo(e.DeviceID, convertedType, e.StreamData, e.StreamDataSize,
                                e.Width, e.Height, exeFrameType, dicDownloadItems[d].FrameCount++, rDateTimeInfo,
                                ExeViewerMaker.EVMDateTimeKind.EVM_DTK_LOCAL, saveMode, eventType, hasKeyEvent);
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }

                    }
                    break;
            }

            // compute progress
            try
            {
                // Example: a 600-second range with a frame 180 seconds in gives 180 * 100 / 600 =
                // 30. A zero-length range gives a non-finite value, Convert.ToInt32 throws, and
                // the catch logs it.
                TimeSpan span = endTime - startTime;
                TimeSpan curSpan = e.StreamTime - startTime;
                nProgress = Convert.ToInt32(curSpan.TotalSeconds * 100 / span.TotalSeconds);

                // 100 is never reported from here; RunWorkerCompleted fills the bar instead.
                if (nProgress != 100 && nProgress != prevPercent)
                {
                    prevPercent = nProgress;
                    downloadWorker.ReportProgress(nProgress);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Does nothing without a sign key or a file. The marked copy goes to the same name with a
        /// .tmp extension (Cam1.avi to Cam1.tmp) and replaces the original only if that copy was
        /// created; otherwise the unmarked file stays.
        /// </summary>
        private void MarkAviFile(string fileName)
        {
            if (signKey == string.Empty || !File.Exists(fileName)) return;

            string szTemp = Path.ChangeExtension(fileName, ".tmp");
            DigitalSignature.AddMarkToAvi(signKey, fileName, szTemp);
            if (File.Exists(szTemp))
            {
                File.Delete(fileName);
                File.Move(szTemp, fileName);
            }
        }

        /// <summary>
        /// Every way of closing the form goes through UnInitialize, which releases a worker still
        /// waiting on the event.
        /// </summary>
        protected override void OnClosed(System.EventArgs e)
        {
            UnInitialize();
            base.OnClosed(e);
        }

        /// <summary>
        /// StopDownload runs first so the session is closed and the stream handlers are removed;
        /// then the worker is cancelled and released, and its handlers are removed so
        /// RunWorkerCompleted does not run against the closed form. Removing with new delegate
        /// instances works because delegates compare by target and method. After a completed export
        /// StopDownload finds nothing left: the dictionary is empty, the maker is null and
        /// sessionID is -1.
        /// </summary>
        void UnInitialize()
        {
            lock (downloadWorker)
            {
                //cancel bg.
                StopDownload();

                downloadWorker.CancelAsync();
                continueWorkEvent.Set();
                downloadWorker.DoWork -= new DoWorkEventHandler(downloadWorker_DoWork);
                downloadWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(downloadWorker_RunWorkerCompleted);
                downloadWorker.ProgressChanged -= new ProgressChangedEventHandler(downloadWorker_ProgressChanged);

                MainContext.VideoManager.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
                MainContext.VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
            }
        }

        /// <summary>
        /// AVI mode asks for a destination folder, exe mode for a destination file; cancelling
        /// either dialog keeps the current path.
        /// </summary>
        private void btnEditSelDir_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch(exportType)
            {
                case ExportType.etAvi:
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        btnEditSelPath.Text = folderBrowserDialog1.SelectedPath;
                    }
                    break;

                case ExportType.etExe:
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        btnEditSelPath.Text = saveFileDialog1.FileName;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only usable before an export starts; btnExport_Click disables it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// In exe mode with cbDS checked, the trimmed password must be non-empty and pass
        /// User.IsValidPassword for the context's rule; the failure message depends on whether the
        /// rule is Kind1.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (exportType == ExportType.etExe)
            {
                if(cbDS.Checked)
                {
                    string password = teSignature.Text.Trim();
                    if(string.IsNullOrEmpty(password))
                    {
                        XtraMessageBox.Show(this, Resources.MSG_Error_Password_Empty, Resources.BackupViewer, MessageBoxButtons.OK);
                        return;
                    }

                    if(!User.IsValidPassword(MainContext.PasswordType, password))
                    {
                        XtraMessageBox.Show(this, MainContext.PasswordType == PasswordRuleKind.Kind1 ?
                            Resources.MSG_Error_Password_Valid :
                            Resources.MSG_Error_Password_Message, Resources.BackupViewer, MessageBoxButtons.OK);

                        return;
                    }
                }
            }

            //The following is the reason why we didn't create modaless form.
            //Since we just wanted to download only one time, 
            //there is no need to create only one instance of modaless form.
            //that's why we used modal form and disable all of controls.
            
            btnEditSelPath.Enabled = false;
            chkListDevices.Enabled = false;
            btnExport.Enabled = false;
            btnCancel.Enabled = false;

            dateStart.Enabled = false;
            dateEnd.Enabled = false;
            timeStart.Enabled = false;
            timeEnd.Enabled = false;

            cbDS.Enabled = false;

            teSignature.Enabled = false;

            // Every input and both buttons stay disabled from here on, so StartDownload runs once
            // per form.
            StartDownload();
        }

        /// <summary>
        /// Releases everything a run holds: AVI writers, the exe maker and the search session, then
        /// detaches the stream handlers. Called from RunWorkerCompleted and again from
        /// UnInitialize.
        /// </summary>
        void StopDownload()
        {
            foreach (KeyValuePair<Device, ExportDownloadItem> kvp in dicDownloadItems)
            {
                if (kvp.Value != null && kvp.Value.AviWriter != null)
                {
                    kvp.Value.AviWriter.Dispose();
                }
            }
            dicDownloadItems.Clear();

            if (exeViewerMaker != null)
            {
                exeViewerMaker.Dispose();
                exeViewerMaker = null;
            }

            if (sessionID >= 0)
            {
                MainContext.VideoManager.StopVideo(sessionID);
                MainContext.VideoManager.CloseSession(sessionID);
                sessionID = -1;
            }

            MainContext.VideoManager.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
            MainContext.VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
        }

        /// <summary>
        /// Must run on the UI thread, since it reads the checked list and pickers before starting
        /// the worker.
        /// </summary>
        void StartDownload()
        {
            if(exportType == ExportType.etExe)
            {
                // Exe mode creates the output file and, when cbDS is checked, stores the password
                // in encrypted form along with the context's password rule.
                exeViewerMaker.Create(btnEditSelPath.Text);

                if(cbDS.Checked)
                {
                    using(NxCrypt nxcrypt = new NxCrypt())
                    {
                        string password = nxcrypt.ARIAEncrypt(teSignature.Text);
                        if(!string.IsNullOrEmpty(password))
                        {
                            exeViewerMaker.SetPassword(password);
                        }
                    }
                    exeViewerMaker.SetPasswordRule(MainContext.PasswordType);
                }

                {
                    // The four files appended here are read from the folder of the running
                    // executable.
                    string strCurDir = Path.GetDirectoryName(Application.ExecutablePath);

                    exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"ExeViewerLoader.exe"));
                    exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"BackupViewer.zip"));
                    exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"BackupViewer.ver"));
                    exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"unzip.exe"));
                }
            }


            // Item index i is taken as TargetDevices[i], relying on the order used in Initialize.
            for (int i = 0; i <= chkListDevices.Items.Count - 1; i++)
            {
                if (chkListDevices.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    Device targetDevice = this.MainContext.TargetDevices[i];
                    dicDownloadItems.Add(  targetDevice, new ExportDownloadItem());

                    if (exportType == ExportType.etExe)
                    {
                        exeViewerMaker.AddVideoChannel(targetDevice.DeviceID, targetDevice.DeviceName);
                    }

                }
            }

            // Built from the picker date and time with whole seconds only; the end then loses one
            // millisecond. Example: end picker 10:00:01 gives endTime 10:00:00.999.
            startTime = new DateTime(dateStart.DateTime.Date.Year, dateStart.DateTime.Date.Month, dateStart.DateTime.Day, timeStart.Time.Hour, timeStart.Time.Minute, timeStart.Time.Second);
            endTime = new DateTime(dateEnd.DateTime.Date.Year, dateEnd.DateTime.Date.Month, dateEnd.DateTime.Day, timeEnd.Time.Hour, timeEnd.Time.Minute, timeEnd.Time.Second);
            endTime = endTime.AddMilliseconds(-1);

            if (cbDS.Checked)
            {
                signKey = teSignature.Text.Trim();
            }

            // Reset before the worker starts, so a stale signal cannot end its wait early.
            continueWorkEvent.Reset();
            downloadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The password box is editable only while cbDS is checked.
        /// </summary>
        private void cbDS_CheckedChanged(object sender, EventArgs e)
        {
            teSignature.Enabled = cbDS.Checked;
        }
    }

}
