/*
 * Edits one custom group or site group at a time for the config manager. Load works on a clone of
 * an existing group, and AddNew builds a new group from AddNewArgs and sets the adding-new flag.
 * Both hook the same property-change handler. Save and Cancel branch on that flag: new groups go
 * to EndNew or CancelNew, existing ones to SaveChanges or CancelChanges. Each of those raises
 * SaveChangesFinished or CancelChangesFinished. IsSaveOK must pass before a save. GroupView offers
 * the top-level groups of the selected group's kind, other than itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
	public class PmodCustomGroup : PmodPageBase, IEditableItem, IEditableNewItem
	{
		#region Add new info class 

		/// <summary>
		/// Carries the parent and the node type into AddNew. A null parent gives a group with no
		/// parent set.
		/// </summary>
		public class AddNewArgs
		{
			CustomGroup _parentGroup = null;
			TeldaliaNodeType _nodeType = TeldaliaNodeType.Undefined;

			public AddNewArgs(CustomGroup parent, TeldaliaNodeType nodeType)
			{
				_parentGroup = parent;
				_nodeType = nodeType;
			}

			public AddNewArgs(TeldaliaNodeType nodeType)
				: this(null, nodeType)
			{
			}

			/// <summary>
			/// Only Undefined counts as invalid, and AddNew throws for it.
			/// </summary>
			public bool IsValid
			{
				get
				{
					if (_nodeType == TeldaliaNodeType.Undefined)
						return false;

					return true;
				}
			}

			public TeldaliaNodeType TeldaliaNodeType
			{
				get
				{
					return _nodeType;
				}
			}

			public CustomGroup ParentGroup
			{
				get
				{
					return _parentGroup;
				}
			}
		}

		#endregion


		#region Editable data Changed method

		public event EventHandler SaveChangesFinished;
		public event EventHandler CancelChangesFinished;
		public event EventHandler CustomGroupChanged;
	
		private void OnCustomGroupChanged()
		{
			if (CustomGroupChanged == null)
				return;

			CustomGroupChanged(this, EventArgs.Empty);
		}

		#endregion


		#region Constructor

		public PmodCustomGroup(PmodConfigManager model)
			: base(model)
		{
		}

		#endregion


		#region Public Properties

		public CustomGroup SelectedCustomGroup
		{
			get
			{
				return (CustomGroup)SelectedEntity;
			}
			set
			{
				SelectedEntity = value;
			}
		}

		/// <summary>
		/// Reads through the selection, so a group must be selected first.
		/// </summary>
		public CustomGroup SelectedParent
		{
			get
			{
				return SelectedCustomGroup.ParentCustomGroup; 
			}
		}

		/// <summary>
		/// A pending new group always counts as unsaved, even if no field was edited.
		/// </summary>
		public bool IsUnsavedChanges
		{
			get
			{
				if (IsAddingNew)
					return true;

				if (SelectedCustomGroup != null && SelectedCustomGroup.HasChanged())
					return true;

				return false;
			}
		}

		public SortedBindingList<CustomGroup> CustomGroups
		{
			get
			{
				return DataModel.CustomGroups;
			}
		}

		/// <summary>
		/// Keeps only site groups and drops the selected group by ID. It needs a selection, because
		/// it reads the selected ID.
		/// </summary>
		protected SortedBindingList<CustomGroup> SiteGroups
		{
			get
			{
				SortedBindingList<CustomGroup> siteGroups = new SortedBindingList<CustomGroup>();

				foreach (CustomGroup cg in CustomGroups)
				{
					if (cg.GroupType == CustomGroupType.SiteGroup && cg.ID != SelectedCustomGroup.ID)
					{
						siteGroups.Add(cg);
					}
				}

				return siteGroups;
			}
		}

		/// <summary>
		/// This is the complement of SiteGroups: every group type except SiteGroup, again without
		/// the selected group.
		/// </summary>
		protected SortedBindingList<CustomGroup> NormalGroups
		{
			get
			{
				SortedBindingList<CustomGroup> groups = new SortedBindingList<CustomGroup>();

				foreach (CustomGroup cg in CustomGroups)
				{
					if (cg.GroupType != CustomGroupType.SiteGroup && cg.ID != SelectedCustomGroup.ID)
					{
						groups.Add(cg);
					}
				}

				return groups;
			}
		}

		public List<ITeldaliaTreeNode> GroupView
		{
			get
			{
				List<ITeldaliaTreeNode> gView = new List<ITeldaliaTreeNode>();

				// The bracketed unassigned entry always comes first, with node type Undefined.
				GroupNode unassigned = new GroupNode("[" + Properties.Resources.Unassigned + "]", TeldaliaNodeType.Undefined);
				gView.Add(unassigned);

				SortedBindingList<CustomGroup> docs = null; ;
				// The list follows the selected group's type. For example, a selected site group
				// lists only top-level site groups other than itself.
				if (SelectedCustomGroup.GroupType == CustomGroupType.SiteGroup)
				{
					docs = SiteGroups.Filter("IsTopLevelCustomGroup", true);
				}
				else
				{
					docs = NormalGroups.Filter("IsTopLevelCustomGroup", true);
				}

				gView.AddRange(docs.ConvertItemType<ITeldaliaTreeNode>());

				return gView;
			}
		}

		#endregion


		#region Private methods

		private void OnSaveChangesFinished()
		{
			if (SaveChangesFinished == null)
				return;

			SaveChangesFinished(this, EventArgs.Empty);
		}

		private void OnCancelChangesFinished()
		{
			if (CancelChangesFinished == null)
				return;

			CancelChangesFinished(this, EventArgs.Empty);
		}

		private void InitCustomGroups()
		{
		}

		#endregion


		#region Overidden methods

		protected override void InitPmod()
		{
			InitCustomGroups();
		}

		#endregion


		#region IEditableItem Interface implementation

		public void SaveChanges()
		{
			try
			{
				// If the update or commit throws, the exception is logged and
				// CancelChangesFinished is raised instead. Either way listeners get one of the two
				// events. Change flags are not reset on this path.
				using (TransactionTask task = new TransactionTask(DataModel))
				{
					task.UpdateEntity(SelectedCustomGroup);
					task.Commit();
				}

				OnSaveChangesFinished();
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				OnCancelChangesFinished();
			}
		}

		public void CancelChanges()
		{
			try
			{
				// Load edits a clone, so the list entry with the same ID is what the changed
				// fields are compared against. Any exception here is only logged.
				CustomGroup bu = CustomGroups.FindByID(SelectedCustomGroup.ID);
				SelectedCustomGroup.UpdateChangedFields(SelectedCustomGroup.GetChangedFields(bu, false));
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}

			// Flags are reset and the cancel event is raised even if the lookup or field update
			// above failed.
			SelectedCustomGroup.ResetChangeFlags();
			OnCancelChangesFinished();
		}

		#endregion


		#region IEditable Interface implementation

		public void Load(object objEntity)
		{
			CustomGroup bu = objEntity as CustomGroup;
			if (bu == null)
				throw new Exception("Not selected entity");

			isAddingNew = false;

			// The clone gets DataModel as its store, and its property changes are routed to the
			// change events.
			CustomGroup cg = bu.Clone();
			cg.DataStore = DataModel;
			cg.PropertyChanged += new PropertyChangedEventHandler(SelectedCustomGroup_PropertyChanged);

			SelectedCustomGroup = cg;
		}

		public void LoadData(CustomGroup customGroup)
		{
            Load(customGroup);
		}

		#endregion


		#region IEditableNewItem Interface Implementation

		/// <summary>
		/// Create new object
		/// </summary>
		public object AddNew( object objParam )
		{
            // Any argument that is not an AddNewArgs, or whose node type is Undefined, throws.
            AddNewArgs info = objParam as AddNewArgs;

			if (info == null || !info.IsValid)
				throw new Exception("Parameter is invalid for add new entity");
			
			CustomGroup cg = new CustomGroup();

			if (info.ParentGroup != null)
			{
				cg.ParentCustomGroup = info.ParentGroup;
				cg.ParentCustomGroupID = info.ParentGroup.CustomGroupID;
			}
			
			// Only SiteGroup gives a site group. Every other valid node type gives a CustomGroup.
			if( info.TeldaliaNodeType == TeldaliaNodeType.SiteGroup )
				cg.GroupType = CustomGroupType.SiteGroup;
			else if (info.TeldaliaNodeType == TeldaliaNodeType.CustomGroup )
				cg.GroupType = CustomGroupType.CustomGroup;
			else
				cg.GroupType = CustomGroupType.CustomGroup;
			
			isAddingNew = true;

			cg.PropertyChanged += new PropertyChangedEventHandler(SelectedCustomGroup_PropertyChanged);

			SelectedCustomGroup = cg;
			return cg;
		}

		public object AddNew(CustomGroup parent, TeldaliaNodeType nodeType)
		{
			return AddNew(new AddNewArgs(parent, nodeType));
		}

		/// <summary>
		/// Does nothing unless a new group is pending.
		/// </summary>
		public void EndNew()
		{
			if (!IsAddingNew)
				return;
            
			try
			{
				using (TransactionTask task = new TransactionTask(DataModel))
				{
					task.AddEntity(SelectedCustomGroup);
					task.Commit();
					// The flag is cleared only after a successful commit. After a failure it stays
					// set, so a later Save goes back through EndNew.
					isAddingNew = false;
					OnSaveChangesFinished();
				}
			}
			catch (Exception ee)
			{
				LogWriter.WriteLogEntry(ee);
				OnCancelChangesFinished();
			}
			finally
			{
				// Runs on both success and failure.
				SelectedCustomGroup.ResetChangeFlags();
			}
		}

		public void CancelNew()
		{
			if (!IsAddingNew)
				return;

			SelectedCustomGroup.ResetChangeFlags();

			// The event fires before the flag is cleared, so handlers still see IsAddingNew as
			// true.
			OnCancelChangesFinished();
			isAddingNew = false;
		}

		public void Save()
		{
			if (IsAddingNew)
			{
				EndNew();
			}
			else
			{
				SaveChanges();
			}
		}

		public void Cancel()
		{
			if (IsAddingNew)
			{
				CancelNew();
			}
			else
			{
				CancelChanges();
			}
		}

		/// <summary>
		/// Saving an existing group does not check the flag, so the caller decides when to call
		/// this.
		/// </summary>
		public bool IsSaveOK()
		{
			List<ValidationError> errors = new List<ValidationError>();

			// The trimmed name is written back, so a name of only spaces becomes empty and fails
			// the check.
			SelectedCustomGroup.Name = SelectedCustomGroup.Name.Trim();
			if (string.IsNullOrEmpty(SelectedCustomGroup.Name))
			{
				// Only the CustomGroup type gets the custom-group message. Every other type gets
				// the site-group message.
				if (SelectedCustomGroup.GroupType == CustomGroupType.CustomGroup)
					errors.Add(new ValidationError("Name", Properties.Resources.MsgEmptyCustomGroupName));
				else
					errors.Add(new ValidationError("Name", Properties.Resources.MsgEmptySiteGroupName));
			}

			if (errors.Count > 0)
			{
				// Errors go out through OnValidationError rather than an exception. The method
				// returns false.
				OnValidationError(errors);
				return false;
			}

			return true;
		}

		#endregion


		#region IDisposable implementation

		public override void Dispose()
		{
		}

		#endregion


		#region CustomGroup Event Handlers

		void SelectedCustomGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Name changes raise CustomGroupChanged before the general editable-data event. Other
			// properties raise only the general event.
			if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.CustomGroup_Name))
			{
				OnCustomGroupChanged();
			}
			OnEditableDataChanged();
		}

		#endregion
	}

}
