using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

using Teldalia.Client.ExportMonitor.EventHandlers;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Export.AVI;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// Exports recorded video by playing it back from the storage server through the BRANELOR
    /// video service: the task's range is played forward in one search session and each decoded
    /// frame is written as it arrives. Tasks are queued and run one after the other; this one
    /// writes one AVI per task (its AviFormatOption's camera).
    /// </summary>
    public class StreamDownloader
    {
        private readonly Queue<ExportTaskItem> tasks = new Queue<ExportTaskItem>();
        private Thread downloadThread;
        private bool running;
        private readonly AutoResetEvent streamStoppedEvent = new AutoResetEvent(false);
        private BRANELORConnection branelorConnection;
        private ExportTaskItem exportTaskItem;
        private int sessionID = -1;
        private bool canceled;

        private AviManager aviManager;
        private VideoStream aviStream;
        private Bitmap firstFrame;
        private DateTime firstFrameTime;
        private string aviPath;
        private Device aviDevice;

        private DownloadCompleteEventHandler downloadCompleted;
        private FileInformationsEventHandler fileInformationsUpdated;
        private DownloadProgressEventHandler downloadProgressChanged;

        public event DownloadProgressEventHandler DownloadProgressChanged
        {
            add { downloadProgressChanged += value; }
            remove { downloadProgressChanged -= value; }
        }

        public event DownloadCompleteEventHandler DownloadCompleted
        {
            add { downloadCompleted += value; }
            remove { downloadCompleted -= value; }
        }

        public event FileInformationsEventHandler FileInformationsUpdated
        {
            add { fileInformationsUpdated += value; }
            remove { fileInformationsUpdated -= value; }
        }

        /// <summary>
        /// Days after which the exported file expires (0: never).
        /// </summary>
        public int ExpiredDays { get; set; }

        public bool IncludeViewer { get; set; }

        public bool IsActive
        {
            get { lock (tasks) return running; }
        }

        protected ExportTaskItem ExportTaskItem
        {
            get { return exportTaskItem; }
        }

        protected VideoManager VideoManager
        {
            get { return branelorConnection.VideoManager; }
        }

        protected BRANELORConnection Connection
        {
            get { return branelorConnection; }
        }

        public void StartDownload(ExportTaskItem taskItem)
        {
            lock (tasks)
            {
                tasks.Enqueue(taskItem);
                if (running)
                    return;
                running = true;
                canceled = false;
            }
            downloadThread = new Thread(DownloadTasks) { IsBackground = true };
            downloadThread.Start();
        }

        /// <summary>
        /// Cancels the running task and drops the queued ones.
        /// </summary>
        public void StopDownload()
        {
            lock (tasks)
            {
                tasks.Clear();
            }
            canceled = true;
            streamStoppedEvent.Set();
        }

        public void Dispose()
        {
            StopDownload();
            if (downloadThread != null)
                downloadThread.Join();

            if (branelorConnection != null)
            {
                VideoManager.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
                VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
                branelorConnection = null;
            }
        }

        /// <summary>
        /// Runs on its own thread (not a BackgroundWorker, whose end would wait for the UI thread
        /// that disposes this downloader).
        /// </summary>
        private void DownloadTasks()
        {
            while (true)
            {
                lock (tasks)
                {
                    if (tasks.Count == 0)
                    {
                        running = false;
                        return;
                    }
                    exportTaskItem = tasks.Dequeue();
                }
                RunTask();
            }
        }

        private void RunTask()
        {
            ExportTaskResult result = ExportTaskResult.Failed;
            Dictionary<int, List<FileInformation>> files = new Dictionary<int, List<FileInformation>>();
            // Reset before the connection, so that a cancel while it connects is not lost.
            streamStoppedEvent.Reset();
            try
            {
                Connect();

                List<Device> devices = exportTaskItem.ExportOption.GetAllCamera();
                files = OpenTarget(devices);
                if (fileInformationsUpdated != null)
                    fileInformationsUpdated(this, new FileInformationsEventArgs(exportTaskItem.TaskID, files));

                sessionID = VideoManager.OpenSessionForSearch();
                foreach (Device device in devices)
                {
                    VideoManager.StartCaptureStream(sessionID, device, StreamType.RGB24);
                    VideoManager.StartVideo(sessionID, device);
                }
                VideoManager.SeekTime(sessionID, exportTaskItem.StartTime, true);
                VideoManager.SetSpeed(sessionID, 0);
                VideoManager.PlayForward(sessionID, exportTaskItem.EndTime);

                streamStoppedEvent.WaitOne();

                VideoManager.StopVideo(sessionID);
                VideoManager.CloseSession(sessionID);
                sessionID = -1;

                result = canceled ? ExportTaskResult.Canceled : ExportTaskResult.Success;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            try
            {
                CloseTarget(result == ExportTaskResult.Success);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                result = ExportTaskResult.Failed;
            }

            if (downloadCompleted != null)
                downloadCompleted(this, new DownloadCompleteEventArgs(exportTaskItem.TaskID, result, files));
        }

        private void Connect()
        {
            if (branelorConnection != null)
                return;

            User owner = exportTaskItem.TaskOwner;
            branelorConnection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ExportMonitor,
                exportTaskItem.ServerAddress, exportTaskItem.ServerPort, owner.UserName, "", owner.Password, false);
            branelorConnection.UseGhostConnection = false;
            VideoManager.StartRemoteService();
            VideoManager.StreamVideoDataCaptured += new StreamVideoDataEventHandler(VideoManager_StreamVideoDataCaptured);
            VideoManager.StreamStatusChanged += new StreamStatusEventHandler(VideoManager_StreamStatusChanged);
        }

        private void VideoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
        {
            if (e.SessionID != sessionID)
                return;

            if (e.Status == StreamStatus.Stopped || e.Status == StreamStatus.RaisedPlayError)
                streamStoppedEvent.Set();
        }

        private void VideoManager_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (e.SessionID != sessionID || e.StreamTime < exportTaskItem.StartTime || e.StreamTime > exportTaskItem.EndTime)
                return;

            try
            {
                AddFrame(e);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            if (downloadProgressChanged != null)
            {
                double span = (exportTaskItem.EndTime - exportTaskItem.StartTime).TotalSeconds;
                double progress = span > 0 ? (e.StreamTime - exportTaskItem.StartTime).TotalSeconds * 100 / span : 100;
                downloadProgressChanged(this, new DownloadProgressEventArgs(ReportDeviceID(e.DeviceID), progress));
            }
        }

        #region Target

        /// <summary>
        /// Makes ready the file of the task: the AVI of its camera, by device.
        /// </summary>
        protected virtual Dictionary<int, List<FileInformation>> OpenTarget(List<Device> devices)
        {
            AviFormatOption option = (AviFormatOption)exportTaskItem.ExportOption;
            aviDevice = option.CameraDevice;
            aviPath = Path.Combine(exportTaskItem.ExportPath, Path.ChangeExtension(option.AviExportFileNames[aviDevice.ID], ".avi"));
            Directory.CreateDirectory(Path.GetDirectoryName(aviPath));
            if (option.UseDigitalSignature && !string.IsNullOrEmpty(option.DigitalSignature))
                aviPath = Path.ChangeExtension(aviPath, ".tmp");

            Dictionary<int, List<FileInformation>> files = new Dictionary<int, List<FileInformation>>();
            files.Add(aviDevice.ID, new List<FileInformation>() { new FileInformation(aviDevice.ID, Path.ChangeExtension(aviPath, ".avi")) });
            return files;
        }

        /// <summary>
        /// The device whose row the progress of a frame's device moves.
        /// </summary>
        protected virtual int ReportDeviceID(int deviceID)
        {
            return deviceID;
        }

        /// <summary>
        /// The AVI stream is made at the second frame, whose distance from the first gives the
        /// frame rate; frames keep their size.
        /// </summary>
        protected virtual void AddFrame(StreamVideoDataEventArgs e)
        {
            if (aviDevice == null || e.DeviceID != aviDevice.ID)
                return;

            Bitmap frame = ToBitmap(e);
            if (aviStream == null)
            {
                if (firstFrame == null)
                {
                    firstFrame = frame;
                    firstFrameTime = e.StreamTime;
                    return;
                }

                double interval = (e.StreamTime - firstFrameTime).TotalSeconds;
                double frameRate = interval > 0 ? Math.Max(1, Math.Round(1 / interval)) : 1;
                aviManager = new AviManager(aviPath, false);
                aviStream = aviManager.AddVideoStream(CompressOptions(), frameRate,
                    e.Width * e.Height * 3, e.Width, e.Height, PixelFormat.Format24bppRgb, 0);
                aviStream.AddFrame(firstFrame);
                firstFrame.Dispose();
                firstFrame = null;
            }
            aviStream.AddFrame(frame);
            frame.Dispose();
        }

        /// <summary>
        /// Closes the AVI; a signed export is written marked from its .tmp, which is then removed.
        /// </summary>
        protected virtual void CloseTarget(bool success)
        {
            if (firstFrame != null && aviStream == null)
            {
                aviManager = new AviManager(aviPath, false);
                aviStream = aviManager.AddVideoStream(CompressOptions(), 1,
                    firstFrame.Width * firstFrame.Height * 3, firstFrame.Width, firstFrame.Height, PixelFormat.Format24bppRgb, 0);
                aviStream.AddFrame(firstFrame);
            }
            if (firstFrame != null)
            {
                firstFrame.Dispose();
                firstFrame = null;
            }

            if (aviManager != null)
            {
                aviManager.Close();
                aviManager = null;
                aviStream = null;

                ExportOption option = exportTaskItem.ExportOption;
                if (option.UseDigitalSignature && !string.IsNullOrEmpty(option.DigitalSignature))
                {
                    string target = Path.ChangeExtension(aviPath, ".avi");
                    if (DigitalSignature.AddMarkToAvi(option.DigitalSignature, aviPath, target) == 0)
                        File.Delete(aviPath);
                }
            }
            aviDevice = null;
        }

        private Avi.AVICOMPRESSOPTIONS CompressOptions()
        {
            AviCompressOption option = ((AviFormatOption)exportTaskItem.ExportOption).CompressOption ?? new AviCompressOption();
            Avi.AVICOMPRESSOPTIONS compressOptions = new Avi.AVICOMPRESSOPTIONS();
            compressOptions.fccType = (uint)Avi.streamtypeVIDEO;
            compressOptions.fccHandler = option.FccHandler;
            compressOptions.dwQuality = option.Quality;
            compressOptions.dwFlags = Avi.AVICOMPRESSF_KEYFRAMES | Avi.AVICOMPRESSF_VALID;
            return compressOptions;
        }

        /// <summary>
        /// A decoded RGB24 frame as a bitmap of its size.
        /// </summary>
        protected static Bitmap ToBitmap(StreamVideoDataEventArgs e)
        {
            Bitmap bitmap = new Bitmap(e.Width, e.Height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, e.Width, e.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[e.Width * 3];
                for (int y = 0; y < e.Height; y++)
                {
                    Marshal.Copy(new IntPtr(e.StreamData.ToInt64() + (long)y * row.Length), row, 0, row.Length);
                    Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        #endregion
    }
}
