using System;
using System.Data.Common;
using System.Collections.Generic;

using Teldalia.Common.Data.Sql.QueryBuilder;

namespace Teldalia.Common.Data.Sql.Adapter
{
    /// <summary>
    /// Contract every database backend implements so callers can build commands, name objects and
    /// manage the database without knowing which engine is behind it. Names returned by TableName,
    /// ColumnName and the other naming methods are meant for splicing into command text, so callers
    /// pass raw names and let the provider apply its own quoting or prefixing. The entity commands
    /// take a Type and the Create commands take an EntitySchema; the addEndOfSql flag controls only
    /// whether a trailing ';' is appended, which matters when several statements are concatenated
    /// into one batch. The utility members that drop tables, constraints or databases act on
    /// whatever the connection string or connection points at, so callers must be sure of the
    /// target before invoking them. Query builders obtained here are disposable and should be
    /// released after BuildCommand or BuildQuery.
    /// </summary>
    public interface ISqlProvider
    {
        /// <summary>
        /// Returns the invariant name of the database provider.
        /// </summary>
        string GetProviderInvariantName();



        #region Properties for Sql
        /// <summary>
        /// Returns the database name.
        /// </summary>
        string DatabaseName { get; }
        
        /// <summary>
        /// Returns the database file or server.
        /// </summary>
        string DataSource { get; }

        /// <summary>
        /// Check to maintenance the deleted data.
        /// </summary>
        bool MaintenanceDeletedData { get; set; }
        #endregion Properties for Sql
        
        
        /// <summary>
        /// Initializes the provider.
        /// </summary>
        /// <returns>true if succeeded, otherwise false.</returns>
        bool Initialize();



        /// <summary>
        /// Returns the database schema information.
        /// </summary>
        DbSchema GetDBSchema();
        
        /// <summary>
        /// Returns the extend database schema information.
        /// </summary>
        DbSchemaEx GetDBSchemaEx();

        /// <summary>
        /// Checks if the connection is valid and accessible with connected user.        
        /// </summary>
        /// <returns>
        /// Returns true if the connection is valid and accessible; otherwise, false.
        /// </returns>        
        bool CanAccessDatabase();


        /// <summary>
        /// Checks if the exception is caused by connection issue.
        /// </summary>
        /// <param name="ex">The error exception.</param>        
        bool CheckConnectionLost(Exception ex);    
              

        /// <summary>
        /// Get new instance of the DbCommand for database.
        /// </summary>
        DbCommand CloneDbCommand(DbCommand command);

        /// <summary>
        /// Return the table name to use in new DbCommand.
        /// </summary>
        string TableName(string tableName);
        /// <summary>
        /// Return the column name with table name to use in new DbCommand.
        /// </summary>
        string ColumnName(string tableName, string columnName);
        /// <summary>
        /// Return the column name only to use in new DbCommand.
        /// </summary>
        string ColumnName(string columnName);
        /// <summary>
        /// Return the view name to use in new DbCommand.
        /// </summary>
        string ViewName(string viewName);
        /// <summary>
        /// Return the constraint name to use in new DbCommand.
        /// </summary>
        string ConstraintName(string name);
        /// <summary>
        /// Return the function name without database name to use in new DbCommand.
        /// </summary>
        string FunctionName(string name);
        /// <summary>
        /// Return the function name with schema name to use in new DbCommand.
        /// </summary>
        string UserFunctionName(string name, params string[] arguments);
        
        /// <summary>
        /// Return DB specific 'Select Top' clause
        /// </summary>
        string GetTopClauseName();

        /// <summary>
        /// Force database schema to reload.
        /// </summary>
        /// <returns>Returns true if result was successful, otherwise false.</returns>
        bool ReloadData();

        /// <summary>
        /// Creates a new DbCommand with the provider.
        /// </summary>
        DbCommand CreateDbCommand();
        /// <summary>
        /// Creates a new DbCommand for the database.
        /// </summary>
        DbCommand CreateDbCommand(string cmdText);
        /// <summary>
        /// Creates a new DbCommand for the database.
        /// </summary>        
        DbCommand CreateDbCommand(string cmdText, DbConnection connection);
        /// <summary>
        /// Creates a new DbCommand for the database.
        /// </summary>   
        DbCommand CreateDbCommand(string cmdText, DbConnection connection, DbTransaction transaction);

        /// <summary>
        /// Creates a new DbConnection with the provider.
        /// </summary>
        DbConnection CreateDbConnection();
        /// <summary>
        /// Creates a new DbConnection for the database.
        /// </summary>
        DbConnection CreateDbConnection(string connectionString);


        /// <summary>
        /// Creates a new DbParameter to use for the provider.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="columnSchema">The schema of column associated with the parameter.</param>
        DbParameter CreateDbParameter(string paramName, ColumnSchema columnSchema);
        /// <summary>
        /// Creates a new DbParameter to use for the provider.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="value">The value of the parameter.</param>
        DbParameter CreateDbParameter(string paramName, object value);



        #region Commands for Entity
        /// <summary>
        /// Create DbCommand for delete.
        /// </summary>
        DbCommand GetDeleteCommand(Type entityType);

        /// <summary>
        /// Create DbCommand for insert.
        /// </summary>
        DbCommand GetInsertCommand(Type entityType);

        /// <summary>
        /// Create DbCommand for select by ID.
        /// </summary>
        DbCommand GetSelectByIDCommand(Type entityType);

        /// <summary>
        /// Create DbCommand for select.
        /// </summary>
        DbCommand GetSelectCommand(Type entityType);

        /// <summary>
        /// Create DbCommand for update.
        /// </summary>
        DbCommand GetUpdateCommand(Type entityType);
        
        /// <summary>
        /// Create DbCommand for update only changed fields.
        /// </summary>
        DbCommand GetUpdateFieldCommand(Type entityType);
        #endregion Commands for Entity


        #region Commands
        /// <summary>
        /// Create DbCommand for the select operation from EntitySchema
        /// </summary>
        /// <param name="entitySchema">The entity schema associated.</param>
        /// <param name="addEndOfSql">Determines whether ';' character is added at the end of SQL text.</param>
        DbCommand CreateSelectCommand(EntitySchema entitySchema, bool addEndOfSql);

        /// <summary>
        /// Create DbCommand for the select operation from the table name
        /// </summary>
        /// <param name="tableName">The table name in the database.</param>
        /// <param name="addEndOfSql">Determines whether ';' character is added at the end of SQL text.</param>
        DbCommand CreateSelectCommand(string tableName, bool addEndOfSql);
        
        /// <summary>
        /// Create DbCommand for the insert operation
        /// </summary>
        /// <param name="entitySchema">The entity schema associated.</param>
        /// <param name="includeIdentity">Determines whether the identity columns are included.</param>
        /// <param name="addEndOfSql">Determines whether ';' character is added at the end of SQL text.</param>
        DbCommand CreateInsertCommand(EntitySchema entitySchema, bool includeIdentity, bool addEndOfSql);
        
        /// <summary>
        /// Create DbCommand for the update operation
        /// </summary>
        /// <param name="entitySchema">The entity schema associated.</param>
        /// <param name="addEndOfSql">Determines whether ';' character is added at the end of SQL text.</param>
        DbCommand CreateUpdateCommand(EntitySchema entitySchema, bool addEndOfSql);
        /// <summary>
        /// Same parameters as CreateUpdateCommand; it is the schema-level counterpart of
        /// GetUpdateFieldCommand, meant for updates that write only the changed fields rather than
        /// every column.
        /// </summary>
        DbCommand CreateUpdateFieldCommand(EntitySchema entitySchema, bool addEndOfSql);
        
        /// <summary>
        /// Create DbCommand for the delete operation
        /// </summary>
        /// <param name="entitySchema">The entity schema associated.</param>
        /// <param name="addEndOfSql">Determines whether ';' character is added at the end of SQL text.</param>
        DbCommand CreateDeleteCommand(EntitySchema entitySchema, bool addEndOfSql);

        /// <summary>
        /// Returns the last ID of the entity table.
        /// </summary>
        /// <param name="entitySchema">The entity schema associated.</param>
        int GetLastId(EntitySchema entitySchema);

        /// <summary>
        /// Converts the given value to a value of the given column.
        /// </summary>
        /// <param name="col">The column schema.</param>
        /// <param name="value">The value which to convert.</param>
        object GetColumnValue(ColumnSchema col, object value);
        #endregion Commands


        #region Support Mirroring
        /// <summary>
        /// Indicates whether the Database Mirroring feature is supported.
        /// </summary>
        bool IsDatabaseMirroring { get; }

        /// <summary>
        /// Check the mirroring partner's availability and state
        /// </summary>
        List<MirroringPartnerState> MirroringCheck();
        #endregion Support Mirroring


        #region Utilities for DBMS
        /// <summary>
        /// Gets or sets the connection string that is used to open a SQL Server database.
        /// </summary>
        /// <returns>The connection string that includes the source database name, and other parameters needed to establish the initial connection. The default value is an empty string.</returns>
        string ConnectionString { get; set; }
        
        /// <summary>
        /// Returns DBCommand to drop all constraints.
        /// </summary>
        DbCommand GetDropAllConstraintsCommand(DbConnection connection);

        /// <summary>
        /// Returns DBCommand to remove all code contents.
        /// </summary>
        DbCommand GetRemoveAllCodesCommand(DbConnection connection);

        /// <summary>
        /// Returns DBCommand to drop all tables.
        /// </summary>
        /// <param name="withLogTable">include Log table if True</param>
        DbCommand GetDropAllTablesCommand(DbConnection connection, bool withLogTable);

        /// <summary>
        /// Create new database user account to use Teldalia.
        /// </summary>
        bool CreateUser(string connectionString);

        /// <summary>
        /// Create new database user account to use Teldalia.
        /// </summary>
        bool CreateUser(string connectionString, string newUser, string password);

        /// <summary>
        /// Create new database with given connection string.
        /// </summary>
        bool CreateDatabase(string connectionString);

        /// <summary>
        /// Drop database with given connection string.
        /// </summary>
        void DropDatabase(string connectionString);

        /// <summary>
        ///  Check if database exists with given connection string.
        /// </summary>
        bool ExistDatabase(string connectionString);

        /// <summary>
        /// Returns DBCommand to change identity insert option to specified table.
        /// </summary>
        DbCommand GetIdentityInsertCommand(string tableName, bool allow);

        /// <summary>
        /// Returns DBCommand to change enable option to specified table.
        /// </summary>
        DbCommand GetEnableConstraintCommand(string tableName, bool enable);

        /// <summary>
        /// Returns DBCommand to change enable option of specified constraint in table.
        /// </summary>
        DbCommand GetEnableConstraintCommand(string tableName, string constraintName, bool enable);
        
        /// <summary>
        /// Returns DBCommand to change enable option for all constraints
        /// </summary>
        DbCommand GetEnableAllConstraintsCommand(bool enable);

        /// <summary>
        /// Indicates whether em2 provider supports this DB view
        /// </summary>
        bool IsViewSupported(string viewName);

        /// <summary>
        /// Indicates whether em2 provider supports this DB view
        /// </summary>
        bool IsViewSupported(Enum viewName);

        /// <summary>
        /// Indicates whether em2 provider supports this DB function
        /// </summary>
        bool IsFunctionSupported(string name);

        /// <summary>
        /// Indicates whether em2 provider supports this DB function
        /// </summary>
        bool IsFunctionSupported(Enum name);
        #endregion Utilities for DBMS

        

        #region Query Builder
        /// <summary>
        /// Creates SelectQueryBuilder instance.
        /// </summary>        
        ISelectQueryBuilder CreateSelectQueryBuilder();

        /// <summary>
        /// Creates UpdateQueryBuilder instance.
        /// </summary>
        IUpdateQueryBuilder CreateUpdateQueryBuilder();
        
        /// <summary>
        /// Creates DeleteQueryBuilder instance.
        /// </summary>
        IDeleteQueryBuilder CreateDeleteQueryBuilder();

        /// <summary>
        /// Creates InsertQueryBuilder instance.
        /// </summary>
        IInsertQueryBuilder CreateInsertQueryBuilder();
        #endregion Query Builder
    }
}
