/*
 * Parses an UPDATE statement into its target name and a map of column names to raw value text.
 * After base.Parse runs, the sections under the keys "update" and "set" are read. The SET text is
 * split on commas outside single quotes, and each piece is split at its first '='.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    public class SqlUpdateCommandInfo : SqlCommandInfo
    {
        #region  Fields 

        private string _targetName;
        /// <summary>
        /// Sorted by column name, not statement order; a repeated column makes Add throw
        /// ArgumentException.
        /// </summary>
        SortedDictionary<string, string> _columnValues = new SortedDictionary<string, string>();

        #endregion

        #region Constructor

        public SqlUpdateCommandInfo(ISqlAdapter sqlAdapter, string statement)
            : base(sqlAdapter, statement)
        {
        }

        #endregion

        #region Properties

        public override SqlCommandType CommandType
        {
            get { return SqlCommandType.Update; }
        }

        public SortedDictionary<string, string> ColumnValues
        {
            get { return _columnValues; }
        }

        public string TargetName
        {
            get { return _targetName; }
        }

        #endregion

        #region Methods

        protected override void Parse(String statement)
        {
            base.Parse(statement);

            _targetName = KeyValues["update"].Trim();

            List<string> cArray = SplitOutsideQuotes(KeyValues["set"]);
            int i; string cName; string cValue;
            foreach (string c in cArray)
            {
                // A piece without '=' gives -1 here, and Substring then throws
                // ArgumentOutOfRangeException.
                i = c.IndexOf('=');
                cName = GetAlphabeticChars(c.Substring(0, i));
                cValue = c.Substring(i + 1).Trim();
                _columnValues.Add(cName, cValue);
            }
        }

        private static List<string> SplitOutsideQuotes(string text)
        {
            List<string> parts = new List<string>();
            bool inQuotes = false;
            int start = 0;
            for (int k = 0; k < text.Length; k++)
            {
                if (text[k] == '\'')
                {
                    // Each quote flips the state, so a doubled quote inside a string flips twice
                    // and stays quoted. For example, "a = 1, b = 'x,y'" splits into "a = 1" and "
                    // b = 'x,y'".
                    inQuotes = !inQuotes;
                }
                else if (text[k] == ',' && !inQuotes)
                {
                    parts.Add(text.Substring(start, k - start));
                    start = k + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        #endregion
    }
}
