/*
 * Edits one storage server's connection settings: the site, the name, host name or IP, the ports,
 * the streaming address, the enabled flag and a list of relay servers. The designer binds the
 * controls to two single-item binding sources, one holding the selected Server and one the
 * selected StorageServer, both taken from a PmodSSConnection presentation model. LoadData or
 * LoadNewData creates that model on first use and subscribes to its events. The model then drives
 * the page by raising SelectedObjectChanged, EditableDataChanged, ValidationError,
 * SaveChangesFinished and CancelChangesFinished. The Apply and Cancel buttons and the page's
 * Validating event call back into the model to save or discard edits.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Client.ConfigManager.Properties;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

#endregion

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSSConnection : ConfigPageBase
    {
        #region Constructors

        public PageSSConnection()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null until LoadData or LoadNewData calls Initialize, which is why the checkbox
        /// handlers and the Validating handler test it before use.
        /// </summary>
        private PmodSSConnection pmodSSConnection;

        private PmodSSConnection PresentationModel
        {
            get { return pmodSSConnection; }
            set { pmodSSConnection = value; }
        }
        /// <summary>
        /// Follows the model's unsaved-change flag; it reads PresentationModel directly, so the
        /// model must already exist when the base class reads it.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }
        #endregion

        #region Methods

        #region Private
        /// <summary>
        /// Each call wraps the model's current Server and StorageServer in new one-item lists, so
        /// the controls rebind to whatever instances the model holds at that moment. It runs again
        /// after a cancel, when the model may have swapped those instances.
        /// </summary>
        private void InitDataBindingSource()
        {
            SafeSetBindingListToBindingSource(serverBindingSource,
                new BindingList<Server>{PresentationModel.SelectedServer});
            SafeSetBindingListToBindingSource(storageServerBindingSource,
                new BindingList<StorageServer>{PresentationModel.SelectedStorageServer});
            cboSite.Properties.DataSource = PresentationModel.CustomSites;
        }
        /// <summary>
        /// Subscribes every model event that Uninitialize later removes, and registers both binding
        /// sources by entity type with the base page. The last two calls bring the enabled state of
        /// the host-name and streaming controls into line with the checkboxes before any data
        /// arrives.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodSSConnection(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            AddBindingSourceInstance<Server>(serverBindingSource);
            AddBindingSourceInstance<StorageServer>(storageServerBindingSource);
            
            EnableHostNameControls(chkHostName.Checked);
            EnableStreamingAddressControls(chkUseStreamingAddress.Checked);
        }
        /// <summary>
        /// Reached from Dispose through BeforeDisposeComponents, so it must tolerate a page that
        /// was never loaded. The binding-source registrations are removed even when no model
        /// exists.
        /// </summary>
        private void Uninitialize()
        {
            if(PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.Dispose();
            }
            RemoveBindingSourceInstance<Server>();
            RemoveBindingSourceInstance<StorageServer>();
        }
        private void BeforeDisposeComponents(bool disposing)
        {
            // Set first so that checkbox CheckedChanged events raised while controls are torn down
            // return early instead of writing into a model that is being disposed.
            ControlDisposing = disposing;
            Uninitialize();
        }
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive on a worker thread; the call is re-posted to the UI thread
            // through Invoke with the same arguments, then this call returns.
            if (InvokeRequired)
            {
                var d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, enableApply, enableCancel);
                return;
            }
            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }
        /// <summary>
        /// The two addressing modes exclude each other: checking the box enables the host-name
        /// field and disables the server IP field, and unchecking does the reverse.
        /// </summary>
        private void EnableHostNameControls(bool use)
        {
            lblHostName.Enabled = use;
            txtHostName.Enabled = use;
            
            lblServerIP.Enabled = !use;
            txtServerIP.Enabled = !use;
        }
        private void EnableStreamingAddressControls(bool enable)
        {
            lblStreamingAddress.Enabled = enable;
            txtStreamingIP.Enabled = enable;
        }
        private void ClearErrors()
        {
            lblError.Visible = false;
            dxErrorProvider1.ClearErrors();
        }
        /// <summary>
        /// Runs on every selection change and so overrides the designer limits; the host-name limit
        /// of 50 here replaces the designer's 30.
        /// </summary>
        private void InitControlsRange()
        {
            txtName.Properties.MaxLength = 80;
            txtHostName.Properties.MaxLength = 50;
        }
        /// <summary>
        /// A record being added is committed through EndNew, an existing one through SaveChanges.
        /// Either path is expected to finish by raising SaveChangesFinished.
        /// </summary>
        private void SaveChanges()
        {
            if (PresentationModel.IsAddingNew)
                PresentationModel.EndNew();
            else
                PresentationModel.SaveChanges();
        }
        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
                PresentationModel.CancelNew();
            else
                PresentationModel.CancelChanges();
        }
        /// <summary>
        /// Rebuilds the tree from the model's relay list in column order local address, public
        /// address, port. The add, remove and focus handlers rely on that column order.
        /// </summary>
        private void LoadRelayServer()
        {
            lstRelayServer.Nodes.Clear();
            foreach (StreamingRelayServer server in PresentationModel.StreamingRelayServers)
            {
                lstRelayServer.AppendNode(new object[]{server.RelayServerLocalAdress,server.RelayServerPublicAddress,server.RelayServerPort},null);       
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// For an already loaded page, a request for the same server ID while edits are pending
        /// returns without reloading, so the pending edits stay in the controls. A different server
        /// ID, or no pending edits, reloads through the model.
        /// </summary>
        public void LoadData(PmodConfigManager model, Server server)
        {
            if (PresentationModel == null)
                Initialize(model);
            else if (PresentationModel.IsUnsavedChanges && PresentationModel.SelectedServer.ID == server.ID)
                return;
            PresentationModel.LoadData(server);
        }
        /// <summary>
        /// Puts the model into adding mode; the model's SelectedObjectChanged then enables Apply
        /// and Cancel straight away.
        /// </summary>
        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType)
        {
            if (PresentationModel == null)
                Initialize(model);
            PresentationModel.AddNew(nodeType);
        }
        #endregion

        #region Event handlers
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown.
            e.Messages[0].ShowMessageBox(this);
        }
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }
            // Commits any pending edits in the binding sources, then resets them, before deciding
            // what to do with the page.
            EndEditBindingSources();
            ResetEditBindingSources();
            // After a new record is saved inside a popup, the popup gets OK with the saved Server
            // as its value, and the page disposes itself. Otherwise the page stays open, clears
            // errors, reloads the relay list, disables both buttons and moves focus past the
            // button bar.
            if (PresentationModel.IsAddingNew)
            {
                var popForm = FindForm() as IPopupForm;
                if (popForm != null)
                {
                    popForm.DialogResult = DialogResult.OK;
                    popForm.DialogValue = PresentationModel.SelectedServer;
                }
                Dispose();
            }
            else
            {
                ClearErrors();
                LoadRelayServer();
                ChangeButtonStatus(false, false);
                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }
            // Rebinds first because the cancelled edits leave the model holding restored entities
            // that the old binding lists do not point to.
            InitDataBindingSource();
            if (PresentationModel.IsAddingNew)
            {
                var popForm = FindForm() as IPopupForm;
                if (popForm != null)
                    popForm.DialogResult = DialogResult.Cancel;
                Dispose();
            }
            else
            {
                ClearErrors();
                // The checkboxes are not data-bound, so they are reset from the model by hand;
                // their handlers then re-apply the enabled states.
                chkHostName.Checked = PresentationModel.IsUseHostName();
                chkUseStreamingAddress.Checked = PresentationModel.UseStreamingAddress;
                LoadRelayServer();
                ChangeButtonStatus(false, false);
                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit reported by the model enables both Apply and Cancel.
            ChangeButtonStatus(enableApply : true, enableCancel : true);
        }
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitControlsRange();
            ClearErrors();
            InitDataBindingSource();
            chkHostName.Checked = PresentationModel.IsUseHostName();
            chkUseStreamingAddress.Checked = PresentationModel.UseStreamingAddress;
            // Loading an existing record starts with both buttons disabled; a new record starts
            // with both enabled so it can be saved or dropped without first being edited.
            if (!PresentationModel.IsAddingNew)
                ChangeButtonStatus(false, false);
            else
            {
                ChangeButtonStatus(true, true);
            }
            LoadRelayServer();
        }
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            ClearErrors();
            foreach (ValidationError error in errorList)
            {
                // A property name that is not an EntityField member has no control to mark, so its
                // message is shown in a dialog instead.
                if(!Enum.IsDefined(typeof(EntityField), error.PropertyName))
                    CustomMessageBox.Show(error.ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    var field = (EntityField)Enum.Parse(typeof(EntityField), error.PropertyName);
                    Control control = null;
                    // For example, a PropertyName of "Server_Port" parses to
                    // EntityField.Server_Port and puts the error icon on spinServerPort.
                    // StorageServer_RemoteLogin maps to no control, so it only makes the error
                    // label visible.
                    switch (field)
                    {
                        case EntityField.Server_SiteID:
                            control = cboSite;
                            break;
                        case EntityField.StorageServer_Name:
                            control = txtName;
                            break;
                        case EntityField.Server_HostName:
                            control = txtHostName;
                            break;
                        case EntityField.Server_IP:
                            control = txtServerIP;
                            break;
                        case EntityField.Server_Port:
                            control = spinServerPort;
                            break;
                        case EntityField.StorageServer_TCPLivePort:
                            control = spinTCPLivePort;
                            break;
                        case EntityField.StorageServer_TCPPlaybackPort:
                            control = spinTCPPlaybackPort;
                            break;
                        case EntityField.StorageServer_RemoteLogin:
                            break;
                    }
                    if (control != null)
                        dxErrorProvider1.SetError(control, error.ErrorMessage);
                    lblError.Visible = true;
                }
            }
        }    
        private void PageSSConnection_Validating(object sender, CancelEventArgs e)
        {
            // Does nothing unless the model exists and holds unsaved changes.
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;
            CustomDialogResult dialogResult = CustomDialogResult.No;
            // The prompt appears only for existing records. When adding, the result stays No, so
            // leaving the page discards the new record without asking.
            if (!PresentationModel.IsAddingNew)
                dialogResult = CustomMessageBox.Show(
                    Resources.ChangedPropertySaveIt,
                    Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch(dialogResult)
            {
                case CustomDialogResult.Yes:
                    // A Yes answer with data that fails the model's check cancels validation, so
                    // focus stays on this page.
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
        private void chkHostName_CheckedChanged(object sender, EventArgs e)
        {
            // Checks the disposal flag before anything else; the model write is then skipped when
            // no model exists yet, though the control states are still updated.
            if (ControlDisposing) return;
            if(PresentationModel!=null)
                PresentationModel.UseHostName = chkHostName.Checked;
            EnableHostNameControls(chkHostName.Checked);
        }
        private void chkUseStreamingAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing) return;
            if(PresentationModel!=null)
                PresentationModel.UseStreamingAddress = chkUseStreamingAddress.Checked;
            EnableStreamingAddressControls(chkUseStreamingAddress.Checked);
        }
        private void cboSite_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                //Popup new screen for add new site.
                case ButtonPredefines.Plus:
                    // The Plus button opens the site page in a modal popup. The site now assigned
                    // to the server is locked there and loaded for editing.
                    var popForm = new PopupForm();
                    var controlSite = new PageSitePopup();
                    //Lock the site that is assigned to the Server
                    Site s = PresentationModel.GetSiteBySelectedServer();
                    if(s != null)
                        controlSite.LockSites.Add(s);
                    controlSite.InitConfigPage(PresentationModel.ConfigManager);
                    controlSite.LoadData(s);
                    popForm.Text = Resources.SiteInformation;
                    popForm.LoadConfigPage(controlSite);
                    DialogResult dr = popForm.ShowDialog();
                    // Refreshes the site list whatever the dialog result, since sites may have
                    // changed in the popup. A site is selected only when the popup returns OK with
                    // a chosen site.
                    PresentationModel.UpdateSites();
                    if (dr == DialogResult.OK && controlSite.SelectedSite != null)
                        cboSite.EditValue = controlSite.SelectedSite.ID;
                    popForm.Dispose();
                    break;
                case ButtonPredefines.Delete:
                    // Delete clears the site by writing 0 to the entity's SiteID directly rather
                    // than through the lookup control.
                    PresentationModel.SelectedServer.SiteID = 0;
                    break;
                case ButtonPredefines.Combo:
                    break;
            }
        }
        
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {          
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Apply does nothing when the model's check fails; the model is then expected
                    // to report the problems, for example through ValidationError.
                    if (!PresentationModel.IsSaveOK())
                        return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        private void btnAddRelayServer_Click(object sender, EventArgs e)
        {
            // The tree node and the model entity are built from the same editor values, with no
            // check for duplicates or empty addresses. The new entity is tied to the selected
            // storage server by ID.
            lstRelayServer.AppendNode(new object[]{relayLocalIPController.Text,relayPublicIPController.Text,spinEditRelayServerPort.Value},null);
            //Add new StreamingRelayServer 
            var server = new StreamingRelayServer();
            server.StorageServerID = PresentationModel.SelectedStorageServer.ID;
            server.RelayServerLocalAdress = relayLocalIPController.Text;
            server.RelayServerPublicAddress = relayPublicIPController.Text;
            server.RelayServerPort = Convert.ToInt32(spinEditRelayServerPort.Value);
            PresentationModel.StreamingRelayServers.Add(server);
        }

        private void btnRemoveRelayServer_Click(object sender, EventArgs e)
        {
            if (lstRelayServer.FocusedNode == null)
                return;
            // Finds the entity by comparing the focused node's three display texts with each
            // entity's fields, port compared as an integer. With duplicate entries only the first
            // match is removed, and the loop stops after that.
            foreach (StreamingRelayServer server in PresentationModel.StreamingRelayServers)
            {
                if (lstRelayServer.FocusedNode.GetDisplayText(colLocalIP) == server.RelayServerLocalAdress &&
                    lstRelayServer.FocusedNode.GetDisplayText(colPublicIP) == server.RelayServerPublicAddress &&
                    Convert.ToInt32(lstRelayServer.FocusedNode.GetDisplayText(colServerPort)) == server.RelayServerPort)
                {
                    PresentationModel.StreamingRelayServers.Remove(server);
                    lstRelayServer.DeleteNode(lstRelayServer.FocusedNode);
                    break;
                }
            }
        }

        private void lstRelayServer_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (lstRelayServer.FocusedNode == null)
                return;
            // Copies the focused row back into the editors; the port is parsed from the cell's
            // display text, so it must hold a plain number.
            relayLocalIPController.Text = lstRelayServer.FocusedNode.GetDisplayText(colLocalIP);
            relayPublicIPController.Text = lstRelayServer.FocusedNode.GetDisplayText(colPublicIP);
            spinEditRelayServerPort.Value = Convert.ToDecimal(lstRelayServer.FocusedNode.GetDisplayText(colServerPort));
        
        }
        #endregion
        #endregion
        
    }
}
