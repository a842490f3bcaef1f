/*
 * Runs a background loop that, every _checkDuration seconds, reads recording statistics from the
 * video file system, overlays health-check thresholds taken from the current storage server's
 * settings, and publishes the result for readers of Data. A threshold whose check is disabled in
 * those settings is set to 0. When the HC_MaxLogDays setting is positive, each pass also writes
 * the statistics to a timestamped binary file, and once per calendar day it deletes dated
 * subfolders of the health data folder older than that many days. Each pass then prints the
 * totals, then per-storage and per-device figures, to the console. StartHealthCheck must be called
 * first to supply the data store and interval, and StopHealthCheck aborts and joins the worker.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Properties;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    /// <summary>
    /// Owns one worker thread, and SyncRoot guards only the published statistics snapshot that the
    /// worker replaces and the Data getter reads.
    /// </summary>
    public class SSHealthCheck
    {
        /// <summary>
        /// Null until StartHealthCheck runs and set back to null by StopHealthCheck, so IsStarted
        /// and a later start both see a stopped checker.
        /// </summary>
        Thread _healthCheckThread;
        RecordingStatistics _recordingStatistics;
        /// <summary>
        /// Interval in seconds between passes; the loop exits once it is 0 or less, so a start with
        /// 0 creates a thread that ends at once.
        /// </summary>
        int _checkDuration;
        ISSDataStore _dataStore;
        /// <summary>
        /// Starts at MinValue, whose date never equals today's, so the first pass with logging
        /// enabled always runs the folder cleanup.
        /// </summary>
        DateTime _lastLogPriodCheckTime = DateTime.MinValue;

        object SyncRoot = new object();

        public object Data
        {
            get
            {
                lock (SyncRoot)
                {
                    // Clone is taken under the lock instead of handing out the stored reference,
                    // and null is returned until the first pass has published statistics.
                    return _recordingStatistics == null ? null : _recordingStatistics.Clone();
                }
            }
        }

        public bool IsStarted
        {
            get
            {
                return (_healthCheckThread != null && _healthCheckThread.IsAlive);
            }
        }

        private void RunHealthCheck()
        {
            // Inside the worker its own IsAlive is true, so the loop ends only by abort or when a
            // later StartHealthCheck sets the interval to 0 or less.
            while (_healthCheckThread.IsAlive && _checkDuration > 0)
            {   
                try
                {
                    // The sleep comes first, so with an interval of 30 the Data property stays
                    // null for at least 30 seconds after start.
                    Thread.Sleep(TimeSpan.FromSeconds(_checkDuration));
                    Teldalia.Common.Entities.StorageServer storageServer = _dataStore.GetCurrentStorageServer();
                    // A missing storage server or statistics result skips the rest of this pass
                    // and keeps the previously published snapshot.
                    if (storageServer == null) continue;
                    RecordingStatistics recordingStatistics = VideoCore.FileSystem.GetRecordingStatistics(0);
                    if (recordingStatistics == null) continue;
                    using (var ssm = new Teldalia.Common.Data.ServerSettingsManager(_dataStore, storageServer.Server))
                    {
                        // Each threshold pair is copied from settings only when its check is
                        // enabled, otherwise both values are 0.
                        recordingStatistics.Threshold.DiskWritingBPSDuration = ssm.StorageServer_IsHCDiskWritingBPSEnabled ? ssm.StorageServer_HCDiskWritingBPSDuration : 0;
                        recordingStatistics.Threshold.DiskWritingBPSValue = ssm.StorageServer_IsHCDiskWritingBPSEnabled ? ssm.StorageServer_HCDiskWritingBPSValue : 0;

                        recordingStatistics.Threshold.RecordingHoursDuration = ssm.StorageServer_IsHCRecordingHoursEnabled ? ssm.StorageServer_HCRecordingHoursDuration : 0;
                        recordingStatistics.Threshold.RecordingHoursValue = ssm.StorageServer_IsHCRecordingHoursEnabled ? ssm.StorageServer_HCRecordingHoursValue : 0;

                        recordingStatistics.Threshold.RecordingLossPercentDuration = ssm.StorageServer_IsHCRecordingLostEnabled ? ssm.StorageServer_HCRecordingLostPercentDuration : 0;
                        recordingStatistics.Threshold.RecordingLostPercentValue = ssm.StorageServer_IsHCRecordingLostEnabled ? ssm.StorageServer_HCRecordingLostPercentValue : 0;

                        recordingStatistics.Threshold.RecordSignalLossDuration = ssm.StorageServer_IsHCRecordSignalLossEnabled ? ssm.StorageServer_HCRecordSignalLossDuration : 0;
                        recordingStatistics.Threshold.WritingFailDuration = ssm.StorageServer_IsHCWritingFailEnabled ? ssm.StorageServer_HCWritingFailDuration : 0;       
                    }
                    // The new reference is swapped under the same lock the Data getter clones
                    // under, so a clone is never taken during the swap.
                    lock (SyncRoot)
                    {
                        _recordingStatistics = recordingStatistics;
                    }

                    if (Settings.Default.HC_MaxLogDays > 0)
                    {
                        //check if pass one day from last health check, if pass, will delete log which pass the max time 
                        if (DateTime.Now.Date != _lastLogPriodCheckTime.Date)
                        {
                            _lastLogPriodCheckTime = DateTime.Now.Date;
                            // Cleanup runs before this pass's file is written.
                            RemoveHealthDataByPriod(Settings.Default.HC_MaxLogDays);
                        }
                        WriteHealthDataToDisk(_recordingStatistics);
                    }

                    Console.WriteLine("=========================================================================================");
                    Console.WriteLine(@"TotalDiskSpace={0}, FreeDiskSpace={1}, RecordedSpace={2}, ForecastRecordingHours={3}, TotalDiskWritingBPS={4}, DeviceCount={5}", recordingStatistics.TotalDiskSpace, recordingStatistics.FreeDiskSpace, recordingStatistics.RecordedSpace, recordingStatistics.ForecastRecordingHours, recordingStatistics.TotalDiskWritingBPS, recordingStatistics.Devices.Count);
                    Console.WriteLine("----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    foreach (RecordingStorageStatistics storageStatistics in recordingStatistics.Storages)
                    {
                        Console.WriteLine(@"   StorageID={0}, Path={1}, DriveType={2}, "
                            + @" IsDriveReady={3}, FirstRecordedTime={4}, LastRecordedTime={5}, LastDiskIOErrorCode={6}/{7}, LastDiskIOErrorTime={8}, "
                            + @"TotalDiskSpace={9},  FreeDiskSpace={10}, MaxRecordingSpace={11}, "
                            + @" RecordedSpace={12}",
                            storageStatistics.StorageID, storageStatistics.StoragePath, storageStatistics.DriveType,
                            storageStatistics.IsDriveReady,
                            storageStatistics.FirstRecordedTime.ToLocalTime(),
                            storageStatistics.LastRecordedTime.ToLocalTime(),
                            storageStatistics.LastDiskIOErrorCode, storageStatistics.LastDiskIOErrorMessage, storageStatistics.LastDiskIOErrorTime.ToLocalTime(),
                            storageStatistics.TotalDiskSpace, storageStatistics.FreeDiskSpace, storageStatistics.MaxRecordingSpace,
                            storageStatistics.RecordedSpace);
                    }
                    Console.WriteLine("----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------");
                    foreach (RecordingDeviceStatistics deviceStatistics in recordingStatistics.Devices)
                    {
                        Console.WriteLine(@"  DeviceID={0}, IsConnected={1}, HasSignal={2}, " +
                            @" Connected={3}, Disconnected={4}, " +
                            @" RecordingStorageID={5}, IsContinousRecording={6}, FirstRecordedTime={7}, LastRecordedTime={8}, LastStreamTime={9}, LastDiskWritingTime={10}, " +
                            @" LastDiskIOErrorCode={11}/{12}, LastDiskIOErrorTime={13}, DiskWritingBPS={14}, "
                            + @"StreamingFPS/BPS={15}/{16}, WritingFPS/BPS={17}/{18}, "
                            + @" Recorded Space={19}, RecordedHours={20}",
                             deviceStatistics.DeviceID, deviceStatistics.IsConnected, deviceStatistics.HasSignal,
                             deviceStatistics.LastConnectedTime.ToLocalTime(), deviceStatistics.LastDisconnectedTime.ToLocalTime(),
                             deviceStatistics.RecordingStorageID, deviceStatistics.IsContinousRecording, deviceStatistics.FirstRecordedTime.ToLocalTime(), deviceStatistics.LastRecordedTime.ToLocalTime(), deviceStatistics.LastStreamTime.ToLocalTime(), deviceStatistics.LastDiskWritingTime.ToLocalTime(),
                             deviceStatistics.LastDiskIOErrorCode, deviceStatistics.LastDiskIOErrorMessage, deviceStatistics.LastDiskIOErrorTime, deviceStatistics.DiskWritingBPS,
                             deviceStatistics.RecordStreamingFPS, deviceStatistics.RecordStreamingBPS, deviceStatistics.RecordWritingFPS, deviceStatistics.RecordWritingBPS,
                             deviceStatistics.TotalRecordedSpace, deviceStatistics.TotalRecordedHours);
                    }
                }
                catch (System.Threading.ThreadAbortException) { break; }//terminate the current thread
                catch (Exception ex)
                {
                    // Any other failure is logged and the loop goes on to the next sleep, so a
                    // single bad pass does not stop the checker.
                    LogWriter.WriteLogEntry("Health Check Thread Exception : " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Write health data to disk, for debugging
        /// </summary>
        /// <param name="recordingStatistics"></param>
        private void WriteHealthDataToDisk(RecordingStatistics recordingStatistics)
        {
            try
            {
                // The name is the local time to the second plus ".hck"; two writes within the same
                // second go to the same file, and FileMode.Create overwrites it.
                string fileName = Path.Combine(Teldalia.Servers.StorageServer.Generic.Global.CurrentHealthDataDataFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + ".hck");
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, recordingStatistics);
                }
            }
            catch { }
        }
        /// <summary>
        /// Get DateTime From FolderName
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns>if error  return minimumDateTime</returns>
        private DateTime GetDateTimeByFolderName(string folderName)
        {
            // MinValue is the result for empty names, names with fewer than three parts, and parts
            // that are not a valid year, month and day.
            DateTime dateTime = DateTime.MinValue;
            if (string.IsNullOrEmpty(folderName)) return dateTime;
            // Only the first three dash-separated parts are read as year, month and day, and any
            // further parts are ignored.
            string[] datetimeSplits = folderName.Split('-');
            if (datetimeSplits.Length < 3) return dateTime;
            try
            {
                dateTime = new DateTime(Convert.ToInt32(datetimeSplits[0]), Convert.ToInt32(datetimeSplits[1]), Convert.ToInt32(datetimeSplits[2]));
            }
            catch {            }
            return dateTime;
        }

        /// <summary>
        /// When Health check data pass MaxDays, Will delete it 
        /// </summary>
        /// <param name="MaxDays"></param>
        private void RemoveHealthDataByPriod(int MaxDays)
        {
            try
            {
                // Cleanup scans subfolders of HealthDataDataFolder, while writes go to
                // CurrentHealthDataDataFolder.
                DirectoryInfo parentInfo = new DirectoryInfo(Teldalia.Servers.StorageServer.Generic.Global.HealthDataDataFolder);
                foreach (DirectoryInfo dirInfo in parentInfo.GetDirectories())
                {
                    DateTime folderdatetime = GetDateTimeByFolderName(dirInfo.Name);
                    // Folder dates are at midnight, so with MaxDays 7 a folder six days old has
                    // aged about 6.5 days and is kept, while one seven days old has aged about 7.5
                    // days and is deleted. An unparsed name yields MinValue and is always past the
                    // limit.
                    if ((DateTime.Now - folderdatetime).TotalDays > MaxDays)
                        dirInfo.Delete(true);
                }
            }
            catch { return; }
        }
        /// <summary>
        /// Settings are replaced on each call, but a second call while the thread is alive starts no
        /// new thread; the new interval is picked up after the current sleep.
        /// </summary>
        public void StartHealthCheck(ISSDataStore dataStore, int checkDuration)
        {
            _dataStore = dataStore;
            _checkDuration = checkDuration;
            // A thread that ended because the interval was 0 or less counts as not alive, so a
            // later call with a positive interval starts a fresh one.
            if (_healthCheckThread == null || !_healthCheckThread.IsAlive)
            {
                _healthCheckThread = new Thread(RunHealthCheck);
                _healthCheckThread.Start();
            }
            Teldalia.Servers.StorageServer.Generic.Global.DebugWrite("HealthCheck Started.");
        }

        public void StopHealthCheck()
        {
            if (_healthCheckThread != null)
            {
                // Abort raises ThreadAbortException in the worker, which the loop catches to exit,
                // and Join waits until it has.
                _healthCheckThread.Abort();
                _healthCheckThread.Join();
                _healthCheckThread = null;
            }
            Teldalia.Servers.StorageServer.Generic.Global.DebugWrite("HealthCheck Stopped.");
        }
    }
}
