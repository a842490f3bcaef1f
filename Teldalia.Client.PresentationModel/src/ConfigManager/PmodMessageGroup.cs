/*
 * Edits one message send group and the roles and users it sends to, either an existing group
 * loaded as a clone or a new group from AddNew. The group's assignments are cloned into a tracked
 * list that the add and delete methods change. Views pairs every role and user with a check flag
 * taken from the data model's saved assignments. SaveChanges updates an existing group and EndNew
 * adds a new one; each writes the group and the assignment list in one transaction and then
 * rebuilds the copies. Property changes on the selected group and changes to the assignment list
 * both raise OnEditableDataChanged while IsUnsavedChanges is true.
 */
using System;
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodMessageGroup : PmodPageBase, IEditableItem, IEditableNewItem
    {
        #region class_ListItem
        /// <summary>
        /// Wraps a role or user tree node with a check flag for the Views list. ID, DisplayText,
        /// ChildNodes and both node-type methods read through the wrapped node, so they throw a
        /// NullReferenceException while TreeNode is null.
        /// </summary>
        public class ListCheckItem : ITeldaliaTreeNode
        {
            private bool _Check;
            private ITeldaliaTreeNode _TreeNode = null;
            private Guid _Guid;

            /// <summary>
            /// The check flag starts as false.
            /// </summary>
            public ListCheckItem(ITeldaliaTreeNode treeNode)
            {
                _TreeNode = treeNode;
            }

            public ListCheckItem(bool check, ITeldaliaTreeNode treeNode)
            {
                _Check = check;
                _TreeNode = treeNode;
            }

            public ITeldaliaTreeNode TreeNode
            {
                get { return _TreeNode; }
                set { _TreeNode = value; }
            }

            public bool Check
            {
                get { return _Check; }
                // Setting the same value returns early; a change only stores the flag and raises
                // no notification.
                set
                {
                    if (_Check == value) return;
                    _Check = value;
                }
            }


            #region ITeldaliaTreeNode
            /// <summary>
            /// Generated on first read and kept per wrapper, so two wrappers of the same node get
            /// different GUIDs.
            /// </summary>
            public Guid Guid
            {
                get {
                        if (this._Guid == Guid.Empty)
                            this._Guid = Guid.NewGuid();

                        return _Guid;
                }
            }

            public int ID 
            { 
                get { return _TreeNode.ID; } 
            }
            
            public string DisplayText 
            { 
                get { return _TreeNode.DisplayText; } 
            }

            public SortedBindingList<ITeldaliaTreeNode> ChildNodes 
            { 
                get { return _TreeNode.ChildNodes; } 
                set { _TreeNode.ChildNodes = value; } 
            }

            /// <summary>
            /// Stored on the wrapper and not forwarded to the wrapped node, unlike the members
            /// around it; nothing in this class sets it.
            /// </summary>
            public ITeldaliaTreeNode ParentNode
            {
                get;
                set;
            }

            public TeldaliaNodeType GetNodeType()
            {
                return _TreeNode.GetNodeType();
            }

            public TeldaliaNodeType GetImageType()
            {
                return _TreeNode.GetImageType();
            }
            #endregion ITeldaliaTreeNode
        }
        #endregion class_ListItem

        #region events
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;

            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;

            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler ViewsChanged;
        private void OnViewsChanged()
        {
            if (ViewsChanged == null)
                return;

            ViewsChanged(this, EventArgs.Empty);
        }
        #endregion events

        /// <summary>
        /// MakeViews replaces this with a new list, so code holding the old Views list must read it
        /// again after ViewsChanged.
        /// </summary>
        List<ListCheckItem> views = new List<ListCheckItem>();
        /// <summary>
        /// Cloned assignments of the selected group. Their tracking flag is part of
        /// IsUnsavedChanges, and the save methods write this list.
        /// </summary>
        SortedBindingList<SendGroupAssignment> customSendGroupAssignments = new SortedBindingList<SendGroupAssignment>();

        public PmodMessageGroup(PmodConfigManager model)
            : base( model)
        {
        }

        #region properties
        /// <summary>
        /// Casts SelectedEntity, so a read throws InvalidCastException if some other non-null type
        /// was stored there.
        /// </summary>
        public MessageSendGroup SelectedMessageGroup
        {
            get { return (MessageSendGroup)SelectedEntity; }
            set { this.SelectedEntity = value; }
        }

        /// <summary>
        /// True if the selected group reports changes or the assignment copies report a list
        /// change. With no group selected, only the list counts.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if(SelectedMessageGroup != null && SelectedMessageGroup.HasChanged())
                    return true;

                if(customSendGroupAssignments.IsListChanged)
                    return true;

                return false;
            }
        }

        public List<ListCheckItem> Views
        {
            get { return views; }
        }

        public SortedBindingList<MessageSendGroup> MessageSendGroups
        {
            get { return this.DataModel.MessageSendGroups; }
        }
        #endregion properties

        #region intialize
        protected override void InitPmod()
        {
        }

        private void MakeSendGroupAssignments( MessageSendGroup msgGroup )
        {
            // A new list on each call, which replaces the previous copies and their tracking
            // state.
            customSendGroupAssignments = new SortedBindingList<SendGroupAssignment>();
            customSendGroupAssignments.DataStore = DataModel;
            foreach (SendGroupAssignment msg in msgGroup.SendGroupAssignments)
            {
                customSendGroupAssignments.Add( msg.Clone() );
            }

            // Tracking starts after the clones are added, so loading them does not count as an
            // edit.
            customSendGroupAssignments.EnableChangeNotification( true );
            customSendGroupAssignments.EnableListChangeTracking( true );

            customSendGroupAssignments.ListChanged += customSendGroupAssignments_ListChanged;
        }

        /// <summary>
        /// Check flags come from DataModel.SendGroupAssignments, the saved data, and not from
        /// customSendGroupAssignments, so pending adds and deletes are not reflected. Example: a
        /// saved assignment with role ID 3 for this group gives role 3 an item with Check true, and
        /// every other role gets false. Roles are listed first, then users.
        /// </summary>
        private void MakeViews(MessageSendGroup msgGroup)
        {
            SortedBindingList<SendGroupAssignment> sendGroups = DataModel.SendGroupAssignments.Filter( EntityField.SendGroupAssignment_MessageSendGroupID, msgGroup.ID );
            this.views = new List<ListCheckItem>();
            foreach (Role r in DataModel.Roles)
            {
                if( sendGroups.Find(EntityField.SendGroupAssignment_RoleID, r.ID) != null )
                {
                    views.Add( new ListCheckItem(true, r) );
                }
                else 
                {
                    views.Add( new ListCheckItem(false, r) );
                }
            }

            foreach (User u in DataModel.Users)
            {
                if (sendGroups.Find(EntityField.SendGroupAssignment_UserID, u.ID) != null)
                {
                    views.Add(new ListCheckItem(true, u));
                }
                else
                {
                    views.Add(new ListCheckItem(false, u));
                }
            }

            OnViewsChanged();
        }
        #endregion intialize

        #region public_methods
        /// <summary>
        /// Writes the edited clone as an update, together with the assignment list, in one
        /// transaction. On failure the error is logged and raised, and the copies are kept.
        /// </summary>
        public void SaveChanges( )
        {
            try
            {
                using (TransactionTask saveTask = new TransactionTask(this.DataModel))
                {
                    saveTask.UpdateEntity<MessageSendGroup>(SelectedMessageGroup);

                    saveTask.SaveEntityList<SendGroupAssignment>(customSendGroupAssignments);
                    saveTask.Commit();
                }

                // Rebuilds the copies from the selected group's assignments after the commit;
                // Views is not rebuilt here.
                this.MakeSendGroupAssignments(this.SelectedMessageGroup);
                OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        public void CancelChanges()
        {
            try
            {
                // Reset on the clone undoes its edits. A failure here or in the rebuild is only
                // logged, and the cancel event and the Views rebuild still run.
                this.SelectedMessageGroup.Reset();
                MakeSendGroupAssignments(this.SelectedMessageGroup);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            OnCancelChangesFinished();
            MakeViews(SelectedMessageGroup);
        }

        public void Load(object objEntity)
        {
            // Null, or any object that is not a MessageSendGroup, throws.
            MessageSendGroup g = objEntity as MessageSendGroup;
            if (g == null)
                throw new Exception("Not selected entity");

            this.isAddingNew = false;

            // Edits go to the clone, so the data model's group stays as it is until a save; only
            // the clone gets the PropertyChanged handler.
            MessageSendGroup temp = g.Clone();
            temp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newGroup_PropertyChanged);

            // Views and assignment copies are built from g before its copy becomes the selected group.
            MakeViews(g);
            MakeSendGroupAssignments(g);

            SelectedMessageGroup = temp;
        }

        public void LoadData(MessageSendGroup msgGroup)
        {
            Load(msgGroup);
        }

        public object AddNew(object objParam)
        {
            // objParam is not used. The adding flag is what lets EndNew and CancelNew act.
            this.isAddingNew = true;

            MessageSendGroup group = new MessageSendGroup();
            group.DataStore = DataModel;       // Grant access to key for new group.

            // Views and copies are built from the new group, and its handler is attached before it
            // becomes the selected entity.
            MakeViews(group);
            MakeSendGroupAssignments(group);

            group.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newGroup_PropertyChanged);

            SelectedMessageGroup = group;

            return SelectedMessageGroup;
        }

        public object AddNew()
        {
            return AddNew(null);
        }

        public void EndNew()
        {
            // Does nothing unless AddNew set the adding flag.
            if (!IsAddingNew)
                return;

            try
            {
                using (TransactionTask saveTask = new TransactionTask(this.DataModel))
                {
                    saveTask.AddEntity<MessageSendGroup>(SelectedMessageGroup);

                    // Each assignment gets the group's ID as read after AddEntity. This replaces
                    // the ID copied when AddUserToMessageGroup or AddRoleToMessageGroup created
                    // it.
                    foreach(SendGroupAssignment sga in customSendGroupAssignments)
                        sga.MessageSendGroupID = this.SelectedMessageGroup.ID;

                    saveTask.SaveEntityList<SendGroupAssignment>(customSendGroupAssignments);
                    saveTask.Commit();
                }

                // Views and copies are rebuilt from the added group before the finished event is
                // raised.
                MakeViews(SelectedMessageGroup);
                MakeSendGroupAssignments(this.SelectedMessageGroup);
                OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        public void CancelNew()
        {
            // Only raises the cancel event; the new group, its assignment copies and the adding
            // flag are left as they are.
            if (!IsAddingNew)
                return;

            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errList = new List<ValidationError>();

            //description
            if (this.SelectedMessageGroup.Description == null || this.SelectedMessageGroup.Description.Length <= 0)
            {
                errList.Add(new ValidationError(Properties.Resources.MsgTitleDescription, Properties.Resources.MsgNoDescription));
            }

            if (errList.Count > 0)
            {
                OnValidationError(errList);
                return false;
            }

            return true;
            
        }

        public override void Dispose()
        {
        }
        #endregion public_methods

        #region public_methods_for_messagegroup
        public void AddUserToMessageGroup(int userID)
        {
            // The new assignment takes the selected group's current ID and goes into the tracked
            // copies, not the data model, until a save.
            SendGroupAssignment sga = new SendGroupAssignment();
            sga.UserID = userID;
            sga.MessageSendGroupID = this.SelectedMessageGroup.ID;
            customSendGroupAssignments.Add( sga );
        }

        public void AddRoleToMessageGroup(int roleID)
        {
            SendGroupAssignment sga = new SendGroupAssignment();
            sga.RoleID = roleID;
            sga.MessageSendGroupID = this.SelectedMessageGroup.ID;
            customSendGroupAssignments.Add( sga );
        }


        public void DelUserFromMessageGroup(int userID)
        {
            // Removes only the first assignment with this user ID; an ID with no assignment
            // changes nothing.
            SendGroupAssignment sga = customSendGroupAssignments.Find(EntityField.SendGroupAssignment_UserID, userID);
            if (sga == null)
                return;

            customSendGroupAssignments.Remove( sga );
        }

        public void DelRoleFromMessageGroup(int roleID)
        {
            // Same rule for roles: the first match is removed, and no match returns.
            SendGroupAssignment sga = customSendGroupAssignments.Find(EntityField.SendGroupAssignment_RoleID, roleID);
            if (sga == null)
                return;

            customSendGroupAssignments.Remove(sga);
        }
        #endregion public_methods_for_messagegroup

        #region event handling
        /// <summary>
        /// Attached to the selected group in Load and AddNew; raises OnEditableDataChanged only
        /// while IsUnsavedChanges holds.
        /// </summary>
        private void newGroup_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!IsUnsavedChanges)
                return;

            OnEditableDataChanged();
        }

        /// <summary>
        /// Applies the same check to list changes on the assignment copies.
        /// </summary>
        private void customSendGroupAssignments_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (!IsUnsavedChanges)
                return;

            OnEditableDataChanged();
        }
    
        #endregion
    }
}
