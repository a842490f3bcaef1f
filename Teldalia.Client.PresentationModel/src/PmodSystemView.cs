/*
 * Splits the data model's sequences and view layouts into system lists and lists for the connected
 * user. All four lists are rebuilt whenever either source list changes, and
 * SequenceViewListChanged is raised after each rebuild. The constructor builds the lists once and
 * then subscribes to ListChanged on both sources.
 */
using System;
using System.Linq;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel
{
	public class PmodSystemView
	{

		#region Constructor

		public PmodSystemView(PmodLiveViewer liveViewModel)
		{
			LiveViewModel = liveViewModel;
			
			InitializeSequenceView();

			// Subscribe to item adds and removes
			LiveViewModel.DataModel.Sequences.ListChanged += SequenceViewLayoutListChanged;
			LiveViewModel.DataModel.ViewLayouts.ListChanged += SequenceViewLayoutListChanged;
		}

		#endregion Constructor
	
		#region Events
		/// <summary>
		/// This event is raised when an item is either added or removed from the list
		/// </summary>
		public event EventHandler SequenceViewListChanged;

		#endregion Events
		#region Properties

		public PmodLiveViewer LiveViewModel { get; set;}

		public SortedBindingList<Sequence> SystemSequences { get; set; }

		public SortedBindingList<Sequence> UserSequence { get; set; }

		public SortedBindingList<ViewLayout> SystemViewLayout { get; set; }

		public SortedBindingList<ViewLayout> UserViewLayout { get; set; }
		#endregion Properties
		#region Methods
		/// <summary>
		/// All four properties are reassigned on each call, so code holding the earlier lists
		/// should read them again after SequenceViewListChanged.
		/// </summary>
		private void InitializeSequenceView()
		{
			// System sequences and view layouts are sequences and viewlayouts without a User
			SystemSequences = LiveViewModel.DataModel.Sequences.Filter("IsUserSequence",false);
			// User lists match on the connected user's ID, so Connection.User must be set before
			// this runs.
			UserSequence = LiveViewModel.DataModel.Sequences.Filter(EntityField.Sequence_UserID, LiveViewModel.Connection.User.ID);

			SystemViewLayout = LiveViewModel.DataModel.ViewLayouts.Filter("IsUserViewLayout",false);
			UserViewLayout = LiveViewModel.DataModel.ViewLayouts.Filter(EntityField.ViewLayout_UserID, LiveViewModel.Connection.User.ID);

		}

		#endregion Methods
		#region Event Handlers

		/// <summary>
		/// Every ListChanged kind, not only adds and removes, triggers a full rebuild.
		/// </summary>
		private void SequenceViewLayoutListChanged(Object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			UpdateSeqViewLists();
		}

		public void UpdateSeqViewLists()
		{
			this.InitializeSequenceView();

			// Raised only after the lists are rebuilt, so handlers read the new contents.
			if (SequenceViewListChanged != null) SequenceViewListChanged(this, new EventArgs());
		}

		#endregion Event Handlers

	}
}
