using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Data;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Enums = Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Logs
{
    /// <summary>
    /// Failure log data
    /// </summary>
    public class FailureLogData : BaseLogData
    {
        /// <summary>
        /// Initialize an instance of <see cref="FailureLogData"/> class
        /// </summary>
        /// <param name="store">Data store instance</param>
        /// <param name="dbProviderType"><see cref="string"/> value, which containts db provider invariant name</param>
        /// <param name="connectionString"><see cref="string"/> value, which containts database connection string</param>
        public FailureLogData(IDataStore store, string dbProviderType, string connectionString)
            : base(store, dbProviderType, connectionString)
        { }

        /// <summary>
        /// Get last log time
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <returns></returns>
        protected DateTime GetLastLogTime(DbConnection connection, Type entityType, int entityID)
        {
            // Any failure, including a failed query, is logged and ends in DateTime.MinValue, so
            // callers cannot tell "no records" from "query failed".
            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // Together with the descending order below, TOP 1 yields only the newest
                        // DateTimeAdded value.
                        builder.TopRecords = 1;

                        builder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));

                        // The item filter applies only when both a type and a positive ID are
                        // given. Otherwise the newest record across all items is returned. The
                        // column is the primary key field of the given type's schema, read from
                        // the Failure table.
                        if (entityType!=null && entityID>0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), Enums.Sorting.Descending);

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        try
                        {
                            // An empty result gives DateTime.MinValue, the same value as the error
                            // path, so callers should treat MinValue as "nothing known".
                            if (!reader.HasRows) return DateTime.MinValue;
                            if (!reader.Read()) return DateTime.MinValue;

                            // The stored value is converted with ToLocalTime, so it is read as
                            // universal time and returned in the machine's local zone.
                            return reader.GetDateTime(0).ToLocalTime();
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get last log time from db.", ex);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Get days with logs for selected day
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="date"><see cref="DateTime"/> value, which specifies selected day</param>
        /// <returns></returns>
        protected List<int> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime date)
        {
            // Returned day numbers are local days of the month. They are distinct and ascending,
            // and the list is empty on no data, cancel or error.
            List<int> days = new List<int>();

            // The month bounds are local midnights converted to UTC, because stored times are
            // compared in universal time. At UTC+2, for example, local midnight on the 1st becomes
            // 22:00 UTC on the previous day.
            DateTime firstDateForMonth = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
            
            // This is the first instant of the next month, not the last day of this one. It is
            // paired with the LessThan bound below, so the range is half open and nothing at 00:00
            // of the next month is counted.
            DateTime lastDateForMonth = date.AddMonths(1);
            lastDateForMonth = new DateTime(lastDateForMonth.Year, lastDateForMonth.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // Each stored UTC time is shifted by the local offset in minutes before
                        // its day is taken, so a record at 23:30 UTC counts on the next day at
                        // UTC+1. The offset is taken once for the given date and used for the
                        // whole month.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDay, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        // Lower bound inclusive, upper bound exclusive. See the month bounds
                        // above.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.GreaterOrEquals, firstDateForMonth);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.LessThan, lastDateForMonth);

                        // This orders by the alias, so the day list comes back ascending. Renaming
                        // the alias here requires changing the select alias too.
                        builder.AddOrderBy(new ColumnClause("LogDay"));

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        try
                        {
                            if (!reader.HasRows) return days;

                            // Setting isCanceled stops reading early, and the days read so far are
                            // still returned.
                            while (!isCanceled && reader.Read())
                            {
                                int day = reader.GetInt32(0);
                                days.Add(day);
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", ex);
            }

            return days;
        }

        /// <summary>
        /// Make where statements
        /// </summary>
        /// <param name="builder"><see cref="ISelectQueryBuilder"/> instance</param>
        /// <param name="conditions"><see cref="List{T}"/> value, which containts search conditions</param>
        protected void MakeWhereStatements(ISelectQueryBuilder builder, List<SearchCondition> conditions)
        {
            // An empty list adds no clause, so only the item and time filters apply. A null list
            // is not checked and would throw.
            if (conditions.Count <= 0) return;

            // The first condition always joins with And, so search terms narrow the item and time
            // filters instead of widening them. Later conditions use their own OR/AND setting.
            Teldalia.Common.Data.LogicOperator logicOperatorToCheck = Teldalia.Common.Data.LogicOperator.And;
            int currentIndex = 0;
            for (int i = 0; i < conditions.Count; i++)
            {
                // currentIndex is reset for every condition and counts its clauses, so only the
                // first clause is joined with the condition's operator and the rest with None (And).
                currentIndex = 0;

                if (i == 0)
                    logicOperatorToCheck = Teldalia.Common.Data.LogicOperator.And;
                else
                    logicOperatorToCheck = conditions[i].Operator == LogicOperator.OR ? Teldalia.Common.Data.LogicOperator.Or : Teldalia.Common.Data.LogicOperator.And;

                // Each non-empty field of a condition adds its own clause. A condition with server
                // and user set therefore adds two clauses, the second joined with None (And).
                if (conditions[i].Server != null)
                {
                    builder.AddWhere(currentIndex++ > 0 ? Teldalia.Common.Data.LogicOperator.None : logicOperatorToCheck, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_ServerID)), DbComparison.Equals, conditions[i].ServerID, 2);
                }

                if (conditions[i].Device != null)
                {
                    builder.AddWhere(currentIndex++ > 0 ? Teldalia.Common.Data.LogicOperator.None : logicOperatorToCheck, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DeviceID)), DbComparison.Equals, conditions[i].DeviceID, 2);
                }

                if (conditions[i].User != null)
                {
                    // This filters on the check's user column, so it relies on the FailureCheck
                    // join that both search queries add.
                    builder.AddWhere(currentIndex++ > 0 ? Teldalia.Common.Data.LogicOperator.None : logicOperatorToCheck, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_UserID)), DbComparison.Equals, conditions[i].UserID, 2);
                }

                if (!string.IsNullOrEmpty(conditions[i].Keyword))
                {
                    // The keyword is wrapped in % on both sides, so it matches anywhere in the
                    // notes text. Any % or _ typed by the user also acts as a wildcard.
                    builder.AddWhere(currentIndex++ > 0 ? Teldalia.Common.Data.LogicOperator.None : logicOperatorToCheck, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_Notes)), DbComparison.Like, string.Format("%{0}%", conditions[i].Keyword), 2);
                }
            }            
        }

        /// <summary>
        /// Get days with logs which matched to search conditions
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start time</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end time</param>
        /// <param name="conditions"><see cref="List{T}"/> value, which containts search conditions</param>
        /// <returns></returns>
        protected List<DateTime> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            // Returns local dates at midnight, distinct and in ascending order, for the days that
            // have at least one record matching the search.
            List<DateTime> days = new List<DateTime>();

            // The caller's start and end are treated as local times and converted to UTC to match
            // the stored values.
            DateTime firstDateForMonth = startTime.ToUniversalTime();
            DateTime lastDateForMonth = endTime.ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // This is the same local shift as in the month query, taken at startTime.
                        // GetDateString output is parsed below as year, month and day digits, so
                        // both must keep that layout.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDateString, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), TimeZone.CurrentTimeZone.GetUtcOffset(startTime).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));
                        // A left join keeps failures without checks, so a day still appears when
                        // only time or device filters apply. User and note filters need the joined
                        // check columns.
                        builder.AddJoin(new JoinClause(Enums.JoinType.LeftJoin, new TableClause(TeldaliaSchema.GetTableName(EntityType.FailureCheck)), new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_FailureID)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID))));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.GreaterOrEquals, firstDateForMonth);
                        // Both ends are inclusive here, unlike the half-open month query.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.LessOrEquals, lastDateForMonth);

                        // Search clauses are added after the fixed filters, so the first one can
                        // join them with And.
                        MakeWhereStatements(builder, conditions);

                        builder.AddOrderBy(new ColumnClause("LogDay"));

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        try
                        {
                            if (!reader.HasRows) return days;

                            while (!isCanceled && reader.Read())
                            {
                                string day = reader.GetString(0);
                                // The string is read as four digits of year, two of month, and the
                                // rest as day. A value in any other layout throws, is logged by
                                // the catch below, and the list returned holds only the days
                                // parsed so far.
                                days.Add(new DateTime(Convert.ToInt32(day.Substring(0, 4)), Convert.ToInt32(day.Substring(4, 2)), Convert.ToInt32(day.Substring(6)), 0, 0, 0, DateTimeKind.Local));
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", ex);
            }

            return days;
        }

        /// <summary>
        /// Get logs for selected day
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="date"><see cref="DateTime"/> value, which specifies selected date</param>
        /// <returns></returns>
        protected List<Failure> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime date)
        {
            // The day query covers one local calendar day. Each Failure appears once and holds all
            // of its checks.
            List<Failure> logs = new List<Failure>();

            DateTime firstDateForDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
            // The day ends at the next local midnight with an exclusive bound, so a record in the
            // last fractional second before midnight stays inside.
            DateTime lastDateForDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local).AddDays(1).ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // Failure and FailureCheck columns are read in one joined row.
                        // LoadFromDataReader on each entity reads these columns by name from the
                        // same reader.
                        builder.AddColumns(
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DeviceID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_ServerID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeCompleted)),
                            new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), "IsDeleted"),

                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_FailureCheckID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_UserID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_AlarmStatusID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_Notes)));

                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));
                        // A left join gives a failure with no checks one row whose check columns
                        // are NULL, and a failure with several checks one row per check.
                        builder.AddJoin(new JoinClause(Enums.JoinType.LeftJoin, new TableClause(TeldaliaSchema.GetTableName(EntityType.FailureCheck)), new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_FailureID)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID))));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.GreaterOrEquals, firstDateForDay);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.LessThan, lastDateForDay);
                        
                        // Grouping below relies on rows of one failure arriving together.
                        // Ordering by DateTimeAdded and then by failure ID keeps them adjacent.
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)));
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID)));

                        command.CommandText = builder.BuildQuery();
                    }

                    Failure currentFailure = null;
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        try
                        {
                            if (!reader.HasRows) return logs;

                            while (!isCanceled && reader.Read())
                            {
                                // A new Failure starts only when the failure ID changes from the
                                // previous row. Later rows with the same ID only add checks to the
                                // current one.
                                Failure failure = currentFailure;
                                if (currentFailure == null || currentFailure.ID != (int)reader[Utilities.GetPropertyNameFromEntityField(EntityField.Failure_FailureID)])
                                {
                                    failure = new Failure();
                                    failure.LoadFromDataReader(reader);
                                    failure.DataStore = dataStore;

                                    currentFailure = failure;
                                    logs.Add(failure);
                                }                                

                                // A NULL check ID marks the left-join row of a failure without
                                // checks, so no empty FailureCheck is added.
                                if (reader[Utilities.GetPropertyNameFromEntityField(EntityField.FailureCheck_FailureCheckID)] != DBNull.Value)
                                {
                                    FailureCheck creatorInfo = new FailureCheck();
                                    creatorInfo.LoadFromDataReader(reader);
                                    creatorInfo.DataStore = dataStore;
                                    currentFailure.FailureChecks.Add(creatorInfo);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", ex);
            }

            return logs;
        }

        /// <summary>
        /// Get logs which matched to search conditions
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start time</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end time</param>
        /// <param name="conditions"><see cref="List{T}"/> value, which containts search conditions</param>
        /// <returns></returns>
        protected List<Failure> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            // This is the same grouping as the day query, over an arbitrary local period with
            // search conditions applied.
            List<Failure> logs = new List<Failure>();

            // Local start and end are converted to UTC for comparison with stored times. Both
            // bounds are inclusive.
            DateTime firstDateForDay = startTime.ToUniversalTime();
            DateTime lastDateForDay = endTime.ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.AddColumns(
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DeviceID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_ServerID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeCompleted)),
                            new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), "IsDeleted"),

                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_FailureCheckID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_UserID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_AlarmStatusID)),
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_Notes)));
                        
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));
                        // This query needs the join for the user and note clauses that
                        // MakeWhereStatements may add.
                        builder.AddJoin(new JoinClause(Enums.JoinType.LeftJoin, new TableClause(TeldaliaSchema.GetTableName(EntityType.FailureCheck)), new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_FailureID)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID))));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.GreaterOrEquals, firstDateForDay);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.LessOrEquals, lastDateForDay);
                       
                        // A user or note search removes non-matching check rows. The Failure is
                        // still returned, but it holds only the checks that matched.
                        MakeWhereStatements(builder, conditions);

                        // Ordering by added time and then by failure ID keeps the rows of each
                        // failure adjacent, which the ID-change grouping below needs.
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)));
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID)));

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        Failure currentAlarm = null;

                        try
                        {
                            if (!reader.HasRows) return logs;

                            while (!isCanceled && reader.Read())
                            {
                                Failure alarm = currentAlarm;
                                // The row ID is cast to int directly, so the column must come back
                                // as a 32-bit integer.
                                if (currentAlarm == null || currentAlarm.ID != (int)reader[Utilities.GetPropertyNameFromEntityField(EntityField.Failure_FailureID)])
                                {
                                    alarm = new Failure();
                                    alarm.LoadFromDataReader(reader);
                                    alarm.DataStore = dataStore;

                                    currentAlarm = alarm;
                                    logs.Add(alarm);
                                }

                                // Rows with a NULL check ID come from failures with no checks and
                                // add nothing to FailureChecks.
                                if (reader[Utilities.GetPropertyNameFromEntityField(EntityField.FailureCheck_FailureCheckID)] != DBNull.Value)
                                {
                                    FailureCheck creatorInfo = new FailureCheck();
                                    creatorInfo.LoadFromDataReader(reader);
                                    creatorInfo.DataStore = dataStore;
                                    currentAlarm.FailureChecks.Add(creatorInfo);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", ex);
            }

            return logs;
        }

        /// <summary>
        /// Get event types, which can contain logs
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime">Start time of period</param>
        /// <param name="endTime">End time of period</param>
        /// <returns></returns>
        protected List<EventType> GetLogEventTypes(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            return new List<EventType>();
        }

        /// <summary>
        /// Get devices, which can be in logs
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime">Start time of period</param>
        /// <param name="endTime">End time of period</param>
        /// <returns></returns>
        protected List<Device> GetLogDevices(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // Returns each distinct device found in the period's records that still resolves in
            // the data store.
            List<Device> items = new List<Device>();

            DateTime firstDateForDay = startTime.ToUniversalTime();
            DateTime lastDateForDay = endTime.ToUniversalTime();
                        
            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // DISTINCT on the device ID keeps one lookup per device.
                        builder.Distinct=true;
                        // The device filter reads only the Failure table, so no join is needed
                        // here.
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DeviceID)), "Device"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.GreaterOrEquals, firstDateForDay);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.LessOrEquals, lastDateForDay);                        

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        try
                        {
                            if (!reader.HasRows) return items;

                            while (!isCanceled && reader.Read())
                            {
                                // NULL IDs and IDs of zero or below are skipped. IDs the data
                                // store cannot find are dropped silently.
                                if (reader.GetValue(0) != DBNull.Value)
                                {
                                    int deviceID = reader.GetInt32(0);
                                    if (deviceID > 0)
                                    {
                                        Device device = dataStore.FindEntityByID<Device>(deviceID);
                                        if (device != null)
                                            items.Add(device);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", ex);
            }

            return items;
        }

        /// <summary>
        /// Get users, which can be in logs
        /// </summary>
        /// <param name="connection"><see cref="DbConnection"/> instance</param>
        /// <param name="entityType">Type of selected entity</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime">Start time of period</param>
        /// <param name="endTime">End time of period</param>
        /// <returns></returns>
        protected List<User> GetLogUsers(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // Returns each distinct user who made a check in the period and still resolves in the
            // data store.
            List<User> items = new List<User>();

            DateTime firstDateForDay = startTime.ToUniversalTime();
            DateTime lastDateForDay = endTime.ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_UserID)), "Users"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.Failure)));
                        // The left join yields a NULL user for failures without checks. The reader
                        // loop skips those rows.
                        builder.AddJoin(new JoinClause(Enums.JoinType.LeftJoin, new TableClause(TeldaliaSchema.GetTableName(EntityType.FailureCheck)), new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.FailureCheck_FailureID)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_FailureID))));

                        if (entityType != null && entityID > 0)
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.Failure), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.GreaterOrEquals, firstDateForDay);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Failure_DateTimeAdded)), DbComparison.LessOrEquals, lastDateForDay);                        

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        try
                        {
                            if (!reader.HasRows) return items;

                            while (!isCanceled && reader.Read())
                            {
                                // NULL and non-positive user IDs are skipped, as are users the
                                // data store cannot find.
                                if (reader.GetValue(0) != DBNull.Value)
                                {
                                    int userID = reader.GetInt32(0);
                                    if (userID > 0)
                                    {
                                        User user = dataStore.FindEntityByID<User>(userID);
                                        if (user != null)
                                            items.Add(user);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", ex);
            }

            return items;
        }

        /// <summary>
        /// Get last log time
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <returns></returns>
        public DateTime GetLastLogTime<T>(int entityID) where T : TeldaliaBase
        {
            return GetLastLogTime(typeof(T), entityID);
        }

        /// <summary>
        /// Get last log time
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <returns></returns>
        public override DateTime GetLastLogTime(Type entityType, int entityID)
        {
            // When PrepareSearch fails, nothing is queried and MinValue is returned, the same as
            // for no data.
            if (!PrepareSearch()) return DateTime.MinValue;

            // Each public call opens its own connection and closes it in finally, even when the
            // inner query returns early.
            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLastLogTime(connection, entityType, entityID);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Get days with logs for selected day
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="date"><see cref="DateTime"/> value, which specifies selected day</param>
        /// <returns></returns>
        public List<int> GetLogDays<T>(int entityID, DateTime date) where T : TeldaliaBase
        {
            return GetLogDays(typeof(T), entityID, date);
        }

        /// <summary>
        /// Get days with logs for selected day
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="date"><see cref="DateTime"/> value, which specifies selected day</param>
        /// <returns></returns>
        public override List<int> GetLogDays(Type entityType, int entityID, DateTime date)
        {
            // Failed preparation or connection errors give an empty list, the same as a month with
            // no records.
            if (!PrepareSearch()) return new List<int>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogDays(connection, entityType, entityID, date);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<int>();
        }

        /// <summary>
        /// Get days with logs which matched to search parameters 
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of period</param>
        /// <param name="searchConditions"><see cref="List{T}"/> value, which containst search conditions</param>
        /// <returns></returns>
        public List<DateTime> GetLogDays<T>(int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions) where T : TeldaliaBase
        {
            return GetLogDays(typeof(T), entityID, startTime, endTime, searchConditions);
        }

        /// <summary>
        /// Get days with logs which matched to search parameters 
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of period</param>
        /// <param name="searchConditions"><see cref="List{T}"/> value, which containst search conditions</param>
        /// <returns></returns>
        public override List<DateTime> GetLogDays(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            // An empty result here can mean no match, failed preparation, or an error that was
            // only logged.
            if (!PrepareSearch()) return new List<DateTime>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogDays(connection, entityType, entityID, startTime, endTime, searchConditions);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<DateTime>();
        }

        /// <summary>
        /// Get logs for selected day
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="date"><see cref="DateTime"/> value, which specifies selected day</param>
        /// <returns></returns>
        public IList GetLogs<T>(int entityID, DateTime date) where T : TeldaliaBase
        {
            return GetLogs(typeof(T), entityID, date);
        }

        /// <summary>
        /// Get logs for selected day
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="date"><see cref="DateTime"/> value, which specifies selected day</param>
        /// <returns></returns>
        public override IList GetLogs(Type entityType, int entityID, DateTime date)
        {
            // The list is typed List of Failure even though the signature is IList, so callers may
            // cast its items to Failure.
            if (!PrepareSearch()) return new List<Failure>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogs(connection, entityType, entityID, date);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<Failure>();
        }

        /// <summary>
        /// Get logs which matched to search parameters
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of period</param>
        /// <param name="searchConditions"><see cref="List{T}"/> value, which containst search conditions</param>
        /// <returns></returns>
        public override IList GetLogs(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            // Returns grouped Failure objects for the period after search conditions are applied,
            // or an empty list on any failure.
            if (!PrepareSearch()) return new List<Failure>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogs(connection, entityType, entityID, startTime, endTime, searchConditions);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<Failure>();
        }

        /// <summary>
        /// Get event types, which can be in logs
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of selected period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of selected period</param>
        /// <returns></returns>
        public List<EventType> GetLogEventTypes<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
        {
            return GetLogEventTypes(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        /// Get event types, which can be in logs
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of selected period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of selected period</param>
        /// <returns></returns>
        public override List<EventType> GetLogEventTypes(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            if (!PrepareSearch()) return new List<EventType>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogEventTypes(connection, entityType, entityID, startTime, endTime);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<EventType>();
        }

        /// <summary>
        /// Get devices, which can be in logs
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of selected period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of selected period</param>
        /// <returns></returns>
        public List<Device> GetLogDevices<T>(int entityID, DateTime startTime,DateTime endTime) where T : TeldaliaBase
        {
            return GetLogDevices(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        /// Get devices, which can be in logs
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of selected period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of selected period</param>
        /// <returns></returns>
        public override List<Device> GetLogDevices(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // Errors are logged only, and an empty device list is returned.
            if (!PrepareSearch()) return new List<Device>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogDevices(connection, entityType, entityID, startTime, endTime);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<Device>();
        }

        /// <summary>
        /// Get users, which can be in logs
        /// </summary>
        /// <typeparam name="T">Type of entity for logs</typeparam>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of selected period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of selected period</param>
        /// <returns></returns>
        public List<User> GetLogUsers<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
        {
            return GetLogUsers(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        /// Get users, which can be in logs
        /// </summary>
        /// <param name="entityType">Type of entity for logs</param>
        /// <param name="entityID">ID of selected entity</param>
        /// <param name="startTime"><see cref="DateTime"/> value, which specifies start of selected period</param>
        /// <param name="endTime"><see cref="DateTime"/> value, which specifies end of selected period</param>
        /// <returns></returns>
        public override List<User> GetLogUsers(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            // Errors are logged only, and an empty user list is returned.
            if (!PrepareSearch()) return new List<User>();

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogUsers(connection, entityType, entityID, startTime, endTime);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    connection.Close();
                }
            }

            return new List<User>();
        }        
    }    
}
