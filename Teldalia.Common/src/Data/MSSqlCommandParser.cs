/*
 * Splits a SQL script, given as lines, into single statements and wraps each in a SqlCommandInfo
 * subclass chosen by its first word. Load walks the lines character by character, dropping GO
 * lines, block comments and line comments. It ends a statement at each semicolon outside quotes
 * and at the end of every line. AddCommandInfo then classifies the text and appends it to
 * Commands, and each command object parses its own text as it is constructed, using the
 * ISqlAdapter given here.
 */
namespace Teldalia.Common.Data
{
    using System;
    using System.Collections.Generic;
    using Teldalia.Common;
    using Teldalia.Common.Data.Sql.Adapter;
    public class MSSqlCommandParser
    {
        /// <summary>
        /// Passed unchanged to every command object created by AddCommandInfo.
        /// </summary>
        private ISqlAdapter _sqlAdapter;

        /// <summary>
        /// Cleared at the start of each Load, so it only holds the most recently loaded script.
        /// </summary>
        private List<SqlCommandInfo> _commands = new List<SqlCommandInfo>();
        /// <summary>
        /// Constructor
        /// </summary>
        public MSSqlCommandParser(ISqlAdapter sqlAdapter)
        {
            this._sqlAdapter = sqlAdapter;
        }

        /// <summary>
        /// Construct and load data from the list of string
        /// </summary>
        /// <param name="sql"></param>
        public MSSqlCommandParser(ISqlAdapter sqlAdapter, string[] sql)
        {
            this._sqlAdapter = sqlAdapter;
            Load(sql);
        }

        /// <summary>
        /// Gets all commands after call Load.
        /// </summary>
        public List<SqlCommandInfo> Commands
        {
            get
            {
                // Returns the live list, not a copy; a later Load clears and refills this same
                // instance.
                return _commands;
            }
        }

        /// <summary>
        /// Add command information
        /// </summary>
        /// <param name="statement"></param>
        protected void AddCommandInfo(string statement)
        {
            SqlCommandInfo command = null;
            // The keyword is the text before the first space, so a statement must contain a space.
            // A statement starting with a space gets an empty keyword and becomes an unknown
            // command.
            string keyword = statement.Substring(0, statement.IndexOf(' '));
            // Matching ignores case; anything other than insert, delete or update, select
            // included, becomes SqlUnknownCommandInfo.
            switch (keyword.ToLowerInvariant())
            {
                case "insert":
                    command = new SqlInsertCommandInfo(this._sqlAdapter, statement);
                    break;
                case "delete":
                    command = new SqlDeleteCommandInfo(this._sqlAdapter, statement);
                    break;
                case "update":
                    command = new SqlUpdateCommandInfo(this._sqlAdapter, statement);
                    break;
                default:
                    command = new SqlUnknownCommandInfo(this._sqlAdapter, statement);
                    break;
            }
            _commands.Add(command);
        }
        /// <summary>
        /// Load all statements from the script lines.
        /// </summary>
        /// <param name="scripts">The script that defines the database.</param>
        public void Load(string[] scripts)
        {
            _commands.Clear();

            string newStatement = string.Empty;
            string currentCommand = string.Empty;
            int isInCommentStyle = 0;
            for (int i = 0; i < scripts.Length; i++)
            {
                newStatement = scripts[i].Trim();
                if (!string.IsNullOrEmpty(newStatement))
                {
                    // Any trimmed line whose first two letters are go, in any case, is skipped
                    // whole.
                    if (newStatement.Length >= 2
                        && string.Equals(newStatement.Substring(0, 2), "go", StringComparison.OrdinalIgnoreCase))
                    {
                        continue; //Ignore GO statement.
                    }
                    // Quote state restarts on every line, as does the statement text, so neither
                    // carries over a line break.
                    bool isInString = false;
                    for (int j = 0; j < newStatement.Length; j++)
                    {
                        switch (newStatement[j])
                        {
                            case '*':
                                if (isInCommentStyle > 0)
                                {
                                    if (j + 1 < newStatement.Length && newStatement[j + 1] == '/')
                                    {
                                        //End comment style.
                                        isInCommentStyle--;
                                        j++;
                                        continue;
                                    }
                                    continue;
                                }
                                break;
                            case '/':
                                if (!isInString)
                                {
                                    if (j + 1 < newStatement.Length && newStatement[j + 1] == '*')
                                    {
                                        //Extended comment style.
                                        isInCommentStyle++;
                                        j++;
                                        continue;
                                    }
                                }
                                break;
                            case '-':
                                if (isInCommentStyle > 0)
                                {
                                    continue;
                                }
                                if (!isInString)
                                {
                                    // Outside quotes and block comments, -- discards the rest of
                                    // the line.
                                    if (j + 1 < newStatement.Length && newStatement[j + 1] == '-')
                                    {
                                        //String comment style.
                                        //Move to end of statement.
                                        j = newStatement.Length;
                                        continue;
                                    }
                                }
                                break;
                            case '\'':
                                // Quotes are kept in the statement text; a doubled quote toggles
                                // twice and leaves the state unchanged.
                                isInString = !isInString;
                                break;
                            case ';':
                                if (isInCommentStyle > 0)
                                {
                                    continue;
                                }
                                if (isInString)
                                {
                                    break;
                                }
                                if (!string.IsNullOrEmpty(currentCommand.Trim()))
                                {
                                    // The terminating semicolon stays on the statement, e.g.
                                    // "insert into T values (1);". A bare semicolon with no text
                                    // before it adds nothing.
                                    AddCommandInfo(currentCommand + newStatement[j]);
                                }
                                currentCommand = string.Empty;
                                continue;
                            default:
                                if (isInCommentStyle > 0)
                                {
                                    continue;
                                }
                                break;
                        }
                        
                        currentCommand += newStatement[j];
                    }
                    // The end of a line also ends the statement, so text without a semicolon still
                    // becomes a command, and a statement split over two lines becomes two
                    // commands.
                    if (!string.IsNullOrEmpty(currentCommand.Trim()))
                    {
                        AddCommandInfo(currentCommand);
                    }
                    currentCommand = string.Empty;
                }
            }
        }
    }
}
