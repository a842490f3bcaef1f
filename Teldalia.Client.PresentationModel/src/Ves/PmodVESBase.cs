/*
 * Presentation model base that exposes the connection, data model and video manager of a shared
 * client main model and re-raises commands from its own VESCommands instance. The command object's
 * CommandExecuted event is routed through DefCommandProc to OnCommandExecuted. That raises this
 * model's CommandExecuted with this model as sender, so subclasses can intercept commands by
 * overriding either method.
 */
using System;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.SharedResources;

namespace Teldalia.Client.PresentationModel.Ves
{
	public class PmodVESBase : IPresentationModel, INotifyPropertyChanged, IDisposable
	{
		private VESCommands vescommands = new VESCommands();
		private IClientMainPM clientMainPM;

		public PmodVESBase(IRemoteClientPM model)
		{
			clientMainPM = model;
			vescommands.CommandExecuted += new CommandEventHandler(DefCommandProc);
		}

		public virtual IClientMainPM ClientMainModel
		{
			get { return clientMainPM; }
			set { clientMainPM = value; }
		}

		/// <summary>
		/// Connection, DataModel and VideoManager read through clientMainPM on each access, so they
		/// throw NullReferenceException if ClientMainModel has been set to null.
		/// </summary>
		public virtual BRANELORConnection Connection
		{
			get { return clientMainPM.Connection; }
		}

		public virtual DataModel DataModel
		{
			get { return clientMainPM.DataModel; }
		}

		public virtual VideoManager VideoManager
		{
			get { return clientMainPM.VideoManager; }
		}

		public ICommandsModel CommandsModel
		{
			get { return vescommands; }
		}

		#region Пережитки патриархата
		protected virtual void DefCommandProc(object sender, CommandEventArgs e)
		{
			OnCommandExecuted(e);
		}

		public event CommandEventHandler CommandExecuted;
		protected virtual void OnCommandExecuted(CommandEventArgs e)
		{
			if (CommandExecuted != null)
				CommandExecuted(this, e);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(String propName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
