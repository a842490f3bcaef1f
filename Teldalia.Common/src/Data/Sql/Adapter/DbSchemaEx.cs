/*
 * Serializable containers that describe a database's schema: tables with column dictionaries and
 * constraint lists, views with columns, and stored procedures and functions known only by name.
 * Column entries reuse DbColumnSchema. Every collection field is created empty, so the getters
 * return a non-null collection unless a caller assigns null through a setter. DbSchemaEx finds
 * views and functions by scanning their lists with a case-insensitive comparison. Tables are found
 * through their dictionary instead, which as created uses the default string comparer and so
 * matches keys case-sensitively.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Data.Sql.Adapter
{
    [Serializable]
    public class ConstraintSchema
    {
        private string constraintName = string.Empty;

        public ConstraintSchema() { }

        public string Name
        {
            get { return constraintName; }
            set { constraintName = value; }
        }
    }

    [Serializable]
    public class ViewSchema
    {
        private string viewName = string.Empty;
        /// <summary>
        /// Created with the default comparer, so a lookup by "ID" misses a key stored as "Id"; the
        /// Columns setter replaces it wholesale.
        /// </summary>
        private Dictionary<string, DbColumnSchema> dicColumnSchemas = new Dictionary<string, DbColumnSchema>();

        public ViewSchema() { }

        public string Name
        {
            get { return viewName; }
            set { viewName = value; }
        }

        public Dictionary<string, DbColumnSchema> Columns
        {
            get { return dicColumnSchemas; }
            // Assigning stores the caller's dictionary reference, so later changes through either
            // reference are shared.
            set { dicColumnSchemas = value; }
        }
    }

    [Serializable]
    public class TableSchema
    {
        private string tableName = string.Empty;
        /// <summary>
        /// As with views, keys are compared case-sensitively unless the setter installs a
        /// dictionary built with another comparer.
        /// </summary>
        private Dictionary<string, DbColumnSchema> dicColumnSchemas = new Dictionary<string, DbColumnSchema>();
        private List<ConstraintSchema> lstConstraintSchemas = new List<ConstraintSchema>();

        public TableSchema() { }

        public string Name
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public Dictionary<string, DbColumnSchema> Columns
        {
            get { return dicColumnSchemas; }
            set { dicColumnSchemas = value; }
        }

        public List<ConstraintSchema> Constraints
        {
            get { return lstConstraintSchemas; }
            set { lstConstraintSchemas = value; }
        }
    }

    [Serializable]
    public class StoredProcedureSchema
    {
        private string procedureName = string.Empty;

        public StoredProcedureSchema() { }

        public string Name
        {
            get { return procedureName; }
            set { procedureName = value; }
        }
    }

    [Serializable]
    public class FunctionSchema
    {
        private string functionName = string.Empty;

        public FunctionSchema() { }

        public string Name
        {
            get { return functionName; }
            set { functionName = value; }
        }
    }

    [Serializable]
    public class DbSchemaEx
    {
        /// <summary>
        /// Keyed case-sensitively as created, unlike the case-insensitive FindView and FindFunction
        /// searches over the lists below.
        /// </summary>
        private Dictionary<string, TableSchema> dicTableSchemas = new Dictionary<string, TableSchema>();
        private List<ViewSchema> lstViewSchemas = new List<ViewSchema>();
        private List<StoredProcedureSchema> lstProcedureSchemas = new List<StoredProcedureSchema>();
        private List<FunctionSchema> lstFunctionSchemas = new List<FunctionSchema>();

        public DbSchemaEx() { }

        public Dictionary<string, TableSchema> Tables
        {
            get { return dicTableSchemas; }
            set { dicTableSchemas = value; }
        }

        public List<ViewSchema> Views
        {
            get { return lstViewSchemas; }
            set { lstViewSchemas = value; }
        }

        public List<StoredProcedureSchema> StoredProcedures
        {
            get { return lstProcedureSchemas; }
            set { lstProcedureSchemas = value; }
        }

        public List<FunctionSchema> Functions
        {
            get { return lstFunctionSchemas; }
            set { lstFunctionSchemas = value; }
        }

        /// <summary>
        /// Scans Views in order and returns the first match, so with duplicate names the earliest
        /// entry wins; for example, "orders" finds a view named "Orders". Returns null when nothing
        /// matches.
        /// </summary>
        public ViewSchema FindView(string viewName)
        {
            foreach (var item in Views)
            {
                if (string.Equals(item.Name, viewName, StringComparison.OrdinalIgnoreCase))
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Works the same way as FindView over Functions: a linear, case-insensitive search that
        /// returns the first match or null.
        /// </summary>
        public FunctionSchema FindFunction(string name)
        {
            foreach (var item in Functions)
            {
                if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                    return item;
            }

            return null;
        }
    }
}
