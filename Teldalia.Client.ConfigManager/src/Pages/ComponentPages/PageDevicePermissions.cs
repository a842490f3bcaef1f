/*
 * Lets an operator decide, for one user or role, whether each device is forbidden and whether each
 * per-device permission is allowed, denied or inherited. The value in the view-type lookup picks
 * one of three device trees: system, site or custom group. GetActiveTreeList, RefreshTree and
 * UpdateTabControl all switch on that same value, so the visible tree, its data and the wizard
 * page stay in step. Selecting a device makes it the presentation model's SelectedDevice, after
 * which MakeDisplayPermissions sets the access box, UpdateLstPermission shows or hides the
 * permission rows, and RefreshLabels explains any lock. LoadData must run before anything else,
 * because its first call creates the model and attaches the model's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Controls.Wizard;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Holds one presentation model from the first LoadData until Dispose, which releases it
    /// through BeforeDisposeComponents and Uninitialize.
    /// </summary>
    public class PageDevicePermissions : ConfigPageBase
    {
        /// <summary>
        /// Node type of the last Device passed to TreeView_TreeNodeSelected. Selecting a site or
        /// group does not change it, and until a device is first selected it holds the enum's
        /// default value.
        /// </summary>
        private TeldaliaNodeType CurrentSelectedNode;

        public PageDevicePermissions()
        {
            InitializeComponent();

            // Set after InitializeComponent because the tip control exists only from then on. The
            // tip contents are not fixed here: RefreshLabels switches them between the role text
            // and the user text.
            this.helpTipForbiddenDevice.TipTitle = Resources.ForbiddenDeviceString;
        }

        /// <summary>
        /// Null until the first LoadData and null again after Uninitialize. Most handlers below
        /// read it without a null check, so they rely on LoadData having run before any control
        /// event reaches them.
        /// </summary>
        protected PmodDevicePermissions PresentationModel { get; set; }

        /// <summary>
        /// The model must exist before InitTreeControls, which reads FindViewTypes from it.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // Every device, owner and permission value this page shows or edits comes from this
            // object, which is built on the shared config manager model.
            this.PresentationModel = new PmodDevicePermissions(model);
            // Each handler attached here has a matching removal in Uninitialize. A handler added
            // here also needs its removal there, or the disposed page could still receive model
            // events.
            this.PresentationModel.PropertyChanged += this.PresentationModel_PropertyChanged;
            this.PresentationModel.EditableDataChanged += this.PresentationModel_EditableDataChanged;
            this.PresentationModel.SelectedObjectChanged += this.PresentationModel_SelectedObjectChanged;
            this.PresentationModel.ValidationError += this.PresentationModel_ValidationError;
            this.PresentationModel.SaveChangesFinished += this.PresentationModel_SaveChangesFinished;
            this.PresentationModel.CancelChangesFinished += this.PresentationModel_CancelChangesFinished;
            this.PresentationModel.MessageRaised += this.PresentationModel_MessageRaised;
                        
            this.InitTreeControls();

            // Korean word order puts the device first and the head text after the owner, so the
            // labels are re-placed in new columns.
            if (GlobalProperties.CurrentCulture.Name == "ko-KR")
            {
                // Clearing first removes the designer's cells so each label can be placed in a new
                // column. The designer puts head, owner, middle, device and labelForKor in columns
                // 0 to 4. Here device moves to column 0, middle to 1, head to 2 and owner to 3,
                // while labelForKor stays in column 4.
                this.tableLayoutPanelSelectedItem.Controls.Clear();
                this.tableLayoutPanelSelectedItem.Controls.Add(this.labelHead, 2, 0);
                this.tableLayoutPanelSelectedItem.Controls.Add(this.labelMiddle, 1, 0);
                this.tableLayoutPanelSelectedItem.Controls.Add(this.labelOwner, 3, 0);
                this.tableLayoutPanelSelectedItem.Controls.Add(this.labelForKor, 4, 0);
                this.tableLayoutPanelSelectedItem.Controls.Add(this.labelDevice, 0, 0);
            }
        }

        /// <summary>
        /// Detaches every handler attached in Initialize before disposing the model, so no model
        /// event reaches a page that is being disposed.
        /// </summary>
        private void Uninitialize()
        {
            // A second call finds PresentationModel null and does nothing, so running it again
            // during Dispose is harmless.
            if (this.PresentationModel != null)
            {
                this.PresentationModel.PropertyChanged -= this.PresentationModel_PropertyChanged;
                this.PresentationModel.EditableDataChanged -= this.PresentationModel_EditableDataChanged;
                this.PresentationModel.SelectedObjectChanged -= this.PresentationModel_SelectedObjectChanged;
                this.PresentationModel.ValidationError -= this.PresentationModel_ValidationError;
                this.PresentationModel.SaveChangesFinished -= this.PresentationModel_SaveChangesFinished;
                this.PresentationModel.CancelChangesFinished -= this.PresentationModel_CancelChangesFinished;
                this.PresentationModel.MessageRaised -= this.PresentationModel_MessageRaised;

                // The model is disposed only after every handler is gone. The property is then
                // cleared, so a later LoadData would build a fresh model through Initialize.
                this.PresentationModel.Dispose();
                this.PresentationModel = null;
            }
        }

        /// <summary>
        /// ForceInitialize makes the trees build before data is bound. The custom-group tree is set
        /// up the same way as the system tree.
        /// </summary>
        private void InitDataBindingSource()
        {
            this.treeSystem.EnableFilteredNodes = true;
            this.treeSystem.ForceInitialize();
            this.treeCustomGroup.EnableFilteredNodes = true;
            this.treeCustomGroup.ForceInitialize();

            this.UpdateTabControl();
            RefreshTree();
        }

        /// <summary>
        /// Init Tree Conrols
        /// </summary>
        private void InitTreeControls()
        {
            //Init site view tree control
            this.treeSites.AllowedDisplayTypes.Clear();
            // With check boxes on, an operator can tick several devices. This tree's CheckedItems
            // then becomes the set that access and permission edits apply to, in place of the
            // single focused record.
            this.treeSites.ShowCheckBoxes = true;
            // These node types are the ones the site tree is set to display. StorageServer is not
            // among them, although the system tree shows it.
            this.treeSites.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
			                                            	{
			                                            		TeldaliaNodeType.MediaControlServer ,
			                                            		TeldaliaNodeType.SiteGroup ,
			                                            		TeldaliaNodeType.Site,
			                                            		TeldaliaNodeType.AudioIn ,
																TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera ,
			                                            		TeldaliaNodeType.Relay,
                                                                TeldaliaNodeType.SwitchDevice,
                                                                TeldaliaNodeType.RouterDevice
			                                            	});
            // Company nodes are shown but cannot take focus.
            this.treeSites.DeniedFocusTypes.Clear();
            this.treeSites.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType>{TeldaliaNodeType.SiteGroup});

            // All three trees share these two handlers. Those handlers read checked items from
            // GetActiveTreeList, not from the sender, so only the state of the visible tree
            // counts.
            this.treeSites.TreeNodeSelected += this.TreeView_TreeNodeSelected;
            this.treeSites.CheckedChanged += this.TreeView_CheckedChanged;

            //Init CustomGroup Tree Control
            this.treeCustomGroup.AllowedDisplayTypes.Clear();
            this.treeCustomGroup.ShowCheckBoxes = true;
            // The custom-group tree lists only groups, cameras and relays, so microphones,
            // switches and routers cannot be picked in this view.
            this.treeCustomGroup.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
                {
                    TeldaliaNodeType.CustomGroup,
                    TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera,
                    TeldaliaNodeType.Relay,
                });
            // Group nodes cannot take focus. Only the devices under them can be selected.
            this.treeCustomGroup.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType>{ TeldaliaNodeType.CustomGroup });

            this.treeCustomGroup.TreeNodeSelected += this.TreeView_TreeNodeSelected;
            this.treeCustomGroup.CheckedChanged += this.TreeView_CheckedChanged;

            //Init System View Tree Control.
            this.treeSystem.AllowedDisplayTypes.Clear();
            this.treeSystem.ShowCheckBoxes = true;
            // The system tree shows servers, sites and the devices under them. Unlike the site
            // tree, it does not include site-group nodes.
            this.treeSystem.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
                {
                    TeldaliaNodeType.StorageServer,
                    TeldaliaNodeType.Site,
                    TeldaliaNodeType.AudioIn ,
                    TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera,
                    TeldaliaNodeType.Relay ,
                    TeldaliaNodeType.SwitchDevice,
                    TeldaliaNodeType.RouterDevice
                });
            // Server nodes cannot take focus.
            this.treeSystem.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.StorageServer });

            this.treeSystem.TreeNodeSelected += this.TreeView_TreeNodeSelected;
            this.treeSystem.CheckedChanged += this.TreeView_CheckedChanged;

            // The handler is detached while the data source and first value are set, so the
            // initial selection does not refresh a tree that has no data yet.
            this.cboViewType.EditValueChanged -= this.cboViewType_EditValueChanged;
            // FindViewTypes supplies the rows of the lookup. The lookup shows each row's
            // DisplayText, and its EditValue is the row's Tag (the ValueMember).
            // GetActiveTreeList, RefreshTree and UpdateTabControl cast that Tag to
            // TeldaliaViewType.
            this.cboViewType.Properties.DataSource = this.PresentationModel.FindViewTypes;
            // Throws if FindViewTypes is empty. The first entry's Tag becomes the starting view.
            this.cboViewType.EditValue = this.PresentationModel.FindViewTypes[0].Tag;
            this.cboViewType.EditValueChanged += this.cboViewType_EditValueChanged;

            // With these two callbacks, lstPermissions asks the model for each permission row's
            // initial and default three-state value, instead of reading them from the row itself.
            this.lstPermissions.GetNodeInitialValue += this.lstPermissions_GetNodeInitialValue;
            this.lstPermissions.GetNodeDefaultValue += this.lstPermissions_GetNodeDefaultValue;
            this.chkAllowPrivilege.EditValueChanged += this.chkAllowPrivilege_EditValueChanged;

            // The controller is bound to whichever tree matches the starting view.
            // cboViewType_EditValueChanged rebinds it when the view changes.
            this.treeListControllerEx1.SetTreeList(this.GetActiveTreeList(), false);
        }

        /// <summary>
        /// Refresh Device Tree.
        /// </summary>
        private void RefreshTree()
        {
            // Detach the selection handler while TreeData is replaced, so a reload does not run it
            // against half-loaded nodes. It is attached again below and called once by hand for
            // the focused record.
            this.GetActiveTreeList().TreeNodeSelected -= this.TreeView_TreeNodeSelected;
            // Filter nodes left from the previous data are removed before new TreeData is
            // assigned, so they cannot apply to the reloaded nodes.
            this.GetActiveTreeList().AllowedFilterNodes.Clear();

            // The same enum value chooses the tree in GetActiveTreeList, so the tree that gets
            // data here is always the one on screen. Any value other than SystemView or SiteView
            // falls to the custom-group data.
            switch ((TeldaliaViewType)this.cboViewType.EditValue)
            {
                case TeldaliaViewType.SystemView:
                    {
                        this.GetActiveTreeList().TreeData = this.PresentationModel.SystemView;
                        break;
                    }
                case TeldaliaViewType.SystemSiteView:
                    {
                        this.GetActiveTreeList().TreeData = this.PresentationModel.SiteView;
                        break;
                    }
                default:
                    {
                        this.GetActiveTreeList().TreeData = this.PresentationModel.SystemCustomGroupView;
                        break;
                    }
            }            

            // The list, panel and access box start hidden. The selection call below shows them
            // again only when the focused record turns out to be a device.
            this.SetPermissionListVisibility(false);
            this.panelPermissions.Visible = false;
            this.chkAccess.Visible = false;

            this.GetActiveTreeList().TreeNodeSelected += this.TreeView_TreeNodeSelected;
            // Run the selection handler once for the node that is focused after the reload. If
            // that record is not a Device, the handler only hides the permission panel.
            this.TreeView_TreeNodeSelected(this.GetActiveTreeList().FocusedDataRecord as ITeldaliaTreeNode);
        }

        /// <summary>
        /// Refreash Permission TreeList.
        /// </summary>
        private void RefreshPermissionTree()
        {
            // Decides which permission rows to show. Rows are loaded when the device is not
            // forbidden and has permissions. In the inherited state they are loaded only if the
            // inherited result permits the device. Otherwise the list is hidden.
            this.lstPermissions.ClearNodes();
            // In WinForms, Checked is true for both the Checked and the Indeterminate state. An
            // Indeterminate box therefore never takes this first branch and always reaches the
            // inherited test. Example: an Unchecked box on a device with three permissions loads
            // all three rows and leaves visibility as it was. An Unchecked box on a device with
            // zero permissions falls through to the final else and hides the list.
            if (!this.chkAccess.Checked 
                && this.PresentationModel.SelectedDevicePermissions.Count > 0)
            {
                this.lstPermissions.TreeData = this.PresentationModel.SelectedDevicePermissions;
            }
            else if (this.chkAccess.CheckState == CheckState.Indeterminate)
            {
                if (this.PresentationModel.IsSelectedDevicePermitted)
                {
                    this.lstPermissions.TreeData = this.PresentationModel.SelectedDevicePermissions;
                    this.SetPermissionListVisibility(true);
                }
                else
                {
                    this.SetPermissionListVisibility(false);
                }
            }
            else
            {
                this.SetPermissionListVisibility(false);
            }

            // Runs on every path, including when the list was cleared and hidden.
            this.lstPermissions.ResetCheckedStatus();
        }

        /// <summary>
        /// Refresh head and batten labels.
        /// </summary>
        private void RefreshLabels(ITeldaliaTreeNode node)
        {
            // Cleared first, so a warning left from the previously selected node does not stay
            // when the new node passes every check below.
            this.labelNoSite.Text = string.Empty;

            // Only Device nodes can have their access edited. For other nodes the panel is hidden.
            this.chkAccess.Enabled = node is Device;
            this.panelPermissions.Visible = node is Device;
            // SelectedOwner and node are dereferenced without a check, so this method needs a
            // loaded owner and a non-null node.
            this.labelOwner.Text = this.PresentationModel.SelectedOwner.Name;
            this.labelDevice.Text = node.DisplayText;
            this.labelForbiddenDevice.Text = Resources.ForbiddenDevice;

            // The heading and the help tip are chosen by the kind of owner being edited, role or
            // user, not by the device.
            if (this.PresentationModel.IsRoleSelected)
            {
                this.labelHead.Text = Resources.PermissionsForRole;
                this.helpTipForbiddenDevice.TipContents = Resources.ForbiddenDeviceRoleTip;
            }
            else
            {
                this.labelHead.Text = Resources.PermissionsForUser;
                this.helpTipForbiddenDevice.TipContents = Resources.ForbiddenDeviceUserTip;
            }

            // Without a selected device there is nothing to check against sites, so the rest is
            // skipped.
            if (this.PresentationModel.SelectedDevice == null)
                return;

            // SiteID 0 is treated as "no site assigned". Access cannot be set until the device
            // belongs to a site.
            if (this.PresentationModel.SelectedDevice.SiteID == 0)
            {
                this.chkAccess.Enabled = false;
                this.labelNoSite.Text = Resources.NoAssignedSiteForDevice;
                return;
            }

            // The model decides whether the owner may use the device's site. If it may not, the
            // message is formatted with that site's name and the access box stays disabled.
            if (!this.PresentationModel.CheckingSitePermitted(this.PresentationModel.SelectedDevice))
            {
                this.chkAccess.Enabled = false;
                string sFormat = this.PresentationModel.IsRoleSelected
                                   ? Resources.SiteNotPermittedForDeviceRole
                                   : Resources.SiteNotPermittedForDeviceUser;
                this.labelNoSite.Text = string.Format(sFormat, this.PresentationModel.SelectedDevice.Site.Name);
                return;
            }

            var list = this.GetActiveTreeList().CheckedItems;
            // When some devices are checked, edits apply only to them. A focused device outside
            // that set is locked so it cannot look editable.
            if (list.Count > 0 && !list.Contains(this.PresentationModel.SelectedDevice))
            {
                this.chkAccess.Enabled = false;
                this.labelNoSite.Text = Resources.ItemUnchecked;
            }
        }

        /// <summary>
        /// Save Permissions
        /// </summary>
        private void SaveChanges()
        {
            // After the model saves, the access box and the permission rows are rebuilt for the
            // node that is still focused in the active tree.
            this.PresentationModel.SaveChanges();
            this.MakeDisplayPermissions(this.GetActiveTreeList().FocusedTeldaliaTreeNode);
        }

        /// <summary>
        /// Cancel Saving the Permissions
        /// </summary>
        private void CancelChanges()
        {
            // After the model restores its values, the access box and the permission rows are
            // rebuilt from them for the focused node, so the screen drops the discarded edits.
            this.PresentationModel.CancelChanges();
            this.MakeDisplayPermissions(this.GetActiveTreeList().FocusedTeldaliaTreeNode);
        }

        /// <summary>
        /// Get Active Tree List
        /// </summary>
        private TeldaliaTreeList GetActiveTreeList()
        {
            // EditValue must be set: unboxing null to the enum throws. InitTreeControls sets the
            // first view type before SetTreeList first calls this method. CustomGroupView, and any
            // other unmatched value, returns treeCustomGroup, the same tree that RefreshTree's
            // default branch fills.
            switch ((TeldaliaViewType)cboViewType.EditValue)
            {
                case TeldaliaViewType.SystemView:
                    return treeSystem;
                case TeldaliaViewType.SystemSiteView:
                    return treeSites;
                default:
                    return treeCustomGroup;
            }
        }

        /// <summary>
        /// Update Tab Page Control.
        /// </summary>
        private void UpdateTabControl()
        {
            // Returns quietly when no view is chosen, because the cast below would throw on null.
            if (this.cboViewType.EditValue == null)
                return;

            var readOnly = (TeldaliaViewType)this.cboViewType.EditValue;
            // There is no default branch, so a view value other than these three leaves the wizard
            // on the page it already shows. Example: SystemSiteView is cast to
            // FindTabPage.SystemSiteView, which is 2, and selects wpSiteView.
            switch (readOnly)
            {
                case TeldaliaViewType.SystemView:
                    {
                        this.wizard1.PageIndex = (int)FindTabPage.SystemView;
                        break;
                    }
                case TeldaliaViewType.SystemSiteView:
                    {
                        this.wizard1.PageIndex = (int)FindTabPage.SystemSiteView;
                        break;
                    }
                case TeldaliaViewType.CustomGroupView:
                    {
                        this.wizard1.PageIndex = (int)FindTabPage.CustomGroupView;
                        break;
                    }
            }
        }

        /// <summary>
        /// Change Buttons Status
        /// </summary>
        /// <param name="enableApply"></param>
        /// <param name="enableCancel"></param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive off the UI thread, so the call is marshalled to the
            // control's thread before the buttons are touched.
            if (this.InvokeRequired)
            {
                // The delegate re-enters this same method through Invoke. Invoke waits until the
                // UI thread has run it, and on that thread InvokeRequired is false, so the buttons
                // are set in the lines below.
                ChangeButtonCallback method = this.ChangeButtonStatus;
                this.Invoke(method, new object[] { enableApply, enableCancel });
                return;
            }
            this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
            this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// Only cameras, microphones and digital I/O have a per-permission list. Other devices show
        /// only the access box.
        /// </summary>
        private void UpdateLstPermission(ITeldaliaTreeNode node)
        {
            // The access box is made visible for any node passed in. Whether it can be edited is
            // decided later by RefreshLabels.
            this.chkAccess.Visible = true;
            // The node type alone decides whether the permission rows and the bulk buttons are
            // shown. Exactly four types show them.
            switch (node.GetNodeType())
            {
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.Relay:
                    {
                        this.SetPermissionListVisibility(true);
                        break;
                    }
                default:
                    {
                        this.SetPermissionListVisibility(false);
                        break;
                    }
            }

            // The list is refreshed only when it is visible for this node type.
            if (this.lstPermissions.Visible)
            {
                this.RefreshPermissionTree();
            }

            // RefreshLabels runs last, so its settings for panelPermissions.Visible and
            // chkAccess.Enabled override anything set earlier on this path.
            this.RefreshLabels(node);
        }

        /// <summary>
        /// The list and its three bulk buttons always share one visibility, so the Allow, Deny and
        /// Inherit buttons never appear without rows to act on.
        /// </summary>
        private void SetPermissionListVisibility(bool isVisible)
        {
            this.lstPermissions.Visible = isVisible;
            this.butAllAllow.Visible = isVisible;
            this.butAllDeny.Visible = isVisible;
            this.butAllInherited.Visible = isVisible;
        }

        /// <summary>
        /// Make DisplayPermissions
        /// </summary>
        private void MakeDisplayPermissions(ITeldaliaTreeNode node)
        {
            // Sets chkAccess from the model. A role with no stored access state for the device
            // shows Indeterminate. Every other case is two-state, and Checked means the device is
            // not permitted.
            var device = node as Device;

            // The inherit display is only possible for a role. For a user owner, a missing stored
            // state still takes the two-state branch below.
            if (this.PresentationModel.GetCurrentDeviceAccessState(device) == null 
                && this.PresentationModel.SelectedOwner.OwnerType == PrivilegeOwnerType.Role)
            {
                // Checked is set first, then CheckState is forced to Indeterminate.
                // chkAccess_Paint uses IsSelectedDevicePermitted to choose the grey checked or
                // grey unchecked image.
                if (this.PresentationModel.IsSelectedDevicePermitted)
                {
                    this.chkAccess.Checked = false;
                }
                else
                {
                    this.chkAccess.Checked = true;
                }

                // Worked case: a role with no stored state whose inherited result forbids the
                // device. Checked is set true, then CheckState becomes Indeterminate, and
                // chkAccess_Paint draws the grey checked image.
                this.chkAccess.CheckState = CheckState.Indeterminate;
            }
            else
            {
                if (this.PresentationModel.IsSelectedDevicePermitted)
                {
                    this.chkAccess.CheckState = CheckState.Unchecked;
                }
                else
                {
                    this.chkAccess.CheckState = CheckState.Checked; 
                }
            }

            // A null node still updates the check box, but the list and labels are not touched.
            if (node != null)
            {
                this.UpdateLstPermission(node);
            }

            // Invalidate queues a repaint, so chkAccess_Paint draws the custom image for the new
            // state on top of the standard glyph.
            this.chkAccess.Invalidate();
        }

        /// <summary>
        /// Before disposing components, do something.
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // The flag is set before Uninitialize. Handlers that test ControlDisposing then return
            // early while the model and the controls are being torn down.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// Opens the login dialog for one permission. Its settings go to the same permission on
        /// every checked IP device. If there is none, only to the permission passed in.
        /// </summary>
        private void ShowEndPointLoginProperty(DevicePermission permission)
        {
            // The dialog and the login page are created for each call, and the dialog is disposed
            // as soon as ShowDialog returns.
            PopupForm dialog = new PopupForm();
            var loginPage = new PagePermSettingLogin();
            SortedBindingList<DevicePermission> permissions = new SortedBindingList<DevicePermission>();
            // Only IP devices among the checked nodes add entries. Each entry is that device's
            // permission with the clicked PermissionID. Example: three checked nodes, two of which
            // are IP devices, give two entries. Non-device nodes and non-IP devices are skipped.
            foreach (var node in this.GetActiveTreeList().CheckedItems)
            {
                var device = node as Device;
                if (device == null) continue;

                if (device.IsIPDevice)
                {
                    var devperm = this.PresentationModel.GetDevicePermission(device.ID, permission.PermissionID);
                    permissions.Add(devperm);
                }
            }
            // No IP device is checked, so fall back to the permission that was clicked.
            if (permissions.Count <= 0)
            {
                permissions.Add(permission);
            }

            loginPage.LoadData(this.PresentationModel, permission, permissions);

            dialog.Text = Resources.LoginInformation;
            dialog.LoadConfigPage(loginPage);
            // Rows are refreshed only after OK. A cancelled dialog leaves the list as it was.
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result != DialogResult.OK) 
                return;

            //refresh lstPermission
            this.lstPermissions.CustomRefreshDataSource(true);
        }

        /// <summary>
        /// Enables or disables the controls but does not hide them. The tree handlers and the
        /// default-access handler use this to lock the list while the focused device is outside a
        /// non-empty checked set.
        /// </summary>
        private void EnablePermissionControls(bool bEnable)
        {
            this.lstPermissions.Enabled = bEnable;
            this.butAllAllow.Enabled = bEnable;
            this.butAllDeny.Enabled = bEnable;
            this.butAllInherited.Enabled = bEnable;
        }

        #region Load Data

        /// <summary>
        /// The model is created on the first load only. Later loads reuse it and its handlers.
        /// </summary>
        public void LoadData(PmodConfigManager model, IPrivilegeOwner owner)
        {
            // The model argument is used only on the first call. Later calls ignore it and keep
            // the model, and the handlers, built then.
            if (this.PresentationModel == null)
                this.Initialize(model);

            this.PresentationModel.LoadData(owner);

            // Users get a two-state box. Roles also get Indeterminate, which means inherit.
            if (owner.OwnerType == PrivilegeOwnerType.User)
            {
                this.chkAccess.ThreeState = false;
            }
            else
            {
                this.chkAccess.ThreeState = true;
            }

            // Moves the wizard to the page that matches the current view type, then clears both
            // buttons, because a freshly loaded owner has nothing pending.
            this.UpdateTabControl();
            // A freshly loaded owner starts with nothing to apply or cancel.
            this.ChangeButtonStatus(false, false);
        }

        #endregion

        #region PageEventHandler

        /// <summary>
        /// Ignored while a switch or router node is selected, so neither the tree nor the
        /// permission list is rebuilt for those types.
        /// </summary>
        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.CurrentSelectedNode == TeldaliaNodeType.SwitchDevice
                || this.CurrentSelectedNode == TeldaliaNodeType.RouterDevice)
                return;

            switch (e.PropertyName)
            {
                // A new owner changes the access of every device, so the whole active tree is
                // reloaded and the default-access box is read again from the model.
                case "SelectedOwner":
                    {
                        this.RefreshTree();
                        // Detach the handler while the box is set from the model. Otherwise this
                        // assignment would call AllowDefaultAccessDevice and record a change.
                        this.chkDefaultAccess.CheckedChanged -= this.chkDefaultAccess_CheckedChanged;
                        this.chkDefaultAccess.Checked = this.PresentationModel.IsDefaultAllowed();
                        this.chkDefaultAccess.CheckedChanged += this.chkDefaultAccess_CheckedChanged;
                        break;
                    }

                // A new device only needs its permission rows rebuilt. The case strings must match
                // the model's property names exactly, or the event is ignored.
                case "SelectedDevice":
                    {
                        this.RefreshPermissionTree();
                        break;
                    }
            }
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Re-enter on the UI thread before touching binding sources and controls.
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread, and the re-entered call takes the else branch
                // there.
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                // End edits before resetting the sources, so the saved values stay in place and
                // are not reverted.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();
                //refresh lstPermission
                this.RefreshPermissionTree();
                // Nothing is pending after a save, so Apply and Cancel are both turned off.
                this.ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                // Cancel pending edits first, so the reset reloads the model's restored values.
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();
                //refresh lstPermission
                this.RefreshPermissionTree();

                // Re-read the default-access flag without firing its handler, because cancel may
                // have restored it.
                this.chkDefaultAccess.CheckedChanged -= this.chkDefaultAccess_CheckedChanged;
                this.chkDefaultAccess.Checked = this.PresentationModel.IsDefaultAllowed();
                this.chkDefaultAccess.CheckedChanged += this.chkDefaultAccess_CheckedChanged;

                this.ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_DevicePermissionsChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
                return;

            this.RefreshTree();
        }

        /// <summary>
        /// Buttons are only ever enabled here. Disabling happens after save, cancel or load.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // A change that leaves no unsaved data does not touch the buttons, so they keep
            // whatever state they had.
            if (this.PresentationModel.IsUnsavedChanges)
            {
                this.ChangeButtonStatus(true, true);
            }
        }

        /// <summary>
        /// Only the first error is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // errorList must hold at least one entry: indexing [0] on an empty list throws. Any
            // errors after the first are not shown.
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                                    Resources.MsgTitleInformation,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown, with this page as its owner window. Messages must
            // hold at least one entry, or indexing [0] throws.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Apply and Cancel are enabled only while a new item is being added.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            if (false == this.PresentationModel.IsAddingNew)
            {
                this.ChangeButtonStatus(false, false);
            }
            else
                this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Asks before focus leaves the page with unsaved changes. Answering No discards the
        /// changes. Cancel, or a failed IsSaveOK, keeps focus here.
        /// </summary>
        private void PageDevicePermission_Validating(object sender, CancelEventArgs e)
        {
            // There is nothing to ask when the model does not exist yet or reports no unsaved
            // changes.
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
                return;

            // When both buttons are off, focus leaves without a prompt even if the model still
            // reports unsaved changes.
            if ((this.pageButtons1.GetButton(PageButton.Apply).Enabled == false) &&
                (this.pageButtons1.GetButton(PageButton.Cancel).Enabled == false))
                return;

            // When no dialog is shown (adding new without both buttons enabled), this default
            // makes the switch below discard the changes.
            CustomDialogResult result = CustomDialogResult.No;

            if (false == this.PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(
                                Resources.ChangedPropertySaveIt,
                                Resources.MsgTitleSave,
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Question);
            }
            else if ((this.pageButtons1.GetButton(PageButton.Apply).Enabled == true) &&
                    (this.pageButtons1.GetButton(PageButton.Cancel).Enabled == true))
            {
                result = CustomMessageBox.Show(
                                Resources.ChangedPropertySaveIt,
                                Resources.MsgTitleSave,
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // Keep focus on the page when the data does not pass IsSaveOK, so the input
                    // can be corrected.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    // IsSaveOK has already passed above, so SaveChanges runs directly and then
                    // rebuilds the display for the focused node.
                    this.SaveChanges();
                    break;
                case CustomDialogResult.No:
                    this.CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }

            return;
        }

        /// <summary>
        /// Ignored during disposal, when the value can change as controls are torn down.
        /// </summary>
        private void cboViewType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;
            
            // The controller is rebound before anything is reloaded, so it acts on the tree the
            // new view selects.
            this.treeListControllerEx1.SetTreeList(this.GetActiveTreeList(), false);

            // The wizard page switches before RefreshTree loads data, so data is loaded into the
            // tree that is now on screen.
            this.UpdateTabControl();
            this.RefreshTree();
        }

        #endregion

        #region Controls Event Handler

        #region Permission Tab

        #region lstPermissions

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // A failed IsSaveOK returns without saving and leaves the data and the button
                    // states untouched.
                    if (!this.PresentationModel.IsSaveOK())
                        return;

                    this.SaveChanges();
                    break;

                case PageButton.Cancel:
                    this.CancelChanges();
                    break;
            }
        }

        private void lstPermissions_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
            var perm = treeNode as DevicePermission;
            if (perm == null)
                return;

            // The model keeps track of the focused permission row. Rows that are not a
            // DevicePermission leave the previous selection in place.
            this.PresentationModel.SelectedDevicePermission = perm;
        }

        /// <summary>
        /// Applies the focused permission row to every checked device in the active tree, or to the
        /// focused record when none is checked. An Indeterminate row stores null, meaning inherit.
        /// </summary>
        private void lstPermissions_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // Without a focused row, or without extended data in its Tag, there is no three-state
            // value to apply, so nothing is changed.
            if (this.lstPermissions.FocusedNode == null ||
                this.lstPermissions.FocusedNode.Tag == null)
                return;

            // The row's three-state value is read from the TreeNodeExtendedData in the node Tag,
            // not from IsAllow.
            var state = this.lstPermissions.FocusedNode.Tag as TreeNodeExtendedData;
            var tree = this.GetActiveTreeList();
            if (tree == null)
                return;

            var nodes = new List<ITeldaliaTreeNode>();
            // Example: with three devices checked in the tree, the focused row's state is written
            // to all three. With none checked, only the focused record is changed.
            if (tree.CheckedItems.Count > 0)
            {
                nodes.AddRange(tree.CheckedItems);
            }
            else if (tree.FocusedNode != null)
            {
                // FocusedDataRecord may be a non-device node or null. The loop below skips both.
                nodes.Add(tree.FocusedDataRecord as ITeldaliaTreeNode);
            }

            if (nodes.Count <= 0)
                return;

            // Allowed means the focused row is among the checked rows of the list.
            bool isAllow = this.lstPermissions.CheckedItems.Contains(this.lstPermissions.FocusedTeldaliaTreeNode);

            foreach (var node in nodes)
            {
                var device = node as Device;
                if (device == null) continue;

                if (state.CheckState != CheckState.Indeterminate)
                {
                    this.PresentationModel.UpdatePrivilege(this.lstPermissions.FocusedTeldaliaTreeNode, device, isAllow);
                }
                else
                {
                    // Passing null makes the model store "inherit" for this permission on this
                    // device, in place of an allow or a deny.
                    this.PresentationModel.UpdatePrivilege(this.lstPermissions.FocusedTeldaliaTreeNode, device, null);
                }
            }
            //refresh lstPermission
            this.lstPermissions.CustomRefreshDataSource(true);
        }

        private void lstPermissions_GetNodeInitialValue(ITeldaliaTreeNode node, out bool? defaultValue)
        {
            // Like the default-value callback below, this asks the model; the list stores no value
            // of its own.
            defaultValue = this.PresentationModel.GetNodeInitialValue(node);
        }

        private void lstPermissions_GetNodeDefaultValue(ITeldaliaTreeNode node, out bool? defaultValue)
        {
            defaultValue = this.PresentationModel.GetNodeDefaultValue(node);
        }

        private void chkAllowPrivilege_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;
        }

        #endregion

        #region butAllAllow

        /// <summary>
        /// Updates the model first, then sets each row's check by position. This assumes the rows
        /// appear in SelectedDevicePermissions order.
        /// </summary>
        private void butAllAllow_Click(object sender, EventArgs e)
        {
            // The model is changed first. UpdateCheck then sets the visible marks to match,
            // because the list is not rebound here. Example: with four permissions, rows 0 to 3
            // become Checked.
            this.PresentationModel.AllowAllPermissions(CheckState.Checked);

            int index = 0;
            foreach (DevicePermission perm in this.PresentationModel.SelectedDevicePermissions)
            {
                this.lstPermissions.UpdateCheck(index, CheckState.Checked);
                index++;
            }

            this.lstPermissions.Invalidate();            
        }

        #endregion

        #region butAllDeny

        /// <summary>
        /// Same position-based update as butAllAllow_Click, with every row set to deny.
        /// </summary>
        private void butAllDeny_Click(object sender, EventArgs e)
        {
            this.PresentationModel.AllowAllPermissions(CheckState.Unchecked);

            int index = 0;
            foreach (DevicePermission perm in this.PresentationModel.SelectedDevicePermissions)
            {
                this.lstPermissions.UpdateCheck(index, CheckState.Unchecked);
                index++;
            }

            this.lstPermissions.Invalidate();
        }
        #endregion

        #region butAllInherited

        /// <summary>
        /// Same position-based update, with every row set to Indeterminate, meaning inherit.
        /// </summary>
        private void butAllInherited_Click(object sender, EventArgs e)
        {
            this.PresentationModel.AllowAllPermissions(CheckState.Indeterminate);

            int index = 0;
            foreach (DevicePermission perm in this.PresentationModel.SelectedDevicePermissions)
            {
                this.lstPermissions.UpdateCheck(index, CheckState.Indeterminate);
                index++;
            }

            this.lstPermissions.Invalidate();            
        }

        #endregion

        #region chkAccess

        /// <summary>
        /// Turns the box state into the value stored for each affected device. For a user it is
        /// always true or false. For a role, Indeterminate leaves setBool null, which stores
        /// "inherit".
        /// </summary>
        private void chkAccess_MouseClick(object sender, MouseEventArgs e)
        {
            // Starts as null. For a role, only an Indeterminate box leaves it null, which stores
            // "inherit".
            bool? setBool = null;
            var tree = this.GetActiveTreeList();

            if (this.PresentationModel.SelectedOwner.OwnerType == PrivilegeOwnerType.User)
            {
                // True when the box is not Checked. The value stored is the opposite of the
                // "forbidden" meaning of Checked.
                setBool = this.chkAccess.CheckState != CheckState.Checked;
            }
            else
            {
                if (this.chkAccess.CheckState == CheckState.Checked)
                {
                    setBool = false;
                }
                else if (this.chkAccess.CheckState == CheckState.Unchecked)                
                {
                    setBool = true;
                }
            }

            // With nothing checked in the device tree, only the focused record is changed. This
            // adds it to the CheckedItems collection the tree returned.
            var nodes = tree.CheckedItems;
            if (nodes.Count <= 0)
            {
                nodes.Add(tree.FocusedDataRecord as ITeldaliaTreeNode);
            }

            foreach (var node in nodes)
            {
                var device = node as Device;
                // Non-device nodes, and a null focused record, are skipped.
                if (device != null)
                {
                    // Access is set by DeviceID. Other model calls in this class identify a device
                    // by device.ID or by the device object itself.
                    this.PresentationModel.SetDeviceAccess(device.DeviceID, setBool);
                }
            }
            this.chkAccess.Invalidate();

            // Redraw the permission list and labels from the model's selected device rather than
            // from the clicked nodes.
            this.UpdateLstPermission(this.PresentationModel.SelectedDevice);
        }

        /// <summary>
        /// Members are cast to int and used as indexes into imageCollection1. Their order must
        /// match the images resourceProvider1 lists: TreeList_Unchecked, TreeList_Checked,
        /// TreeList_Grayed_Unchecked, TreeList_Grayed_Checked.
        /// </summary>
        private enum CheckedStateImage
        {
            Unchecked,
            Checked,
            GreyedUnChecked,
            GreyedChecke,
        }

        /// <summary>
        /// Owner-draws the access box over the standard glyph. A checked box means the device is
        /// forbidden. Indeterminate is drawn greyed, checked or unchecked according to the
        /// inherited result.
        /// </summary>
        private void chkAccess_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.chkAccess.CheckState == CheckState.Indeterminate)
                {
                    // IsSelectedDevicePermitted is read on every paint, so a changed inherited
                    // result shows up after the next Invalidate.
                    if (this.PresentationModel.IsSelectedDevicePermitted)
                    {
                        e.Graphics.DrawImage(this.imageCollection1.Images[(int) CheckedStateImage.GreyedUnChecked],
                                             0,
                                             0);
                    }
                    else
                    {
                        e.Graphics.DrawImage(this.imageCollection1.Images[(int) CheckedStateImage.GreyedChecke],
                                             0,
                                             0);
                    }
                }
                else if (this.chkAccess.CheckState == CheckState.Checked)
                {
                    e.Graphics.DrawImage(this.imageCollection1.Images[(int)CheckedStateImage.Checked], 0, 0);
                }
                else
                {
                    e.Graphics.DrawImage(this.imageCollection1.Images[(int)CheckedStateImage.Unchecked], 0, 0);
                }
            }
            catch (Exception ex)
            {
                // Paint failures are only logged, so a missing image or model cannot raise an
                // exception inside the paint loop.
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        #endregion

        #region Tree Event Handlers

        /// <summary>
        /// Re-evaluates labels and locks permission editing when the focused record is outside a
        /// non-empty checked set.
        /// </summary>
        private void TreeView_CheckedChanged(object sender, EventArgs e)
        {
            // Holds any focused record, not only devices. RefreshLabels runs for it whenever it is
            // non-null.
            var device = this.GetActiveTreeList().FocusedDataRecord as ITeldaliaTreeNode;
            var nodes = this.GetActiveTreeList().CheckedItems;

            if (device != null)
            {
                this.RefreshLabels(device);
            }

            // Example: devices A and B are checked and C is focused, so the controls are disabled.
            // When nothing is checked, or A itself is focused, they are enabled.
            this.EnablePermissionControls(nodes.Count <= 0 || nodes.Contains(device));
        }

        /// <summary>
        /// Any non-device node hides the permission panel and list. A device becomes the model's
        /// selection before its state is drawn.
        /// </summary>
        private void TreeView_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
            var device = treeNode as Device;
            if (device == null)
            {
                this.panelPermissions.Visible = false;
                this.SetPermissionListVisibility(false);
                return;
            }

            // Remembered so model property changes can be ignored for switch and router nodes.
            this.CurrentSelectedNode = treeNode.GetNodeType();
            // SelectedDevice is set before MakeDisplayPermissions, which reads the access state
            // and IsSelectedDevicePermitted for this device.
            this.PresentationModel.SelectedDevice = device;

            this.MakeDisplayPermissions(treeNode);

            var nodes = this.GetActiveTreeList().CheckedItems;
            this.EnablePermissionControls(nodes.Count <= 0 || nodes.Contains(treeNode));
        }

        /// <summary>
        /// Site nodes get their children from the handler instead of the default nodes.
        /// </summary>
        private void treeSites_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            // A parent that is not a TeldaliaBase, or that is not a site, keeps its default child
            // nodes.
            var dataRecord = e.ParentNodeData as TeldaliaBase;
            if (dataRecord == null || dataRecord.EntityType != EntityType.Site)
                return;

            e.UseDefaultNodes = false;
        }
        
        /// <summary>
        /// Group nodes get their children from the handler instead of the default nodes.
        /// </summary>
        private void treeCustomGroup_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            // The same test as the site tree, but only custom-group parents stop using their
            // default child nodes.
            var dataRecord = e.ParentNodeData as TeldaliaBase;
            if (dataRecord == null || dataRecord.EntityType != EntityType.CustomGroup)
                return;

            e.UseDefaultNodes = false;
        }

        #endregion

        #region Virtual Tree Function Handlers

        /// <summary>
        /// Only the properties column of endpoint-login rows with a stored login ID shows the user
        /// name. Every other cell keeps its default value.
        /// </summary>
        private void lstPermissions_VirtualTreeGetCustomCellValue(object sender, VirtualTreeGetCustomCellValueInfo e)
        {
            // Any cell outside colProperties returns with IsHandled left false, so it keeps its
            // default value.
            if (e.Column != this.colProperties)
                return;

            var perm = e.Node as DevicePermission;
            if (perm == null)
                return;

            var setting = this.PresentationModel.GetPermissionSettings(perm);
            if (perm.Permission.PermissionEnum != PermissionsEnum.NetworkDevice_EndPointLogin)
                return;

            if (string.IsNullOrEmpty(setting.NetworkDevice_LoginID))
                return;

            // Example: a stored login ID op1 is shown as the Username resource text, a colon, a
            // space and op1.
            e.CellData = string.Format("{0}: {1}", Resources.Username, setting.NetworkDevice_LoginID);
            e.IsHandled = true;
        }

        /// <summary>
        /// Double-click opens login settings only for an allowed endpoint-login row.
        /// </summary>
        private void lstPermissions_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            var perm = treeNode as DevicePermission;
            if (perm == null)
                return;

            if (perm.Permission.PermissionEnum != PermissionsEnum.NetworkDevice_EndPointLogin)
                return;

            // A row whose IsAllow is false does not open the login dialog.
            if (!perm.IsAllow)
                return;

            this.ShowEndPointLoginProperty(perm);
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// The Ellipsis-kind or Close-kind button opens the settings. The Right-kind button removes the stored
        /// settings and redraws the rows.
        /// </summary>
        private void repItemButtonEditProperty_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var selectedNode = this.lstPermissions.FocusedTeldaliaTreeNode as DevicePermission;
            if (selectedNode == null)
                return;

            // Button kinds other than these three are ignored.
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis:     //setting
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Close:        //setting
                    this.ShowEndPointLoginProperty(selectedNode);
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Right:        //delete
                    var setting = this.PresentationModel.GetPermissionSettings(selectedNode);
                    // The stored settings are removed at once, with no confirmation.
                    setting.RemoveSettings();

                    this.lstPermissions.CustomRefreshDataSource(true);
                    break;
            }
        }

        /// <summary>
        /// The editor opens only on endpoint-login rows that are allowed. Every other row, or no
        /// focused permission, cancels it.
        /// </summary>
        private void lstPermissions_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedNode = this.lstPermissions.FocusedTeldaliaTreeNode as DevicePermission;
            if (selectedNode == null)
            {
                e.Cancel = true;
                return;
            }

            var perms = selectedNode.Permission.PermissionEnum;
            switch (perms)
            { 
                case PermissionsEnum.NetworkDevice_EndPointLogin:
                    //Allow일 경우에만 설정할 수 있도록 한다.
                    e.Cancel = !selectedNode.IsAllow;
                    break;
                default:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Buttons on the properties editor are shown only for allowed endpoint-login rows.
        /// </summary>
        private void lstPermissions_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (this.Disposing)
                return;

            if (e.Node == null)
                return;

            var selectedNode = this.lstPermissions.GetDataRecordByNode(e.Node) as DevicePermission;
            if (selectedNode == null)
                return;

            // The buttons belong to the column's single repository item, so their visibility
            // follows whichever row took focus last.
            foreach (DevExpress.XtraEditors.Controls.EditorButton button in this.repItemButtonEditProperty.Buttons)
            {
                var perms = selectedNode.Permission.PermissionEnum;
                switch (perms)
                {
                    case PermissionsEnum.NetworkDevice_EndPointLogin:
                        button.Visible = selectedNode.IsAllow;
                        break;
                    default:
                        button.Visible = false;
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Stores the new default, then redraws the focused device and re-applies the checked-set
        /// lock on editing.
        /// </summary>
        private void chkDefaultAccess_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is detached whenever the box is set from the model, so only changes made
            // outside those two places reach AllowDefaultAccessDevice.
            this.PresentationModel.AllowDefaultAccessDevice(this.chkDefaultAccess.Checked);
            this.MakeDisplayPermissions(this.GetActiveTreeList().FocusedDataRecord as ITeldaliaTreeNode);

            var nodes = this.GetActiveTreeList().CheckedItems;
            var node = this.GetActiveTreeList().FocusedDataRecord as ITeldaliaTreeNode;
            EnablePermissionControls(nodes.Count <= 0 || nodes.Contains(node));
        }

        #region Component Code

        /// <summary>
        /// Holds the designer components that need disposing; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstPermissions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrivilege;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAllowPrivilege;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPermission;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelOwner;
        /// <summary>
        /// A plain WinForms CheckBox drawn over by chkAccess_Paint. Checked means forbidden and,
        /// for roles only, Indeterminate means inherit.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAccess;
        private DevExpress.XtraEditors.LabelControl labelForbiddenDevice;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Its EditValue selects the active tree, the data loaded into that tree, and the wizard
        /// page.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cboViewType;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeSystem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeCustomGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.ImageList imageListCheckboxes;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanelSelectedItem;
        private DevExpress.XtraEditors.LabelControl labelHead;
        private DevExpress.XtraEditors.LabelControl labelMiddle;
        private DevExpress.XtraEditors.LabelControl labelDevice;
        private DevExpress.XtraEditors.LabelControl labelNoSite;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeSites;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private Teldalia.Client.Shared.Controls.HelpTipIcon helpTipForbiddenDevice;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelPermissions;
        private ConfigPagePanel panelContainer;
        private DevExpress.XtraEditors.LabelControl labelForKor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colProperties;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repItemButtonEditProperty;
        /// <summary>
        /// Bound to one tree at a time by SetTreeList in InitTreeControls and
        /// cboViewType_EditValueChanged.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
        /// <summary>
        /// Has one page per view, with its buttons hidden. UpdateTabControl switches pages by
        /// setting PageIndex.
        /// </summary>
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSystemView;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpCustomGroupView;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSiteView;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllDeny;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllAllow;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllInherited;
        private Teldalia.Client.Shared.Controls.SplitContainerControlEx splitContainerControlEx1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        /// <summary>
        /// Holds the images that chkAccess_Paint indexes with CheckedStateImage values.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Its CheckedChanged handler is not attached in InitializeComponent. It is first attached
        /// when the model reports a SelectedOwner change, and until then, changing the box calls
        /// nothing.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkDefaultAccess;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detach model handlers and mark disposing before child controls are disposed, so late
            // events are ignored.
            this.BeforeDisposeComponents(disposing);
            // Designer components are disposed only on the disposing path. BeforeDisposeComponents
            // has already run on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: three trees in wizard pages, and a permission list whose three-state
        /// check column is bound to IsAllow. It also wires the control events. Most text, sizes and
        /// positions come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PageDevicePermissions));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.splitContainerControlEx1 = new Teldalia.Client.Shared.Controls.SplitContainerControlEx(this.components);
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.cboViewType = new DevExpress.XtraEditors.LookUpEdit();
            this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpSystemView = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeSystem = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wpSiteView = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeSites = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wpCustomGroupView = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.treeCustomGroup = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllDeny = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllAllow = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllInherited = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.panelPermissions = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelForbiddenDevice = new DevExpress.XtraEditors.LabelControl();
            this.helpTipForbiddenDevice = new Teldalia.Client.Shared.Controls.HelpTipIcon();
            this.labelNoSite = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanelSelectedItem = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelHead = new DevExpress.XtraEditors.LabelControl();
            this.labelMiddle = new DevExpress.XtraEditors.LabelControl();
            this.labelOwner = new DevExpress.XtraEditors.LabelControl();
            this.labelForKor = new DevExpress.XtraEditors.LabelControl();
            this.labelDevice = new DevExpress.XtraEditors.LabelControl();
            this.chkAccess = new System.Windows.Forms.CheckBox();
            this.lstPermissions = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrivilege = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPermission = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProperties = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemButtonEditProperty = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.chkAllowPrivilege = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imageListCheckboxes = new System.Windows.Forms.ImageList(this.components);
            this.panelContainer = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.chkDefaultAccess = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlEx1)).BeginInit();
            this.splitContainerControlEx1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).BeginInit();
            this.wizard1.SuspendLayout();
            this.wpSystemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeSystem)).BeginInit();
            this.wpSiteView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeSites)).BeginInit();
            this.wpCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeCustomGroup)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPermissions)).BeginInit();
            this.panelPermissions.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelSelectedItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemButtonEditProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).BeginInit();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlEx1
            // 
            resources.ApplyResources(this.splitContainerControlEx1, "splitContainerControlEx1");
            this.splitContainerControlEx1.Name = "splitContainerControlEx1";
            // 
            // splitContainerControlEx1.Panel1
            // 
            this.splitContainerControlEx1.Panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.splitContainerControlEx1.Panel1, "splitContainerControlEx1.Panel1");
            // 
            // splitContainerControlEx1.Panel2
            // 
            this.splitContainerControlEx1.Panel2.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.splitContainerControlEx1.Panel2.Controls.Add(this.panelPermissions);
            this.splitContainerControlEx1.Panel2.Controls.Add(this.lstPermissions);
            resources.ApplyResources(this.splitContainerControlEx1.Panel2, "splitContainerControlEx1.Panel2");
            this.splitContainerControlEx1.SplitterPosition = 217;
            this.splitContainerControlEx1.SplitterWidth = 5;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cboViewType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeListControllerEx1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.wizard1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cboViewType
            // 
            resources.ApplyResources(this.cboViewType, "cboViewType");
            this.cboViewType.Name = "cboViewType";
            this.cboViewType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cboViewType.Properties.Appearance.BackColor")));
            this.cboViewType.Properties.Appearance.Options.UseBackColor = true;
            this.cboViewType.Properties.Appearance.Options.UseFont = true;
            this.cboViewType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboViewType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboViewType.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboViewType.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboViewType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboViewType.Properties.Buttons"))))});
            this.cboViewType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboViewType.Properties.Columns"), resources.GetString("cboViewType.Properties.Columns1"))});
            this.cboViewType.Properties.DisplayMember = "DisplayText";
            this.cboViewType.Properties.NullText = resources.GetString("cboViewType.Properties.NullText");
            this.cboViewType.Properties.ShowHeader = false;
            this.cboViewType.Properties.ValueMember = "Tag";
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // wizard1
            // 
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpSystemView);
            this.wizard1.Controls.Add(this.wpSiteView);
            this.wizard1.Controls.Add(this.wpCustomGroupView);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpSystemView,
            this.wpCustomGroupView,
            this.wpSiteView});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpSystemView
            // 
            this.wpSystemView.Controls.Add(this.treeSystem);
            resources.ApplyResources(this.wpSystemView, "wpSystemView");
            this.wpSystemView.IsFinishPage = false;
            this.wpSystemView.Name = "wpSystemView";
            // 
            // treeSystem
            // 
            this.treeSystem.AllowCopyByDragDrop = false;
            this.treeSystem.CheckboxColumn = null;
            this.treeSystem.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.treeSystem, "treeSystem");
            this.treeSystem.Name = "treeSystem";
            this.treeSystem.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeSystem.OptionsBehavior.Editable = false;
            this.treeSystem.OptionsMenu.EnableColumnMenu = false;
            this.treeSystem.OptionsMenu.EnableFooterMenu = false;
            this.treeSystem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeSystem.OptionsView.ShowColumns = false;
            this.treeSystem.OptionsView.ShowHorzLines = false;
            this.treeSystem.OptionsView.ShowIndicator = false;
            this.treeSystem.OptionsView.ShowVertLines = false;
            this.treeSystem.PopupHandler = null;
            this.treeSystem.PopupMenu = null;
            this.treeSystem.ReadOnly = false;
            this.treeSystem.UseCustomCellDrawing = false;
            this.treeSystem.UseDefaultImage = true;
            this.treeSystem.UsePreFocus = false;
            this.treeSystem.UseToolTipData = true;
            this.treeSystem.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // 
            // wpSiteView
            // 
            this.wpSiteView.Controls.Add(this.treeSites);
            resources.ApplyResources(this.wpSiteView, "wpSiteView");
            this.wpSiteView.IsFinishPage = false;
            this.wpSiteView.Name = "wpSiteView";
            // 
            // treeSites
            // 
            this.treeSites.AllowCopyByDragDrop = false;
            this.treeSites.CheckboxColumn = null;
            this.treeSites.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeSites, "treeSites");
            this.treeSites.Name = "treeSites";
            this.treeSites.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeSites.OptionsBehavior.Editable = false;
            this.treeSites.OptionsMenu.EnableColumnMenu = false;
            this.treeSites.OptionsMenu.EnableFooterMenu = false;
            this.treeSites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeSites.OptionsView.ShowColumns = false;
            this.treeSites.OptionsView.ShowHorzLines = false;
            this.treeSites.OptionsView.ShowIndicator = false;
            this.treeSites.OptionsView.ShowVertLines = false;
            this.treeSites.PopupHandler = null;
            this.treeSites.PopupMenu = null;
            this.treeSites.ReadOnly = false;
            this.treeSites.UseCustomCellDrawing = false;
            this.treeSites.UseDefaultImage = true;
            this.treeSites.UsePreFocus = false;
            this.treeSites.UseToolTipData = true;
            this.treeSites.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeSites.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.treeSites_VirtualTreeGetCustomChildData);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // wpCustomGroupView
            // 
            this.wpCustomGroupView.Controls.Add(this.treeCustomGroup);
            resources.ApplyResources(this.wpCustomGroupView, "wpCustomGroupView");
            this.wpCustomGroupView.IsFinishPage = false;
            this.wpCustomGroupView.Name = "wpCustomGroupView";
            // 
            // treeCustomGroup
            // 
            this.treeCustomGroup.AllowCopyByDragDrop = false;
            this.treeCustomGroup.CheckboxColumn = null;
            this.treeCustomGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            resources.ApplyResources(this.treeCustomGroup, "treeCustomGroup");
            this.treeCustomGroup.Name = "treeCustomGroup";
            this.treeCustomGroup.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeCustomGroup.OptionsBehavior.Editable = false;
            this.treeCustomGroup.OptionsMenu.EnableColumnMenu = false;
            this.treeCustomGroup.OptionsMenu.EnableFooterMenu = false;
            this.treeCustomGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeCustomGroup.OptionsView.ShowColumns = false;
            this.treeCustomGroup.OptionsView.ShowHorzLines = false;
            this.treeCustomGroup.OptionsView.ShowIndicator = false;
            this.treeCustomGroup.OptionsView.ShowVertLines = false;
            this.treeCustomGroup.PopupHandler = null;
            this.treeCustomGroup.PopupMenu = null;
            this.treeCustomGroup.ReadOnly = false;
            this.treeCustomGroup.UseCustomCellDrawing = false;
            this.treeCustomGroup.UseDefaultImage = true;
            this.treeCustomGroup.UsePreFocus = false;
            this.treeCustomGroup.UseToolTipData = true;
            this.treeCustomGroup.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeCustomGroup.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.treeCustomGroup_VirtualTreeGetCustomChildData);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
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
            this.butAllDeny.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAllDeny.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAllDeny.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAllDeny.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAllDeny.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllDeny, "butAllDeny");
            this.butAllDeny.Name = "butAllDeny";
            this.butAllDeny.Click += new System.EventHandler(this.butAllDeny_Click);
            // 
            // butAllAllow
            // 
            this.butAllAllow.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAllAllow.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAllAllow.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAllAllow.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAllAllow.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllAllow, "butAllAllow");
            this.butAllAllow.Name = "butAllAllow";
            this.butAllAllow.Click += new System.EventHandler(this.butAllAllow_Click);
            // 
            // butAllInherited
            // 
            this.butAllInherited.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked;
            this.butAllInherited.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Click;
            this.butAllInherited.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Disable;
            this.butAllInherited.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Over;
            this.butAllInherited.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllInherited, "butAllInherited");
            this.butAllInherited.Name = "butAllInherited";
            this.butAllInherited.Click += new System.EventHandler(this.butAllInherited_Click);
            // 
            // panelPermissions
            // 
            resources.ApplyResources(this.panelPermissions, "panelPermissions");
            this.panelPermissions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPermissions.Controls.Add(this.flowLayoutPanel1);
            this.panelPermissions.Controls.Add(this.labelNoSite);
            this.panelPermissions.Controls.Add(this.tableLayoutPanelSelectedItem);
            this.panelPermissions.Controls.Add(this.chkAccess);
            this.panelPermissions.Name = "panelPermissions";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.labelForbiddenDevice);
            this.flowLayoutPanel1.Controls.Add(this.helpTipForbiddenDevice);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelForbiddenDevice
            // 
            resources.ApplyResources(this.labelForbiddenDevice, "labelForbiddenDevice");
            this.labelForbiddenDevice.Name = "labelForbiddenDevice";
            // 
            // helpTipForbiddenDevice
            // 
            resources.ApplyResources(this.helpTipForbiddenDevice, "helpTipForbiddenDevice");
            this.helpTipForbiddenDevice.MaximumSize = new System.Drawing.Size(32, 32);
            this.helpTipForbiddenDevice.Name = "helpTipForbiddenDevice";
            // 
            // labelNoSite
            // 
            this.labelNoSite.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelNoSite.Appearance.ForeColor")));
            resources.ApplyResources(this.labelNoSite, "labelNoSite");
            this.labelNoSite.Name = "labelNoSite";
            // 
            // tableLayoutPanelSelectedItem
            // 
            resources.ApplyResources(this.tableLayoutPanelSelectedItem, "tableLayoutPanelSelectedItem");
            this.tableLayoutPanelSelectedItem.Controls.Add(this.labelHead, 0, 0);
            this.tableLayoutPanelSelectedItem.Controls.Add(this.labelMiddle, 2, 0);
            this.tableLayoutPanelSelectedItem.Controls.Add(this.labelOwner, 1, 0);
            this.tableLayoutPanelSelectedItem.Controls.Add(this.labelForKor, 4, 0);
            this.tableLayoutPanelSelectedItem.Controls.Add(this.labelDevice, 3, 0);
            this.tableLayoutPanelSelectedItem.Name = "tableLayoutPanelSelectedItem";
            // 
            // labelHead
            // 
            resources.ApplyResources(this.labelHead, "labelHead");
            this.labelHead.Name = "labelHead";
            // 
            // labelMiddle
            // 
            resources.ApplyResources(this.labelMiddle, "labelMiddle");
            this.labelMiddle.Name = "labelMiddle";
            // 
            // labelOwner
            // 
            this.labelOwner.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOwner.Appearance.Font")));
            resources.ApplyResources(this.labelOwner, "labelOwner");
            this.labelOwner.Name = "labelOwner";
            // 
            // labelForKor
            // 
            resources.ApplyResources(this.labelForKor, "labelForKor");
            this.labelForKor.Name = "labelForKor";
            // 
            // labelDevice
            // 
            this.labelDevice.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelDevice.Appearance.Font")));
            resources.ApplyResources(this.labelDevice, "labelDevice");
            this.labelDevice.Name = "labelDevice";
            // 
            // chkAccess
            // 
            this.chkAccess.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chkAccess, "chkAccess");
            this.chkAccess.Name = "chkAccess";
            this.chkAccess.ThreeState = true;
            this.chkAccess.UseVisualStyleBackColor = false;
            this.chkAccess.Paint += new System.Windows.Forms.PaintEventHandler(this.chkAccess_Paint);
            this.chkAccess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkAccess_MouseClick);
            // 
            // lstPermissions
            // 
            this.lstPermissions.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstPermissions, "lstPermissions");
            this.lstPermissions.Appearance.HeaderPanel.Options.UseFont = true;
            this.lstPermissions.Appearance.Row.Options.UseFont = true;
            this.lstPermissions.CheckboxColumn = "IsAllow";
            this.lstPermissions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colID,
            this.colPrivilege,
            this.colPermission,
            this.colDescription,
            this.colProperties});
            this.lstPermissions.Name = "lstPermissions";
            this.lstPermissions.OptionsBehavior.ResizeNodes = false;
            this.lstPermissions.OptionsMenu.EnableColumnMenu = false;
            this.lstPermissions.OptionsMenu.EnableFooterMenu = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstPermissions.OptionsView.ShowFocusedFrame = false;
            this.lstPermissions.OptionsView.ShowIndicator = false;
            this.lstPermissions.OptionsView.ShowRoot = false;
            this.lstPermissions.PopupHandler = null;
            this.lstPermissions.PopupMenu = null;
            this.lstPermissions.ReadOnly = true;
            this.lstPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkAllowPrivilege,
            this.repItemButtonEditProperty});
            this.lstPermissions.UseCustomCellDrawing = false;
            this.lstPermissions.UseDefaultImage = false;
            this.lstPermissions.UsePreFocus = false;
            this.lstPermissions.UseThreeStateCheckboxes = true;
            this.lstPermissions.UseToolTipData = true;
            this.lstPermissions.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstPermissions.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstPermissions_TreeNodeDoubleClicked);
            this.lstPermissions.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.lstPermissions_ShowingEditor);
            this.lstPermissions.CheckedChanged += new System.EventHandler(this.lstPermissions_CheckedChanged);
            this.lstPermissions.VirtualTreeGetCustomCellValue += new System.EventHandler<Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomCellValueInfo>(this.lstPermissions_VirtualTreeGetCustomCellValue);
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
            // colPrivilege
            // 
            this.colPrivilege.AppearanceCell.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilege.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrivilege, "colPrivilege");
            this.colPrivilege.FieldName = "IsAllow";
            this.colPrivilege.Name = "colPrivilege";
            this.colPrivilege.OptionsColumn.AllowEdit = false;
            this.colPrivilege.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPrivilege.OptionsColumn.ReadOnly = true;
            // 
            // colPermission
            // 
            resources.ApplyResources(this.colPermission, "colPermission");
            this.colPermission.FieldName = "PermissionName";
            this.colPermission.Name = "colPermission";
            this.colPermission.OptionsColumn.AllowEdit = false;
            this.colPermission.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPermission.OptionsColumn.FixedWidth = true;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "PermissionDescription";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            // 
            // colProperties
            // 
            resources.ApplyResources(this.colProperties, "colProperties");
            this.colProperties.ColumnEdit = this.repItemButtonEditProperty;
            this.colProperties.FieldName = "Properties";
            this.colProperties.Name = "colProperties";
            this.colProperties.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colProperties.OptionsColumn.AllowSort = false;
            // 
            // repItemButtonEditProperty
            // 
            resources.ApplyResources(this.repItemButtonEditProperty, "repItemButtonEditProperty");
            this.repItemButtonEditProperty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemButtonEditProperty.Buttons"))))});
            this.repItemButtonEditProperty.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.repItemButtonEditProperty.Name = "repItemButtonEditProperty";
            this.repItemButtonEditProperty.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repItemButtonEditProperty.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repItemButtonEditProperty_ButtonPressed);
            // 
            // chkAllowPrivilege
            // 
            resources.ApplyResources(this.chkAllowPrivilege, "chkAllowPrivilege");
            this.chkAllowPrivilege.Name = "chkAllowPrivilege";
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
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // imageListCheckboxes
            // 
            this.imageListCheckboxes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCheckboxes.ImageStream")));
            this.imageListCheckboxes.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListCheckboxes.Images.SetKeyName(0, "");
            this.imageListCheckboxes.Images.SetKeyName(1, "");
            this.imageListCheckboxes.Images.SetKeyName(2, "");
            this.imageListCheckboxes.Images.SetKeyName(3, "");
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.Controls.Add(this.chkDefaultAccess);
            this.panelContainer.Controls.Add(this.splitContainerControlEx1);
            this.panelContainer.Controls.Add(this.labelControl2);
            this.panelContainer.Controls.Add(this.labelControl1);
            this.panelContainer.Controls.Add(this.pageButtons1);
            this.panelContainer.MaximumSize = new System.Drawing.Size(1200, 800);
            this.panelContainer.Name = "panelContainer";
            // 
            // chkDefaultAccess
            // 
            resources.ApplyResources(this.chkDefaultAccess, "chkDefaultAccess");
            this.chkDefaultAccess.Name = "chkDefaultAccess";
            this.chkDefaultAccess.Properties.Caption = resources.GetString("chkDefaultAccess.Properties.Caption");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            resourceImageItem1.ResourceType = null;
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = Teldalia.SharedResources.SharedResources.TreeList_Checked;
            resourceImageItem2.ResourceType = null;
            resourceImageItem3.Icon = null;
            resourceImageItem3.Image = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Unchecked;
            resourceImageItem3.ResourceType = null;
            resourceImageItem4.Icon = null;
            resourceImageItem4.Image = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked;
            resourceImageItem4.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // PageDevicePermissions
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelContainer);
            this.Name = "PageDevicePermissions";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageDevicePermission_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlEx1)).EndInit();
            this.splitContainerControlEx1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).EndInit();
            this.wizard1.ResumeLayout(false);
            this.wpSystemView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeSystem)).EndInit();
            this.wpSiteView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeSites)).EndInit();
            this.wpCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeCustomGroup)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelPermissions)).EndInit();
            this.panelPermissions.ResumeLayout(false);
            this.panelPermissions.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanelSelectedItem.ResumeLayout(false);
            this.tableLayoutPanelSelectedItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemButtonEditProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region FindTabPage enum

        /// <summary>
        /// Members are cast to int and used as wizard1.PageIndex. Their order must match
        /// wizard1.Pages (wpSystemView, wpCustomGroupView, wpSiteView), which is not the order of
        /// the wizard's Controls. So SiteView maps to index 2.
        /// </summary>
        private enum FindTabPage
        {
            SystemView,
            CustomGroupView,
            SystemSiteView
        }

        #endregion
    }
}
