/*
 * Extends the shared data store for the media control server. It loads entity lists into memory,
 * writes event, action and video-analytics log rows, applies license limits to servers and
 * devices, and passes log searches on to the injected IDbDataService. The constructor starts a
 * private pool running a maintenance item that re-queues itself; at most once per 24 hours that
 * item queues three purge jobs. The purge jobs read their retention days through BranelorSettings,
 * which finds the local server record through BranelorServerRecord. The event and action log
 * writers fetch DayInt and EventDayCount from the data service before each insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Threading;

using Amib.Threading;

using Teldalia.Common.Actions;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Data.Sql;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;

using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;
using Teldalia.Common.Protocols.SmartCenter.Recognition;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;

using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Servers.MediaControlServer.Data
{
    /// <summary>
    /// Adds server-side maintenance, logging and license enforcement to TeldaliaDataStore. Every
    /// database call goes through the dbData service handed to the constructor.
    /// </summary>
    public class BranelorDataStore : TeldaliaDataStore
    {
        /// <summary>
        /// The same service object passed to the base constructor. It is kept here because the
        /// purge jobs, searches and day-number lookups call it directly, and Dispose releases it.
        /// </summary>
        IDbDataService dbData;
        /// <summary>
        /// Private pool that runs only the maintenance cycle and its purge jobs. Dispose stops it.
        /// </summary>
        SimpleThreadPool threadPool = new SimpleThreadPool("DataMaintenanceWorker", 1);
        /// <summary>
        /// Time of the last cycle that queued the purge jobs. It stays DateTime.MinValue until the
        /// first such cycle, so the first check after construction always purges.
        /// </summary>
        DateTime lastMaintenanceTime;

        /// <summary>
        /// Cache for the local media control server entity. It is filled lazily by
        /// BranelorServerRecord and stays null until a matching record is found.
        /// </summary>
        Server branelorServer;
        /// <summary>
        /// Cache for the settings manager built by BranelorSettings.
        /// </summary>
        ServerSettingsManager branelorSettingsManager;

        /// <summary>
        /// Cache for the settings manager built by SystemSettings on first access.
        /// </summary>
        SystemSettingsManager systemSettings;

        #region Constructors
        /// <summary>
        /// Builds the store and starts the maintenance cycle at once. The first OnDataMaintenance
        /// item is queued with 10000 as its last argument, the same value each later cycle uses.
        /// </summary>
        public BranelorDataStore(IDbDataService ds):base(ds)
        {
            dbData = ds;
            // Sets a flag inherited from the base store; its effect is defined there.
            AutoResetFieldChanges = true;

            threadPool.Start();
            // Passes this store as the state object, and OnDataMaintenance hands that state on to
            // each purge job.
            threadPool.QueueUserWorkItem(OnDataMaintenance, this, "DataMaintenance", 1000*10);
        }
        #endregion

        #region Data Maintenance
        /// <summary>
        /// Actual data maintenance routine
        /// </summary>
        void OnDataMaintenance(object objState)
        {
            // Everything that can fail sits inside this try, so the finally below always re-queues
            // the next cycle. The routine therefore keeps repeating after errors as well as after
            // early returns.
            try
            {
                // Exit Condition : Disposed & Readonly
                if (dbData.SqlAdapter == null)
                    return;
                // One UtcNow value feeds both the 24-hour comparison and lastMaintenanceTime.
                // Example: a purge at 02:00 UTC blocks every later cycle until 02:00 UTC the next
                // day.
                DateTime now = DateTime.UtcNow;
                // Exit Condition : we already performed maintenance in last 24 hours.
                if (lastMaintenanceTime != DateTime.MinValue &&
                    (now - lastMaintenanceTime) < TimeSpan.FromHours(24))
                    return;
                // The three purge jobs are queued, not run here, so this cycle returns quickly.
                // Each job has its own try/catch, so one failing job does not stop the others.
                threadPool.QueueUserWorkItem(OnRemoveEventActionLogs, objState, "RemoveEventActionLogs", 0);
                threadPool.QueueUserWorkItem(OnRemoveEndPointLogs, objState, "RemoveEndPointLogs", 0);
                threadPool.QueueUserWorkItem(OnRemoveHealthCheckLogs, objState, "RemoveHealthCheckLogs", 0);

                LogWriter.InfoWrite(GetType(), "Data maintenance routine executed.");
                // Set only after all three jobs are queued. If queuing throws, the catch skips
                // this line and the next cycle tries again instead of waiting 24 hours.
                lastMaintenanceTime = now;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised while execute data maintenance routine. the error is {0}", ex);                
            }
            finally
            {
                // Schedule Next Timer.
                threadPool.QueueUserWorkItem(OnDataMaintenance, this, "DataMaintenance", 1000*10);
            }
        }

        /// <summary>
        /// end point log retention
        /// </summary>
        /// <param name="objState"></param>
        void OnRemoveEndPointLogs(object objState)
        {
            try
            {
                // BranelorSettings can return null when building the settings manager failed. The
                // resulting exception here lands in this method's catch and is logged.
                int retentionPeriod = BranelorSettings.MediaControlServer_EndPointLogRetentionPeriod;
                // Zero or negative days disable this purge. The value also sets the cutoff below:
                // 30 days deletes rows dated more than 30×24 hours before now.
                if (retentionPeriod <= 0) return; // specified no log removal

                // Both deletes use this single now, so the two tables get exactly the same cutoff.
                DateTime now = DateTime.UtcNow;
                // One connection serves both deletes and is disposed at the end of the using
                // block, even when a delete throws.
                using(DbConnection conn = dbData.SqlAdapter.CreateDbConnection())
                {
                    conn.Open();// should close explicitly.
                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                    {
                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));                        
                        // Deletes EndPointLog rows whose LogDateTime is strictly before the
                        // cutoff. A row dated exactly at the cutoff is kept.
                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_LogDateTime)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));

                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                        int removed = dcmd.ExecuteNonQuery();
                        LogWriter.InfoWrite(GetType(), "EndPointLogs {0} rows deleted.", removed);
                    }

                    // EndPointFile rows are purged by FileDateTime with the same cutoff and the
                    // same retention setting as the logs. Errors in the first delete skip this
                    // one.
                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                    {
                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointFile)));
                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_FileDateTime)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));

                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                        int deleted = dcmd.ExecuteNonQuery();
                        LogWriter.InfoWrite(GetType(), "EndPointFiles {0} rows deleted.", deleted);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when remove end point logs. the error is {0}", ex);
            }
        }

        /// <summary>
        /// health check / failure retention
        /// </summary>
        /// <param name="objState"></param>
        void OnRemoveHealthCheckLogs(object objState)
        {
            try
            {
                // Reads its own retention setting, separate from the end point and event/action
                // settings, so each family of tables can keep data for a different length of time.
                int retentionPeriod = BranelorSettings.MediaControlServer_HealthCheckRetentionPeriod;

                if (retentionPeriod <= 0) return; // specified no log removal

                DateTime now = DateTime.UtcNow;
                // The three deletes below run in sequence on one connection. An exception in any
                // of them skips the remaining ones and goes to the catch.
                using(DbConnection conn = dbData.SqlAdapter.CreateDbConnection())
                {
                    conn.Open();// should close explicitly.

                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                    {
                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheckFailure)));
                        // HealthCheckFailure rows are cut by DateTimeFailure, HealthCheck rows by
                        // CheckEndTime and Failure rows by DateTimeAdded, all against the same
                        // cutoff.
                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheckFailure_DateTimeFailure)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));

                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                        int deleted = dcmd.ExecuteNonQuery();
                        LogWriter.InfoWrite(GetType(), "HealthCheckFailures {0} rows deleted.", deleted);
                    }

                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                    {
                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));
                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));

                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                        int deleted = dcmd.ExecuteNonQuery();
                        LogWriter.InfoWrite(GetType(), "HealthChecks {0} rows deleted.", deleted);
                    }

                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                    {
                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));
                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));

                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                        int deleted = dcmd.ExecuteNonQuery();
                        LogWriter.InfoWrite(GetType(), "Failures {0} rows deleted.", deleted);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when remove health check logs. the error is {0}", ex);
            }
        }

        /// <summary>
        /// event & action log retention
        /// </summary>
        /// <param name="objState"></param>
        void OnRemoveEventActionLogs(object objState)
        {
            try
            {
                // Zero or negative days skips both the ActionLog and the EventLog purge.
                int retentionPeriod = BranelorSettings.MediaControlServer_EventActionRetentionPeriod;

                if (retentionPeriod <= 0) return; // specified no log removal

                DateTime now = DateTime.UtcNow;

                // The connection is shared by the select, the per-row deletes and the final
                // EventLog delete. The per-row deletes run while the reader is still open on it.
                using(DbConnection conn = dbData.SqlAdapter.CreateDbConnection())
                {
                    conn.Open(); // should close explicitly.                    

                    // do action log retention first, then delete event log, because there are references between log tables.
                    using (ISelectQueryBuilder sqb = dbData.SqlAdapter.CreateSelectQueryBuilder())
                    {
                        // Selects column 0 of each EventLog row older than the cutoff. The loop
                        // reads that value with GetInt32 and matches it against ActionLog's
                        // EventDayCount column.
                        sqb.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_DayInt)));
                        sqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));
                        sqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));
                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(sqb.BuildQuery(), conn);                        
                        int totalRemoved = 0;
                        using (DbDataReader reader = dcmd.ExecuteReader())
                        {
                            // With no old EventLog rows the method returns here, leaving the using
                            // blocks. The EventLog delete below is then skipped as well, since it
                            // would match nothing at the same cutoff.
                            if (!reader.HasRows) return;

                            while (reader.Read())
                            {
                                // Each ActionLog delete has its own try, so a failure on one value
                                // is ignored and the loop goes on with the next row.
                                try
                                {
                                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                                    {
                                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.ActionLog)));
                                        int eventDayCount = reader.GetInt32(0);
                                        // Removes every ActionLog row with that exact
                                        // EventDayCount. If the same value appears in several
                                        // EventLog rows, later deletes for it remove 0 rows, which
                                        // adds nothing to totalRemoved.
                                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.ActionLog_EventDayCount)),
                                            DbComparison.Equals,
                                            eventDayCount));

                                        DbCommand deleteCommand = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                                        totalRemoved += deleteCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception deleteError)
                                {
                                    // Only a lost connection stops the loop. The rethrow reaches
                                    // the outer catch, so neither the total below nor the EventLog
                                    // delete runs.
                                    if (dbData.SqlAdapter.CheckConnectionLost(deleteError))
                                        throw deleteError;
                                }
                                
                            }
                        }
                        LogWriter.InfoWrite(GetType(), "ActionLogs {0} rows deleted.", totalRemoved);
                    }

                    // Runs only after the ActionLog pass has finished, matching the ordering rule
                    // stated above the select.
                    using (IDeleteQueryBuilder dqb = dbData.SqlAdapter.CreateDeleteQueryBuilder())
                    {
                        dqb.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));
                        dqb.AddWhere(new WhereClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)),
                            DbComparison.LessThan,
                            now - TimeSpan.FromDays(retentionPeriod)));

                        DbCommand dcmd = dbData.SqlAdapter.CreateDbCommand(dqb.BuildQuery(), conn);
                        int deleted = dcmd.ExecuteNonQuery();
                        LogWriter.InfoWrite(GetType(), "EventLogs {0} rows deleted.", deleted);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when remove event & action logs. the error is {0}", ex);
            }
        }

        public Server BranelorServerRecord
        {
            get
            {
                try
                {
                    // The lookup is repeated on every call while no local media control server has
                    // been found. Once found, the entity is cached for the life of the store.
                    if (branelorServer == null)
                    {
                        // Of the MediaControlServer records, the first one in list order for which
                        // IsLocalHost returns true is chosen.
                        SortedBindingList<Server> servers = GetEntityList<Server>().Filter(EntityField.Server_ServerType, ServerType.MediaControlServer);
                        foreach(Server item in servers)
                        {
                            if(item.IsLocalHost())
                            {
                                branelorServer = item;
                                break;
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // On an exception the cached value, possibly null, is still returned.
                    LogWriter.WriteLogEntry(ex);
                }

                return branelorServer;
            }
        }


        /// <summary>
        /// Created once and never rebuilt, even when BranelorServerRecord was null at creation. The
        /// purge methods read their retention days through this property, and any exception it
        /// causes there is caught and logged by those methods.
        /// </summary>
        public ServerSettingsManager BranelorSettings
        {
            get
            {
                try
                {
                    if (branelorSettingsManager == null)
                    {
                        // BranelorServerRecord may be null here. The manager is then built with a
                        // null server and, being cached, is never rebuilt.
                        branelorSettingsManager = new ServerSettingsManager(this, BranelorServerRecord);
                    }
                }
                catch(Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

                return branelorSettingsManager;
            }
        }

        /// <summary>
        /// Only checks the data: each enabled server whose Address is null or empty gets one log
        /// line naming its ID. No record is changed.
        /// </summary>
        public void ResolveServerAddresses()
        {
            try
            {

                SortedBindingList<Server> servers = GetEntityList<Server>().Filter(EntityField.Server_Enabled, true);
                foreach (Server item in servers)
                {
                    if (string.IsNullOrEmpty(item.Address))
                    {
                        LogWriter.WriteLogEntry("BranelorDataStore", string.Format("Find server which address is empty ({0})", item.ID));
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// LookupServer by hostname and servertype
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="serverType"></param>
        /// <returns></returns>
        public Server LookupServer(string hostname, ServerType serverType)
        {
            // Returns the first server in list order that matches both the type and IsSameHost. It
            // returns null when none match or when reading the list throws.
            try
            {
                SortedBindingList<Server> servers = GetEntityList<Server>();
                foreach (Server item in servers)
                {
                    if (item.ServerType == serverType &&
                        item.IsSameHost(hostname))
                        return item;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        /// <summary>
        /// Passes straight through to the data service.
        /// </summary>
        public DbSchema GetDBSchema()
        {
            return dbData.GetDBSchema();
        }

        /// <summary>
        /// Add event log entry
        /// </summary>
        /// <param name="evt"></param>
        /// <returns></returns>
        public int AddEventLogEntry(Event evt)
        {
            // Make Event Log and insert it.
            EventLog log = new EventLog(evt, DateTime.MinValue);
            try
            {
                // If the day numbers cannot be fetched, the error is logged only when the store is
                // not read-only. The row is still inserted below without those values set.
                log.DayInt = dbData.GetDayIntForLog();
                log.EventDayCount = dbData.GetNextDayCountForLog();
            }
            catch (Exception e)
            {
                if (!IsReadOnly)
                    LogWriter.WriteLogEntry(e);
            }

            // Returns the value from AddEntity for the new EventLog.
            return AddEntity<EventLog>(log);
        }

        public int AddEventLogEntry(Event evt, string logDescription)
        {
            // Make Event Log and insert it.
            EventLog log = new EventLog(evt, DateTime.MinValue);
            try
            {
                // Only an empty string is skipped. A null description is assigned as null,
                // replacing whatever the EventLog constructor set.
                if (logDescription != "")
                    log.LogDescription = logDescription;
                log.DayInt = dbData.GetDayIntForLog();
                log.EventDayCount = dbData.GetNextDayCountForLog();
            }
            catch (Exception e)
            {
                if (!IsReadOnly)
                    LogWriter.WriteLogEntry(e);
            }

            return AddEntity<EventLog>(log);
        }

        /// <summary>
        /// Returns the integer at position index of the split colour signature. It returns 0 when
        /// the position does not exist, the text is empty or Convert.ToInt32 throws. Example:
        /// "12,,abc" gives 12 for index 0 and 0 for indexes 1, 2 and 3.
        /// </summary>
        private int GetColor(string[] colSigs, int index)
        {
            if (colSigs.Length > index)
            {
                string color = colSigs[index];
                if (color != String.Empty)
                {
                    try
                    {
                        return Convert.ToInt32(color);
                    }
                    catch { }
                }
            }
            return 0;
        }

        /// <summary>
        /// Cuts a string to at most maxLength characters: "abcdef" with 4 gives "abcd". A null
        /// message throws, which the callers' catch blocks absorb.
        /// </summary>
        private string LeftStr(string message, int maxLength)
        {
            if (message.Length > maxLength)
                return message.Substring(0, maxLength);
            return message;
        }

        /// <summary>
        /// Builds and inserts a VideoAnalyticsLog from a VCA analysis event and returns its new ID.
        /// It returns 0 when any step throws, after a debug-level log of the exception message
        /// only.
        /// </summary>
        int AddVideoAnalyticsLogEntry(Event evt, UDPVCA5.VCAAnalysisEvent vaEvent)
        {
            try 
            {
                VideoAnalyticsLog log = new VideoAnalyticsLog();
                // Classification and zone name are cut to 50 characters before storing.
                log.ObjClassName = LeftStr(vaEvent.Object.Classification, 50);
                log.ObjHeight = vaEvent.Object.Height;
                log.ObjSpeed = vaEvent.Object.Speed;
                log.ZoneName = LeftStr(vaEvent.Zone.Name, 50);

                // The comma-separated colour signature fills ten colour fields. Missing or bad
                // entries become 0 through GetColor, and entries after the tenth are ignored. A
                // null signature throws here and the method returns 0.
                string[] col = vaEvent.Object.ColorSignature.Split(new char[] { ',' });
                log.ObjColor1 = GetColor(col, 0);
                log.ObjColor2 = GetColor(col, 1);
                log.ObjColor3 = GetColor(col, 2);
                log.ObjColor4 = GetColor(col, 3);
                log.ObjColor5 = GetColor(col, 4);
                log.ObjColor6 = GetColor(col, 5);
                log.ObjColor7 = GetColor(col, 6);
                log.ObjColor8 = GetColor(col, 7);
                log.ObjColor9 = GetColor(col, 8);
                log.ObjColor10 = GetColor(col, 9);

                log.ObjLineCount = vaEvent.CntlnInfo.Num;

                return AddEntity<VideoAnalyticsLog>(log);
            }
            catch (Exception ex)
            {
                LogWriter.DebugWrite(GetType(), "Error raised when add log for video analytic. the error is {0}", ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Same contract as the VCA overload, filled from a licence plate event: new ID on success,
        /// 0 on any exception.
        /// </summary>
        int AddVideoAnalyticsLogEntry(Event evt, LicensePlateEvent lprEvent)
        {
            try
            {
                VideoAnalyticsLog log = new VideoAnalyticsLog();

                log.ObjClassName = LeftStr(lprEvent.CarModel, 50);
                log.ObjHeight = lprEvent.CarHeight;
                log.ObjSpeed = lprEvent.CarSpeed;
                log.ZoneName = LeftStr(lprEvent.ZoneName, 50);
                log.ObjRecoAreaLeft = lprEvent.PlateRectangle.Left;
                log.ObjRecoAreaTop = lprEvent.PlateRectangle.Top;
                // Rectangles are stored as edges, not as sizes. Example: Left 100 and Width 40
                // give ObjRecoAreaRight 140; Top 20 and Height 10 give Bottom 30.
                log.ObjRecoAreaRight = lprEvent.PlateRectangle.Left + lprEvent.PlateRectangle.Width;
                log.ObjRecoAreaBottom = lprEvent.PlateRectangle.Top + lprEvent.PlateRectangle.Height;
                log.ObjRecoName = lprEvent.PlateNumber;
                log.ObjAreaLeft = lprEvent.CarRectangle.Left;
                log.ObjAreaTop = lprEvent.CarRectangle.Top;
                log.ObjAreaRight = lprEvent.CarRectangle.Left + lprEvent.CarRectangle.Width;
                log.ObjAreaBottom = lprEvent.CarRectangle.Top + lprEvent.CarRectangle.Height;

                return AddEntity<VideoAnalyticsLog>(log);
            }
            catch (Exception ex)
            {
                LogWriter.DebugWrite(GetType(), "Error raised when add log for video analytic. the error is {0}", ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Add event log entry
        /// </summary>
        /// <returns></returns>
        public int AddEventLogEntry(Event evt, EventMessage message, List<LogAdditionalItem> additionalLogs)
        {
            // Make Event Log and insert it.
            EventLog log = new EventLog(evt, message.EventTime, additionalLogs);
            // Stays 0 unless a video analytics row is inserted, so VideoAnalyticsLogID is only set
            // for a positive ID.
            int visLogID = 0;
            // Starts as the raw source text, usually XML for the typed branches below. Each branch
            // may replace it with a short readable text before it is stored as LogDescription.
            string logDescription = message.SourceDescription;
            try
            {
                try
                {
                    #region Available Rows fill-in
                    // Each ID or data field is copied only when positive or non-empty. Otherwise
                    // the value set by the EventLog constructor stays.
                    if (message.DeviceID > 0)
                        log.DeviceID = message.DeviceID;
                    if (message.ServerID > 0)
                        log.ServerID = message.ServerID;
                    if (message.UserID > 0)
                        log.UserID = message.UserID;
                    if (message.ScheduleID > 0)
                        log.ScheduleID = message.ScheduleID;
                    if (message.HostID > 0)
                        log.HostID = message.HostID;
                    if (!string.IsNullOrEmpty(message.EventData1))
                        log.EventData1 = message.EventData1;
                    if (!string.IsNullOrEmpty(message.EventData2))
                        log.EventData2 = message.EventData2;

                    #endregion
                    // The branches are tried in order and only the first match runs. LPR is
                    // checked before the generic UDP video-analysis test.
                    if (evt.EventTypeEnum == EventTypeEnum.LPRDetection)
                    {
                        // The XML is turned into a LicensePlateEvent. The plate number becomes the
                        // description, and a linked VideoAnalyticsLog row is inserted before the
                        // event log itself. That row stays even if the event log insert below does
                        // not happen.
                        LicensePlateEvent source = (LicensePlateEvent)XmlUtilites.DeserializeFromString(logDescription, typeof(LicensePlateEvent));
                        logDescription = source.PlateNumber;
                        visLogID = AddVideoAnalyticsLogEntry(evt, source);
                        if (visLogID > 0)
                            log.VideoAnalyticsLogID = visLogID;
                    }
                    else if (evt.EventType.IsUDPVideoAnalysisEvent)
                    {
                        UDPVCA5.VCAAnalysisEvent source = (UDPVCA5.VCAAnalysisEvent)XmlUtilites.DeserializeFromString(logDescription, typeof(UDPVCA5.VCAAnalysisEvent));
                        // The description is built from the event type and the parsed VCA event.
                        logDescription = UDPVCA5.GetEventDescription(evt.EventType.EventTypeEnum, source);
                        visLogID = AddVideoAnalyticsLogEntry(evt, source);
                        if (visLogID > 0)
                            log.VideoAnalyticsLogID = visLogID;
                    }
                    else if (EventType.IsRecognitionEvent(evt.EventTypeEnum))
                    {
                        // The raw XML is kept in EventLogXml, and the description becomes whatever
                        // LogDescription the log already holds.
                        log = SetEventLogForRecognition(log, logDescription);
                        logDescription = log.LogDescription;
                    }
                    else if (evt.EventTypeEnum == EventTypeEnum.MobileCallerEvent)
                    {
                        // Keeps the raw text as XML, and the description becomes the log's current
                        // LogDescription.
                        log.EventLogXml = logDescription;
                        logDescription = log.LogDescription;
                    }
                    else if (evt.EventTypeEnum == EventTypeEnum.MobileVerticalEvent ||
                        evt.EventTypeEnum == EventTypeEnum.IMSInternalVerticalEvent)
                    {
                        IMSPEventLogXML eventLogXML = null;
                        Utilities.DeserializeXml(logDescription, out eventLogXML);
                        // When deserialisation yields null, the log is left as it was and the raw
                        // text remains the description.
                        if (eventLogXML != null)
                        {
                            log = SetEventLogForMobile(log, eventLogXML, logDescription);
                            logDescription = log.LogDescription;
                        }
                    }
                    else if (evt.EventTypeEnum == EventTypeEnum.PTZActionRecord)
                    {
                        PTZActionRecord record = (PTZActionRecord)XmlUtilites.DeserializeFromString(logDescription, typeof(PTZActionRecord));
                        // Server and user IDs from the record replace any copied from the message
                        // above.
                        log.ServerID = record.ServerID;
                        log.UserID = record.UserID;
                        // Produces text such as "<ActionTime> ~ <PTZLastActiveTime>, User: <name>,
                        // Address: <address>".
                        logDescription = string.Format("{0} ~ {1}, User: {2}, Address: {3}",
                            record.ActionTime, record.PTZLastActiveTime, record.UserName, record.ClientAddress);
                    }
                    else if (evt.EventTypeEnum == EventTypeEnum.DeviceSearchHistory_LiveVideo ||
                        evt.EventTypeEnum == EventTypeEnum.DeviceSearchHistory_Playback)
                    {
                        DeviceSearchRecord record = (DeviceSearchRecord)XmlUtilites.DeserializeFromString(logDescription, typeof(DeviceSearchRecord));
                        log.ServerID = record.ServerID;
                        log.UserID = record.UserID;
                        logDescription = string.Format("{0} ~ {1}, User: {2}, Address: {3}",
                            record.StartRecordTime, record.EndRecordTime, record.UserName, record.ClientAddress);
                    }
                    else if (evt.EventTypeEnum == EventTypeEnum.ConfigurationChanged)
                    {
                        // The full XML is kept in EventLogXml, and only the record's Description
                        // becomes the log description.
                        ConfigurationChangedRecord record = (ConfigurationChangedRecord)XmlUtilites.DeserializeFromString(logDescription, typeof(ConfigurationChangedRecord));
                        log.ServerID = record.ServerID;
                        log.UserID = record.UserID;
                        log.EventLogXml = logDescription;
                        logDescription = record.Description;
                    }
                    else if (evt.EventTypeEnum == EventTypeEnum.RemoteControlReceived)
                    {
                        ActionRemoteIPSControl source = (ActionRemoteIPSControl)XmlUtilites.DeserializeFromString(logDescription, typeof(ActionRemoteIPSControl));
                        // Only this branch checks for a null result. In the others a null record
                        // throws, and the empty catch below absorbs it.
                        if (source != null)
                        {
                            log.UserID = source.FromUserID;
                            log.ServerID = source.ServerID;
                            log.EventLogXml = logDescription;
                            logDescription = string.Format("{0}, {1}", source.CommandType.ToString(), source.FromAddress);
                        }
                    }
                }
                catch
                {
                }

                // Any parse failure in the branches above is swallowed, so the row is still
                // written with whatever description was reached. A non-empty result is cut to 255
                // characters here.
                if (logDescription != "")
                    log.LogDescription = LeftStr(logDescription, 255);

                // Day numbers are fetched after the branches, so a failure there does not depend
                // on the event type. An exception here or in the lookup below is logged (unless
                // read-only), and the insert still runs.
                log.DayInt = dbData.GetDayIntForLog();
                log.EventDayCount = dbData.GetNextDayCountForLog();

                // An EventTypeID missing from the in-memory EventType list stops the insert and
                // returns 0. This check is skipped when the day-number calls above throw.
                if (GetEntityList<EventType>().FindByID(log.EventTypeID) == null)
                {
                    LogWriter.DebugWrite(GetType(), "AddEventLogEntry Fail, because can not found specific EventType ({0})", (EventTypeEnum)log.EventTypeID);
                    return 0;
                }
            }
            catch (Exception e)
            {
                if (!IsReadOnly)
                    LogWriter.WriteLogEntry(e);
            }

            return AddEntity<EventLog>(log);
        }

        private EventLog SetEventLogForRecognition(EventLog evtLog, string logDescription)
        {
            try
            {
                // An empty or null description skips parsing. A parse failure leaves
                // RecognitionServerLogID unset, and the raw text is stored either way.
                if (!string.IsNullOrEmpty(logDescription))
                {
                    RecognitionLogXml mirrorLog = RecognitionLogXml.DeserializeXml(logDescription);
                    evtLog.RecognitionServerLogID = mirrorLog.RecognitionServerLogID;
                }
            }
            catch
            {
            }
            evtLog.EventLogXml = logDescription;
            return evtLog;
        }

        /// <summary>
        /// Stores the raw text in EventLogXml and returns the same instance. The parsed object is
        /// not read here.
        /// </summary>
        private EventLog SetEventLogForMobile(EventLog eventLog, IMSPEventLogXML eventLogXML, string logDescription)
        {
            eventLog.EventLogXml = logDescription;
            logDescription = eventLog.LogDescription;
            return eventLog;
        }

        /// <summary>
        /// Insert action log entry
        /// </summary>
        /// <param name="actionItem"></param>
        /// <returns></returns>
        public int AddActionLogEntry(ActionItem actionItem)
        {
            // Delegates with no event log link (ID 0) and no result yet (null).
            return AddActionLogEntry(actionItem, 0, null);
        }

        /// <summary>
        /// Add Action Log with event log id
        /// </summary>
        /// <param name="actionItem"></param>
        /// <param name="eventLogID"></param>
        /// <returns></returns>
        public int AddActionLogEntry(ActionItem actionItem, int eventLogID, bool? isSuccess = null)
        {            
            // Make Action Log and insert it
            ActionLog log = new ActionLog(actionItem, eventLogID, isSuccess);
            try
            {
                // Unlike the event-log writers, failures here are logged even in read-only mode.
                // The row is inserted either way.
                log.DayInt = dbData.GetDayIntForLog();
                log.EventDayCount = dbData.GetNextDayCountForLog();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

            return AddEntity<ActionLog>(log);
        }

        /// <summary>
        /// Set Action Result (true or false)
        /// </summary>
        /// <param name="actionLogID"></param>
        /// <param name="isSuccess"></param>
        public void SetActionResult(int actionLogID, bool isSuccess)
        {
            try
            {
                // Stores 1 for success and 2 for failure. An invalid ID or a failed update is
                // logged and not rethrown.
                UpdateEntityField<ActionLog>(actionLogID, EntityField.ActionLog_ActionResult, isSuccess ? 1 : 2);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public List<EventType> GetEventLogTypes()
        {
            List<EventType> standardEventTypes = new List<EventType>();
            try
            {
                SortedBindingList<EventType> result = null;
                // Reads event types through the view when the database supports it, otherwise
                // through the stored procedure.
                if (dbData.IsViewSupported(ViewNames.viewEventLogTypes))
                {
                    result = dbData.GetEntityListFromDB<EventType>(ViewNames.viewEventLogTypes);
                }
                else
                {
                    result = dbData.GetEntityListByStoredProc<EventType>(StoredProcName.spGetEventLogTypes);
                }

                if (result != null)
                    standardEventTypes.AddRange(result);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            
            // Never null. It is empty when the query fails or returns null.
            return standardEventTypes;
        }

        public SystemSettingsManager SystemSettings
        {
            get
            {
                // Created on first access and then reused for the life of the store.
                if (systemSettings == null)
                {
                    systemSettings = new SystemSettingsManager(this);
                }
                return systemSettings;
            }
        }

        #endregion

        #region TeldaliaDataStore Implementation
        public void LoadAllEntityData(bool enableAutoLoad)
        {
            // Calls the two-flag overload with notifications on and discards its success result.
            LoadAllEntityData(enableAutoLoad, true);
        }
        public bool LoadAllEntityData(bool enableAutoLoad, bool enableListChangeNotification)
        {
            try
            {
                // The lock is held until every list has loaded and been checked, so other code
                // that locks dataChangeLockObj waits for the whole load.
                lock (dataChangeLockObj)
                {
                    // A local SmartThreadPool, separate from the maintenance pool field, created
                    // with idle timeout 0, up to 1000 worker threads and a minimum of 0. This lets
                    // each entity list load in parallel.
                    SmartThreadPool threadPool = new SmartThreadPool(0, 1000, 0);
                    List<IWorkItemResult> workItems = new List<IWorkItemResult>();
                    WorkItemCallback callback = delegate(object stateInfo)
                    {
                        ListLoadState grs = (ListLoadState)stateInfo;
                        LogWriter.WriteLogEntry("Loading data for " + grs.entityType.Name, LogType.Debug);
                        MethodInfo mi = GetGenericMethod(GenericMethod.LoadEntityListServerStyle, grs.entityType);
                        // LoadEntityListServerStyle<T> is found and invoked by reflection for the
                        // type in the state object. Convert.ToBoolean turns a null result into false.
                        bool ret = Convert.ToBoolean(mi.Invoke(this, null));
                        if (ret)
                            LogWriter.DebugWrite("Finished Loading data for {0}", grs.entityType.Name);
                        else
                            LogWriter.ErrorWrite("Failed Loading data for {0}", grs.entityType.Name);
                        return ret;
                    };
                    foreach (EntitySchema schema in TeldaliaSchema.EntitySchemas.Values)
                    {
                        // Log tables and unsupported schemas are not loaded into memory. Every
                        // other schema gets one work item.
                        if (schema.IsLogTable == true || schema.IsUnsupported)
                            continue; // Log Tables
                        ListLoadState entityLoadState = new ListLoadState(schema.EntityType, enableAutoLoad, enableListChangeNotification);
                        workItems.Add(threadPool.QueueWorkItem(callback, entityLoadState));
                    }
                    // Wait for all threads to finish
                    SmartThreadPool.WaitAll(workItems.ToArray());

                    // if any of workItems fail, make whole process fail.
                    foreach (Amib.Threading.IWorkItemResult workItemResult in workItems)
                    {
                        // One cancelled item or one false result makes the whole load return
                        // false. Results of all items are still awaited first.
                        if (workItemResult.IsCanceled || !Convert.ToBoolean(workItemResult.Result))
                            return false;
                    }
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                // Any exception, including one from a work item's result, is logged and reported
                // as failure.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads entity lists one at a time, each through its own SafeLoadEntityList call. Unlike
        /// LoadAllEntityData it skips only log tables, not unsupported schemas.
        /// </summary>
        public void SafeLoadAllEntityData()
        {
            try
            {
                foreach (EntitySchema schema in TeldaliaSchema.EntitySchemas.Values)
                {
                    if (schema.IsLogTable == true)
                        continue; // Log Tables

                    // The method is looked up by name on each pass, with NonPublic included so
                    // that the protected generic method can be found.
                    MethodInfo mi = this.GetType().GetMethod("SafeLoadEntityList", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                    MethodInfo gmi = mi.MakeGenericMethod(schema.EntityType); // Make Method Generic for specific Column Type
                    // SafeLoadEntityList catches its own errors, so a failure for one type is
                    // logged and the loop goes on. Only a reflection failure reaches the catch
                    // below and stops the loop.
                    gmi.Invoke(this, null); // Invoke Method with specific TypeParameter.
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Fetches the list through GetSafeEntityList with false and replaces the in-memory list
        /// for T. When that throws, the previous list for T stays in place.
        /// </summary>
        protected void SafeLoadEntityList<T>() where T : TeldaliaBase
        {
            try
            {
                SortedBindingList<T> entityList = dbData.GetSafeEntityList<T>(false);
                foreach (T entity in entityList)
                {
                    // Each entity gets a reference back to this store before the list is published
                    // through the indexer.
                    entity.DataStore = this;
                }

                this[typeof(T)] = entityList;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

        public override void Dispose()
        {
            // The base store is disposed first and the data service after it. The next maintenance
            // cycle then sees the service's SqlAdapter state, and the pool is stopped last.
            base.Dispose();
            if (dbData != null)
                dbData.Dispose();

            threadPool.Stop();
        }

        /// <summary>
        /// State handed to each load work item: the entity type plus the two flags given to
        /// LoadAllEntityData.
        /// </summary>
        private class ListLoadState
        {
            internal ListLoadState(Type _entityType, bool _enableAutoLoad, bool _enableListChangeNotification)
            {
                this.entityType = _entityType;
                this.enableAutoLoad = _enableAutoLoad;
                this.enableListChangeNotification = _enableListChangeNotification;
            }

            public Type entityType;
            public bool enableAutoLoad;
            public bool enableListChangeNotification;
        }

        #region Implementations for IDataLogSearch
        public SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria, User user)
        {
            // A null list means no site filter. It stays null for a null user or an administrator.
            List<int> sites = null;
            try
            {
                if (user != null && !user.IsAdministrator)
                {
                    // A non-administrator is limited to the IDs of their permitted sites. If
                    // reading those throws, the search still runs with the IDs collected so far.
                    sites = new List<int>();
                    SortedBindingList<Site> permittedSites = user.PermittedSites;
                    foreach (Site site in permittedSites)
                    {
                        sites.Add(site.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            
            return dbData.PerformEventSearch(criteria, sites);
        }

        public int StartSystemLogSearch(LogSearchCriteria criteria, LogSearchCallback callback)
        {
            return dbData.StartSystemLogSearch(criteria, null, callback);
        }

        public int StartEventLogSearch(EventSearchCriteria criteria, LogSearchCallback callback)
        {
            User user;
            // A RequestUserID of zero or below means the current session user; otherwise the user
            // is loaded from the database by ID.
            if (criteria.RequestUserID <= 0)
            {
                user = Security.SessionManager.User;
            }
            else
            {
                user = FindEntityInDB<User>(criteria.RequestUserID);
            }

            UserPermissionManager permissionMgr = null;
            if (user != null)
            {
                // Without a user, no permission manager is passed, and the data service receives
                // null.
                permissionMgr = new UserPermissionManager(user, this);
            }

            return dbData.StartEventLogSearch(criteria, permissionMgr, callback);
        }

        public int StartRecognitionLogSearch(RecognitionSearchCriteria criteria, LogSearchCallback callback)
        {
            return dbData.StartRecognitionLogSearch(criteria, null, callback);
        }

        public int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID, LogSearchCallback callback)
        {
            return dbData.StartFailoverHistorySearch(maxResultCount, failoverSSID, deviceID, callback);
        }

        public int StartFailoverDeviceSearch(int maxResultCount, LogSearchCallback callback)
        {
            return dbData.StartFailoverDeviceSearch(maxResultCount, callback);
        }

        public int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria, LogSearchCallback callback)
        {
            return dbData.StartGISSOSEventSearch(criteria, null, callback);
        }

        public void StopLogSearch(int searchID)
        {
            dbData.StopLogSearch(searchID);
        }

        public SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria)
        {
            return dbData.PerformSystemLogSearch(criteria);
        }
        #endregion

        internal void OpenConnection()
        {
            try
            {
                // Failures are logged only when the store is not read-only. They are never
                // rethrown.
                dbData.OpenConnection();
            }
            catch (Exception ex)
            {
                if (!IsReadOnly)                
                    LogWriter.WriteLogEntry(ex);
            }
        }

        internal void CloseConnection()
        {
            try
            {
                // Failures are always logged and never rethrown.
                dbData.CloseConnection();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// The mirroring properties pass straight through to the data service.
        /// </summary>
        public bool IsDatabaseMirroring
        {
            get
            {
                return dbData.IsDatabaseMirroring;
            }
        }
        public MirroringPartnerState MainDatabaseMirroringStatus
        {
            get
            {
                return dbData.MainDatabaseMirroringStatus;
            }
        }
        public MirroringPartnerState SubDatabaseMirroringStatus
        {
            get
            {
                return dbData.SubDatabaseMirroringStatus;
            }
        }

        internal void UpdateEntitiesByLicense()
        {
            // Without a valid license nothing is changed, including servers or devices over
            // capacity.
            if (!LicenseManager.HaveValidLicense)
                return;
            try
            {
                // All updates go through this transaction task and are committed together at the
                // end. Commit is reached only when both passes finish without an exception.
                using (TransactionTask ts = new TransactionTask(this))
                {
                    SortedBindingList<Server> servers = GetEntityList<Server>();
                    SortedBindingList<Server> disabledServers = new SortedBindingList<Server>();
                    // Remaining slots per limited server type. Types without an entry here are
                    // never enabled or disabled by this method.
                    Dictionary<ServerType, int> capacities = new Dictionary<ServerType, int>();
                    capacities[ServerType.StorageServer] = LicenseManager.CurrentCapacity.SSCount;
                    // A missing Imagis or LPR license means zero slots for recognition or LPR
                    // servers.
                    capacities[ServerType.RecognitionServer] = LicenseManager.GetPelneliaLicense(LicenseKinds.Imagis) != null ?
                        ((IMSLicenseCapacity)LicenseManager.GetPelneliaLicense(LicenseKinds.Imagis).Capacity).ServerCount : 0;
                    capacities[ServerType.LPRServer] = LicenseManager.GetPelneliaLicense(LicenseKinds.LPR) != null ?
                        ((LPRLicenseCapacity)LicenseManager.GetPelneliaLicense(LicenseKinds.LPR).Capacity).ServerCount : 0;

                    // Enabled servers use up slots in list order. Once a type has no slots left,
                    // each further enabled server of that type is disabled. Disabled servers are
                    // set aside for the second pass.
                    foreach (Server server in servers)
                    {
                        if (!server.Enabled)
                        {
                            disabledServers.Add(server);
                            continue;
                        }
                        if (capacities.ContainsKey(server.ServerType))
                        {
                            if (capacities[server.ServerType] > 0)
                            {
                                capacities[server.ServerType] = capacities[server.ServerType] - 1;
                                continue;
                            }
                            ts.UpdateEntityField<Server>(server.ID, EntityField.Server_Enabled, false);
                        }
                    }

                    // Disabled servers are re-enabled while slots remain. Example: LPR capacity 3,
                    // servers A and B enabled and C disabled: A and B take two slots, C is enabled
                    // and takes the last one.
                    foreach (Server server in disabledServers)
                    {
                        if (capacities.ContainsKey(server.ServerType) && capacities[server.ServerType] > 0)
                        {
                            ts.UpdateEntityField<Server>(server.ID, EntityField.Server_Enabled, true);
                            capacities[server.ServerType] = capacities[server.ServerType] - 1;
                        }
                    }

                    {
                        // SSTotalChannel sets how many recorded cameras may stay enabled, and the
                        // Imagis HealthCheckCount how many interop devices keep health checks. The
                        // count is 0 without an Imagis license.
                        int sglCapacities = LicenseManager.CurrentCapacity.SSTotalChannel;
                        int healthCheckCount = LicenseManager.GetPelneliaLicense(LicenseKinds.Imagis) == null ?
                            0 : ((IMSLicenseCapacity)LicenseManager.GetPelneliaLicense(LicenseKinds.Imagis).Capacity).HealthCheckCount;

                        SortedBindingList<Device> devs = GetEntityList<Device>();
                        foreach (Device dev in devs)
                        {
                            // Only enabled cameras whose network device has a storage server count
                            // against channels. Example: two channels and three such cameras means
                            // the third in list order is disabled.
                            if (dev.Enabled && dev.IsCamera && dev.GetNetworkDevice().StorageServerID > 0)
                            {
                                if (sglCapacities <= 0)
                                {
                                    ts.UpdateEntityField<Device>(dev.ID, EntityField.Device_Enabled, false);
                                }
                                else
                                {
                                    --sglCapacities;
                                }
                            }

                            // Devices beyond the health-check count get an interval of 0. Devices
                            // with a parent device are not counted.
                            if (dev.InteropServerID > 0 && dev.ParentDeviceID <= 0) // not channel device of multi-head
                            {
                                if (healthCheckCount <= 0)
                                {
                                    ts.UpdateEntityField<Device>(dev.ID, EntityField.Device_HealthCheckInterval, 0);
                                }
                                else
                                {
                                    --healthCheckCount;
                                }
                            }
                        }
                        ts.Commit();                            
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
    }
}
