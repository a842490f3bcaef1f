/*
 * Connects the watchdog to the local main server process and keeps the gateway services in line
 * with this server's gateway flag. StartServer starts the basic services and the thread pool,
 * queues ConnectServiceProc at once and queues RefreshSettingProc after 60 s; RefreshSettingProc
 * queues itself again each time it runs. ConnectServiceProc connects over loopback and stops or
 * starts the gateway services to match IsGatewayServer, retrying after 5 s while the process is
 * absent or an error occurs. Disconnects, BranelorStarted and server updates that flip the gateway
 * flag queue it again.
 */
using System;

using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;
using Teldalia.Common.Watchdog;
using Teldalia.Watchdog.Services;
using System.ServiceProcess;

namespace Teldalia.Watchdog
{
	public class WatchdogContext : IDisposable
	{
		/// <summary>
		/// Two per-instance keys: index 0 tags immediate connect checks and index 1 tags the
		/// 5-second retries.
		/// </summary>
		private Guid[] workKeys;
		private LocalServiceManager localServiceManager = new LocalServiceManager();
		private RemoteServiceAdapter remoteServiceAdapter = new RemoteServiceAdapter();
		private SimpleThreadPool threadPool = new SimpleThreadPool("GatewayServiceStarter", 1);

		/// <summary>
		/// Makes repeated StartServer or StopServer calls no-ops, and makes DataStore_DataChanged
		/// ignore changes after a stop.
		/// </summary>
		private bool isStarted;

		#region Events
		public event EventHandler ServerStarted;
		protected void OnServerStarted()
		{
			if (this.ServerStarted != null)
			{
				this.ServerStarted(this, new EventArgs());
			}
		}

		public event EventHandler ServerStopped;
		protected void OnServerStopped()
		{
			if (this.ServerStopped != null)
			{
				this.ServerStopped(this, new EventArgs());
			}
		}
		#endregion

		public WatchdogContext()
		{
			this.workKeys = new Guid[2];
			this.workKeys[0] = Guid.NewGuid();
			this.workKeys[1] = Guid.NewGuid();

			// Both handlers are wired in the constructor, so they are in place before StartServer
			// and for the whole life of the context.
			this.remoteServiceAdapter.Disconnected += new EventHandler(remoteServiceAdapter_Disconnected);

			this.localServiceManager.MonitorService.BranelorStarted += new VoidDelegate(MonitorService_BranelorStarted);
		}

		public bool IsStarted
		{
			get { return this.isStarted; }
		}

		private void RefreshSettingProc(object obj)
		{
			try
			{
				LocalSettings.Default.Load();

				LogWriter.EnableDebugWrite = LocalSettings.Default.Logger_EnableDebugWrite;
			}
			catch (Exception ex)
			{
				// The error is only logged; the requeue below still runs, so the refresh keeps
				// repeating every 60 000 ms.
				LogWriter.ErrorWrite(this.GetType(), "Error raised when refresh settings. The error is {0}", ex);
			}

			// 将刷新设置的工作队列重新加入等待计划
			this.threadPool.QueueUserWorkItem(
				RefreshSettingProc, this, "RefreshSetting", 60000);
		}

		private void ConnectServiceProc(object obj)
		{
			// Looks up the main service process through MonitorService; the checks below decide
			// between giving up and connecting.
			TeldaliaProcess mainService = this.localServiceManager.MonitorService.FindProcess(WatchableServiceType.MediaControlServer);

			// With no installed, enabled main service, the watchdog drops the connection and stops
			// gateway services instead of retrying; a later BranelorStarted or data change queues the
			// check again.
			if (mainService == null || !mainService.IsServiceInstalled || mainService.ServiceStartMode == ServiceStartMode.Disabled)
			{
				// Main Service not existed or disabled.
				try
				{
					if (this.remoteServiceAdapter.IsConnected)
					{
						this.remoteServiceAdapter.Disconnect(false);
					}

					this.localServiceManager.StopGatewayServices();
				}
				catch (Exception ex)
				{
					LogWriter.ErrorWrite(this.GetType(), "Error raised when stop gateway services. the error is {0}", ex);
				}

				return;
			}


			try
			{
				if (!this.remoteServiceAdapter.IsConnected)
				{
					// When no process with the main service's name is running, the check is queued
					// again after 5000 ms with the retry key instead of connecting.
					if (System.Diagnostics.Process.GetProcessesByName(mainService.ProcessName).Length <= 0)
					{
						this.threadPool.QueueUserWorkItem(
							ConnectServiceProc, obj, this.workKeys[1], 5000);
						return;
					}

					LogWriter.InfoWrite(this.GetType(), "Try connect remote services.");

					// Drops any leftover connection before connecting again.
					this.remoteServiceAdapter.Disconnect(false);

					// Fixed loopback address and port 8738.
					this.remoteServiceAdapter.Connect("127.0.0.1", 8738);

					this.remoteServiceAdapter.DataStore.DataChanged += new EntityListChangeHandler(DataStore_DataChanged);

					// After a fresh connection the gateway services are first stopped, and then
					// started only when the server reports itself as a gateway.
					this.localServiceManager.StopGatewayServices();

					if (this.remoteServiceAdapter.IsGatewayServer)
						this.localServiceManager.StartGatewayServices(this.remoteServiceAdapter.DataStore, remoteServiceAdapter.ServerID);

					LogWriter.InfoWrite(this.GetType(), "Remote service connected.");
				}
				else if (remoteServiceAdapter.IsGatewayServer != localServiceManager.IsGatewayServiceStarted)
				{
					// Just restart gateway services if flag dismatch.
					LogWriter.InfoWrite(this.GetType(), "Try restart services.");

					this.localServiceManager.StopGatewayServices();
					if (this.remoteServiceAdapter.IsGatewayServer)
					{
						this.localServiceManager.StartGatewayServices(
							this.remoteServiceAdapter.DataStore,
							this.remoteServiceAdapter.ServerID);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while connecting or restarting queues another attempt after 5 s.
				LogWriter.ErrorWrite(this.GetType(), "Error raised when connect to main server. The error is {0}", ex);

				this.threadPool.QueueUserWorkItem(
					ConnectServiceProc, obj, this.workKeys[1], 5000);
			}
		}

		public void StartServer()
		{
			if (this.isStarted) return;

			this.isStarted = true;

			this.localServiceManager.StartBasicServices();

			this.threadPool.Start();

			// The first connect check uses key 0 and has no delay.
			this.threadPool.QueueUserWorkItem(this.ConnectServiceProc, this, this.workKeys[0]);

			this.threadPool.QueueUserWorkItem(this.RefreshSettingProc, this, "RefreshSetting", 60000);

			this.OnServerStarted();
		}

		public void StopServer()
		{
			if (!this.isStarted) return;

			this.isStarted = false;

			this.threadPool.Stop();

			this.remoteServiceAdapter.Disconnect(true);

			this.localServiceManager.StopServices();
			
			this.OnServerStopped();
		}

		public void Dispose()
		{
			// StopServer returns early if the context is not started, so Dispose works whether or
			// not the server ran.
			this.StopServer();

			this.remoteServiceAdapter.Dispose();
			this.localServiceManager.Dispose();
		}

		private void remoteServiceAdapter_Disconnected(object sender, EventArgs e)
		{
			// Each disconnect queues an immediate reconnect check.
			this.threadPool.QueueUserWorkItem(this.ConnectServiceProc, this, this.workKeys[0]);
		}

		private void DataStore_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if (!this.isStarted) return;

			// Only updates to Server entities are handled; other entity types and change kinds
			// return at once.
			if (entityType.Name != "Server") return;

			if (e.DataChangeType != TypeOfDataChange.DataUpdated) return;

			// A change arrives either as full entities or as per-id maps of changed properties;
			// only the entry for this machine's ServerID matters.
			if (e.ChangedEntities != null)
			{
				foreach (TeldaliaBase entity in e.ChangedEntities)
				{
					// The "as" cast relies on the entity type check above, so each entity here is
					// a Server.
					Server server = entity as Server;
					if (server.ID != this.remoteServiceAdapter.ServerID) continue;

					// IsGatewayMCS标志被改变,必须进行重启动作
					if (server.IsGatewayBRANELOR != this.localServiceManager.IsGatewayServiceStarted)
					{
						this.threadPool.QueueUserWorkItem(ConnectServiceProc, this, this.workKeys[0]);
					}

					break;
				}
			}
			else if (e.UpdateChanges != null)
			{
				// Updates that only change state are skipped.
				if (e.UpdateChanges.IsStateChangeOnly) return;

				foreach (Int32 id in e.UpdateChanges.Keys)
				{
					if (id != this.remoteServiceAdapter.ServerID) continue;

					// If this server's entry does not touch IsGatewayBRANELOR, the search stops
					// without queueing a check.
					if (!e.UpdateChanges[id].ContainsKey(Utilities.GetPropertyNameFromEntityField(EntityField.Server_IsGatewayBRANELOR))) break;

					//	IN_GATEWAY_MCS标志被改变,必须进行重启动作
					this.threadPool.QueueUserWorkItem(ConnectServiceProc, this, this.workKeys[0]);
					break;
				}
			}
		}

		private void MonitorService_BranelorStarted()
		{
			// The main service has started, so a connect check is queued immediately.
			this.threadPool.QueueUserWorkItem(this.ConnectServiceProc, this, this.workKeys[0]);
		}
	}
}
