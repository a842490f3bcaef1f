using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.ConfigManager.Pages.NodePages;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    /// <summary>
    /// Navigation page of users and roles: a tree of the roles, the users and the default
    /// permissions, each opening its node page beside the navigation bar (a role or a user its
    /// settings page).
    /// </summary>
    public partial class PageUserGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        private object selectedObject;
        private PmodUserGroup pmodUserGroup;
        private UserTreePopupHandler userPopupHandler;

        public event EventHandler SelectedObjectChanged;

        public PageUserGroup()
        {
            InitializeComponent();
        }

        private PmodUserGroup PresentationModel
        {
            get { return pmodUserGroup; }
        }

        private PmodConfigManager ConfigManager
        {
            get { return pmodUserGroup.ConfigManager; }
        }

        private DataModel DataModel
        {
            get { return pmodUserGroup.DataModel; }
        }

        public object SelectedObject
        {
            get { return selectedObject; }
            protected set
            {
                if (selectedObject == value) return;
                selectedObject = value;
                if (SelectedObjectChanged != null) SelectedObjectChanged(this, EventArgs.Empty);
            }
        }

        public bool IsInitialized
        {
            get { return pmodUserGroup != null; }
        }

        public void LoadData(PmodConfigManager model, Control container, ConfigManagerNavGroup group)
        {
            if (pmodUserGroup == null)
            {
                pmodUserGroup = new PmodUserGroup(model, group);
                pmodUserGroup.ViewListChanged += PresentationModel_ViewListChanged;
                pmodUserGroup.NavGroupSelected += PresentationModel_NavGroupSelected;
                pmodUserGroup.MessageRaised += PresentationModel_MessageRaised;
                pmodUserGroup.CommandExecuted += PresentationModel_CommandExecuted;
                userPopupHandler = new UserTreePopupHandler(this, model);
                // The data model tells of changes only to views that are built: this one is
                // PmodUserGroup's, so that an added or deleted role or user refreshes the tree.
                DataModel.GetView(TeldaliaViewType.UserRoleView);
            }

            nodePageContainer = container;

            lstUserRole.FocusedNodeChanged -= lstUserRole_FocusedNodeChanged;
            lstUserRole.PopupHandler = userPopupHandler;
            lstUserRole.TreeData = MakeTreeData();
            lstUserRole.ExpandAll();
            lstUserRole.FocusedNodeChanged += lstUserRole_FocusedNodeChanged;

            if (lstUserRole.FocusedNode != null)
                OnTreeNodeSelected(lstUserRole.FocusedNode);
            else
                lstUserRole.FocusFirstNode();
        }

        public Control GetControlType()
        {
            return this;
        }

        void IConfigGroupPage.Show()
        {
            base.Show();
        }

        /// <summary>
        /// The roles and the users under their group nodes, and the default permissions.
        /// </summary>
        private List<ITeldaliaTreeNode> MakeTreeData()
        {
            GroupNode roles = new GroupNode("Roles", TeldaliaNodeType.RoleGroup);
            roles.ChildNodes = DataModel.Roles.ConvertItemType<ITeldaliaTreeNode>();
            GroupNode users = new GroupNode("Users", TeldaliaNodeType.UserGroup);
            users.ChildNodes = DataModel.Users.ConvertItemType<ITeldaliaTreeNode>();
            GroupNode defaults = new GroupNode("Default Permissions", TeldaliaNodeType.DefaultPermissions);

            return new List<ITeldaliaTreeNode>() { roles, users, defaults };
        }

        private void OnTreeNodeSelected(TreeListNode node)
        {
            if (node == null) return;

            ITeldaliaTreeNode nodeData = lstUserRole.GetDataRecordByNode(node) as ITeldaliaTreeNode;
            TeldaliaNodeType nodeType = nodeData == null ? 0 : nodeData.GetNodeType();
            IConfigNodePage nodeControl;

            SelectedObject = nodeData;

            switch (nodeType)
            {
                case TeldaliaNodeType.RoleGroup:
                    nodeControl = GetConfigNodePage<PageRoleGroupNode>(ConfigManager, nodeType, this);
                    break;
                case TeldaliaNodeType.UserGroup:
                    nodeControl = GetConfigNodePage<PageUserGroupNode>(ConfigManager, nodeType, this);
                    break;
                case TeldaliaNodeType.DefaultPermissions:
                    nodeControl = GetConfigNodePage<PageDefaultPermissions>(ConfigManager, nodeType, this);
                    break;
                case TeldaliaNodeType.Role:
                    nodeControl = GetConfigNodePage<PageRoleSettings>(ConfigManager, nodeType, this);
                    break;
                case TeldaliaNodeType.User:
                    nodeControl = GetConfigNodePage<PageUserSettings>(ConfigManager, nodeType, this);
                    break;
                default:
                    nodeControl = GetConfigNodePage<PageEmpty>(ConfigManager, nodeType, this);
                    break;
            }

            nodeControl.LoadData(nodeType, nodeData);
            ShowNodePages(false, nodeControl);
            nodeControl.BringToFront();
        }

        private void AddNewEntity(TeldaliaNodeType nodeType)
        {
            PopupForm newForm = new PopupForm();
            if (nodeType == TeldaliaNodeType.Role)
            {
                PageRole page = new PageRole();
                page.LoadNewData(ConfigManager);
                newForm.LoadConfigPage(page);
            }
            else
            {
                PageUser page = new PageUser();
                page.LoadNewData(ConfigManager);
                newForm.LoadConfigPage(page);
            }

            if (newForm.ShowDialog() == DialogResult.OK && newForm.DialogValue != null)
            {
                lstUserRole.FocusNodeByData(PresentationModel.GetTeldaliaTreeNodeByID(nodeType, ((ITeldaliaTreeNode)newForm.DialogValue).ID));
            }
            newForm.Dispose();
        }

        private void DeleteEntity(ITeldaliaTreeNode node)
        {
            if (node == null) return;

            string message = string.Format(Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem + " ({0})", node.DisplayText);
            if (CustomMessageBox.Show(message, Teldalia.Client.ConfigManager.Properties.Resources.RemoveItem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != CustomDialogResult.Yes) return;

            switch (node.GetNodeType())
            {
                case TeldaliaNodeType.Role:
                    PresentationModel.DeleteRoleByID(node.ID);
                    break;
                case TeldaliaNodeType.User:
                    PresentationModel.DeleteUserByID(node.ID);
                    break;
            }
        }

        private void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            switch (e.Command)
            {
                case CommandEnum.AddEntity:
                    AddEntityCommandArgs addArgs = e.Value as AddEntityCommandArgs;
                    if ((TeldaliaNodeType)addArgs.NodeType == TeldaliaNodeType.Role || (TeldaliaNodeType)addArgs.NodeType == TeldaliaNodeType.User)
                        AddNewEntity((TeldaliaNodeType)addArgs.NodeType);
                    break;
                case CommandEnum.DeleteEntity:
                    DeleteEntity((e.Value as DeleteEntityCommandArgs).Entity as ITeldaliaTreeNode);
                    break;
                case CommandEnum.EditEntity:
                    lstUserRole.FocusNodeByData((e.Value as EditEntityCommandArgs).Entity);
                    break;
            }
        }

        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            TreeStatusData? savedStatusData = lstUserRole.SaveTreeStatus();
            lstUserRole.FocusedNodeChanged -= lstUserRole_FocusedNodeChanged;
            lstUserRole.TreeData = MakeTreeData();
            // The group nodes are made anew: they open as LoadData opens them, and the focus stays.
            lstUserRole.ExpandAll();
            if (savedStatusData != null) lstUserRole.RestoreTreeStatus(savedStatusData, false, true);
            lstUserRole.FocusedNodeChanged += lstUserRole_FocusedNodeChanged;

            if (lstUserRole.FocusedNode != null) OnTreeNodeSelected(lstUserRole.FocusedNode);
        }

        private void PresentationModel_NavGroupSelected(object sender, EventArgs e)
        {
            OnTreeNodeSelected(lstUserRole.FocusedNode);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void lstUserRole_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing || !Visible) return;

            BeginInvoke(new MethodInvoker(() => OnTreeNodeSelected(lstUserRole.FocusedNode)));
        }

        private void lstUserRole_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) DeleteEntity(lstUserRole.FocusedTeldaliaTreeNode);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            if (pmodUserGroup != null)
            {
                pmodUserGroup.ViewListChanged -= PresentationModel_ViewListChanged;
                pmodUserGroup.NavGroupSelected -= PresentationModel_NavGroupSelected;
                pmodUserGroup.MessageRaised -= PresentationModel_MessageRaised;
                pmodUserGroup.CommandExecuted -= PresentationModel_CommandExecuted;
                pmodUserGroup.Dispose();
                pmodUserGroup = null;
            }
            if (userPopupHandler != null)
            {
                userPopupHandler.Dispose();
                userPopupHandler = null;
            }
        }
    }
}
