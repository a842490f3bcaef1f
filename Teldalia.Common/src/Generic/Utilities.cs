/*
 * Provides static helpers shared by the rest of the program: date and time normalization,
 * localized text lookup, identifying remote hosts in the remoting channel layer, string and
 * command-line parsing, reflection lookups, process, service and window control, XML and binary
 * serialization, config-file editing and image lookup. Most methods are independent and keep no
 * state. The localized-text lookup is the exception: it keeps a static cache of the chosen data
 * store, languages and resolved texts, and rebuilds it when the store or its text change time
 * differs. Some helpers log failures and return an empty or false result, while others let
 * exceptions reach the caller, so callers must check which kind they use. Image helpers look in a
 * culture folder first, then the invariant folder, then embedded resources.
 */
using System;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.GenuineTcp;
using TransportContext = Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Watchdog;


namespace Teldalia.Common.Generic
{
	public static class Utilities
	{
        /// <summary>
        /// 1024 * 1024 bytes.
        /// </summary>
        public const int BYTES_IN_MB = 1048576;
        /// <summary>
        /// Width over height of a tile, about 1.333.
        /// </summary>
        public const double TILE_ASPECT_RATIO = 4.0 / 3.0;

        /// <summary>
        /// Cache state for GetLocalizedResourceText, shared by every caller: the store the cache
        /// was built from and the languages resolved from it.
        /// </summary>
        private static IDataStore curDataStore = null;
        private static Language curLanguage = null;
        private static Language defaultLanguage = null;
        /// <summary>
        /// Maps resource ID to resolved text. Only successful lookups are stored, so an ID with no
        /// text is queried again on each call.
        /// </summary>
        private static Dictionary<int, string> languageTexts = new Dictionary<int, string>();
        /// <summary>
        /// Last ResourceText change time seen. It stays MinValue for stores without change times,
        /// so such a store only invalidates the cache when a different store is passed in.
        /// </summary>
        private static DateTime languageTextsTime = DateTime.MinValue;

        /// <summary>
        /// Win32 INI-file access used by GetIniValue and SetIniValue.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		/// <summary>
		/// Makes a deep copy by a binary round trip through a memory stream. Every object in the
		/// graph must be serializable or Serialize throws.
		/// </summary>
		public static object CloneObject(object source)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			object ret = null;

			formatter.Serialize(stream, source);
			// Rewinding is required; otherwise Deserialize would start reading at the end of the
			// written data.
			stream.Position = 0;

			ret = formatter.Deserialize(stream);

			return ret;
		}

		/// <summary>
		/// Local and Unspecified values both go through ToUniversalTime, which treats Unspecified
		/// as local time.
		/// </summary>
		public static DateTime ChangeUtcTime(DateTime dateTime)
		{
			if (dateTime.Kind != DateTimeKind.Utc)
				return dateTime.ToUniversalTime();
			else
				return dateTime;
		}

		/// <summary>
		/// A UTC value is converted to local time. An Unspecified value is relabeled Local without
		/// shifting, so 10:00 Unspecified becomes 10:00 Local. A Local value is returned as is.
		/// </summary>
		public static DateTime ChangeLocalTime(DateTime dateTime)
		{
			if (dateTime.Kind == DateTimeKind.Utc)
				return dateTime.ToLocalTime();

			switch (dateTime.Kind)
			{
				case DateTimeKind.Utc:
					return dateTime.ToLocalTime();
				case DateTimeKind.Unspecified:
					// Same ticks with only the Kind changed; no time-zone offset is applied.
					return new DateTime(dateTime.Ticks, DateTimeKind.Local);
				default:
					return dateTime;
			}
		}

		public static DateTime GetLastTimeOfDate(DateTime theDateTime)
		{
			// Last millisecond of the same day, keeping the Kind. A value with sub-millisecond
			// ticks after 23:59:59.999 still compares greater than this.
			return new DateTime(theDateTime.Year, theDateTime.Month, theDateTime.Day, 23, 59, 59, 999, theDateTime.Kind);
		}

		/// <summary>
		/// Keeps only the clock part by adding TimeOfDay to DateTime.MinValue, so values from
		/// different days compare by time alone. The result's Kind is Unspecified.
		/// </summary>
		public static DateTime GetTimeOfDay(DateTime dateTime)
		{
			DateTime time = DateTime.MinValue;
			return time.Add(dateTime.TimeOfDay);
		}

		/// <summary>
		/// Compares like sets: equal counts plus mutual Contains. Duplicates are not balanced, so
		/// [1,1,2] and [1,2,2] compare equal. Each Contains is a linear scan, so the cost grows
		/// with the square of the size.
		/// </summary>
		public static bool IsEqualList<T>(List<T> list1, List<T> list2)
		{
			if (list1.Count != list2.Count)
				return false;

			foreach (T item in list1)
				if (!list2.Contains(item))
					return false;

			foreach (T item in list2)
				if (!list1.Contains(item))
					return false;

			return true;
		}

        /// <summary>
        /// Resolves a resource ID to text in the current language code, falling back to the en-US
        /// text and then to the first text for the ID. Each result is cached per ID until the store
        /// or its change time changes. Any exception is logged and yields an empty string. An empty
        /// string is also returned when no text exists or the current language is not in the store.
        /// </summary>
        public static string GetLocalizedResourceText(IDataStore dataStore, int resourceID)
        {
            try
            {
                // The cached texts are dropped when the store's resource texts have changed.
                ISupportsEntityChangedTime changedTimes = dataStore as ISupportsEntityChangedTime;
                DateTime textsTime = changedTimes != null ? changedTimes.GetLastChangedTime<ResourceText>() : DateTime.MinValue;
                // This also runs on the first call, while curDataStore is null. Languages are read
                // again only here, so a change of the current language code alone does not take
                // effect until the cache is rebuilt.
                if (curDataStore == null || curDataStore != dataStore || textsTime != languageTextsTime)
                {
                    curDataStore = dataStore;
                    curLanguage = dataStore.GetEntityList<Language>().Find(EntityField.Language_CultureName, GlobalProperties.CurrentLanguageCode);
                    defaultLanguage = dataStore.GetEntityList<Language>().Find(EntityField.Language_CultureName, "en-US");
                    languageTexts.Clear();
                    languageTextsTime = textsTime;
                }

                //Retrieve text resource from cache.
                if (!languageTexts.ContainsKey(resourceID))
                {
                    //Retrieve the language text in other languages
                    SortedBindingList<ResourceText> texts = dataStore.GetEntityList<ResourceText>().Filter(EntityField.ResourceText_ResourceID, resourceID);
                    // Texts are only chosen when the current language was found; otherwise nothing
                    // is cached and the method falls through to the empty result.
                    if (curLanguage != null && texts != null && texts.Count > 0)
                    {
                        //Default language in Teldalia system is en-US
                        ResourceText text = texts.Find(EntityField.ResourceText_LanguageID, curLanguage.ID);
                        if (text == null)
                            text = texts.Find(EntityField.Language_LanguageID, defaultLanguage.ID);
                        if (text == null)
                            text = texts[0];

                        if (text != null)
                        {
                            languageTexts.Add(resourceID, text.Text);
                            return text.Text;
                        }
                    }
                }
                else
                {
                    return languageTexts[resourceID];
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return string.Empty;
        }

		public static bool IsEqualWithCurrentHost(string hostNameOrAddress)
		{
			// Compares against the caller of the current remote call, using the loopback address
			// when that call's host can't be read.
			return NetUtilities.IsSameHost(GetCurrentRemoteHostOrLocalhost(), hostNameOrAddress);
		}

		/// <summary>
		/// Attempts to get the remote host address. IP Address (e.g. 192.168.1.100) for remote connections and localhost (i.e. 127.0.0.1) for local connections.
		/// </summary>
		/// <returns></returns>
		public static string GetCurrentRemoteHostOrLocalhost()
		{
			//Default to localhost
			var remoteClient = "127.0.0.1";

			// An exception while reading the remote host keeps the loopback default. A null remote
			// host instead returns an empty string from GetHostAddressFromHostInfo, not loopback.
			try
			{
				remoteClient = GetCurrentRemoteHostAddress();
			}
			catch { }
			return remoteClient;
		}
        /// <summary>
        /// Reads the current call's remote host from the channel library. Unlike
        /// GetCurrentRemoteHostOrLocalhost, it lets exceptions reach the caller.
        /// </summary>
        public static string GetCurrentRemoteHostAddress()
		{
			return GetHostAddressFromHostInfo(GenuineUtility.CurrentRemoteHost);
		}

        /// <summary>
        /// Returns an empty string for a null host and loopback when there is no physical address.
        /// Otherwise the port is cut off.
        /// </summary>
        public static string GetHostAddressFromHostInfo(Belikov.GenuineChannels.TransportContext.HostInformation hostInfo)
		{
			if (hostInfo == null)
				return string.Empty;

			if (hostInfo.PhysicalAddress == null)
				return IPAddress.Loopback.ToString();

			string sPhysicalAddress = hostInfo.PhysicalAddress.ToString();
			return sPhysicalAddress.Substring(0, sPhysicalAddress.LastIndexOf(":", StringComparison.Ordinal));
		}

		public static bool IsLocalConnection()
		{
			return NetUtilities.IsLocalAddress(GetCurrentRemoteHostAddress());
		}

		/// <summary>
		/// Counts as the same connection only when the URI and both unique identifiers match. A
		/// null on either side gives false, even when both are null.
		/// </summary>
		public static bool IsSameHostConnection(Belikov.GenuineChannels.TransportContext.HostInformation host1, Belikov.GenuineChannels.TransportContext.HostInformation host2)
		{
			return (host1 != null && host2 != null && 
				host1.Uri == host2.Uri && host1.RemoteHostUniqueIdentifier == host2.RemoteHostUniqueIdentifier
				&& host1.LocalHostUniqueIdentifier == host2.LocalHostUniqueIdentifier);
		}

        /// <summary>
        /// Same rule applied to stored raw values. There is no null check, so two null URIs compare
        /// equal.
        /// </summary>
        public static bool IsSameHostConnection(string Uri1, int RemoteHostUniqueIdentifier1, int LocalHostUniqueIdentifier1,
            string Uri2, int RemoteHostUniqueIdentifier2, int LocalHostUniqueIdentifier2)
        {
                return  (Uri1 == Uri2 && RemoteHostUniqueIdentifier1 == RemoteHostUniqueIdentifier2
                && LocalHostUniqueIdentifier1 == LocalHostUniqueIdentifier2);
        }

		public static string GetRemoteIDFromHostInformation(Belikov.GenuineChannels.TransportContext.HostInformation hostInfo, bool clientInfo)
		{
			if (hostInfo == null)
				return string.Empty;

			if(clientInfo)
				return hostInfo.Uri;

			return hostInfo.Uri + ":" + hostInfo.LocalHostUniqueIdentifier + ':' + hostInfo.RemoteHostUniqueIdentifier;
		}

        public static string GetRemoteIDFromHostInformation(string uri, int RemoteHostUniqueIdentifier, bool clientInfo)
        {
            if (uri == "")
                return "";

            if (clientInfo)
                return uri;

            return uri + ":" + RemoteHostUniqueIdentifier.ToString();
        }

		/// <summary>
		/// Drops one character at a time from the end until GetStringLength fits. The limit is
		/// therefore in that method's units, not in characters: "abcd" with limit 3 gives "abc".
		/// </summary>
		public static string GetStringLimit(string dataText, int limitLength)
		{
			if (GetStringLength(dataText) <= limitLength)
				return dataText;

			do
			{
				dataText = dataText.Substring(0, dataText.Length - 1);
			}
			while (GetStringLength(dataText) > limitLength);

			return dataText;
		}

		/// <summary>
		/// Counts the nonzero bytes of the UTF-16 little-endian encoding. ASCII characters count 1.
		/// U+D55C encodes as 0x5C,0xD5 and counts 2, while U+AC00 encodes as 0x00,0xAC and counts
		/// 1. A null string throws.
		/// </summary>
		public static int GetStringLength(string dataText)
		{
			int value = 0;
			foreach (byte b in Encoding.Unicode.GetBytes(dataText))
				if (b != 0)
					value++;

			return value;
		}

		public static Belikov.GenuineChannels.TransportContext.HostInformation GetCurrentHostInformation()
		{
			return GenuineUtility.CurrentRemoteHost;
		}

		public static bool IsValidURL(string url)
		{
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri) && url.StartsWith("http");
		}

		/// <summary>
		/// Check if a TCP port is available on the specified host.
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port">port number</param>
		/// <param name="timeoutSeconds">connection timeout seconds</param>
		/// <returns>Is port available</returns>
		public static bool IsServerAvailable(string host, int port, int timeoutSeconds)
		{
			// Both flags are captured by the connect callback and by the timer. Whichever runs
			// first sets resetEvent and ends the wait.
			bool isAvailable = false;
			bool isTimedOut = false;
			var resetEvent = new ManualResetEvent(false);
			System.Threading.Timer timer = null;
			Socket socket = null;
			try
			{
				// IPv4 stream socket; it is used for both the literal-address and the host-name
				// connect.
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				AsyncCallback endConnectDelegate = delegate(IAsyncResult connectResult)
				{
					try
					{
						// When the timer fires first, it calls this callback with isTimedOut set,
						// so EndConnect is skipped and isAvailable stays false. A refused
						// connection makes EndConnect throw; that is swallowed and also leaves
						// false.
						if (!isTimedOut)
						{
							socket.EndConnect(connectResult);
							isAvailable = socket.Connected;
						}
					}
					catch
					{
					}
					finally
					{
						resetEvent.Set();
					}
				};

				IAsyncResult result;
				if (NetUtilities.IsIPAddress(host))
				{
					IPAddress ip = null;
					IPAddress.TryParse(host, out ip);
					result = socket.BeginConnect(ip, port, endConnectDelegate, null);
				}
				else
				{
					result = socket.BeginConnect(host, port, endConnectDelegate, null);
				}

				//Check timeout
				timer = new System.Threading.Timer(delegate (object obj)
				{
					isTimedOut = true;
					endConnectDelegate(result);
				}, null, timeoutSeconds * 1000, -1);

				// No timeout of its own; it relies on the callback or the timer to signal.
				resetEvent.WaitOne();
			}
			catch(Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
			finally
			{
				// Closing the socket also ends a connect attempt that is still pending after a
				// timeout.
				if (socket != null)
					socket.Close();
				if (timer != null)
					timer.Dispose();
			}

			return isAvailable;
		}

		public static Thread StartParameterizedThread(ParameterizedThreadStart threadRoutine, object param)
		{
			// A background thread does not keep the process alive on exit. The thread is returned
			// so the caller can join or inspect it.
			Thread thread = new Thread(new ParameterizedThreadStart(threadRoutine));
			thread.IsBackground = true;
			thread.Start(param);
			return thread;
		}

		/// <summary>
		/// Looks for a public event on the type, then recursively on its interfaces, then on its
		/// nested types, and returns the first match. Type.GetEvent on an interface does not see
		/// events of the interfaces it extends, hence the walk. The result may be declared on an
		/// interface or nested type rather than on the type itself; null if none is found.
		/// </summary>
		public static EventInfo GetEvent(Type type, string evtName)
		{
			EventInfo evt = type.GetEvent(evtName);
			if (evt != null)
				return evt;

			Type[] interfaceTypes = type.GetInterfaces();
			foreach (Type iType in interfaceTypes)
			{
				evt = GetEvent(iType, evtName);
				if (evt != null)
					return evt;
			}

			Type[] childerTypes = type.GetNestedTypes();
			foreach (Type childType in childerTypes)
			{
				evt = GetEvent(childType, evtName);
				if (evt != null)
					return evt;
			}

			return null;
		}

		/// <summary>
		/// Same search order as GetEvent, for properties. Type.GetProperty throws
		/// AmbiguousMatchException when several public properties share the name, for example when
		/// one hides another with new.
		/// </summary>
		public static PropertyInfo GetProperty(Type type, string propName)
		{
			PropertyInfo prop = type.GetProperty(propName);
			if (prop != null)
				return prop;

			Type[] interfaceTypes = type.GetInterfaces();
			foreach (Type iType in interfaceTypes)
			{
				prop = GetProperty(iType, propName);
				if (prop != null)
					return prop;
			}

			Type[] childerTypes = type.GetNestedTypes();
			foreach (Type childType in childerTypes)
			{
				prop = GetProperty(childType, propName);
				if (prop != null)
					return prop;
			}

			return null;
		}
		
		/// <summary>
		/// Name of the list property for an entity type: "Item" gives "Items", while names ending
		/// in "History" or "Log" are returned unchanged.
		/// </summary>
		public static string GetEntityListPropName(Type entityType)
		{
            string entityTypeName = entityType.Name;

            if (entityTypeName.EndsWith("History") || entityTypeName.EndsWith("Log"))
                return entityTypeName;
            else
                return entityTypeName + "s";
		}

		/// <summary>
		/// Clears dest first, then adds the source items that cast to U. Items that don't cast are
		/// dropped, so dest can end up shorter than source.
		/// </summary>
		public static void CopyListItems<T, U>(List<T> source, List<U> dest) where T : TeldaliaBase where U : class
		{
			dest.Clear();
			foreach (T item in source)
			{
				U o = item as U;
				if (o != null)
					dest.Add(o);
			}
		}

		/// <summary>
		/// Orders points top to bottom, then left to right: (5,1) sorts before (0,2). The signature
		/// fits Comparison&lt;Point&gt; for List.Sort.
		/// </summary>
		public static int CompareDisplayPoints(Point x, Point y)
		{
			if (x.Y < y.Y)
				return -1;

			if (x.Y > y.Y)
				return 1;

			if (x.X < y.X)
				return -1;

			if (x.X > y.X)
				return 1;

			return 0;
		}

		/// <summary>
		/// Returns a prefix of at most length characters. A negative length throws; a length of 0
		/// or empty text gives "".
		/// </summary>
		public static string Left(string text, int length)
		{
			if (length < 0)
				throw new ArgumentOutOfRangeException("length", length, "length must be > 0");
			else if (length == 0 || text.Length == 0)
				return "";

			// если строка содержит текст короче указанной длины, возвращаем исходную строку
			if (text.Length <= length)
				return text;
			// в противном случае возвращаем подстроку указанной длины
			else return text.Substring(0, length);
		}

		public static DateTime GetFileModficationDate(string Filename)
		{
			FileInfo fi = new FileInfo(Filename);
			return fi.LastWriteTime;
		}

		public static bool IsProcessRunning(string procName)
		{
			return IsProcessRunning(procName, false);
		}

		/// <summary>
		/// The name is given without ".exe". Under an attached debugger, a miss also checks
		/// "&lt;name&gt;.vshost" unless ignoreVshost is set.
		/// </summary>
		public static bool IsProcessRunning(string procName, bool ignoreVshost)
		{
			bool ret = false;
			Process[] procs = Process.GetProcessesByName(procName);
			ret = (procs != null) && (procs.Length > 0);
			
			//If not found, try again to search for "vshost" process
			if(!ret && Debugger.IsAttached && !ignoreVshost)
			{
				procName += ".vshost";
				procs = Process.GetProcessesByName(procName);
				ret = (procs != null) && (procs.Length > 0);
			}

			return ret;
		}

		public static Process FindProcess(string procName, int exceptProc)
		{
			return FindProcess(procName, new List<int>() {exceptProc});
		}
		

		/// <summary>
		/// Returns the first process with the name whose ID is not excluded, in the order
		/// GetProcessesByName returns them. A null list excludes nothing.
		/// </summary>
		public static Process FindProcess(string procName, List<int> exceptProc)
		{
			Process[] procs = Process.GetProcessesByName(procName);
			foreach (Process proc in procs)
			{
				if (exceptProc == null || !exceptProc.Contains(proc.Id))
					return proc;
			}

			return null;
		}

		/// <summary>
		/// Exact, case-sensitive match on the service name, not the display name.
		/// </summary>
		public static bool IsInstalledWindowsService(string serviceName)
		{
			ServiceController[] services = ServiceController.GetServices();
			foreach (ServiceController sc in services)
			{
				if (sc.ServiceName == serviceName)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Shifts high left by 16 bits and ORs in low: MakeLong(0x1234, 0x5) is 0x51234. Bits of
		/// low above bit 15 are not masked and mix with high.
		/// </summary>
		public static long MakeLong(long low, long high)
		{
			return low | (high << 16);
		}

		/// <summary>
		/// MakeWord(0x34, 0x12) is 0x1234.
		/// </summary>
		public static ushort MakeWord(byte low, byte high)
		{
			ushort word;
			word = low;
			word |= (ushort) (high << 8);
			return word;
		}

		/// <summary>
		/// HighByte(0x1234) is 0x12 and LowByte(0x1234) is 0x34.
		/// </summary>
		public static byte HighByte(ushort temp)
		{
			return (byte) ((temp >> 8) & 0xFF);
		}

		public static byte LowByte(ushort temp)
		{
			return (byte) (temp & 0xFF);
		}

		/// <summary>
		/// HighWord(0x12345678) is 0x1234. The mask removes sign extension, so HighWord(-1) is
		/// 0xFFFF.
		/// </summary>
		public static ushort HighWord(int temp)
		{
			return (ushort) ((temp >> 16) & 0xFFFF);
		}

		public static ushort LowWord(int temp)
		{
			return (ushort) (temp & 0xFFFF);
		}

		/// <summary>
		/// Any path with an extension is treated as a file and only its parent is created, so a
		/// folder named "logs.old" would not itself be created. Directories that already exist are
		/// left as they are.
		/// </summary>
		public static void CreateDirectory(string path)
		{
			if (Path.GetExtension(path) != string.Empty)
			{
				// if this path points to a file, create the folder for the file
				Directory.CreateDirectory(Path.GetDirectoryName(path));
			}
			else
			{
				// assume this path points to a folder
				Directory.CreateDirectory(path);
			}
		}

		/// <summary>
		/// Replaces all invalid file name characters in a given file name with a given valid character.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="normalizeChar"></param>
		/// <returns></returns>
		public static string NormallizeFilenameFromString(string filename, char normalizeChar)
		{
			// Each invalid character is replaced in turn: "a:b?.txt" with '_' gives "a_b_.txt".
			foreach (char badChar in Path.GetInvalidFileNameChars())
				filename = filename.Replace(badChar, normalizeChar);

			return filename;
		}

		public static bool CheckForExistingProcess()
		{
			return CheckForExistingProcess("");
		}

		/// <summary>
		/// serviceName only changes the log text. The match uses the current process name with
		/// ".vshost" removed, and returns true when another process of that name exists.
		/// </summary>
		public static bool CheckForExistingProcess(string serviceName)
		{
			string thisName = Process.GetCurrentProcess().ProcessName;
			if (serviceName == "")
			{
				serviceName = thisName;
			}

			thisName = thisName.Replace(".vshost", "");
			Process[] allServices = Process.GetProcessesByName(thisName);

			foreach (Process tmpService in allServices)
			{
				if (tmpService.Id != Process.GetCurrentProcess().Id)
				{
					{
						LogWriter.WriteLogEntry(serviceName + " is already running. Exiting ...");
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Detects another instance by its named mutex: if opening it succeeds, the result is true.
		/// WaitHandleCannotBeOpenedException means no such mutex and gives false; other failures
		/// are logged and also give false. A null or empty name gives false.
		/// </summary>
		public static bool IsTeldaliaProcessRunning(string teldaliaAppGuid)
		{
			if (!string.IsNullOrEmpty(teldaliaAppGuid))
			{
				try
				{
					using (Mutex mut = Mutex.OpenExisting(teldaliaAppGuid, MutexRights.Synchronize))
						return (mut != null);
				}
				catch (System.Threading.WaitHandleCannotBeOpenedException)
				{
				}
				catch (Exception ex)
				{
					LogWriter.WriteLogEntry(ex);
				}
			}

			return false;
		}
		
		/// <summary>
		/// Takes the text after the first underscore: Language_CultureName gives CultureName. A
		/// name with no underscore is returned whole, since IndexOf returns -1 and -1 + 1 is 0.
		/// </summary>
		public static string GetPropertyNameFromEntityField(EntityField field)
		{
			string fieldName = field.ToString();
			fieldName = fieldName.Substring(fieldName.IndexOf('_') + 1);

			return fieldName;
		}
		
		public static string GetPropertyName(EntityField field)
		{
			return GetPropertyNameFromEntityField(field);
		}

		/// <summary>
		/// The reverse mapping: type Language with "CultureName" gives Language_CultureName.
		/// Matching is case-sensitive, and an unknown name gives null.
		/// </summary>
		public static EntityField? GetEntityFieldFromPropertyName(EntityType type, string propName)
		{
			string fieldName = string.Format("{0}_{1}", type.ToString(), propName);
			if (!Enum.IsDefined(typeof(EntityField), fieldName))
				return null;

			return (EntityField)Enum.Parse(typeof(EntityField), fieldName);
		}

		/// <summary>
		/// Searches the date-named subfolders of the log folder newest first and returns the full
		/// path of the first one that holds the app's log file for that date; empty if none does.
		/// The sort is ordinal on the names, so it runs newest first only when names sort in date
		/// order, such as year-month-day.
		/// </summary>
		public static string GetMostRecentLogFile(string appName)
		{
			List<string> foldersList = new List<string>();
			DirectoryInfo logFolder = new DirectoryInfo(GlobalProperties.LogFolder);
			foreach (DirectoryInfo dir in logFolder.GetDirectories())
			{
				DateTime date;
				if (DateTime.TryParse(dir.Name, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
					foldersList.Add(dir.Name);
			}
			foldersList.Sort();

			for (int i = foldersList.Count - 1; i >= 0; i--)
			{
				string logFileName = LogWriter.GetLogFileNameForAppByDate(appName, DateTime.Parse(foldersList[i]));
				string fullPathLogFile = Path.Combine(GlobalProperties.LogFolder, foldersList[i] + @"\" + logFileName);
				if (File.Exists(fullPathLogFile))
					return fullPathLogFile;
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the first IPv4 address from DNS. Resolution errors or IPv6-only results give
		/// null.
		/// </summary>
		public static IPAddress GetIpFromHost(string hostNameOrAddress)
		{
			try
			{
				IPAddress[] addresses = Dns.GetHostAddresses(hostNameOrAddress);
				if (addresses == null)
					return null;

				foreach (IPAddress address in addresses)
				{
					//If it's IPv4
					if (address.AddressFamily == AddressFamily.InterNetwork)
						return address;
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Returns the first IPv4 address of this machine, or the loopback string if it has none.
		/// DNS errors reach the caller.
		/// </summary>
		public static string GetLocalAddress()
		{
			IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
			foreach (IPAddress ip in ipHostEntry.AddressList)
			{
				if (ip.AddressFamily == AddressFamily.InterNetwork)
					return ip.ToString();
			}
			return "127.0.0.1";
		}

		/// <summary>
		/// The enum must define members named Min and Max, or Enum.Parse throws ArgumentException.
		/// The output is the two parsed values joined by " ~ ".
		/// </summary>
		public static string GetStringForRangeEnum(Type enumType)
		{
			return string.Format("{0} ~ {1}", Enum.Parse(enumType, "Min"), Enum.Parse(enumType, "Max"));
		}
		
		/// <summary>
		/// Null-safe equality: two nulls are equal, one null is not, and otherwise c1's Equals
		/// decides.
		/// </summary>
		public static bool IsEquals(object c1, object c2)
		{
			
			if (c1 == null)
				return (c2 == null);

			if (c2 == null)
				return false;
			
			return c1.Equals(c2);
		}

		/// <summary>
		/// Defaults to a UTF-16 declaration and no custom namespaces.
		/// </summary>
		public static bool SerializeXml<T>(T source, out string xmlString) where T : class
		{
			return SerializeXml(source, null, Encoding.Unicode, out xmlString);
		}

		public static bool SerializeXml<T>(T source, Encoding encoding, out string xmlString) where T : class
		{
			return SerializeXml(source, null, encoding, out xmlString);
		}

		/// <summary>
		/// On any failure the error is logged, false is returned and xmlString stays empty.
		/// </summary>
		public static bool SerializeXml<T>(T source, XmlSerializerNamespaces namespaces, Encoding encoding, out string xmlString) where T : class
		{
			XmlSerializer serializer = null;

            xmlString = string.Empty;

			try
			{
				serializer = new XmlSerializer(typeof(T));

				// The output is a .NET string in a StringBuilder. The Encoding setting only
				// affects the encoding named in the XML declaration, which a StringBuilder-backed
				// writer would otherwise report as utf-16.
				var sb = new StringBuilder();
				var xmlWriterSettings = new XmlWriterSettings();
				xmlWriterSettings.Encoding = encoding;

				using (XmlWriter textWriter = XmlWriter.Create(sb, xmlWriterSettings))
				{
					// Need to replace the encoding to other encoding setting after creating XmlWriter.
					PropertyInfo m_innerWriter = textWriter.GetType().GetProperty("InnerWriter", BindingFlags.NonPublic | BindingFlags.Instance);
					// This depends on the non-public members "InnerWriter" and "encoding" of the
					// framework writer. If either is missing, a null reference throws here and the
					// method returns false.
					var innerWriter = (XmlWriter)m_innerWriter.GetValue(textWriter, null);
					FieldInfo m_encoding = innerWriter.GetType().GetField("encoding", BindingFlags.NonPublic | BindingFlags.Instance);
					m_encoding.SetValue(innerWriter, encoding);

					serializer.Serialize(textWriter, source, namespaces);
					xmlString = sb.ToString();
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				return false;
			}

			return true;
		}

        /// <summary>
        /// Null or empty input returns false with target left null. Malformed XML or a type
        /// mismatch is logged and also returns false.
        /// </summary>
        public static bool DeserializeXml<T>(string xmlString, out T target) where T : class
		{
			XmlSerializer serializer = null;
			StringReader strReader = null;
            
            target = default(T);

			try
			{
                if (xmlString == null || xmlString.Length <= 0)
                    return false;

				serializer = new XmlSerializer(typeof(T));
				strReader = new StringReader(xmlString);

                target = (T)serializer.Deserialize(strReader);

				strReader.Close();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				return false;
			}

			return true;
		}

        /// <summary>
        /// Truncates toward negative infinity at the given number of decimals: RoundOff(2.678, 2)
        /// is 2.67, and RoundOff(-2.671, 2) is -2.68. A digit of 0 or less leaves the multiplier at
        /// 1, giving plain Math.Floor.
        /// </summary>
        public static double RoundOff(double value, int digit)
		{
			int multiplier = 1;
			for (int index = 0; index < digit; index++ )
				multiplier *= 10;
			return Math.Floor(value * multiplier) / multiplier;
		}

        /// <summary>
        /// Turns the two-character escapes \n, \r and \t into control characters, then applies
        /// composite formatting: "A\\nB {0}" becomes A, a newline, then B and the value. Literal
        /// braces must still be doubled.
        /// </summary>
        public static string Format(string pattern, params object[] args)
        {
            string temp = pattern.Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\t", "\t");
            return string.Format(temp, args);
        }

        //Do the splitting of the command line arguments if it contains "..." material inside it.
        public static string[] SplitCommandLineArgument(string argumentString)
        {
            //Save the double-quotes
            string argumentSave = new StringBuilder(argumentString).Replace("\\\"", "" + (char)13).ToString();

            //Replace the spaces with an unused character.
            bool inside = false;
            // Worked trace for a "b c" d\"e: the escaped quote becomes CR, spaces outside quotes
            // become LF, and the split gives a, "b c" and d<CR>e. Stripping quotes and restoring
            // CR then gives a, b c and d"e. Remove plus Insert keeps the length, so i stays valid.
            // Any CR or LF already in the input is treated as one of these markers.
            for (int i = 0; i < argumentSave.Length; i++)
            {
                // Toggles on each unescaped quote. An unclosed quote keeps the rest of the line as
                // one argument.
                if (argumentSave[i] == '\"')
                    inside = !inside;
                if (argumentSave[i] == ' ' && !inside)
                    argumentSave = argumentSave.Remove(i, 1).Insert(i, "" + (char)10);
            }

            //Split show the new-line character.
            string[] arguments = argumentSave.Split(new char[] { (char)10 }, StringSplitOptions.RemoveEmptyEntries);

            //Remove the quotes.
            for (int i = 0; i < arguments.Length; i++)
            {
                // Removes the outer quotes first, so the restored escaped quotes remain as literal
                // characters.
                arguments[i] = RemoveMatchingQuotes(arguments[i]);
                //For the double quotes.
                arguments[i] = arguments[i].Replace("" + (char)13, "\"");
            }

            return arguments;
        }

        /// <summary>
        /// Removes the outermost pair while at least two quotes remain: ""x"" gives x. An odd count
        /// leaves one quote, so "a"b" gives a"b. A string with no quotes is unchanged.
        /// </summary>
        public static string RemoveMatchingQuotes(string stringToTrim)
        {
            int firstQuoteIndex = stringToTrim.IndexOf('"');
            int lastQuoteIndex = stringToTrim.LastIndexOf('"');

            while (firstQuoteIndex != lastQuoteIndex)
            {
                stringToTrim = stringToTrim.Remove(firstQuoteIndex, 1);
                stringToTrim = stringToTrim.Remove(lastQuoteIndex - 1, 1); // '-1' because 1st quote has already been removed.

                firstQuoteIndex = stringToTrim.IndexOf('"');
                lastQuoteIndex = stringToTrim.LastIndexOf('"');
            }

            return stringToTrim;
        }
		
		/// <summary>
		/// This function convert list from source type to destination type.
		/// </summary>
		/// <typeparam name="T">source type</typeparam>
		/// <typeparam name="U">destination type</typeparam>
		/// <param name="source">source data list</param>
		/// <returns>new list</returns>
		public static List<U> ConvertListTo<T, U>(List<T> source) where T : class where U : class
        {
			// Unlike CopyListItems, items that don't cast become null, so the result always has
			// the same count as source.
			List<U> list = new List<U>();
			foreach (T item in source)
			{
				list.Add(item as U);
			}
			return list;
		}

        /// <summary>
        /// Because wait is false, this only dispatches messages already queued and returns at the
        /// first empty poll, possibly well before maxMiliseconds.
        /// </summary>
        public static void Delay(int maxMiliseconds)
        {
            Delay(IntPtr.Zero, maxMiliseconds, false);
        }
        
        /// <summary>
        /// Pumps messages for the window handle (zero means all windows of the thread) until the
        /// time runs out. With wait true it keeps polling without sleeping until the deadline; with
        /// false it stops at the first empty poll.
        /// </summary>
        public static void Delay(IntPtr ptrWindowHandle, int maxMiliseconds, bool wait)
        {
            DateTime start = DateTime.Now;
            while ((DateTime.Now - start).TotalMilliseconds < maxMiliseconds)
            {

                API.Message msg = new API.Message();
                if (API.PeekMessageA(out msg, ptrWindowHandle, 0, 0, (uint)API.PeekMessageRemoveFlags.Remove))
                    API.DispatchMessage(ref msg);
                else if (!wait)
                    break;
            }
        }
        

		/// <summary>
		/// "#FF8000" gives an opaque color with R=255, G=128, B=0. Eight digits are read alpha
		/// first, so "80FF0000" gives alpha 0x80. Any other length, six non-hex characters or an
		/// alpha of 00 give Color.Empty. Bad hex in the eight-digit form throws FormatException.
		/// </summary>
		public static Color HexColor(string hex)
		{
			hex = hex.Replace("#", "");
			byte a = 0;
			byte r = 255;
			byte g = 255;
			byte b = 255;
			int start = 0;

			//handle ARGB strings (8 characters long)
			if (hex.Length == 8)
			{
				a = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
				start = 2;
			}
			//RGB strings (6 hex digits) are opaque
			else if (hex.Length == 6 && int.TryParse(hex, NumberStyles.HexNumber, null, out _))
				a = 255;
			// Alpha still 0 here means the string was not a recognized form.
			if (a == 0)
				return Color.Empty;

			//convert RGB characters to bytes
			r = byte.Parse(hex.Substring(start, 2), NumberStyles.HexNumber);
			g = byte.Parse(hex.Substring(start + 2, 2), NumberStyles.HexNumber);
			b = byte.Parse(hex.Substring(start + 4, 2), NumberStyles.HexNumber);

			return Color.FromArgb(a, r, g, b);
		}

		/// <summary>
		/// Takes a 1-based monitor index: with 3 screens, index 2 gives AllScreens[1]. An index of
		/// 0, a negative index or one above the count falls back to AllScreens[0].
		/// </summary>
		public static Rectangle GetMonitorBounds(int monitorIndex)
		{
			var bounds = new Rectangle();
            
			if (monitorIndex > 0 && Screen.AllScreens.Length >= monitorIndex)
				bounds = Screen.AllScreens[monitorIndex-1].Bounds;
			else
				bounds = Screen.AllScreens[0].Bounds;
			return bounds;
		}

		/// <summary>
		/// Centers the form on the chosen monitor. With bounds of 1920x1080 at 0,0 and an 800x600
		/// form, Location is (560,240). A Manual start position keeps this Location when the form
		/// is shown.
		/// </summary>
		public static void SetCenterLocation(this Form form, int monitorIndex)
		{
			Rectangle bounds = GetMonitorBounds(monitorIndex);
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(bounds.X + (bounds.Width - form.Width) / 2, bounds.Y + (bounds.Height - form.Height) / 2);
		}

		/// <summary>
		/// Returns a 1-based number that matches GetMonitorBounds, comparing screens by DeviceName;
		/// 1 if none matches.
		/// </summary>
		public static int GetScreenNumber(this Control control)
		{
			Screen current = Screen.FromControl(control);
			int index = 0;
			bool found = false;
			foreach (Screen screen in Screen.AllScreens)
			{
				if (current.DeviceName == screen.DeviceName)
				{
					found = true;
					break;
				}
				++index;
			}
			if (!found)
				return 1;
			return index + 1;
		}

		//Function to determine if a user in running elevated
		public static bool IsElevated()
		{
			// Sets the principal policy for the whole AppDomain so that Thread.CurrentPrincipal is
			// a WindowsPrincipal for the process user; the cast below depends on this. The result
			// is true only when the token includes the Administrators group.
			AppDomain domain = Thread.GetDomain();
			domain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
			WindowsPrincipal wp = (WindowsPrincipal)Thread.CurrentPrincipal;
			return wp.IsInRole(WindowsBuiltInRole.Administrator);
		}

		// Function to determine if UAC is enabled
		public static bool IsNeedElevation()
		{
			Microsoft.Win32.RegistryKey localKey = null;
			try
			{
				// On Windows NT version 6 or later this returns true at once; the registry is read
				// only on earlier or non-NT platforms.
				if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
					return true;

				localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Policies\\System");
				if (localKey == null) return false;

				// A missing key, a missing value or a value of 0 gives false. Any other value, and
				// any logged exception, ends at the final true.
				object value = localKey.GetValue("EnableUA", null);
				if (value == null) return false;

				if (Convert.ToInt32(value) == 0) return false;

				localKey.Close();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
			finally
			{
				if (localKey != null)
					localKey.Close();
			}
			return true;
		}

		public static void CloseWindow(string windowTitle)
		{
			// Acts only on the first window whose caption matches exactly; nothing happens if none
			// is found.
			IntPtr hWnd = Teldalia.Common.Generic.Win32.FindWindowByCaption(IntPtr.Zero, windowTitle);
			if (hWnd.ToInt32() > 0)
			{
				Teldalia.Common.Generic.Win32.CloseWindow(hWnd);
				Teldalia.Common.Generic.Win32.SendMessage(hWnd.ToInt32(), (int)Teldalia.Common.Generic.Win32.WM.WM_SYSCOMMAND, (int)Teldalia.Common.Generic.Win32.SC.SC_CLOSE, 0);
			}
		}

        public static void SendMessage(IntPtr targetHWnd, string message)
        {
            Teldalia.Common.Generic.Win32.CopyDataStruct cds = new Teldalia.Common.Generic.Win32.CopyDataStruct();
            try
            {
                // Byte count of the UTF-16 characters plus one null character: "abc" gives 8. Only
                // message.Length characters are copied into the zero-filled block, so the last two
                // bytes remain a terminator.
                cds.cbData = (message.Length + 1) * 2;
                cds.lpData = Teldalia.Common.Generic.Win32.LocalAlloc(Teldalia.Common.Generic.Win32.LMEM_ZEROINIT, cds.cbData);
                Marshal.Copy(message.ToCharArray(), 0, cds.lpData, message.Length);
                // A dwData of 1 tags the payload kind for the receiver.
                cds.dwData = (IntPtr)1;

                // SendMessage waits until the target has handled WM_COPYDATA, so the buffer is
                // released in finally only after the receiver is done with it.
                Teldalia.Common.Generic.Win32.SendMessage(targetHWnd, Teldalia.Common.Generic.Win32.WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                cds.Dispose();
            }
        }

        /// <summary>
        /// Deserializes the whole cached dataset just to read its description and version, using
        /// the settings binder. The stream is closed even on error, and exceptions reach the
        /// caller.
        /// </summary>
        public static void GetDataFileDescription(string filePath, out string description, out string dbVersion)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            CacheDataset dataSet = null;
            FileStream fStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read);
            try
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Binder = new GlobalProperties.SettingsBinder(true);
                dataSet = (CacheDataset)binFormatter.Deserialize(fStream);
            }
            finally
            {
                fStream.Close();
            }

            if (dataSet != null)
            {
                description = dataSet.Description;
                dbVersion = dataSet.DBVersion;
            }
            else
            {
                description = "Error reading the data file!";
                dbVersion = "";
            }
        }

        /// <summary>
        /// Same as GetDataFileDescription, but types are bound to the executing assembly, so files
        /// written by other assembly versions load.
        /// </summary>
        public static void GetDataFileDescriptionEx(string filePath, out string description, out string dbVersion)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            CacheDataset dataSet = null;
            FileStream fStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read);
            try
            {
                var binFormatter = new BinaryFormatter();
                binFormatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                dataSet = (CacheDataset)binFormatter.Deserialize(fStream);
            }
            finally
            {
                fStream.Close();
            }

            if (dataSet != null)
            {
                description = dataSet.Description;
                dbVersion = dataSet.DBVersion;
            }
            else
            {
                description = "Error reading the data file!";
                dbVersion = "";
            }
        }

		/// <summary>
		/// Reads a non-public static Resources property named "ProcessStatus_" plus the value name.
		/// If it is missing, the error is logged and the enum name is returned.
		/// </summary>
		public static string GetProcessStatusDisplay(ProcessStatus status)
		{
			try
			{
				return typeof(Resources).GetProperty("ProcessStatus_" + status.ToString(), BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null).ToString();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				return status.ToString();
			}
		}

        /// <summary>
        /// SHA-1 of the Guid's 16 bytes, formatted by BitConverter as 20 uppercase hex pairs joined
        /// by dashes, 59 characters in all.
        /// </summary>
        public static string GetValidationKey(Guid messageID)
        {
            return BitConverter.ToString(SHA1.Create().ComputeHash(messageID.ToByteArray()));
        }

        /// <summary>
        /// Exact, case-sensitive comparison; a null key never matches.
        /// </summary>
        public static bool IsValidKey(Guid messageID, string key)
        {
            string validationKey = GetValidationKey(messageID);
            return key == validationKey;
        }

        /// <summary>
        /// Reads into a 255-character buffer, so longer values are cut. A missing key, section or
        /// file gives "".
        /// </summary>
        public static string GetIniValue(string section, string key, string iniPath)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, iniPath);
            return temp.ToString();
        }

        public static void SetIniValue(string section, string key, string value, string iniPath)
        {
            WritePrivateProfileString(section, key, value, iniPath);
        }

        /// <summary>
        /// The flag is the existence of a file named DevelopMode, with no extension, in the startup
        /// folder; its contents are ignored.
        /// </summary>
        public static bool IsDevelopMode()
        {
            string fileFlag = Path.Combine(GlobalProperties.StartupFolder, "DevelopMode");
            return File.Exists(fileFlag);
        }

        /// <summary>
        /// Clears all attributes, including read-only, so the file can be overwritten. The reader
        /// and document use no XmlResolver, so no external entities or DTDs are fetched.
        /// </summary>
        public static void UpdateConfigFile(string dbProviderType, string connectionString, string configFilePath)
        {
            File.SetAttributes(configFilePath, FileAttributes.Normal);
            using (var reader = new XmlTextReader(configFilePath) { XmlResolver = null })
            {
                var xmlDoc = new XmlDocument { XmlResolver = null };
                xmlDoc.Load(reader);

                //Close the reader
                reader.Close();

                // The explicit reader Close above releases the file, so CreateText below can
                // overwrite it while still inside the using block.
                UpdateConfigNode(xmlDoc, dbProviderType, connectionString);

                //For clean up
                Regex regex = new Regex("&#x0;");
                // Splitting on "&#x0;" and joining the pieces removes every escaped null character
                // from the markup. Setting InnerXml then parses the document again.
                string[] removedNilStr = regex.Split(xmlDoc.InnerXml);
                string convertStr = string.Empty;
                foreach (string str in removedNilStr)
                    convertStr += str;

                xmlDoc.InnerXml = convertStr;

                // CreateText truncates the file and writes UTF-8. The attributes cleared earlier
                // are not restored.
                using (var sw = File.CreateText(configFilePath))
                {
                    xmlDoc.Save(sw);
                }
            }
        }
        /// <summary>
        /// Walks the whole tree depth first. The first child of any connectionStrings element gets
        /// the new connectionString attribute, and the first child of a setting named
        /// DbProviderType (its value element) gets the new text; other nodes are left as they are.
        /// </summary>
        public static void UpdateConfigNode(XmlNode node, string dbProviderType, string connectionString)
		{
            if(node.Name == "connectionStrings")
			{
                if (node.ChildNodes.Count > 0)
                {
                    var addNode = node.ChildNodes[0];
                    addNode.Attributes["connectionString"].Value = connectionString;
                }
			}
            else if (node.Name == "setting" && node.Attributes["name"].Value == "DbProviderType")
			{
                if (node.ChildNodes.Count > 0)
                {
                    var prodNode = node.ChildNodes[0];
                    prodNode.InnerText = dbProviderType;
                }
			}

			//Recursively for children nodes
			foreach (XmlNode childNode in node.ChildNodes)
			{
                UpdateConfigNode(childNode, dbProviderType, connectionString);
			}
		}

        /// <summary>
        /// Rebuilds a ';'-separated key=value list, replacing the value of updateKey (matched
        /// case-insensitively) while keeping the original key order and spelling.
        /// "Server=a;Database=b" with ("database","c") gives "Server=a;Database=c;". If updateKey
        /// is absent, nothing is added.
        /// </summary>
        public static string UpdateConnectionString(string source, string updateKey, string updateValue)
        {
            List<string> keyList = new List<string>();
            Dictionary<string, string> dicList = new Dictionary<string, string>();

            var arrSrc = source.Split(';');

            foreach (string str in arrSrc)
            {
                // Splits at the first '=' only, so "Password=a=b" keeps "a=b" as the value.
                var arr = str.Split(new[] { '=' }, 2);
                if (arr != null && arr.Length > 0)
                {
                    var key = arr[0].Trim();
                    if (!string.IsNullOrEmpty(key))
                    {
                        var value = arr.Length > 1 ? arr[1].Trim() : string.Empty;
                        keyList.Add(key);
                        // For duplicate keys the dictionary keeps the last value while keyList
                        // repeats the key, so each occurrence is written with that last value.
                        if (string.Compare(key, updateKey, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            dicList[key] = updateValue;
                        }
                        else
                        {
                            dicList[key] = value;
                        }
                    }
                }
            }

            //clear
            string retValue = string.Empty;

            //Key의 순서를 보장하면서 Update
            foreach (string key in keyList)
            {
                retValue += key;
                // Pairs with a value are written as key=value;. A key with an empty value is
                // written bare, with neither '=' nor ';'.
                if(!string.IsNullOrEmpty(dicList[key]))
                    retValue += string.Format("={0};", dicList[key]);
            }

            return retValue;
        }

        /// <summary>
        /// Returns false when the service is already running, so the call did nothing. Otherwise it
        /// waits up to 1000 seconds; WaitForStatus throws a timeout exception if Running is not
        /// reached in that time.
        /// </summary>
        public static bool StartServiceCore(ServiceController controller)
        {
            if (controller.Status == ServiceControllerStatus.Running)
                return false;

            controller.Start();
            controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(1000));
            return (controller.Status == ServiceControllerStatus.Running);
        }
        /// <summary>
        /// Unlike StartServiceCore, a service that is already stopped counts as success.
        /// </summary>
        public static bool StopServiceCore(ServiceController controller)
        {
            if (controller.Status == ServiceControllerStatus.Stopped)
                return true;

            controller.Stop();
            controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(1000));
            return (controller.Status == ServiceControllerStatus.Stopped);
        }

        /// <summary>
        /// Reads the DbProviderType setting from the fixed server config file in the folder of the
        /// given file path. A missing file or any error gives an empty string.
        /// </summary>
        public static string GetDbProviderType(string path)
        {
            string dbVal = string.Empty;
            try
            {
                string configPath = Path.Combine(Path.GetDirectoryName(path), "MediaControlServer.exe.config");
                if (!File.Exists(configPath))
                    return string.Empty;

                using (var reader = new XmlTextReader(configPath) { XmlResolver = null })
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.Load(reader);

                    //Close the reader
                    reader.Close();

                    dbVal = SearchDbprovider(xmlDoc);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return dbVal;
        }

        /// <summary>
        /// Same lookup as GetDbProviderType, for the connection string.
        /// </summary>
        public static string GetConnectionString(string path)
        {
            string connString = string.Empty;
            try
            {
                string configPath = Path.Combine(Path.GetDirectoryName(path), "MediaControlServer.exe.config");
                if (!File.Exists(configPath))
                    return string.Empty;

                using (var reader = new XmlTextReader(configPath) { XmlResolver = null })
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.Load(reader);

                    //Close the reader
                    reader.Close();

                    connString = SearchConnectionString(xmlDoc);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return connString;
        }

        /// <summary>
        /// Expects a root element named configuration and reads the connectionString attribute of
        /// the first child under connectionStrings. With several such sections the last one wins. A
        /// missing attribute throws, and the calling method turns that into an empty string.
        /// </summary>
        private static string SearchConnectionString(XmlNode node)
        {
            string dbConn = string.Empty;

            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (subNode.Name == "configuration")
                {
                    foreach (XmlNode configNode in subNode.ChildNodes)
                    {
                        if (configNode.Name == "connectionStrings")
                        {
                            var connStrNode = configNode.ChildNodes[0];
                            dbConn = connStrNode.Attributes["connectionString"].Value;
                        }
                    }
                }
            }

            return dbConn;
        }

        /// <summary>
        /// Searches only the first child of applicationSettings, which is a single settings
        /// section. InnerText of a setting is the text of its value child.
        /// </summary>
        public static string SearchDbprovider(XmlNode node)
        {
            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (subNode.Name == "configuration")
                {
                    foreach (XmlNode configSubNode in subNode.ChildNodes)
                    {
                        if (configSubNode.Name == "applicationSettings")
                        {
                            var sectionNode = configSubNode.ChildNodes[0];
                            foreach (XmlNode settingNode in sectionNode.ChildNodes)
                            {
                                if (settingNode.Name == "setting" && settingNode.Attributes["name"].Value == "DbProviderType")
                                {
                                    return settingNode.InnerText.ToString();
                                }
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }
        private sealed class AllowAllAssemblyVersionsDeserializationBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Ignores the assembly recorded in the file and resolves typeName in the executing
            /// assembly, so data written by other versions binds to current types. A null result
            /// lets the formatter fall back to its own resolution.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type typeToDeserialize = null;
                string currentAssembly = Assembly.GetExecutingAssembly().FullName;
                string fileAssembly = assemblyName;
                assemblyName = currentAssembly;
                typeToDeserialize = Type.GetType(String.Format("{0}, {1}",typeName, assemblyName));
                // A type that is not found here is bound from the file's own assembly, so that one is checked.
                new GlobalProperties.SettingsBinder(true).BindToType(typeToDeserialize != null ? assemblyName : fileAssembly, typeName);
                        return typeToDeserialize;
            }
        }

        /// <summary>
        /// Uses the current thread's UI culture.
        /// </summary>
        public static string FindImageFile(string imageName)
        {
            return GetImageFilePath(System.Threading.Thread.CurrentThread.CurrentUICulture, imageName);
        }

        /// <summary>
        /// Tries the culture subfolder first, e.g. ImageFolder\fr-FR, then the ImageFolder root;
        /// null if neither has a match.
        /// </summary>
        public static string GetImageFilePath(CultureInfo culture, string imageName)
        {
            string imagePath = GetSpecificImageFilePath(culture, imageName);
            if (imagePath != null)
                return imagePath;

            //Check Invariant CultureInfo
            return GetSpecificImageFilePath(null, imageName);
        }

        /// <summary>
        /// A null culture means the root image folder. The pattern "name.*" accepts any extension,
        /// and with several matches the first in file-system order is returned.
        /// </summary>
        public static string GetSpecificImageFilePath(CultureInfo culture, string imageName)
        {
            string imagePath = (culture != null ? Path.Combine(GlobalProperties.ImageFolder, culture.Name) : GlobalProperties.ImageFolder);

            if (!Directory.Exists(imagePath))
            {
                return null;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(imagePath);
            FileInfo[] files = dirInfo.GetFiles(string.Format("{0}.*", imageName), SearchOption.TopDirectoryOnly);
            if(files.Length <= 0)
            {
                return null;
            }
            return files[0].FullName;
        }

        /// <summary>
        /// A file on disk takes precedence over the resource. A Bitmap created from a file keeps
        /// that file locked while the bitmap exists. A resource that is not a Bitmap makes the cast
        /// throw, and a missing one gives null.
        /// </summary>
        public static Bitmap GetImageBitMap(System.Resources.ResourceManager resource, CultureInfo culture, string imageName)
        {
            object resourceObject = null;
            resourceObject = GetImageFilePath(culture, imageName);
            if (resourceObject == null)
            {
                resourceObject = resource.GetObject(imageName, culture);
            }
            else if (resourceObject is string)
            {
                resourceObject = new Bitmap(resourceObject as string);
            }

            return (Bitmap)resourceObject;
        }

        /// <summary>
        /// Returns either a path string or the resource object, so callers must check the type.
        /// </summary>
        public static object GetImage(System.Resources.ResourceManager resource, CultureInfo culture, string imageName)
        {
            object resourceObject = null;

            resourceObject = GetImageFilePath(culture, imageName);
            if (resourceObject == null)
            {
                resourceObject = resource.GetObject(imageName, culture);
            }

            return resourceObject;
        }

        /// <summary>
        /// Returns -1 when version1 is newer, 1 when version2 is newer and 0 when equal. "1.2"
        /// against "1.10" gives 1. "1.2" against "1.2.0" also gives 1, because an extra component
        /// counts as newer even when it is 0. A non-numeric part throws FormatException.
        /// </summary>
        public static int CompareFileVersion(string version1, string version2)
        {
            string[] splitedStr1 = version1.Split('.');
            string[] splitedStr2 = version2.Split('.');

            int length = splitedStr1.Length >= splitedStr2.Length ? splitedStr1.Length : splitedStr2.Length;
            for (int index = 0; index < length; ++index)
            {
                if (index >= splitedStr1.Length)
                {
                    if (index < splitedStr2.Length)
                        return 1;
                }
                else if (index >= splitedStr2.Length)
                {
                    if (index < splitedStr1.Length)
                        return -1;
                }

                int ver1;
                int ver2;
                ver1 = Convert.ToInt32(splitedStr1[index]);
                ver2 = Convert.ToInt32(splitedStr2[index]);

                if (ver1 > ver2)
                    return -1;
                if (ver1 < ver2)
                    return 1;
            }


            return 0;
        }

        /// <summary>
        /// Queries child processes through WMI and kills descendants before the parent, depth
        /// first, so each child list is read while the parent still exists. A failed kill, such as
        /// a process that already exited, is logged and ignored; WMI errors reach the caller.
        /// </summary>
        public static void KillProcessAndChildren(int pid)
        { 
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * From Win32_Process Where ParentProcessID=" + pid))
            using (ManagementObjectCollection moc = mos.Get())
            {
                foreach (ManagementObject mo in moc)
                {
                    // Each management object is disposed after its subtree has been handled.
                    using (mo)
                        KillProcessAndChildren(Convert.ToInt32(mo["ProcessID"]));
                }
            }
            try
            {
                Process proc = Process.GetProcessById(pid);
                proc.Kill();
            }
            catch (Exception e)
            {
                LogWriter.ErrorWrite("Error raised when kill '{0}' process. the error is {1}", pid, e);
            }
        }
    }
}
