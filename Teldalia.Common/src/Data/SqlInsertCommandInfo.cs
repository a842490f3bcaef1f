using System;
using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Splits a captured INSERT statement into a target name, column names and values. Columns and
    /// Values both keep statement order.
    /// </summary>
    public class SqlInsertCommandInfo : SqlCommandInfo
    {
        #region  Fields 

        private string _targetName;
        private List<string> _columns = new List<string>();
        private List<string> _values = new List<string>();

        #endregion

        #region Constructor

        public SqlInsertCommandInfo(ISqlAdapter sqlAdapter, string statement)
            : base(sqlAdapter, statement)
        {

        }

        #endregion

        #region Properties

        public override SqlCommandType CommandType
        {
            get { return SqlCommandType.Insert; }
        }

        public List<string> Columns
        {
            get { return _columns; }
        }

        public List<string> Values
        {
            get { return _values; }
        }

        public string TargetName
        {
            get { return _targetName; }
        }

        #endregion

        #region Methods

        protected override void Parse(string statement)
        {
            // base.Parse must run first because every step below reads KeyValues.
            base.Parse(statement);

            // Without an INTO keyword, the target and the column list are read from the text that
            // follows INSERT.
            if (KeyValues.ContainsKey("into"))  //something like INSERT INTO XXXX VALUES()
            {
                _targetName = GetLeft(KeyValues["into"], '(');
                _targetName = GetAlphabeticChars(_targetName);
                String columnString = GetBracketValue(KeyValues["into"]);
                foreach (string cName in columnString.Split(','))
                {
                    _columns.Add(GetAlphabeticChars(cName));
                }
            }
            else  //something like INSERT XXXX VALUES()
            {
                _targetName = GetLeft(KeyValues["insert"], '(');
                _targetName = GetAlphabeticChars(_targetName);
                String columnString = GetBracketValue(KeyValues["insert"]);
                foreach (string cName in columnString.Split(','))
                {
                    _columns.Add(GetAlphabeticChars(cName));
                }
            }

            //to support a string value with comma, e.g: INSERT XXXX VALUES(20090602, '141156,896', Node, ERPNodeID)
            string tempString = string.Empty;
            int indexMatched = -1;
            // Splitting on every comma also splits quoted values that contain commas, so the loop
            // below joins those pieces again.
            string[] statementArray = GetBracketValue(KeyValues["values"]).Split(',');
            for(int i=0; i< statementArray.Length; i++)
            {
                indexMatched = statementArray[i].IndexOf('\''); //check if has the symbol sign '
                if (indexMatched >= 0)
                {
                    if (statementArray[i].IndexOf('\'', indexMatched + 1) > indexMatched)// if has the second symbol sign ', it means there is a parameter that contains , inside, e.g: '141156,896'
                    {
                        // Quoted values are passed through the adapter's GetSqlStringValue, and
                        // unquoted ones are not.
                        _values.Add(_sqlAdapter.GetSqlStringValue(GetSubstring(statementArray[i].Trim(), '\'', '\'')));
                    }
                    else //or if there is only one sign ', it means the parameter contains , inside, e.g: '141156, 896'
                    {
                        // For example, VALUES(1, 'a,b', X) splits into "1", " 'a", "b'" and " X".
                        // The piece " 'a" has only one quote, so pieces are joined up to "b'" to
                        // give " 'a,b'", which yields three values.
                        tempString = statementArray[i];
                        // This inner loop moves the same index forward, so the outer loop carries
                        // on after the piece that holds the closing quote.
                        for (i++; i < statementArray.Length; i++) //try to find the sign of next symbol sign ', e.g: '141156, 896'
                        {
                            if (statementArray[i].IndexOf('\'') >= 0)
                            {
                                tempString += "," + statementArray[i];
                                _values.Add(_sqlAdapter.GetSqlStringValue(GetSubstring(tempString.Trim(), '\'', '\'')));
                                break;
                            }
                            else
                            {
                                tempString += "," + statementArray[i];
                            }
                        }
                    }
                }
                else // no parameter contains string value
                {
                    // Unquoted values such as numbers or identifiers are kept as raw trimmed text.
                    _values.Add(statementArray[i].Trim());
                }
            }
        }

        #endregion
    }
}
