/*
 * Lets an administrator edit site permissions for a role or user. A site tree on the left shows
 * three-state checkboxes, and a permission list on the right shows entries for the focused site.
 * LoadData must be called first: it creates the PmodSitePermissions presentation model and
 * subscribes to its events. The model then drives the page: a SelectedOwner change reloads both
 * trees, a SelectedSite change refreshes the right-hand list, and save, cancel and view-list
 * events rebuild the site tree. User actions go back to the model through its methods. Any refresh
 * the model should cause arrives through these event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;

using Teldalia.Common.Entities;
using Teldalia.SharedResources;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls;
using EventHandlers = Teldalia.Client.Shared.EventHandlers;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSitePermissions : ConfigPageBase
    {
        #region Properties
        /// <summary>
        /// Null until the first LoadData call. Most handlers dereference it without a check, so it
        /// must be set before any event handler runs; PageSitePermission_Validating is the only one
        /// that tests for null.
        /// </summary>
        protected PmodSitePermissions PresentationModel { get; set; }
        #endregion

        #region Constructor
        public PageSitePermissions()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Initialize Controls

        /// <summary>
        /// Creates the presentation model around the shared config manager model, subscribes to its
        /// six events and sets up the site tree. LoadData calls it only once, for the first model
        /// it receives.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodSitePermissions(model);

            this.PresentationModel.PropertyChanged += new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.MessageRaised += new EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
            this.PresentationModel.ViewListChanged += new EventHandlers.ViewListChangedEventHandler(PresentationModel_ViewListChanged);

            InitTreeControls();
        }

        /// <summary>
        /// Detaches the same six handlers that Initialize attached, then disposes the model, so the
        /// model can no longer call back into a page that is being torn down. It does nothing if
        /// LoadData was never called.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.PropertyChanged -= new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
                this.PresentationModel.MessageRaised -= new EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.ViewListChanged -= new EventHandlers.ViewListChangedEventHandler(PresentationModel_ViewListChanged);
                PresentationModel.Dispose();
            }
        }

        #region Init Site Treelist

        /// <summary>
        /// Sets up the site tree. It shows sites, site groups and the block types, but top-level
        /// groups and blocks can't take focus, and only Site nodes get checkboxes. Check states
        /// come from the model through the initial-value and default-value callbacks wired here.
        /// The controller above the tree is bound to it last, after these options are set.
        /// </summary>
        private void InitTreeControls()
        {
            this.lstSiteView.ShowCheckBoxes = true;
            this.lstSiteView.AllowedDisplayTypes.Clear();
            this.lstSiteView.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
                                                              {
                                                                  TeldaliaNodeType.Site,
                                                                  TeldaliaNodeType.TopSiteGroup,
                                                                  TeldaliaNodeType.SiteGroup,
                                                                  TeldaliaNodeType.SignalBlock,
                                                                  TeldaliaNodeType.PermissiveBlock
                                                              });
            this.lstSiteView.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType>
                                                           {
                                                               TeldaliaNodeType.TopSiteGroup,
                                                               TeldaliaNodeType.SignalBlock,
                                                               TeldaliaNodeType.PermissiveBlock
                                                           });
            this.lstSiteView.AllowedCheckNodeTypes.AddRange(new List<TeldaliaNodeType>
                                                                {
                                                                    TeldaliaNodeType.Site
                                                                });
            this.lstSiteView.GetNodeInitialValue += new GetNodeBoolValueHandler(lstSiteView_GetNodeInitialValue);
            this.lstSiteView.GetNodeDefaultValue += new GetNodeBoolValueHandler(lstSiteView_GetNodeDefaultValue);
            this.lstSiteView.VirtualTreeGetCustomChildData += new VirtualTreeGetCustomChildDataEventHandler(lstSiteView_VirtualTreeGetCustomChildData);

            this.treeListControllerEx1.SetTreeList(this.lstSiteView);
        }

        #endregion

        /// <summary>
        /// The permission list and the reset button appear only when the model says the selected
        /// site is permitted and a node is focused. Otherwise both are hidden, and only the
        /// no-permission label is left for RefreshLabels to show.
        /// </summary>
        private void RefreshPermissionsForSite()
        {
            RefreshLabels();

            if (PresentationModel.IsSelectedSitePermitted && lstSiteView.FocusedNode != null)
            {
                btnResetToDefaults.Visible = true;
                lstPermissions.Visible = true;

                this.lstPermissions.CustomRefreshDataSource(false);
                SetResetButtonStatus();
            }
            else
            {
                btnResetToDefaults.Visible = false;
                lstPermissions.Visible = false;
            }
        }

        /// <summary>
        /// Builds the pipe-separated parameter string for the two explanatory labels. For a role
        /// named A on a site named S, it gives the role word from resources, then "A", then "S",
        /// joined by "|". Exactly one of the two labels is shown, chosen by whether the site is
        /// permitted. Both are hidden when no owner is set or no node is focused.
        /// </summary>
        private void RefreshLabels()
        {
            IPrivilegeOwner owner = PresentationModel.SelectedOwner;
            if (owner != null && lstSiteView.FocusedNode != null)
            {
                string roleUserString = (owner.OwnerType == PrivilegeOwnerType.Role)
                    ? Properties.Resources.Role_Lower
                    : Properties.Resources.User_Lower;

                string siteDescription = PresentationModel.SelectedSite.Name;
                string ownerName = owner.Name;

                // If the site name is null, the labels keep the text they had before, but their
                // visibility is still updated below.
                if (siteDescription != null)
                {
                    string annotationText = string.Join("|", roleUserString, ownerName, siteDescription);

                    this.paramLabelAccessLevels.Parameters = annotationText;
                    this.paramLabelNoPermission.Parameters = annotationText;
                }
                this.paramLabelAccessLevels.Visible = PresentationModel.IsSelectedSitePermitted;
                this.paramLabelNoPermission.Visible = !PresentationModel.IsSelectedSitePermitted;
            }
            else
            {
                this.paramLabelAccessLevels.Visible = false;
                this.paramLabelNoPermission.Visible = false;
            }
        }

        #endregion Initialize Controls
        /// <summary>
        /// The model argument is used only on the first call. Later calls reuse the existing
        /// presentation model and its subscriptions, and only load the new owner.
        /// </summary>
        public void LoadData( PmodConfigManager model, IPrivilegeOwner owner )
        {
            if ( PresentationModel == null )
            {
                Initialize( model );
            }

            PresentationModel.LoadData( owner );
        }

        /// <summary>
        /// Called from the designer's Dispose before the container is disposed. Setting
        /// ControlDisposing lets lstSiteView_CheckedChanged ignore check events that fire while the
        /// controls are being destroyed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// Can be called from non-UI threads, for example from model events. In that case it
        /// re-enters itself on the UI thread with a synchronous Invoke before it touches the page
        /// buttons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ChangeButtonStatus(enableApply, enableCancel)));
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }    

        /// <summary>
        /// Rebuilds the whole page for the model's SelectedOwner, which is assumed non-null here.
        /// The owner type picks the user or role wording for the label and the help tip. The help
        /// icon is placed 15 pixels right of the label after the label has been refreshed with its
        /// new text. Both trees are reloaded from the model, expanded, and left with Apply and
        /// Cancel disabled, because nothing has been edited yet.
        /// </summary>
        private void LoadControlsForOwner()
        {
            IPrivilegeOwner owner = PresentationModel.SelectedOwner;
            string roleUserString = (owner.OwnerType == PrivilegeOwnerType.User)
                ? Properties.Resources.User_Lower
                : Properties.Resources.Role_Lower;

            var annotationText = string.Join("|", roleUserString, owner.Name);

            this.paramLabelCheckSites.Parameters = annotationText;
            this.paramLabelCheckSites.Refresh();

            this.helpTipIcon1.Left = paramLabelCheckSites.Right + 15;

            this.lstSiteView.ClearNodes();
            this.lstSiteView.TreeData = PresentationModel.SiteView;
            this.lstPermissions.ClearNodes();
            this.lstPermissions.TreeData = PresentationModel.SelectedSitePermissions;

            if (owner.OwnerType == PrivilegeOwnerType.User)
            {
                this.helpTipIcon1.TipContents = string.Format(Properties.Resources.SitePermission_User_HelpText,owner.Name);
            }
            else // Role
            {
                this.helpTipIcon1.TipContents = string.Format(Properties.Resources.SitePermission_Role_HelpText, owner.Name);
            }

            this.lstSiteView.UseThreeStateCheckboxes = true;
            this.butAllInherited.Visible = true;

            this.lstSiteView.ExpandAll();
            RefreshPermissionsForSite();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Reloads checkbox states and data from the model. TreeNodeSelected and CheckedChanged are
        /// detached during the reset, so the reloaded states aren't written back through
        /// SetSiteAccess. Selection handling is then replayed by hand for the focused record, so
        /// the model's SelectedSite follows what the tree now shows; a non-Site or null record is
        /// ignored.
        /// </summary>
        private void RefreshSiteTree()
        {
            this.lstSiteView.BeginInit();

            this.lstSiteView.TreeNodeSelected -= this.lstSiteView_TreeNodeSelected;
            this.lstSiteView.CheckedChanged -= this.lstSiteView_CheckedChanged;

            this.lstSiteView.ResetCheckedStatus();
            this.lstSiteView.CustomRefreshDataSource(true);

            this.lstSiteView.CheckedChanged += this.lstSiteView_CheckedChanged;
            this.lstSiteView.TreeNodeSelected += this.lstSiteView_TreeNodeSelected;
                        
            this.lstSiteView.EndInit();

            lstSiteView_TreeNodeSelected(this.lstSiteView.FocusedDataRecord as ITeldaliaTreeNode);
        }

        #endregion

        #region Eventhandlers

        #region PresentationModel
        /// <summary>
        /// Shows only the first message in the list, owned by this page.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, EventHandlers.MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Only the two names below are handled. SelectedOwner triggers a full reload. The
        /// default-access checkbox is then set with its handler detached, so showing the model's
        /// value doesn't call AllowDefaultAccessSite again. Re-attaching it here also makes the
        /// checkbox live only after an owner has been selected.
        /// </summary>
        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
            switch (e.PropertyName)
            {

                case "SelectedSite":
                    RefreshPermissionsForSite();
                    break;
                case "SelectedOwner":
                    LoadControlsForOwner();
                    chkDefaultAccessSite.CheckedChanged -= chkDefaultAccessSite_CheckedChanged;
                    chkDefaultAccessSite.Checked = PresentationModel.IsDefaultAllowed();
                    chkDefaultAccessSite.CheckedChanged += chkDefaultAccessSite_CheckedChanged;
                    break;
            }
        }

        /// <summary>
        /// May be raised off the UI thread, so it is re-dispatched synchronously with Invoke. After
        /// a save, the tree is reloaded and both buttons are disabled.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            RefreshSiteTree();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Like the save path, but it also resets the default-access checkbox to the model's
        /// restored value, with its handler detached so no new change is recorded.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            RefreshSiteTree();
            chkDefaultAccessSite.CheckedChanged -= chkDefaultAccessSite_CheckedChanged;
            chkDefaultAccessSite.Checked = PresentationModel.IsDefaultAllowed();
            chkDefaultAccessSite.CheckedChanged += chkDefaultAccessSite_CheckedChanged;
            ChangeButtonStatus(false, false);

        }

        /// <summary>
        /// Enables reset only when the site has explicit permissions. When the site isn't
        /// permitted, the button keeps its old Enabled state, but RefreshPermissionsForSite hides
        /// it in that case.
        /// </summary>
        private void SetResetButtonStatus()
        {
            if (PresentationModel.IsSelectedSitePermitted)
            {
                this.btnResetToDefaults.Enabled = PresentationModel.IsExplicitSitePermissions;
            }
        }


        /// <summary>
        /// Only ever enables Apply and Cancel. Disabling them happens after save, after cancel, or
        /// when a new owner is loaded.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            SetResetButtonStatus();
            if (PresentationModel.IsUnsavedChanges)
            {
                ChangeButtonStatus(true, true);
            }
        }

        private void PresentationModel_ValidationError(List<EventHandlers.ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Uses the asynchronous BeginInvoke, unlike the save and cancel handlers. While the page
        /// is hidden the update is dropped, so the tree shows fresh data only after a later
        /// refresh.
        /// </summary>
        private void PresentationModel_ViewListChanged(object sender, EventHandlers.ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandlers.ViewListChangedEventHandler(PresentationModel_ViewListChanged),
                            sender, e);
                return;
            }

            if (!Visible) // No need to update non Visible Control
            {
                return;
            }

            RefreshSiteTree();
            RefreshPermissionsForSite();
        }


        #endregion PresentationModel

        /// <summary>
        /// Runs when focus leaves the page. It returns early when the model is missing, when there
        /// are no unsaved changes, or when both Apply and Cancel are disabled.
        /// </summary>
        private void PageSitePermission_Validating( object sender, CancelEventArgs e )
        {
            if ( PresentationModel == null || !PresentationModel.IsUnsavedChanges )
            {
                return;
            }

            if (!pageButtons1.GetButton(PageButton.Apply).Enabled && !pageButtons1.GetButton(PageButton.Cancel).Enabled)
            {
                // Buttons are disabled
                return;
            }

            // Stays No when the model is adding a new item and Apply and Cancel are not both
            // enabled. The switch below then discards the changes without asking.
            CustomDialogResult result = CustomDialogResult.No;

            if (PresentationModel.IsAddingNew == false)
            {
                result = CustomMessageBox.Show(
                    Properties.Resources.ChangedPropertySaveIt,
                    Properties.Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
            }
            else if (pageButtons1.GetButton(PageButton.Apply).Enabled && pageButtons1.GetButton(PageButton.Cancel).Enabled)
            {
                result = CustomMessageBox.Show(
                    Properties.Resources.ChangedPropertySaveIt,
                    Properties.Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
            }

            switch ( result )
            {
                case CustomDialogResult.Yes:
                    // If the model rejects the save, the Validating event is cancelled so focus
                    // stays on the page with the edits intact.
                    if ( PresentationModel.IsSaveOK() == false)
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

        #endregion Eventhandlers

        #region SignLogicTreeEvents
        void lstSiteView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            // Only children of TeldaliaEvent entities get special handling. For those, the default
            // child nodes are suppressed.
            TeldaliaBase xEvent = e.ParentNodeData as TeldaliaBase;
            if (xEvent == null || xEvent.EntityType != EntityType.Event)
            {
                return;
            }

            e.UseDefaultNodes = false;
        }
        #endregion SignLogicTreeEvents

        #region TreeListEvents

        #region Site-TreeList

        /// <summary>
        /// Turns the focused site's checkbox into a three-way access value: Checked gives true,
        /// Unchecked gives false, and the indeterminate state gives null, which is the inherited
        /// setting. The value is passed to the model, then the right-hand list is redrawn. Nodes
        /// with no Tag and nodes that aren't Site, such as groups, are ignored.
        /// </summary>
        private void lstSiteView_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            if (lstSiteView.FocusedNode == null || lstSiteView.FocusedNode.Tag == null)
            {
                return;
            }

            var data = lstSiteView.FocusedNode.Tag as TreeNodeExtendedData;
            var site = lstSiteView.FocusedTeldaliaTreeNode as Site;
            if (site == null)
            {
                return;
            }

            bool? access = null;

            if (data.CheckState == CheckState.Checked)
            {
                access = true;
            }
            else if (data.CheckState == CheckState.Unchecked)
            {
                access = false;
            }

            PresentationModel.SetSiteAccess(site.SiteID, access);
            RefreshPermissionsForSite();
        }

        /// <summary>
        /// Only Site nodes change the model's selection. Focusing a group keeps the previous site
        /// selected.
        /// </summary>
        private void lstSiteView_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
            var site = treeNode as Site;
            if (site == null)
            {
                return;
            }

            PresentationModel.SelectedSite = site;
        }

        /// <summary>
        /// Called by the tree to get a node's starting checkbox state. For sites it returns the
        /// model's current access, which may be null for the third, inherited state. Every other
        /// node type gets false.
        /// </summary>
        void lstSiteView_GetNodeInitialValue(ITeldaliaTreeNode node, out bool? initialValue)
        {
            if (node.GetNodeType() == TeldaliaNodeType.Site)
            {
                initialValue = PresentationModel.GetCurrentSiteAccessState((Site)node);
            }
            else
            {
                initialValue = false;
            }
        }

        /// <summary>
        /// Supplies the value a site checkbox would have when nothing is set explicitly, read from
        /// the model. Every node type other than Site gets false.
        /// </summary>
        void lstSiteView_GetNodeDefaultValue(ITeldaliaTreeNode node, out bool? defaultValue)
        {
            if (node.GetNodeType() == TeldaliaNodeType.Site)
            {
                defaultValue = PresentationModel.GetDefaultSiteAccessLevel((Site)node);
            }
            else
            {
                defaultValue = false;
            }
        }
        #endregion

        #endregion TreeListEvents

        #region PageButtons

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:

                    // A failed IsSaveOK check keeps the edits and the enabled buttons, so the user
                    // can correct them and apply again.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        return;
                    }
                    SaveChanges();
                    break;

                case PageButton.Cancel:

                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Only starts the save. Reloading the tree and disabling the buttons happen in
        /// PresentationModel_SaveChangesFinished.
        /// </summary>
        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();            
        }
        #endregion

        #region SitePermission-TreeList

        /// <summary>
        /// Moves focus out of the permission list, asks the model to reset the focused site's
        /// permissions to their defaults, and then redraws the list. The Enabled state of the reset
        /// button is updated by the refresh.
        /// </summary>
        private void btnResetToDefaults_Click(object sender, EventArgs e)
        {
            lstSiteView.Focus();
            PresentationModel.ResetToDefaultForSite();
            RefreshPermissionsForSite();
        }

        private void lstPermissions_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Any edited value marks its permission as no longer inherited. The list is then refreshed
        /// so the IsInherited format conditions set in the designer restyle that row. Records that
        /// aren't SitePermission are ignored.
        /// </summary>
        private void lstPermissions_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            var privilege = lstPermissions.GetDataRecordByNode(e.Node) as SitePermission;
            if (privilege != null)
            {
                privilege.IsInherited = false;
                lstPermissions.CustomRefreshDataSource(true);
            }
        }

        /// <summary>
        /// Fires while a value is still being edited, before it is committed, so Apply and Cancel
        /// become available as soon as editing starts.
        /// </summary>
        private void lstPermissions_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Sets every site to explicitly allowed, then reloads the tree so all checkboxes show the
        /// new state, and redraws the permissions of the focused site.
        /// </summary>
        private void butAllAllow_Click(object sender, EventArgs e)
        {
            bool? permission = true;
            PresentationModel.SetAllSiteAccess(permission);
            RefreshSiteTree();
            RefreshPermissionsForSite();
        }

        /// <summary>
        /// Same as allow-all but with false, so every site is explicitly denied.
        /// </summary>
        private void butAllDeny_Click(object sender, EventArgs e)
        {
            bool? permission = false;
            PresentationModel.SetAllSiteAccess(permission);
            RefreshSiteTree();
            RefreshPermissionsForSite();
        }

        /// <summary>
        /// Passes null, which puts every site back to the inherited, indeterminate checkbox state.
        /// </summary>
        private void butAllInherited_Click(object sender, EventArgs e)
        {
            PresentationModel.SetAllSiteAccess(null);
            RefreshSiteTree();
            RefreshPermissionsForSite();            
        }

        /// <summary>
        /// Only reached by user clicks, because the page detaches this handler whenever it sets
        /// Checked itself. The tree is reloaded because the default access can change the checkbox
        /// states of sites.
        /// </summary>
        private void chkDefaultAccessSite_CheckedChanged(object sender, EventArgs e)
        {
            PresentationModel.AllowDefaultAccessSite(chkDefaultAccessSite.Checked);
            RefreshSiteTree();
            RefreshPermissionsForSite();
        }
        
        #endregion

    }
}
