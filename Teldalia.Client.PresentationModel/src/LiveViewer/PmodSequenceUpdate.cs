using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.PresentationModel.LiveViewer
{
	/// <summary>
	/// This model represents a sequence and it's list for use and changing for editing.
	/// Must get filled with the correct list from the xtra tree list
	/// </summary>
	public class PmodSequenceUpdate
	{
		/// <summary>
		/// Always holds a clone of what was assigned, so edits stay off the caller's object until
		/// Save.
		/// </summary>
		private Sequence sequence;

		public enum SequenceMode
		{
			Add,
			Edit
		}

		private PmodLiveViewer LiveViewerModel { get; set; }

		/// <summary>
		/// Instantiates a new sequence model in add mode.
		/// It will have empty available and sequence lists.  
		/// Populate these lists to add anything
		/// </summary>
		/// <param name="liveViewerModel"></param>
		public PmodSequenceUpdate(PmodLiveViewer liveViewerModel)
		{
			LiveViewerModel = liveViewerModel;

			// Get the data for the Available items list
			LiveViewerModel.DataModel.LoadViewsAndSequencesView(false);
			AvaliableItems = liveViewerModel.DataModel.ViewsAndSequencesView;
			Mode = PmodSequenceUpdate.SequenceMode.Add;
			Sequence = new Sequence();
			SequenceItems = new SortedBindingList<Sequence_x_View>();

		}

		/// <summary>
		/// Instantiates a sequence model in edit mode based on an existing sequence.
		/// This gets you the Available items list and the sequence items list from the database
		/// </summary>		
		/// <param name="liveViewerModel"></param>
		/// <param name="sequence"></param>
		public PmodSequenceUpdate(PmodLiveViewer liveViewerModel, Sequence sequence)
			:this(liveViewerModel)
		{
			Mode = PmodSequenceUpdate.SequenceMode.Edit;
			Sequence = sequence;

			// This empty list is replaced at once by the filtered query result.
			SortedBindingList<Sequence_x_View> sequenceItemList = new SortedBindingList<Sequence_x_View>();

			// Get the list of sequence_x_views for this sequence from the database
			sequenceItemList = LiveViewerModel.DataModel.GetEntityList<Sequence_x_View>().Filter(EntityField.Sequence_x_View_SequenceID, sequence.ID).Sort(EntityField.Sequence_x_View_ItemOrder);
			
			// Clone the items that are in the sequence for the sequenceItems list in the UI
			foreach (Sequence_x_View sequenceItem in sequenceItemList)
				SequenceItems.Add(sequenceItem.Clone());
		
		}

        
		public User CurrentUser { get { return LiveViewerModel.Connection.User; } }

		public Sequence Sequence { 
            get {
				return sequence; 
            } 
            set { 
                // Throws on null, because Clone is called on the value.
                sequence = value.Clone();
            } 
        }

		public SortedBindingList<Sequence_x_View> SequenceItems { get; set; }

		public List<ITeldaliaTreeNode> AvaliableItems { get; set; }

		public SequenceMode Mode { get; set; }

		/// <summary>
		/// Check the length of what the current user can see to make sure the user has something to add
		/// </summary>		
		public bool HasUserItems()
		{
			// Always true, whatever the user can see.
			return true;
		}
				
		public SystemSettingsManager SystemSettings { get { return LiveViewerModel.DataModel.SystemSettings; } }

		public void AddToSequenceItemList(TreeListMultiSelection treeListMultiSelection)
		{
			TreeNodeExtendedData treeNodeExtendedData;
            // Loop through the selection items
            
            foreach (TreeListNode treeListNode in treeListMultiSelection)
			{
				treeNodeExtendedData = treeListNode.Tag as TreeNodeExtendedData;
				if (treeNodeExtendedData != null)
				{
					Sequence_x_View sequenceItem = null;
					// Devices without a camera add nothing; other node types are skipped too.
					if (treeNodeExtendedData.CustomData is Device)
					{
						Device d = treeNodeExtendedData.CustomData as Device;
						if (d.Camera != null)
						{
							sequenceItem = new Sequence_x_View();
							sequenceItem.Camera = d.Camera;
							sequenceItem.CameraID = d.Camera.ID;
						}
					}
					else if (treeNodeExtendedData.CustomData is ViewLayout)
					{
						ViewLayout vl = treeNodeExtendedData.CustomData as ViewLayout;
						sequenceItem = new Sequence_x_View();
						sequenceItem.ViewLayout = vl;
						sequenceItem.ViewLayoutID = vl.ID;

					}
					else if (treeNodeExtendedData.CustomData is Map)
					{
						Map m = treeNodeExtendedData.CustomData as Map;
						sequenceItem = new Sequence_x_View();
						sequenceItem.Map = m;
						sequenceItem.MapID = m.ID;

					}
					else if (treeNodeExtendedData.CustomData is Marker)
					{
						// If it's a marker, go to the parent map and added by that
						Map m = (treeNodeExtendedData.CustomData as Marker).Map;
                        sequenceItem = new Sequence_x_View();
						sequenceItem.Map = m;
						sequenceItem.MapID = m.ID;

                    }


					if (sequenceItem != null)
					{
						// Dwell time of 10 applies to each newly added item.
						sequenceItem.DwellTime = 10; //A default value.
						SequenceItems.Add(sequenceItem);
					}
				}

			}
		}

		public int MoveDownItem(TreeListNode t)
		{
			if (t == null)
				// Don't do anything, there are no nodes
				return -1;

			// Uses the tree node Id as the list index, so the node order must match SequenceItems
			// one to one.
			if (t.Id < (SequenceItems.Count-1))
			{
				// Move down normally
				int newIndex = t.Id + 1;
				int oldIndex = t.Id;

				Sequence_x_View svTemp = SequenceItems[oldIndex];
				SequenceItems[oldIndex] = SequenceItems[newIndex];
				SequenceItems[newIndex] = svTemp;

				return newIndex;
				
			}
			else
			{
				// Can't move down any more
				return t.Id;				
			}
		}

		public int MoveUpItem(TreeListNode t)
		{
			if (t == null)
				// Don't do anything, there are no nodes
				return -1;

			// Index 0 is already the top; the unchanged index is returned so the caller can keep
			// the selection.
			if (t.Id > 0)
			{
				// Normal Move, swap a node with a higher order
				int newIndex = t.Id - 1;
				int oldIndex = t.Id;

				Sequence_x_View svTemp = SequenceItems[oldIndex];
				SequenceItems[oldIndex] = SequenceItems[newIndex];
				SequenceItems[newIndex] = svTemp;

				return newIndex;

			}
			else
			{
				// Can't move any higher
				return t.Id;
			}
		}

		public void Remove(TreeListNode linkedNode)
		{
			// Can't remote null nodes
			if (linkedNode != null)
			{
							
				// Did we just add this one?
				if (SequenceItems[linkedNode.Id] != null && SequenceItems[linkedNode.Id].ID != 0)
					// Need to delete the item from the database 
					LiveViewerModel.DataModel.DeleteEntity<Sequence_x_View>(SequenceItems[linkedNode.Id].ID);

				SequenceItems.RemoveAt(linkedNode.Id);
				
			}
		}

		public void Remove(int sequence_x_ViewID)
		{
			// Need to delete the item from the database 
			LiveViewerModel.DataModel.DeleteEntity<Sequence_x_View>(sequence_x_ViewID);
		}


		/// <summary>
		/// The sequence is stored first so its ID can serve as the foreign key of each item.
		/// </summary>
		public void Save()
		{
			// We need to save the sequence object itself
			if (Mode == SequenceMode.Add)
				LiveViewerModel.DataModel.AddEntity<Sequence>(Sequence);
			else
				// We are updating an existing 
				LiveViewerModel.DataModel.UpdateEntity<Sequence>(Sequence);

			// We need a copy of the list because we will be changing the contents (need non reference copies)
			SortedBindingList<Sequence_x_View> sortedBindingListTemp = new SortedBindingList<Sequence_x_View>();
			// Items are saved as clones, so IDs given by the data model on add do not reach
			// SequenceItems; saving twice may add them again.
			foreach (Sequence_x_View sequenceItem in SequenceItems)
				sortedBindingListTemp.Add(sequenceItem.Clone());
				  
			
			for (int i = 0; i < sortedBindingListTemp.Count; i++) 
			{
				// Set the foreighn key between the sequence_x_view and the sequence
				sortedBindingListTemp[i].SequenceID = Sequence.ID;
				// The order is rebuilt from list position, e.g. three items get 0, 1, 2 whatever
				// was stored before.
				sortedBindingListTemp[i].ItemOrder = i;

				// An ID of zero or below marks an item not yet stored; every other ID is updated.
				if (sortedBindingListTemp[i].ID <= 0)
				{
					// Add it to the database, this is a new sequence_x_view we creating for this sequence
					LiveViewerModel.DataModel.AddEntity<Sequence_x_View>(sortedBindingListTemp[i]);
				}
				else
				{
					// Update the item
					LiveViewerModel.DataModel.UpdateEntity<Sequence_x_View>(sortedBindingListTemp[i]);
				}		
			}						
		}

	}
}
