/*
 * Gives a sequence view access to the live viewer's commands model, video manager, data model and
 * connection, and holds the sequence items it shows. It also passes the viewer's module activation
 * changes on as its own ModuleVisibleChanged event. The constructor subscribes to the shared
 * viewer model, so Dispose must be called to remove that handler again.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using System.ComponentModel;

namespace Teldalia.Client.PresentationModel.LiveViewer
{
	public class PmodSequenceView : IDisposable
	{
		#region Enums

		public enum ViewType
		{
			Sequence,
			View,
		}

		#endregion Enums
		/// <summary>
		/// A new view starts in Sequence mode until CurrentType is set.
		/// </summary>
		private ViewType currentType = ViewType.Sequence;
		private PmodLiveViewer liveViewerModel;
		private SortedBindingList<Sequence_x_View> sequenceList = new SortedBindingList<Sequence_x_View>(); 
 		# region Events

		public event EventHandler ModuleVisibleChanged;
		private void OnModuleVisibleChanged()
		{
			if (ModuleVisibleChanged != null)
				ModuleVisibleChanged(this, EventArgs.Empty);
		}

		#endregion Events

		# region Constructor
		public PmodSequenceView(PmodLiveViewer model)
		{
			if (liveViewerModel == null)
			{
				liveViewerModel = model;
				liveViewerModel.ModuleActivationChanged += new EventHandler(liveViewerModel_ModuleActivationChanged);
				InitializeControl();
			}
		}
		#endregion Constructor

		# region Properties
		public ICommandsModel CommandsModel
		{
			get { return liveViewerModel.CommandsModel; }
		}

		public VideoManager VideoManager
		{
			get { return liveViewerModel.VideoManager; }
		}

		public DataModel DataModel
		{
			get { return liveViewerModel.DataModel; }
		}
        
		public BRANELORConnection Connection
		{
			get { return liveViewerModel.Connection; }
		}

		public ViewType CurrentType
		{
			get { return currentType; }
			set { currentType = value; }
		}

		public SortedBindingList<Sequence_x_View> SequenceList
		{
			get { return sequenceList; }
			set {
				// Assigning the list to itself must return here, since Clear would otherwise empty
				// the source before AddRange copies it.
				if (sequenceList == value) return;
				// Items are copied into the existing list instance rather than replacing it, so
				// anything bound to SequenceList keeps seeing the same object.
				sequenceList.Clear();
				sequenceList.AddRange(value);
				// Items are reordered by ItemOrder, so items given with orders 2, 0, 1 end up as
				// 0, 1, 2.
				sequenceList.Sort(EntityField.Sequence_x_View_ItemOrder, ListSortDirection.Ascending);
			}
		}

		public bool ModuleVisible
		{
			get
			{
				// Read straight from the viewer model on each access, with no local copy that
				// could go stale.
				return liveViewerModel.ModuleActivation;
			}
		}

		public bool IsStartingSequence
		{
			get;
			set;
		}

		public int SequenceID
		{
			get;
			set;
		}

		#endregion Properties
		# region Methods

		private void InitializeControl()
		{
		}

		#endregion Methods
		#region IDisposable Members

		public void Dispose()
		{
			// Removing a new delegate still detaches the handler added in the constructor, because
			// delegates compare equal when their target and method match.
			liveViewerModel.ModuleActivationChanged -= new EventHandler(liveViewerModel_ModuleActivationChanged);
		}
		#endregion
		# region EventHandlers
		private void liveViewerModel_ModuleActivationChanged(object sender, EventArgs e)
		{
			OnModuleVisibleChanged();
		}
		#endregion EventHandlers
	}
}
