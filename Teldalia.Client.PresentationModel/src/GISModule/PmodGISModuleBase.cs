/*
 * Base presentation model for the GIS module that passes connection, data model and video manager
 * lookups to the injected client main model and offers the GIS command set as its commands model.
 */
using System;
using Teldalia.Client.Shared;
using System.ComponentModel;
using Teldalia.Client.PresentationModel.GISClient;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.GISModule
{
	public class PmodGISModuleBase : IPresentationModel
	{
		/// <summary>
		/// The Connection, DataModel and VideoManager getters dereference this field, so a null
		/// model from the constructor or setter makes them throw.
		/// </summary>
		protected IClientMainPM clientMainPM;
		protected GISClientCommands gisClientCommands;

		#region Constructor and Destructor
		public PmodGISModuleBase(IClientMainPM model, GISClientCommands gisClientCommands)
		{
			this.clientMainPM = model;
			this.gisClientCommands = gisClientCommands;
		}
		#endregion

		#region IPresentationModel Members
		public virtual IClientMainPM RemoteClientModel
		{
			get { return clientMainPM; }
			set { clientMainPM = value; }
		}

		public virtual BRANELORConnection Connection
		{ get { return clientMainPM.Connection; } }

		public virtual DataModel DataModel
		{ get { return clientMainPM.DataModel; } }

		public virtual VideoManager VideoManager
		{ get { return clientMainPM.VideoManager; } }

		public ICommandsModel CommandsModel
		{ get { return gisClientCommands; } }

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propName)
		{
			// Returns early when nobody has subscribed, since invoking a null event would throw.
			if (PropertyChanged == null) return;

			PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases nothing; neither held model is disposed here.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
