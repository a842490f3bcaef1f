/*
 * Presentation model for the users-and-roles navigation group: it deletes roles and users and
 * looks up user or role tree nodes by ID. Failures are logged and reported through
 * OnErrorMessageRaised instead of being thrown. The constructor subscribes to the data model's
 * view-list changes and the command model's command events, and Dispose removes both
 * subscriptions. Each event is passed on only when it concerns this group: view changes of type
 * UserRoleView, and commands while UsersAndGroups is the selected navigation group.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;    

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodUserGroup : PmodGroupBase
    {
        #region Events

        public event CommandEventHandler CommandExecuted;
        private void OnCommandExecuted(CommandEventArgs e)
        {
            if (CommandExecuted != null) CommandExecuted(this, e);
        }

        #endregion
      
        #region Constructor

        public PmodUserGroup(PmodConfigManager model, ConfigManagerNavGroup group) : base(model, group)
        {
            Initialize();
        }

        #endregion

        #region Properties
       
        /// <summary>
        /// Reads and writes UserGroup_TreeListLayout in the config manager's user settings, so this
        /// page keeps no layout of its own.
        /// </summary>
        public string History_TreeListLayout 
        { 
            get 
            {
                return ConfigManager.UserSettings.UserGroup_TreeListLayout;
            } 
            
            set 
            {
                ConfigManager.UserSettings.UserGroup_TreeListLayout = value;
            } 
        }

        #endregion

        #region Private Function

        private void Initialize()
        {
            // Each subscription made here must be matched by Uninitialize, which Dispose calls.
            DataModel.ViewListChanged += DataModel_ViewListChanged;
            CommandModel.CommandExecuted += CommandModel_CommandExecuted;
        }

        private void Uninitialize()
        {
            DataModel.ViewListChanged -= DataModel_ViewListChanged;
            CommandModel.CommandExecuted -= CommandModel_CommandExecuted;
        }

        //To remove connection
        private void RemoveSmartPolice(User user)
        {
            // A user without a SmartPolice is left untouched.
            SmartPolice smartPolice = user.SmartPolice;
            if (smartPolice != null)
            {
                // The user is saved without its SmartPolice link before the SmartPolice itself is
                // deleted, so no stored user still points at a deleted entity; the change is made
                // on the object from Clone, not on user.
                User anotherUser = user.Clone();
                anotherUser.SmartPolice = null;
                DataModel.UpdateEntity(anotherUser);
                DataModel.DeleteEntity<SmartPolice>(smartPolice.ID);
            }
        }        
        #endregion

        #region Public Function

        public void DeleteRoleByID(int id)
        {
            // The lookup sits outside the try, so an exception from Find reaches the caller
            // instead of the error message; an unknown ID just returns.
            Role role = DataModel.Roles.Find(EntityField.Role_RoleID, id);

            if (role == null) return;

            // Administrator roles are refused with a message and never sent to DeleteEntity.
            if (role.Administrator)
            {
                OnErrorMessageRaised(Resources.MsgCantDeleteAdministratorRole, Resources.Save, null);
                return;
            }

            try
            {
                DataModel.DeleteEntity<Role>(id);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void DeleteUserByID(int id)
        {
            try
            {
                User user = DataModel.FindEntityByID<User>(id);
                if (user == null) return;

                // The SmartPolice link is removed first; if that throws, the user itself is not
                // deleted.
                RemoveSmartPolice(user);
                DataModel.DeleteEntity<User>(id);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public ITeldaliaTreeNode GetTeldaliaTreeNodeByID (TeldaliaNodeType nodeType, int id)
        {
            ITeldaliaTreeNode node = null;

            // Only User and Role are handled; any other node type returns null.
            switch (nodeType)
            {
                case TeldaliaNodeType.User:
                    node = DataModel.Users.Find(EntityField.User_UserID, id);
                    break;

                case TeldaliaNodeType.Role:
                    node = DataModel.Roles.Find(EntityField.Role_RoleID, id);
                    break;                
            }

            return node;
        }

        #endregion

        #region IDisposable Members

        public override void Dispose()
        {
            // The base is disposed first, then this class's two event subscriptions are removed.
            base.Dispose();
            Uninitialize();
        }

        #endregion

        #region EventHandler

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            //Only latch here if this privilege group is selected
            if (e.ViewType != TeldaliaViewType.UserRoleView) return;
            OnViewListChanged(e);
        }

        private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            // Commands from the shared command model are raised again only while the
            // users-and-groups group is selected, so other pages' commands do not reach this
            // group's listeners.
            if (ConfigManager.SelectedNavGroup == ConfigManagerNavGroup.UsersAndGroups) OnCommandExecuted(e);
        }

        #endregion

        
    }
}
