/*
 * A WinForms configuration page edits one privilege owner's system permissions through a
 * PmodSystemPermission presentation model, shown in a three-state tree list where checked means
 * Allow, unchecked means Deny and indeterminate means Inherited. The first LoadData call creates
 * the model and subscribes to its events, and each call then loads the given owner into it. Model
 * events rebind the tree, toggle the Apply and Cancel buttons and show messages, and some handlers
 * marshal onto the UI thread first. User actions (focusing or checking a node, the all-allow,
 * all-deny and all-inherit buttons, Apply, Cancel, and leaving the page through Validating) are
 * passed to the model as privilege updates, saves or cancels. Dispose unsubscribes and disposes
 * the model before releasing the designer components.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Forms;
using System.Windows.Forms;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Properties;
using DevExpress.XtraTab.ViewInfo;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The model field stays null until the first LoadData call, so every member except Validating
    /// and Uninitialize reads PresentationModel without a null check and relies on LoadData having
    /// run.
    /// </summary>
    public class PageSystemPermission : ConfigPageBase, IConfigPage
    {
        #region Constructor

        public PageSystemPermission()
        {
            InitializeComponent();
        }

        #endregion

        #region Member variables

        /// <summary>
        /// Created once by Initialize and kept across later LoadData calls, so one model serves
        /// every owner shown on this page.
        /// </summary>
        private PmodSystemPermission pmodPermission;

        /// <summary>
        /// Tag of the node last handled by FocusedNodeChanged; CheckedChanged reads it to tell an
        /// inherited (indeterminate) check from a plain on/off toggle.
        /// </summary>
        private TreeNodeExtendedData SelectedNodeData;

        /// <summary>
        /// Owner passed to the most recent LoadData call.
        /// </summary>
        private IPrivilegeOwner SelectedOwner;

        #endregion

        #region Properties

        /// <summary>
        /// Reports the model's unsaved-changes flag to the base page.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return this.PresentationModel.IsUnsavedChanges;
            }
        }

        protected PmodSystemPermission PresentationModel
        {
            get
            {
                return pmodPermission;
            }
            set
            {
                pmodPermission = value;
            }
        }

        #endregion

        #region Methods

        #region Bindings

        private void InitDataBinding()
        {
            RefreshPermissionList();
        }

        /// <summary>
        /// The three handlers are detached before TreeData is replaced, so focus changes and value
        /// queries raised while the tree is rebuilt do not write privileges back into the model.
        /// Removing each handler before adding it also keeps it subscribed exactly once, although
        /// this runs on every refresh and FocusedNodeChanged is also wired by the designer.
        /// </summary>
        private void RefreshPermissionList()
        {
            lstPermissions.FocusedNodeChanged -= lstPermissions_FocusedNodeChanged;
            lstPermissions.GetNodeDefaultValue -= lstPermissions_GetNodeDefaultValue;
            lstPermissions.GetNodeInitialValue -= lstPermissions_GetNodeInitialValue;
            lstPermissions.TreeData = this.PresentationModel.SystemPermissions;
            lstPermissions.GetNodeInitialValue += lstPermissions_GetNodeInitialValue;
            lstPermissions.GetNodeDefaultValue += lstPermissions_GetNodeDefaultValue;
            lstPermissions.FocusedNodeChanged += lstPermissions_FocusedNodeChanged;
        }

        #endregion

        #region Others

        /// <summary>
        /// Called only from LoadData while the field is null. It subscribes seven handlers, and
        /// Uninitialize must remove the same set.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // instantiate presentation model here...
            this.PresentationModel = new PmodSystemPermission(model);

            // register events

            this.PresentationModel.SelectedObjectChanged +=
                new Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);

            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += PresentationModel_ValidationError;
            this.PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            this.PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            this.PresentationModel.SystemPermissionsChanged += new EventHandler(PresentationModel_SystemPermissionsChanged);
            this.PresentationModel.MessageRaised += PresentationModel_MessageRaised;
        }

        /// <summary>
        /// Removes every handler Initialize added and then disposes the model. It does nothing if
        /// LoadData never ran.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                // unregister events
                this.PresentationModel.SelectedObjectChanged -=
                    new Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);

                // Removing a newly created delegate still detaches the original subscription,
                // because delegate equality compares target and method rather than instance.
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= PresentationModel_ValidationError;

                this.PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                this.PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                this.PresentationModel.SystemPermissionsChanged -= new EventHandler(PresentationModel_SystemPermissionsChanged);
				this.PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                this.PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// ControlDisposing is set first so that edit events raised during teardown are ignored by
        /// chkAllowPrivilege_EditValueChanged. The model is then released.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Model events may call this from a non-UI thread. In that case Invoke reruns this method
        /// on the control's thread and waits for it to finish, so the buttons are only touched by
        /// their creating thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if(this.InvokeRequired)
            {
                ChangeButtonCallback del = new ChangeButtonCallback(
                    ChangeButtonStatus);
                this.Invoke(del, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Buttons and binding sources are reset in the SaveChangesFinished handler, not here.
        /// </summary>
        private void SaveChanges()
        {
            this.PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            this.PresentationModel.CancelChanges();
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// A later call ignores model, because the existing presentation model and its
        /// subscriptions are reused and only the owner changes.
        /// </summary>
        public void LoadData(PmodConfigManager model, IPrivilegeOwner owner)
        {
            SelectedOwner = owner;

            // initialize data
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }

            this.PresentationModel.LoadData(owner);

        }

        #endregion

        #endregion

        #region Event Handling

        /// <summary>
        /// Pending binding-source edits are committed rather than discarded. Both buttons are then
        /// disabled because nothing is left unsaved.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                this.EndEditBindingSources();
                ResetEditBindingSources();

                // change button status
                ChangeButtonStatus(false, false);
            }

        }

        /// <summary>
        /// Unlike the save handler, this discards pending binding-source edits before disabling
        /// both buttons.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired) // this is need in order to make sure methods that read/write GUI elements are running in the same thread as their creator.
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                this.CancelEditBindingSources();
                ResetEditBindingSources();

                // change button status
                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Uses the control's own Disposing flag to skip rebinding a tree that is being torn down.
        /// </summary>
        private void PresentationModel_SystemPermissionsChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
                return;

            RefreshPermissionList();
        }        
        

        /// <summary>
        /// Only the first message is shown, so Messages must hold at least one entry.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// After rebinding, a new record starts out unsaved and gets Apply and Cancel enabled. An
        /// existing object that has just been selected has nothing to apply, so both buttons are
        /// disabled.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            this.InitDataBinding();

            if (!this.PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // change button status : unSaver -- save button is enable
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first error is shown, so the list must not be empty.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs when focus leaves the page. Without a model or unsaved changes it returns at once
        /// and lets focus go.
        /// </summary>
        private void PageSystemPermission_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // check if dirty
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            // The default of No means a new record that has not been saved is discarded without a
            // prompt, because the dialog is only shown for existing objects.
            CustomDialogResult dialogResult = CustomDialogResult.No;
            // ask user choice
            if (!this.PresentationModel.IsAddingNew)
            {
                dialogResult = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
               Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            // Yes saves only when IsSaveOK passes, and otherwise keeps focus here with nothing
            // saved. No discards changes. Cancel keeps focus. Any other result lets focus leave
            // without saving or cancelling.
            switch (dialogResult)
            {
                case CustomDialogResult.Yes:
                    // save changes
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Each focus change writes the focused node's current state into the model: Indeterminate
        /// becomes Inherited, Checked becomes Allow, and anything else becomes Deny. It also
        /// records SelectedNodeData for CheckedChanged.
        /// </summary>
        private void lstPermissions_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if(lstPermissions.FocusedTeldaliaTreeNode == null)
            {
                return;
            }

            SelectedNodeData = e.Node.Tag as TreeNodeExtendedData;

            if (SelectedNodeData.CheckState == CheckState.Indeterminate)
            {
                this.PresentationModel.UpdatePrivilege(lstPermissions.FocusedTeldaliaTreeNode, SystemPrivilegeState.Inherited);
            }
            else if (SelectedNodeData.CheckState == CheckState.Checked)
            {
                this.PresentationModel.UpdatePrivilege(lstPermissions.FocusedTeldaliaTreeNode, SystemPrivilegeState.Allow);
            }
            else
            {
                this.PresentationModel.UpdatePrivilege(lstPermissions.FocusedTeldaliaTreeNode, SystemPrivilegeState.Deny);
            }
        }

        /// <summary>
        /// The tree uses this callback to get each node's starting check value from the model.
        /// </summary>
        private void lstPermissions_GetNodeInitialValue(Teldalia.Common.Client.ITeldaliaTreeNode node, out bool? defaultValue)
        {
            defaultValue = this.PresentationModel.GetNodeInitialValue(node);
        }

        /// <summary>
        /// The model's default for a node is also read by the tooltip, where true shows as
        /// inherit-allow and false as inherit-deny for an indeterminate node.
        /// </summary>
        private void lstPermissions_GetNodeDefaultValue(Teldalia.Common.Client.ITeldaliaTreeNode node, out bool? defaultValue)
        {
            defaultValue = this.PresentationModel.GetNodeDefaultValue(node);
        }

        /// <summary>
        /// An indeterminate SelectedNodeData maps to Inherited. Otherwise, membership in
        /// CheckedItems picks Allow or Deny. SelectedNodeData comes from an earlier
        /// FocusedNodeChanged. Apply and Cancel are enabled even when no node is focused.
        /// </summary>
        private void lstPermissions_CheckedChanged(object sender, EventArgs e)
        {
            if (lstPermissions.FocusedTeldaliaTreeNode != null)
            {
                if (SelectedNodeData.CheckState != CheckState.Indeterminate)
                {
                    if (lstPermissions.CheckedItems.Contains(lstPermissions.FocusedTeldaliaTreeNode))
                    {
                        this.PresentationModel.UpdatePrivilege(lstPermissions.FocusedTeldaliaTreeNode, SystemPrivilegeState.Allow);
                    }
                    else
                    {
                        this.PresentationModel.UpdatePrivilege(lstPermissions.FocusedTeldaliaTreeNode, SystemPrivilegeState.Deny);
                    }
                }
                else
                {
                    this.PresentationModel.UpdatePrivilege(lstPermissions.FocusedTeldaliaTreeNode, SystemPrivilegeState.Inherited);
                }
            }

            ChangeButtonStatus(true, true);
        }

        private void lstPermissions_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
        }

        /// <summary>
        /// Ignored while the page is disposing, so teardown does not re-enable the buttons.
        /// </summary>
        private void chkAllowPrivilege_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            ChangeButtonStatus(true, true);
        }

        #region Context Menu

        /// <summary>
        /// The model sets every permission first and the tree is rebound. Each node's check is then
        /// set by position, one index per item in SystemPermissions. For example, three permissions
        /// give UpdateCheck calls on indexes 0, 1 and 2, so index i must match the i-th permission.
        /// </summary>
        private void butAllAllow_Click(object sender, EventArgs e)
        {
            this.PresentationModel.AllowAllPermissions(CheckState.Checked);
            RefreshPermissionList();

            int nodeIndex = 0;
            foreach (SystemPermission sp in this.PresentationModel.SystemPermissions)
            {
                lstPermissions.UpdateCheck(nodeIndex, CheckState.Checked);
                nodeIndex++;
            }
        }

        /// <summary>
        /// Same sequence as all-allow, with Unchecked (Deny).
        /// </summary>
        private void butAllDeny_Click(object sender, EventArgs e)
        {
            this.PresentationModel.AllowAllPermissions(CheckState.Unchecked);
            RefreshPermissionList();

            int nodeIndex = 0;
            foreach (SystemPermission sp in this.PresentationModel.SystemPermissions)
            {
                lstPermissions.UpdateCheck(nodeIndex, CheckState.Unchecked);
                nodeIndex++;
            }
        }

        /// <summary>
        /// Same sequence as all-allow, with Indeterminate (Inherited).
        /// </summary>
        private void butAllInherited_Click(object sender, EventArgs e)
        {
            this.PresentationModel.AllowAllPermissions(CheckState.Indeterminate);
            RefreshPermissionList();

            int nodeIndex = 0;
            foreach (SystemPermission sp in this.PresentationModel.SystemPermissions)
            {
                lstPermissions.UpdateCheck(nodeIndex, CheckState.Indeterminate);
                nodeIndex++;
            }
        }

        #endregion

        /// <summary>
        /// Apply saves only when IsSaveOK passes. Otherwise it returns and leaves both buttons
        /// enabled so the user can correct the data. Cancel always discards.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!this.PresentationModel.IsSaveOK())
                        return;

                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        #region Tool Tips

        private void toolTipController1_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {

        }

        /// <summary>
        /// A tooltip is produced only for cells of the privilege column. Its text comes from the
        /// node's check state. For example, an indeterminate node whose default value is true shows
        /// InheritAllow, and one whose default is false shows InheritDeny.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList)
            {
                TreeList tl = (TreeList)e.SelectedControl;
                TreeListHitInfo hitInfo = tl.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.HitInfoType != HitInfoType.Cell)
                {
                    return; // skip when the cursor is not over a cell.
                }
                if (hitInfo.Column.AbsoluteIndex != colPrivilege.AbsoluteIndex)
                {
                    return; // skip when the cursor is not over the privilege cell.
                }
                // Keying the tooltip object on node and column lets the tooltip change as the
                // cursor moves to another cell.
                object toolTipObject = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                string text = string.Empty;
                var data = hitInfo.Node.Tag as TreeNodeExtendedData;

                if (data == null)
                {
                    return;
                }
                switch (data.CheckState)
                {
                    case CheckState.Checked:
                        text = Teldalia.Client.ConfigManager.Properties.Resources.Allow;
                        break;
                    case CheckState.Indeterminate:
                        // Calls .Value on the nullable default, so indeterminate nodes are
                        // expected to have a non-null default value.
                        text = this.PresentationModel.GetNodeDefaultValue(data.CustomData as ITeldaliaTreeNode).Value ? 
                            Teldalia.Client.ConfigManager.Properties.Resources.InheritAllow : Teldalia.Client.ConfigManager.Properties.Resources.InheritDeny;
                        break;
                    case CheckState.Unchecked:
                        text = Teldalia.Client.ConfigManager.Properties.Resources.Deny;
                        break;
                }
                e.Info = new DevExpress.Utils.ToolTipControlInfo(toolTipObject, text); // create the required tooltip information	
            }
        }

        #endregion

        #endregion

        #region Child Control Layout

        /// <summary>
        /// BeforeDisposeComponents runs first so the model handlers are removed and the model
        /// disposed before the designer components and base control go away.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSystemPermission));
            this.colPrivilege = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkAllowPrivilege = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lstPermissions = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllDeny = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllAllow = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllInherited = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colPrivilege
            // 
            this.colPrivilege.AppearanceCell.Options.UseFont = true;
            this.colPrivilege.AppearanceCell.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilege.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPrivilege.AppearanceHeader.Font")));
            this.colPrivilege.AppearanceHeader.Options.UseFont = true;
            this.colPrivilege.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrivilege, "colPrivilege");
            this.colPrivilege.FieldName = "IsAllow";
            this.colPrivilege.Name = "colPrivilege";
            this.colPrivilege.OptionsColumn.AllowEdit = false;
            this.colPrivilege.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPrivilege.OptionsColumn.ReadOnly = true;
            // 
            // chkAllowPrivilege
            // 
            resources.ApplyResources(this.chkAllowPrivilege, "chkAllowPrivilege");
            this.chkAllowPrivilege.Name = "chkAllowPrivilege";
            // 
            // lstPermissions
            // 
            this.lstPermissions.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstPermissions, "lstPermissions");
            this.lstPermissions.CheckboxColumn = "IsAllow";
            this.lstPermissions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colID,
            this.colPrivilege,
            this.colName,
            this.colDescription});
            this.lstPermissions.Name = "lstPermissions";
            this.lstPermissions.OptionsBehavior.Editable = false;
            this.lstPermissions.OptionsBehavior.ResizeNodes = false;
            this.lstPermissions.OptionsMenu.EnableColumnMenu = false;
            this.lstPermissions.OptionsMenu.EnableFooterMenu = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.lstPermissions.OptionsView.ShowFocusedFrame = false;
            this.lstPermissions.OptionsView.ShowIndicator = false;
            this.lstPermissions.OptionsView.ShowRoot = false;
            this.lstPermissions.PopupHandler = null;
            this.lstPermissions.PopupMenu = null;
            this.lstPermissions.ReadOnly = false;
            this.lstPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkAllowPrivilege});
            this.lstPermissions.ToolTipController = this.toolTipController1;
            this.lstPermissions.UseCustomCellDrawing = false;
            this.lstPermissions.UseDefaultImage = false;
            this.lstPermissions.UsePreFocus = false;
            this.lstPermissions.UseThreeStateCheckboxes = true;
            this.lstPermissions.UseToolTipData = true;
            this.lstPermissions.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstPermissions.CheckedChanged += new System.EventHandler(this.lstPermissions_CheckedChanged);
            this.lstPermissions.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstPermissions_FocusedNodeChanged);
            this.lstPermissions.TreeNodeSelected += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstPermissions_TreeNodeSelected);
            // 
            // colID
            // 
            this.colID.AppearanceCell.Options.UseFont = true;
            this.colID.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colID.AppearanceHeader.Font")));
            this.colID.AppearanceHeader.Options.UseFont = true;
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colName.AppearanceHeader.Font")));
            this.colName.AppearanceHeader.Options.UseFont = true;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "PermissionName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "PermissionDescription";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.Controls.Add(this.lstPermissions);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(1000, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllDeny, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllAllow, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllInherited, 2, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // butAllDeny
            // 
            this.butAllDeny.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAllDeny.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAllDeny.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAllDeny.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAllDeny.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllDeny, "butAllDeny");
            this.butAllDeny.Name = "butAllDeny";
            this.butAllDeny.Click += new System.EventHandler(this.butAllDeny_Click);
            // 
            // butAllAllow
            // 
            this.butAllAllow.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAllAllow.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAllAllow.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAllAllow.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAllAllow.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllAllow, "butAllAllow");
            this.butAllAllow.Name = "butAllAllow";
            this.butAllAllow.Click += new System.EventHandler(this.butAllAllow_Click);
            // 
            // butAllInherited
            // 
            this.butAllInherited.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked;
            this.butAllInherited.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Click;
            this.butAllInherited.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Disable;
            this.butAllInherited.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Over;
            this.butAllInherited.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllInherited, "butAllInherited");
            this.butAllInherited.Name = "butAllInherited";
            this.butAllInherited.Click += new System.EventHandler(this.butAllInherited_Click);
            // 
            // PageSystemPermission
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.Name = "PageSystemPermission";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSystemPermission_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.configPagePanel1.PerformLayout();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Three-state tree whose checkbox column is bound to the IsAllow field. Rows are filled
        /// from the model's SystemPermissions by RefreshPermissionList.
        /// </summary>
        private TeldaliaTreeList lstPermissions;
        private TreeListColumn colID;
        private TreeListColumn colName;
        private TreeListColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAllowPrivilege;
        /// <summary>
        /// Read-only column that also shows IsAllow. The tooltip handler matches cells by this
        /// column's AbsoluteIndex.
        /// </summary>
        private TreeListColumn colPrivilege;
        private PageButtons pageButtons1;
        private ConfigPagePanel configPagePanel1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private TeldaliaButton butAllDeny;
        private TeldaliaButton butAllAllow;
        private TeldaliaButton butAllInherited;
        private DevExpress.Utils.ToolTipController toolTipController1;
        #endregion
    }
}
