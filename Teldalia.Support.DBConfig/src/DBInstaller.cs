/*
 * Creates or refills a Teldalia SQL Server database, with settings read from the process command
 * line when the shared instance is built. PerformDbConfiguration drives a command-line run: it
 * validates the settings, creates the database when the Teldalia login cannot open it (or stops
 * unless /overwrite is set), waits for it to answer, initializes it from the DDL and dataset files
 * found by GetFullFilePath, and can stamp the local IP into server rows. Connection strings are
 * rebuilt on every read from SqlHost, Database and the credentials. HandleError throws
 * InstallerException in command-line mode and otherwise only logs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Support.DBConfig
{
	public class DbInstaller
	{
		/// <summary>
		/// Template whose DB_SERVER and DB_NAME tokens are replaced by ServerConnectionString and
		/// TeldaliaConnectionString; the 3-second timeout bounds each availability probe, and with
		/// pooling off every probe opens a fresh connection.
		/// </summary>
		public const string TELDALIA_CONN_STRING = @"Data Source=DB_SERVER;Initial Catalog=DB_NAME;User ID=teldalia;Password=YOUR_PASSWORD;Connection Timeout=3;Pooling=False";
		/// <summary>
		/// Dataset name behind the default data file (Datasets\Clean Install.dat), also compared in
		/// IsCleanInstall.
		/// </summary>
		public const string CLEAN_DATA_SET = "Clean Install";

		#region Singleton Type Members

		private static DbInstaller instance = null;
		private static readonly object padlock = new object();

		public static DbInstaller Instance
		{
			get
			{
				// The lock makes the null check and creation one step, so concurrent first reads
				// get a single instance.
				lock(padlock)
				{
					if(instance == null)
						instance = new DbInstaller();
					return instance;
				}
			}
		}

		#endregion

		public string SqlAdmin = "";
		public string SqlAdminPass = "";
		public bool UseLocalServers = true;
		public bool InitializeDB = true;
		public List<DirectoryInfo> RecordDataFolders = new List<DirectoryInfo>();

		// Only for simple command-line executions
		private static SortedDictionary<ExitCode, string> exitCodes;
		private Arguments args;
		private bool isCmdLineExecution;
		public bool ShowHelp;
		public bool Overwrite;
		public bool DeleteRecordedData;
		public bool UseSqlExpress;
		private string dataFile;

		/// <summary>
		/// Builds the message for each exit code once per process; GetExitMessage and
		/// ShowHelpMessage read it.
		/// </summary>
		static DbInstaller()
		{
			exitCodes = new SortedDictionary<ExitCode, string>();
			exitCodes.Add(ExitCode.Normal, "The program exited normally.");
			exitCodes.Add(ExitCode.CreateDB_Failed, "Failed to create the database.");
			exitCodes.Add(ExitCode.DatabaseExists, "The specified database already exists and /overwrite was not specified.");
			exitCodes.Add(ExitCode.NoDbSpecified, "You must specify the name of the database to configure.");
			exitCodes.Add(ExitCode.InvalidDataFile, "The specified data file could not be found.");
			exitCodes.Add(ExitCode.DbInitializationFailed, "Database initialization failed to complete. Verify correct permissions.");
			exitCodes.Add(ExitCode.ServerUpdateFailed, "Data import succeeded but failed to update server records.");
			exitCodes.Add(ExitCode.ServerConnectFail, "Unable to connect to the specified SQL Server.");
			exitCodes.Add(ExitCode.UnknownError, "The program exited with an unknown error.");
		}

		public DbInstaller()
		{
			// Switches are read from the whole process command line, so any instance picks up the
			// same options.
			args = new Arguments(Arguments.SplitCommandLine(Environment.CommandLine));
			if(args.Exists("sqlhost"))
				this.SqlHost = args.Single("sqlhost");
			if(args.Exists("db"))
				this.Database = args.Single("db");
			// Without /datafile the clean-install dataset is used; the DataFile setter sets
			// DataSetName only if that file exists, so a missing Datasets\Clean Install.dat leaves
			// IsCleanInstall false.
			if(args.Exists("datafile"))
				this.DataFile = args.Single("datafile");
			else
				this.DataFile = DefaultDataFile;
			if(args.Exists("user"))
				this.SqlAdmin = args.Single("user");
			if(args.Exists("pass"))
				this.SqlAdminPass = args.Single("pass");
			this.Overwrite = args.Exists("overwrite");
			// When the switch is absent server updating defaults to on; only an explicit
			// /setservers value can turn it off.
			this.UseLocalServers = args.Exists("setservers") ? args.IsTrue("setservers") : true;
			this.ShowHelp = args.Exists("help") || args.Exists("?");
		}

		/// <summary>
		/// PadRight pads the format template, not the value: "Server={0}" becomes 15 characters, so
		/// the padding shows as trailing spaces after the value.
		/// </summary>
		private void DisplaySettings()
		{
			Console.WriteLine();
			Console.WriteLine("PARAMETERS");
			Console.WriteLine("-----------------------------");
			Console.WriteLine("Server={0}".PadRight(15), this.SqlHost);
			Console.WriteLine("Database={0}".PadRight(15), this.Database);
			Console.WriteLine("DataFile={0}".PadRight(15), this.DataFile);
			Console.WriteLine("Teldalia Conn={0}".PadRight(15), this.TeldaliaConnectionString);
			Console.WriteLine("Master Conn={0}".PadRight(15), this.MasterConnString);
			Console.WriteLine("SetServers={0}".PadRight(15), this.UseLocalServers);
			Console.WriteLine("DDL Schema File={0}".PadRight(15), this.DDL_SchemaFile);
			Console.WriteLine("DDL Code File={0}".PadRight(15), this.DDL_CodeFile);

			Console.WriteLine();
		}

		/// <summary>
		/// Each failure goes through HandleError, which throws in command-line mode so checking
		/// stops at the first problem; outside that mode, with no exception passed, a failed check
		/// has no effect.
		/// </summary>
		private void ValidateParams()
		{
			if(String.IsNullOrEmpty(this.Database))
				HandleError(ExitCode.NoDbSpecified, null);
			if(!File.Exists(DataFile))
				HandleError(ExitCode.InvalidDataFile, null);
			// The server counts as reachable if either the fixed teldalia login or the admin or
			// Windows login can open master.
			if(!IsSqlAvailable(this.ServerConnectionString) && !IsSqlAvailable(this.MasterConnString))
				HandleError(ExitCode.ServerConnectFail, null);
		}

		#region properties

		private string DDL_SchemaFile
		{
			get
			{
				return GetFullFilePath("Teldalia DB Schema.ddl");
			}
		}

		private string DDL_CodeFile
		{
			get
			{
				return GetFullFilePath("Teldalia DB Code_MSSQL.ddl");
			}
		}

		private string DropAllObjectsFile
		{
			get
			{
				return GetFullFilePath("DropAllObjects.sql");
			}
		}

		public string DefaultDataFile
		{
			get { return GetDatasetFilePath(CLEAN_DATA_SET); }
		}

		public string SqlHost
		{
			// Example with UseSqlExpress set: a stored "db01\PROD" reads as "db01\SQLEXPRESS", and
			// "db01" reads as "db01\SQLEXPRESS"; the stored value itself is unchanged.
			get
			{
				// The SQLEXPRESS instance name is appended on read, in place of any instance name
				// already held in sqlHost.
				if(this.UseSqlExpress)
					return (sqlHost.IndexOf('\\') >= 0 ? sqlHost.Substring(0, sqlHost.IndexOf('\\')) : sqlHost) + @"\SQLEXPRESS";

				return sqlHost;
			}
			set
			{
				// Null or empty becomes "localhost"; for example "\SQLEXPRESS" is stored as
				// "localhost\SQLEXPRESS".
				if(String.IsNullOrEmpty(value))
					sqlHost = "localhost";
				else
					sqlHost = value;
				// A value starting with a backslash names only an instance, so it is taken to be
				// on localhost.
				if(sqlHost.StartsWith(@"\"))
					sqlHost = "localhost" + sqlHost;
			}
		}
		private string sqlHost = "localhost";


		public string Database { get; set; }

		/// <summary>
		/// Setting a name also repoints dataFile at Datasets\&lt;name&gt;.dat through
		/// GetFullFilePath, without checking that the file exists.
		/// </summary>
		public string DataSetName
		{
			get { return dataSetName; }
			set
			{
				dataSetName = value;
				dataFile = GetDatasetFilePath(dataSetName);
			}
		}
		private string dataSetName = "";

		public string DataFile
		{
			get
			{
				return dataFile;
			}
			set
			{
				// Writing the same path again does nothing; an empty value falls back to the
				// clean-install dataset, and DataSetName follows the file name only when the file
				// exists, e.g. C:\Data\Site A.dat gives "Site A".
				if(dataFile != value)
				{
					if(String.IsNullOrEmpty(value))
						dataFile = this.DefaultDataFile;
					else
						dataFile = value;

					if(File.Exists(dataFile))
						dataSetName = Path.GetFileNameWithoutExtension(dataFile);
				}
			}
		}

		/// <summary>
		/// Empty when there is no entry assembly, which makes GetFullFilePath's first candidate a
		/// path relative to the working directory.
		/// </summary>
		public string StartFolder
		{
			get
			{
				if(Assembly.GetEntryAssembly() == null)
					return String.Empty;
				return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			}
		}

		public bool UseWindowsAuthentication
		{
			get
			{
				// In command-line mode the stored flag is ignored: Windows authentication is used
				// unless both /user and /pass were given.
				if(isCmdLineExecution)
					return String.IsNullOrEmpty(this.SqlAdmin) || String.IsNullOrEmpty(this.SqlAdminPass);
				return useWindowsAuthentication;
			}
			set { useWindowsAuthentication = value; }
		}
		private bool useWindowsAuthentication = true;

		public string MasterConnString
		{
			get
			{
				// No Initial Catalog is set, so these strings connect to the login's default
				// database.
				if(!UseWindowsAuthentication)
					return String.Format(@"Data Source={0};User ID={1};Password={2};Connection Timeout=3;Pooling=False", SqlHost, SqlAdmin, SqlAdminPass);
				return String.Format(@"Data Source={0};Integrated Security=True;Connection Timeout=3;Pooling=False", SqlHost);
			}
		}

		public IWin32Window Form { get; set; }

		/// <summary>
		/// Returns a new, unopened connection on every read; the caller owns it and must dispose
		/// it.
		/// </summary>
		public SqlConnection TeldaliaConnection
		{
			get { return new SqlConnection(this.TeldaliaConnectionString); }
		}

		public string ServerConnectionString
		{
			// Uses the fixed teldalia login against master, independent of the admin credentials.
			get { return TELDALIA_CONN_STRING.Replace("DB_SERVER", SqlHost).Replace("DB_NAME", "master"); }
		}

		public string TeldaliaConnectionString
		{
			get { return TELDALIA_CONN_STRING.Replace("DB_SERVER", SqlHost).Replace("DB_NAME", Database); }
		}

		/// <summary>
		/// True only when initialization is requested and the selected dataset is the clean one;
		/// PerformDbConfiguration then passes no static-data script.
		/// </summary>
		public bool IsCleanInstall
		{
			get { return InitializeDB && this.DataSetName == CLEAN_DATA_SET; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Setting isCmdLineExecution first makes every HandleError below throw, so each failure
		/// ends the run with its exit code instead of continuing.
		/// </summary>
		public void PerformDbConfiguration()
		{
			Console.WriteLine();
			this.isCmdLineExecution = true;
			ValidateParams();

			bool recreateDb = false;
			// If the Teldalia login can already open the target database it is treated as existing
			// and is kept only with /overwrite; otherwise it is created through the master
			// connection.
			if(IsSqlAvailable(TeldaliaConnectionString))
			{
				if(!Overwrite)
					HandleError(ExitCode.DatabaseExists, null);
			}
			else
			{
				CreateDB();
				recreateDb = true;
			}

			if(recreateDb)
			{
				// Attempt to connect to the new db...
				bool success = false;
				// A freshly created database may not accept the login at once, so this polls up to
				// 10 times, each try bounded by the 3-second connection timeout plus a 1-second
				// pause.
				if(!IsSqlAvailable(TeldaliaConnectionString))
				{
					Console.Write("Testing connection to the new db ...");
					for(int i = 0; i < 10; i++)
					{
						if(IsSqlAvailable(TeldaliaConnectionString))
						{
							success = true;
							break;
						}
						System.Threading.Thread.Sleep(1000);
						Console.Write(".");
					}
					Console.WriteLine((success ? " SUCCESS" : " FAILED"));
					if(!success)
						HandleError(ExitCode.DbInitializationFailed, null);
				}
			}

			// Data file to use...
			string staticFile = IsCleanInstall ? "" : "StaticTableData.sql";
			try
			{
				// Clean installs pass an empty static-data file name and other datasets pass
				// StaticTableData.sql; recreateDb is true only when the database was created
				// above.
				PublicAPI.InitializeDB(null, Database, DDL_SchemaFile, DDL_CodeFile,
					TeldaliaConnectionString, DataFile, staticFile, DropAllObjectsFile, false, recreateDb);
			}
			catch(Exception ex)
			{
				HandleError(ExitCode.DbInitializationFailed, ex);
			}

			// Server rows are stamped with this PC's address unless /setservers turned it off.
			if(UseLocalServers)
				UpdateServerRecords();

			Console.WriteLine();
			Console.WriteLine("COMPLETED SUCCESSFULLY!");
		}

		/// <summary>
		/// Any failure in lookup, connect or update is swallowed and reported as
		/// ServerUpdateFailed; the final return false is reached only when HandleError returns,
		/// outside command-line mode.
		/// </summary>
		private bool UpdateServerRecords()
		{
			try
			{
				Console.Write("Updating server records ... ");
				string ip, host;
				GetLocalIpAndHostStrings(out ip, out host);
				Console.Write("IP:{0}  Host:{1} ...", ip, host);
				using(SqlConnection conn = TeldaliaConnection)
				{
					conn.Open();
					if(conn.State == ConnectionState.Open)
					{
						// No WHERE clause: every row in Servers gets the same IP and host name.
						string sql = "update Servers set ip=@ip, hostname=@hostname";
						using(SqlCommand comm = new SqlCommand(sql, conn))
						{
							// A null parameter value would count as not supplied, so DBNull.Value
							// is sent instead.
							comm.Parameters.AddWithValue("@ip", (object)ip ?? DBNull.Value);
							comm.Parameters.AddWithValue("@hostname", (object)host ?? DBNull.Value);
							comm.ExecuteNonQuery();
							Console.WriteLine(" SUCCESS");
							return true;
						}
					}
				}
			}
			catch { }

			Console.WriteLine(" FAILED");
			HandleError(ExitCode.ServerUpdateFailed, null);
			return false;
		}

		/// <summary>
		/// Returns false only when HandleError returns, outside command-line mode, where the
		/// exception is logged.
		/// </summary>
		public bool CreateDB()
		{
			try
			{
				PublicAPI.CreateDatabase(MasterConnString, Database);
			}
			catch(Exception ex)
			{
				HandleError(ExitCode.CreateDB_Failed, ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Failures are shown only on the console, never logged or rethrown, whatever the mode.
		/// </summary>
		public void DropDB()
		{
			try
			{
				Console.Write("Drop the database ...");
				string dbName = this.Database;
				string masterConnString = this.MasterConnString;

				using(SqlConnection conn = new SqlConnection(masterConnString))
				{
					string sql = String.Format("use master\n");
					// Closing brackets in the name are doubled so it stays inside the bracket
					// quoting, e.g. a]b becomes [a]]b]; a null name yields [].
					sql += String.Format("drop database [{0}]\n", (dbName ?? String.Empty).Replace("]", "]]"));

					SqlExecutor.ExecuteSql(conn, sql, false, false, 15);
				}
				Console.WriteLine(" SUCCESS");
			}
			catch(Exception)
			{
				Console.WriteLine(" FAILED");
			}
		}

		/// <summary>
		/// Searches for Record_Data folder on all fixed drives and prompts to delete
		/// if found.
		/// </summary>
		/// <returns>DialogResult
		/// - DialogResult.Cancel: if user selected "Cancel" on message box
		/// - DialogResult.No:     folder not found or user opted to retain data
		/// - DialogResult.Yes:    folder found and user opted to delete data
		/// </returns>
		public DialogResult CheckIfDeleteRecordedData()
		{
			// Only the root of each ready fixed drive is searched, and on each drive the scan
			// stops at the first matching folder.
			foreach(DriveInfo driveInfo in DriveInfo.GetDrives())
			{
				if(driveInfo.DriveType == DriveType.Fixed && driveInfo.IsReady)
				{
					try
					{
						foreach(DirectoryInfo dirInfo in driveInfo.RootDirectory.GetDirectories())
						{
							try
							{
								// The name match is case-sensitive, and a Record_Data folder with
								// no subfolders is ignored.
								if(dirInfo.Name == "Record_Data" && dirInfo.GetDirectories().Length > 0)
								{
									this.RecordDataFolders.Add(dirInfo);
									break;
								}
							}
							catch(Exception ex)
							{
								// An unreadable folder is logged and skipped so the rest of the
								// drive is still searched.
								LogError(String.Format("Error raised when search {0} directory. the error is {1}",
									dirInfo.FullName, ex));
							}
						}
					}
					catch(Exception ex)
					{
						// An unreadable drive is logged and skipped so the remaining drives are
						// still searched.
						LogError(String.Format("Error raised when search directory in {0} drive. the error is {1}",
							driveInfo.Name, ex));
					}
				}
			}

			// Found folders remain in RecordDataFolders after the call; the dialog's default
			// button is Cancel.
			if(this.RecordDataFolders.Count > 0)
			{
				return MessageBox.Show(this.Form,
					"Recorded video data already exists on this computer. Do you want to delete these files?\n\n" +
					"NOTE: Choosing \"No\" to preserve the data may cause archived video to play for incorrect cameras.",
					"Delete Existing Video Data?",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button3);
			}
			return DialogResult.No;
		}

		public void ShowHelpMessage()
		{
			// Usage lines show the executable file name in lower case.
			string execName = Path.GetFileName(Application.ExecutablePath).ToLowerInvariant();
			string padding = "".PadLeft(12);

			Console.WriteLine();
			Console.WriteLine();
			Console.WriteLine("Command line usage for {0}:", execName);
			Console.WriteLine();
			Console.WriteLine(execName + " [/param1] [/param2] [/param3] ... ");
			Console.WriteLine();
			Console.WriteLine(" Parameters");
			Console.WriteLine("-------------------------");
			Console.WriteLine("/sqlHost:[sql server hostname]");
			Console.WriteLine(padding + @"The host name of the SQL server. Defaults to ""localhost"" if not specified.");
			Console.WriteLine(padding + @"Specify in the format ""[hostname]\SQLEXPRESS"" for SQL Express installs.");
			Console.WriteLine();
			Console.WriteLine("/db:[database name]");
			Console.WriteLine(padding + "The name of the DB to create or update. Updates require specifying /overwrite.");
			Console.WriteLine();
			Console.WriteLine("/datafile:[filepath]");
			Console.WriteLine(padding + @"Optional. The path to the data file if importing data.");
			Console.WriteLine(padding + @"Performs a clean install if not specified.");
			Console.WriteLine();
			Console.WriteLine("/user".PadRight(12) + "Optional. The username for the SQL admin with permission to create databases,");
			Console.WriteLine(padding + "if using SQL authentication. Will attempt to use Windows Authentication if");
			Console.WriteLine(padding + "user name or password is not specified.");
			Console.WriteLine();
			Console.WriteLine("/pass".PadRight(12) + "Optional. The password for the SQL admin user with permission to create databases,");
			Console.WriteLine(padding + "if using SQL authentication. Will attempt to use Windows Authentication if");
			Console.WriteLine(padding + "user name or password is not specified.");
			Console.WriteLine();
			Console.WriteLine("/overwrite".PadRight(12) + "Optional. Required to confirm overwriting data in an existing database.");
			Console.WriteLine();
			Console.WriteLine("/setservers:[true/false]");
			Console.WriteLine(padding + "Optional. Indicates that all server records in the imported data should have the");
			Console.WriteLine(padding + "server host entries set to the address of the local PC. Default is True.");
			Console.WriteLine();
			Console.WriteLine("/help".PadRight(12) + "Use to display this help information.");
			Console.WriteLine();
			Console.WriteLine();
			Console.WriteLine(@"EXAMPLE 1: {0} /sqlhost=""MySqlServer\SQLEXPRESS"" /db=TeldaliaDB", execName);
			Console.WriteLine();
			Console.WriteLine("This will use Windows Authentication to create the database TeldaliaDB with a clean install.");
			Console.WriteLine();
			Console.WriteLine();
			Console.WriteLine(@"EXAMPLE 2: {0} /sqlhost=localhost /db=TeldaliaDB /user=teldalia /pass=YOUR_PASSWORD", execName);
			Console.WriteLine(@"           /datafile=""C:\MyData.dat"" /overwrite /setservers:False");
			Console.WriteLine();
			Console.WriteLine("This will use the specified user and password to install to the local database");
			Console.WriteLine("TeldaliaDB with data from the specified dat file, overwriting existing data if");
			Console.WriteLine("needed, and without setting the server records to the IP of the local machine.");
			Console.WriteLine();
			Console.WriteLine();
			Console.WriteLine(" Exit Codes");
			Console.WriteLine("-------------------------");
			// Enum keys in a SortedDictionary sort by their underlying values, so codes print in
			// numeric order next to that number.
			foreach(ExitCode ec in exitCodes.Keys)
				Console.WriteLine("{0}: " + exitCodes[ec], (int)ec);
			Console.WriteLine();
		}

		/// <summary>
		/// In command-line mode every error throws InstallerException carrying the code; otherwise
		/// only errors with an exception are logged and code-only errors are dropped.
		/// </summary>
		private void HandleError(ExitCode exitCode, Exception ex)
		{
			if(isCmdLineExecution)
				throw new InstallerException(exitCode, ex);
			if(ex != null)
				LogError(ex);
		}

		public void LogError(Exception ex)
		{
			LogError(ex.ToString());
		}

		public void LogError(string errorText)
		{
			// Appends to InstallError.log in the current working directory with no newline between
			// entries.
			File.AppendAllText("InstallError.log", errorText);
		}

		/// <summary>
		/// Any failure to open, such as bad syntax or a timeout, gives false rather than throwing.
		/// </summary>
		public bool IsSqlAvailable(string connectionString)
		{
			bool isAvailable = false;
			try
			{
				using(SqlConnection conn = new SqlConnection(connectionString))
				{
					conn.Open();
					isAvailable = (conn.State == ConnectionState.Open);
					conn.Close();
					return isAvailable;
				}
			}
			catch { }

			return isAvailable;
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// For example "Clean Install" resolves to Datasets\Clean Install.dat through
		/// GetFullFilePath.
		/// </summary>
		private string GetDatasetFilePath(string dataSetName)
		{
			return GetFullFilePath(@"Datasets\" + dataSetName + ".dat");
		}

		/// <summary>
		/// Constructs a full filepath by first searching the StartFolder, then the ProgramFiles\Teldalia folder
		/// </summary>
		/// <param name="relativeFilePath"></param>
		private string GetFullFilePath(string relativeFilePath)
		{
			string filepath;

			// This is the dist path if we're running DBConfig.exe from the files delivered
			// via the InstallTeldalia project. The Datafiles and DDL are at this level.
			filepath = Path.Combine(StartFolder, relativeFilePath);
			if(File.Exists(filepath))
				return filepath;

			// This is the path if being run from the InstallTeldalia package on an installed
			// server. The InstallTeldalia file is in the ProgramFiles\Teldalia folder
			string projHierarchy = @"Support\InstallTeldalia\" + relativeFilePath;
			filepath = GlobalProperties.GetAppFilePath(projHierarchy, relativeFilePath);
			if(File.Exists(filepath))
				return filepath;

			// then search via absolute path if running within the source tree, which
			// will be at Support\DBConfig\bin\x86\Debug
			projHierarchy = @"Support\DBConfig\bin\x86\Debug\" + relativeFilePath;
			// The last candidate is returned without an existence check, so callers can receive a
			// path that does not exist.
			filepath = GlobalProperties.GetAppFilePath(projHierarchy, relativeFilePath);

			return filepath;
		}

		/// <summary>
		/// Codes with no entry get a generic message.
		/// </summary>
		public static string GetExitMessage(ExitCode exitCode)
		{
			if(exitCodes.ContainsKey(exitCode))
				return exitCodes[exitCode];
			return "Exit code message not defined.";
		}

		public static IPAddress GetLocalIPAddress()
		{
			IPHostEntry host;
			IPAddress localIP = null;
			host = Dns.GetHostEntry(Dns.GetHostName());

			foreach(IPAddress ip in host.AddressList)
			{
				// InterNetwork is the IPv4 family, so the first IPv4 address in the machine's own
				// host entry is chosen; null if there is none.
				if(ip.AddressFamily.ToString().CompareTo("InterNetwork") == 0)
				{
					localIP = ip;
					break;
				}
			}

			return localIP;
		}

		public static void GetLocalIpAndHostStrings(out string ip, out string host)
		{
			IPAddress localIP = GetLocalIPAddress();
			// Reverse-resolves the chosen address; with no IPv4 address localIP is null and
			// Dns.GetHostEntry throws, which UpdateServerRecords catches.
			IPHostEntry entry = Dns.GetHostEntry(localIP);

			host = entry.HostName;
			ip = localIP.ToString();
		}

		#endregion

	}
}
