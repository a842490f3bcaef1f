/*
 * Presentation model for editing an emergency agent and the emergency groups it is linked to. It
 * works on the shared DataModel lists EmergencyAgents and EmergencyGroupAgents; InitPmod turns on
 * change tracking for both and subscribes to their ListChanged events, and Dispose unsubscribes.
 * Load selects an existing agent, and AddNew creates one and marks the page as adding. Either call
 * rebuilds Views, one checked or unchecked row per group. AssignHostToGroup and
 * UnassignHostFromGroup edit the link list. SaveChanges or EndNew then store the agent and the
 * links in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodEmergencyAgent : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// One row of Views: an emergency group and whether the selected agent is linked to it.
        /// Check is a plain flag that does not itself add or remove links.
        /// </summary>
        public class ListCheckItem
        {
            bool _Check;
            EmergencyGroup _EmergencyGroup;

            public ListCheckItem(EmergencyGroup emergencyGroup)
            {
                this._EmergencyGroup = emergencyGroup;
            }
            public ListCheckItem(bool check, EmergencyGroup emergencyGroup)
            {
                this._Check = check;
                this._EmergencyGroup = emergencyGroup;
            }

            #region Properties
            public EmergencyGroup EmergencyGroup
            {
                get { return _EmergencyGroup; }
                set { this._EmergencyGroup = value; }
            }

            public bool Check
            {
                get
                {
                    return this._Check;
                }
                set
                {
                    if (this._Check == value)
                    {
                        return;
                    }
                    this._Check = value;
                }
            }

            /// <summary>
            /// Reads and writes the wrapped group's Description directly, so a change here alters
            /// the group entity.
            /// </summary>
            public string Description
            {
                get
                {
                    return this._EmergencyGroup.Description;
                }
                set
                {
                    this._EmergencyGroup.Description = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Replaced with a new list by each MakeViews, so callers must read Views again after
        /// ViewsChanged.
        /// </summary>
        List<ListCheckItem> views = new List<ListCheckItem>();

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event EventHandler ViewsChanged;

        public PmodEmergencyAgent(PmodConfigManager model)
            : base(model)
        {

        }

        #region Properties

        public EmergencyAgent SelectedEmergencyAgent
        {
            get { return (EmergencyAgent)this.SelectedEntity; }
            set { this.SelectedEntity = value; }
        }
        public int SelectedEmergencyAgentIndex
        {
            get { return this.EmergencyAgents.IndexOf(this.SelectedEmergencyAgent); }
        }
        /// <summary>
        /// True when the agent reports changes, or when the tracked link list has changed for any
        /// agent, not only the selected one.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (this.SelectedEmergencyAgent != null && this.SelectedEmergencyAgent.HasChanged())
                {
                    return true;
                }
                if (DataModel.EmergencyGroupAgents.IsListChanged)
                {
                    return true;
                }
                return false;
            }
        }

        public List<ListCheckItem> Views
        {
            get { return views; }
        }
        #endregion

        #region Gateway Collections

        public SortedBindingList<EmergencyAgent> EmergencyAgents
        {
            get { return DataModel.EmergencyAgents; }
        }

        #endregion
        private void OnSaveChangesFinished()
        {
            if (this.SaveChangesFinished == null)
            {
                return;
            }
            this.SaveChangesFinished(this, EventArgs.Empty);
        }
        private void OnCancelChangesFinished()
        {
            if (this.CancelChangesFinished == null)
            {
                return;
            }
            this.CancelChangesFinished(this, EventArgs.Empty);
        }
        private void OnViewsChanged()
        {
            if (this.ViewsChanged == null)
            {
                return;
            }
            this.ViewsChanged(this, EventArgs.Empty);
        }

       
        #region Private Methods

        private void InitEmergencyAgents()
        {
            this.DataModel.EmergencyAgents.EnableChangeNotification(true);
            this.DataModel.EmergencyAgents.EnableListChangeTracking(true);
            this.DataModel.EmergencyAgents.ListChanged += new ListChangedEventHandler(EmergencyAgents_ListChanged);
        }
   
        private void InitEmergencyGroupAgents()
        {
            this.DataModel.EmergencyGroupAgents.EnableChangeNotification(true);
            this.DataModel.EmergencyGroupAgents.EnableListChangeTracking(true);
            this.DataModel.EmergencyGroupAgents.ListChanged += new ListChangedEventHandler(EmergencyGroupAgents_ListChanged);
        }

        /// <summary>
        /// Stores the selected agent (added while new, else updated) and the tracked
        /// EmergencyGroupAgents list in one transaction; a failure is reported and gives false.
        /// </summary>
        private bool StoreChanges()
        {
            try
            {
                EmergencyAgent agent = this.SelectedEmergencyAgent;
                // Read before AddEntity so the links can still be matched on the pre-add ID
                // afterwards.
                int tempID = agent.ID;
                using (TransactionTask saveTask = new TransactionTask(this.DataModel))
                {
                    if (this.IsAddingNew)
                    {
                        // The links ticked while the agent was new still carry the ID it had then.
                        saveTask.AddEntity<EmergencyAgent>(agent);
                        foreach (EmergencyGroupAgent emergencyGroupAgent in this.DataModel.EmergencyGroupAgents.GetAddedItems())
                        {
                            if (emergencyGroupAgent.EmergencyAgentID == tempID)
                            {
                                emergencyGroupAgent.EmergencyAgentID = agent.ID;
                            }
                        }
                    }
                    else
                    {
                        saveTask.UpdateEntity<EmergencyAgent>(agent);
                    }
                    // The whole EmergencyGroupAgents list is passed, not only the selected agent's
                    // links.
                    saveTask.SaveEntityList<EmergencyGroupAgent>(this.DataModel.EmergencyGroupAgents);
                    saveTask.Commit();
                }
                // A link removed was out of the list at the commit, which so leaves it tracked.
                this.DataModel.EmergencyGroupAgents.ClearChangeTrackingLists();
                return true;
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
                return false;
            }
        }

        #endregion
        #region Static Methods
        /// <summary>
        /// Tracking must be on before edits, since IsUnsavedChanges and StoreChanges rely on the
        /// list's change lists.
        /// </summary>
        protected override void InitPmod()
        {
            InitEmergencyAgents();
            InitEmergencyGroupAgents();
        }
        /// <summary>
        /// Create EmergencyGroup GridListItem from assigned Emergency gateway
        /// </summary>
        /// <param name="emergencyAgent">Emergency gateway</param>
        private void MakeViews(EmergencyAgent emergencyAgent)
        {
            // For example, with groups A, B and C and links from this agent to A and C, Views gets
            // A checked, B unchecked and C checked, in EmergencyGroups order.
            SortedBindingList<EmergencyGroupAgent> emergencyGroupAgents = this.DataModel.EmergencyGroupAgents.Filter(EntityField.EmergencyGroupAgent_EmergencyAgentID, emergencyAgent.ID);
            views = new List<ListCheckItem>();
            foreach (EmergencyGroup emergencyGroup in this.DataModel.EmergencyGroups)
            {
                if (emergencyGroupAgents.Find(EntityField.EmergencyGroupAgent_EmergencyGroupID, emergencyGroup.ID) != null)
                {
                    views.Add(new ListCheckItem(true, emergencyGroup));
                }
                else
                {
                    views.Add(new ListCheckItem(false, emergencyGroup));
                }
            }

            OnViewsChanged();
        }
        #endregion
            
        #region EditableDataModel

        #region IEditItem Members


        public void SaveChanges()
        {
            if (!StoreChanges()) return;
            OnSaveChangesFinished();
        }
        /// <summary>
        /// CancelChangesFinished handlers run first. Views is then rebuilt from
        /// EmergencyGroupAgents as it stands after them.
        /// </summary>
        public void CancelChanges()
        {
            OnCancelChangesFinished();
            MakeViews(this.SelectedEmergencyAgent);
        }

        #endregion
        #endregion

        #region PmodPageBase Members

        /// <summary>
        /// Throws for anything that is not an EmergencyAgent. Views is rebuilt before
        /// SelectedEntity changes, so ViewsChanged fires while SelectedEmergencyAgent is still the
        /// previous agent.
        /// </summary>
        public void Load(Object objEntity)
        {
            EmergencyAgent emergencyAgent = objEntity as EmergencyAgent;
            if (emergencyAgent == null)
            {
                throw new Exception("Not selected entity");
            }
            this.isAddingNew = false;
            MakeViews(emergencyAgent);
            this.SelectedEmergencyAgent = emergencyAgent;
        }
        public void LoadData(EmergencyAgent agent)
        {
            Load(agent);
        }
        /// <summary>
        /// The new agent is added to EmergencyAgents at once, which raises ListChanged. It then
        /// becomes the selection with the default port; objParam is not read.
        /// </summary>
        public object AddNew(object objParam)
        {
            EmergencyAgent newEmergencyAgent = new EmergencyAgent();
            this.isAddingNew = true;
            newEmergencyAgent.Port = EmergencyAgent.DefaultPort;
            this.DataModel.EmergencyAgents.Add(newEmergencyAgent);

            MakeViews(newEmergencyAgent);

            this.SelectedEmergencyAgent = newEmergencyAgent;
            return newEmergencyAgent;
        }
        public object AddNew()
        {
            return AddNew(null);
        }
        public void EndNew()
        {
            // Acts only between AddNew, which sets isAddingNew, and the next Load, which clears
            // it; nothing more when the store fails.
            if (!this.IsAddingNew || !StoreChanges()) return;
            OnSaveChangesFinished();
        }
        /// <summary>
        /// Acts only while adding; rebuilds Views for the new agent after raising
        /// CancelChangesFinished.
        /// </summary>
        public void CancelNew()
        {
            if (!this.IsAddingNew) return;
            OnCancelChangesFinished();
            MakeViews(this.SelectedEmergencyAgent);
        }
        /// <summary>
        /// Both checks run, so a missing description and a missing address are reported together in
        /// one OnValidationError call. Address is trimmed in place on the entity; for example, "  "
        /// becomes "" and fails.
        /// </summary>
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();
            if(SelectedEmergencyAgent.Description == null || SelectedEmergencyAgent.Description.Length <= 0)
            {
                errors.Add(new ValidationError(Properties.Resources.MsgTitleDescription, Properties.Resources.MsgNoDescription));
            }
            SelectedEmergencyAgent.Address = SelectedEmergencyAgent.Address.Trim();
            if (string.IsNullOrEmpty(SelectedEmergencyAgent.Address))
            {
                errors.Add(new ValidationError(Properties.Resources.MsgTitleAddress, Properties.Resources.MsgNoAddress));
            }
            
            if (errors.Count > 0)
            {
                this.OnValidationError(errors);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removal with a new delegate works because delegates compare equal by target and method,
        /// matching the ones added in InitPmod.
        /// </summary>
        public override void Dispose()
        {
            this.DataModel.EmergencyAgents.ListChanged -= new ListChangedEventHandler(EmergencyAgents_ListChanged);
            this.DataModel.EmergencyGroupAgents.ListChanged -= new ListChangedEventHandler(EmergencyGroupAgents_ListChanged);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets both the IDs and the entity references of the new link. Adding it to the tracked
        /// list raises ListChanged.
        /// </summary>
        public void AssignHostToGroup(EmergencyGroup emergencyGroup)
        {
            EmergencyGroupAgent newEmergencyGroupAgent = new EmergencyGroupAgent();
            newEmergencyGroupAgent.EmergencyGroupID = emergencyGroup.ID;
            newEmergencyGroupAgent.EmergencyGroup = emergencyGroup;
            newEmergencyGroupAgent.EmergencyAgentID = SelectedEmergencyAgent.ID;
            newEmergencyGroupAgent.EmergencyAgent = SelectedEmergencyAgent;

            // Gives the new link a temporary negative ID one below the lowest ID held by any link
            // in the list, taken before this Add. For example, with links at -1 and -3 the ID is -4.
            int minID = 0;
            foreach (EmergencyGroupAgent item in this.DataModel.EmergencyGroupAgents)
            {
                if (item.EmergencyGroupAgentID < minID)
                    minID = item.EmergencyGroupAgentID;
            }
            // With no negative IDs in the list, minID stays 0 and the new link gets -1.
            newEmergencyGroupAgent.EmergencyGroupAgentID = minID - 1;

            this.DataModel.EmergencyGroupAgents.Add(newEmergencyGroupAgent);
        }
        /// <summary>
        /// Only a link between the selected agent and this group is removed; if there is none,
        /// nothing happens.
        /// </summary>
        public void UnassignHostFromGroup(EmergencyGroup emergencyGroup)
        {
            SortedBindingList<EmergencyGroupAgent> emergencyGroupAgents = this.DataModel.EmergencyGroupAgents.Filter(EntityField.EmergencyGroupAgent_EmergencyAgentID, SelectedEmergencyAgent.ID);
            EmergencyGroupAgent emergencyGroupAgent = emergencyGroupAgents.Find(EntityField.EmergencyGroupAgent_EmergencyGroupID, emergencyGroup.ID);
            if (emergencyGroupAgent == null)
            {
                return;
            }
            this.DataModel.EmergencyGroupAgents.Remove(emergencyGroupAgent);
        }
        #endregion

        /// <summary>
        /// Raises EditableDataChanged only when IsUnsavedChanges holds after the list change.
        /// </summary>
        private void EmergencyAgents_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!this.IsUnsavedChanges)
            {
                return;
            }
            OnEditableDataChanged();
        }
        /// <summary>
        /// View 변경시 HasChange true처리 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmergencyGroupAgents_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!this.IsUnsavedChanges)
            {
                return;
            }
            OnEditableDataChanged();
        }
    }
}
