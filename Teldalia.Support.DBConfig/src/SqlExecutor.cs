/*
 * Runs SQL scripts against a database connection. ExecuteSqlFile reads a file and passes its text
 * to ExecuteSql, which splits the text into GO-separated batches and runs each one as a text
 * command. Before running, ALTER TABLE lines get WITH NOCHECK added after the table name. When
 * errors are not ignored, all batches share one transaction that is rolled back on a SQL error.
 * The connection is opened if needed and closed on exit.
 */
namespace Teldalia.Support.DBConfig
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text.RegularExpressions;

    public static class SqlExecutor
    {
        /// <summary>
        /// Transactions are used exactly when errors are not ignored, so a SQL error undoes every
        /// batch already run.
        /// </summary>
        public static void ExecuteSqlFile(DbConnection connection, string sqlFile, bool ignoreErrors, int timeout)
        {
            var sqlText = File.ReadAllText(sqlFile);
            ExecuteSql(connection, sqlText, !ignoreErrors, ignoreErrors, timeout);
        }

        public static void ExecuteSql(DbConnection connection, string sqlText, bool useTransactions, bool ignoreErrors, int timeout)
        {
            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                // Matches lines holding only GO in any case, optionally followed by whitespace or
                // semicolons; Split drops those lines, so "CREATE TABLE A (X INT)\nGO\nSELECT 1"
                // yields two batches.
                var goMatch = new Regex(@"^\s*(go|GO)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                var sql = goMatch.Split(sqlText);
                var transaction = useTransactions ? connection.BeginTransaction() : null;
                using (var command = connection.CreateCommand())
                {
                    command.Connection = connection;
                    // Zero or a negative value keeps the provider's default command timeout.
                    if (timeout > 0)
                    {
                        command.CommandTimeout = timeout;
                    }

                    if (useTransactions)
                    {
                        command.Transaction = transaction;
                    }

                    foreach (var s in sql)
                    {
                        var lowerS = s.ToLowerInvariant();
                        var alterIdx = -1;
                        // Empty segments and segments beginning with "go" are not run.
                        if (s.Length > 0 && !lowerS.StartsWith("go"))
                        {
                            alterIdx = lowerS.IndexOf("alter table");
                            // Rewriting happens only when the first "alter table" in the batch
                            // begins right after a newline; an occurrence at index 0 leaves the
                            // batch unchanged.
                            if (alterIdx > 0 && lowerS[alterIdx - 1] == '\n')
                            {
                                var newSql = string.Empty;
                                // Splits on CRLF only and rejoins every line with CRLF, so only
                                // lines containing "alter table" change.
                                foreach (var l in s.Split(new[] { "\r\n" }, StringSplitOptions.None))
                                {
                                    if (l.ToLowerInvariant().Contains("alter table"))
                                    {
                                        // The table name may be bracketed and dot-qualified:
                                        // "ALTER TABLE [dbo].[T] ADD ..." becomes "ALTER TABLE
                                        // [dbo].[T] WITH NOCHECK ADD ...".
                                        newSql += string.Format("{0}\r\n", Regex.Replace(l, @"(alter\s+table\s+(?:\[[^\]]*\]|[^\s\[\].]+)(?:\.(?:\[[^\]]*\]|[^\s\[\].]+))*)", "$1 WITH NOCHECK", RegexOptions.IgnoreCase));
                                    }
                                    else
                                    {
                                        newSql += string.Format("{0}\r\n", l);
                                    }
                                }

                                command.CommandText = newSql;
                            }
                            else
                            {
                                command.CommandText = s;    
                            }
                            
                            command.CommandType = CommandType.Text;
                            try
                            {
                                command.ExecuteNonQuery();
                            } catch (SqlException e)
                            {
                                // When errors are not ignored, any SQL error rolls back the
                                // transaction before it propagates.
                                if (!ignoreErrors)
                                {
                                    if (useTransactions)
                                    {
                                        transaction.Rollback();
                                    }

                                    throw;
                                }

                                // When errors are ignored, only these four error numbers are
                                // tolerated and the next batch runs; any other SQL error still
                                // propagates.
                                switch (e.Number)
                                {
                                    case 1767:
                                    case 1779:
                                    case 1913:
                                    case 2714:
                                        break;
                                    default:
                                        throw;
                                }
                            }
                        }
                    }
                }

                if (useTransactions)
                {
                    // Commits only after every batch has either succeeded or been tolerated.
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closes the connection on every exit, even when it was already open on entry.
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
            }
        }
    }
}
