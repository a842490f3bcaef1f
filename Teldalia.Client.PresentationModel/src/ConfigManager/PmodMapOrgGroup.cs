using System;
using System.Collections.Generic;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using System.ComponentModel;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// MapOrgGroup manager class
    /// </summary>
    public class PmodMapOrgGroup : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// Set only by AddNew; it holds the group passed in as the parent of the new entry.
        /// </summary>
        Common.Entities.MapOrgGroup selectedParent;

        #region event
        public event EventHandler SaveChangesFinished = delegate { };
        public event EventHandler CancelChangesFinished = delegate { };
        #endregion
        #region constructor

        public PmodMapOrgGroup(PmodConfigManager model)
            : base(model)
        {
        }
        #endregion
        #region Properties
        public MapOrgGroup SelectedMapOrgGroup
        {
            get { return (MapOrgGroup)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        public int SelectedMapOrgGroupIndex
        {
            get { return MapOrgGroups.IndexOf(SelectedMapOrgGroup); }
        }

        public MapOrgGroup SelectedParent
        {
            get { return selectedParent; }
            set { selectedParent = value; }
        }

        #endregion
        #region PmodEmergencyUser
        public SortedBindingList<MapOrgGroup> MapOrgGroups
        {
            get { return DataModel.MapOrgGroups; }
        }
        #endregion
        #region private Methods

        #region EventHandlers
        private void OnSaveChangesFinished()
        {
            SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// initial the Pmod
        /// </summary>
        protected override void InitPmod()
        {
        }
        #endregion
        #region Public Methods

        #region IEditable 

        /// <summary>
        /// Reload Data base on map Object
        /// </summary>
        /// <param name="MaporgGroup"></param>
        public void LoadData(MapOrgGroup MaporgGroup)
        {
            Load(MaporgGroup);
        }

        /// <summary>
        /// This function will call when user change the group selection within the node.
        /// It find the map and then analyze the map through this function
        /// </summary>
        /// <returns></returns>
        public Common.Entities.MapOrgGroup GetMapBySelectedDevice()
        {
            if (this.SelectedMapOrgGroup == null)
                return null;
            // Returns the first group in the list whose MapID equals the selected group's map,
            // which may be another group than the selected one. Throws if the selected group has
            // no Map.
            return this.MapOrgGroups.Find(EntityField.MapOrgGroup_MapID, SelectedMapOrgGroup.Map.MapID);
        }

        /// <summary>
        /// Load map org group data.
        /// Before changes the data, clone them  
        /// </summary>
        /// <param name="objEntity"></param>
        public void Load(object objEntity)
        {
            MapOrgGroup mapOrgGroup = objEntity as MapOrgGroup;

            if (mapOrgGroup == null)
                throw new Exception("Not selected entity");
            isAddingNew = false;
            // Edits go to a clone, so the list entry stays unchanged until saved; CancelChanges
            // finds that entry again by ID.
            MapOrgGroup dataClone = mapOrgGroup.Clone();
            ((TeldaliaBase)dataClone).PropertyChanged +=e_PropertyChanged;

            this.SelectedMapOrgGroup = dataClone;
            // When the clone has a Map, it is pointed back at the loaded entry's Map instance.
            if (this.SelectedMapOrgGroup.Map != null)
                SelectedMapOrgGroup.Map = mapOrgGroup.Map;

        }

        /// <summary>
        /// Save all changes
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // The update is committed inside a transaction. SaveChangesFinished is raised only
                // when it succeeds; a failure is logged and shown as an error message.
                using (TransactionTask trans = new TransactionTask(this.DataModel))
                {
                    //update item
                     trans.UpdateEntity<MapOrgGroup>(SelectedMapOrgGroup);
                    trans.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
                base.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        /// <summary>
        /// Cancel all changes
        /// </summary>
        public void CancelChanges()
        {
            try
            {
                // Failures here are only logged, and CancelChangesFinished is still raised
                // afterwards.
                MapOrgGroup dataOld = this.MapOrgGroups.FindByID(this.SelectedMapOrgGroup.ID);
                EntityChanges changedFields = SelectedMapOrgGroup.GetChangedFields(dataOld, false);
                SelectedMapOrgGroup.UpdateChangedFields(changedFields);
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }

            OnCancelChangesFinished();
        }

        /// <summary>
        /// Check value of selected MapOrgGroup
        /// </summary>
        /// <returns></returns>
        public bool IsSaveOK()
        {
            return true;
        }

		/// <summary>
		/// Return the unsaved changed status.
		/// </summary>
		public bool IsUnsavedChanges
		{
			get
			{
				// Do not check model level changes when AddingNew, because the raw the last raw added in grid will be valued as changed instead of new instance
				if (IsAddingNew)
					return false;
                if (this.SelectedMapOrgGroup != null && SelectedMapOrgGroup.HasChanged())
					return true;

				

				return false;
			}
		}
        /// <summary>
        /// Dispose Pmod object
        /// </summary>
        public override void Dispose()
        {
        }
        #endregion

        #region IEditableNewItem
        /// <summary>
        /// Add new map at same level with seleced map
        /// </summary>
        /// <param name="objParam"></param>
        /// <returns></returns>
		public object AddNew(object objParam)
		{
			// objParam must be a non-null MapOrgGroup; a null argument also throws, because "is"
			// is false for null.
			if (!(objParam is MapOrgGroup))
				throw new Exception("Parameter is invalid for add new entity");

			this.SelectedParent = objParam as MapOrgGroup;
			MapOrgGroup newMapOrgGroup = new MapOrgGroup();
			newMapOrgGroup.DataStore = this.DataModel;
			// While adding, IsUnsavedChanges returns false, so this handler raises nothing for the
			// new entry.
			newMapOrgGroup.PropertyChanged += e_PropertyChanged;
				
			if (this.SelectedParent != null)
			{
				// The new group shares the parent's ChildNodes collection instance and takes the
				// parent's MapOrgGroupID.
				newMapOrgGroup.ChildNodes = selectedParent.ChildNodes;
				newMapOrgGroup.MapOrgGroupID = SelectedParent.MapOrgGroupID;
			}
			
			isAddingNew = true;
			this.SelectedMapOrgGroup = newMapOrgGroup;
			return newMapOrgGroup;
		}
		
		/// <summary>
		/// Save changes
		/// </summary>
		public void EndNew()
		{
			// Does nothing unless an add is in progress. On failure the error is logged and shown,
			// and SaveChangesFinished is not raised.
			if (!this.IsAddingNew)
				return;
			
				try
				{
					using (TransactionTask trans = new TransactionTask(this.DataModel))
					{
						// add item
						trans.AddEntity<MapOrgGroup>(SelectedMapOrgGroup);
						trans.Commit();
					}

					OnSaveChangesFinished();
				}
				catch (Exception ex)
				{
					Common.Generic.LogWriter.WriteLogEntry(ex);
					base.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
				}
				

		}
		
		/// <summary>
		/// Cancel all changes
		/// </summary>
		public void CancelNew()
		{
			// Does nothing unless an add is in progress; the new entry was never added to any
			// list, so nothing is removed.
			if (!this.IsAddingNew)
				return;
			OnCancelChangesFinished();
		}
        #endregion
		/// <summary>
		/// handler the change property event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void e_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Check to see if other model objects have changes along with child objects
			if (IsUnsavedChanges)
				this.OnEditableDataChanged();
		}
        #endregion
    }
}
