using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data.Sql.Adapter
{
    /// <summary>
    /// The log searches. A started search runs on a pool thread and hands its rows (column name to
    /// value) to the callback in batches; the last call carries ReachedToEnd, or LimitedResultSet
    /// when the result count was reached with rows left. StopLogSearch ends a search early.
    /// </summary>
    public abstract partial class SqlAdapter
    {
        private const int LogSearchBatchSize = 100;

        private IDCounter logSearchIDs = new IDCounter();
        private Dictionary<int, bool> runningSearches = new Dictionary<int, bool>();

        #region Perform searches

        public SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria, List<int> siteIDs)
        {
            SortedBindingList<EventInstance> result = new SortedBindingList<EventInstance>();
            foreach (EventLog log in ReadEntities<EventLog>(BuildEventSearch(criteria, siteIDs), criteria.MaxResultCount))
                result.Add(new EventInstance(log));
            return result;
        }

        public SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria)
        {
            SortedBindingList<SystemEvent> result = new SortedBindingList<SystemEvent>();
            foreach (EventLog log in ReadEntities<EventLog>(BuildSystemLogSearch(criteria), criteria.MaxResultCount))
                result.Add(new SystemEvent(log));
            return result;
        }

        private List<T> ReadEntities<T>(ISelectQueryBuilder builder, int maxResultCount) where T : TeldaliaBase
        {
            List<T> list = new List<T>();
            using (builder)
            using (DbConnection connection = CreateDbConnection())
            {
                connection.Open();
                if (maxResultCount > 0)
                    builder.TopRecords = maxResultCount;
                DbCommand command = builder.BuildCommand();
                command.Connection = connection;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T entity = Activator.CreateInstance<T>();
                        entity.LoadFromDataReader(reader);
                        list.Add(entity);
                    }
                }
            }
            return list;
        }

        #endregion

        #region Started searches

        public int StartEventLogSearch(EventSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            return StartSearch(BuildEventSearch(criteria, null), criteria.MaxResultCount, EntityField.EventLog_DeviceID, permission, callback);
        }

        public int StartSystemLogSearch(LogSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            return StartSearch(BuildSystemLogSearch(criteria), criteria.MaxResultCount, EntityField.EventLog_DeviceID, permission, callback);
        }

        public int StartRecognitionLogSearch(RecognitionSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            ISelectQueryBuilder builder = CreateEntitySelect(EntityType.Recognition);
            EntityField timeField = criteria.IsStartTimeSearch ? EntityField.Recognition_RecognitionStartDateTime : EntityField.Recognition_RecognitionEndDateTime;
            AddTimeRange(builder, timeField, criteria.RecognitionStartDay, criteria.RecognitionEndDay);
            AddIn(builder, EntityField.Recognition_CameraID, criteria.DeviceIDs);
            AddIn(builder, EntityField.Recognition_UserID, criteria.UserIDs);
            AddIn(builder, EntityField.Recognition_RecognitionStatesID, criteria.RecognitionStatesIDs);
            AddLike(builder, EntityField.Recognition_RegistrationNumber, criteria.CarNumber);
            if (criteria.RecognitionConfirmed.HasValue)
                builder.AddWhere(Column(EntityField.Recognition_RecognitionConfirmed), DbComparison.Equals, criteria.RecognitionConfirmed.Value);
            if (criteria.LastEventLogID > 0)
                builder.AddWhere(Column(EntityField.Recognition_RecognitionID), DbComparison.LessThan, criteria.LastEventLogID);
            builder.AddOrderBy(Column(EntityField.Recognition_RecognitionID), Sorting.Descending);
            return StartSearch(builder, criteria.MaxResultCount, EntityField.Recognition_CameraID, permission, callback);
        }

        /// <summary>
        /// Failover records of one failover storage server (all when failoverSSID is 0); with a
        /// device, only those of the storage servers that the device fails over from.
        /// </summary>
        public int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID, LogSearchCallback callback)
        {
            ISelectQueryBuilder builder = CreateEntitySelect(EntityType.FailoverHistory);
            if (failoverSSID > 0)
                builder.AddWhere(Column(EntityField.FailoverHistory_FailoverSSID), DbComparison.Equals, failoverSSID);
            if (deviceID > 0)
                AddIn(builder, EntityField.FailoverHistory_FailedSSID, LookupIDs(EntityField.SSFailover_StorageServerID, EntityField.SSFailover_DeviceID, DbComparison.Equals, deviceID));
            builder.AddOrderBy(Column(EntityField.FailoverHistory_FailoverHistoryID), Sorting.Descending);
            return StartSearch(builder, maxResultCount, null, null, callback);
        }

        /// <summary>
        /// The devices assigned to failover storage servers, each row with FailoverSSID and
        /// DeviceID.
        /// </summary>
        public int StartFailoverDeviceSearch(int maxResultCount, LogSearchCallback callback)
        {
            ISelectQueryBuilder builder = CreateEntitySelect(EntityType.SSFailover);
            builder.AddOrderBy(Column(EntityField.SSFailover_FailoverSSID));
            builder.AddOrderBy(Column(EntityField.SSFailover_Sequence));
            return StartSearch(builder, maxResultCount, null, null, callback);
        }

        public int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            ISelectQueryBuilder builder = CreateEntitySelect(EntityType.GISSafetyService);
            AddTimeRange(builder, EntityField.GISSafetyService_SOSCallTime, criteria.EventStartDay, criteria.EventEndDay);
            AddEquals(builder, EntityField.GISSafetyService_SOSEmergencyNumber, criteria.SOSEmergencyNumber);
            AddLike(builder, EntityField.GISSafetyService_SOSTerminalNumber, criteria.SOSTerminalNumber);
            AddLike(builder, EntityField.GISSafetyService_ParentName, criteria.ParentName);
            AddLike(builder, EntityField.GISSafetyService_SOSUserName, criteria.SOSUserName);
            AddLike(builder, EntityField.GISSafetyService_InformationLink, criteria.InformationLink);
            AddEquals(builder, EntityField.GISSafetyService_SOSUserSex, criteria.SOSUserSex);
            AddEquals(builder, EntityField.GISSafetyService_SOSYearOfBirth, criteria.SOSYearOfBirth);
            AddLike(builder, EntityField.GISSafetyService_SOSGroup, criteria.SOSGroup);
            AddLike(builder, EntityField.GISSafetyService_SOSLocationCity, criteria.SOSLocationCity);
            AddLike(builder, EntityField.GISSafetyService_SOSLocationGu, criteria.SOSLocationGu);
            AddLike(builder, EntityField.GISSafetyService_SOSLocationDong, criteria.SOSLocationDong);
            AddEquals(builder, EntityField.GISSafetyService_IsMountainOfAddress, criteria.IsMountainOfAddress);
            AddEquals(builder, EntityField.GISSafetyService_SOSAddressBunji, criteria.SOSAddressBunji);
            AddEquals(builder, EntityField.GISSafetyService_SOSAddressHo, criteria.SOSAddressHo);
            AddLike(builder, EntityField.GISSafetyService_ParentContactNumber, criteria.ParentContactNumber);
            AddEquals(builder, EntityField.GISSafetyService_GISSafetyStateID, criteria.GISSafetyStateID);
            builder.AddOrderBy(Column(EntityField.GISSafetyService_SOSCallTime), Sorting.Descending);
            return StartSearch(builder, criteria.MaxResultCount, null, null, callback);
        }

        public void StopLogSearch(int searchID)
        {
            lock (runningSearches)
            {
                if (runningSearches.ContainsKey(searchID))
                    runningSearches[searchID] = false;
            }
        }

        private bool IsSearchRunning(int searchID)
        {
            lock (runningSearches)
            {
                return runningSearches.ContainsKey(searchID) && runningSearches[searchID];
            }
        }

        /// <summary>
        /// Runs the query on a pool thread. With a permission manager and a device field, rows of
        /// devices the owner may not see are left out.
        /// </summary>
        private int StartSearch(ISelectQueryBuilder builder, int maxResultCount, EntityField? deviceField, UserPermissionManager permission, LogSearchCallback callback)
        {
            int searchID = logSearchIDs.GetNewID();
            lock (runningSearches)
            {
                runningSearches[searchID] = true;
            }
            string deviceColumn = deviceField.HasValue ? TeldaliaSchema.GetColumnName(deviceField.Value) : null;

            ThreadPool.QueueUserWorkItem(delegate
            {
                SearchFinishType finish = SearchFinishType.ReachedToEnd;
                List<Dictionary<string, object>> batch = new List<Dictionary<string, object>>();
                try
                {
                    using (builder)
                    using (DbConnection connection = CreateDbConnection())
                    {
                        connection.Open();
                        if (maxResultCount > 0)
                            builder.TopRecords = maxResultCount + 1;
                        DbCommand command = builder.BuildCommand();
                        command.Connection = connection;
                        int count = 0;
                        using (DbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!IsSearchRunning(searchID))
                                    break;
                                if (maxResultCount > 0 && count >= maxResultCount)
                                {
                                    finish = SearchFinishType.LimitedResultSet;
                                    break;
                                }

                                Dictionary<string, object> row = new Dictionary<string, object>();
                                for (int i = 0; i < reader.FieldCount; i++)
                                    row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);

                                if (permission != null && deviceColumn != null && row.ContainsKey(deviceColumn) && row[deviceColumn] != null
                                    && Convert.ToInt32(row[deviceColumn]) > 0 && !permission.IsDevicePermitted(Convert.ToInt32(row[deviceColumn]), true))
                                    continue;

                                batch.Add(row);
                                count++;
                                if (batch.Count >= LogSearchBatchSize)
                                {
                                    callback(searchID, batch, SearchFinishType.None);
                                    batch = new List<Dictionary<string, object>>();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
                finally
                {
                    lock (runningSearches)
                    {
                        runningSearches.Remove(searchID);
                    }
                    try
                    {
                        callback(searchID, batch, finish);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }
            });
            return searchID;
        }

        #endregion

        #region Query parts

        private ISelectQueryBuilder BuildEventSearch(EventSearchCriteria criteria, List<int> siteIDs)
        {
            ISelectQueryBuilder builder = CreateEntitySelect(EntityType.EventLog);
            AddTimeRange(builder, EntityField.EventLog_LogDateTime, criteria.EventStartDay, criteria.EventEndDay);
            if (criteria.EventID.HasValue)
                builder.AddWhere(Column(EntityField.EventLog_EventLogID), DbComparison.Equals, (int)criteria.EventID.Value);
            if (criteria.StartEventID.HasValue)
                builder.AddWhere(Column(EntityField.EventLog_EventLogID), DbComparison.GreaterOrEquals, (int)criteria.StartEventID.Value);
            if (criteria.EndEventID.HasValue)
                builder.AddWhere(Column(EntityField.EventLog_EventLogID), DbComparison.LessOrEquals, (int)criteria.EndEventID.Value);
            if (criteria.LastEventLogID > 0)
                builder.AddWhere(Column(EntityField.EventLog_EventLogID), DbComparison.LessThan, criteria.LastEventLogID);
            AddIn(builder, EntityField.EventLog_EventTypeID, criteria.EventTypeIDs);
            AddIn(builder, EntityField.EventLog_DeviceID, criteria.DeviceIDs);
            AddIn(builder, EntityField.EventLog_UserID, criteria.UserIDs);
            AddLike(builder, EntityField.EventLog_LogDescription, criteria.GeneralSearch);
            AddNameFilter(builder, EntityField.EventLog_DeviceID, EntityField.Device_DeviceID, EntityField.Device_DeviceName, criteria.DeviceName);
            AddNameFilter(builder, EntityField.EventLog_UserID, EntityField.User_UserID, EntityField.User_UserName, criteria.UserName);

            List<int> sites = new List<int>();
            if (criteria.SiteIDs != null)
                sites.AddRange(criteria.SiteIDs);
            if (siteIDs != null)
                sites.AddRange(siteIDs);
            if (sites.Count > 0)
                AddIn(builder, EntityField.EventLog_DeviceID, LookupIDs(EntityField.Device_DeviceID, EntityField.Device_SiteID, DbComparison.In, sites.ToArray()));
            builder.AddOrderBy(Column(EntityField.EventLog_EventLogID), Sorting.Descending);
            return builder;
        }

        private ISelectQueryBuilder BuildSystemLogSearch(LogSearchCriteria criteria)
        {
            ISelectQueryBuilder builder = CreateEntitySelect(EntityType.EventLog);
            AddTimeRange(builder, EntityField.EventLog_LogDateTime, criteria.EventStartDay, criteria.EventEndDay);
            if (criteria.LastEventLogID > 0)
                builder.AddWhere(Column(EntityField.EventLog_EventLogID), DbComparison.LessThan, criteria.LastEventLogID);
            AddIn(builder, EntityField.EventLog_EventTypeID, criteria.EventTypeIDs);
            AddIn(builder, EntityField.EventLog_DeviceID, criteria.DeviceIDs);
            AddNameFilter(builder, EntityField.EventLog_DeviceID, EntityField.Device_DeviceID, EntityField.Device_DeviceName, criteria.DeviceName);
            AddNameFilter(builder, EntityField.EventLog_UserID, EntityField.User_UserID, EntityField.User_UserName, criteria.UserName);
            if (!string.IsNullOrEmpty(criteria.ServerName))
            {
                // A server is named after its storage server when it has one, else after its host.
                List<int> serverIDs = new List<int>(LookupIDs(EntityField.StorageServer_ServerID, EntityField.StorageServer_Name, DbComparison.Like, "%" + criteria.ServerName + "%"));
                serverIDs.AddRange(LookupIDs(EntityField.Server_ServerID, EntityField.Server_HostName, DbComparison.Like, "%" + criteria.ServerName + "%"));
                AddIn(builder, EntityField.EventLog_ServerID, serverIDs.ToArray());
            }
            AddNameFilter(builder, EntityField.EventLog_ServerID, EntityField.Server_ServerID, EntityField.Server_HostName, criteria.ServerHostName);
            builder.AddOrderBy(Column(EntityField.EventLog_EventLogID), Sorting.Descending);
            return builder;
        }

        private ISelectQueryBuilder CreateEntitySelect(EntityType entityType)
        {
            ISelectQueryBuilder builder = CreateSelectQueryBuilder();
            builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(entityType)));
            return builder;
        }

        private static ColumnClause Column(EntityField field)
        {
            return new ColumnClause(TeldaliaSchema.GetTableColumn(field));
        }

        private static void AddTimeRange(ISelectQueryBuilder builder, EntityField field, DateTime? from, DateTime? to)
        {
            if (from.HasValue)
                builder.AddWhere(Column(field), DbComparison.GreaterOrEquals, from.Value);
            if (to.HasValue)
                builder.AddWhere(Column(field), DbComparison.LessOrEquals, to.Value);
        }

        private static void AddIn(ISelectQueryBuilder builder, EntityField field, int[] values)
        {
            if (values != null && values.Length > 0)
                builder.AddWhere(Column(field), DbComparison.In, values);
        }

        private static void AddLike(ISelectQueryBuilder builder, EntityField field, string text)
        {
            if (!string.IsNullOrEmpty(text))
                builder.AddWhere(Column(field), DbComparison.Like, "%" + text + "%");
        }

        private static void AddEquals<V>(ISelectQueryBuilder builder, EntityField field, V? value) where V : struct
        {
            if (value.HasValue)
                builder.AddWhere(Column(field), DbComparison.Equals, value.Value);
        }

        /// <summary>
        /// Keeps the rows whose key column refers to a row of another table with a name like text.
        /// </summary>
        private void AddNameFilter(ISelectQueryBuilder builder, EntityField keyField, EntityField relatedKey, EntityField nameField, string text)
        {
            if (!string.IsNullOrEmpty(text))
                AddIn(builder, keyField, LookupIDs(relatedKey, nameField, DbComparison.Like, "%" + text + "%"));
        }

        /// <summary>
        /// The keys (keyField) of the rows of its table whose filterField compares to value; {0}
        /// when there is none, which no key matches.
        /// </summary>
        private int[] LookupIDs(EntityField keyField, EntityField filterField, DbComparison comparison, object value)
        {
            List<int> ids = new List<int>();
            using (ISelectQueryBuilder builder = CreateSelectQueryBuilder())
            using (DbConnection connection = CreateDbConnection())
            {
                connection.Open();
                builder.AddColumns(Column(keyField));
                builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableColumn(keyField)[0]));
                builder.AddWhere(Column(filterField), comparison, value);
                DbCommand command = builder.BuildCommand();
                command.Connection = connection;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                            ids.Add(Convert.ToInt32(reader.GetValue(0)));
                    }
                }
            }
            if (ids.Count == 0)
                ids.Add(0);
            return ids.ToArray();
        }

        #endregion
    }
}
