/*
 * Configuration page where the user picks a storage server, copies its system key, and registers
 * or removes license keys typed or pasted into a memo box. All data goes through a PmodVALicense
 * presentation model that is created on the first LoadData call. The page subscribes to the
 * model's events and turns them into button states, message boxes and reloads of the license grid.
 * The license grid is master-detail with its levels supplied by the MasterRow handlers: each
 * license row has one child, its capacity, shown in one of two card views depending on activation.
 * When the model is adding new and the page sits in a popup form, finishing a save or cancel sets
 * the popup's result and disposes the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Entities;

using License = Teldalia.Common.Entities.License;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageVALicenseSetting : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Backing field for PresentationModel; it stays null until the first LoadData runs
        /// Initialize, which is why Uninitialize and the Validating handler check for null.
        /// </summary>
        private PmodVALicense pmodVALicense;

        public PageVALicenseSetting()
        {
            // Must run before the mask lines, because txtVALicense is only created here. The cast
            // reaches the memo's mask so input is restricted by a regular-expression pattern.
            InitializeComponent();
            ((RepositoryItemTextEdit)txtVALicense.Properties).Mask.EditMask = "[A-Z0-9]{{270}}";
            ((RepositoryItemTextEdit)txtVALicense.Properties).Mask.MaskType = MaskType.RegEx;
        }

        #region Properties

        protected PmodVALicense PresentationModel
        {
            get { return pmodVALicense; }
            set { pmodVALicense = value; }
        }
        

        #endregion


        #region methods

        /// <summary>
        /// Builds the model from the config manager model and binds the storage-server lookup to
        /// CustomStorageServers. Each event subscribed here is removed again in Uninitialize, so
        /// any new subscription needs a matching removal there.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {            
            PresentationModel = new PmodVALicense(model);

            //Initialize Combo Box
            cboStorageServer.Properties.DataSource = PresentationModel.CustomStorageServers;

            // Initialize Presentation Model
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;            
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
        }

        /// <summary>
        /// Reached from Dispose through BeforeDisposeComponents. Handlers are detached before the
        /// model is disposed so that no model event can reach a page that is being torn down.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;

                PresentationModel.Dispose();
            }
        }

        private void SaveChanges()
        {
            // Completion is reported through SaveChangesFinished, whose handler checks
            // InvokeRequired, so it can arrive on a thread other than the UI thread.
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {                   
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Re-enters itself on the UI thread when called from another thread. enableApply also
        /// drives the Register button; the other controls follow the grid and the selected server
        /// instead. Example: after LoadData with two licenses and a selected server, Apply, Cancel
        /// and Register are off, while Delete, the memo and Paste are on.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, new object[] {enableApply, enableCancel});
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
                
                btnRegisterLicense.Enabled = enableApply;
                // With zero rows in the license list there is nothing to delete, so the button is
                // disabled.
                btnDeleteLicense.Enabled = gridLicenseList.RowCount > 0;
                txtVALicense.Enabled = (PresentationModel.SelectedStorageServer != null);
                btnPasteFromClipBoard.Enabled = txtVALicense.Enabled;
            }
        }

        /// <summary>
        /// Rebinds the grid to the current server's licenses and shows its system key. When the
        /// memo held text, clearing it raises txtVALicense_EditValueChanged, which turns Register
        /// off.
        /// </summary>
        private void LoadStorageServerLicense()
        {
            gridLicense.DataSource = PresentationModel.Licenses;
            txtSSSystemID.Text = PresentationModel.SystemKey;
            txtVALicense.Text = string.Empty;
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Called first in the designer's Dispose, so the model is detached before the designer
        /// components are disposed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            Uninitialize();
        }

        #endregion


        #region IConfigPage Members

        /// <summary>
        /// Only the first call uses model to build the presentation model; later calls reuse the
        /// existing one and ignore the argument.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            if (PresentationModel == null)
                Initialize(model);

            txtVALicense.Text = string.Empty;
            PresentationModel.Load(TeldaliaNodeType.License);
            
            ChangeButtonStatus(false, false);
        }

        #endregion


        #region Event handlers

        /// <summary>
        /// Apply and Cancel are offered only while the model is adding a new object; otherwise a
        /// selection change leaves both disabled.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
                return;
            }

            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// In adding-new mode, hands the selected storage server to a hosting popup as an OK result
        /// and disposes the page. Otherwise it disables the buttons and moves focus back into the
        /// page.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new[] {sender, e});
            }
            else
            {
                // End edit in BindingSource
                EndEditBindingSources();

                // Reset binding source
                // Do not put this statement after 'Dispose()'
                ResetEditBindingSources();

                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm popup = FindForm() as IPopupForm;
                    if (popup != null)
                    {
                        popup.DialogResult = DialogResult.OK;
                        popup.DialogValue = PresentationModel.SelectedStorageServer;
                    }
                    
                    this.Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                    Focus();
                    // Searches forward from pageButtons1, counting only tab stops, looking into
                    // nested controls and wrapping around, so focus lands on the first focusable
                    // field.
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Binding sources are reverted and the grid is reloaded before any dispose decision, so
        /// the page shows the stored licenses again.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new[] {sender, e});
            }
            else
            {
                // Reload Data
                CancelEditBindingSources();
                ResetEditBindingSources();
                LoadStorageServerLicense();

                // Stops here while the control is being disposed, so the popup and focus steps do
                // not run on a page that is going away.
                if (Disposing)
                    return;

                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm popup = FindForm() as IPopupForm;
                    if (popup != null)
                    {
                        popup.DialogResult = DialogResult.Cancel;
                    }
                    this.Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                    Focus();
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error is shown; the handler expects the list to hold at least one
            // entry.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Shows only the first message, with this page as owner; Messages must not be empty.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any change to editable data turns on Apply, Cancel and Register together.
            ChangeButtonStatus(true, true);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Returns without saving when the model rejects the current data.
                    if (!PresentationModel.IsSaveOK()) return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Pending changes for the previous server are discarded before switching. ItemIndex
        /// indexes CustomStorageServers directly, which matches because that list is the lookup's
        /// DataSource.
        /// </summary>
        private void cboStorageServer_EditValueChanged(object sender, EventArgs e)
        {
            if (PresentationModel.IsUnsavedChanges)
                PresentationModel.CancelChanges();

            PresentationModel.SelectedStorageServer = PresentationModel.CustomStorageServers[cboStorageServer.ItemIndex];

            LoadStorageServerLicense();

            //Clear button status
            ChangeButtonStatus(false, false);
        }

        private void txtVALicense_EditValueChanged(object sender, EventArgs e)
        {
            // Register follows the memo text, so typing or pasting can enable it even when
            // ChangeButtonStatus has turned it off.
            btnRegisterLicense.Enabled = (txtVALicense.Text != string.Empty);
        }

        /// <summary>
        /// Runs when focus leaves the page. In adding-new mode no question is asked: result stays
        /// No, so the unsaved changes are cancelled.
        /// </summary>
        private void PageVALicenseSetting_Validating(object sender, CancelEventArgs e)
        {
            // Must verify 'PresentationModel' is null or not.
            // For saving or discarding changes.
            if (PresentationModel == null || (!PresentationModel.IsUnsavedChanges))
                return;

            CustomDialogResult result = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                                               Resources.MsgTitleSave,
                                               MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // A failed save check cancels validation, which keeps focus on the page so the
                    // data can be corrected.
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

        private void gridLicenseList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Enabled on any selection change, including one that clears the selection; the delete
            // handler does nothing when no rows are selected.
            btnDeleteLicense.Enabled = true;
        }

        private void gridLicenseList_DataSourceChanged(object sender, EventArgs e)
        {
            if (gridLicenseList.DataSource != null)
            {
                gridLicenseList.ExpandMasterRow(gridLicenseList.FocusedRowHandle);
            }
        }

        private void gridLicenseList_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            // The row handle is used directly as an index into PresentationModel.Licenses, the
            // list the grid is bound to.
            License licensesItem = PresentationModel.Licenses[e.RowHandle];

            // Each license gets a one-element child list holding its capacity; a capacity of
            // another type becomes null through the as cast.
            e.ChildList = new List<UDPVCALicenseCapacity> { licensesItem.Capacity as UDPVCALicenseCapacity };
        }

        private void gridLicenseList_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            // Each license row has exactly one detail relation, the capacity list from the
            // child-list handler.
            e.RelationCount = 1;
        }

        private void gridLicenseList_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            // An invalid handle has no license behind it, so it gets an empty name instead of an
            // index lookup.
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.RelationName = string.Empty;
                return; 
            }
            e.RelationName = PresentationModel.Licenses[e.RowHandle].LicenseKey;
        }

        private void gridLicenseList_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            // The view is chosen per row: activated licenses get summary, features, channel count
            // and expiry; others get only the activation message.
            License licensesItem = PresentationModel.Licenses[e.RowHandle];
           
            var vcaCapacity = licensesItem.Capacity as UDPVCALicenseCapacity;

            // Condition 2: license is activated
            if (vcaCapacity.VCAIsActivated)
            {
                e.DefaultView = cardLicenseDetail;                
            }
            else
            {
                //Condition 1: license is not activated
                e.DefaultView = cardLicenseNotActivated; 
            }
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // The system ID box is read-only, but it can still be selected and copied to the
            // clipboard.
            txtSSSystemID.SelectAll();
            txtSSSystemID.Copy();
        }

        private void btnPasteFromClipBoard_Click(object sender, EventArgs e)
        {
            // Cleared first so the clipboard text replaces the old key rather than being inserted
            // at the caret.
            txtVALicense.Text = "";
            txtVALicense.Paste();
        }

        private void btnRegisterLicense_Click(object sender, EventArgs e)
        {
            // The memo is cleared only on success, so a rejected key stays in place for
            // correction.
            if (PresentationModel.RegisterLicense(txtVALicense.Text))
            {
                txtVALicense.Text = "";
            }
        }

        private void btnDeleteLicense_Click(object sender, EventArgs e)
        {
            // Only the first selected row's key is unregistered, even when several rows are
            // selected.
            int[] selectedRows = gridLicenseList.GetSelectedRows();
            if (selectedRows.Length > 0)
            {
                var licenseKey = (string)gridLicenseList.GetRowCellValue(selectedRows[0], colLicenseKey);
                PresentationModel.UnregisterLicense(licenseKey);
            }
        }

        #endregion
       
    }
}
