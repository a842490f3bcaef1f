/*
 * Wraps the Firebird client's connection string builder and adds an "initial catalog" value, which
 * is kept in its own field beside the wrapped builder. Load rebuilds both from a raw string: the
 * whole string goes to the Firebird builder, and the catalog pair is read out separately. ToString
 * joins them again with the catalog first. Reading ConnectionString and assigning the result back
 * re-parses the same values. Almost every other property reads or writes the wrapped builder
 * directly.
 */
using System;
using System.Data;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Teldalia.DbProvider.Firebird
{
  public class FbConnectionStringBuilderEx
  {
    #region Private Fields.

    FbConnectionStringBuilder connectionBuilder;

    string initialCatalog = String.Empty;

    #endregion

    #region Constructors.

    /// <summary>
    /// The chained constructor runs Load with null, and then Load runs again with an empty string.
    /// The second call replaces the builder and resets the catalog.
    /// </summary>
    public FbConnectionStringBuilderEx()
      : this((string)null)
    {
      Load(String.Empty);
    }

    public FbConnectionStringBuilderEx(string connectionString)
    {
      Load(connectionString);
    }

    #endregion

    #region Public Members.

    /// <summary>
    /// Assigning this replaces the wrapped builder completely, so values that were set earlier
    /// through the other properties are lost.
    /// </summary>
    public string ConnectionString
    {
      get
      {
        return ToString();
      }
      set
      {
        Load(value);
      }
    }

    public string UserID
    {
      get
      {
        return connectionBuilder.UserID;
      }
      set
      {
        connectionBuilder.UserID = value;
      }
    }

    public string Password
    {
      get
      {
        return connectionBuilder.Password;
      }
      set
      {
        connectionBuilder.Password = value;
      }
    }

    public string DataSource
    {
      get
      {
        return connectionBuilder.DataSource;
      }
      set
      {
        connectionBuilder.DataSource = value;
      }
    }

    public int Port
    {
      get
      {
        return connectionBuilder.Port;
      }
      set
      {
        connectionBuilder.Port = value;
      }
    }

    public string Database
    {
      get
      {
        return connectionBuilder.Database;
      }
      set
      {
        connectionBuilder.Database = value;
      }
    }
    /// <summary>
    /// The value lives only in this class, so setting it never changes the wrapped builder's own
    /// string.
    /// </summary>
    public string InitialCatalog
    {
      get
      {
        return initialCatalog;
      }
      set
      {
        initialCatalog = value;
      }
    }
    public int PacketSize
    {
      get
      {
        return connectionBuilder.PacketSize;
      }
      set
      {
        connectionBuilder.PacketSize = value;
      }
    }

    public string Role
    {
      get
      {
        return connectionBuilder.Role;
      }
      set
      {
        connectionBuilder.Role = value;
      }
    }

    public int Dialect
    {
      get
      {
        return connectionBuilder.Dialect;
      }
      set
      {
        connectionBuilder.Dialect = value;
      }
    }

    public string Charset
    {
      get
      {
        return connectionBuilder.Charset;
      }
      set
      {
        connectionBuilder.Charset = value;
      }
    }

    public int ConnectionTimeout
    {
      get
      {
        return connectionBuilder.ConnectionTimeout;
      }
      set
      {
        connectionBuilder.ConnectionTimeout = value;
      }
    }

    public bool Pooling
    {
      get
      {
        return connectionBuilder.Pooling;
      }
      set
      {
        connectionBuilder.Pooling = value;
      }
    }

    public int ConnectionLifeTime
    {
      get
      {
        return connectionBuilder.ConnectionLifeTime;
      }
      set
      {
        connectionBuilder.ConnectionLifeTime = value;
      }
    }

    public int MinPoolSize
    {
      get
      {
        return connectionBuilder.MinPoolSize;
      }
      set
      {
        connectionBuilder.MinPoolSize = value;
      }
    }

    public int MaxPoolSize
    {
      get
      {
        return connectionBuilder.MaxPoolSize;
      }
      set
      {
        connectionBuilder.MaxPoolSize = value;
      }
    }

    public int FetchSize
    {
      get
      {
        return connectionBuilder.FetchSize;
      }
      set
      {
        connectionBuilder.FetchSize = value;
      }
    }

    public FbServerType ServerType
    {
      get
      {
        return connectionBuilder.ServerType;
      }
      set
      {
        connectionBuilder.ServerType = value;
      }
    }

    public IsolationLevel IsolationLevel
    {
      get
      {
        return connectionBuilder.IsolationLevel;
      }
      set
      {
        connectionBuilder.IsolationLevel = value;
      }
    }

    #endregion

    #region Overrided Methods.

    public override string ToString()
    {
      // For example, a catalog of "Sales" produces "initial catalog=Sales;" followed by the
      // wrapped builder's string. An empty catalog produces "initial catalog=;", which Load
      // ignores on reload because the value is empty, so the catalog stays empty.
      return String.Format("initial catalog={0};{1}", initialCatalog, connectionBuilder.ToString());
    }

    #endregion

    #region Private Methods.

    void Load(string connectionString)
    {
      // The raw string, including any catalog pair, is passed unchanged to the Firebird builder.
      connectionBuilder = new FbConnectionStringBuilder(connectionString);
      initialCatalog = String.Empty;
      // A null string is treated as empty, so the split returns one empty item and nothing
      // matches.
      var items = (connectionString ?? String.Empty).Split(new char[] { ';' });
      foreach (var item in items)
      {
        // Only items with exactly two parts and a non-empty key and value are considered. A value
        // that itself contains '=' splits into three or more parts and is skipped.
        var pi = item.Split(new char[] { '=' });
        if ((pi.Length == 2) &&
            (pi[0] != null) && (pi[0].Length > 0) &&
            (pi[1] != null) && (pi[1].Length > 0))
        {
          // Lowercasing and trimming let a key such as " Initial Catalog " match, and the value is
          // trimmed as well.
          pi[0] = pi[0].ToLowerInvariant().Trim();

          // If the key appears more than once, the last non-empty value wins. If it is absent, the
          // catalog stays empty, because the field is reset at the start of Load.
          if (String.Equals(pi[0], "initial catalog", StringComparison.OrdinalIgnoreCase))
          {
            initialCatalog = pi[1].Trim();
          }
        }
      }
    }

    /// <summary>
    /// Searches the wrapped builder's runtime type for a public or non-public instance method with
    /// this name. Type.GetMethod returns null when no such method exists.
    /// </summary>
    MethodInfo GetMethodInfo(string methodName)
    {
      var type = connectionBuilder.GetType();
      var methodInfo = type.GetMethod(
                        methodName,
                        BindingFlags.NonPublic |
                        BindingFlags.Instance |
                        BindingFlags.Public |
                        BindingFlags.FlattenHierarchy);

      return methodInfo;
    }

    #endregion
  }
}
