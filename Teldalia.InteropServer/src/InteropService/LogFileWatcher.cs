/*
 * Moves event-log files that devices upload into per-device folders under an upload root. It
 * parses each file's lines into EndPointLog rows in the database and files each result in a month
 * folder of a store. StartCore reads the upload and store paths from the server settings, then
 * queues two self-rescheduling jobs on a private worker pool: an upload scan and a retention task.
 * The scan moves each settled file into the device's Predispatch folder. OnPredispatchProcess then
 * calls InsertLogDatas and, on success, moves the file to DeviceLogs\<8-digit device id>\<yyyyMM>
 * and updates the device's LastLogFileTime. Files that cannot be processed get an '@' prefix, are
 * skipped from then on and are later deleted by the retention task.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.IO;
using Teldalia.Common.Data;
using System.Threading;
using System.Data;
using System.Data.Common;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.InteropServer.Data;
using Teldalia.InteropServer.Properties;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;

namespace Teldalia.InteropServer.InteropService {
/// <summary>
/// 하위 시스템에서 생성한 단말기 이벤트 로그 파일을 감시하고 데이터베이스에 기록하는 기능 제공
/// </summary>
public class LogFileWatcher : IDisposable {

    #region Private Field Members

    /// <summary>
    /// Folder under the store root that holds one subfolder per device; the upload scan skips a
    /// folder of this name, which matters when the store path falls back to the upload path.
    /// </summary>
    private const string FileStoreName = "DeviceLogs";
    private const string PredispatchName = "Predispatch";
    private RemoteServiceAdapter remoteAdapter;
    private string ftpRootPath;
    private string fileStorePath;
    private bool isStarted = false;
    private bool isDisposed = false;
    /// <summary>
    /// Worker count comes from the LogFileWorkers setting, or twice the processor count when that
    /// setting is zero or negative; scans, dispatches, retries and maintenance all run on this
    /// pool, and the pool instance is also the lock object for start and stop.
    /// </summary>
    private SimpleThreadPool workers = new SimpleThreadPool("LogFileWorkers", Settings.Default.LogFileWorkers <= 0 ? Environment.ProcessorCount * 2 : Settings.Default.LogFileWorkers);
    /// <summary>
    /// Milliseconds between upload scans (60,000 is one minute); it is read each time a scan
    /// reschedules itself, so a change takes effect from the next scan.
    /// </summary>
    private int lookupPeriod = 60 * 1000;
    /// <summary>
    /// Milliseconds before a file whose database insert returned 0 is tried again.
    /// </summary>
    private int dispatchRetryPeriod = 10 * 1000;
    /// <summary>
    /// Milliseconds between retention runs; 3,600,000 is one hour.
    /// </summary>
    private int retentionCheckPeriod = 1000 * 60 * 60;
    /// <summary>
    /// Encoding name passed to Encoding.GetEncoding when log files are read.
    /// </summary>
    private string codePageName = "EUC-KR";
    /// <summary>
    /// Serializes InsertLogDatas across workers; it is taken only when the SQL adapter reports it
    /// is not thread-safe.
    /// </summary>
    private object lockAddLog = new object();

    #endregion

    #region Constructors / Destructor
    
    /// <summary>
    /// 생성자
    /// </summary>
    /// <param name="context">InteropServer 서비스의 Context 객체</param>
    /// <param name="adapter">RemoteServiceAdapter 객체</param>
    public LogFileWatcher(ServerContext context, RemoteServiceAdapter adapter) {
        // Stored first because DataStore and DbDataService both read through the adapter.
        this.remoteAdapter = adapter;

        // When the adapter replaces its data store, the handler attaches the settings change
        // subscription to the new store.
        this.remoteAdapter.DataStoreChanged += new EventHandler(remoteAdapter_DataStoreChanged);
        this.DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged += new EntityListChangeHandler(DataStore_DataChanged);

        try {
            // Without a database there is nothing to backfill; the event subscriptions above stay
            // in place.
            if(DbDataService == null) return;

            SortedBindingList<Device> updateList = new SortedBindingList<Device>();

            // One connection is opened and shared by every per-device query below.
            using(DbConnection conn = this.DbDataService.SqlAdapter.CreateDbConnection()) {
                conn.Open();

                foreach(Device nextDevice in this.DataStore.GetEntityList<Device>()) {
                    // Stops early if the server is shutting down; the partial list is then not
                    // written.
                    if(context.IsStarted == false) break;
                    // Only IP devices assigned to this interop server whose LastLogFileTime was
                    // never set (DateTime.MinValue) are backfilled from the database.
                    if(nextDevice.IsIPDevice == false) continue;
                    if(nextDevice.InteropServerID != this.remoteAdapter.ServerID) continue;
                    if(nextDevice.LastLogFileTime != DateTime.MinValue) continue;
                    // DateTime.MinValue comes back when the device has no file rows or the query
                    // fails, and the next check then skips the device.
                    DateTime lastFileTime = this.GetLastLogFileTime(conn, this.DbDataService.SqlAdapter, nextDevice.ID);
                    if(nextDevice.LastLogFileTime == lastFileTime) continue;
                    nextDevice.LastLogFileTime = lastFileTime;
                    updateList.Add(nextDevice);
                }

                // All collected changes are written in one batch, and only if the server is still
                // running.
                if(context.IsStarted) this.DataStore.UpdateCustomField(updateList);
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error raised while update LastLogFileTime custom field. the error is {0}", ex);
        }
    }
    #endregion

    #region Protected Property
    /// <summary>
    /// 서버 데이터 저장소
    /// </summary>
    protected ServerDataStore DataStore {
        get {
            return this.remoteAdapter.DataStore;
        }
    }
    /// <summary>
    /// 데이터베이스 데이터 서비스
    /// </summary>
    protected IDbDataService DbDataService {
        get {
            return this.remoteAdapter.DbDataService;
        }
    }
    #endregion

    #region Public Property
    
    /// <summary>
    /// 업로드 디렉토리를 Loop하며 로그파일의 존재를 확인하는 주기
    /// </summary>
    public int LookupPeriod {
        get {
            return this.lookupPeriod;
        }
        set {
            this.lookupPeriod = value;
        }
    }

    /// <summary>
    /// 파일 처리 도중 실패하였을 때 다시 시도하는 주기
    /// </summary>
    public int DispatchRetryPeriod {
        get {
            return this.dispatchRetryPeriod;
        }
        set {
            this.dispatchRetryPeriod = value;
        }
    }

    /// <summary>
    /// 유효기간이 지난 파일을 체크하여 제거하는 주기
    /// </summary>
    public int RetentionCheckPeriod {
        get {
            return this.retentionCheckPeriod;
        }
        set {
            this.retentionCheckPeriod = value;
        }
    }

    /// <summary>
    /// 로그파일의 인코딩 code page name
    /// </summary>
    public string CodePageName {
        get {
            return this.codePageName;
        }
        set {
            this.codePageName = value;
        }
    }
    /// <summary>
    /// 구동 여부
    /// </summary>
    public bool IsStarted {
        get {
            return this.isStarted;
        }
    }
    #endregion

    #region Protected Methods

    /// <summary>
    /// 해당 경로가 유효한 경로인지를 확인
    /// </summary>
    /// <param name="path">경로</param>
    /// <returns>경로가 유효하면 true 반환</returns>
    protected bool IsValidPath(string path) {
        // Null or empty paths are invalid; otherwise only the drive holding the path's root must
        // report ready, which says nothing about whether the folder exists.
        if(string.IsNullOrEmpty(path)) return false;
        DriveInfo info = new DriveInfo(Path.GetPathRoot(path));
        return info.IsReady;
    }

    /// <summary>
    /// Watcher 구동
    /// </summary>
    protected void StartCore() {
        try {
            lock(this.workers) {
                // Runs under the pool lock so Start, Stop and Restart cannot interleave; a second
                // Start, or any Start after Dispose, does nothing.
                if(this.isStarted || this.isDisposed) return;
                Server server = this.DataStore.FindEntityByID<Server>(this.remoteAdapter.ServerID);
                // Without its own server record the watcher stays stopped, and nothing is logged.
                if(server == null) return;
                using(ServerSettingsManager settings = new ServerSettingsManager(this.DataStore, server)) {
                    // Only an explicit true enables the watcher; false or an unset value leaves it
                    // stopped.
                    if(settings.InteropServer_EnableLogFileWatcher != true) return;
                    this.ftpRootPath = settings.InteropServer_FtpUploadPath;
                    this.fileStorePath = settings.InteropServer_FileStorePath;
                    // An empty store path makes the upload root double as the store root, so
                    // DeviceLogs then sits beside the device upload folders.
                    if(string.IsNullOrEmpty(this.fileStorePath)) this.fileStorePath = this.ftpRootPath;
                    // Both drives must be ready and the upload folder must exist; the store
                    // folders are created later as files arrive.
                    if(this.IsValidPath(this.ftpRootPath) == false ||
                        this.IsValidPath(this.fileStorePath) == false ||
                        Directory.Exists(this.ftpRootPath) == false) {
                        LogWriter.ErrorWrite("Can't start file watcher. because path is invalid. (Upload: {0}, Store: {1})", this.ftpRootPath, this.fileStorePath);
                        return;
                    }
                }

                this.workers.Start();
                // Started before the first scan is queued: a scan reschedules itself only while
                // the watcher is started.
                this.isStarted = true;
                // The first scan runs with true, its recovery mode. It only moves files, then
                // queues OnPredispatchCheck so that files left in Predispatch by an earlier run
                // are processed too. Later scans run with false.
                this.workers.QueueUserWorkItem(new WaitCallback(this.OnUploadFolderWatcher), true); //업로드 폴더 감시 작업
                // Retention runs once right away and then reschedules itself every
                // RetentionCheckPeriod.
                this.workers.QueueUserWorkItem(new WaitCallback(this.OnStoreMaintenance), this); // 저장소 관리
                
                LogWriter.InfoWrite("File watcher started.(Upload: {0}, Store: {1})", this.ftpRootPath, this.fileStorePath);
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error raised while start watcher. The error is {0}", ex);
        }
    }

    /// <summary>
    /// Watcher 중지
    /// </summary>
    protected void StopCore() {
        lock(this.workers) {
            if(this.isStarted == false) return;
            // Cleared before the pool stops so a scan that is just finishing does not queue
            // another one.
            this.isStarted = false;
            this.workers.Stop();
            LogWriter.InfoWrite("File watcher stopped.");
        }
    }

    /// <summary>
    /// DB에서 단말기에 해당하는 가장 최근의 로그 파일 시간을 읽어들임
    /// </summary>
    /// <param name="connection">db connection 객체</param>
    /// <param name="sqlAdapter">sql adapter</param>
    /// <param name="deviceID">단말기 id</param>
    /// <returns>최근 로그파일 시간</returns>
    protected DateTime GetLastLogFileTime(DbConnection connection, ISqlAdapter sqlAdapter, int deviceID) {
        // Builds a top-1 query of EndPointFile's file time for the device, newest first, so the
        // single row read is the latest file time.
        try {
            EntitySchema fileSchema = TeldaliaSchema.EntitySchemas["EndPointFile"];
            DbCommand command = sqlAdapter.CreateDbCommand();
            command.Connection = connection;
            using(ISelectQueryBuilder selectQueryBuilder = sqlAdapter.CreateSelectQueryBuilder()) {
                selectQueryBuilder.TopRecords = 1;
                selectQueryBuilder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_FileDateTime)));
                selectQueryBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointFile)));
                selectQueryBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_DeviceID)), DbComparison.Equals, deviceID);
                selectQueryBuilder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_FileDateTime)), Teldalia.Common.Data.Sql.QueryBuilder.Enums.Sorting.Descending);
                command.CommandText = selectQueryBuilder.BuildQuery();
            }
            using(DbDataReader dr = command.ExecuteReader()) {
                // No row yields DateTime.MinValue, the same value the constructor treats as never
                // set.
                if(dr.HasRows == false) return DateTime.MinValue;
                if(dr.Read() == false) return DateTime.MinValue;
                return dr.GetDateTime(dr.GetOrdinal(Utilities.GetPropertyName(EntityField.EndPointFile_FileDateTime)));
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error raised when get last log time from db. the error is {0}", ex);
        }
        // Reached only after an exception was logged.
        return DateTime.MinValue;
    }

    /// <summary>
    /// 업로드(FTP) 디렉토리 감시자
    /// 로그파일을 저장소로 이동시킴
    /// </summary>
    /// <param name="objParam">파라미터</param>
    protected void OnUploadFolderWatcher(object objParam) {
        // true only for the first scan after StartCore; the finally block shows how the two modes
        // differ.
        bool recover = (bool)objParam;
        try {
            try {
                // A missing upload folder ends this pass, but the finally block still schedules
                // the next one.
                if(!Directory.Exists(this.ftpRootPath)) {
                    LogWriter.ErrorWrite("Can't find root path in upload watcher. the path is {0}.", this.ftpRootPath);
                    return;
                }
                string storeRoot = this.fileStorePath;
                DirectoryInfo diRoot = new DirectoryInfo(this.ftpRootPath);
                ServerDataStore dataStore = this.DataStore;
                DateTime currTime = DateTime.Now;
                // Files created within the last 10 seconds are left alone as possibly still being
                // uploaded.
                TimeSpan deltaTime = new TimeSpan(0, 0, 10);

                if(dataStore == null) {
                    LogWriter.ErrorWrite("DataStore is null in upload watcher.");
                    return;
                }

                // Maps lower-cased device code to device so folder names match case-insensitively;
                // a later device with the same code replaces an earlier one.
                Dictionary<string, Device> deviceDict = new Dictionary<string, Device>();
                foreach(Device nextDevice in dataStore.GetEntityList<Device>()) {
                    if(string.IsNullOrEmpty(nextDevice.DeviceCode)) continue;
                    deviceDict[nextDevice.DeviceCode.ToLowerInvariant()] = nextDevice;
                }
                foreach(DirectoryInfo nextDeviceRoot in diRoot.GetDirectories()) {
                    // Skips the store folder when the store sits inside the upload root.
                    if(nextDeviceRoot.Name == FileStoreName) continue;
                    if(deviceDict.ContainsKey(nextDeviceRoot.Name.ToLowerInvariant()) == false) continue;
                    Device device = deviceDict[nextDeviceRoot.Name.ToLowerInvariant()];
                    // Devices that export their own logs are never picked up by the watcher.
                    if(device.SupportLogExport) continue;

                    foreach(FileInfo nextFile in nextDeviceRoot.GetFiles()) {
                        if(nextFile.CreationTime == DateTime.MinValue) continue;
                        // A file is skipped only when its creation time lies less than 10 seconds
                        // in the past. For example, a file created 4 s ago waits and one created
                        // 15 s ago is moved; a creation time ahead of the clock does not hold a
                        // file back.
                        if(currTime > nextFile.CreationTime && currTime - nextFile.CreationTime < deltaTime) continue;
                        string predispatchPath = this.GetDevicePredispatchPath(storeRoot, device.ID);
                        try {
                            if(Directory.Exists(predispatchPath) == false) Directory.CreateDirectory(predispatchPath);
                            string nextPath = Path.Combine(predispatchPath, nextFile.Name);
                            // A same-named file already waiting in Predispatch leaves the upload
                            // copy in place; it is checked again on each scan until the name is
                            // free.
                            if(File.Exists(nextPath)) {
                                LogWriter.InfoWrite("Found file in predispatch directory which name is equal to uploaded file. the file name is {0}", nextFile.Name);
                                continue;
                            }
                            // Moving the file out of the upload folder means each file is taken
                            // once. Failures are logged per file, so the rest of the folder is
                            // still handled.
                            File.Move(nextFile.FullName, nextPath);
                            // In recovery mode, processing is left to OnPredispatchCheck, which
                            // queues every file in Predispatch, including these.
                            if(recover == false) {
                                this.workers.QueueUserWorkItem(new WaitCallback(this.OnPredispatchProcess), new PredispatchWorkerParam(storeRoot, nextPath, device.ID));
                            }
                        }
                        catch(Exception ex) {
                            LogWriter.ErrorWrite("Error occured when move file to predispatch directory. The error is {0}", ex);
                        }

                    }
                }
            }
            catch(Exception ex) {
                LogWriter.ErrorWrite("Error occured in upload watcher. The error is {0}.", ex);
            }
        }
        finally {
            // Rescheduling depends only on isStarted, so StopCore ends the chain while errors in a
            // pass do not.
            if(this.isStarted) {
                if(recover) this.workers.QueueUserWorkItem(new WaitCallback(this.OnPredispatchCheck), this);
                // Later passes run in normal mode, lookupPeriod milliseconds apart.
                this.workers.QueueUserWorkItem(new WaitCallback(this.OnUploadFolderWatcher), false, this.lookupPeriod);
            }
        }
    }

    /// <summary>
    /// predispatch 폴더의 파일을 확인하여 dispatch 여부를 재 판단하는 작업
    /// </summary>
    /// <param name="objParam">파라미터</param>
    protected void OnPredispatchCheck(object objParam) {
        try {
            string storeRoot = this.fileStorePath;
            // Walks the DeviceLogs subfolders rather than the device list, so only devices that
            // already have a store folder are checked.
            string fileStoreRoot = this.GetFileStorePath(storeRoot);
            if(Directory.Exists(fileStoreRoot) == false) return;
            DirectoryInfo diStore = new DirectoryInfo(fileStoreRoot);
            foreach(DirectoryInfo nextDirectory in diStore.GetDirectories()) {
                int deviceID = 0;
                // Folder names are parsed as the zero-padded device id (00000042 gives 42); other
                // names and non-positive ids are ignored.
                if(int.TryParse(nextDirectory.Name, out deviceID) == false || deviceID <= 0) continue;
                Device device = this.DataStore.FindEntityByID<Device>(deviceID);
                if(device == null || device.SupportLogExport) continue; //자체 LogExport를 지원하는 경우 File Watcher 이용불가.
                string predispatchPath = this.GetDevicePredispatchPath(storeRoot, deviceID);
                if(Directory.Exists(predispatchPath)) {
                    DirectoryInfo dev = new DirectoryInfo(predispatchPath);
                    foreach(FileInfo nextFile in dev.GetFiles()) {
                        // Files prefixed with '@' were marked unprocessable and are left for
                        // retention cleanup; every other file is queued.
                        if(nextFile.Name.Length > 0 && nextFile.Name[0] != '@') this.workers.QueueUserWorkItem(new WaitCallback(this.OnPredispatchProcess), new PredispatchWorkerParam(storeRoot, nextFile.FullName, deviceID));
                    }
                }
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error occured in predispatch checker. The error is {0}.", ex);
        }
    }

    /// <summary>
    /// Predispatch폴더에 들어간 파일을 읽어 DB에 추가하고 Device Log 폴더로 이동시킴
    /// </summary>
    /// <param name="objParam">파라미터</param>
    protected void OnPredispatchProcess(object objParam) {
        // The same object is re-queued on retry, and its FilePath may change below when the file
        // is renamed.
        PredispatchWorkerParam param = objParam as PredispatchWorkerParam;
        try {
            // A file that is already gone, for example one handled by an earlier job queued for
            // the same path, simply ends this job.
            if(File.Exists(param.FilePath) == false) {
                LogWriter.ErrorWrite("Can't find file in predispatch process. The file path is {0}.", param.FilePath);
                return;
            }
            DateTime fileTime = DateTime.MinValue;
            // With UseLogFileNameTime the file time comes from the file name; otherwise the file's
            // last write time in UTC is used.
            if(Settings.Default.UseLogFileNameTime) {
                // Default offset is this machine's current UTC offset, used when the name carries
                // none.
                TimeSpan offset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                string fileName = Path.GetFileNameWithoutExtension(param.FilePath);
                // Text after the first '_' is used when it is at least 12 characters; otherwise
                // the whole name without extension is tried.
                if(fileName.IndexOf('_') >= 0) {
                    fileName = fileName.Substring(fileName.IndexOf('_') + 1);
                    if(fileName.Length < 12) fileName = Path.GetFileNameWithoutExtension(param.FilePath);
                }
                // Names shorter than yyyyMMddHHmm (12 characters) are marked with '@' and never
                // retried.
                if(fileName.Length < 12) {
                    this.RenamePredispatchFile(param.FilePath);
                    LogWriter.ErrorWrite("The format of file name is invalid. The file path is {0}.", param.FilePath);
                    return;
                }
                // A name of 17 or more characters carries an offset at positions 12 to 16: a sign,
                // two hour digits and two minute digits. For example, +0930 gives +9:30 and -0500
                // gives -5:00; any sign other than '+' counts as negative.
                if(fileName.Length >= 17) {
                    int offsetHour = Convert.ToInt32(fileName.Substring(13, 2));
                    int offsetMinute = Convert.ToInt32(fileName.Substring(15, 2));
                    if(fileName[12] == '+') offset = new TimeSpan(offsetHour, offsetMinute, 0);
                    else offset = new TimeSpan(-offsetHour, -offsetMinute, 0);
                }
                // The first 12 characters are read as year, month, day, hour and minute, and the
                // offset is subtracted to get UTC; with +0900, a name time of 18:30 becomes 09:30
                // UTC. Non-digits make Convert throw, and the outer catch then marks the file with
                // '@'.
                fileTime = new DateTime(Convert.ToInt32(fileName.Substring(0, 4)), Convert.ToInt32(fileName.Substring(4, 2)), Convert.ToInt32(fileName.Substring(6, 2)),
                    Convert.ToInt32(fileName.Substring(8, 2)), Convert.ToInt32(fileName.Substring(10, 2)), 0, DateTimeKind.Utc) - offset;
            }
            else {
                fileTime = File.GetLastWriteTimeUtc(param.FilePath);
            }
            // The target folder depends on the month of the file time.
            string deviceDirPath = this.GetDeviceFileStorePath(param.StorePath, param.DeviceID, fileTime);
            if(Directory.Exists(deviceDirPath) == false) Directory.CreateDirectory(deviceDirPath);

            string nextFilePath = Path.Combine(deviceDirPath, Path.GetFileName(param.FilePath));
            // When the store already holds a file of that name, the waiting file is renamed in
            // place. The new name is its base name plus '_' and a fresh GUID, without the
            // extension, so the later move does not collide. If that rename fails, processing
            // continues under the old name.
            if(File.Exists(nextFilePath)) {
                string newFilePath = Path.Combine(Path.GetDirectoryName(param.FilePath), string.Format("{0}_{1}", Path.GetFileNameWithoutExtension(param.FilePath), Guid.NewGuid().ToString("N")));
                try {
                    File.Move(param.FilePath, newFilePath);
                    param.FilePath = newFilePath;
                    nextFilePath = Path.Combine(deviceDirPath, Path.GetFileName(param.FilePath));
                }
                catch(Exception ex) {
                    LogWriter.ErrorWrite("Error occured while rename duplicated file. the error is {0}. the file path is {1}. ({2})", ex, param.FilePath, param.DeviceID);
                }
            }

            // 0 means a database error or no database service, -1 means nothing new or no parser
            // for the content, and 1 means the rows were committed.
            int insResult = this.InsertLogDatas(param.StorePath, param.DeviceID, param.FilePath, fileTime);
            if(insResult == 0) {
                // Retries with the same parameters after dispatchRetryPeriod milliseconds, for as
                // long as the insert keeps returning 0.
                this.workers.QueueUserWorkItem(new WaitCallback(this.OnPredispatchProcess), param, this.dispatchRetryPeriod);
            }
            else if(insResult < 0) {
                // A -1 result is not retried; the '@' prefix takes the file out of every later
                // check.
                this.RenamePredispatchFile(param.FilePath);
            }
            else {
                try {
                    // The DB rows are already committed here. If the move fails, the file stays in
                    // predispatch while its record's FullPath names the store folder.
                    File.Move(param.FilePath, nextFilePath);
                }
                catch(Exception ex) {
                    LogWriter.ErrorWrite("Error occured while rename processed file. the error is {0}. the file path is {1}. ({2})", ex, param.FilePath, param.DeviceID);
                }
                // The device's LastLogFileTime is set to this file's time even when it is older
                // than the value already recorded.
                this.DataStore.UpdateCustomField<Device>(param.DeviceID, DeviceCustomField.LastLogFileTime, fileTime);
            }
        }
        catch(Exception ex) {
            // Any other failure, including a malformed file name time, marks the file with '@' so
            // it is not processed again.
            this.RenamePredispatchFile(param.FilePath);
            LogWriter.ErrorWrite("Error occured while process predispatch file. the error is {0}. the file is {1}.", ex, param.FilePath);
        }
    }

    /// <summary>
    /// 주기적으로 저장소에 저장된 파일들의 유효 여부를 체크하여 지워내는 작업
    /// </summary>
    /// <param name="objParam">파라미터</param>
    protected void OnStoreMaintenance(object objParam) {
        try {
            // Without a database no cleanup runs, but the finally block still schedules the next
            // check.
            if(this.DbDataService == null) return;
            Server server = this.DataStore.FindEntityByID<Server>(this.remoteAdapter.ServerID);
            if(server == null) return;
            using(ServerSettingsManager settings = new ServerSettingsManager(this.DataStore, server)) {
                DateTime now = DateTime.UtcNow;
                RetentionPeriodType periodType = settings.InteropServer_FileRetentionPeriodType;
                int periodValue = settings.InteropServer_FileRetentionPeriod;
                // A zero or negative retention period turns cleanup off.
                if(periodValue <= 0) return;
                DateTime limitTime = this.CalcLimitTime(now, periodType, periodValue);
                // Loads every EndPointFile record whose file time is before the limit, with no
                // filter on server or device.
                SortedBindingList<EndPointFile> fileList = this.DbDataService.GetFilteredEntityList<EndPointFile>(new EntityFilterCriteria[] { new EntityFilterCriteria() {
                    FilterField = EntityField.EndPointFile_FileDateTime,
                    FilterCriteria = limitTime,
                    FilterComparison = DbComparison.LessThan
                } }, null, null);

                foreach(EndPointFile nextFile in fileList) {
                    // A missing file only removes its record; a file that cannot be deleted keeps
                    // its record, so the next run tries again.
                    if(File.Exists(nextFile.FullPath)) {
                        try {
                            File.Delete(nextFile.FullPath);
                        }
                        catch(Exception ex) {
                            LogWriter.ErrorWrite("Error occured when delete file that file is passed retention period. The error is {0}", ex);
                            continue;
                        }
                    }
                    this.DbDataService.DeleteEntity<EndPointFile>(nextFile.ID);
                }

                // Second pass: '@'-marked files in each device's Predispatch folder are deleted
                // once their last write time falls before the limit.
                if(Directory.Exists(Path.Combine(this.fileStorePath, FileStoreName))) {
                    DirectoryInfo diRoot = new DirectoryInfo(Path.Combine(this.fileStorePath, FileStoreName));
                    foreach(DirectoryInfo nextDeviceDir in diRoot.GetDirectories()) {
                        string predispatchPath = Path.Combine(nextDeviceDir.FullName, PredispatchName);
                        if(Directory.Exists(predispatchPath)) {
                            DirectoryInfo diPredispatch = new DirectoryInfo(predispatchPath);
                            foreach(FileInfo nextFile in diPredispatch.GetFiles()) {
                                if(nextFile.Name.IndexOf('@') != 0) continue;
                                if(nextFile.LastWriteTimeUtc >= limitTime) continue;
                                try {
                                    File.Delete(nextFile.FullName);
                                }
                                catch(Exception ex) {
                                    LogWriter.ErrorWrite("Error occured when delete renamed file. the error is {0}", ex);
                                }
                            }
                        }
                    }
                }
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error occured in maintenance routine for file store. the error is {0}", ex);
        }
        finally {
            // Reschedules after errors too, and without checking isStarted.
            this.workers.QueueUserWorkItem(new WaitCallback(this.OnStoreMaintenance), this, this.retentionCheckPeriod);
        }
    }

    /// <summary>
    /// 보존 시간제한을 기반으로 적용 시간을 계산함
    /// </summary>
    /// <param name="time">현재 시간</param>
    /// <param name="periodType">보존기간 타입</param>
    /// <param name="period">보존기간 크기</param>
    /// <returns></returns>
    protected DateTime CalcLimitTime(DateTime time, RetentionPeriodType periodType, int period) {
        int year = 0;
        int month = 0;
        // Month steps back whole months and returns midnight on the same day, clamped to the
        // target month's length; 31 May with period 3 gives 5-3=2, so the day becomes min(31, days
        // in February). Any other type treats period as days.
        switch(periodType) {
            case RetentionPeriodType.Month:
                // Splits the period into whole years and remaining months; 14 gives 1 year and 2
                // months.
                year = period / 12;
                month = period % 12;
                // When the remaining months reach back past January, one more year is taken and
                // the month wraps; a time in February with period 5 gives 12-5+2, September of the
                // previous year.
                if(time.Month <= month) return new DateTime(time.Year - year - 1, 12 - month + time.Month, Math.Min(time.Day, DateTime.DaysInMonth(time.Year - year - 1, 12 - month + time.Month)));
                else return new DateTime(time.Year - year, time.Month - month, Math.Min(time.Day, DateTime.DaysInMonth(time.Year - year, time.Month - month)));
            // Subtracts period days plus the time of day, giving the start of the day that many
            // days earlier; period 30 at 15:20:05 gives 00:00:00 thirty days back, with the
            // original milliseconds kept.
            default: return time - new TimeSpan(period, time.Hour, time.Minute, time.Second);
        }
    }

    /// <summary>
    /// 이벤트 로그 파일을 읽어 DB에 추가함
    /// </summary>
    /// <param name="root">저장소 경로</param>
    /// <param name="deviceID">단말기 id</param>
    /// <param name="filePath">파일 경로</param>
    /// <param name="fileTime">파일 시간</param>
    /// <returns>업로드 성공/실패 여부</returns>
    protected int InsertLogDatas(string root, int deviceID, string filePath, DateTime fileTime) {
        // Locking is tested the same way here and in finally, so Enter and Exit always pair.
        if(this.DbDataService.SqlAdapter.IsThreadSafe == false) Monitor.Enter(this.lockAddLog);
        try {
            if(this.DbDataService == null) return 0;
            string fileKey = string.Empty;
            string lastLine = string.Empty;
            int cnt = 0;
            int recordCount = 0;

            using(TransactionTask task = new TransactionTask(this.DbDataService)) {
                // Opened read-only with read sharing; the encoding comes from CodePageName.
                using(StreamReader reader = new StreamReader(File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding(this.codePageName))) {
                    lastLine = reader.ReadLine();
                    // A first line starting with '@' holds a file key (the rest of the line) and
                    // is not treated as a log line.
                    if(string.IsNullOrEmpty(lastLine) == false && lastLine[0] == '@') {
                        fileKey = lastLine.Substring(1);
                        lastLine = reader.ReadLine();
                    }
                    EndPointFile endPointFile = null;
                    // An existing record is looked up by key when the file has one, otherwise as
                    // the first record with the same file name for this device.
                    if(string.IsNullOrEmpty(fileKey) == false) {
                        endPointFile = this.DbDataService.FindEntity<EndPointFile>(Utilities.GetPropertyNameFromEntityField(EntityField.EndPointFile_FileKey), fileKey);
                    }
                    else {
                        SortedBindingList<EndPointFile> files = this.DbDataService.GetFilteredEntityList<EndPointFile>(new EntityFilterCriteria[] { new EntityFilterCriteria() {
                            FilterField = EntityField.EndPointFile_FileName,
                            FilterCriteria = Path.GetFileName(filePath),
                            FilterComparison = DbComparison.Equals
                        } }, null, null);
                        foreach(EndPointFile nextFile in files) {
                            if(nextFile.DeviceID != deviceID) continue;
                            endPointFile = nextFile;
                            break;
                        }
                    }
                    // A new file gets a record carrying the store path it will be moved to and its
                    // current length as its size.
                    if(endPointFile == null) {
                        endPointFile = new EndPointFile();
                        endPointFile.DeviceID = deviceID;
                        endPointFile.ServerID = this.remoteAdapter.ServerID;
                        endPointFile.FileKey = fileKey;
                        endPointFile.FileName = Path.GetFileName(filePath);
                        endPointFile.FullPath = Path.Combine(this.GetDeviceFileStorePath(root, deviceID, fileTime), Path.GetFileName(filePath));
                        endPointFile.FileServerPath = this.GetDeviceFileStoreRelativePath(deviceID, fileTime); 
                        endPointFile.FileSize = Convert.ToInt32(reader.BaseStream.Length);
                        endPointFile.FileDateTime = fileTime;
                        task.AddEntity(endPointFile);
                    }
                    else {
                        // A known file that has not grown past its recorded size returns -1 and is
                        // then marked with '@'; growth means lines were appended.
                        if(endPointFile.FileSize >= reader.BaseStream.Length) return -1;
                        SortedBindingList<EndPointLog> logList = this.DbDataService.GetFilteredEntityList<EndPointLog>(new EntityFilterCriteria[] { new EntityFilterCriteria() {
                            FilterField = EntityField.EndPointLog_EndPointFileID,
                            FilterCriteria = endPointFile.ID,
                            FilterComparison = DbComparison.Equals
                        } }, null, null);
                        // cnt is the number of rows already stored, and that many non-empty lines
                        // are skipped below; 120 stored and 130 non-empty lines now gives 10 new
                        // rows.
                        cnt = logList.Count;

                        // FullPath and FileKey keep their stored values; the other fields are
                        // refreshed.
                        endPointFile.ServerID = this.remoteAdapter.ServerID;
                        endPointFile.FileName = Path.GetFileName(filePath);
                        endPointFile.FileServerPath = this.GetDeviceFileStoreRelativePath(deviceID, fileTime); 
                        endPointFile.FileSize = Convert.ToInt32(reader.BaseStream.Length);
                        endPointFile.FileDateTime = fileTime;
                        task.UpdateEntity(endPointFile);
                    }

                    ILogFileParser parser = null;
                    // Empty lines are read past without counting; the loop ends at an empty or
                    // null line that coincides with the end of the stream.
                    while(true) {
                        if(string.IsNullOrEmpty(lastLine)) {
                            lastLine = reader.ReadLine();
                        }
                        else {
                            recordCount++;
                            if(recordCount <= cnt) {
                                lastLine = reader.ReadLine();
                            }
                            else {
                                if(parser == null) {
                                    // The parser is chosen once, from the first line that will be
                                    // parsed, and reused for the rest of the file; if none fits,
                                    // -1 is returned before Commit.
                                    parser = LogFileParserCreater.Create(lastLine);
                                    if(parser == null) {
                                        LogWriter.ErrorWrite("Can't create file parser. the file is {0}.", filePath);
                                        return -1;
                                    }
                                }
                                parser.Parse(lastLine);
                                EndPointLog log = new EndPointLog();
                                log.DeviceID = deviceID;
                                log.EndPointFileID = endPointFile.ID;
                                // Event time is converted to UTC; LogDateTime records when the row
                                // was built.
                                log.EventDateTime = parser.LogDateTime.ToUniversalTime();
                                log.Description = parser.LogContent;
                                log.LogDateTime = DateTime.UtcNow;
                                task.AddEntity(log);
                                lastLine = reader.ReadLine();
                            }
                        }

                        if(string.IsNullOrEmpty(lastLine) == false) continue;
                        else {
                            if(reader.EndOfStream == false) continue;
                            break;
                        }
                    }
                }
                // Commit is reached only after every line was read and queued; an exception before
                // it returns 0 without committing.
                task.Commit();
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error occured while insert log data to db. the error is {0}. the file is {1}", ex, filePath);
            // 0 sends the file back for a retry after DispatchRetryPeriod.
            return 0;
        }
        finally {
            if(this.DbDataService.SqlAdapter.IsThreadSafe == false) Monitor.Exit(this.lockAddLog);
        }
        return 1;
    }

    /// <summary>
    /// predispatch 후보가 되지 않는 파일의 경우 처리하지 못하도록 파일을 이동 또는 이름 변경하는 기능 맡은 메서드
    /// </summary>
    /// <param name="filePath">파일 경로</param>
    protected void RenamePredispatchFile(string filePath) {
        // Prefixes the name with '@' in the same folder, so Predispatch\a.log becomes
        // Predispatch\@a.log. A failed rename is only logged, and the file stays eligible for
        // processing.
        string newPath = Path.Combine(Path.GetDirectoryName(filePath), string.Format("@{0}", Path.GetFileName(filePath)));
        try {
            File.Move(filePath, newPath);
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Can't rename file. The file path is {0}. The error is {1}", filePath, ex);
        }
    }

    /// <summary>
    /// 파일 저장소가 저장된 경로를 구함
    /// </summary>
    /// <param name="storePath">파일 저장소 상위 경로</param>
    /// <returns>파일 저장소가 저장된 경로</returns>
    protected string GetFileStorePath(string storePath) {
        return Path.Combine(storePath, FileStoreName);
    }

    /// <summary>
    /// 단말기의 로그 파일이 저장되는 폴더의 경로를 구함
    /// </summary>
    /// <param name="storePath">파일 저장소 상위 경로</param>
    /// <param name="deviceID">단말기 id</param>
    /// <returns>단말기의 로그 파일이 저장되는 폴더의 경로</returns>
    protected string GetDeviceFileStorePath(string storePath, int deviceID, DateTime fileTime) {
        // Device 42 with a March file time under store root S gives
        // S\DeviceLogs\00000042\<year>03.
        return Path.Combine(storePath, string.Format(@"{0}\{1:D8}\{2}", FileStoreName, deviceID, fileTime.ToString("yyyyMM")));
    }

    /// <summary>
    /// 단말기의 로그 파일이 저장되는 폴더의 상대 경로를 구함
    /// </summary>
    /// <param name="deviceID">단말기 id</param>
    /// <returns>단말기의 로그 파일이 저장되는 폴더의 상대 경로</returns>
    protected string GetDeviceFileStoreRelativePath(int deviceID, DateTime fileTime) {
        // Same folder as GetDeviceFileStorePath without the store root; it is stored as
        // FileServerPath.
        return string.Format(@"{0}\{1:D8}\{2}", FileStoreName, deviceID, fileTime.ToString("yyyyMM"));
    }

    /// <summary>
    /// 로그 파일 이동 이전 폴더로 이동된 파일이 저장되는 폴더의 경로를 구함
    /// </summary>
    /// <param name="storePath">파일 저장소 상위 경로</param>
    /// <param name="deviceID">단말기 id</param>
    /// <returns>로그 파일 이동 이전 폴더로 이동된 파일이 저장되는 폴더의 경로</returns>
    protected string GetDevicePredispatchPath(string storePath, int deviceID) {
        // Device 42 gives <store>\DeviceLogs\00000042\Predispatch, the folder OnPredispatchCheck
        // reaches by parsing 00000042.
        return Path.Combine(storePath, string.Format(@"{0}\{1:D8}\{2}", FileStoreName, deviceID, PredispatchName));
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Watcher 시작
    /// </summary>
    public void Start() {
        this.StartCore();
    }

    /// <summary>
    /// Watcher 중지
    /// </summary>
    public void Stop() {
        this.StopCore();
    }

    /// <summary>
    /// Watcher 재시작
    /// </summary>
    public void Restart() {
        this.StopCore();
        this.StartCore();
    }

    /// <summary>
    /// Dispose 호출
    /// </summary>
    public void Dispose() {
        // Set first so a Restart triggered during teardown cannot start the watcher again.
        this.isDisposed = true;
        this.remoteAdapter.DataStoreChanged -= new EventHandler(remoteAdapter_DataStoreChanged);
        if(this.DataStore != null) {
            try {
                // Errors while unsubscribing are swallowed so disposal always reaches StopCore.
                this.DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged -= new EntityListChangeHandler(DataStore_DataChanged);
            }
            catch {
            }
        }
        this.StopCore();
        // Stops the pool even when the watcher never started, a case in which StopCore returns
        // early.
        this.workers.Stop();
    }

    /// <summary>
    /// Watcher 재시작 여부
    /// </summary>
    /// <returns>재시작 여부</returns>
    public bool IsNeedRestart() {
        try {
            // A missing server record counts as needing a restart, as does any error below.
            Server server = this.DataStore.FindEntityByID<Server>(this.remoteAdapter.ServerID);
            if(server == null) return true;

            using(ServerSettingsManager settings = new ServerSettingsManager(this.DataStore, server)) {
                // Only the two paths are compared; a change of the enable setting alone is not
                // detected here.
                return this.ftpRootPath != settings.InteropServer_FtpUploadPath || this.fileStorePath != settings.InteropServer_FileStorePath;
            }
        }
        catch(Exception ex) {
            LogWriter.ErrorWrite("Error raised when check condition for restart. the error is {0}", ex);
        }
        return true;
    }
    #endregion

    /// <summary>
    /// Each store replacement adds a subscription to the new store's ServerSetting change list.
    /// </summary>
    private void remoteAdapter_DataStoreChanged(object sender, EventArgs e) {
        //데이터 저장소가 변경될 때마다 ChangeNotifyable 객체도 갈아끼워주어야함.
        this.DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged += new EntityListChangeHandler(DataStore_DataChanged);
    }

    private void DataStore_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e) {
        // Deletions are ignored.
        if(e.DataChangeType != TypeOfDataChange.DataAdded &&
            e.DataChangeType != TypeOfDataChange.DataUpdated) return;
        bool refreshRequired = false;
        //ServerSetting 에서 Watcher 관련 enable이나 경로 변경 등의 이벤트가 발생한 경우 Watcher를 재시작함.
        string enableName = ServerSettingsManagerBase<ServerSetting>.GetAttributeName(InteropServerSettingNames.EnableLogFileWatcher, ServerSettingKeys.InteropServer);
        string uploadName = ServerSettingsManagerBase<ServerSetting>.GetAttributeName(InteropServerSettingNames.FtpUploadPath, ServerSettingKeys.InteropServer);
        string storeName = ServerSettingsManagerBase<ServerSetting>.GetAttributeName(InteropServerSettingNames.FileStorePath, ServerSettingKeys.InteropServer);
        // Added entities arrive as ChangedEntities; otherwise the ids in UpdateChanges are looked
        // up in the store.
        if(e.ChangedEntities != null) {
            foreach(TeldaliaBase nextChanged in e.ChangedEntities) {
                ServerSetting setting = nextChanged as ServerSetting;
                if(setting.ServerID != this.remoteAdapter.ServerID) continue;
                // Any change to the enable setting restarts; a path setting restarts only when its
                // value differs from the path in use.
                if(setting.Attribute == enableName || 
                    (setting.Attribute == uploadName && setting.Value != this.ftpRootPath ||
                    setting.Attribute == storeName && setting.Value != this.fileStorePath)) {
                    refreshRequired = true;
                    break;
                }
            }
        }
        else if(e.UpdateChanges != null) {
            foreach(int nextChanged in e.UpdateChanges.Keys) {
                ServerSetting setting = this.DataStore.FindEntityByID<ServerSetting>(nextChanged);
                if(setting.ServerID != this.remoteAdapter.ServerID) continue;
                if(setting.Attribute == enableName || 
                    (setting.Attribute == uploadName && setting.Value != this.ftpRootPath ||
                    setting.Attribute == storeName && setting.Value != this.fileStorePath)) {
                    refreshRequired = true;
                    break;
                }
            }
        }
        if(refreshRequired) {
            LogWriter.InfoWrite("File watcher setting changed. try restart watcher.");
            // Restart runs synchronously on the thread that raised the change event.
            this.Restart();
        }
    }
}
}
