/*
 * Builds an in-memory schema of DataTables from a SQL Server DDL script: columns with types,
 * lengths, defaults and nullability, index names, primary keys and foreign keys. Parse groups
 * trimmed lines into batches ending at a GO line and routes each batch, by its first line, to the
 * create table, create index or alter table handler; other batches are ignored. Tables live in a
 * SortedDictionary by name, so index and alter batches need an earlier create table batch for
 * their table, and a foreign key also needs its parent table. Every handler reads fixed token
 * positions from lines split on single spaces.
 */
namespace Teldalia.Common.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using Teldalia.Common.Data;

    public class MSSqlDDLParser
    {        
        /// <summary>
        /// Used as MaxLength for (max) sizes and for xml columns.
        /// </summary>
        public const int DataColumnMaxLength = Int32.MaxValue;

        /// <summary>
        /// Keeps only ASCII letters, digits and underscores, which strips brackets, commas and
        /// quotes from names; for example "[Order_ID]," becomes "Order_ID".
        /// </summary>
        private static string GetAlphabeticChars(string source)
        {
            string result = string.Empty;
            for (int i = 0; i < source.Length; i++)
            {
                if ((source[i] >= 'a' && source[i] <= 'z')
                    || (source[i] >= 'A' && source[i] <= 'Z')
                    || (source[i] >= '0' && source[i] <= '9')
                    || source[i] == '_')
                {
                    result += source[i];
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the text after the first start char up to the last end char. It is empty when
        /// there is no start char and runs to the end when there is no end char; "nvarchar(50)"
        /// with ( and ) gives "50".
        /// </summary>
        private static string GetSubstring(string statement, char start, char end)
        {
            int startIndex = statement.IndexOf(start) + 1;
            if (startIndex <= 0)
            {
                return string.Empty;
            }
            int endIndex = statement.LastIndexOf(end);
            if (endIndex < 0)
            {
                endIndex = statement.Length;
            }
            return statement.Substring(startIndex, endIndex - startIndex);
        }
        /// <summary>
        /// Text before the first foundChar, or the whole string when it is absent.
        /// </summary>
        private static string GetLeft(string statement, char foundChar)
        {
            int endChar = statement.IndexOf(foundChar);
            if (endChar < 0)
            {
                return statement;
            }
            return statement.Substring(0, endChar);
        }
        private static string GetBracketValue(string statement)
        {
            return GetSubstring(statement, '(', ')');
        }
        /// <summary>
        /// Every statement after the first is one column definition: token 0 is the name, token 1
        /// the type with an optional (size), token 2 an option keyword, and tokens 3 and 4 its
        /// arguments. For "[ID] int IDENTITY(1,1) NOT NULL," the column ID becomes an Int32
        /// auto-increment, unique, non-null column.
        /// </summary>
        private static void HandleCreateTableStatements(DataTable dataTable, List<string> statements)
        {
            //First statement is for create table that we don't need it	            
            for (int i = 1; i < statements.Count; i++)
            {
                string[] metaInfo = statements[i].Split(' ');

                //Add columns to data table
                string columnName = GetAlphabeticChars(metaInfo[0]);
                DataColumn column = dataTable.Columns.Add(columnName);

                //Handle data type
                string dataType = metaInfo[1];
                // Only a bracketed type sets MaxLength, and the size must be an integer or max:
                // "varchar(20)" gives type varchar and MaxLength 20, while "varchar(max)" gives
                // Int32.MaxValue.
                string dataSize = GetBracketValue(metaInfo[1]).Trim();
                if (dataSize.Length > 0)
                {
                    dataType = GetLeft(metaInfo[1], '(');
                    if (string.Equals(dataSize, "max", StringComparison.OrdinalIgnoreCase))
                    {
                        column.MaxLength = MSSqlDDLParser.DataColumnMaxLength;
                    }
                    else
                    {
                        column.MaxLength = Convert.ToInt32(dataSize);
                    }
                }
                // Type names match in any case; smallint also maps to Int32, and any type not
                // listed throws.
                switch (dataType.ToLowerInvariant())
                {
                    case "smallint":
                    case "int":
                        column.DataType = typeof(Int32);
                        break;
                    case "bigint":
                        column.DataType = typeof(Int64);
                        break;
                    case "varchar":
                    case "nvarchar":
                        column.DataType = typeof(string);
                        break;
                    case "xml":
                        column.DataType = typeof(string);
                        column.MaxLength = MSSqlDDLParser.DataColumnMaxLength;
                        break;
                    case "bit":
                        column.DataType = typeof(bool);
                        break;
                    case "datetime":
                        column.DataType = typeof(DateTime);
                        break;
                    case "float":
                        column.DataType = typeof(Double);
                        break;
                    default:
                        throw new Exception(string.Format("Unknown '{0}' data type found in ddl.", dataType));
                }
                // Keeps the SQL type name as written in the script, without its size.
                column.ExtendedProperties[SqlDataColumnProperty.DBType] = dataType;

                // The option is token 2 cut at its first (, so IDENTITY(1,1) reads as identity.
                switch (GetAlphabeticChars(GetLeft(metaInfo[2], '(')).ToLowerInvariant())
                {
                    case "identity":
                        column.AutoIncrement = true;
                        column.Unique = true;
                        // For identity the nullability word is token 3, and only the literal null
                        // allows nulls, so NOT NULL gives false.
                        column.AllowDBNull = metaInfo[3].Equals("null", StringComparison.OrdinalIgnoreCase);
                        break;
                    case "default":
                        // A DateTime default is kept only as stripped text in ExtendedProperties,
                        // e.g. (getdate()) becomes getdate, and DefaultValue stays unset.
                        if (column.DataType == typeof(DateTime))
                        {
                            column.ExtendedProperties[SqlDataColumnProperty.Default] = GetAlphabeticChars(metaInfo[3]);
                        }
                        else if (column.DataType == typeof(bool))
                        {
                            // Bit defaults go through Int32 first, so (1) becomes true and (0)
                            // false.
                            column.DefaultValue = Convert.ChangeType(Convert.ToInt32(GetAlphabeticChars(metaInfo[3])), column.DataType);
                        }
                        else
                        {
                            // Other defaults are converted from their stripped text, e.g. (0)
                            // gives 0 for an int column.
                            column.DefaultValue = Convert.ChangeType(GetAlphabeticChars(metaInfo[3]), column.DataType);
                        }
                        column.ExtendedProperties[SqlDataColumnProperty.Default] = GetAlphabeticChars(metaInfo[3]);
                        // After DEFAULT and its value, the nullability word is token 4.
                        column.AllowDBNull = GetAlphabeticChars(metaInfo[4]).Equals("null", StringComparison.OrdinalIgnoreCase);
                        break;
                    case "null":
                        column.AllowDBNull = true;
                        break;
                    case "not":
                        // Only the first word is checked, so NOT NULL is recognised by not alone.
                        column.AllowDBNull = false;
                        break;
                    default:
                        throw new Exception(string.Format("Unknown column option '{0}' found in ddl.", GetAlphabeticChars(metaInfo[2])));
                }
            }

            //Clear constraints because the statement had caused a new UniqueConstraint to add.
            dataTable.Constraints.Clear();
        }
        /// <summary>
        /// Records the index name on one column. The first statement must read CREATE INDEX name ON
        /// table, giving the name at token 2, and the next statement starts with the column; only
        /// that first column line is used.
        /// </summary>
        private static void HandleCreateIndexStatements(DataTable dataTable, List<string> statements)
        {
            string[] metaInfo = statements[1].Split(' ');
            string columnName = GetAlphabeticChars(metaInfo[0]);
            DataColumn column = dataTable.Columns[columnName];

            metaInfo = statements[0].Split(' ');
            column.ExtendedProperties[SqlDataColumnProperty.IndexName] = GetAlphabeticChars(metaInfo[2]);
        }
        /// <summary>
        /// Handles one constraint per batch. A primary key is read from ADD CONSTRAINT name PRIMARY
        /// KEY [CLUSTERED|NONCLUSTERED] (column), with the single column at token 6 when a
        /// clustering word is present and at token 5 otherwise. Any other constraint is read as a
        /// foreign key: statements[2] holds the child column, statements[3] REFERENCES parent, and
        /// statements[4] the parent column followed by its ON UPDATE and ON DELETE rules.
        /// </summary>
        private static void HandleAlterTableStatements(SortedDictionary<string, DataTable> dicDataTables, DataTable dataTable, List<string> statements)
        {
            string[] metaInfo = statements[1].Split(' ');
            string constraintName = GetAlphabeticChars(metaInfo[2]);
            if (string.Equals(metaInfo[3], "primary", StringComparison.OrdinalIgnoreCase))
            {
                if (string.Equals(metaInfo[5], "clustered", StringComparison.OrdinalIgnoreCase))
                {
                    // The true argument makes this the table's primary key; a clustered key gets
                    // no Clustered property, and only a nonclustered one is marked false.
                    dataTable.Constraints.Add(constraintName, dataTable.Columns[GetAlphabeticChars(metaInfo[6])], true);
                }
                else if (string.Equals(metaInfo[5], "nonclustered", StringComparison.OrdinalIgnoreCase))
                {
                    Constraint constraint = dataTable.Constraints.Add(constraintName, dataTable.Columns[GetAlphabeticChars(metaInfo[6])], true);
                    constraint.ExtendedProperties[SqlConstraintProperty.Clustered] = false;
                }
                else
                {
                    dataTable.Constraints.Add(constraintName, dataTable.Columns[GetAlphabeticChars(metaInfo[5])], true);
                }
            }
            else
            {
                DataColumn childColumn = dataTable.Columns[GetAlphabeticChars(statements[2])];
                metaInfo = statements[3].Split(' ');
                string parentTable = GetAlphabeticChars(metaInfo[1]);

                metaInfo = statements[4].Split(' ');
                string parentColumnName = GetAlphabeticChars(metaInfo[0]);
                // The parent table must already be in dicDataTables; the constraint itself is
                // added to the child table.
                ForeignKeyConstraint constraint = dataTable.Constraints.Add(constraintName, dicDataTables[parentTable].Columns[parentColumnName], childColumn) as ForeignKeyConstraint;
                // Splitting the lower-cased statement on " on " yields the parent column part,
                // then the update rule, then the delete rule, so both rules must be present in
                // that order. "([ID]) ON UPDATE CASCADE ON DELETE NO ACTION" gives update rule
                // Cascade and delete rule None.
                metaInfo = statements[4].ToLowerInvariant().Split(new string[] { " on " }, StringSplitOptions.RemoveEmptyEntries);
                switch (metaInfo[1].Trim().Substring("update".Length).Trim())
                {
                    case "no action":
                        constraint.UpdateRule = Rule.None;
                        break;
                    case "cascade":
                        constraint.UpdateRule = Rule.Cascade;
                        break;
                    case "set null":
                        constraint.UpdateRule = Rule.SetNull;
                        break;
                    default:
                        // Any other rule text, such as set default, maps to SetDefault.
                        constraint.UpdateRule = Rule.SetDefault;
                        break;
                }

                switch (metaInfo[2].Trim().Substring("delete".Length).Trim())
                {
                    case "no action":
                        constraint.DeleteRule = Rule.None;
                        break;
                    case "cascade":
                        constraint.DeleteRule = Rule.Cascade;
                        break;
                    case "set null":
                        constraint.DeleteRule = Rule.SetNull;
                        break;
                    default:
                        constraint.DeleteRule = Rule.SetDefault;
                        break;
                }
            }
        }
                
        /// <summary>
        /// Parse DDL SQL statements to data table dictionary
        /// </summary>
        /// <param name="scripts"></param>
        /// <returns></returns>
        public static SortedDictionary<string, DataTable> Parse(string[] scripts)
        {
            SortedDictionary<string, DataTable> dicDataTables = new SortedDictionary<string, DataTable>();
            DataTable dataTable = null;
            List<string> currentCommands = new List<string>();
            // A closing "go" is added so that a last batch with no GO after it is handled too.
            foreach (string newStatement in new List<string>(scripts) { "go" })
            {                                
                string newStatementTrim = newStatement.Trim();

                if (string.IsNullOrEmpty(newStatementTrim)
                    || newStatementTrim.StartsWith("/*")
                    || newStatementTrim.StartsWith("--"))
                {
                    continue;
                }
                // Statements gather until a line reading exactly "go".
                if (string.Equals(newStatementTrim, "go", StringComparison.OrdinalIgnoreCase))
                {
                    if (currentCommands.Count > 0)
                    {
                        string[] metaInfo = currentCommands[0].Split(' ');
                        switch (metaInfo[0].ToLowerInvariant())
                        {
                            case "create":
                                switch (metaInfo[1].ToLowerInvariant())
                                {
                                    case "table":
                                        //Remove whitespace
                                        string tableName = GetAlphabeticChars(metaInfo[2]);
                                        // A repeated create table for the same name reuses the
                                        // existing DataTable and adds the new columns to it.
                                        if (dicDataTables.ContainsKey(tableName))
                                        {
                                            dataTable = dicDataTables[tableName];
                                        }
                                        else
                                        {
                                            dataTable = new DataTable(tableName);
                                            dicDataTables[tableName] = dataTable;
                                        }
                                        HandleCreateTableStatements(dataTable, currentCommands);
                                        break;
                                    case "index":
                                        // In CREATE INDEX name ON table, the table name is token
                                        // 4.
                                        string indexTableName = GetAlphabeticChars(metaInfo[4]);
                                        dataTable = dicDataTables[indexTableName];
                                        HandleCreateIndexStatements(dataTable, currentCommands);
                                        break;
                                    default:
                                        //Do nothing
                                        break;
                                }
                                break;
                            case "alter":
                                string alterTableName = GetAlphabeticChars(metaInfo[2]);
                                // The SortedDictionary indexer throws if no earlier batch created
                                // this table.
                                dataTable = dicDataTables[alterTableName];
                                HandleAlterTableStatements(dicDataTables, dataTable, currentCommands);
                                break;
                            default:
                                break;
                        }
                    }
                    // Cleared after every GO, whether or not the batch was recognised.
                    currentCommands.Clear();
                }
                else
                {
                    currentCommands.Add(newStatementTrim);
                }
            }

            return dicDataTables;
        }
        /// <summary>
        /// Reads the file with Encoding.Default, one array entry per line, and parses it as above.
        /// </summary>
        public static SortedDictionary<string, DataTable> Parse(string filePath)
        {
            return Parse(File.ReadAllLines(filePath, Encoding.Default));
        }
    }
}
