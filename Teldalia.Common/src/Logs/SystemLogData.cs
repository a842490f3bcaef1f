using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Logs
{
    /// <summary>
    /// This class provides methods for easy logging of all tasks.
    /// </summary>
    public class SystemLogData : BaseLogData
    {
        /// <summary>
        /// This constructor needs a dataset provider for tasks list storing.
        /// </summary>
        /// <param name="store">Dataset provider for tasks list.</param>
        /// <param name="dbProviderType">The db adapter type. Currently supported: SqlDbType, OleDbType, MySqlDbType.</param>
        /// <param name="connectionString">Connection string required for transfer database from memory to physical location.</param>
        public SystemLogData(IDataStore store, string dbProviderType, string connectionString)
            : base(store, dbProviderType, connectionString) { }

        #region Database operations

        /// <summary>
        /// This method get the most recent time when logging information inserted into db. 
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <returns>
        /// The most recent log time in local time, or DateTime.MinValue if there is none.
        /// </returns>
        protected DateTime GetLastLogTime(DbConnection connection, Type entityType, Int32 entityID)
        {
            // This value is returned only when the query throws, because every successful path
            // returns inside the reader block.
            DateTime returnValue = DateTime.MinValue;

            // Any database error is logged and swallowed, and the method then falls through to
            // return DateTime.MinValue. Callers cannot tell an error from an empty log.
            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using(ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // With TopRecords = 1 and the descending order below, the single row
                        // returned is the latest log time.
                        builder.TopRecords = 1;
                        builder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        // The entity filter is added only when both a type and a positive id are
                        // given. A null type or an id of 0 or below returns the newest time across
                        // all entities.
                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), Sorting.Descending);

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            // An empty table, or no match for the entity, yields DateTime.MinValue
                            // rather than an exception.
                            if (!dataReader.HasRows)
                                return DateTime.MinValue;

                            if (!dataReader.Read())
                                return DateTime.MinValue;

                            // The stored value is UTC and is converted to local time for callers.
                            // The column is looked up by its property name, so it must match the
                            // selected column's name.
                            return dataReader.GetDateTime(dataReader.GetOrdinal(Utilities.GetPropertyName(EntityField.EventLog_LogDateTime))).ToLocalTime();
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get last log time from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// This method gets number of the days which has logging information for specified month.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="date">The date which specifies which month the method gets the logging information.</param>
        /// <returns>
        /// An list of days has logging information.
        /// </returns>
        protected List<Int32> GetLogDays(DbConnection connection, Type entityType, Int32 entityID, DateTime date)
        {
            // This list is returned as-is on empty results or errors, and may hold days read
            // before a failure.
            List<Int32> returnValue = new List<Int32>();

            // Calculates the date range of specified month
            DateTime startTime = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
            // AddMonths(1) on a day such as 31 clamps to the last day of the next month. Only its
            // Year and Month are kept, so the result is the first day of the following month,
            // including across a year end: December 2023 gives 2024-01-01.
            DateTime endTime = date.AddMonths(1);
            endTime = new DateTime(endTime.Year, endTime.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using(ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // DISTINCT, combined with the order by the LogDay alias, gives each day
                        // once in ascending order.
                        builder.Distinct = true;
                        // The day number is computed in the database after shifting each stored
                        // UTC time by the local offset in minutes, so rows group by local calendar
                        // day. The offset is taken once, at the given date, and applied to every
                        // row in the month. For example, at UTC+2 a row stored at 23:30 UTC is
                        // counted on the next day.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDay, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, startTime);
                        // The upper bound is exclusive (LessThan) because endTime is the first
                        // instant of the next month. The range methods use an inclusive
                        // LessOrEquals on a caller-supplied end instead.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessThan, endTime);

                        builder.AddOrderBy(new ColumnClause("LogDay"));

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            // The loop stops as soon as isCanceled is set. The days read up to
                            // that point are returned as a normal result.
                            while (!isCanceled && dataReader.Read())
                            {
                                // The day column is read by position as Int32, so the GetDay
                                // function must yield a 32-bit integer.
                                Int32 day = dataReader.GetInt32(0);
                                returnValue.Add(day);
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// This method gets number of the days which has logging information for specified time range and search conditions.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <param name="conditions">The search conditions.</param>
        /// <returns>
        /// An list of days has logging information.
        /// </returns>
        protected List<DateTime> GetLogDays(DbConnection connection, Type entityType, Int32 entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            // Days are local midnights, in the order of the date strings returned.
            List<DateTime> returnValue = new List<DateTime>();

            // Both range ends are converted to UTC before comparison. A value whose Kind is
            // Unspecified is treated as local by ToUniversalTime.
            DateTime from = startTime.ToUniversalTime();
            DateTime to = endTime.ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // Each row's UTC time is shifted by the local offset taken at startTime,
                        // then turned into a date string. That string is parsed back below, so
                        // rows group by local calendar day. The same offset is applied across the
                        // whole range.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDateString, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), TimeZone.CurrentTimeZone.GetUtcOffset(startTime).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, from);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessOrEquals, to);

                        // Search conditions are added after the entity and time filters, so their
                        // first entry is joined to those filters with And.
                        MakeWhereStatements(builder, conditions);

                        builder.AddOrderBy(new ColumnClause("LogDay"));

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            // A cancel stops reading and returns the days collected so far.
                            while (!isCanceled && dataReader.Read())
                            {
                                String temp = dataReader.GetString(0);
                                // The date string is split by position: four digits of year, two
                                // of month, and the rest as day. For example, "20240307" gives
                                // 2024-03-07 at local midnight. A string in any other shape makes
                                // Convert or the DateTime constructor throw, and the catch below
                                // then returns only the days read so far.
                                returnValue.Add(new DateTime(Convert.ToInt32(temp.Substring(0, 4)), Convert.ToInt32(temp.Substring(4, 2)), Convert.ToInt32(temp.Substring(6)), 0, 0, 0, DateTimeKind.Local));
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// Makes WHERE statements of search conditions for specified query builder.
        /// </summary>
        /// <param name="builder">The query builder object which needs to add where statements for.</param>
        /// <param name="conditions">The search conditions.</param>
        protected void MakeWhereStatements(ISelectQueryBuilder builder, List<SearchCondition> conditions)
        {
            // An empty list adds nothing. A null list throws here, and callers catch and log that
            // as a query error.
            if (conditions.Count <= 0) return;

            // Conditions are chained in list order. The first field of each condition joins the
            // earlier WHERE clauses with that condition's operator. Any further fields set in the
            // same condition are joined with And. The first condition always uses And, so it
            // narrows the entity and time filters added earlier rather than widening them.
            Data.LogicOperator op = Data.LogicOperator.And;
            Int32 addedFields = 0;
            for (Int32 i = 0; i < conditions.Count; i++)
            {
                // addedFields counts the fields already added for this condition and resets for each one.
                // Only the first field added takes op.
                addedFields = 0;

                if (i == 0)
                    op = Data.LogicOperator.And;
                else
                    op = (conditions[i].Operator == LogicOperator.OR) ? Data.LogicOperator.Or : Data.LogicOperator.And;

                // The null check is on the EventType object, but the value compared is
                // EventTypeID. The same pattern applies to Device, User and Server below.
                if (conditions[i].EventType != null)
                    builder.AddWhere((addedFields++ > 0) ? Data.LogicOperator.And : op, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_EventTypeID)), DbComparison.Equals, conditions[i].EventTypeID, 2);
                if (conditions[i].Device != null)
                    builder.AddWhere((addedFields++ > 0) ? Data.LogicOperator.And : op, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_DeviceID)), DbComparison.Equals, conditions[i].DeviceID, 2);
                if (conditions[i].User != null)
                    builder.AddWhere((addedFields++ > 0) ? Data.LogicOperator.And : op, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_UserID)), DbComparison.Equals, conditions[i].UserID, 2);
                if (conditions[i].Server != null)
                    builder.AddWhere((addedFields++ > 0) ? Data.LogicOperator.And : op, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_ServerID)), DbComparison.Equals, conditions[i].ServerID, 2);
                // The keyword is wrapped in % on both sides, so it matches anywhere in the
                // description. Any % or _ inside the keyword also act as LIKE wildcards.
                if (!String.IsNullOrEmpty(conditions[i].Keyword))
                    builder.AddWhere((addedFields++ > 0) ? Data.LogicOperator.And : op, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDescription)), DbComparison.Like, String.Format("%{0}%", conditions[i].Keyword), 2);
            }
        }
        /// <summary>
        /// This method gets logging information for a specified date.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="date">The date which specifies which day the method gets the logging information.</param>
        /// <returns>
        /// A list of logging entity.
        /// </returns>
        protected List<EventLog> GetLogs(DbConnection connection, Type entityType, Int32 entityID, DateTime date)
        {
            // Entries are ordered by log time, oldest first.
            List<EventLog> returnValue = new List<EventLog>();

            // Calculates the date range of specified day
            DateTime startTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
            // The day ends at the next local midnight with an exclusive bound, so every entry in
            // the final second, fractional parts included, falls inside the range.
            DateTime endTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local).AddDays(1).ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using(ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        // The entity filter, when present, comes first. The time bounds are always
                        // applied.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, startTime);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessThan, endTime);
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)));

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            // Each entry is filled from the current reader row and linked to this
                            // object's data store. A cancel returns the entries read so far.
                            while (!isCanceled && dataReader.Read())
                            {
                                EventLog tempEventLog = new EventLog();
                                tempEventLog.LoadFromDataReader(dataReader);
                                // The data store is attached so the entry can resolve the entities
                                // it refers to.
                                tempEventLog.DataStore = dataStore;

                                returnValue.Add(tempEventLog);
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// This method gets logging information for a specified time range and search conditions.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <param name="conditions">The search conditions.</param>
        /// <returns>
        /// A list of logging entity.
        /// </returns>
        protected List<EventLog> GetLogs(DbConnection connection, Type entityType, Int32 entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            List<EventLog> returnValue = new List<EventLog>();

            // Both ends are inclusive once converted to UTC.
            DateTime from = startTime.ToUniversalTime();
            DateTime to = endTime.ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, from);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessOrEquals, to);

                        // Condition filters are added after the fixed filters and before ORDER BY.
                        MakeWhereStatements(builder, conditions);

                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)));

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            // Entries come back ordered by log time. A cancel ends the list early.
                            while (!isCanceled && dataReader.Read())
                            {
                                EventLog tempEventLog = new EventLog();
                                tempEventLog.LoadFromDataReader(dataReader);
                                tempEventLog.DataStore = dataStore;

                                returnValue.Add(tempEventLog);
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// This method gets logging event types for a specified entity and time range.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>
        /// A list of event logging type entity.
        /// </returns>
        protected List<EventType> GetLogEventTypes(DbConnection connection, Type entityType, Int32 entityID, DateTime startTime, DateTime endTime)
        {
            // This list may be partial if a read fails, since the catch keeps the entries added so
            // far.
            List<EventType> returnValue = new List<EventType>();

            DateTime from = startTime.ToUniversalTime();
            DateTime to = endTime.ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // DISTINCT returns each event type id once. The ids are then resolved
                        // through the data store.
                        builder.Distinct = true;
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_EventTypeID)), "Event"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, from);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessOrEquals, to);
                        builder.AddOrderBy(new ColumnClause("Event"));

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            while (!isCanceled && dataReader.Read())
                            {
                                // NULL ids, ids of 0 or below, and ids with no matching entity in
                                // the data store are skipped, so the list can be shorter than the
                                // number of distinct values.
                                if (dataReader.GetValue(0) != DBNull.Value)
                                {
                                    Int32 eventTypeId = dataReader.GetInt32(0);
                                    if (eventTypeId > 0)
                                    {
                                        EventType tempEventType = dataStore.FindEntityByID<EventType>(eventTypeId);
                                        if (tempEventType != null)
                                            returnValue.Add(tempEventType);
                                    }
                                }
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get event types for specific range from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// This method gets logging device/credential entities for a specified entity and time range.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>
        /// A list of device/credential entity.
        /// </returns>
        protected List<Device> GetLogDevices(DbConnection connection, Type entityType, Int32 entityID, DateTime startTime, DateTime endTime)
        {
            List<Device> returnValue = new List<Device>();

            DateTime from = startTime.ToUniversalTime();
            DateTime to = endTime.ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // This query has no ORDER BY, so the device order depends on the database.
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_DeviceID)), "Device"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, from);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessOrEquals, to);

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            while (!isCanceled && dataReader.Read())
                            {
                                // Null, non-positive and unresolvable device ids are skipped.
                                if (dataReader.GetValue(0) != DBNull.Value)
                                {
                                    Int32 deviceId = dataReader.GetInt32(0);
                                    if (deviceId > 0)
                                    {
                                        Device tempDevice = dataStore.FindEntityByID<Device>(deviceId);
                                        if (tempDevice != null)
                                            returnValue.Add(tempDevice);
                                    }
                                }
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", ex);
            }

            return returnValue;
        }
        /// <summary>
        /// This method gets logging user entities for a specified entity and time range.
        /// </summary>
        /// <param name="connection">An open connection object to database query.</param>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>
        /// A list of user entity.
        /// </returns>
        protected List<User> GetLogUsers(DbConnection connection, Type entityType, Int32 entityID, DateTime startTime, DateTime endTime)
        {
            List<User> returnValue = new List<User>();

            DateTime from = startTime.ToUniversalTime();
            DateTime to = endTime.ToUniversalTime();

            try
            {
                using (DbCommand cmd = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // This query has no ORDER BY, so the user order depends on the database.
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_UserID)), "Users"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.EventLog)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.EventLog), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.GreaterOrEquals, from);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.EventLog_LogDateTime)), DbComparison.LessOrEquals, to);

                        cmd.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader dataReader = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (!dataReader.HasRows)
                                return returnValue;

                            while (!isCanceled && dataReader.Read())
                            {
                                // Null, non-positive and unresolvable user ids are skipped.
                                if (dataReader.GetValue(0) != DBNull.Value)
                                {
                                    Int32 userId = dataReader.GetInt32(0);
                                    if (userId > 0)
                                    {
                                        User tempUser = dataStore.FindEntityByID<User>(userId);
                                        if (tempUser != null)
                                            returnValue.Add(tempUser);
                                    }
                                }
                            }
                        }
                        finally { dataReader.Close(); };
                    }
                }
            }
            catch (Exception ex)
            {
                // Write to the event log if the has db operation error
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", ex);
            }

            return returnValue;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Prepares search.
        /// </summary>
        /// <returns>Whether preparation was successful.</returns>
        protected bool PrepareSearch()
        {
            // The disposed check and the cancel reset happen under the same lock, so a dispose
            // cannot slip in between them.
            lock (objLock)
            {
                if (isDisposed)
                    return false;

                // Clearing the flag lets a search that follows an earlier cancel run again. A
                // cancel raised after this point stops the reading loops.
                isCanceled = false;
            }

            return true;
        }
        /// <summary>
        /// This method gets the most recent time when logging information inserted into db in local time. 
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value or entity type is 0, the method return most recent log date time for all records.
        /// </param>
        /// <returns>
        /// The most recent log time in local time, or DateTime.MinValue if there is none.
        /// </returns>
        public override DateTime GetLastLogTime(Type entityType, Int32 entityID)
        {
            // A disposed object returns the same value as "no logs" instead of throwing.
            if (!PrepareSearch())
                return DateTime.MinValue;

            // Each call opens its own connection and closes it in finally, so no connection is
            // shared between calls.
            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // The inner method catches its own query errors. This catch covers failures in
                    // opening the connection.
                    return GetLastLogTime(conn, entityType, entityID);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            }

            // Reached only when opening the connection fails.
            return DateTime.MinValue;
        }
        /// <summary>
        /// This method gets dates in specified month for which logs are available.
        /// </summary>
        /// <typeparam name="T">Type of TeldaliaBase derived entity class.</typeparam>
        /// <param name="entityID">Teldalia entity ID to get data from.</param>
        /// <param name="date">The date which specifies which month the method gets the logging information.</param>
        /// <returns>List of days, where logging information are available for the specified month.</returns>
        public List<Int32> GetLogDays<T>(Int32 entityID, DateTime date)
            where T : TeldaliaBase
        {
            // Uses the compile-time entity type, so the entity filter applies whenever entityID is
            // positive.
            return GetLogDays(typeof(T), entityID, date);
        }
        /// <summary>
        /// This method gets number of the days which has logging information for specified month (abstract override).
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="date">The date which specifies which month the method gets the logging information.</param>
        /// <returns>An list of days has logging information.</returns>
        public override List<Int32> GetLogDays(Type entityType, Int32 entityID, DateTime date)
        {
            // A disposed object yields an empty list, the same as a month without logs.
            if (!PrepareSearch())
                return new List<Int32>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // Returns whatever the inner query produced, which may be partial after a
                    // cancel or a read error.
                    return GetLogDays(conn, entityType, entityID, date);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            };

            // Reached only when the connection could not be opened.
            return new List<Int32>();
        }
        /// <summary>
        /// This method gets number of the days which has logging information for specified time range and search conditions.
        /// </summary>
        /// <typeparam name="T">Type of TeldaliaBase derived entity class.</typeparam>
        /// <param name="entityID">Teldalia entity ID to get data from.</param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <param name="searchConditions">The search conditions.</param>
        /// <returns>An list of days has logging information.</returns>
        public List<DateTime> GetLogDays<T>(Int32 entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
            where T : TeldaliaBase
        {
            return GetLogDays(typeof(T), entityID, startTime, endTime, searchConditions);
        }
        /// <summary>
        /// This method gets number of the days which has logging information for specified time range and search conditions (abstract override).
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <param name="searchConditions">The search conditions.</param>
        /// <returns>An list of days has logging information.</returns>
        public override List<DateTime> GetLogDays(Type entityType, Int32 entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            // A disposed object yields an empty list.
            if (!PrepareSearch())
                return new List<DateTime>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // startTime and endTime are passed unchanged. The conversion to UTC happens
                    // inside.
                    return GetLogDays(conn, entityType, entityID, startTime, endTime, searchConditions);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            };

            return new List<DateTime>();
        }
        /// <summary>
        /// This method gets logging information for a specified date.
        /// </summary>
        /// <typeparam name="T">Type of TeldaliaBase derived entity class.</typeparam>
        /// <param name="entityID">Teldalia entity ID to get data from.</param>
        /// <param name="date">The date which specifies which day the method gets the logging information.</param>
        /// <returns>A list of logging entity list.</returns>
        public IList GetLogs<T>(Int32 entityID, DateTime date)
            where T : TeldaliaBase
        {
            return GetLogs(typeof(T), entityID, date);
        }
        /// <summary>
        /// This method gets logging information for a specified date (abstract override).
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="date">The date which specifies which day the method gets the logging information.</param>
        /// <returns>A list of logging entity list.</returns>
        public override IList GetLogs(Type entityType, Int32 entityID, DateTime date)
        {
            // The empty result is a List of EventLog, so callers see the same element type as in a
            // real result.
            if (!PrepareSearch())
                return new List<EventLog>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // The returned list holds EventLog items exposed through the non-generic
                    // IList.
                    return GetLogs(conn, entityType, entityID, date);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            }

            return new List<EventLog>();
        }
        /// <summary>
        /// This method gets logging information for a specified time range and search conditions.
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <param name="searchConditions">The search conditions.</param>
        /// <returns>A list of logging information.</returns>
        public override IList GetLogs(Type entityType, Int32 entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            // A disposed object yields an empty EventLog list.
            if (!PrepareSearch())
                return new List<EventLog>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // A null searchConditions list is caught and logged inside, and an empty list
                    // is returned.
                    return GetLogs(conn, entityType, entityID, startTime, endTime, searchConditions);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            }

            return new List<EventLog>();
        }
        /// <summary>
        /// This method gets logging event types for a specified entity and time range.
        /// </summary>
        /// <typeparam name="T">Type of TeldaliaBase derived entity class.</typeparam>
        /// <param name="entityID">Teldalia entity ID to get data from.</param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>A list of event logging type entity.</returns>
        public List<EventType> GetLogEventTypes<T>(Int32 entityID, DateTime startTime, DateTime endTime)
            where T : TeldaliaBase
        {
            return GetLogEventTypes(typeof(T), entityID, startTime, endTime);
        }
        /// <summary>
        /// This method gets logging event types for a specified entity and time range (abstract override).
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>A list of event logging type entity.</returns>
        public override List<EventType> GetLogEventTypes(Type entityType, Int32 entityID, DateTime startTime, DateTime endTime)
        {
            // A disposed object yields an empty list.
            if (!PrepareSearch())
                return new List<EventType>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // The event types come from the data store, not from new rows, so only known
                    // types appear.
                    return GetLogEventTypes(conn, entityType, entityID, startTime, endTime);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            }

            return new List<EventType>();
        }
        /// <summary>
        /// This method gets logging device/credential entities for a specified entity and time range.
        /// </summary>
        /// <typeparam name="T">Type of TeldaliaBase derived entity class.</typeparam>
        /// <param name="entityID">Teldalia entity ID to get data from.</param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>A list of device/credential entity.</returns>
        public List<Device> GetLogDevices<T>(Int32 entityID, DateTime startTime, DateTime endTime)
            where T : TeldaliaBase
        {
            return GetLogDevices(typeof(T), entityID, startTime, endTime);
        }
        /// <summary>
        /// This method gets logging device/credential entities for a specified entity and time range (abstract override).
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>A list of device/credential entity.</returns>
        public override List<Device> GetLogDevices(Type entityType, Int32 entityID, DateTime startTime, DateTime endTime)
        {
            // A disposed object yields an empty list.
            if (!PrepareSearch())
                return new List<Device>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // Only devices found in the data store are returned.
                    return GetLogDevices(conn, entityType, entityID, startTime, endTime);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            }

            return new List<Device>();
        }
        /// <summary>
        /// This method gets logging user entities for a specified entity and time range.
        /// </summary>
        /// <typeparam name="T">Type of TeldaliaBase derived entity class.</typeparam>
        /// <param name="entityID">Teldalia entity ID to get data from.</param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>A list of user entity.</returns>
        public List<User> GetLogUsers<T>(Int32 entityID, DateTime startTime, DateTime endTime)
            where T : TeldaliaBase
        {
            return GetLogUsers(typeof(T), entityID, startTime, endTime);
        }
        /// <summary>
        /// This method gets logging user entities for a specified entity and time range (abstract override).
        /// </summary>
        /// <param name="entityType">
        /// An entity type for logging.
        /// Valid values: UserMachine, ServerMachine, UserGroup, ServerGroup, User, Server, None.
        /// If logging is not specific to any entities, use
        /// EntityType.None to indicate this. In this case, the 'entityID'
        /// field of class EventLog will be 0.
        /// </param>
        /// <param name="entityID">
        /// The entity identifier.<para></para>
        /// For entity types of User, UserMachine, ServerMachine, UserGroup and ServerGroup, this
        /// value sets to be the database id of the device or credential record,
        /// while for entity types of Server and ServerGroup, this value
        /// sets to be the database id of the server record.<para></para>
        /// For entity type software release update entity type, this value sets to be the database id which specific to the entity.
        /// If the value is 0, logs of all entities are used.
        /// </param>
        /// <param name="startTime">The date time which specifies the start time the method gets the logging information.</param>
        /// <param name="endTime">The date time which specifies the end time the method gets the logging information.</param>
        /// <returns>A list of user entity.</returns>
        public override List<User> GetLogUsers(Type entityType, Int32 entityID, DateTime startTime, DateTime endTime)
        {
            // A disposed object yields an empty list.
            if (!PrepareSearch())
                return new List<User>();

            using (DbConnection conn = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    conn.Open();

                    // Only users found in the data store are returned.
                    return GetLogUsers(conn, entityType, entityID, startTime, endTime);
                }
                catch (Exception ex) { LogWriter.WriteLogEntry("Error raised when connect to db.", ex); }
                finally { conn.Close(); }
            }

            return new List<User>();
        }
        #endregion
    }
}
