/*
 * Edits one child device, plus its camera or sensor details, through a PmodDeviceConnection
 * presentation model that the page creates on the first LoadData or LoadNewData call. The model's
 * SelectedObjectChanged event drives the screen: it rebinds the three binding sources, fills the
 * lookups and shows or hides controls by device capability. Edits raise EditableDataChanged, which
 * enables Apply and Cancel. Apply, Cancel and the page's Validating handler route to SaveChanges
 * or CancelChanges, which pick the add-new or edit path. The finished events commit or roll back
 * the bindings, and in add mode they set the hosting popup's result and dispose the page, whose
 * Dispose unsubscribes and disposes the model.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageChildDeviceConnection : ConfigPageBase, IConfigPage
    {
        #region Member variables
        // presentation model
        private PmodDeviceConnection pmodConnection;

        /// <summary>
        /// Channel number last typed into cboChannel and appended to CustomChannels; 0 means none
        /// has been added yet, so at most one typed-in channel stays in the list at a time.
        /// </summary>
        private int prevNewChannel = 0;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only; the presentation model stays null until the first LoadData or
        /// LoadNewData call runs Initialize.
        /// </summary>
        public PageChildDeviceConnection()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Uninitialize sets this back to null, and LoadData and LoadNewData treat null as the
        /// signal to create a new model.
        /// </summary>
        protected PmodDeviceConnection PresentationModel
        {
            get { return pmodConnection; }
            set { pmodConnection = value; }
        }


        /// <summary>
        /// Will update the TabStop value when the page details gets changed, this will enable or disable the tab off traversal to this page.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            // True while the model holds unsaved changes.
            get { return PresentationModel.IsUnsavedChanges; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Wraps the selected device in a one-item BindingList so the designer bindings see a
        /// current item. The camera or sensor source is filled only for AnalogCamera or Sensor
        /// nodes, and DeviceTypeEntity is cast to match that node type.
        /// </summary>
        private void InitDataBindingSource()
        {
            SafeSetBindingListToBindingSource(deviceBindingSource, new System.ComponentModel.BindingList<Device> { PresentationModel.SelectedDevice });
            if (PresentationModel.SelectedNodeType == TeldaliaNodeType.AnalogCamera)
                SafeSetBindingListToBindingSource(cameraBindingSource, new System.ComponentModel.BindingList<Camera> { (Camera)PresentationModel.DeviceTypeEntity });
            else if (PresentationModel.SelectedNodeType == TeldaliaNodeType.Sensor)
                SafeSetBindingListToBindingSource(sensorBindingSource, new System.ComponentModel.BindingList<Sensor> { (Sensor)PresentationModel.DeviceTypeEntity });

            // Prepare control source
            cboChannel.Properties.DataSource = PresentationModel.CustomChannels;
            // cboSite uses SiteID as its value member, matching its binding to Device.SiteID.
            cboSite.Properties.DataSource = PresentationModel.CustomSites;
            // PTZ combobox
            comboPTZProtocal.Properties.Items.Clear();
            // Items are added in the same order as CustomPTZProtocol, so combo index i stands for
            // CustomPTZProtocol[i]; UpdatePTZProtocol relies on this.
            foreach (DeviceModel model in PresentationModel.CustomPTZProtocol)
            {
                comboPTZProtocal.Properties.Items.Add(model.ModelName);
            }
        }

        /// <summary>
        /// Restricts the custom-group picker tree to CustomGroup and Undefined nodes for both
        /// display and focus, hides the root and disables expanding on double click. Runs again on
        /// each selection change.
        /// </summary>
        private void InitTreeViewPage()
        {
            pageTreeView.TreeList.FilterSettings.ShowMatchChildren = false;
            pageTreeView.TreeList.FilterSettings.PreserveTreeStructure = false;
            pageTreeView.TreeList.AllowedFocusTypes.Clear();
            pageTreeView.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>{TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Undefined});
            pageTreeView.TreeList.AllowedDisplayTypes.Clear();
            pageTreeView.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Undefined });
            pageTreeView.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            pageTreeView.TreeList.OptionsView.ShowRoot = false;
        }

        /// <summary>
        /// Creates the model and subscribes six handlers that Uninitialize removes again, then
        /// registers the three binding sources with the base page so its End, Cancel and Reset
        /// helpers act on them.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodDeviceConnection(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += new System.EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new System.EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            AddBindingSourceInstance<Device>(deviceBindingSource);
            AddBindingSourceInstance<Camera>(cameraBindingSource);
            AddBindingSourceInstance<Sensor>(sensorBindingSource);
        }

        /// <summary>
        /// The null check lets this run when the page was never loaded or was already
        /// uninitialized.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= new System.EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new System.EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.Dispose();
                PresentationModel = null;
            }

            RemoveBindingSourceInstance<Device>();
        }

        /// <summary>
        /// Runs from Dispose before the components are disposed. ControlDisposing is read by
        /// popupEditCustomGroup_EditValueChanged so it skips its work during teardown.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// When called off the UI thread, re-invokes itself through Invoke so the buttons are only
        /// touched on the thread that owns them.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// The popup edit is not data-bound, so its text must be refreshed by hand: the group name,
        /// or null when the device has no group.
        /// </summary>
        private void UpdateCustomGroupData()
        {
            CustomGroup customGroup = PresentationModel.GetCustomGroupBySelectedDevice();
            if (customGroup == null)
            {
                popupEditCustomGroup.EditValue = null;
                return;
            }
            popupEditCustomGroup.EditValue = customGroup.Name;
        }

        // uopdate PTZ protocal
        private void UpdatePTZProtocol()
        {
            // Each match sets SelectedIndex, so with duplicate names the last match wins; with no
            // match the selection is left as it was. Setting SelectedIndex raises
            // comboPTZProtocal_SelectedIndexChanged, which writes DeviceModelID back.
            for (int i = 0; i < PresentationModel.CustomPTZProtocol.Count; i++)
            {
                if (PresentationModel.CustomPTZProtocol[i].ModelName == PresentationModel.SelectedDevice.DeviceModelName)
                {
                    comboPTZProtocal.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Runs on each selection change after the designer setup, so txtDeviceCode ends with
        /// MaxLength 64 rather than the designer's 40.
        /// </summary>
        private void InitControlsRange()
        {
            txtDeviceName.Properties.MaxLength = 40;
            memoDesc.Properties.MaxLength = 80;
            txtDeviceCode.Properties.MaxLength = 64;
            txtCameraCode.Properties.MaxLength = 64;
        }

        /// <summary>
        /// Adding mode commits through EndNew, editing through SaveChanges; callers run IsSaveOK
        /// first.
        /// </summary>
        private void SaveChanges()
        {
            if (PresentationModel.IsAddingNew)
                PresentationModel.EndNew();
            else
                PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Adding mode discards through CancelNew, editing through CancelChanges.
        /// </summary>
        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
                PresentationModel.CancelNew();
            else
                PresentationModel.CancelChanges();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Once a model exists and holds unsaved changes, the request is dropped without loading,
        /// so the page keeps showing the device being edited.
        /// </summary>
        public void LoadData(PmodConfigManager model, TeldaliaNodeType nodeType, Device device)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            else
            {
                // check if changes has been done if so, then save changes or cancel.
                if (PresentationModel.IsUnsavedChanges)
                    return;
            }

            PresentationModel.LoadData(nodeType, device);
        }

        /// <summary>
        /// Unlike LoadData, this does not check for unsaved changes before starting add mode for a
        /// child of the given server and parent.
        /// </summary>
        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType, Server server, Device parent)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.AddNew(nodeType, server, parent);
        }

        #endregion

        #region PresentationModel events

        /// <summary>
        /// Only the first message in the list is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Handler re-invokes itself on the UI thread before touching controls.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new System.EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            // Commits the pending binding edits, then resets the sources so the controls reread
            // the saved values.
            EndEditBindingSources();
            ResetEditBindingSources();
            // In add mode the page lives in a popup: the form gets OK and the new device as its
            // value, then Dispose runs BeforeDisposeComponents and releases the model.
            if (PresentationModel.IsAddingNew)
            {
                var dialogForm = FindForm() as IPopupForm;
                if (dialogForm != null)
                {
                    dialogForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                    dialogForm.DialogValue = PresentationModel.SelectedDevice;
                }
                Dispose();
            }
            else
            {
                // Editing mode stays open with both buttons disabled until the next edit.
                ChangeButtonStatus(false, false);

                // select next control
                Focus();
                // Moves focus to the control after pageButtons1 in tab order, wrapping and
                // including nested controls.
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Handler re-invokes itself on the UI thread before touching controls.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new System.EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            // Rolls back binding edits, then refreshes the group text and PTZ selection by hand
            // because those two controls are not bound.
            CancelEditBindingSources();
            ResetEditBindingSources();
            UpdateCustomGroupData();
            UpdatePTZProtocol();
            if (PresentationModel.IsAddingNew)
            {
                var dialogForm = FindForm() as IPopupForm;
                if (dialogForm != null)
                    dialogForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);

                // select next control
                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Any edit enables Apply and Cancel together.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, System.EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Order matters here: InitDataBindingSource fills the PTZ items before UpdatePTZProtocol
        /// selects one, and UpdateCustomGroupData needs the new device in the model.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Device device = (Device) selectedObject;
            InitControlsRange();
            txtParentDevice.Text = device.ParentDevice.DisplayText;
            InitDataBindingSource();
            InitTreeViewPage();
            UpdateCustomGroupData();

            // enable/disable controls based on entity type           
            chkEnablePTZ.Visible = PresentationModel.AvailablePTZ;
            chkEnableAreaZoom.Visible = PresentationModel.AvailableAreaZoom;
            chkEnableDevice.Visible = PresentationModel.IsEnablableDevice;
            lineControl1.Visible = PresentationModel.IsEnablableDevice;
            chkEnableDevice.Enabled = PresentationModel.CanMakeEnableDevice;
            lblCustomGroup.Visible = PresentationModel.CanDeviceHaveCustomGroup;
            popupEditCustomGroup.Visible = PresentationModel.CanDeviceHaveCustomGroup;
            // update PTZ protocal
            UpdatePTZProtocol();
            lblSite.Visible = PresentationModel.CanDeviceHaveSite;
            cboSite.Visible = PresentationModel.CanDeviceHaveSite;
            lblDeviceCode.Visible = PresentationModel.Capability.IsSupportDeviceCode;
            txtDeviceCode.Visible = PresentationModel.Capability.IsSupportDeviceCode;
            // The first device-code button, which fills in the last device code, shows only when
            // the system setting asks for it.
            txtDeviceCode.Properties.Buttons[0].Visible = PresentationModel.DataModel.SystemSettings.Config_ShowLastDeviceCode;
            // Otherwise the camera-code controls keep the visibility bound to IsCamera.
            if (!PresentationModel.Capability.IsSupportDeviceCode)
            {
                lblCameraCode.Visible = false;
                txtCameraCode.Visible = false;
            }
            // Row 2 of tableLayoutPanel1 holds no control; it is collapsed to 0 when both the
            // group row and the site row are hidden and given 20 as a spacer otherwise.
            if (!PresentationModel.CanDeviceHaveCustomGroup && !PresentationModel.CanDeviceHaveSite)
            {
                tableLayoutPanel1.RowStyles[2].Height = 0;
            }
            else
            {
                tableLayoutPanel1.RowStyles[2].Height = 20;
            }
            // A new device can be applied or cancelled at once, without any edit first.
            if (!PresentationModel.IsAddingNew)
            {
                // update button status
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        /// <summary>
        /// Only the first validation error is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        #endregion

        #region Form events

        /// <summary>
        /// Runs when focus leaves the page with unsaved changes. For an existing device the user
        /// chooses Yes (save if valid, otherwise stay), No (discard) or Cancel (stay). In add mode
        /// no prompt is shown and result stays No, so the new device is cancelled.
        /// </summary>
        private void PageChildCamera_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;
            CustomDialogResult result = CustomDialogResult.No;
            // do not prompt if user is adding a new device
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            switch (result)
            {
                case CustomDialogResult.Yes:
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges();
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
        /// Apply does nothing when IsSaveOK returns false; Cancel needs no check.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    // restore changes
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Glyph opens a modal group editor with the current group locked. The group view is
        /// refreshed whatever the result, and only OK with a selection changes the device's group.
        /// Right sets CustomGroupID to 0 directly and leaves the display text as is.
        /// </summary>
        private void popupEditCustomGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph:
                    PopupForm formCustomGroupPopup = new PopupForm();
                    PageCustomGroupPopup pageCustomGroupPopup = new PageCustomGroupPopup();
                    CustomGroup customGroup = PresentationModel.GetCustomGroupBySelectedDevice();
                    if (customGroup != null)
                        pageCustomGroupPopup.LockCustomGroups.Add(customGroup);
                    pageCustomGroupPopup.InitConfigPage(PresentationModel.ConfigManager);
                    pageCustomGroupPopup.LoadData(customGroup);
                    formCustomGroupPopup.Text = Resources.CustomGroupInformation;
                    formCustomGroupPopup.LoadConfigPage(pageCustomGroupPopup);
                    DialogResult popupResult = formCustomGroupPopup.ShowDialog();
                    PresentationModel.UpdateCustomCustomGroupView();
                    if (popupResult == DialogResult.OK && pageCustomGroupPopup.SelectedCustomGroup != null)
                    {
                        PresentationModel.SelectedCustomGroupID = pageCustomGroupPopup.SelectedCustomGroup.ID;
                        UpdateCustomGroupData();
                    }
                    formCustomGroupPopup.Dispose();
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Right:
                    PresentationModel.SelectedDevice.CustomGroupID = 0;
                    break;
            }
        }

        /// <summary>
        /// Turns the tree focus into the popup's value when it closes: a focused custom group gives
        /// its name and ID, any other node gives an empty name and ID 0. With no focused node the
        /// value and ID are left unchanged.
        /// </summary>
        private void popupEditCustomGroup_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (pageTreeView.TreeList.FocusedNode == null)
                return;
            if (pageTreeView.TreeList.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.CustomGroup)
            {
                CustomGroup customGroup = (CustomGroup)pageTreeView.TreeList.FocusedTeldaliaTreeNode;
                e.Value = customGroup.Name;
                PresentationModel.SelectedCustomGroupID = customGroup.ID;
            }
            else
            {
                e.Value = "";
                PresentationModel.SelectedCustomGroupID = 0;
            }
            
        }

        /// <summary>
        /// The click handler is detached while the tree is reloaded and focused, then attached
        /// again, so it is subscribed exactly once however often the popup opens. The popup takes
        /// the edit's width and a height of 400.
        /// </summary>
        private void popupEditCustomGroup_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            pageTreeView.TreeList.TreeNodeClicked -= TreeList_TreeNodeClicked;
            pageTreeView.TreeList.TreeData = PresentationModel.CustomCustomGroupView;
            pageTreeView.TreeList.ExpandAll();
            if (PresentationModel.GetCustomGroupBySelectedDevice() != null)
                pageTreeView.TreeList.FocusNodeByData(PresentationModel.GetCustomGroupBySelectedDevice());
            pageTreeView.TreeList.TreeNodeClicked += TreeList_TreeNodeClicked;
            popupControlCustomGroup.Size = new System.Drawing.Size(popupEditCustomGroup.Size.Width, 400);
        }

        /// <summary>
        /// Closing the popup raises QueryResultValue, which reads the clicked node.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            popupEditCustomGroup.ClosePopup();
        }

        /// <summary>
        /// Same pattern as the group button: Glyph opens a modal site editor with the current site
        /// locked, refreshes the site list afterwards and, on OK with a selection, puts the
        /// returned site's ID into the combo. Right sets SiteID to 0 on the device.
        /// </summary>
        private void cboSite_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph:
                    PopupForm formSitePopup = new PopupForm();
                    PageSitePopup pageSitePopup = new PageSitePopup();
                    Site site = PresentationModel.GetSiteBySelectedDevice();
                    if (site != null)
                        pageSitePopup.LockSites.Add(site);
                    pageSitePopup.InitConfigPage(PresentationModel.ConfigManager);
                    pageSitePopup.LoadData(site);
                    formSitePopup.Text = Resources.SiteInformation;
                    formSitePopup.LoadConfigPage(pageSitePopup);
                    DialogResult popupResult = formSitePopup.ShowDialog();
                    PresentationModel.UpdateCustomSites();
                    if (popupResult == DialogResult.OK && pageSitePopup.SelectedSite != null)
                    {
                        cboSite.EditValue = pageSitePopup.SelectedSite.ID;
                    }
                    formSitePopup.Dispose();
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Right:
                    PresentationModel.SelectedDevice.SiteID = 0;
                    break;
            }
        }

        /// <summary>
        /// Skips the refresh while the page is being disposed.
        /// </summary>
        private void popupEditCustomGroup_EditValueChanged(object sender, System.EventArgs e)
        {
            if (ControlDisposing) return;
            UpdateCustomGroupData();
        }

        #endregion

        /// <summary>
        /// Maps the chosen name back to a model ID by matching ModelName; with no match
        /// DeviceModelID keeps its value.
        /// </summary>
        private void comboPTZProtocal_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (PresentationModel.SelectedDevice == null)
                return;
            foreach (DeviceModel model in PresentationModel.CustomPTZProtocol)
            {
                if (model.ModelName == comboPTZProtocal.Text)
                {
                    PresentationModel.SelectedDevice.DeviceModelID = model.ID;
                }
            }
        }

        /// <summary>
        /// Replaces the typed code with whatever the model derives from it as the last device code.
        /// </summary>
        private void txtDeviceCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            txtDeviceCode.Text = PresentationModel.GetLastDeviceCode(txtDeviceCode.Text);
        }

        /// <summary>
        /// Lets a typed channel number become a list entry. Non-numeric or invalid input returns
        /// with Handled false. Example: typing 5 adds item "5" with Tag 5 and stores 5; typing 7
        /// next removes the 5 item and adds 7.
        /// </summary>
        private void cboChannel_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            int newChannelValue = 0;
            if (!int.TryParse((string)e.DisplayValue, out newChannelValue)) return;
            if (!PresentationModel.IsNewChannelValid(newChannelValue)) return;
            // 0 means no typed-in channel has been added, so there is nothing to remove.
            if (prevNewChannel != 0)
            {
                // delete prev number 
                GenericListItem item = null;
                foreach (GenericListItem tmpItem in PresentationModel.CustomChannels)
                {
                    if ((int)tmpItem.Tag == prevNewChannel)
                    {
                        item = tmpItem;
                        break;
                    }
                }
                PresentationModel.CustomChannels.Remove(item);
            }
            prevNewChannel = newChannelValue;
            PresentationModel.CustomChannels.Add(new GenericListItem(prevNewChannel.ToString(), prevNewChannel));
            // Handled tells the lookup the typed value now exists in its data source.
            e.Handled = true;
        }        
    }
}
