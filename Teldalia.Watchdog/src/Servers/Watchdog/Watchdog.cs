/*
 * Runs the watchdog as a Windows service. It can also run as a plain process: OnStart and OnStop
 * only delegate to StartService and StopService, which can be called directly. StartService writes
 * a banner to the log, deletes cached per-user settings folders, then creates a WatchdogContext,
 * subscribes to its ServerStopped event and starts it. With RunInteractive set, StartService then
 * blocks on exitServerEvent until the context reports that it stopped. StopService stops and
 * disposes the context, so it expects a prior StartService to have created one.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using System.ComponentModel;
using System.Configuration.Install;

using Teldalia.Watchdog;
using Teldalia.Common.Generic;
using System.IO;

namespace Teldalia.Servers.Watchdog
{
	public class Watchdog : ServiceBase
	{
		/// <summary>
		/// Auto-reset event set by watchdogContext_ServerStopped; StartService waits on it only in
		/// interactive mode.
		/// </summary>
		private AutoResetEvent exitServerEvent = new AutoResetEvent(false);

		/// <summary>
		/// Must be set before StartService, because StartService and watchdogContext_ServerStopped
		/// read it to decide whether to block and release.
		/// </summary>
		private bool runInteractive = false;
		/// <summary>
		/// Created in StartService and set back to null in StopService.
		/// </summary>
		private WatchdogContext watchdogContext;

		private IContainer components = null;

		public Watchdog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 某些情况下需要把service作为普通的进程调试
		/// </summary>
		public bool RunInteractive
		{
			get { return this.runInteractive; }
			set { this.runInteractive = value; }
		}

		protected override void OnStart(string[] args)
		{
			this.StartService();
			base.OnStart(args);
		}

		protected override void OnStop()
		{
			this.StopService();
			base.OnStop();
		}

		private void RemoveUserConfigFile()
		{
			try
			{
				// Only subfolders of this fixed folder under local application data are touched,
				// and each one is deleted recursively with its contents.
				string userConfigFolder =
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Jaldavik";

				if (Directory.Exists(userConfigFolder))
				{
					DirectoryInfo di = new DirectoryInfo(userConfigFolder);
					DirectoryInfo[] ds = di.GetDirectories();

					foreach (DirectoryInfo d in ds)
					{
						// LastIndexOf > -1 is a case-sensitive ordinal contains test: a folder
						// named "Watchdog.exe_Url_x" is deleted, while one named "watchdog_x" is
						// kept.
						if (d.Name.LastIndexOf("Watchdog", StringComparison.Ordinal) > -1)
						{
							d.Delete(true);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The exception is only logged, so a failed delete never stops StartService.
				WatchdogLogWriter.ErrorWrite("Error raised when delete user configuration file. the error is {0}.", ex);
			}

		}

		public void StartService()
		{
			LogWriter.WriteEmptyLine();
			LogWriter.WriteLogEntry(("Starting Watchdog (ver " + GlobalProperties.Version + ")").PadRight(50, '='), false);

			RemoveUserConfigFile();


			this.watchdogContext = new WatchdogContext();
			// Lets an interactive run be released when StopServer raises ServerStopped.
			this.watchdogContext.ServerStopped += new EventHandler(watchdogContext_ServerStopped);
			this.watchdogContext.StartServer();

			if (this.runInteractive)
			{
				// Blocks the calling thread until exitServerEvent is set; in service mode this is
				// skipped so OnStart returns.
				this.exitServerEvent.WaitOne();
			}
		}

		public  void StopService()
		{
			// StopServer raises ServerStopped, which sets exitServerEvent for a waiting
			// interactive StartService before the context is disposed.
			this.watchdogContext.StopServer();
			this.watchdogContext.Dispose();
			this.watchdogContext = null;

			LogWriter.WriteLogEntry(("Stopping Watchdog (ver " + GlobalProperties.Version + ")").PadRight(50, '='), false);
		}

		void watchdogContext_ServerStopped(object sender, EventArgs e)
		{
			if (this.runInteractive)
			{
				this.exitServerEvent.Set();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, never on the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.ServiceName = "Watchdog";
		}
	}
}
