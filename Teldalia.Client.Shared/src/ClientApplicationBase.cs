using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.Collections.Specialized;
using System.Globalization;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared
{
	/// <summary>
	/// Contains the application initializing function and provides access to the BRANELOR connection and BRANELOR operations.
	/// </summary>
	public abstract class ClientApplicationBase : IAllowReadOnlyMode
	{
		/// <summary>
		/// Object URI under which StartNewInstance publishes ClientInstance over IPC. It is also
		/// the path part of InstanceObjectURI, so a second process can reach the first one.
		/// </summary>
		public const string INSTANCE_OBJ_NAME = "ClientInstance.rem";
		public const int PROCESS_CHECK_TIMEOUT = 500;
		/// <summary>
		/// Built from the command line in StartApplication(settings) and only read after that.
		/// StartClientSession takes the address, port and credentials from it. EndSession resets
		/// its user information after each session.
		/// </summary>
		private ClientProgramArgs programArguments;
		private ClientContextBase clientContext;
		/// <summary>
		/// Connection of the current session. StartClientSession disposes the previous one and
		/// replaces it on every pass, and EndSession disposes it and sets it to null.
		/// </summary>
		BRANELORConnection branelorConnection;
		/// <summary>
		/// Makes the session loop in StartNewInstance run at least once.
		/// </summary>
		bool isFirstRun = true;
		/// <summary>
		/// Is checked again when Application.Run returns. Setting it during a session makes
		/// StartNewInstance start one more session.
		/// </summary>
		private bool isRestartRequested;
		private BRANELORConnection restartConnection;

		/// <summary>
		/// Guards RegisterChannel and UnregisterChannel, so the named IPC channel is registered at
		/// most once at a time.
		/// </summary>
		private bool isChannelRegistered;
		/// <summary>
		/// Created lazily by the ClientSettings getter. StartNewInstance disposes it only when it
		/// was actually created.
		/// </summary>
		private ClientCommonSettings clientSettings;
		private IpcChannel instanceChannel;

		/// <summary>
		/// Defines implicit type of the client application.
		/// It couldn't be determined automatically because BRANELOR works remotely.
		/// </summary>
		public abstract ClientApplicationType ApplicationType { get; }

		/// <summary>
		/// In inherited class must return new instance of the ClientContext
		/// which is suitable for the specific client application.
		/// </summary>
		/// <returns>An instance of ClientContextBase</returns>
		public abstract ClientContextBase CreateClientContext();
		#region Properties

		/// <summary>
		/// Determines if the application restart is requested.
		/// </summary>
		public bool IsRestartRequested
		{
			get { return isRestartRequested; }
			set { isRestartRequested = value; }
		}

		/// <summary>
		/// Connection object to be used when restarting the connection (settings changes, etc.)
		/// </summary>
		public BRANELORConnection RestartConnection
		{
			get { return restartConnection; }
			set { restartConnection = value; }
		}

		public BRANELORConnection Connection { get { return this.branelorConnection; } }

		protected string InstanceName
		{
			// Name of the entry assembly. It is used as the IPC port name, so every process of the
			// same executable publishes and looks up the same port.
			get { return Assembly.GetEntryAssembly().GetName().Name; }
		}
		protected string InstanceObjectURI
		{
			get { return String.Format("ipc://{0}/{1}", InstanceName, INSTANCE_OBJ_NAME); }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Defaults to no read-only access. The value is passed both to the command-line connection
		/// and to the login form.
		/// </summary>
		public virtual bool AllowReadOnlyMode { get { return false; } }

		public virtual ClientProgramArgs ProgramArguments { get { return this.programArguments; } }

		public virtual ClientCommonSettings ClientSettings
		{
			get
			{
				if (clientSettings == null)
					clientSettings = new ClientCommonSettings(this.ApplicationType);

				return clientSettings;
			}
		}

		bool MultiExecute
		{
			get
			{
				var result = false;
				// Is true only when the setting text equals bool.TrueString ("True") exactly. A
				// missing setting, a different casing or any exception from the lookup gives
				// false.
				try { result = ((GlobalProperties.GetApplicationSettingByName("MultiExecute") ?? "") == bool.TrueString); }
				catch { }
				return result;
			}
		}

		#endregion

		#region Protected methods

		#region Another instance interaction
		/// <summary>
		/// Looks through the other processes whose name starts with this process name. For the
		/// first match, it registers the channel and asks for a proxy at the fixed instance URI.
		/// That proxy is returned only if IsAlive answers true. Any remoting failure, such as no
		/// listener, is swallowed, and the method returns null.
		/// </summary>
		protected virtual IClientInstance GetExistingInstance()
		{
			int id = Process.GetCurrentProcess().Id;
			string processName = Process.GetCurrentProcess().ProcessName;
			// Strips the .vshost suffix, so a process started through the debugging host is
			// matched by its base name.
			processName = processName.Replace(".vshost", "");
			try
			{
				foreach (var lProcess in Process.GetProcesses())
				{
					if (lProcess.Id != id && lProcess.ProcessName.StartsWith(processName))
					{
						RegisterChannel();
						IClientInstance lInstance = (IClientInstance)Activator.GetObject(typeof(IClientInstance), this.InstanceObjectURI);
						if (lInstance.IsAlive()) return lInstance;
					}
				}
			}
			catch { }
			return null;
		}
		/// <summary>
		/// Kills every process whose name equals this process name exactly, except the current one.
		/// The match is narrower than the StartsWith match in GetExistingInstance. An exception
		/// ends the loop without being reported.
		/// </summary>
		protected virtual void TerminateAllExistInstance()
		{
			int id = Process.GetCurrentProcess().Id;
			string processName = Process.GetCurrentProcess().ProcessName;
			processName = processName.Replace(".vshost", "");
			try
			{
				var processes = Process.GetProcessesByName(processName);
				foreach (var process in processes)
				{
					if (process.Id != id)
					{
						LogWriter.WriteLogEntry(String.Format("Kill exists instance : ProcessID={0}", process.Id));
						process.Kill();
					}
				}
			}
			catch { }
		}
		#endregion

		protected void StartNewInstance()
		{
			LogWriter.WriteLogEntry("Starting " + LogWriter.AppName + " (ver " + GlobalProperties.Version + ")...");

			// Sends exceptions from the UI thread to Application.ThreadException instead of ending
			// the process. This has to be set before any window is created.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

			try
			{
				// Create remoting objects for communicate with another tread or process
				PublishClientInstance();
				try
				{
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					// These handlers stay subscribed for every session pass and are removed only
					// after the loop ends.
					SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
					Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
					AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

					//Set skin
					SkinManager.SetSkin(ClientSettings.General_SkinName);

					bool isReadyToStart = true;

					// The first pass always runs. Later passes run only if IsRestartRequested was
					// set during the previous Application.Run. Both flags are cleared at the start
					// of each pass, so every restart needs a new request.
					while ((this.isFirstRun || this.isRestartRequested))
					{
						this.isFirstRun = false;
						this.isRestartRequested = false;

						// False here means no connection was made, for example because the login
						// was cancelled. The loop then ends, because the restart flag was already
						// cleared.
						isReadyToStart = StartClientSession();

						//Run the main form
						if (isReadyToStart)
						{
							this.clientContext = CreateClientContext();

							// Published before StartApplication, so code reached from there can
							// already use Global.ClientContext.
							Global.ClientContext = this.clientContext;

							bool isStarted = this.clientContext.StartApplication(Global.GetCommandLineArgs());

							if (isStarted)
								Application.Run(this.clientContext);

							// Runs even when StartApplication returned false, so the connection is
							// disposed before the loop checks for a restart.
							EndSession();
						}
					}
				}
				finally
				{
					// Always unregisters the IPC channel. If the loop throws, the exception goes
					// to the outer catch, and the settings dispose and handler removal below are
					// skipped.
					UnregisterChannel();
				}
				//Save user settings
				if (clientSettings != null)
					this.clientSettings.Dispose();

				// A newly created delegate still removes the earlier subscription, because
				// delegates compare equal by target and method.
				SystemEvents.TimeChanged -= new EventHandler(SystemEvents_TimeChanged);
				Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
				AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
			}
			#region Exceptions
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown, so StartApplication returns normally.
				LogWriter.WriteLogEntry(ex);
			}
			#endregion
		}

		/// <summary>
		/// SingleCall creates a new ClientInstance for each remote call, so no state is kept on the
		/// published object between calls.
		/// </summary>
		protected void PublishClientInstance()
		{
			RegisterChannel();
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(ClientInstance), ClientApplicationBase.INSTANCE_OBJ_NAME, WellKnownObjectMode.SingleCall);
		}
		protected void RegisterChannel()
		{
			if (!isChannelRegistered)
			{
				try
				{
					// Creates a server channel on the port named after the entry assembly. If
					// creation or registration throws, the exception is swallowed and the flag
					// stays false, so a later call tries again.
					this.instanceChannel = new IpcChannel(this.InstanceName);
					ChannelServices.RegisterChannel(this.instanceChannel, false);
					isChannelRegistered = true;
				}
				catch { }
			}
		}
		protected void UnregisterChannel()
		{
			if (isChannelRegistered)
			{
				// The flag is cleared before unregistering, so repeated calls do nothing even if
				// UnregisterChannel throws.
				isChannelRegistered = false;
				try
				{
					ChannelServices.UnregisterChannel(this.instanceChannel);
					this.instanceChannel = null;
				}
				catch { }
			}
		}

		/// <summary>
		/// Disposes the connection left from a previous pass, then adopts RestartConnection if one
		/// was handed over. It is cleared at once so a later restart without a new value falls back
		/// to a normal login.
		/// </summary>
		protected virtual bool StartClientSession()
		{
			//CAPTURE-387 - Client app is unable to restart
			//If branelorConnection was initialized, dispose it
			if (branelorConnection != null)
				branelorConnection.Dispose();

			//If app was restarted, check and assign RestartConnection
			branelorConnection = RestartConnection;
			RestartConnection = null;
			//-----------------------------------------------------------

			//Get BRANELOR connection
			if (programArguments.CanUseSession)
				//Trying to connect by passed BRANELOR address/port when was passed session ID or session key
				//If it failed, trying to login manualy
				try
				{
					// Uses the address, port and credentials from the command line. Any failure
					// leaves branelorConnection as it was, and the login form is then shown.
					branelorConnection = BRANELORConnection.GetBRANELORConnection(this.ApplicationType,
						programArguments.BRANELORAddress, programArguments.BRANELORPort,
						programArguments.UserName, "", programArguments.UserPassword,
						AllowReadOnlyMode);
				}
				catch { }

			//Login to BRANELOR
			if (branelorConnection == null)
				branelorConnection = LoginToBRANELOR();

			// Set language
			if (branelorConnection != null)
			{
				// The connection is published globally before the culture lookup, which already
				// reads data through it.
				Global.BRANELORConnection = branelorConnection;

				User user = branelorConnection.User;
				// Finds the user's language by its ID. If it is missing or has no culture name,
				// the else branch picks the thread's current culture or falls back to "en-US".
				Language language = branelorConnection.DataService.FindEntityByID<Language>(user.LanguageID);
				if (language != null && !String.IsNullOrEmpty(language.CultureName))
				{
					try
					{
						// The second argument lets user overrides from the operating system apply
						// on top of the culture's defaults.
						GlobalProperties.CurrentCulture = new CultureInfo(language.CultureName, true);
						// Only the calling thread gets the new UI and formatting cultures. Other
						// threads keep their own.
						Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;
						Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;
					}
					catch
					{
						// An unknown culture name is only logged, and the thread cultures stay
						// unchanged.
						LogWriter.WriteLogEntry(string.Format("Unable to set culture \"{0}\" defined for user's language ID ({1})", language.CultureName, user.LanguageID));
					}
				}
				else
				{
					// Searches the Language entities by culture name, for example "de-DE" when
					// that is the current thread culture. If none matches, the next step tries
					// "en-US".
					Language defaultCulture = branelorConnection.DataService.FindEntity<Language>(Utilities.GetPropertyNameFromEntityField(EntityField.Language_CultureName), Thread.CurrentThread.CurrentCulture.Name);
					if (defaultCulture == null)
					{
						defaultCulture = branelorConnection.DataService.FindEntity<Language>(Utilities.GetPropertyNameFromEntityField(EntityField.Language_CultureName), "en-US");
					}

					if (defaultCulture != null)
					{
						/// The culture defined by browser (browser client language) cannot be set as current culture 
						/// if that culture does not exists in culture list supported by OS where branelor is running.
						GlobalProperties.CurrentCulture = new CultureInfo(defaultCulture.CultureName, true);

						Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;
						Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;
					}
					else
						LogWriter.WriteLogEntry("Can't load default culture");
				}
			}
			//---------

			if (branelorConnection != null)
			{
				// Saved login settings are what LoginToBRANELOR uses to prefill the next login.
				this.SaveLoginSettings(branelorConnection);

				// Stores the host and port that were actually connected into programArguments.
				this.programArguments.SetSessionInformation(branelorConnection.Host, branelorConnection.Port);

				// True tells StartNewInstance to create the client context and run the session.
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Returns at once for any UserKind other than Normal, so those users leave the stored
		/// login unchanged. Example: with the stored list {a} and host b, the list becomes {a, b}
		/// and the last server is b. Port and user name are saved even when the host is empty.
		/// Errors are only logged.
		/// </summary>
		protected void SaveLoginSettings(BRANELORConnection branelor)
		{
			try
			{
				if (branelor.User.UserKind != UserKindEnum.Normal) return;

				StringCollection lBRANELORList = this.ClientSettings.Login_BranelorServers;
				if (lBRANELORList == null)
					lBRANELORList = new StringCollection();
				if (branelor.Host.Length > 0)
				{
					if (!lBRANELORList.Contains(branelor.Host))
					{
						lBRANELORList.Add(branelor.Host);
						// The collection is assigned back to the setting, so the added host is
						// stored.
						this.ClientSettings.Login_BranelorServers = lBRANELORList;
					}
					ClientSettings.Login_LastBRANELOR = branelor.Host;
				}
				ClientSettings.Login_LastPort = branelor.Port;
				ClientSettings.Login_LastUserName = branelor.User.UserName;
				ClientSettings.SaveChanges();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}

		/// <summary>
		/// Derived applications can override this to supply another ILoginForm. The skin is applied
		/// again and a look-and-feel change is forced, so the new form takes the current skin.
		/// </summary>
		protected virtual ILoginForm CreateLoginForm()
		{
			LoginForm loginForm = new LoginForm();
			loginForm.ShowServerList = this.ClientSettings.General_SupportRemoteBRANELOR;
			SkinManager.SetSkin(ClientSettings.General_SkinName);
			DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
			return loginForm;
		}

		/// <summary>
		/// Prefills the login form with the last saved servers, user, port and host. A null or
		/// unreadable value becomes an empty collection, "" or port 0. Returns null when the form
		/// gives back no connection. Otherwise the password typed in the form is copied onto the
		/// connection.
		/// </summary>
		protected BRANELORConnection LoginToBRANELOR()
		{
			ILoginForm loginForm = CreateLoginForm();

			StringCollection branelorServers = null;
			try { branelorServers = ClientSettings.Login_BranelorServers; }
			catch (Exception ex) { branelorServers = null; LogWriter.WriteLogEntry(ex); }

			if (branelorServers == null)
				branelorServers = new StringCollection();

			string userName = ClientSettings.Login_LastUserName == null ? "" : ClientSettings.Login_LastUserName;
			int port = 0;
			try { port = ClientSettings.Login_LastPort; }
			catch { }
			string branelorHost = ClientSettings.Login_LastBRANELOR == null ? "" : ClientSettings.Login_LastBRANELOR;

			var connection = loginForm.LoginToBRANELOR(this.ApplicationType, branelorServers, userName, port, branelorHost, AllowReadOnlyMode);
			if (connection != null)
				connection.UserPassword = loginForm.Password;

			return connection;
		}

		/// <summary>
		/// Setting the connection to null means StartClientSession will not dispose it a second
		/// time on the next pass. GC.Collect then forces a collection right after the dispose.
		/// </summary>
		protected void EndSession()
		{
			//Clear password
			programArguments.ResetUserInformation();

			//Dispose previous connection
			if (branelorConnection != null)
			{
				branelorConnection.Dispose();
				branelorConnection = null;
				GC.Collect();
			}
		}

		#region Check for Multiple BRANELOR Logon Attempt(SLC-64299)
		/// <summary>
		/// Maps each application type to a fixed name, which StartApplication uses for a
		/// system-wide mutex. Processes of the same type share one mutex, and different types do
		/// not block each other.
		/// </summary>
		private string GetAppGuidByClientType(ClientApplicationType clientType)
		{
			switch (clientType)
			{
				case ClientApplicationType.ConfigManager:
					return "91AEEBE4-2AB8-403f-96CF-9262CF306EA5";
				case ClientApplicationType.AdminTool:
					return "89AEEBE4-2AB8-403f-96CF-9262CF306EA5";
				case ClientApplicationType.SystemEventMonitor:
					return "78AEEBE4-2AB8-403f-96CF-9262CF306EA5";
				case ClientApplicationType.RemoteClient:
					return "DAA5271A-57A0-4099-B379-C8752E93AE1A";
				case ClientApplicationType.FAI:
					return "E0E86BD9-42A1-4a98-820B-1C6E8A87C7E7";
				default:
					return "";
			}

		}
		#endregion

		/// <summary>
		/// Returns true only for properties marked with an application-scoped or user-scoped
		/// setting attribute, which are the actual settings declared on an ApplicationSettingsBase
		/// subclass.
		/// </summary>
		protected static bool IsCustomSettingProperty(PropertyInfo propInfo)
		{
			foreach (Attribute attrib in propInfo.GetCustomAttributes(false))
			{
				if (attrib is ApplicationScopedSettingAttribute || attrib is UserScopedSettingAttribute)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Hook for derived classes. Returning false stops StartApplication before the mutex check
		/// and before any session starts.
		/// </summary>
		protected virtual bool BeforeStartApplication()
		{
			// Add actions before Client has started
			return true;
		}

		protected virtual ClientProgramArgs CreateProgramArgs(List<string> args)
		{
			return new ClientProgramArgs(args);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Initializes Login Form and starts Dispatcher Client application main form, after successful login.
		/// <para/>If the application is already running, brings it to the foreground.
		/// </summary>
		public void StartApplication()
		{
			// Passing null skips the configuration check.
			this.StartApplication(null);
		}

		/// <summary>
		/// Initializes Login Form and starts Dispatcher Client application main form, after successful login.
		/// <para/>If the application is already running, brings it to the foreground.
		/// </summary>
		/// <param name="settings">Application configuration</param>
		public void StartApplication(ApplicationSettingsBase settings)
		{
			string appGuid = GetAppGuidByClientType(ApplicationType);

			List<string> args = Global.GetCommandLineArgs();
			programArguments = CreateProgramArgs(args);

			if (settings != null)
			{
				//check config
				if (!CheckConfig(settings))
				{
					//restart Process if config was corrupted
					StartNewProcess();
					// A replacement process was started after the corrupted configuration was
					// deleted, so this process ends without starting a session.
					return;
				}
			}

			if (!BeforeStartApplication())
				return;

			// The mutex is created without ownership, and the using block disposes it when the run
			// ends. If WaitOne acquired it, it is held for the whole of StartNewInstance.
			using (Mutex mutex = new Mutex(false, appGuid))
			{
				// When MultiExecute is set, the single-instance check and the killing of other
				// processes are both skipped.
				if (!MultiExecute)
				{
					bool acquired;
					// WaitOne with a zero timeout tests the mutex without blocking. An
					// AbandonedMutexException means the previous owner exited without releasing
					// it, and the mutex is still granted to this thread.
					try { acquired = mutex.WaitOne(0, false); }
					catch (AbandonedMutexException) { acquired = true; }
					if (!acquired)
					{
						// Tries to hand this process's arguments to the running instance. This
						// process exits only if PassStartRequest returns true. Otherwise it goes
						// on, even though the mutex was not acquired.
						IClientInstance lPrevInst = GetExistingInstance();
						if (lPrevInst != null)
						{
							LogWriter.WriteLogEntry(InstanceName + " is already running. Exiting ...");
							if (lPrevInst.PassStartRequest(args)) return;
						}
					}
					// Runs whether or not the mutex was acquired. Other processes of the same name
					// are killed before this one starts its own instance.
					this.TerminateAllExistInstance();
				}

				try
				{
					StartNewInstance();
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry(e);
				}
			}
		}

		/// <summary>
		/// Reads the first readable custom setting through reflection. Reading it loads the user
		/// configuration, so a corrupted file throws here. The per-user file is then deleted and
		/// false is returned. If the settings have no such property, the method returns true.
		/// </summary>
		public static bool CheckConfig(ApplicationSettingsBase settings)
		{
			Type settingsType = settings.GetType();
			MethodInfo get = null;
			foreach (PropertyInfo prop in settingsType.GetProperties())
				if (prop.CanRead && IsCustomSettingProperty(prop))
				{
					get = prop.GetGetMethod();
					break;
				}

			if (get != null)
				try
				{
					get.Invoke(settings, null);
				}
				catch
				{
					//Config Corrupted, must remove config
					string filePath = null;
					// If opening the configuration fails itself, the faulty file's path is taken
					// from the exception instead.
					try { filePath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath; }
					catch (ConfigurationErrorsException cex) { filePath = cex.Filename; }
					if (!String.IsNullOrEmpty(filePath))
						File.Delete(filePath);
					return false;
				}
			return true;
		}

		/// <summary>
		/// Starts the entry assembly again with the same arguments, skipping index 0, which holds
		/// the executable path. It does not wait for the new process.
		/// </summary>
		public static void StartNewProcess()
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.FileName = Assembly.GetEntryAssembly().Location;
			string[] cmdArgs = Environment.GetCommandLineArgs();
			List<string> quotedArgs = new List<string>();
			for (int i = 1; i < cmdArgs.Length; i++)
				quotedArgs.Add(QuoteArgument(cmdArgs[i]));
			processStartInfo.Arguments = string.Join(" ", quotedArgs.ToArray());

			Process process = new Process();
			process.StartInfo = processStartInfo;
			process.Start();

		}

		/// <summary>
		/// Quotes one argument by the usual Windows command-line rules. Example: a\"b becomes
		/// "a\\\"b", and C:\dir\ becomes "C:\dir\\".
		/// </summary>
		private static string QuoteArgument(string arg)
		{
			StringBuilder sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in arg)
			{
				if (c == '\\') { backslashes++; continue; }
				// Backslashes right before a quote are doubled, and one more is added to escape
				// the quote itself.
				if (c == '"') sb.Append('\\', backslashes * 2 + 1);
				else sb.Append('\\', backslashes);
				backslashes = 0;
				sb.Append(c);
			}
			// Trailing backslashes are doubled, so they do not escape the closing quote.
			sb.Append('\\', backslashes * 2);
			return sb.Append('"').ToString();
		}

		/// <summary>
		/// Methods that automatically executes when the program throws an unhandeled exception
		/// </summary>
		protected void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Exception exception = null;
			string messageText = "Unable to determine the source of the exception.";
			// ExceptionObject does not have to be an Exception. A failed cast is logged and the
			// default message text is kept.
			try { exception = (Exception)e.ExceptionObject; }

			catch (Exception Ex)
			{
				LogWriter.WriteLogEntry(Ex.StackTrace);
			}

			if (exception != null)
				messageText = exception.ToString();

			LogWriter.WriteLogEntry("Unhandled exception on main thread. Application will exit.", exception);
			if (exception != null)
				LogWriter.WriteLogEntry(exception.StackTrace);

			CustomMessageBoxOptions options = new CustomMessageBoxOptions(null, Teldalia.Client.Shared.Properties.Resources.UnhandledException_ExitApp, false,
				messageText, "Critical Error", PageButtonsType.OK, MessageBoxIcon.Error,
				false, "", 30, CustomDialogResult.OK, false);

			// Shows the exception text, or the default text, in a modal error box.
			CustomMessageBox.Show(options);
		}

		/// <summary>
		/// With CatchException mode, exceptions from the UI thread arrive here. They are only
		/// logged, and the message loop keeps running.
		/// </summary>
		protected void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// Thread exceptions don't directly shut down the application, no action should be taken.
			LogWriter.WriteLogEntry("Unhandled exception on main thread. Application should continue running.", e.Exception);
		}

		protected void SystemEvents_TimeChanged(object sender, EventArgs e)
		{
			// Clears cached culture and time zone data, so later date and time conversions use the
			// changed system time settings.
			CultureInfo.CurrentCulture.ClearCachedData();
		}
		#endregion
	}
}
