#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Common.Logs
{
    /// <summary>
    ///     This class accesses end point log data from a database.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class EndPointLogData : BaseLogData
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of this class.
        /// </summary>
        /// <param name="store">
        ///     An associated data store which provides any data that this class needs.
        /// </param>
        /// <param name="dbProviderType">The database provider type.</param>
        /// <param name="connectionString">The string that is used for connecting to a database.</param>
        public EndPointLogData(IDataStore store, string dbProviderType, string connectionString) : base(store, dbProviderType, connectionString)
        {
        }

        #endregion
        #region Protected Methods

        /// <summary>
        ///     Gets the time of the most recent log file of a device by connecting to a specific database given by a connection
        ///     object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="deviceID">The device id.</param>
        protected DateTime GetLastLogFileTime(DbConnection connection, int deviceID)
        {
            try
            {
                // The indexer throws if the key is missing. That exception is caught below, and
                // MinValue is returned.
                var schema = TeldaliaSchema.EntitySchemas["EndPointFile"];
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // Sorting newest first and keeping one row yields the latest file time
                        // without reading the whole table.
                        builder.TopRecords = 1;
                        builder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_FileDateTime)));
                        builder.AddFromTables(new TableClause(schema.TableName));
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_DeviceID)), DbComparison.Equals, deviceID);
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointFile_FileDateTime)), Sorting.Descending);
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        // The empty result and the failed Read both mean no file exists for the
                        // device, and both are reported as MinValue.
                        if (!reader.HasRows)
                        {
                            return DateTime.MinValue;
                        }

                        if (!reader.Read())
                        {
                            return DateTime.MinValue;
                        }

                        // ToLocalTime treats a value with Unspecified kind as UTC, so the stored
                        // time is assumed to be UTC.
                        return reader.GetDateTime(0).ToLocalTime();
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get last log time from db.", exc);
            }

            // MinValue stands for both "no rows" and "query failed". Callers cannot tell the two
            // apart from the return value.
            return DateTime.MinValue;
        }

        /// <summary>
        ///     Gets the time of the most recent log by connecting to a specific database given by a connection
        ///     object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        protected DateTime GetLastLogTime(DbConnection connection, Type entityType, int entityID)
        {
            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // As for log files, the latest event is found by sorting descending and
                        // taking a single row.
                        builder.TopRecords = 1;
                        builder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        // A null entityType applies no entity filter at all, so logs of every
                        // device and host are included.
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                // A positive entityID filters on the entity type's primary-key
                                // field, read from the log table. The column name therefore comes
                                // from the given type's schema, and that type must have a schema
                                // entry.
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            // For Device, only rows with no host ID are kept, whatever entityID
                            // is. This separates device logs from host logs in the same table.
                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), Sorting.Descending);
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return DateTime.MinValue;
                        }

                        if (!reader.Read())
                        {
                            return DateTime.MinValue;
                        }

                        // The column is read as UTC and converted to local time, the same as every
                        // other time returned by this class.
                        return reader.GetDateTime(0).ToLocalTime();
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get last log time from db.", exc);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        ///     Gets all days of a given month if there is any log entry stored for that day by connecting to a specific database
        ///     given by a connection object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        /// <param name="date">The date that is used to search for a month that contains it.</param>
        protected List<int> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime date)
        {
            var days = new List<int>();

            // The month's local midnight on day 1 is converted to UTC so it can be compared with
            // the UTC event times. With a local offset of +60 minutes, local midnight becomes
            // 23:00 UTC on the last day of the previous month.
            var startMonthTime = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();

            // AddMonths keeps the day inside the target month, so a date on the 31st still lands
            // in the next month. Only Year and Month are used below, and December rolls over to
            // January of the following year.
            var endMonthDateTime = date.AddMonths(1);
            // This is the first instant of the next month in UTC. It is used as an exclusive upper
            // bound, so the last second of the month is included without counting the next month's
            // first midnight.
            var endMonthTime = new DateTime(endMonthDateTime.Year, endMonthDateTime.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // DISTINCT collapses the many events of a day into one day number. The
                        // ORDER BY on the alias returns the days in ascending order.
                        builder.Distinct = true;
                        // The stored event time is treated as UTC and shifted by the local UTC
                        // offset in minutes before the day is taken, so days follow local time.
                        // For example, with an offset of +420 minutes, an event stored at 18:30
                        // becomes 01:30 and counts toward the next day. The offset is taken once,
                        // for the given date, and applied to every row of the month.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDay, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }
                        // The lower bound is inclusive, so an event at local midnight on the 1st
                        // is in the month.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startMonthTime);
                        // LessThan, not LessOrEquals, keeps an event logged exactly at the next
                        // month's local midnight out of this month.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessThan, endMonthTime);
                        builder.AddOrderBy(new ColumnClause("LogDay"));
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return days;
                        }

                        // The cancel flag is checked before every row. A cancelled search returns
                        // the days read up to that point rather than an empty list.
                        while ((!isCanceled) && reader.Read())
                        {
                            // The day comes from the database function as an integer between 1 and
                            // 31. It is not a full date, so the caller must combine it with the
                            // month it asked for.
                            var day = reader.GetInt32(0);
                            days.Add(day);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and the partial or empty list is returned. The caller receives
                // no exception.
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", exc);
            }

            return days;
        }

        /// <summary>
        /// Appends the user's search conditions to a query that already holds the range and entity
        /// filters. Each field that is set in a condition becomes one WHERE term. Unset fields (a
        /// null entity, or an empty or null keyword) add nothing. The list must not be null,
        /// because Count is read first. In the range queries that exception is caught and logged,
        /// and an empty result is returned.
        /// </summary>
        protected void MakeWhereStatements(ISelectQueryBuilder builder, List<SearchCondition> conditions)
        {
            if (conditions.Count <= 0)
            {
                return;
            }

            // The first condition is always joined with AND, so it narrows the filters added
            // before it. Only later conditions can use OR.
            var preOp = Data.LogicOperator.And;
            var i = 0;
            for (var j = 0; j < conditions.Count; j++)
            {
                // i is reset for every condition and counts its terms, so only the first term below
                // is added with preOp.
                i = 0;
                if (j == 0)
                {
                    preOp = Data.LogicOperator.And;
                }
                else
                {
                    // Any operator other than OR on a later condition is treated as AND.
                    preOp = conditions[j].Operator == LogicOperator.OR ? Data.LogicOperator.Or : Data.LogicOperator.And;
                }

            if (conditions[j].EventType != null)
            {
                // The ID property is compared, but only when the related EventType object is set;
                // an ID on its own without the object is ignored.
                builder.AddWhere(i <= 0 ? preOp : Data.LogicOperator.And, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventTypeID)), DbComparison.Equals, conditions[j].EventTypeID, 2);
                i++;
            }

            if (conditions[j].Device != null)
            {
                builder.AddWhere(i <= 0 ? preOp : Data.LogicOperator.And, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_DeviceID)), DbComparison.Equals, conditions[j].DeviceID, 2);
                i++;
            }

            if (conditions[j].User != null)
            {
                builder.AddWhere(i <= 0 ? preOp : Data.LogicOperator.And, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_UserID)), DbComparison.Equals, conditions[j].UserID, 2);
                i++;
            }

            if (!string.IsNullOrEmpty(conditions[j].Keyword))
            {
                // The keyword is wrapped in % on both sides, so it matches anywhere in the
                // description. Any % or _ typed by the user acts as a wildcard.
                builder.AddWhere(i <= 0 ? preOp : Data.LogicOperator.And, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_Description)), DbComparison.Like, string.Format("%{0}%", conditions[j].Keyword), 2);
            }
            }
        }

        /// <summary>
        ///     Gets all days between two dates if there is any log entry stored for that day by connecting to a specific database
        ///     given by a connection object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        protected List<DateTime> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            var days = new List<DateTime>();

            // Both bounds are converted to UTC to match the stored times. A value with Unspecified
            // kind is treated as local time by ToUniversalTime.
            var startTimeU = startTime.ToUniversalTime();
            var endTimeU = endTime.ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // The UTC offset for startTime is applied to every row in the range, so
                        // each stored time is shifted by that same number of minutes before the
                        // date string is built. With an offset of -300 minutes, an event stored at
                        // 03:00 falls on the previous local date.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDateString, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), TimeZone.CurrentTimeZone.GetUtcOffset(startTime).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startTimeU);
                        // Unlike the monthly query, the end bound here is inclusive.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessOrEquals, endTimeU);

                        // The search conditions are added after the range filters. Because the
                        // first condition is joined with AND, it cannot widen the date range.
                        MakeWhereStatements(builder, conditions);

                        builder.AddOrderBy(new ColumnClause("LogDay"));
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return days;
                        }

                        while ((!isCanceled) && reader.Read())
                        {
                            var day = reader.GetString(0);
                            // The date string is read by position: the first four characters are
                            // the year, the next two the month, and the rest the day. A value of
                            // any other shape makes Convert or the DateTime constructor throw. The
                            // catch below then logs it and returns the days collected so far.
                            days.Add(new DateTime(Convert.ToInt32(day.Substring(0, 4)), Convert.ToInt32(day.Substring(4, 2)), Convert.ToInt32(day.Substring(6)), 0, 0, 0, DateTimeKind.Local));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // On any failure, the days parsed before the error are returned.
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", exc);
            }

            return days;
        }

        /// <summary>
        ///     Gets all log entries on a given date by connecting to a specific database given by a connection object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        /// <param name="date">The date.</param>
        protected List<EndPointLog> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime date)
        {
            var logs = new List<EndPointLog>();

            // The local start and end of the day are built with an explicit Local kind, so
            // ToUniversalTime always applies the local offset.
            var translateStartDateTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
            var startDateTime = translateStartDateTime.ToUniversalTime();

            // The end is the next local midnight and is compared exclusively.
            var translateEndDateTime = translateStartDateTime.AddDays(1);
            var endDateTime = translateEndDateTime.ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startDateTime);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessThan, endDateTime);
                        // Entries are returned in ascending event time.
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)));
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return logs;
                        }

                        // A cancel stops the loop and returns the logs read so far.
                        while ((!isCanceled) && reader.Read())
                        {
                            var log = new EndPointLog();
                            // Each row is loaded by the entity itself, so the reader must return
                            // all columns. No column list is added, so the query selects
                            // everything.
                            log.LoadFromDataReader(reader);
                            // The data store is attached so the log can resolve its related
                            // entities later.
                            log.DataStore = this.dataStore;
                            logs.Add(log);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", exc);
            }

            return logs;
        }

        protected List<EndPointLog> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            var logs = new List<EndPointLog>();

            var startTimeU = startTime.ToUniversalTime();
            var endTimeU = endTime.ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // Here the table is given as a plain name rather than as a TableClause.
                        builder.AddFromTables(TeldaliaSchema.GetTableName(EntityType.EndPointLog));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startTimeU);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessOrEquals, endTimeU);

                        // The conditions go after the entity and range filters. Their first term
                        // is joined with AND.
                        MakeWhereStatements(builder, conditions);

                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)));
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return logs;
                        }

                        while ((!isCanceled) && reader.Read())
                        {
                            var log = new EndPointLog();
                            log.LoadFromDataReader(reader);
                            log.DataStore = dataStore;
                            logs.Add(log);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", exc);
            }

            return logs;
        }

        /// <summary>
        ///     Gets all event types within a date range by connecting to a specific database given by a connection object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        protected List<EventType> GetLogEventTypes(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            var types = new List<EventType>();

            var startTimeU = startTime.ToUniversalTime();
            var endTimeU = endTime.ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // DISTINCT returns each event type ID once. The ORDER BY on the alias
                        // lists them by ID.
                        builder.Distinct = true;
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventTypeID)), "Event"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startTimeU);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessOrEquals, endTimeU);
                        builder.AddOrderBy(new ColumnClause("Event"));
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return types;
                        }

                        while ((!isCanceled) && reader.Read())
                        {
                            // A null event type ID is skipped before GetInt32, which would throw
                            // on DBNull.
                            if (reader.GetValue(0) != DBNull.Value)
                            {
                                var logEventTypeID = reader.GetInt32(0);
                                // IDs of zero or below are not looked up.
                                if (logEventTypeID > 0)
                                {
                                    // IDs the data store does not know are left out, so the list
                                    // can be shorter than the number of distinct IDs.
                                    var eventType = dataStore.FindEntityByID<EventType>(logEventTypeID);
                                    if (eventType != null)
                                    {
                                        types.Add(eventType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get event types for specific range from db.", exc);
            }

            return types;
        }

        /// <summary>
        ///     Gets all log devices within a date range by connecting to a specific database given by a connection object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        protected List<Device> GetLogDevices(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            var devices = new List<Device>();

            var startTimeU = startTime.ToUniversalTime();
            var endTimeU = endTime.ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // There is no ORDER BY, so devices come back in whatever order the
                        // database returns the distinct IDs.
                        builder.Distinct = true;
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_DeviceID)), "Device"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startTimeU);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessOrEquals, endTimeU);
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return devices;
                        }

                        while ((!isCanceled) && reader.Read())
                        {
                            // Rows with no device ID, such as host-only entries, are skipped.
                            if (reader.GetValue(0) != DBNull.Value)
                            {
                                var deviceID = reader.GetInt32(0);
                                if (deviceID > 0)
                                {
                                    // Devices are resolved through the data store, not the
                                    // database. A device missing from the store is dropped.
                                    var device = dataStore.FindEntityByID<Device>(deviceID);
                                    if (device != null)
                                    {
                                        devices.Add(device);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", exc);
            }

            return devices;
        }

        /// <summary>
        ///     Gets all users within a date range by connecting to a specific database given by a connection object.
        /// </summary>
        /// <param name="connection">The database connection object that is used for connecting to a database.</param>
        /// <param name="entityType">The type of entity.</param>
        /// <param name="entityID">The ID of entity.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        protected List<User> GetLogUsers(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            var users = new List<User>();

            var startTimeU = startTime.ToUniversalTime();
            var endTimeU = endTime.ToUniversalTime();

            try
            {
                using (var command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = this.sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // As for devices, the distinct user IDs have no defined order.
                        builder.Distinct = true;
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_UserID)), "Users"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog)));
                        if (entityType != null)
                        {
                            if (entityID > 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EndPointLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                            }

                            if (entityType == typeof(Device))
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.Equals, null);
                            }
                            else if (entityID <= 0)
                            {
                                builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_HostID)), DbComparison.GreaterThan, 0);
                            }
                        }

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.GreaterOrEquals, startTimeU);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EndPointLog_EventDateTime)), DbComparison.LessOrEquals, endTimeU);
                        command.CommandText = builder.BuildQuery();
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            return users;
                        }

                        while ((!isCanceled) && reader.Read())
                        {
                            // Entries with no user are skipped before the ID is read.
                            if (reader.GetValue(0) != DBNull.Value)
                            {
                                var userID = reader.GetInt32(0);
                                if (userID > 0)
                                {
                                    // Only users known to the data store are returned.
                                    var user = dataStore.FindEntityByID<User>(userID);
                                    if (user != null)
                                    {
                                        users.Add(user);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", exc);
            }

            return users;
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        ///     Gets the time of the most recent log file of a device from the database.
        /// </summary>
        /// <returns>The time of the most recent log file.</returns>
        public DateTime GetLastLogFileTime(int deviceID)
        {
            // If PrepareSearch fails, the database is not touched and MinValue is returned, the
            // same as "no file".
            if (!this.PrepareSearch())
            {
                return DateTime.MinValue;
            }

            // The adapter is cast to ISqlProvider outside the try. If the cast fails, the
            // exception reaches the caller instead of being logged.
            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    // Opening happens inside the try, so a connection failure is logged and ends
                    // in MinValue.
                    connection.Open();
                    return GetLastLogFileTime(connection, deviceID);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    // Close runs before the using block disposes the connection. It also runs on
                    // the early return inside the try.
                    connection.Close();
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        ///     Gets the time of the most recent log by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <returns>The time of the most recent log.</returns>
        public DateTime GetLastLogTime<T>(int entityID) where T : TeldaliaBase
        {
            // T is passed as a Type, so the same entity rules apply as in the non-generic
            // overload.
            return GetLastLogTime(typeof(T), entityID);
        }

        /// <summary>
        ///     Gets the time of the most recent log by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <returns>The time of the most recent log.</returns>
        public override DateTime GetLastLogTime(Type entityType, int entityID)
        {
            // A failed PrepareSearch gives MinValue without opening a connection.
            if (!this.PrepareSearch())
            {
                return DateTime.MinValue;
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // Query errors are handled inside the helper. Only failures in opening the
                    // connection reach the catch below.
                    return GetLastLogTime(connection, entityType, entityID);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        ///     Gets all days of a given month if there is any log entry stored for that day by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="date">The date that is used to search for a month that contains it.</param>
        /// <returns>The IDs of days in a month.</returns>
        public List<int> GetLogDays<T>(int entityID, DateTime date) where T : TeldaliaBase
        {
            // Forwards to the Type overload; the result holds day numbers within the month of
            // date.
            return GetLogDays(typeof(T), entityID, date);
        }

        /// <summary>
        ///     Gets all days of a given month if there is any log entry stored for that day by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="date">The date that is used to search for a month that contains it.</param>
        /// <returns>The IDs of days in a month.</returns>
        public override List<int> GetLogDays(Type entityType, int entityID, DateTime date)
        {
            // Each call opens and closes its own connection.
            if (!this.PrepareSearch())
            {
                return new List<int>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // The helper returns an empty or partial list on query errors, never null.
                    return GetLogDays(connection, entityType, entityID, date);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            // This is reached only after a connection error; a new empty list is returned.
            return new List<int>();
        }

        /// <summary>
        ///     Gets all days between two dates by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of days as <see cref="DateTime" /> objects.</returns>
        public List<DateTime> GetLogDays<T>(int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions) where T : TeldaliaBase
        {
            // Forwards with typeof(T); searchConditions must not be null.
            return GetLogDays(typeof(T), entityID, startTime, endTime, searchConditions);
        }

        /// <summary>
        ///     Gets all days between two dates by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of days as <see cref="DateTime" /> objects.</returns>
        public override List<DateTime> GetLogDays(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            // An empty list means "prepare failed", "connection failed" or "no logs". All three
            // look the same to the caller.
            if (!this.PrepareSearch())
            {
                return new List<DateTime>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // startTime and endTime are converted to UTC inside the helper, so they should
                    // carry the right kind.
                    return GetLogDays(connection, entityType, entityID, startTime, endTime, searchConditions);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<DateTime>();
        }

        /// <summary>
        ///     Gets all log entries on a given date by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="date">The date.</param>
        /// <returns>The list of logs as <see cref="EndPointLog" />.</returns>
        public IList GetLogs<T>(int entityID, DateTime date) where T : TeldaliaBase
        {
            // Forwards to the Type overload, which returns a List of EndPointLog as an IList.
            return GetLogs(typeof(T), entityID, date);
        }

        /// <summary>
        ///     Gets all log entries on a given date by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="date">The date.</param>
        /// <returns>The list of logs as <see cref="EndPointLog" />.</returns>
        public override IList GetLogs(Type entityType, int entityID, DateTime date)
        {
            // The empty result is still a List of EndPointLog, so callers can cast the IList back
            // to it.
            if (!this.PrepareSearch())
            {
                return new List<EndPointLog>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // The day bounds are built in local time by the helper, from the date part of
                    // date only.
                    return GetLogs(connection, entityType, entityID, date);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<EndPointLog>();
        }

        /// <summary>
        ///     Gets all log entries within a date range by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of logs as <see cref="EndPointLog" />.</returns>
        public override IList GetLogs(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            // The range version differs from the single-day one only by taking explicit bounds and
            // search conditions.
            if (!this.PrepareSearch())
            {
                return new List<EndPointLog>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // A null searchConditions fails inside the helper and yields an empty list.
                    return GetLogs(connection, entityType, entityID, startTime, endTime, searchConditions);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<EndPointLog>();
        }

        /// <summary>
        ///     Gets all event types within a date range by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of event types.</returns>
        public List<EventType> GetLogEventTypes<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
        {
            // Forwards with typeof(T).
            return GetLogEventTypes(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        ///     Gets all event types within a date range by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of event types.</returns>
        public override List<EventType> GetLogEventTypes(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // Returns an empty list without touching the database if PrepareSearch fails.
            if (!this.PrepareSearch())
            {
                return new List<EventType>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // Only event types that the data store can resolve are included.
                    return GetLogEventTypes(connection, entityType, entityID, startTime, endTime);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<EventType>();
        }

        /// <summary>
        ///     Gets all log devices within a date range by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of devices.</returns>
        public List<Device> GetLogDevices<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
        {
            // Forwards with typeof(T).
            return GetLogDevices(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        ///     Gets all log devices within a date range by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of devices.</returns>
        public override List<Device> GetLogDevices(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // Same pattern: prepare, open, query, and always close.
            if (!this.PrepareSearch())
            {
                return new List<Device>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // Devices missing from the data store are silently left out of the result.
                    return GetLogDevices(connection, entityType, entityID, startTime, endTime);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<Device>();
        }

        /// <summary>
        ///     Gets all users within a date range by connecting to a database.
        /// </summary>
        /// <typeparam name="T">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </typeparam>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If <see cref="T" /> is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If <see cref="T" /> is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of users.</returns>
        public List<User> GetLogUsers<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
        {
            // Forwards with typeof(T).
            return GetLogUsers(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        ///     Gets all users within a date range by connecting to a database.
        /// </summary>
        /// <param name="entityType">
        ///     Specifies the type to which a filtering is applied.  Only logs of entities that have the same type as the specified
        ///     type
        ///     are filtered. Currently, only <see cref="Teldalia.Common.Entities.Device" /> and
        ///     <see cref="Teldalia.Common.Entities.Host" /> can be used.
        /// </param>
        /// <param name="entityID">
        ///     Specifies the ID of entity. Only logs of the specified entity is included for filtering.
        ///     If entityType is <see cref="Host" /> and entityID is 0, all logs that have host id larger than 0 are filtered.
        ///     If entityType is <see cref="Device" />, only logs that have no host id are filtered; if entityID is larger
        ///     than 0, they must also have the specified device id.
        /// </param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns>The list of users.</returns>
        public override List<User> GetLogUsers(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // An empty list is returned when PrepareSearch fails.
            if (!this.PrepareSearch())
            {
                return new List<User>();
            }

            using (var connection = this.sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();
                    // Users are resolved through the data store; unknown IDs are dropped.
                    return GetLogUsers(connection, entityType, entityID, startTime, endTime);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", exc);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<User>();
        }

        #endregion
    }

}
