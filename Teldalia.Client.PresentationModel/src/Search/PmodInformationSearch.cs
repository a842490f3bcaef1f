/*
 * Keeps the status search time for an information search view and reports changes through
 * INotifyPropertyChanged. Requests to change the time do not set it directly: ChangeSearchTime
 * forwards a ChangeSearchTime command through the parent's command model. The stored value changes
 * only when pmodParent_SearchDateTimeChanged passes an event's time to SetStatusSearchTime.
 */
using System;
using System.ComponentModel;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DisplayControl;

namespace Teldalia.Client.PresentationModel.Search
{
	public class PmodInformationSearch : IPresentationModel, INotifyPropertyChanged
	{

		public event PropertyChangedEventHandler PropertyChanged;

		BRANELORConnection branelorConnection;
		PmodSearchBase pmodParent;
		DateTime statusSearchTime;

		public PmodInformationSearch(BRANELORConnection connection, PmodSearchBase searchBase)
		{
			branelorConnection = connection;
			pmodParent = searchBase;
			InitPmod();
		}

		public DataModel DataModel
		{
			get
			{
				// Returns null when the connection's Data is not a DataModel, because the as cast
				// yields null instead of throwing.
				return branelorConnection.Data as DataModel;
			}
		}

		public Client.Shared.Interfaces.ICommandsModel CommandModels {
			get { return pmodParent.CommandsModel; }
		}
		public DateTime StatusSearchTime
		{
			get
			{
				return statusSearchTime;
			}
		}
	
		public bool IsSearchPlaying
		{
			get { return true; }
		}

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private void InitPmod()
		{
		}
		private void SetStatusSearchTime(DateTime dateTime)
		{
			// An equal time returns early, so bindings get no PropertyChanged for a repeated
			// value.
			if (this.statusSearchTime == dateTime)
				return;
			this.statusSearchTime = dateTime;
			OnPropertyChanged("StatusSearchTime");
		} 
		public void ChangeSearchTime(DateTime dateTime)
		{
			// The command is sent only for a different time; the new value arrives later through
			// SetStatusSearchTime, not here.
			if (this.StatusSearchTime != dateTime)
			CommandModels.ExecuteCommand(this, CommandEnum.ChangeSearchTime, dateTime);
			
		}

		private void pmodParent_SearchDateTimeChanged(object sender, TimeChangedEventArgs e)
		{
			SetStatusSearchTime(e.DateTime); 
		} 


	}
}
