namespace Teldalia.Client.PresentationModel.ConfigManager
{
    using System;
	using System.ComponentModel;
	using Teldalia.Common.Client;
	using Teldalia.Common.Data;
	using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;
    using Teldalia.Client.PresentationModel.Properties;
    using Teldalia.Client.Shared;

    /// <summary>Mobile setting control</summary>
    public class PmodMobile : PmodPageBase, IEditableItem, IEditableNewItem
    {
        private User _selectedUser;

        #region Interface IEditableItem Implementation

        /// <summary>
        /// This event is raised after save changes to database is finished.
        /// </summary>
        public event EventHandler SaveChangesFinished;

        /// <summary>
        /// Called when save changes finished.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (this.SaveChangesFinished == null)
            {
                return;
            }

            this.SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// This event is raised after cancel changes to database is finished.
        /// </summary>
        public event EventHandler CancelChangesFinished;

        /// <summary>
        /// Called when cancel changes finished.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (this.CancelChangesFinished == null)
            {
                return;
            }

            this.CancelChangesFinished(this, EventArgs.Empty);
        }

        #endregion




        /// <summary>
        /// Initializes a new instance of the <see cref="PmodMobile"/> class.
        /// </summary>
        /// <param name="model">PmodConfigManager.</param>
        public PmodMobile(PmodConfigManager model)
            : base(model)
        {
        }

        /// <summary>
        /// Gets or sets the selected user.
        /// </summary>
        public User SelectedUser 
        { 
            get 
            { 
                return this._selectedUser; 
            } 
            
            set 
            { 
                this._selectedUser = value; 
            } 
        }

        public SmartPolice SelectedSmartPolice 
        { 
            get
            {
                return (SmartPolice)SelectedEntity;   
            }

            set
            {
                SelectedEntity = value;
            }
        }       

        /// <summary>
        /// Gets a value indicating whether this instance is unsaved changes.
        /// </summary>
        /// <value><c>true</c> if this instance is unsaved changes; otherwise, <c>false</c>.</value>
        public bool IsUnsavedChanges
        {
            get
            {
                // Only SmartPolice edits count here; changes to the user itself are not tracked.
                if ((this.SelectedSmartPolice != null) && this.SelectedSmartPolice.HasChanged())
                {
                    return true;
                }

                return false;
            }
        }


        /// <summary>
        /// Gets the users.
        /// </summary>
        public SortedBindingList<User> Users { get { return this.DataModel.Users; } }

        public SortedBindingList<Role> Roles { get { return this.DataModel.Roles; } }
        #region Overriden PmodPageBase Methods

        /// <summary>
        /// Initializes the pmod.
        /// </summary>
        protected override void InitPmod()
        {
        }

        #endregion Overriden PmodPageBase Methods

        

      

        #region Private Helper Methods
      

        /// <summary>
        /// Makes the SmartPolice entity to edit for the selected user
        /// </summary>
        /// <param name="user">The user.</param>
        private void MakeSmartPolice(User user)
        {
            // If previous object was in memory, we had better unsubscribed the NotifyPropertyChanged event.
            if (this.SelectedSmartPolice != null)
            {
                this.SelectedSmartPolice.PropertyChanged -= SelectedSmartPolice_PropertyChanged;
            }
            
            // Callers pass _selectedUser, and the branches read that field. A user without a
            // SmartPolice gets a new one that is also attached to the user, so that instance is
            // edited directly. An existing one is cloned, which leaves the user's copy untouched
            // until it is saved.
            if (user.SmartPolice == null)
            {
                this.SelectedSmartPolice = new SmartPolice();
                this._selectedUser.SmartPolice = this.SelectedSmartPolice;
            }
            else
            {
                this.SelectedSmartPolice = this._selectedUser.SmartPolice.Clone();
            }

            // The entity is given the data model as its store before it is edited or saved.
            this.SelectedSmartPolice.DataStore = this.DataModel;
            
            // SelectedSmartPolice changed, so we have to subscribe NotifyPropertyChanged event again.
            this.SelectedSmartPolice.PropertyChanged += SelectedSmartPolice_PropertyChanged;
        }

        #endregion Private Helper Methods

        /// <summary>
        /// Saves the changes.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(this.DataModel))
                {
                    if (SelectedSmartPolice.SmartPoliceID>0)
                    {
                        if (String.IsNullOrEmpty(SelectedSmartPolice.MobileRegisterKey))
                        {
                            // An empty MobileRegisterKey on a stored SmartPolice means removal.
                            // The user is detached and updated before the SmartPolice is deleted,
                            // so the user no longer refers to it. The user's assignment task is
                            // deleted in the same transaction.
                            _selectedUser.SmartPolice = null;
                            transaction.UpdateEntity(_selectedUser);
                            transaction.DeleteEntity<SmartPolice>(SelectedSmartPolice.ID);
                            ActionItem assignActionItem = GetActionItem();
                            if (assignActionItem!=null)
                            {
                                transaction.DeleteEntity<ActionItem>(assignActionItem.ID);
                            }
                        }
                        else  transaction.UpdateEntity(SelectedSmartPolice);
                        
                    }
                    else
                    {
                        // SmartPoliceID of 0 or less means the SmartPolice is not stored yet. Its
                        // ID is read only after AddEntity, so the user is linked to the row this
                        // transaction adds.
                        SelectedSmartPolice.DateTimeAdded = DateTime.Now;
                        transaction.AddEntity(SelectedSmartPolice);
                        _selectedUser.SmartPolice = SelectedSmartPolice;
                        _selectedUser.SmartPoliceID = SelectedSmartPolice.ID;
                        transaction.UpdateEntity(_selectedUser);
                    }
                    // This runs on every save path but the removal. An assignment task is created
                    // only when the user has none, so repeated saves do not add a second one.
                    ActionItem item = GetActionItem();
                    if (item==null && _selectedUser.SmartPoliceID > 0)
                    {
                       // The alarm is added first because the action item takes alarm.ID. Priority
                       // 1 and category 0 are the same for every assignment alarm.
                       Alarm alarm = new Alarm();
                        alarm.AlarmName = ActionTypeEnum.AssignAlarm.ToString();
                        alarm.AlarmPriorityID = 1;
                        alarm.AlarmCategoryID = 0;
                        transaction.AddEntity(alarm);

                        ActionItem actionItem = new ActionItem();
                        actionItem.ActionTypeID = GetAssignActionType();
                        actionItem.UserID = _selectedUser.UserID;
                        actionItem.AlarmID = alarm.ID;
                        transaction.AddEntity(actionItem);
                    }
                    transaction.Commit();
                }
                
                
                // Rebuilds the edit copy from the saved user, so the page starts again with no
                // pending changes. After a removal this gives a new, empty SmartPolice.
                this.MakeSmartPolice(_selectedUser);
                this.OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // Failures are logged and reported but not rethrown, and SaveChangesFinished is
                // not raised.
                LogWriter.WriteLogEntry(ex);
                this.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        private ActionItem GetActionItem()
        {
            foreach (ActionItem task in this.DataModel.GetEntityList<ActionItem>())
            {
                // Matches on the SmartPolice's UserID and returns the first AssignMobile task, or
                // null when there is none.
                if (task.ActionTypeEnum== ActionTypeEnum.AssignAlarm && task.UserID==this.SelectedSmartPolice.UserID)
                {
                    return task;
                }
            }
            return null;
        }

        private int GetAssignActionType()
        {
            foreach (ActionType type in this.DataModel.GetEntityList<ActionType>())
            {
                if (type.ActionTypeEnum==ActionTypeEnum.AssignAlarm)
                {
                    // Returns 0 when no AssignMobile action type exists.
                    return type.ActionTypeID;
                }
            }
            return 0;
        }



        /// <summary>
        /// Cancels the changes.
        /// </summary>
        public void CancelChanges()
        {
            // Rebuilds the edit copy from the user, which discards edits made to a cloned
            // SmartPolice.
            this.MakeSmartPolice(_selectedUser);
            this.OnCancelChangesFinished();
        }

        /// <summary>
        /// Loads the specified obj entity.
        /// </summary>
        /// <param name="objEntity">The obj entity.</param>
        public void Load(object objEntity)
        {
            // Check argument is valid one
            User user = objEntity as User;

            if (user == null)
            {
                throw new Exception("Not selected entity");
            }
            // The user is cloned so that edits stay off the listed user until they are saved.
            // Anything other than a User throws.
            this._selectedUser = user.Clone();
            this.MakeSmartPolice(_selectedUser);
            // Set adding new entity flag
            this.isAddingNew = false;
        }
 

      
        #region ILoadData Implementation

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="user">The user.</param>
        public void LoadData(User user)
        {
            this.Load(user);
        }

        #endregion ILoadData Implementation

        #region Interface IEditableNewItem Implementation

        #region AddNew

        /// <summary>
        /// Adds the new.
        /// </summary>
        /// <returns></returns>
        public object AddNew(object objParam)
        {
           return null;
        }

        /// <summary>
        /// Adds the new.
        /// </summary>
        /// <returns></returns>
        public object AddNew()
        {
            return this.AddNew(null);
        }

        #endregion AddNew

        #region CancelNew

        /// <summary>
        /// Cancels the new.
        /// </summary>
        public void CancelNew()
        {
        }

        #endregion CancelNew

        #region EndNew

        /// <summary>
        /// Ends the new.
        /// </summary>
        public void EndNew()
        {
        }

        #endregion EndNew

        /// <summary>
        /// Determines whether [is save ok].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is save ok] otherwise, <c>false</c>.
        /// </returns>
        public bool IsSaveOK()
        {
            return true;
        }

        #endregion Interface IEditableNewItem Implementation

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public override void Dispose()
        {
        }

        private void SelectedSmartPolice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change on the SmartPolice is forwarded as an edit.
            this.OnEditableDataChanged();            
        }
    }
}
