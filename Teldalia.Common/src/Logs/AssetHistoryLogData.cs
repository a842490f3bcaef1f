/*
 * Loads asset history records, each joined to its device, through an SQL adapter chosen by
 * provider type. The public GetLogs opens a connection and passes it to the protected GetLogs.
 * That method builds a select query, reads each row into an AssetHistory and a Device, and
 * attaches the Site found in the shared IDataStore. Errors at either level are logged and produce
 * an empty or partly filled list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Logs
{
    public class AssetHistoryLogData
    {
        #region - Protected Fields -
        /// <summary>
        /// Source of already loaded entities; used to look up each log's Site and attached to each
        /// loaded Device.
        /// </summary>
        private IDataStore dataStore;
        private ISqlAdapter sqlAdapter;
        #endregion
        #region - Constructors -
        /// <summary>
        /// Throws DataAccessError when no adapter exists for dbProviderType; otherwise initializes
        /// the adapter before any query uses it.
        /// </summary>
        public AssetHistoryLogData(IDataStore store, string dbProviderType, string connectionString)
        {
            this.dataStore = store;
            sqlAdapter = DbDataServiceFactory.GetDataAdapter(dbProviderType, connectionString);
            if (sqlAdapter == null)
            {
                throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, "AssetHistoryLogData", "Can't get data adapter.");
            }

            sqlAdapter.Initialize();
        }
        #endregion

        #region - Private/Protected Properties -
        protected EntitySchema AssetHistorySchema
        {
            get { return TeldaliaSchema.GetEntitySchema<AssetHistory>(); }
        }

        protected EntitySchema DeviceSchema
        {
            get { return TeldaliaSchema.GetEntitySchema<Device>(); }
        }
        #endregion
        #region - Private/Protected Methods -
        /// <summary>
        /// Returns the adapter-formatted column name for field in T's table, or an empty string
        /// when the entity or column schema is missing or marked unsupported.
        /// </summary>
        protected string GetTableColumnName<T>(ISqlAdapter adapter, EntityField field)
            where T : Entities.TeldaliaBase
        {
            EntitySchema es = TeldaliaSchema.GetEntitySchema<T>();
            if (es == null || es.IsUnsupported)
            {
                return string.Empty;
            }

            ColumnSchema cs = es.GetColumnByEntityField(field);
            if (cs == null || cs.IsUnsupported)
            {
                return string.Empty;
            }

            return adapter.ColumnName(es.TableName, cs.ColumnName);
        }

        /// <summary>
        /// Runs on an already open connection, which the caller owns and closes; only the command
        /// is disposed here.
        /// </summary>
        protected List<AssetHistory> GetLogs(DbConnection connection, int siteID)
        {
            List<AssetHistory> retVal = new List<AssetHistory>();
            DbCommand cmd = null;
            try
            {
                // if asset history table was not supproted, just return.
                if (AssetHistorySchema.IsUnsupported)
                {
                    return retVal;
                }

                cmd = sqlAdapter.CreateDbCommand();
                cmd.Connection = connection;

                using (ISelectQueryBuilder builder = sqlAdapter.CreateSelectQueryBuilder())
                {
                    builder.AddColumns(
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_AssetHistoryID)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_SiteID)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_DeviceID)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_AssetChangeType)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_DateTimeChanged)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_Description)),

                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Device_DeviceModelID)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Device_DeviceName)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Device_NetAddress)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Device_DeviceCode)),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Device_DateTimeInstalled)));
                    builder.AddFromTables(new TableClause(AssetHistorySchema.TableName));
                    // Inner join, so history rows whose device ID has no matching device row are
                    // left out.
                    builder.AddJoin(
                        JoinType.InnerJoin,
                        new TableClause(DeviceSchema.TableName),
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_DeviceID)),
                        DbComparison.Equals,
                        new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.Device_DeviceID)));

                    // A siteID of 0 or less applies no filter and returns logs for all sites.
                    if (siteID > 0)
                    {
                        builder.AddWhere(
                            new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_SiteID)),
                            DbComparison.Equals,
                            siteID);
                    }

                    builder.AddOrderBy(new ColumnClause(TeldaliaSchema.GetTableColumn(EntityField.AssetHistory_DateTimeChanged)));
                    cmd.CommandText = builder.BuildQuery();
                }

                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.HasRows)
                    {
                        return retVal;
                    }

                    while (dr.Read())
                    {
                        // Device and AssetHistory are both loaded from the same row, since the
                        // select mixes their columns.
                        Device device = new Device();
                        device.LoadFromDataReader(dr);
                        device.DataStore = dataStore;

                        AssetHistory log = new AssetHistory();
                        log.LoadFromDataReader(dr);
                        log.Device = device;
                        // The Site comes from the data store rather than from the query; what an
                        // unknown SiteID yields depends on FindEntityByID.
                        log.Site = dataStore.FindEntityByID<Site>(log.SiteID);
                        // Clears the change flags left by loading, so the entry starts out
                        // unmodified.
                        log.ResetChangeFlags();
                        retVal.Add(log);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the rows read so far are still returned.
                LogWriter.ErrorWrite("Error raised when get logs from db. the error is {0}", ex);
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }

            return retVal;
        }
        #endregion
        #region - Public Methods -
        /// <summary>
        /// Opens a new connection on each call and delegates to the protected overload. If opening
        /// or reading throws, the error is logged and an empty list is returned. The connection is
        /// closed in finally and disposed by using.
        /// </summary>
        public List<AssetHistory> GetLogs(int siteID)
        {
            using (DbConnection connection = sqlAdapter.CreateDbConnection())
            {
                try
                {
                    connection.Open();

                    return GetLogs(connection, siteID);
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

            return new List<AssetHistory>();
        }
        #endregion
    }
}
