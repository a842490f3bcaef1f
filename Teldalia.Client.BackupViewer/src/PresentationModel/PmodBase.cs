/*
 * Serves as the shared base for the viewer's presentation models and holds a main context, a
 * command model and a command-line parameter source. Most properties forward to the MainContext
 * cast of the context, so models built over the same context share its target devices and start
 * time. Parameter properties fall back to empty values when no parameter source was given. Dispose
 * calls the overridable OnDispose hook.
 */
using System;
using Teldalia.Client.BackupViewer.Interface;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.BackupViewer.PresentationModel
{
	public class PmodBase : IPmodBase, IDisposable, ICmdParam
	{
		private ICmdParam cmdParam = null;
		private ICommandsModel commandModel = null;
		private IMainContext mainContext = null;

		/// <summary>
		/// Create a new instance of the PmodBase
		/// </summary>
		/// <param name="_mainContext">BRANELOR connection state and materials</param>
		/// <param name="_commandModel">Command model</param>
		/// <param name="_cmdParam">Command line parameters</param>
		public PmodBase(IMainContext _mainContext, ICommandsModel _commandModel, ICmdParam _cmdParam)
		{
			mainContext = _mainContext;
			commandModel = _commandModel;
			cmdParam = _cmdParam;
		}

		public ICmdParam CmdParam { get { return cmdParam; } }

		/// <summary>
		/// 파일이 암호로 보호 되었는지 검사합니다.
		/// </summary>
		public bool HasPassword
		{
			get
			{
				// Compares against the empty string only: with no parameter source this is false,
				// while a null password from the source counts as protected.
				if (Password != string.Empty)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Null when the context is not a MainContext, and the properties below that forward to it
		/// then throw on access.
		/// </summary>
		public MainContext MainContext { get { return mainContext as MainContext; } }

		#region IDisposable 멤버

		public void Dispose()
		{
			OnDispose();
		}

		#endregion

		public LocalDataStore DataStore
		{
			get { return mainContext.Data as LocalDataStore; }
		}

		public IMCSConnecter Connection
		{
			get { return mainContext as IMCSConnecter; }
		}

		public VideoManager VideoManager
		{
			get
			{
				return Connection != null ? Connection.VideoManager as VideoManager : null;
			}
		}

		/// <summary>
		/// Command model reference within the BRANELOR presentation model instance
		/// </summary>
		public ICommandsModel CommandModel
		{
			get { return commandModel as ICommandsModel; }
		}

		public SortedBindingList<Device> TargetDevices
		{
			get
			{
				return MainContext.TargetDevices;
			}
			set
			{
				// Assigns only when a different list reference is given.
				if (MainContext.TargetDevices != value)
					MainContext.TargetDevices = value;
			}
		}

		
		public DateTime StartDateTime
		{
			get
			{
				return MainContext.StartDateTime;
			}
			set
			{
				MainContext.StartDateTime = value;
			}
		}

		public string Password { get { return cmdParam != null ? cmdParam.Password : string.Empty; } }
		public string DataFilePath { get { return cmdParam != null ? cmdParam.DataFilePath : string.Empty; } }
		public int DataStartPosition { get { return cmdParam != null ? cmdParam.DataStartPosition : 0; } }
		public ChannelMapTable ChannelMapTable { get { return cmdParam != null ? cmdParam.ChannelMapTable : null; } }

		public PasswordRuleKind PasswordType { get { return MainContext.PasswordType; } }

		#region Virtual Method

		/// <summary>
		/// Empty by default; derived models override it to release resources when Dispose is
		/// called.
		/// </summary>
		public virtual void OnDispose()
		{
		}

        #endregion
    }
}
