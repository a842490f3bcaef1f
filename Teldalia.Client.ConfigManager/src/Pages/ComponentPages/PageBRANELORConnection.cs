/*
 * A Windows Forms page that edits one Server entity through a PmodBRANELORConnection presentation
 * model. The first LoadData or LoadNewData call creates the model and subscribes to its events,
 * and the SelectedObjectChanged handler then rebinds the editors to the selected server. Edits
 * flow through data bindings into the entity, and EditableDataChanged turns on Apply and Cancel.
 * Apply, Cancel and the Validating prompt call EndNew/SaveChanges or CancelNew/CancelChanges
 * depending on IsAddingNew. The finished handlers then reset the binding sources and either close
 * a hosting popup or disable the buttons, and Dispose unhooks the model before the designer
 * components go.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// This page edits how one server is reached: host name or IP address, port, and site. It
    /// prompts before unsaved edits are left.
    /// </summary>
    public class PageBRANELORConnection : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Backing field of PresentationModel, null until the first LoadData or LoadNewData call.
        /// Several members read this field directly instead of going through the property.
        /// </summary>
        private PmodBRANELORConnection pmodBRANELORConnection;

        /// <summary>
        /// Only the designer controls are built here. No model exists until LoadData or LoadNewData
        /// supplies a PmodConfigManager.
        /// </summary>
        public PageBRANELORConnection()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Tab cycling stays inside this page only while there are unsaved changes.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return pmodBRANELORConnection.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// The same object as the pmodBRANELORConnection field. In this class its setter is used
        /// only by Initialize.
        /// </summary>
        protected PmodBRANELORConnection PresentationModel
        {
            get { return pmodBRANELORConnection; }
            set { pmodBRANELORConnection = value; }
        }

        #endregion

        #region Internal Methods

        private void InitDataBindingSource()
        {
            // The binding source always holds a one-item list with only the selected server. A new
            // list is set for each selection, so the bound editors follow the current server.
            SafeSetBindingListToBindingSource(serverBindingSource, new BindingList<Server>() { PresentationModel.SelectedServer });
            // The site lookup lists the model's CustomSites. Its ValueMember SiteID is matched
            // against the SiteID bound from the selected server.
            this.cboSite.Properties.DataSource = PresentationModel.CustomSites;
        }

        /// <summary>
        /// Runs once, from LoadData or LoadNewData when no model exists yet. The model is created
        /// from the config manager and its events are wired before any data is loaded.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodBRANELORConnection(model);
            // Each subscription here is removed in Uninitialize. Both lists must be kept in step.
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(this.PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished +=new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised +=new MessageRaisedEventHandler(PresentationModel_MessageRaised);


            // Registers the server binding source with the base page. Uninitialize removes it
            // again with RemoveBindingSourceInstance<Server>.
            AddBindingSourceInstance<Server>(serverBindingSource);

            // The enabled state of the host name and IP editors is synced to the check box's
            // current value, because CheckedChanged has not fired yet.
            UseHostName(chkHostName.Checked);
        }

        /// <summary>
        /// Undoes Initialize. The null check covers a page disposed before any data was loaded,
        /// where only the binding source registration is removed.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= this.PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= this.PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= this.PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                // The page owns the presentation model and disposes it together with itself.
                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<Server>();
        }

        /// <summary>
        /// Called first in Dispose. ControlDisposing is set before Uninitialize disposes the model,
        /// so handlers raised during teardown can tell that the page is going away.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// ChangeButtonCallback has this method's signature, so Invoke re-enters the method on the
        /// UI thread, where the else branch sets the two buttons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may be raised off the UI thread, so button changes are marshalled to
            // the control's thread.
            if (this.InvokeRequired)
            {
                ChangeButtonCallback callBack = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callBack, enableApply, enableCancel);
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Keeps the host-name pair and the IP pair mutually exclusive. True enables the host-name
        /// label and box and disables the IP ones, and false does the reverse. Only Enabled changes
        /// here, and the model flag is written by chkHostName_CheckedChanged.
        /// </summary>
        private void UseHostName(bool use)
        {
            if (use)
            {
                lblHostName.Enabled = true;
                txtHostName.Enabled = true;

                lblServerIP.Enabled = false;
                txtServerIP.Enabled = false;
            }
            else
            {
                lblHostName.Enabled = false;
                txtHostName.Enabled = false;
                
                lblServerIP.Enabled = true;
                txtServerIP.Enabled = true;
            }
        }
        private void InitControlsRange()
        {
            // The host name limit of 50 characters is applied again on every selection, matching
            // the designer value.
            this.txtHostName.Properties.MaxLength = 50;
        }

        /// <summary>
        /// Called from the Apply button and from the Yes branch of Validating, both only after
        /// IsSaveOK returned true.
        /// </summary>
        private void SaveChanges()
        {
            // A new server is committed with EndNew. An existing one is saved with SaveChanges.
            if (pmodBRANELORConnection.IsAddingNew)
                pmodBRANELORConnection.EndNew();

            else
                pmodBRANELORConnection.SaveChanges();
         }

        /// <summary>
        /// Called from the Cancel button and from the No branch of Validating, which is also taken
        /// without a prompt in add-new mode.
        /// </summary>
        private void CancelChanges()
        {
            // A new server is dropped with CancelNew. An existing one has its edits reverted.
            if (pmodBRANELORConnection.IsAddingNew)
                pmodBRANELORConnection.CancelNew();
            else
                pmodBRANELORConnection.CancelChanges();
        }

        #endregion

        #region Managment Method

        #region IConfigPage Members

        /// <summary>
        /// Example: with unsaved edits on server 7, LoadData(server 7) returns at once, while
        /// LoadData(server 9) loads server 9 and leaves the edits on 7 neither saved nor cancelled
        /// here. On a first call the model is created and wired before the load, so any events the
        /// load raises already reach this page.
        /// </summary>
        public void LoadData(PmodConfigManager model, Server server)
        {
            if (PresentationModel == null)
                Initialize(model);

            else if (PresentationModel.IsUnsavedChanges)
            {
                // With unsaved edits on the same server, the reload is skipped so those edits stay
                // on screen. Any other server is loaded even when edits are pending.
                if (PresentationModel.SelectedServer.ID == server.ID)
                    return;
            }

            PresentationModel.LoadData(server);
        }

        public void LoadNewData(PmodConfigManager model)
        {
            // The model is created on first use, so a page can start in add-new mode without a
            // prior LoadData.
            if (PresentationModel == null)
                Initialize(model);

            // AddNew puts the model into add-new mode. IsAddingNew then changes what Apply,
            // Cancel, Validating and both finished handlers do.
            PresentationModel.AddNew();
        }
        #endregion

        #endregion

        #region PresentationModel EventHandler

        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown.
            e.Messages[0].ShowMessageBox(this);
        }
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // The handler re-enters itself on the UI thread with the same arguments.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }
            else
            {
                // These base-class binding-source calls run in both modes, before the add-new
                // check decides how the page finishes.
                EndEditBindingSources();
                ResetEditBindingSources();
                // In add-new mode the page is hosted in a popup. The popup gets OK and the new
                // server as its value before the page disposes itself, so the caller can read the
                // result.
                if (pmodBRANELORConnection.IsAddingNew)
                {
                    IPopupForm frm = this.FindForm() as IPopupForm;
                    if (frm != null)
                    {
                        frm.DialogResult = DialogResult.OK;
                        frm.DialogValue = pmodBRANELORConnection.SelectedServer;
                    }
                    // Dispose unhooks the model events and disposes the model, so nothing on this
                    // page may be used after this call.
                    this.Dispose();
                }
                else
                {
                    // For an existing server the page stays open. With the changes saved there is
                    // nothing left to apply, so both buttons are turned off.
                    ChangeButtonStatus(false, false);
                    this.Focus();
                    // Focus moves to the first control after the buttons, because the Apply and
                    // Cancel buttons were just disabled and cannot hold focus.
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Mirrors the save handler, but it cancels the binding-source edits instead of ending
        /// them. In add-new mode it sets DialogResult.Cancel and no DialogValue.
        /// </summary>
        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();
                // Cancelling can finish while the page is being disposed. The popup and control
                // updates are skipped then to avoid touching controls that are being torn down.
                if (!Disposing)
                {
                    if (PresentationModel.IsAddingNew)
                    {
                        IPopupForm frm = this.FindForm() as IPopupForm;
                        if (frm != null)
                        {
                            frm.DialogResult = DialogResult.Cancel;
                        }
                        this.Dispose();
                    }
                    else
                    {
                        // The host-name check box has no data binding, so cancelling the binding
                        // sources does not reset it. It is read back from the model.
                        chkHostName.Checked = pmodBRANELORConnection.IsUseHostName();
                        ChangeButtonStatus(false, false);
                        this.Focus();
                        this.SelectNextControl(pageButtons1, true, true, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Any edit the model reports turns on both Apply and Cancel. ChangeButtonStatus moves the
        /// change to the UI thread when needed.
        /// </summary>
        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// The binding source is replaced before chkHostName is set. Setting Checked raises
        /// CheckedChanged only when the value differs, and that handler then writes the same value
        /// back to the model and toggles the editors.
        /// </summary>
        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Server pmodServer = (Server)selectedObject;
            
            InitControlsRange();

            InitDataBindingSource();

            chkHostName.Checked = this.PresentationModel.IsUseHostName();

            if (!pmodBRANELORConnection.IsAddingNew)
            {
                // An existing server starts with nothing to apply. A new one is already a change,
                // so Apply and Cancel are enabled at once.
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }


        void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown, and as information rather than as an
            // error.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        #endregion

        #region Control EventHandler

        /// <summary>
        /// user control validate event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PageBRANELORConnection_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nothing is asked when no model exists or nothing is unsaved, so leaving a clean page
            // goes ahead.
            if (PresentationModel == null || (!PresentationModel.IsUnsavedChanges))
                return;

            // NO is the default so that while a new server is being added no prompt appears and
            // leaving the page falls through to CancelChanges, which discards the new entry.
            CustomDialogResult result = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                // For an existing server the user chooses Yes to save, No to discard, or Cancel to
                // stay on the page.
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave
                                                                , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // The page is only left after a successful save. A failed check sets e.Cancel
                    // so focus stays here with the edits intact.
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

                // Cancel keeps the user on the page with the edits unsaved and untouched.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }


        private void chkHostName_CheckedChanged(object sender, EventArgs e)
        {
            // ControlDisposing is set in BeforeDisposeComponents. Check box changes raised during
            // teardown must not write to the model, which may already be disposed.
            if (ControlDisposing)
            {
                return;
            }

            if (PresentationModel != null)
            {
                // The model flag is set before the controls are toggled, so the model knows which
                // address field is in use.
                PresentationModel.UseHostName = chkHostName.Checked;
            }

            // The editors are toggled even without a model, so the check box works before any data
            // is loaded.
            UseHostName(chkHostName.Checked);
        }

        /// <summary>
        /// Handles the site lookup's extra buttons. Glyph opens a site popup and Delete clears the
        /// site, while any other button kind does nothing here.
        /// </summary>
        private void cboSite_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph:
                    // The popup form and its page are created for this click, and the form is
                    // disposed after ShowDialog returns.
                    PopupForm frm = new PopupForm();
                    PageSitePopup pageSite = new PageSitePopup();

                    // When this returns null, nothing is locked and the popup page is loaded with
                    // null.
                    Site selectSite = PresentationModel.GetSiteBySelectedServer();
                    if (selectSite != null)
                    {
                        // The site of the current server is passed as locked to the popup.
                        pageSite.LockSites.Add(selectSite);
                    }

                    pageSite.InitConfigPage(PresentationModel.ConfigManager);
                    pageSite.LoadData(selectSite);
                    frm.Text = Teldalia.Client.ConfigManager.Properties.Resources.SiteInformation;
                    frm.LoadConfigPage(pageSite);

                    DialogResult res = frm.ShowDialog();
                    // Sites are reloaded whatever the dialog result, because the popup may have
                    // created or changed sites even when it was closed without OK.
                    PresentationModel.UpdateSites();
                    // The bound value changes only when the popup returned OK and a site was
                    // picked. Otherwise the current SiteID stays as it was.
                    if (res == DialogResult.OK && pageSite.SelectedSite != null)
                    {
                        // Setting EditValue goes through the SiteID binding, so choosing a site in
                        // the popup marks the server as edited.
                        this.cboSite.EditValue = pageSite.SelectedSite.ID;
                    }

                    frm.Dispose();
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                    // SiteID 0 is written straight to the entity to clear the site.
                    PresentationModel.SelectedServer.SiteID = 0;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Apply saves only when IsSaveOK passes. On failure it returns with the buttons and edits
        /// left as they are. Cancel asks for no confirmation.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case Shared.Pages.PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;

                    SaveChanges();
                    break;
                case Shared.Pages.PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Not data-bound. Its state is copied from the model on selection and after cancel, and
        /// written to the model in CheckedChanged.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkHostName;
        private DevExpress.XtraEditors.TextEdit txtHostName;
        /// <summary>
        /// IP editor, bound to the server's IP property. TabStop is false in the designer.
        /// </summary>
        private Teldalia.Client.Shared.Controls.IPController txtServerIP;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Bound to SiteID. It lists the model's CustomSites, shows Name and matches on SiteID.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cboSite;
        /// <summary>
        /// Set to typeof(Server) at design time. At run time InitDataBindingSource replaces its
        /// list with the selected server. AllowNew is false, so new servers come from the model's
        /// AddNew, not from the binding source.
        /// </summary>
        private System.Windows.Forms.BindingSource serverBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblHostName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblServerIP;
        private DevExpress.XtraEditors.LabelControl lblServerPort;
        /// <summary>
        /// Port editor, bound to Port. The designer limits it to whole numbers from 1 to 65535.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinServerPort;
        /// <summary>
        /// Shows Apply and Cancel, and its clicks go to pageButtons1_ButtonClick.
        /// </summary>
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private ConfigPagePanel panContainer;

        protected override void Dispose(bool disposing)
        {
            // Events are unhooked and the model is disposed before the designer components go, so
            // no model event reaches a disposed control.
            BeforeDisposeComponents(disposing);

            // The designer container is disposed only for an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer puts the host-name check box and the host-name and IP editors in one table,
        /// the site lookup in a second and the port in a third, with the button bar, all inside
        /// panContainer. The four editors are bound to serverBindingSource with OnPropertyChanged,
        /// so each change of EditValue is written straight to the Server entity.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBRANELORConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.chkHostName = new DevExpress.XtraEditors.CheckEdit();
            this.txtHostName = new DevExpress.XtraEditors.TextEdit();
            this.serverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtServerIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblHostName = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblServerIP = new DevExpress.XtraEditors.LabelControl();
            this.lblServerPort = new DevExpress.XtraEditors.LabelControl();
            this.spinServerPort = new DevExpress.XtraEditors.SpinEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panContainer = new ConfigPagePanel();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinServerPort.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkHostName
            // 
            resources.ApplyResources(this.chkHostName, "chkHostName");
            this.tableLayoutPanel1.SetColumnSpan(this.chkHostName, 4);
            this.chkHostName.Name = "chkHostName";
            this.chkHostName.Properties.Appearance.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkHostName.Properties.AutoWidth = true;
            this.chkHostName.Properties.Caption = resources.GetString("chkHostName.Properties.Caption");
            this.chkHostName.CheckedChanged += new System.EventHandler(this.chkHostName_CheckedChanged);
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "HostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtHostName.Properties.Appearance.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtHostName.Properties.MaxLength = 50;
            // 
            // serverBindingSource
            // 
            this.serverBindingSource.AllowNew = false;
            this.serverBindingSource.DataSource = typeof(Teldalia.Common.Entities.Server);
            // 
            // txtServerIP
            // 
            resources.ApplyResources(this.txtServerIP, "txtServerIP");
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Properties.Appearance.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtServerIP.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "SiteID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSite.Properties.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseFont = true;
            this.cboSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons2"))), resources.GetString("cboSite.Properties.Buttons3"), ((int)(resources.GetObject("cboSite.Properties.Buttons4"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons5"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons6"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons7"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboSite.Properties.Buttons8"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("cboSite.Properties.Buttons9"), null, null, ((bool)(resources.GetObject("cboSite.Properties.Buttons10"))))});
            this.cboSite.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboSite.Properties.Columns"), resources.GetString("cboSite.Properties.Columns1"))});
            this.cboSite.Properties.DisplayMember = "Name";
            this.cboSite.Properties.NullText = resources.GetString("cboSite.Properties.NullText");
            this.cboSite.Properties.ShowHeader = false;
            this.cboSite.Properties.ValueMember = "SiteID";
            this.cboSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboSite_ButtonClick);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Name = "labelControl4";
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHostName.Appearance.Font")));
            this.lblHostName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblHostName.Name = "lblHostName";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblServerIP
            // 
            resources.ApplyResources(this.lblServerIP, "lblServerIP");
            this.lblServerIP.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblServerIP.Appearance.Font")));
            this.lblServerIP.Name = "lblServerIP";
            // 
            // lblServerPort
            // 
            resources.ApplyResources(this.lblServerPort, "lblServerPort");
            this.lblServerPort.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblServerPort.Appearance.Font")));
            this.lblServerPort.Name = "lblServerPort";
            // 
            // spinServerPort
            // 
            resources.ApplyResources(this.spinServerPort, "spinServerPort");
            this.spinServerPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinServerPort.Name = "spinServerPort";
            this.spinServerPort.Properties.Appearance.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinServerPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinServerPort.Properties.IsFloatValue = false;
            this.spinServerPort.Properties.Mask.EditMask = resources.GetString("spinServerPort.Properties.Mask.EditMask");
            this.spinServerPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinServerPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboSite, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblServerIP, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtServerIP, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblHostName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtHostName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkHostName, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblServerPort, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.spinServerPort, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.tableLayoutPanel3);
            this.panContainer.Controls.Add(this.tableLayoutPanel1);
            this.panContainer.Controls.Add(this.tableLayoutPanel2);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
            // 
            // PageBRANELORConnection
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(798, 674);
            this.Name = "PageBRANELORConnection";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageBRANELORConnection_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinServerPort.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
