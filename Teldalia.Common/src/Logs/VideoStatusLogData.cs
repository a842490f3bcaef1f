/*
 * Reads recording-status log rows from the database and returns them as a last check time, the
 * days that have logs, full status records joined with signal status, or the devices seen. Each
 * public method calls PrepareSearch, opens a connection from sqlAdapter, hands it to a protected
 * worker of the same name, then closes it. The workers build SQL with ISelectQueryBuilder, read it
 * through a DbDataReader, and stop early once the shared isCanceled flag is set. All queries keep
 * only rows whose statistics-period column is zero, and they can be narrowed to one entity by its
 * ID. Callers pass and receive local times, while check times are compared in UTC. Errors are
 * logged, not thrown, and give an empty list, a partly filled list, or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Logs
{
    /// <summary>
    /// A log data source over the RecordingStatus table, plugged into the BaseLogData search
    /// overrides; its event-type and user searches return nothing.
    /// </summary>
    public class VideoStatusLogData : BaseLogData
    {
        /// <summary>
        /// Passes the data store, provider type and connection string to the base class; all of
        /// this class's query and connection state comes from there.
        /// </summary>
        public VideoStatusLogData(IDataStore store, string dbProviderType, string connectionString)
            : base(store, dbProviderType, connectionString)
        {
        }

        /// <summary>
        /// Gets the newest check time of a non-aggregated status row, for one entity or for all, on
        /// a connection the caller has already opened; gives DateTime.MinValue if there are no rows
        /// or the query fails.
        /// </summary>
        protected DateTime GetLastLogTime(DbConnection connection, Type entityType, int entityID)
        {
            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // One row is enough because the ORDER BY below sorts newest first, so the
                        // top row holds the latest check time.
                        builder.TopRecords = 1;

                        builder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus)));

                        // A statistics period of zero picks the single check rows; every query in
                        // this class applies the same filter so that all results come from the
                        // same set of rows.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_StatisticsPeriod)), DbComparison.Equals, 0);
                        // The entity filter is applied only when a type is given and the ID is
                        // positive; a null type or an ID of zero or less searches across all
                        // entities.
                        if ((entityType != null) && (entityID > 0))
                        {
                            // The filter column is the entity schema's primary key field,
                            // qualified by the RecordingStatus table, so the entity's key column
                            // must also exist in that table.
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                        }
                        builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), Sorting.Descending);

                        command.CommandText = builder.BuildQuery();
                    }

                    // The command text was set inside the builder's using block; the builder is
                    // disposed before the query runs, so only the built string is used.
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        // An empty result and a failed first Read both give DateTime.MinValue,
                        // which callers can check for as the "never logged" value.
                        if (!reader.HasRows)
                        {
                            return DateTime.MinValue;
                        }
                        if (!reader.Read())
                        {
                            return DateTime.MinValue;
                        }

                        // The stored time is taken to be UTC and converted for the caller; if the
                        // reader returns an Unspecified kind, ToLocalTime treats it as UTC.
                        return reader.GetDateTime(0).ToLocalTime();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so the caller sees the same MinValue
                // as for an empty table.
                LogWriter.WriteLogEntry("Error raised when get last log time from db.", ex);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Lists the distinct day numbers, in local time, within the calendar month of date that
        /// have at least one check row, sorted ascending; on failure it returns whatever days were
        /// read before the error.
        /// </summary>
        protected List<int> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime date)
        {
            var results = new List<int>();

            // The window starts at local midnight on day 1 of date's month; for example, day 17 of
            // a month gives day 1 of that month at 00:00.
            DateTime fromTime = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local);
            // Adding one month and then snapping to day 1 gives the start of the next month as an
            // exclusive end, whatever day date falls on. This runs outside the try block, so an
            // overflow near DateTime.MaxValue reaches the caller's catch instead.
            DateTime tillTime = date.AddMonths(1);
            tillTime = new DateTime(tillTime.Year, tillTime.Month, 1, 0, 0, 0, DateTimeKind.Local);

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // The stored UTC time is shifted by the local offset, in minutes, before
                        // the day number is taken. For example, with an offset of +120, a row at
                        // 22:30 UTC on day 4 becomes 00:30 and counts as day 5. The one offset in
                        // effect at date is used for every row in the month.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDay, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus)));

                        // The same non-aggregated filter as in the other queries, so these days
                        // match the rows that GetLogs returns.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_StatisticsPeriod)), DbComparison.Equals, 0);
                        if ((entityType != null) && (entityID > 0))
                        {
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                        }
                        // The bounds are sent as UTC so they compare directly with the stored
                        // check times; the lower bound is inclusive and the upper is exclusive.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.GreaterOrEquals, fromTime.ToUniversalTime());
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.LessThan, tillTime.ToUniversalTime());
                        // Ordering uses the alias, so the day numbers come back ascending and
                        // Distinct leaves at most one entry per day.
                        builder.AddOrderBy(new ColumnClause("LogDay"));

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            // Setting isCanceled while rows are read stops the loop and returns
                            // the days collected so far.
                            while ((!isCanceled) && (reader.Read()))
                            {
                                // The first column is the aliased day number, read as an int.
                                int value = reader.GetInt32(0);

                                results.Add(value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The list built before the exception is still returned below, so a failure part
                // way through gives a partial result.
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", ex);
            }

            return results;
        }

        /// <summary>
        /// Adds no conditions, so the search-condition list passed to the range queries never
        /// narrows their results.
        /// </summary>
        protected void MakeWhereStatements(ISelectQueryBuilder builder, List<SearchCondition> conditions)
        {
            //videostatus has no searching condition
        }

        /// <summary>
        /// Lists the distinct local calendar days, between startTime and endTime inclusive, that
        /// have check rows; each day is returned as local midnight and the list is sorted
        /// ascending.
        /// </summary>
        protected List<DateTime> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            var results = new List<DateTime>();

            // Both bounds are changed to UTC; an Unspecified input is treated as local by
            // ToUniversalTime.
            DateTime fromTime = startTime.ToUniversalTime();
            DateTime tillTime = endTime.ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // The shifted check time becomes a date string per row. The UTC offset at
                        // startTime is used for the whole range, so rows across a daylight-saving
                        // change are shifted by that same amount.
                        builder.AddColumns(new AsClause(new UserFunctionClause(SqlUserFunctionNames.GetDateString, new UserFunctionClause(SqlUserFunctionNames.AddMinute, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), TimeZone.CurrentTimeZone.GetUtcOffset(startTime).TotalMinutes)), "LogDay"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus)));

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_StatisticsPeriod)), DbComparison.Equals, 0);
                        if ((entityType != null) && (entityID > 0))
                        {
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                        }
                        // Unlike the single-month query, both ends here are inclusive, so a row
                        // checked exactly at endTime is kept.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.GreaterOrEquals, fromTime);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.LessOrEquals, tillTime);
                        // Called with the condition list, but it adds nothing, so the conditions
                        // have no effect on this query.
                        MakeWhereStatements(builder, conditions);

                        builder.AddOrderBy(new ColumnClause("LogDay"));

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while ((!isCanceled) && (reader.Read()))
                            {
                                // The date string is read back with characters 0–3 as the year,
                                // 4–5 as the month, and everything from 6 on as the day.
                                String tempDate = reader.GetString(0);
                                // A string that does not fit this layout throws here; the catch
                                // logs it and the days parsed so far are returned.
                                results.Add(new DateTime(Convert.ToInt32(tempDate.Substring(0, 4)), Convert.ToInt32(tempDate.Substring(4, 2)), Convert.ToInt32(tempDate.Substring(6)), 0, 0, 0, DateTimeKind.Local));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", ex);
            }

            // The result may be partial if cancellation or an error stopped the loop.
            return results;
        }

        /// <summary>
        /// Returns full status records for one local calendar day, each paired with the signal
        /// status of the same device at the same check time, ordered by check time.
        /// </summary>
        protected List<VideoStatus> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime date)
        {
            var results = new List<VideoStatus>();

            // The start is local midnight of date's day; any time of day in date gives the same
            // window.
            DateTime fromTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
            // The day ends at the next local midnight and the filter uses LessThan, so a check
            // time with a fractional second after 23:59:59 stays in this day's results.
            DateTime tillTime = fromTime.AddDays(1);

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        // This inner query has no column list, so it selects the filtered
                        // RecordingStatus rows whole and serves only as a derived table below.
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus)));

                        // The filters go inside the derived table, so they are applied before the
                        // join with signal status.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_StatisticsPeriod)), DbComparison.Equals, 0);
                        if ((entityType != null) && (entityID > 0))
                        {
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                        }
                        // The day bounds are sent in UTC; the lower bound is inclusive and the
                        // upper is exclusive.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.GreaterOrEquals, fromTime.ToUniversalTime());
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.LessThan, tillTime.ToUniversalTime());

                        // The outer query wraps the filtered rows under the alias "A" and joins
                        // them with the signal-status table.
                        using (ISelectQueryBuilder ibuilder = sqlAdapter.CreateSelectQueryBuilder())
                        {
                            // The columns are listed one by one because both tables have an
                            // IsFailed column; the aliases IsRecordingFailed and IsSignalFailed
                            // keep them apart, presumably under the names LoadFromDataReader
                            // reads.
                            ibuilder.AddColumns(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordingStatusID)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_HealthCheckID)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DeviceID)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_IsContinuous)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_IsEvent)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordedStartTime)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordedEndTime)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_StreamingFps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_StreamingBps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_WritingFps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_WritingBps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordedSize)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_CodecType)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_VideoWidth)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_VideoHeight)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DateTimeChecked)),
                                new AsClause(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_IsFailed)), "IsRecordingFailed"),
                                new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_SignalStatusID)),
                                new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_IsFailed)), "IsSignalFailed"));
                            // The inner query's SQL text is inlined as a subquery named "A";
                            // BuildQuery is called here, while the inner builder is still open.
                            ibuilder.AddFromTables(new TableClause(builder.BuildQuery(), "A"));

                            // The inner join needs the same device ID and an exactly equal check
                            // time, so a recording row with no signal row at that same time does
                            // not appear in the results.
                            ibuilder.AddJoin(new JoinClause(JoinType.InnerJoin, new TableClause(TeldaliaSchema.GetTableName(EntityType.SignalStatus)), new WhereClause(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DeviceID)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_DeviceID))), new WhereClause(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_DateTimeChecked)))));
                            // Sorting on A's check time gives the rows in order for the day.
                            ibuilder.AddOrderBy(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DateTimeChecked)));

                            command.CommandText = ibuilder.BuildQuery();
                        }
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while ((!isCanceled) && (reader.Read()))
                            {
                                // A new VideoStatus per row fills itself from the current reader
                                // position, then gets the shared data store so it can look up
                                // related entities.
                                VideoStatus value = new VideoStatus();
                                value.LoadFromDataReader(reader);
                                value.DataStore = dataStore;

                                results.Add(value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The records loaded before the error are still returned below.
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", ex);
            }

            return results;
        }

        /// <summary>
        /// Same joined query as the single-day version, but over a caller-given UTC range with both
        /// ends inclusive, and it passes the condition list to the outer builder.
        /// </summary>
        protected List<VideoStatus> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
        {
            var results = new List<VideoStatus>();

            // The caller's times are converted to UTC once and used directly as the bounds below.
            DateTime fromTime = startTime.ToUniversalTime();
            DateTime tillTime = endTime.ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus)));

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_StatisticsPeriod)), DbComparison.Equals, 0);
                        if ((entityType != null) && (entityID > 0))
                        {
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                        }
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.GreaterOrEquals, fromTime);
                        // An inclusive upper bound keeps a row checked exactly at endTime.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.LessOrEquals, tillTime);
                        using (ISelectQueryBuilder ibuilder = sqlAdapter.CreateSelectQueryBuilder())
                        {
                            ibuilder.AddColumns(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordingStatusID)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_HealthCheckID)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DeviceID)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_IsContinuous)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_IsEvent)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordedStartTime)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordedEndTime)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_StreamingFps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_StreamingBps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_WritingFps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_WritingBps)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_RecordedSize)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_CodecType)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_VideoWidth)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_VideoHeight)),
                                new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DateTimeChecked)),
                                new AsClause(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_IsFailed)), "IsRecordingFailed"),
                                new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_SignalStatusID)),
                                new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_IsFailed)), "IsSignalFailed"));
                            // The filtered inner rows become derived table "A", as in the
                            // single-day query.
                            ibuilder.AddFromTables(new TableClause(builder.BuildQuery(), "A"));
                            // Rows need a signal-status row with the same device and exactly the
                            // same check time, or they are dropped.
                            ibuilder.AddJoin(new JoinClause(JoinType.InnerJoin, new TableClause(TeldaliaSchema.GetTableName(EntityType.SignalStatus)), new WhereClause(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DeviceID)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_DeviceID))), new WhereClause(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.Equals, new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.SignalStatus_DateTimeChecked)))));
                            // This is applied to the outer query, but it adds nothing, so the
                            // conditions change nothing.
                            MakeWhereStatements(ibuilder, conditions);
                            // The ORDER BY sits on the outer joined query, so the joined rows come
                            // back ordered by check time.
                            ibuilder.AddOrderBy(new ColumnClause("A", TeldaliaSchema.GetColumnName(EntityField.RecordingStatus_DateTimeChecked)));

                            command.CommandText = ibuilder.BuildQuery();
                        }
                    }

                    // Reading stops when isCanceled is set, and the list holds the records loaded
                    // up to that point.
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while ((!isCanceled) && (reader.Read()))
                            {
                                VideoStatus value = new VideoStatus();
                                value.LoadFromDataReader(reader);
                                value.DataStore = dataStore;

                                results.Add(value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", ex);
            }

            return results;
        }

        /// <summary>
        /// Always returns an empty list without querying, because event types are not taken from
        /// recording-status rows.
        /// </summary>
        protected List<Teldalia.Common.Entities.EventType> GetLogEventTypes(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            return new List<Teldalia.Common.Entities.EventType>();
        }

        /// <summary>
        /// Finds the distinct devices that have check rows in the inclusive UTC range and resolves
        /// each ID through the data store; IDs with no matching device are skipped.
        /// </summary>
        protected List<Device> GetLogDevices(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            var results = new List<Device>();

            DateTime fromTime = startTime.ToUniversalTime();
            DateTime tillTime = endTime.ToUniversalTime();

            try
            {
                using (DbCommand command = CreateDbCommand(connection))
                {
                    using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                    {
                        builder.Distinct = true;
                        // Distinct on the device ID column means each device is looked up at most
                        // once; there is no ORDER BY, so the list follows the database's row
                        // order.
                        builder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DeviceID)), "Device"));
                        builder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus)));

                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_StatisticsPeriod)), DbComparison.Equals, 0);
                        if ((entityType != null) && (entityID > 0))
                        {
                            builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.RecordingStatus), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
                        }
                        // Both bounds are inclusive, the same as the range versions of GetLogDays
                        // and GetLogs.
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.GreaterOrEquals, fromTime);
                        builder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.RecordingStatus_DateTimeChecked)), DbComparison.LessOrEquals, tillTime);

                        command.CommandText = builder.BuildQuery();
                    }

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while ((!isCanceled) && (reader.Read()))
                            {
                                // A null device ID is skipped before GetInt32, which would throw
                                // on a null.
                                if (reader.GetValue(0) != DBNull.Value)
                                {
                                    int entityId = reader.GetInt32(0);
                                    // IDs of zero or less are treated as "no device" and not
                                    // looked up.
                                    if (entityId > 0)
                                    {
                                        // The device comes from the data store, not from the
                                        // query, so a device missing there is left out even though
                                        // it has log rows.
                                        Device device = dataStore.FindEntityByID<Device>(entityId);
                                        if (device != null)
                                        {
                                            results.Add(device);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Devices resolved before the error are still returned.
                LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", ex);
            }

            return results;
        }

        /// <summary>
        /// Always returns an empty list without querying, because users are not taken from
        /// recording-status rows.
        /// </summary>
        protected List<User> GetLogUsers(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            return new List<User>();
        }

        /// <summary>
        /// A typed shortcut that passes typeof(T) as the entity type, so T picks which primary key
        /// column the entity filter uses.
        /// </summary>
        public DateTime GetLastLogTime<T>(int entityID)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLastLogTime(typeof(T), entityID);
        }

        /// <summary>
        /// Opens a connection for GetLastLogTime and always closes it. It gives MinValue if
        /// PrepareSearch returns false, if the connection fails, or if the worker finds nothing.
        /// </summary>
        public override DateTime GetLastLogTime(Type entityType, int entityID)
        {
            // When PrepareSearch returns false, no connection is opened and the empty value is
            // returned.
            if (!PrepareSearch())
            {
                return DateTime.MinValue;
            }

            // The using block disposes the connection on every path, including the early return
            // from inside the try.
            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    // The worker catches its own query errors, so the catch below mostly sees
                    // failures from Open.
                    return GetLastLogTime(connection, entityType, entityID);
                }
                catch (Exception ex)
                {
                    // Logged and swallowed; control falls through to the MinValue return after the
                    // using block.
                    LogWriter.WriteLogEntry("Error raised when connect to db.", ex);
                }
                finally
                {
                    // Close runs in finally, so the connection is closed even after a return from
                    // the try.
                    connection.Close();
                }
            }

            // Reached only after an exception, because every successful path returns inside the
            // try.
            return DateTime.MinValue;
        }

        /// <summary>
        /// A typed shortcut for the month-day search, passing typeof(T) as the entity type.
        /// </summary>
        public List<Int32> GetLogDays<T>(int entityID, DateTime date)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLogDays(typeof(T), entityID, date);
        }

        /// <summary>
        /// Runs the month-day worker on a fresh connection; it returns an empty list if
        /// PrepareSearch returns false or the connection fails, and a partial list if the query
        /// fails.
        /// </summary>
        public override List<Int32> GetLogDays(Type entityType, int entityID, DateTime date)
        {
            if (!PrepareSearch())
            {
                return new List<int>();
            }

            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    // An overflow in the worker's month arithmetic, which happens outside its own
                    // try, ends up in the catch here and gives an empty list.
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

            // Reached only after an exception; a new empty list is returned, not any list the
            // worker built.
            return new List<int>();
        }

        /// <summary>
        /// A typed shortcut for the date-range day search, passing typeof(T) and the conditions
        /// through unchanged.
        /// </summary>
        public List<DateTime> GetLogDays<T>(int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLogDays(typeof(T), entityID, startTime, endTime, searchConditions);
        }

        /// <summary>
        /// Runs the date-range day worker on a fresh connection, with the same empty-list rules on
        /// a failed PrepareSearch or connection.
        /// </summary>
        public override List<DateTime> GetLogDays(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            if (!PrepareSearch())
            {
                return new List<DateTime>();
            }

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
        /// A typed shortcut for the single-day record search; it returns IList to match the
        /// override, though the items are VideoStatus.
        /// </summary>
        public IList GetLogs<T>(int entityID, DateTime date)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLogs(typeof(T), entityID, date);
        }

        /// <summary>
        /// Runs the single-day join query on a fresh connection; the early and fallback returns use
        /// an empty VideoStatus list, so the element type stays the same on every path.
        /// </summary>
        public override IList GetLogs(Type entityType, int entityID, DateTime date)
        {
            if (!PrepareSearch())
            {
                return new List<VideoStatus>();
            }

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

            return new List<VideoStatus>();
        }

        /// <summary>
        /// Runs the date-range join query on a fresh connection. There is no generic wrapper for
        /// this overload, so callers pass the entity type directly.
        /// </summary>
        public override IList GetLogs(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            if (!PrepareSearch())
            {
                return new List<VideoStatus>();
            }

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

            return new List<VideoStatus>();
        }

        /// <summary>
        /// A typed shortcut for the event-type search, which always gives an empty list here.
        /// </summary>
        public List<Teldalia.Common.Entities.EventType> GetLogEventTypes<T>(int entityID, DateTime startTime, DateTime endTime)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLogEventTypes(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        /// Still calls PrepareSearch and opens a connection before the worker returns its fixed
        /// empty list, so a connection failure is logged here too.
        /// </summary>
        public override List<Teldalia.Common.Entities.EventType> GetLogEventTypes(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            if (!PrepareSearch())
            {
                return new List<Teldalia.Common.Entities.EventType>();
            }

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

            return new List<Teldalia.Common.Entities.EventType>();
        }

        /// <summary>
        /// A typed shortcut for the device search, passing typeof(T) as the entity type.
        /// </summary>
        public List<Device> GetLogDevices<T>(int entityID, DateTime startTime, DateTime endTime)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLogDevices(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        /// Runs the device worker on a fresh connection; it returns an empty list if PrepareSearch
        /// returns false or the connection fails.
        /// </summary>
        public override List<Device> GetLogDevices(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            if (!PrepareSearch())
            {
                return new List<Device>();
            }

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
        /// A typed shortcut for the user search, which always gives an empty list here.
        /// </summary>
        public List<User> GetLogUsers<T>(int entityID, DateTime startTime, DateTime endTime)
            where T : Teldalia.Common.Entities.TeldaliaBase
        {
            return GetLogUsers(typeof(T), entityID, startTime, endTime);
        }

        /// <summary>
        /// Opens and closes a connection like the others, although the worker returns an empty user
        /// list without using it.
        /// </summary>
        public override List<User> GetLogUsers(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            if (!PrepareSearch())
            {
                return new List<User>();
            }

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
