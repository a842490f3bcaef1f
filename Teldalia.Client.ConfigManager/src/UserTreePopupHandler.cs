/*
 * Runs the right-click menu for the user and role tree. It adds add-role, add-user and delete
 * entries on top of TreePopupHandlerBase. Before the menu opens, the base class has the two
 * arrange methods set which entries are visible. Delete is hidden for group nodes, for
 * administrator roles and for the signed-in user's own account. Clicks turn into AddEntity or
 * DeleteEntity commands sent through the base ExecuteCommand.
 */
using System;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Data;
using DevExpress.XtraBars;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager {
    public partial class UserTreePopupHandler : TreePopupHandlerBase {
        /// <summary>
        /// A null model is allowed here: null command and data models are then passed to the base
        /// instead of a dereference failing.
        /// </summary>
        public UserTreePopupHandler(System.Windows.Forms.ContainerControl container, PmodConfigManager model)
            : base(container, model, model != null ? model.CommandModel : null, model != null ? model.DataModel : null) {
            InitializeComponent();
        }

        /// <summary>
        /// Null when the presentation model held by the base is not a PmodConfigManager.
        /// </summary>
        protected PmodConfigManager ConfigManager {
            get { return this.PresentationModel as PmodConfigManager; }
        }

        /// <summary>
        /// Reads through ConfigManager, so it throws if that is null.
        /// </summary>
        protected BRANELORConnection Connection {
            get { return this.ConfigManager.Connection; }
        }

        /// <summary>
        /// Add-user and add-role are always shown, whatever node was clicked; the base class then
        /// decides the final result.
        /// </summary>
        protected override bool ArrangeAddMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query) {
            bmiAddUser.Visibility = BarItemVisibility.Always;
            bmiAddRole.Visibility = BarItemVisibility.Always;
            return base.ArrangeAddMenuItems(treeNode, parentNode, query);
        }

        /// <summary>
        /// Returns false with nothing changed for a null node or a group node, so those nodes never
        /// offer delete.
        /// </summary>
        protected override bool ArrangeDeleteMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query) {
            if (treeNode == null) return false;
            if (treeNode is IGroupNode) {
                return false;
            }
            else {
                switch (treeNode.GetNodeType()) {
                    case TeldaliaNodeType.Role:
                        // Delete appears only for non-administrator roles.
                        bmiDeleteItem.Visibility = ConvertToVisibility((treeNode as Role).Administrator == false);
                        break;
                    case TeldaliaNodeType.User:
                        // Delete is hidden on the user who owns the current connection, so that
                        // user cannot delete their own account.
                        bmiDeleteItem.Visibility = ConvertToVisibility((treeNode as User).ID != Connection.User.ID);
                        break;
                    // Other node types keep whatever delete visibility was set before.
                    default:
                        break;
                }
            }
            // Example: a visible delete on a node showing "Guest" gets the delete resource format
            // filled in with "Guest".
            if (bmiDeleteItem.Visibility == BarItemVisibility.Always) {
                    bmiDeleteItem.Caption = string.Format(Resources.UserPopupDelete, treeNode.DisplayText);
            }
            return base.ArrangeDeleteMenuItems(treeNode, parentNode, false);
        }

        protected override PopupMenu GetPopupMenu() {
            return this.userRolePopupMenu;
        }

        private void userRolePopupMenu_Popup(object sender, EventArgs e) {
            OnPopupMenuOpened();
        }

        private void userRolePopupMenu_CloseUp(object sender, EventArgs e) {
            OnPopupMenuClosed();
        }

        private void bmiAddRole_ItemClick(object sender, ItemClickEventArgs e) {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Role), TeldaliaNodeType.Role));
        }

        private void bmiAddUser_ItemClick(object sender, ItemClickEventArgs e) {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(User), TeldaliaNodeType.User));
        }

        private void bmiDeleteItem_ItemClick(object sender, ItemClickEventArgs e) {
            // Deletes the tree node the base class recorded as selected when the menu opened.
            ExecuteCommand(CommandEnum.DeleteEntity, new DeleteEntityCommandArgs(this.selectedTreeNode));
        }
    }
}
