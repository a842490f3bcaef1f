using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Logs
{
	public class HealthCheckLogData : BaseLogData
	{
		/// <summary>
		/// Contruct a instance of HealthCheckLogData
		/// </summary>
		/// <param name="store">DataStore instance</param>
		/// <param name="dbProviderType">type of db provider</param>
		/// <param name="connectionString">connection string to access log database</param>
		public HealthCheckLogData(IDataStore store, string dbProviderType, string connectionString)
			:base(store, dbProviderType, connectionString)
		{

		}

		/// <summary>
		/// Get last log created datetime for specific entity from db. 
		/// when call this method, the connection need open, and when close this method, need close the connection.
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <returns>instance of last log created time</returns>
		protected DateTime GetLastLogTime(DbConnection connection, Type entityType, int entityID)
		{
			// The caller must supply an open connection. This method neither opens nor closes it.
			try
			{
				using (DbCommand dbCommand = CreateDbCommand(connection))
				{
					using (ISelectQueryBuilder selectBuilder = sqlAdapter.CreateSelectQueryBuilder())
					{
						// Only the first row of the descending end-time order is needed, so the
						// query is limited to one record.
						selectBuilder.TopRecords = 1;

						// columns
						selectBuilder.AddColumns(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)));

						// from table
						selectBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));

						// where clause
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_StatisticsPeriod)), DbComparison.Equals, 0);

						// A null type or an ID of zero or less drops this filter, so the latest
						// time across all entities is returned.
						if (entityType != null && entityID > 0)
						{
							// specified entity clause
							selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
						}

						// order clause
						selectBuilder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), Sorting.Descending);

						dbCommand.CommandText = selectBuilder.BuildQuery();
					}

					// get last log created time
					using (DbDataReader reader = dbCommand.ExecuteReader())
					{
						// MinValue is the value that means no record was found. It is also
						// returned after an error.
						if (reader.HasRows == false)
							return DateTime.MinValue;

						if (reader.Read() == false)
							return DateTime.MinValue;

						// The stored time is treated as UTC and returned in local time.
						return reader.GetDateTime(0).ToLocalTime();
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions are swallowed and logged, so callers cannot tell an error apart from
				// an empty table.
				LogWriter.WriteLogEntry("Error raised when get last log time from db.", e);
			}

			return DateTime.MinValue;
		}

		/// <summary>
		/// Query which days log has made for specific user in specific date from db,
		/// when call this method, the connection need open, and when close this method, need close the connection.
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="date">the date which contains logs</param>
		/// <returns>list of days</returns>
		protected List<int> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime date)
		{
			List<int> days = new List<int>();

			// Month bounds are built at local midnight on the 1st and then converted to UTC,
			// because check end times are compared in UTC. For example, at UTC+8 the local 1st
			// 00:00 becomes 16:00 UTC on the last day of the previous month.
			DateTime startTime = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
			// AddMonths keeps a valid date even when the day does not exist in the next month, so
			// only its year and month are used. The day is reset to 1 on the next line.
			DateTime endTime = date.AddMonths(1);
			// This is an exclusive upper bound (see the LessThan below), so a check ending exactly
			// at next month's local midnight is left out.
			endTime = new DateTime(endTime.Year, endTime.Month, 1, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();

			try
			{
				using (DbCommand dbCommand = CreateDbCommand(connection))
				{
					using (ISelectQueryBuilder selectBuilder = sqlAdapter.CreateSelectQueryBuilder())
					{
						// distinct
						// dupliacted record will not be returned
						selectBuilder.Distinct = true;

						// columns
						// select GetDay(LogTime)
						// as LogDay
						selectBuilder.AddColumns(
                            new AsClause(
                            new UserFunctionClause(SqlUserFunctionNames.GetDay,
                            new UserFunctionClause(SqlUserFunctionNames.AddMinute,
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalMinutes)
                            ), "LogDay")
						);

						// from table
						selectBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));

						// where clause
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_StatisticsPeriod)), DbComparison.Equals, 0);

						if (entityType != null && entityID > 0)
						{
							// specified entity clause
							selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
						}

						// The lower bound is inclusive and the upper bound on the next line is
						// exclusive, so every instant of the local month is covered once.
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.GreaterOrEquals, startTime);
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.LessThan, endTime);

						// order clause
						selectBuilder.AddOrderBy(new ColumnClause("LogDay"));

						dbCommand.CommandText = selectBuilder.BuildQuery();
					}

					using (DbDataReader reader = dbCommand.ExecuteReader())
					{
						if (reader.HasRows == false)
							return days;

						// Rows are read only while isCanceled is false. A cancel part way through
						// returns the days read so far, not an empty list.
						while (isCanceled == false && reader.Read())
						{
							// The day column comes from a database function, so it is read as a
							// 32-bit integer. Values run from 1 to 31, ordered ascending and
							// without duplicates.
							days.Add(reader.GetInt32(0));
						}
					}
				}
			}
			catch (Exception e)
			{
				// Errors are logged, not thrown. The caller gets whatever days were gathered
				// before the failure, possibly none.
				LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", e);
			}

			return days;
		}

		protected void MakeWhereStatements(ISelectQueryBuilder builder, List<SearchCondition> conditions)
		{

		}

		/// <summary>
		/// Query which days log has made for specific user in given range,
		/// when call this method, the connection need open, and when close this method, need close the connection.
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of days</returns>
		protected List<DateTime> GetLogDays(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
		{
			List<DateTime> days = new List<DateTime>();

			// The range bounds are only converted to UTC here, not snapped to day edges. Callers
			// decide whether the range covers whole days.
			DateTime minTime = startTime.ToUniversalTime();
			DateTime maxTime = endTime.ToUniversalTime();

			try
			{
				using (DbCommand dbCommand = CreateDbCommand(connection))
				{
					using (ISelectQueryBuilder selectBuilder = sqlAdapter.CreateSelectQueryBuilder())
					{
						// distinct
						// dupliacted record will not be returned
						selectBuilder.Distinct = true;

						// columns
                        // select GetDateString(LogTime)
						// as LogDay
                        selectBuilder.AddColumns(
                            new AsClause(
                            new UserFunctionClause(SqlUserFunctionNames.GetDateString,
                            new UserFunctionClause(SqlUserFunctionNames.AddMinute,
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), TimeZone.CurrentTimeZone.GetUtcOffset(startTime).TotalMinutes)
                            ), "LogDay")
						);

						// from table
						selectBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));

						// where clause
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_StatisticsPeriod)), DbComparison.Equals, 0);

						if (entityType != null && entityID > 0)
						{
							// specified entity clause
							selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
						}

						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.GreaterOrEquals, minTime);
						// Unlike the month query, both ends of this range are inclusive.
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.LessOrEquals, maxTime);

						// Extra search conditions are added after the fixed filters, in the same
						// builder, so they narrow the result further.
						MakeWhereStatements(selectBuilder, conditions);

						// order clause
						selectBuilder.AddOrderBy(new ColumnClause("LogDay"));

						dbCommand.CommandText = selectBuilder.BuildQuery();
					}

					using (DbDataReader reader = dbCommand.ExecuteReader())
					{
						if (reader.HasRows == false)
							return days;

						while (isCanceled == false && reader.Read())
						{
							// The date string is read as a yyyyMMdd layout: the first four
							// characters are the year, the next two are the month, and the rest
							// are the day. A string in any other layout throws, which ends the
							// loop through the catch below.
							string strDay = reader.GetString(0);
							// Each parsed day is marked Local, because it was produced from times
							// already shifted to local time.
							days.Add(new DateTime(Convert.ToInt32(strDay.Substring(0, 4)),
								Convert.ToInt32(strDay.Substring(4, 2)),
								Convert.ToInt32(strDay.Substring(6)),
								0, 0, 0, DateTimeKind.Local));
						}
					}
				}
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry("Error raised when get days for specific month from db.", e);
			}

			return days;
		}

		/// <summary>
		/// Query logs of specified entity for specified date from db
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="date">specified date</param>
		/// <returns>logs list</returns>
		protected List<HealthCheck> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime date)
		{
			List<HealthCheck> logs = new List<HealthCheck>();

			// One local calendar day is converted to UTC bounds. For example, at UTC+8 the local
			// day from 00:00 to 23:59:59 maps to 16:00 on the previous UTC day through 15:59:59.
			DateTime beginTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local).ToUniversalTime();
			// The end is the next local midnight with an exclusive comparison, so records in the
			// last fraction of a second before midnight stay inside the day.
			DateTime endTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local).AddDays(1).ToUniversalTime();

			try
			{
				using (DbCommand dbCommand = CreateDbCommand(connection))
				{
					using (ISelectQueryBuilder selectBuilder = sqlAdapter.CreateSelectQueryBuilder())
					{

						// from table
						selectBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));

						// where clause
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_StatisticsPeriod)), DbComparison.Equals, 0);

						// The per-entity filter is applied only when a type is given and the ID is
						// positive. Otherwise all entities are read.
						if (entityType != null && entityID > 0)
						{
							// specified entity clause
							selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
						}

						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.GreaterOrEquals, beginTime);
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.LessThan, endTime);

						// order clause
						selectBuilder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)));

						dbCommand.CommandText = selectBuilder.BuildQuery();
					}

					using (DbDataReader reader = dbCommand.ExecuteReader())
					{
						if (reader.HasRows == false)
							return logs;

						while (isCanceled == false && reader.Read())
						{
							HealthCheck healthCheckLog = new HealthCheck();
							// Each entity fills itself from the current row, then gets the shared
							// data store so it can look up related entities later.
							healthCheckLog.LoadFromDataReader(reader);
							healthCheckLog.DataStore = dataStore;
							logs.Add(healthCheckLog);
						}
					}
				}
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", e);
			}

			return logs;
		}

		/// <summary>
		/// Query logs of specified entity for specified range from db
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>logs list</returns>
		protected List<HealthCheck> GetLogs(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> conditions)
		{
			List<HealthCheck> logs = new List<HealthCheck>();

			DateTime minTime = startTime.ToUniversalTime();
			DateTime maxTime = endTime.ToUniversalTime();

			try
			{
				using (DbCommand dbCommand = CreateDbCommand(connection))
				{
					using (ISelectQueryBuilder selectBuilder = sqlAdapter.CreateSelectQueryBuilder())
					{

						// from table
						selectBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));

						// where clause
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_StatisticsPeriod)), DbComparison.Equals, 0);

						if (entityType != null && entityID > 0)
						{
							// specified entity clause
							selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
						}

						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.GreaterOrEquals, minTime);
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.LessOrEquals, maxTime);

						MakeWhereStatements(selectBuilder, conditions);

						// order clause
						selectBuilder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)));

						dbCommand.CommandText = selectBuilder.BuildQuery();
					}

					using (DbDataReader reader = dbCommand.ExecuteReader())
					{
						if (reader.HasRows == false)
							return logs;

						while ( isCanceled == false && reader.Read())
						{
							HealthCheck healthCheckLog = new HealthCheck();
							healthCheckLog.LoadFromDataReader(reader);
							healthCheckLog.DataStore = dataStore;

							logs.Add(healthCheckLog);
						}
					}
				}
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry("Error raised when get logs for specific date from db.", e);
			}

			return logs;
		}

		/// <summary>
		///  Query types of log for a entity with or without a time range from DB.
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of log types</returns>
		protected List<Teldalia.Common.Entities.EventType> GetLogEventTypes(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
		{
			List<Teldalia.Common.Entities.EventType> eventTypes = new List<Teldalia.Common.Entities.EventType>();

			return eventTypes;
		}

		/// <summary>
		///  Query devices of log for a entity with or without a time range from DB.
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of devices</returns>
		protected List<Teldalia.Common.Entities.Device> GetLogDevices(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
		{
			List<Teldalia.Common.Entities.Device> devices = new List<Teldalia.Common.Entities.Device>();

			DateTime minTime = startTime.ToUniversalTime();
			DateTime maxTime = endTime.ToUniversalTime();

			try
			{
				using (DbCommand dbCommand = CreateDbCommand(connection))
				{
					using (ISelectQueryBuilder selectBuilder = sqlAdapter.CreateSelectQueryBuilder())
					{
						// distinct
						// dupliacted record will not be returned
						selectBuilder.Distinct = true;

						// columns
						selectBuilder.AddColumns(new AsClause(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_DeviceID)), "Device"));

						// from table
						selectBuilder.AddFromTables(new TableClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck)));

						// where clause
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_StatisticsPeriod)), DbComparison.Equals, 0);

						if (entityType != null && entityID > 0)
						{
							// specified entity clause
							selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableName(EntityType.HealthCheck), TeldaliaSchema.GetEntitySchema(entityType).PrimaryKeyField), DbComparison.Equals, entityID);
						}

						// Both range ends are inclusive, as in the range queries above.
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.GreaterOrEquals, minTime);
						selectBuilder.AddWhere(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.HealthCheck_CheckEndTime)), DbComparison.LessOrEquals, maxTime);

						dbCommand.CommandText = selectBuilder.BuildQuery();
					}

					using (DbDataReader reader = dbCommand.ExecuteReader())
					{
						if (reader.HasRows == false)
							return devices;

						while (isCanceled == false && reader.Read())
						{
							// Null device IDs are skipped before GetInt32, which would throw on
							// DBNull.
							if (reader.GetValue(0) != DBNull.Value)
							{
								int deviceID = reader.GetInt32(0);

								// IDs of zero or below are treated as no device and skipped.
								if (deviceID > 0)
								{
									Teldalia.Common.Entities.Device device = dataStore.FindEntityByID<Teldalia.Common.Entities.Device>(deviceID);

									// IDs that the data store cannot resolve are dropped silently,
									// so the list can be shorter than the number of distinct IDs.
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
			catch (Exception e)
			{
				LogWriter.WriteLogEntry("Error raised when get devices for specific range from db.", e);
			}

			return devices;
		}

		/// <summary>
		///  Query users of log for a entity with or without a time range from DB.
		/// </summary>
		/// <param name="connection">the db connection use this method, need open the connection when call this method and close the connection when leave this method.</param>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of users</returns>
		protected List<User> GetLogUsers(DbConnection connection, Type entityType, int entityID, DateTime startTime, DateTime endTime)
		{
			List<Teldalia.Common.Entities.User> users = new List<Teldalia.Common.Entities.User>();

			return users;
		}

		/// <summary>
		/// Get last log created datetime for specific entity from db
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <returns>instance of last log created time</returns>
		public DateTime GetLastLogTime<T>(int entityID) where T : TeldaliaBase
		{
			// The generic form only passes typeof(T), so T selects whose primary key column is
			// filtered on.
			return GetLastLogTime(typeof(T), entityID);
		}

		/// <summary>
		/// Get last log created datetime for specific entity from db
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <returns>instance of last log created time</returns>
		public override DateTime GetLastLogTime(Type entityType, int entityID)
		{
			// When PrepareSearch fails, the same empty result as for no data is returned and no
			// connection is made.
			if (PrepareSearch() == false)
				return DateTime.MinValue;

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					// Opening happens inside the try, so a failed open is logged and the empty
					// result below is returned.
					connection.Open();

					// Returning from inside the try still runs finally, so the connection is
					// closed on every path. The using block disposes it again afterwards.
					return GetLastLogTime(connection, entityType, entityID);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			// This is reached only after a logged exception.
			return DateTime.MinValue;
		}

		/// <summary>
		/// Query which days log has made for specific user in specific date from db
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <param name="date">the date which contains logs</param>
		/// <returns>List of day</returns>
		public List<int> GetLogDays<T>(int entityID, DateTime date) where T : TeldaliaBase
		{
			// The generic form passes typeof(T). The month is taken from the date's year and
			// month; its day and time are ignored.
			return GetLogDays(typeof(T), entityID, date);
		}

		/// <summary>
		/// Query which days log has made for specific user in specific date from db
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="date">the date which contains logs</param>
		/// <returns>List of day</returns>
		public override List<int> GetLogDays(Type entityType, int entityID, DateTime date)
		{
			// When PrepareSearch fails, a new empty list is returned, so callers never receive
			// null.
			if (PrepareSearch() == false)
				return new List<int>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					// The inner overload does its own catch and logging. This outer catch mainly
					// covers failures when opening the connection.
					return GetLogDays(connection, entityType, entityID, date);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			return new List<int>();
		}

		/// <summary>
		/// Query which days log has made for specific user in given range
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>The dateTime list of day</returns>
		public List<DateTime> GetLogDays<T>(int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions) where T : TeldaliaBase
		{
			return GetLogDays(typeof(T), entityID, startTime, endTime, searchConditions);
		}

		/// <summary>
		/// Query which days log has made for specific user in given range
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>The dateTime list of day</returns>
		public override List<DateTime> GetLogDays(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
		{
			if (PrepareSearch() == false)
				return new List<DateTime>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					return GetLogDays(connection, entityType, entityID, startTime, endTime, searchConditions);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			return new List<DateTime>();
		}

		/// <summary>
		/// Query log list for a certain day and special entity from DB
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <param name="date">the day need to query log</param>
		/// <returns>logs for the day</returns>
		public IList GetLogs<T>(int entityID, DateTime date) where T : TeldaliaBase
		{
			// The generic form passes typeof(T). Only the date part of the argument is used to
			// pick the local day.
			return GetLogs(typeof(T), entityID, date);
		}

		/// <summary>
		/// Query log list for a certain day and special entity from DB
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="date">the day need to query log</param>
		/// <returns>logs for the day</returns>
		public override IList GetLogs(Type entityType, int entityID, DateTime date)
		{
			// A list of HealthCheck is returned through the non-generic IList, so callers must
			// cast its items.
			if (PrepareSearch() == false)
				return new List<HealthCheck>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					return GetLogs(connection, entityType, entityID, date);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			return new List<HealthCheck>();
		}

		/// <summary>
		/// Query log list for a given range and special entity from DB
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>log list of specific usre during the given range</returns>
		public override IList GetLogs(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
		{
			if (PrepareSearch() == false)
				return new List<HealthCheck>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					return GetLogs(connection, entityType, entityID, startTime, endTime, searchConditions);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			return new List<HealthCheck>();
		}

		/// <summary>
		///  Query types of log for a entity with or without a time range from DB.
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of log types</returns>
		public List<Teldalia.Common.Entities.EventType> GetLogEventTypes<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
		{
			return GetLogEventTypes(typeof(T), entityID, startTime, endTime);
		}

		/// <summary>
		///  Query types of log for a entity with or without a time range from DB.
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of log types</returns>
		public override List<Teldalia.Common.Entities.EventType> GetLogEventTypes(Type entityType, int entityID, DateTime startTime, DateTime endTime)
		{
			if (PrepareSearch() == false)
				return new List<Teldalia.Common.Entities.EventType>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					return GetLogEventTypes(connection, entityType, entityID, startTime, endTime);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			return new List<Teldalia.Common.Entities.EventType>();
		}

		/// <summary>
		///  Query devices of log for a entity with or without a time range from DB.
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of devices</returns>
		public List<Teldalia.Common.Entities.Device> GetLogDevices<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
		{
			return GetLogDevices(typeof(T), entityID, startTime, endTime);
		}

		/// <summary>
		///  Query devices of log for a entity with or without a time range from DB.
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of devices</returns>
		public override List<Teldalia.Common.Entities.Device> GetLogDevices(Type entityType, int entityID, DateTime startTime, DateTime endTime)
		{
			if (PrepareSearch() == false)
				return new List<Teldalia.Common.Entities.Device>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					// Devices are resolved while the connection is still open, but through the
					// data store, not this connection.
					return GetLogDevices(connection, entityType, entityID, startTime, endTime);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
				}
				finally
				{
					connection.Close();
				}
			}

			return new List<Teldalia.Common.Entities.Device>();
		}

		/// <summary>
		///  Query users of log for a entity with or without a time range from DB.
		/// </summary>
		/// <typeparam name="T">the type of entity, used to draw pie for specific entity type</typeparam>
		/// <param name="entityID">the ID of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of users</returns>
		public List<User> GetLogUsers<T>(int entityID, DateTime startTime, DateTime endTime) where T : TeldaliaBase
		{
			return GetLogUsers(typeof(T), entityID, startTime, endTime);
		}

		/// <summary>
		///  Query users of log for a entity with or without a time range from DB.
		/// </summary>
		/// <param name="entityType">the entity type to draw pie, if it is null, get all data</param>
		/// <param name="entityID">primaary id of the entity</param>
		/// <param name="startTime">start time of the range</param>
		/// <param name="endTime">end time of the range</param>
		/// <returns>list of users</returns>
		public override List<User> GetLogUsers(Type entityType, int entityID, DateTime startTime, DateTime endTime)
		{
			if (PrepareSearch() == false)
				return new List<User>();

			using (DbConnection connection = sqlAdapter.CreateDbConnection())
			{
				try
				{
					connection.Open();

					return GetLogUsers(connection, entityType, entityID, startTime, endTime);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry("Error raised when connect to db.", e);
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
