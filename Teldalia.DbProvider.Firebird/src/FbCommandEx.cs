using System;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using System.IO;

namespace Teldalia.DbProvider.Firebird
{
  /// <summary>
  /// Wraps an FbCommand so that ExecuteNonQuery can run a multi-line script one statement at a
  /// time; every other member passes straight through to the wrapped command.
  /// </summary>
  public class FbCommandEx : DbCommand
  {
    #region Fields

    private FbCommand fbCommand;

    #endregion

    #region Constructors

    public FbCommandEx()
      : base()
    {
      fbCommand = new FbCommand();
    }

    public FbCommandEx(string cmdText)
      : base()
    {
      fbCommand = new FbCommand(cmdText);
    }

    public FbCommandEx(string cmdText, FbConnection connection)
      : base()
    {
      fbCommand = new FbCommand(cmdText, connection);
    }

    public FbCommandEx(string cmdText, FbConnection connection, FbTransaction transaction)
      : base()
    {
      fbCommand = new FbCommand(cmdText, connection, transaction);
    }

    #endregion

    #region Methods
 
    public override void Cancel()
    {
      fbCommand.Cancel();
    }
    /// <summary>
    /// Create a new instance of FbParameter class.
    /// </summary>
    /// <returns>A FbParameter object.</returns>
    public FbParameter CreateParameter()
    {
      return fbCommand.CreateParameter();
    }
    public override int ExecuteNonQuery()
    {
      // CommandText is overwritten for each statement, so the script is kept here and restored
      // once the loop finishes.
      var heldSql = fbCommand.CommandText;
      var rowsAffected = 0;
      // Statements are gathered line by line: non-empty lines are joined with a space, and the
      // batch runs when a line ends in ';' outside a start/end block.
      using (var sr = new StringReader(heldSql))
      {
        var line = string.Empty;
        var statement = string.Empty;
        var inStartBlock = false;

        while ((line = sr.ReadLine()) != null)
        {
          // Empty lines are skipped, so the index into the line's last character below never meets
          // an empty string.
          if (!string.IsNullOrEmpty(line))
          {
            if (!string.IsNullOrEmpty(statement))
              statement += " ";
            statement += line;

            // A line beginning "start" (case-insensitive) opens a block whose inner semicolons do
            // not end the statement; a line beginning "end" closes it.
            if (line.StartsWith("start", true, new System.Globalization.CultureInfo("en-US")))
              inStartBlock = true;
            else if (line.StartsWith("end", true, new System.Globalization.CultureInfo("en-US")))
              inStartBlock = false;

            // Only the last character is checked, so trailing whitespace after ';' keeps the
            // statement open until a later line.
            if (!inStartBlock && line[line.Length - 1] == ';')
            {
              fbCommand.CommandText = statement;
              // Row counts from each statement are summed, e.g. 3 and 2 give 5.
              rowsAffected += fbCommand.ExecuteNonQuery();
              statement = string.Empty;
            }
          }
        }
        // Text left after the last ';', or an unclosed start block, still runs as one final
        // statement.
        if (!string.IsNullOrEmpty(statement))
        {
          fbCommand.CommandText = statement;
          rowsAffected += fbCommand.ExecuteNonQuery();
        }
      }

      // Reached only when every statement succeeds; if one throws, CommandText is left holding
      // that statement.
      fbCommand.CommandText = heldSql;

      return rowsAffected;
    }
    public FbDataReader ExecuteReader()
    {
      return fbCommand.ExecuteReader();
    }
    /// <summary>
    /// Sends the <see cref="FbCommand.CommandText"/> to the <see cref="FbCommand.Connection"/> and builds an
    /// <see cref="FbDataReader"/> using one of the <see cref="CommandBehavior"/> values.
    /// </summary>
    /// <param name="behavior">One of the <see cref="CommandBehavior"/> values.</param>
    /// <returns>A <see cref="FbDataReader"/> object.</returns>
    public FbDataReader ExecuteReader(CommandBehavior behavior)
    {
      return fbCommand.ExecuteReader(behavior);
    }
    public override object ExecuteScalar()
    {
      return fbCommand.ExecuteScalar();
    }
    public override void Prepare()
    {
      fbCommand.Prepare();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the <see cref="FbCommand.CommandPlan"/> of the last executed query.
    /// </summary>
    public string CommandPlan
    {
      get { return fbCommand.GetCommandPlan(); }
    }
    public override string CommandText
    {
      get { return fbCommand.CommandText; }
      set { fbCommand.CommandText = value; }
    }
    /// <summary>
    /// Gets or sets the wait time before terminating the attempt
    /// to execute a command and generating an error.
    /// </summary>
    public override Int32 CommandTimeout
    {
      get { return fbCommand.CommandTimeout; }
      set { fbCommand.CommandTimeout = value; }
    }
    public override CommandType CommandType
    {
      get { return fbCommand.CommandType; }
      set { fbCommand.CommandType = value; }
    }
    /// <summary>
    /// Gets or sets the <see cref="FbConnection"/> used by this instance of the FbCommand.
    /// </summary>
    /// <value>The connection to a data source. The default value is a null reference.</value>
    public FbConnection Connection
    {
      get { return fbCommand.Connection; }
      set { fbCommand.Connection = value; }
    }
    protected override DbConnection DbConnection
    {
      get { return fbCommand.Connection; }
      set { fbCommand.Connection = (FbConnection)value; }
    }
    protected override DbParameterCollection DbParameterCollection
    {
      get { return fbCommand.Parameters; }
    }
    protected override DbTransaction DbTransaction
    {
      get { return fbCommand.Transaction; }
      set { fbCommand.Transaction = (FbTransaction)value; }
    }
    public override bool DesignTimeVisible
    {
      get { return fbCommand.DesignTimeVisible; }
      set { fbCommand.DesignTimeVisible = value; }
    }
    /// <summary>
    /// Gets or sets the number of rows to return per fetch operation (internal buffer size).
    /// </summary>
    /// <value>
    /// The number of rows to return per fetch operation.
    /// </value>
    public int FetchSize
    {
      get { return fbCommand.FetchSize; }
      set { fbCommand.FetchSize = value; }
    }
    /// <summary>
    /// Gets the <see cref="FbParameterCollection"/>.
    /// </summary>
    /// <value>The parameters of the SQL statement or stored procedure. The default is an empty collection.</value>
    public FbParameterCollection Parameters
    {
      get { return fbCommand.Parameters; }
    }
    /// <summary>
    /// Gets or sets the <see cref="FbTransaction"/> the command executes in.
    /// </summary>
    public FbTransaction Transaction
    {
      get { return fbCommand.Transaction; }
      set { fbCommand.Transaction = value; }
    }
    /// <summary>
    /// Gets or sets how command results are applied to the Update when used by the
    /// <see cref="FbDataAdapter.Update"/> method of the <see cref="FbDataAdapter"/>.
    /// </summary>
    public override UpdateRowSource UpdatedRowSource
    {
      get { return fbCommand.UpdatedRowSource; }
      set { fbCommand.UpdatedRowSource = value; }
    }

    #endregion

    #region Protected methods

    protected override DbParameter CreateDbParameter()
    {
      return fbCommand.CreateParameter();
    }
    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
      return fbCommand.ExecuteReader(behavior);
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing)
        fbCommand.Dispose();
      base.Dispose(disposing);
    }

    #endregion
  }
}
