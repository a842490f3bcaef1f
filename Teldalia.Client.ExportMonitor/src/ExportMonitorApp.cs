/*
 * Starts the export monitor process. Main checks the configuration and a named mutex so that only
 * one instance runs, starts the local video service, then builds ExportMonitorApp and runs a
 * message loop with no main form. StartApplication applies the skin, creates the main form hidden
 * or shown, publishes ExportMonitorService over an IPC remoting channel on a random port, and
 * saves the resulting URL as interop info. The service's ExitProgram and Show events are passed to
 * the form's thread through the captured SynchronizationContext. Closing the form unregisters the
 * channel, disposes resources and ends the loop, after which Main stops the video service.
 */
using Teldalia.Client.ExportMonitor.Services;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Generic;
using Teldalia.Common.Generic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.Shared.Export;

namespace Teldalia.Client.ExportMonitor
{
	class ExportMonitorApp : IDisposable
	{
		private ExportMonitorForm mainForm;
		private ExportMonitorService exportMonitorService;
		private object objrefMonitorService;
		protected string IpcPortName;
		private IpcChannel serverChannel;
		private ExportActionHandler exportActionHandler = new ExportActionHandler();
		/// <summary>
		/// Captured in CreateMainForm and null until then; the service event handlers check it
		/// before passing work to the form.
		/// </summary>
		private SynchronizationContext mainContext;
		private ClientCommonSettings clientSettings;

		public ExportMonitorApp()
		{
			// The service and the form (through LoadData) get the same handler instance, so remote
			// requests and the UI act on one handler.
			exportMonitorService = new ExportMonitorService(exportActionHandler);
			exportMonitorService.ExitProgram += exportMonitorService_ExitProgram;
			exportMonitorService.Show += exportMonitorService_Show;
		}

		public virtual ClientCommonSettings ClientSettings
		{
			get
			{
				if (clientSettings == null) clientSettings = new ClientCommonSettings(Common.Client.ClientApplicationType.ExportMonitor);
				return clientSettings;
			}
		}

		[STAThread]
		static void Main()
		{
            // config sanity check
            if (! ClientApplicationBase.CheckConfig(Properties.Settings.Default)) {
                // When the configuration check fails, a new process is started and this one exits
                // without touching the mutex.
                ClientApplicationBase.StartNewProcess();
                return;
            }

			//Prevent multiple ExportMonitor instances
			using (Mutex mutex = new Mutex(false, @"45AEEBE4-2AB8-403f-96CF-9262CF306EA5"))
			{
				// WaitOne with a zero timeout tests for ownership without blocking; false means
				// another process holds the named mutex, so this one calls Show on an
				// ExportMonitorHandler and exits without starting anything.
				if (!mutex.WaitOne(0, false))
				{
					LogWriter.WriteLogEntry("Export Monitor is already running. Exiting ...");
					ExportMonitorHandler emh = new ExportMonitorHandler();
					emh.Show();
					emh.Dispose();
					return;
				}

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				LogWriter.AppName = "ExportMonitor";
				LogWriter.WriteLogEntry(string.Empty, "Starting Export Monitor ".PadRight(70, '='));

				VideoManager videoManager = new VideoManager();
				// The video service is started before the app and stopped after the message loop
				// returns or after an exception is logged.
				videoManager.StartLocalService();

				try
				{
					ExportMonitorApp app = new ExportMonitorApp();
					app.StartApplication();
					// Run without a form keeps the loop alive until Application.Exit, which
					// form_FormClosed calls.
					Application.Run();
				}
				catch (Exception ex)
				{
					LogWriter.WriteLogEntry(ex);
				}

				//Stop VideoManager Service
				videoManager.StopLocalService();
				videoManager.Dispose();

				LogWriter.WriteLogEntry(string.Empty, "Export Monitor Exited ".PadRight(70, '='));
			}
		}

		protected void CreateMainForm()
		{
			if (mainForm != null) return;

            List<string> cmdArgs = Global.GetCommandLineArgs();

			//Create main form
			mainForm = new ExportMonitorForm();
			mainForm.FormClosed += new FormClosedEventHandler(form_FormClosed);
			// Creating the form installs the WinForms synchronization context on this thread, so
			// Current is read only after the constructor has run.
			mainContext = SynchronizationContext.Current;
			exportActionHandler.SynchronizationContext = mainContext;
			mainForm.LoadData(exportActionHandler);

            if (cmdArgs.Contains("SHOW"))
				mainForm.Show();
			else
			{
				//Initialize as minimized
				mainForm.Visible = false;
				mainForm.WindowState = FormWindowState.Minimized;
				// Reading Handle forces the window handle to be created while the form stays
				// hidden, so the form is a real window before any work is sent to it.
				IntPtr h = mainForm.Handle;
			}

			LogWriter.WriteLogEntry("Main form created");
		}

		protected void RegisterServerChannel()
		{
			IDictionary props = new Hashtable();
			// A new GUID in "N" form (32 hex digits, no dashes) is used on each run, so clients
			// learn the port only from the interop info saved in StartApplication.
			IpcPortName = Guid.NewGuid().ToString("N");
			props["portName"] = IpcPortName;
			props["exclusiveAddressUse"] = false;

			//Enable remoting .NET objects
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;

			serverChannel = new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider);
			ChannelServices.RegisterChannel(serverChannel, false);
			// The name given here must match the one used in the interop URL built in
			// StartApplication.
			objrefMonitorService = RemotingServices.Marshal(exportMonitorService, "ExportMonitorService.rem");
			LogWriter.WriteLogEntry(string.Format("Server channel registered : {0}", IpcPortName));
		}

		protected void UnregisterServerChannel()
		{
			if (serverChannel == null) return;
			ChannelServices.UnregisterChannel(serverChannel);
		}

		/// <summary>
		/// Order matters. The form must exist before the channel, so that mainContext is set before
		/// remote calls can raise ExitProgram or Show. The channel must be registered before
		/// IpcPortName is read for the URL.
		/// </summary>
		public void StartApplication()
		{
			// Set skin
			SkinManager.SetSkin(ClientSettings.General_SkinName);

			//Create MainForm
			CreateMainForm();

			//Register server channel
			RegisterServerChannel();

			//Register interop information
			AppInteropInfo interopInfo = new AppInteropInfo(Process.GetCurrentProcess().Id)
			{
				Items =
				{
					new AppInteropRemoting("ExportMonitorService", AppInteropType.IpcChannel, string.Format("ipc://{0}/{1}", IpcPortName, "ExportMonitorService.rem"))
				}
			};
			interopInfo.Save(GlobalProperties.ProcFolder, Common.Client.ClientApplicationType.ExportMonitor);
		}

		public void Dispose()
		{
			exportActionHandler.Dispose();

			if (clientSettings != null) clientSettings.Dispose();
		}

		#region Event handler
		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The channel is unregistered before disposal, so no remote call reaches the service
			// while the handler is being disposed.
			UnregisterServerChannel();

			// Clear resources
			Dispose();

			Application.Exit();
		}

		private void exportMonitorService_ExitProgram(object sender, EventArgs e)
		{
			if (mainForm != null && mainContext != null)
			{
				// Send runs the close on the form's thread and blocks the caller until it
				// finishes; requests that arrive before CreateMainForm has run are dropped.
				mainContext.Send(state =>
				{
					mainForm.Close();
				}, null);
			}
		}

		private void exportMonitorService_Show(object sender, EventArgs e)
		{
			if (mainForm != null && mainContext != null)
			{
				mainContext.Send(state =>
				{
					mainForm.OpenProgram();
				}, null);
			}
		}
		#endregion
	}
}
