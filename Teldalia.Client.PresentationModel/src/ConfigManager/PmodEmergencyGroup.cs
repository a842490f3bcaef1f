using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Emergency Group manager class
    /// </summary>
    public class PmodEmergencyGroup : PmodPageBase, IEditableItem, IEditableNewItem
    {
        public event EventHandler SaveChangesFinished = delegate { };
        public event EventHandler CancelChangesFinished = delegate { };
        public event EventHandler ViewsChanged = delegate { };
        #region constructor

        public PmodEmergencyGroup(PmodConfigManager model)
            : base(model)
        {
        }
        /// <summary>
        /// One row per emergency agent for the group's check list. Check is only a local flag and
        /// changing it does not add or remove any link. Address, Port and Description read and
        /// write the wrapped agent directly, so grid edits change the agent object itself.
        /// </summary>
        public class ListCheckItem
        {
            #region Variables

            private bool _Check;
            private EmergencyAgent _EmergencyAgent;

            #endregion

            #region Constructor

            public ListCheckItem(EmergencyAgent emergencyAgent)
            {
                _EmergencyAgent = emergencyAgent;
            }

            public ListCheckItem(bool check, EmergencyAgent emergencyAgent)
            {
                _Check = check;
                _EmergencyAgent = emergencyAgent;
            }
            #endregion

            public EmergencyAgent EmergencyAgent
            {
                get { return _EmergencyAgent; }
                set { _EmergencyAgent = value; }
            }

            public bool Check
            {
                get { return _Check; }
                set
                {
                    if (_Check == value)
                        return;

                    _Check = value;
                }
            }

            public string Address
            {
                get { return _EmergencyAgent.Address; }
                set { _EmergencyAgent.Address = value; }
            }

            public int Port
            {
                get { return _EmergencyAgent.Port; }
                set { _EmergencyAgent.Port = value; }
            }

            public string Description
            {
                get { return _EmergencyAgent.Description; }
                set { _EmergencyAgent.Description = value; }
            }
        }
        #endregion
        #region Properties

        public EmergencyGroup SelectedEmergencyGroup
        {
            get { return (EmergencyGroup)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        public int SelectedEmergencyGroupIndex
        {
            get { return EmergencyGroups.IndexOf(SelectedEmergencyGroup); }
        }

        /// <summary>
        /// True when the selected group has changed, or when the shared link list has any pending
        /// change for any group, not only the selected one.
        /// </summary>
        public bool IsUnsavedChanges
		{
			get
			{
                if (SelectedEmergencyGroup != null && SelectedEmergencyGroup.HasChanged())
                    return true;

                if (DataModel.EmergencyGroupAgents.IsListChanged)
                    return true;

				return false;
			}
		}
        // to use for check, uncheck see those and etc
        List<ListCheckItem> views = new List<ListCheckItem>();
        /// <summary>
        /// MakeViews replaces this list with a new instance rather than refilling it, so a
        /// reference taken earlier goes stale. ViewsChanged is raised after each replacement.
        /// </summary>
        public List<ListCheckItem> Views
        {
            get { return views; }
        }
        #endregion

        #region PmodEmergencyUser
        public SortedBindingList<EmergencyGroup> EmergencyGroups
        {
            get { return DataModel.EmergencyGroups; }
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

        private void OnViewsChanged()
        {
            ViewsChanged(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// initial the EmergencyGroups subscribe to the ListChanged event
        /// </summary>
        void InitEmergencyGroups()
        {
            // Notification and tracking are enabled before subscribing; IsUnsavedChanges reads
            // IsListChanged, which depends on tracking being on.
            DataModel.EmergencyGroups.EnableChangeNotification(true);
            DataModel.EmergencyGroups.EnableListChangeTracking(true);
            DataModel.EmergencyGroups.ListChanged += new System.ComponentModel.ListChangedEventHandler(EmergencyGroups_ListChanged);
        }

        /// <summary>
        /// initial the EmergencyGroupAgents subscribe to the ListChanged event
        /// </summary>
        void InitEmergencyGroupAgents()
        {
            DataModel.EmergencyGroupAgents.EnableChangeNotification(true);
            DataModel.EmergencyGroupAgents.EnableListChangeTracking(true);
            DataModel.EmergencyGroupAgents.ListChanged += new System.ComponentModel.ListChangedEventHandler(EmergencyGroupAgents_ListChanged);
        }

        /// <summary>
        /// initial the Pmod
        /// </summary>
        protected override void InitPmod()
        {
            InitEmergencyGroups();
            InitEmergencyGroupAgents();
        }


        /// <summary>
        /// Builds one item per agent, in DataModel.EmergencyAgents order, checked when a link with
        /// this group's ID exists. emergencyGroup must not be null because its ID is read.
        /// </summary>
        void MakeViews(EmergencyGroup emergencyGroup)
        {
			SortedBindingList<EmergencyGroupAgent> emergencyGroupAgents = this.DataModel.EmergencyGroupAgents.Filter(EntityField.EmergencyGroupAgent_EmergencyGroupID, emergencyGroup.ID);
            views = new List<ListCheckItem>();
			
            foreach (EmergencyAgent emergencyAgent in DataModel.EmergencyAgents)
            {
                if (emergencyGroupAgents.Find(EntityField.EmergencyGroupAgent_EmergencyAgentID, emergencyAgent.ID) != null)
                {
                    views.Add(new ListCheckItem(true, emergencyAgent));
                }
                else
                {
                    views.Add(new ListCheckItem(false, emergencyAgent));
                }
            }

            OnViewsChanged();
        }


        /// <summary>
        /// Stores the selected group (added while new, else updated) and the tracked
        /// EmergencyGroupAgents list in one transaction; a failure is reported and gives false.
        /// </summary>
        bool StoreChanges()
        {
            try
            {
                EmergencyGroup group = SelectedEmergencyGroup;
                int tempID = group.ID;
                using (TransactionTask saveTask = new TransactionTask(this.DataModel))
                {
                    if (IsAddingNew)
                    {
                        // The links ticked while the group was new still carry the ID it had then.
                        saveTask.AddEntity<EmergencyGroup>(group);
                        foreach (EmergencyGroupAgent emergencyGroupAgent in DataModel.EmergencyGroupAgents.GetAddedItems())
                            if (emergencyGroupAgent.EmergencyGroupID == tempID)
                                emergencyGroupAgent.EmergencyGroupID = group.ID;
                    }
                    else
                    {
                        saveTask.UpdateEntity<EmergencyGroup>(group);
                    }
                    saveTask.SaveEntityList<EmergencyGroupAgent>(DataModel.EmergencyGroupAgents);
                    saveTask.Commit();
                }
                // A link removed was out of the list at the commit, which so leaves it tracked.
                DataModel.EmergencyGroupAgents.ClearChangeTrackingLists();
                return true;
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                return false;
            }
        }

        #endregion
        #region Public Methods

        #region IEditable 
        /// <summary>
        /// Save changes
        /// </summary>
        public void SaveChanges()
        {
            if (!StoreChanges())
                return;
            // The event is raised first, then the check list is rebuilt from the stored link list.
            OnSaveChangesFinished();
            MakeViews(SelectedEmergencyGroup);
        }

        /// <summary>
        /// Cancel changes
        /// </summary>
        public void CancelChanges()
        {
            OnCancelChangesFinished();
            MakeViews(SelectedEmergencyGroup);
        }

        /// <summary>
        /// Load object
        /// </summary>
        /// <param name="objEntity"></param>
        public void Load(object objEntity)
        {
            EmergencyGroup selectedEmergencyGroup = objEntity as EmergencyGroup;

            // Throws for null and for any object that is not an EmergencyGroup.
            if (selectedEmergencyGroup == null)
                throw new Exception("Not selected entity");
            isAddingNew = false;
            // Views are rebuilt before the selection changes, so ViewsChanged handlers still see
            // the previously selected group.
            MakeViews(selectedEmergencyGroup);
            this.SelectedEmergencyGroup = selectedEmergencyGroup;
        }

        /// <summary>
        /// Load object data
        /// </summary>
        /// <param name="emergencyGroup"></param>
        public void LoadData(EmergencyGroup emergencyGroup)
        {
            Load(emergencyGroup);
        }
        #endregion

        #region IEditableNewItem
        /// <summary>
        /// Add new emergency group
        /// </summary>
        /// <returns></returns>
        public object AddNew(object objParam)
        {
            EmergencyGroup newItem = new EmergencyGroup();
            isAddingNew = true;
            // The new group goes into the shared list at once, which raises ListChanged before it
            // becomes the selection.
            DataModel.EmergencyGroups.Add(newItem);
            MakeViews(newItem);
            SelectedEmergencyGroup = newItem;
            return newItem;
        }

        /// <summary>
        /// Add new emergency group
        /// </summary>
        /// <returns></returns>
        public object AddNew()
        {
            return AddNew(null);
        }

        /// <summary>
        /// End add new
        /// </summary>
        public void EndNew()
        {
            // Does nothing unless an add is in progress, or when the store fails; isAddingNew is
            // not cleared here.
            if (!this.IsAddingNew || !StoreChanges())
                return;
            OnSaveChangesFinished();
            MakeViews(SelectedEmergencyGroup);
        }

        /// <summary>
        /// Cancel add new
        /// </summary>
        public void CancelNew()
        {
            if (!this.IsAddingNew)
                return;

            OnCancelChangesFinished();
            MakeViews(SelectedEmergencyGroup);
        }
        #endregion

        /// <summary>
        /// Check value of selected EmergencyGroup
        /// </summary>
        /// <returns></returns>
        public bool IsSaveOK()
        {
            List<ValidationError> validationError = new List<ValidationError>();

            // Only null or empty descriptions are rejected; a description of spaces passes.
            if (SelectedEmergencyGroup.Description == null || SelectedEmergencyGroup.Description.Length <= 0)
            {
                validationError.Add(
                    new ValidationError(Resources.MsgTitleDescription, Resources.MsgNoDescription));
            }

            if (validationError.Count > 0)
            {
                base.OnValidationError(validationError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dispose Pmod object
        /// </summary>
        public override void Dispose()
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            DataModel.EmergencyGroups.ListChanged -= new System.ComponentModel.ListChangedEventHandler(EmergencyGroups_ListChanged);
            DataModel.EmergencyGroupAgents.ListChanged -= new System.ComponentModel.ListChangedEventHandler(EmergencyGroupAgents_ListChanged);
        }

        /// <summary>
        /// assign EmergencyAgent to EmergencyGroup
        /// </summary>
        /// <param name="emergencyAgent"></param>
        public void AssignHostToGroup(EmergencyAgent emergencyAgent)
        {
            // No check for an existing link, so assigning the same agent twice adds a second link.
            EmergencyGroupAgent emergencyGroupAgent = new EmergencyGroupAgent();
            emergencyGroupAgent.EmergencyGroupID = this.SelectedEmergencyGroup.ID;
            emergencyGroupAgent.EmergencyGroup = this.SelectedEmergencyGroup;
            emergencyGroupAgent.EmergencyAgentID = emergencyAgent.ID;
            emergencyGroupAgent.EmergencyAgent = emergencyAgent;
            // Temporary negative ID one below the lowest ID in the link list, read before Add:
            // none negative gives -1.
            int minID = 0;
            foreach (EmergencyGroupAgent existing in DataModel.EmergencyGroupAgents)
            {
                if (existing.EmergencyGroupAgentID < minID)
                    minID = existing.EmergencyGroupAgentID;
            }
            emergencyGroupAgent.EmergencyGroupAgentID = minID - 1;

            DataModel.EmergencyGroupAgents.Add(emergencyGroupAgent);
        }

        /// <summary>
        /// unassign EmergencyAgent from EmergencyGroup
        /// </summary>
        /// <param name="emergencyAgent"></param>
        public void UnassignHostFromGroup(EmergencyAgent emergencyAgent)
        {
            // Only the first link between the selected group and this agent is removed; nothing
            // happens if none exists.
            SortedBindingList<EmergencyGroupAgent> emergencyGroupAgents = this.DataModel.EmergencyGroupAgents.Filter(EntityField.EmergencyGroupAgent_EmergencyGroupID, SelectedEmergencyGroup.ID);

            EmergencyGroupAgent egAgent = emergencyGroupAgents.Find(EntityField.EmergencyGroupAgent_EmergencyAgentID, emergencyAgent.ID);

            if (egAgent == null)
                return;

            this.DataModel.EmergencyGroupAgents.Remove(egAgent);
        }
        #endregion
        #region EventHandlers
        /// <summary>
        /// Handle the ListChanged event.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        void EmergencyGroups_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Check to see if other model objects have changes along with child objects
            if (IsUnsavedChanges)
                this.OnEditableDataChanged();
        }

        /// <summary>
        /// Handle the ListChanged event.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        void EmergencyGroupAgents_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Check to see if other model objects have changes along with child objects
            if (IsUnsavedChanges)
                this.OnEditableDataChanged();
        }
        #endregion
    }
}
