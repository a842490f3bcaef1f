/*
 * Presentation model at the root of the configuration manager, built around a client context. It
 * exposes the context's connection, data model, video manager and settings to the page models. The
 * constructor subscribes to the connection's notify events and Dispose removes that subscription,
 * so each instance should be disposed before the connection outlives it. A logoff request from the
 * connection is answered by running the RequestLogoff command through the command model. The class
 * also launches external tools by path when their files exist and raises NavGroupSelected whenever
 * the selected navigation group is assigned.
 */
using System;
using System.ComponentModel;
using System.IO;

using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
	public class PmodConfigManager : IDisposable
	{
		private IConfigManagerContext context;
		private ConfigManagerNavGroup selectedNavGroup;

		/// <summary>
		/// Owned per instance and used by Connection_NotifyEventFired to run RequestLogoff.
		/// </summary>
		private ConfigManagerCommands commandModel = new ConfigManagerCommands();
        
        /// <summary>
        /// 네비게이션 그룹이 선택되었을 때 발생하는 이벤트
        /// </summary>
        public event NavGroupSelectedHandler NavGroupSelected;
        private void OnNavGroupSelected(ConfigManagerNavGroup navGroup)
        {
            if (this.NavGroupSelected != null)
                NavGroupSelected(navGroup);

        }


        #region Logoff Requested Event
        public event CancelEventHandler LogoffRequested;
        private void OnLogoffRequested(CancelEventArgs e)
        {
            if (LogoffRequested != null)
                LogoffRequested(this, e);
        }
        #endregion


		public PmodConfigManager(IConfigManagerContext clientContext)
		{
			this.context = clientContext;

			// The context's connection must already be an BRANELORConnection. Otherwise Connection is
			// null and subscribing throws.
			Initialize();
        }

		public IConfigManagerContext Context
        {
            get { return context; }
        }

		/// <summary>
		/// Access global client settings.
		/// </summary>
        public ClientCommonSettings ClientSettings
        {
            get { return context.ClientApplication.ClientSettings; }
        }

		/// <summary>
		/// Access client connection.
		/// </summary>
        public BRANELORConnection Connection
        {
            // The "as" cast yields null when the context holds any other connection type;
            // VideoManager, DataModel, Capabilty, UserSettings and SystemSettings all dereference
            // it without a check, while Dispose does check for null.
            get { return this.context.Connection as BRANELORConnection; }
        }

        public VideoManager VideoManager
        {
            get { return this.Connection.VideoManager as VideoManager; }
        }

        /// <summary>
        /// Access global data model.
        /// </summary>
        public DataModel DataModel
        {
            get { return this.Connection.Data as DataModel; }
        }
        
        /// <summary>
        /// 서버의 DB지원 유형
        /// </summary>
        public Teldalia.Common.Data.DbCapability Capabilty
        {
            get { return this.Connection.Capabilty; }
        }

        /// <summary>
        /// 커맨드모델
        /// </summary>
        public ConfigManagerCommands CommandModel
        {
            get { return this.commandModel; }
        }

        public ConfigManagerSettings UserSettings
        {
            get { return this.Connection.UserSettings as ConfigManagerSettings; }
        }
               

        #region System Setting
        /// <summary>
        /// 시스템 규격 관리자를 가져옴
        /// </summary>
        public SystemSettingsManager SystemSettings
        {
            get { return this.DataModel.SystemSettings; }
        }
        #endregion


		/// <summary>
		/// 선택된 네비게이션 아이템.
		/// </summary>
        public ConfigManagerNavGroup SelectedNavGroup
        {
            get { return this.selectedNavGroup; }
            // Raises NavGroupSelected on every assignment, including assigning the same group
            // again or null.
            set
            {
                selectedNavGroup = value;

                if (NavGroupSelected != null)
                    NavGroupSelected(selectedNavGroup);
            }
        }

		private void Initialize()
		{
			this.Connection.NotifyEventFired += new EventHandler<NotifyEventArgs>(Connection_NotifyEventFired);
		}

		/// <summary>
		/// Teldalia.RemoteClient.exe을 실행
		/// </summary>
		public void RunRemoteClient()
		{
			// If the executable is missing, the user gets a not-found message and nothing is
			// thrown; RunAdminTool and RunSystemEventMonitor follow the same pattern with their
			// own paths.
			string path = GlobalProperties.RemoteClientPath;
			if (File.Exists(path))
			{
				this.context.ExecuteClient(path);
			}
			else
			{
				Global.FileNotFoundMessage(path);
			}
		}

		/// <summary>
		/// Teldalia.RemoteClient.exe를 실행할 수 있는 상태인가?
		/// </summary>
		/// <returns>true면 실행할 수 있는 상태 false면 실행파일 파일이 없을 경우임</returns>
		public bool CanExecuteRemoteClient()
		{
			// Checks the disk on every call, so a tool installed or removed after startup is
			// reflected the next time this is asked.
			return File.Exists(GlobalProperties.RemoteClientPath);
		}

		/// <summary>
		/// Teldalia.AdminTools.exe를 실행
		/// </summary>
		public void RunAdminTool()
		{
			string path = GlobalProperties.AdminToolPath;
			if (File.Exists(path))
			{
				this.context.ExecuteClient(path);
			}
			else
			{
				Global.FileNotFoundMessage(path);
			}
		}

		/// <summary>
		/// Teldalia.AdminTools.exe를 실행할 수 있는 상태인가?
		/// </summary>
		/// <returns>true면 실행할 수 있는 상태 false면 실행파일 파일이 없을 경우임</returns>
		public bool CanExecuteAdminTool()
		{
			return File.Exists(GlobalProperties.AdminToolPath);
		}

		/// <summary>
		/// 시스템 이벤트 모니터를 실행
		/// </summary>
		public void RunSystemEventMonitor()
		{
			string path = GlobalProperties.SystemEventMonitorPath;
			if (File.Exists(path))
			{
				this.context.ExecuteClient(path);
			}
			else
			{
				Global.FileNotFoundMessage(path);
			}
		}

		public bool CanExecuteSystemEventMonitor()
		{
            return File.Exists(GlobalProperties.SystemEventMonitorPath);
		}
        
        public void Dispose()
        {
            if (this.Connection != null)
            {
                // Removing through a new delegate instance works because delegates compare equal
                // by target and method, so this detaches the handler added in Initialize.
                this.Connection.NotifyEventFired -= new EventHandler<NotifyEventArgs>(Connection_NotifyEventFired);
            }
        }

        #region Actions
        public void ExitApplication()
        {
            Context.ExitApplication();
        }

        public void LogOff()
        {
            Context.LogOff();
        }
        #endregion

        #region Model event handling
        void Connection_NotifyEventFired(object sender, NotifyEventArgs e)
        {
            // Only RequestLogoff is acted on; every other notification type falls through and
            // leaves the event args untouched.
            switch (e.NotifyEventType)
            {
                case NotifyEventType.RequestLogoff:
                    {
                        // The command's result is unboxed to bool and handed back to the sender of
                        // the notification through e.Result.
                        e.Result = (bool)CommandModel.ExecuteCommand(this, CommandEnum.RequestLogoff, null);
                    }
                    break;
            }
        }
        #endregion
    }
}
