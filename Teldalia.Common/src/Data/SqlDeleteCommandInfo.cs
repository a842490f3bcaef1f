/*
 * Parses a DELETE statement into its target table and a list of WHERE conditions. The base
 * constructor's call to Parse runs the override here: it fills the keyword map, reads the table
 * from the delete or from entry, then walks the where text word by word. That walk builds
 * WhereClause objects holding column, operator, value and the logical operator that follows each.
 * WhereClause turns the stored operator strings into LogicOperator and DbComparison values,
 * defaulting to And and Equals.
 */
namespace Teldalia.Common.Data
{
    using System;
    using System.Collections.Generic;
    using Teldalia.Common;
    using Teldalia.Common.Data.Sql.Adapter;
    using Teldalia.Common.Entities;

    public class SqlDeleteCommandInfo : SqlCommandInfo
    {
        /// <summary>
        /// Table name with brackets and trailing semicolon removed.
        /// </summary>
        private string _tableSource;
        /// <summary>
        /// A list for where clauses
        /// </summary>
        private List<SqlDeleteCommandInfo.WhereClause> _whereClauses = new List<SqlDeleteCommandInfo.WhereClause>();
        
        /// <summary>
        /// A delete statement
        /// </summary>
        /// <param name="statement"></param>
        public SqlDeleteCommandInfo(ISqlAdapter sqlAdapter, string statement)
            : base(sqlAdapter, statement)
        {
        }
        /// <summary>
        /// Gets command type.
        /// </summary>
        public override SqlCommandType CommandType
        {
            get
            {
                return SqlCommandType.Delete;
            }
        }
        /// <summary>
        /// Gets table source of this delete statement.
        /// </summary>
        public string TableSource
        {
            get
            {
                return _tableSource;
            }
        }
        /// <summary>
        /// Gets where clause. If there are more than one where clause that through AND or OR LogicOperator.
        /// </summary>
        public List<WhereClause> WhereClauses
        {
            get
            {
                return _whereClauses;
            }
        }

        /// <summary>
        /// Expects a word that is already lower-cased, as the caller in Parse supplies.
        /// </summary>
        protected bool IsLogicalOperator(string part)
        {

            switch (part)
            {
                case "and":
                case "or":
                    {
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// Only these five exact symbols count, so an operator must stand alone between spaces;
        /// &lt;&gt; or != are not recognised.
        /// </summary>
        protected bool IsComparisonOperator(string part)
        {
            switch (part)
            {
                case ">":
                case ">=":
                case "<":
                case "<=":
                case "=":
                    {
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// Trims and removes trailing semicolons, so " 5 ;" gives "5"; null and empty values come
        /// back unchanged.
        /// </summary>
        private static string GetConditionValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Trim().TrimEnd(';').Trim();
        }
        /// <summary>
        /// Parse source statement.
        /// </summary>
        protected override void Parse(string statement)
        {
            // Runs while the base constructor is still executing; _whereClauses already exists
            // because field initializers run before the base constructor.
            base.Parse(statement);

            //Check delete or from
            if (!string.IsNullOrEmpty(_dicKeyValues["delete"]))
            {
                // Words right after DELETE mean the DELETE table form, and an empty delete entry
                // means DELETE FROM table. The statement must contain the delete keyword, or this
                // lookup throws.
                _tableSource = GetAlphabeticChars(GetLeft(_dicKeyValues["delete"], ';'));
            }
            else
            {
                //it's delete from statement
                _tableSource = GetAlphabeticChars(GetLeft(_dicKeyValues["from"], ';'));
            }
            if (_dicKeyValues.ContainsKey("where"))
            {
                // Split on single spaces, so a quoted value containing spaces is rebuilt by
                // joining its pieces with one space.
                string[] whereClause = _dicKeyValues["where"].Split(' ');
                string currentStr = string.Empty;
                WhereClause where = new WhereClause();
                // "ID = 5 AND Name = 'a b';" yields ID = 5 with LogicOperator AND, then Name = 'a
                // b' with no logical operator.
                foreach (string strClause in whereClause)
                {
                    // Lower-cased only for the operator checks; stored text keeps its original
                    // case.
                    currentStr = strClause.Trim().ToLowerInvariant();

                    if (IsLogicalOperator(currentStr))
                    {
                        where.LogicOperator = strClause.Trim();
                        // Each condition is added when its logical operator is reached and a
                        // new WhereClause is started for the next one.
                        where.Value = GetConditionValue(where.Value);
                        // The logical operator is stored on the clause before it, joining that
                        // clause to the next one.
                        _whereClauses.Add(where);
                        where = new WhereClause();
                    }
                    else if (IsComparisonOperator(currentStr))
                    {
                        where.Operator = strClause.Trim();
                    }
                    else if (string.IsNullOrEmpty(where.Operator))
                    {
                        where.Column = GetAlphabeticChars(strClause.Trim());
                    }
                    else
                    {
                        where.Value = string.IsNullOrEmpty(where.Value) ? strClause.Trim() : where.Value + " " + strClause.Trim();
                    }
                }
                // A trailing clause is added only when it has a column, so text ending in AND or
                // OR adds nothing more.
                if (!string.IsNullOrEmpty(where.Column))
                {
                    where.Value = GetConditionValue(where.Value);
                    _whereClauses.Add(where);
                }
            }
        }

        /// <summary>
        /// A class that indicate the where clause of delete statement.
        /// </summary>
        public class WhereClause
        {
            /// <summary>
            /// AND or OR text as written after this clause; null on the last clause.
            /// </summary>
            private string _logicOperator;
            private string _column;
            private string _comparisonOperator;
            private string _value;

            /// <summary>
            /// Gets or sets logic operator
            /// </summary>
            public string LogicOperator
            {
                get
                {
                    return _logicOperator;
                }
                set
                {
                    _logicOperator = value;
                }
            }

            /// <summary>
            /// Gets or sets column name
            /// </summary>
            public string Column
            {
                get
                {
                    return _column;
                }
                set
                {
                    _column = value;
                }
            }
            /// <summary>
            /// Gets or sets the operator that use to compare left operand and right operand
            /// ">", ">=", "=", "<=", "<"
            /// </summary>
            public string Operator
            {
                get
                {
                    return _comparisonOperator;
                }
                set
                {
                    _comparisonOperator = value;
                }
            }

            /// <summary>
            /// Gets or sets the value what compare to
            /// </summary>
            public string Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                }
            }
            /// <summary>
            /// Get Operator enum
            /// </summary>
            /// <returns></returns>
            public LogicOperator GetLogicOperator()
            {
                // Null or empty, as on the last clause, gives And.
                if (string.IsNullOrEmpty(_logicOperator))
                {
                    return Teldalia.Common.Data.LogicOperator.And;
                }
                // Compares against the LogicOperator enum names ignoring case; text matching no
                // name also gives And.
                string[] enumNames = Enum.GetNames(typeof(Teldalia.Common.Data.LogicOperator));
                foreach (string enumName in enumNames)
                {
                    if (string.Equals(enumName, _logicOperator, StringComparison.OrdinalIgnoreCase))
                    {
                        return (Teldalia.Common.Data.LogicOperator)Enum.Parse(typeof(Teldalia.Common.Data.LogicOperator), enumName);
                    }
                }
                return Teldalia.Common.Data.LogicOperator.And;
            }
            /// <summary>
            /// Get comparison operator of type ComparisonOperator 
            /// </summary>
            /// <returns></returns>
            public DbComparison GetComparisonOperator()
            {
                // A missing operator and any unlisted text both map to DbComparison.Equals.
                if (string.IsNullOrEmpty(_comparisonOperator))
                {                    
                    return DbComparison.Equals;
                }
                else
                {
                    switch (_comparisonOperator)
                    {
                        case ">":
                            return DbComparison.GreaterThan;
                        case ">=":
                            return DbComparison.GreaterOrEquals;
                        case "=":
                            return DbComparison.Equals;
                        case "<=":
                            return DbComparison.LessOrEquals;
                        case "<":
                            return DbComparison.LessThan;
                        default:
                            return DbComparison.Equals;
                    }
                }
            }
        }
    }
}
