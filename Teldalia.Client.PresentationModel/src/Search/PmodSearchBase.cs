/*
 * Abstract base for search presentation models that share one PmodSearch. Virtual pass-through
 * properties expose its connection, data model, commands model and video manager. The search
 * model's before-change and changed events are re-raised with this object as sender, so listeners
 * subscribe here rather than to PmodSearch. Command execution is handed to the commands model.
 * Dispose detaches the handlers the constructor attached, ending the relay.
 */
#region using
using System;
using System.ComponentModel;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;

using Teldalia.Client.Shared.Commands;

using Teldalia.Client.Shared.Controls.TimeLine;
#endregion

namespace Teldalia.Client.PresentationModel.Search {
	public abstract class PmodSearchBase: IPresentationModel, INotifyPropertyChanged, IDisposable {


		#region ctor
		/// <summary>
		/// The model is dereferenced immediately to attach handlers, so a null model throws here.
		/// </summary>
		public PmodSearchBase(PmodSearch model) {
			pmodSearch = model;

			pmodSearch.BeforeSearchTypeChange += new EventHandler<BeforeSearchTypeChangeArgs>(pmodSearch_BeforeSearchTypeChange);
			pmodSearch.SearchTypeChanged += new EventHandler(pmodSearch_SearchTypeChanged);
		}
		#endregion

		

		#region Data
		PmodSearch pmodSearch;
		#endregion

		
		#region Properties

		#region SearchModel
		public virtual PmodSearch SearchModel {
			get { return pmodSearch; }
		}
		#endregion
		

		#region Connection
		/// <summary>
		/// These properties read through the virtual SearchModel, so overriding SearchModel
		/// redirects them and CurrentSearchType as well, while the constructor and Dispose still
		/// use the stored field.
		/// </summary>
		public virtual BRANELORConnection Connection {
			get { return SearchModel.Connection; }
		}
		#endregion

		#region DataModel
		public virtual DataModel DataModel {
			get { return SearchModel.DataModel; }
		}
		#endregion

		#region CommandsModel
		public virtual ICommandsModel CommandsModel {
			get { return SearchModel.CommandsModel; }
		}
		#endregion

		#region VideoManager
		public virtual VideoManager VideoManager {
			get { return SearchModel.VideoManager; }
		}
		#endregion

		#region CurrentSearchType
		public SearchTypeEnum CurrentSearchType {
			get { return SearchModel.SearchType; }
		}
		#endregion
		
		#endregion
        
		#region Events
		#region PropertyChanged: NotifyPropertyChanged event
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Nothing is raised when there are no subscribers.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			if (PropertyChanged == null)
				return;

			PropertyChanged(
				this,
				new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region CommandExecuted: 
		public event CommandEventHandler CommandExecuted;

		protected virtual void OnCommandExecuted(CommandEventArgs e) {

			if (CommandExecuted == null)
				return;

			CommandExecuted(this, e);
		}
		#endregion

		#region BeforeSearchTypeChange
		public event EventHandler<BeforeSearchTypeChangeArgs> BeforeSearchTypeChange;

		/// <summary>
		/// The args object comes unchanged from the search model's own event, so handlers here see
		/// and can change the same instance its raiser holds.
		/// </summary>
		protected void OnBeforeSearchTypeChange(BeforeSearchTypeChangeArgs e) {
			if (BeforeSearchTypeChange == null)
				return;

			BeforeSearchTypeChange(this,e);
		}
		#endregion

		#region SearchTypeChanged
		public event EventHandler SearchTypeChanged;

		protected void OnSearchTypeChanged() {
			if (SearchTypeChanged == null)
				return;

			SearchTypeChanged(this, EventArgs.Empty);
		}
		#endregion
		#endregion

		#region Public Functions
		#region Dispose
		public virtual void Dispose() {
			// A new delegate removes the constructor's subscription because delegates compare
			// equal by target and method; a second Dispose removes nothing and does not fail.
			pmodSearch.BeforeSearchTypeChange -= new EventHandler<BeforeSearchTypeChangeArgs>(pmodSearch_BeforeSearchTypeChange);
			pmodSearch.SearchTypeChanged -= new EventHandler(pmodSearch_SearchTypeChanged);
		}
		#endregion

		#region ExecuteCommand
		public virtual object ExecuteCommand(object sender, CommandEnum command, object param) {
			return CommandsModel.ExecuteCommand(sender, command, param);
		}

		/// <summary>
		/// Passes null as the command parameter.
		/// </summary>
		public virtual object ExecuteCommand(object sender, CommandEnum command) {
			return CommandsModel.ExecuteCommand(sender, command, null);
		}
		#endregion

		#endregion

		#region Private Functions
		private void pmodSearch_SearchTypeChanged(object sender, EventArgs e) {
			OnSearchTypeChanged();
		}

		private void pmodSearch_BeforeSearchTypeChange(object sender, BeforeSearchTypeChangeArgs e) {
			OnBeforeSearchTypeChange(e);
		}
		#endregion
	}
}
