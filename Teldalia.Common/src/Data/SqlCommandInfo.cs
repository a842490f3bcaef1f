/*
 * Base for parsed SQL statements: keeps the statement text and splits it into a map from each
 * recognised keyword to the words that follow it. The constructor calls the virtual Parse, so a
 * subclass override runs during base construction, after the subclass's field initializers but
 * before its constructor body. Subclasses report their SqlCommandType and may refine IsKeyword or
 * Parse. The protected string helpers let them pick names out of the map.
 */
namespace Teldalia.Common.Data
{
    using System;
    using System.Collections.Generic;
    using Teldalia.Common;
    using Teldalia.Common.Data.Sql.Adapter;
    using Teldalia.Common.Entities;

    public abstract class SqlCommandInfo
    {
        protected ISqlAdapter _sqlAdapter;
        protected string _statement;

        /// <summary>
        /// Gets key-value pair after call Parse()
        /// </summary>
        protected Dictionary<string, string> _dicKeyValues = new Dictionary<string, string>();

        /// <summary>
        /// Abstract property, gets command type. ReadOnly
        /// </summary>
        public abstract SqlCommandType CommandType { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statement"></param>
        public SqlCommandInfo(ISqlAdapter sqlAdapter, string statement)
        {
            this._sqlAdapter = sqlAdapter;
            this._statement = statement;

            // Receives the text untrimmed; the base Parse trims its own copy before splitting.
            Parse(statement);
        }

        /// <summary>
        /// Gets source statement
        /// </summary>
        public string SourceStatement
        {
            get
            {
                return _statement;
            }
        }

        /// <summary>
        /// Gets key-value pair after call Parse().
        /// </summary>
        public Dictionary<string, string> KeyValues
        {
            get
            {
                return _dicKeyValues;
            }
        }

        
        /// <summary>
        /// Text before the first foundChar, or all of it when the char is absent; "Users;" with ';'
        /// gives "Users".
        /// </summary>
        protected string GetLeft(string statement, char foundChar)
        {
            int endChar = statement.IndexOf(foundChar);
            if (endChar < 0)
            {
                return statement;
            }
            return statement.Substring(0, endChar);
        }
        /// <summary>
        /// Text from after the first start char to the last end char; empty with no start char, and
        /// running to the end with no end char.
        /// </summary>
        protected string GetSubstring(string statement, char start, char end)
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
        protected string GetBracketValue(string statement)
        {
            return GetSubstring(statement, '(', ')');
        }
        /// <summary>
        /// Keeps ASCII letters, digits and underscores only; "[dbo]." gives "dbo".
        /// </summary>
        protected string GetAlphabeticChars(string source)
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
        /// Comparison ignores case; any word equal to one of these opens a new key in the map.
        /// </summary>
        protected virtual bool IsKeyword(string part)
        {
            switch (part.ToLowerInvariant())
            {
                case "insert":
                case "delete":
                case "update":
                case "select":
                case "top":
                case "into":
                case "values":
                case "from":
                case "where":
                case "set":
                case "alter":
                case "create":
                case "database":
                case "exec":
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Parse a statement to key-value pair.
        /// </summary>
        /// <param name="statement">Source SQL Statement</param>
        /// <returns></returns>
        protected virtual void Parse(string statement)
        {
            // Splits on spaces outside single quotes. A keyword becomes the current key with an
            // empty value, and every other word is appended to the current key with one space.
            // "delete from Users where ID = 5;" gives delete → "", from → "Users", where → "ID =
            // 5;".
            statement = statement.Trim();
            string currentKeyword = string.Empty;
            string currentStr = string.Empty;
            bool isInString = false;
            for (int i = 0; i < statement.Length; i++)
            {
                switch (statement[i])
                {
                    case ' ':
                        // A space inside quotes, or one arriving before any word is collected,
                        // falls through and is kept in the word text.
                        if (!isInString && !string.IsNullOrEmpty(currentStr))
                        {
                            if (IsKeyword(currentStr))
                            {
                                currentKeyword = currentStr.ToLowerInvariant();
                                // A repeated keyword resets its entry, so only the words after its
                                // last occurrence are kept.
                                _dicKeyValues[currentKeyword] = string.Empty;

                            }
                            else
                            {
                                // A leading word that is not a keyword lands under the "" key.
                                // That key is created on first use.
                                if (!_dicKeyValues.ContainsKey(currentKeyword))
                                {
                                    _dicKeyValues[currentKeyword] = string.Empty;
                                }
                                if (_dicKeyValues[currentKeyword].Length > 0)
                                {                                    
                                    _dicKeyValues[currentKeyword] += " ";
                                }
                                _dicKeyValues[currentKeyword] += currentStr;
                            }
                            currentStr = string.Empty;
                            continue;
                        }
                        break;
                    case '\'':
                        // Quotes are kept in the word. The next quote always ends a quoted span,
                        // and a doubled quote ends and reopens it, so spaces inside stay within
                        // one word.
                        if (isInString)
                        {
                            if (i + 1 <= statement.Length || statement[i + 1] != '\'')
                            {
                                isInString = false;
                            }
                        }
                        else
                        {
                            isInString = true;
                        }
                        break;
                }
                currentStr += statement[i];
            }
            // The last word has no space after it and is flushed here, trailing semicolon
            // included.
            if (!string.IsNullOrEmpty(currentStr))
            {
                if (!_dicKeyValues.ContainsKey(currentKeyword))
                {
                    _dicKeyValues[currentKeyword] = string.Empty;
                }
                if (_dicKeyValues[currentKeyword].Length > 0)
                {
                    _dicKeyValues[currentKeyword] += " ";
                }
                _dicKeyValues[currentKeyword] += currentStr;
            }
        }
    }
}
