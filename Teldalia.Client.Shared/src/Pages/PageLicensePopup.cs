/*
 * A license-entry page hosted in a popup form. LoadNewData attaches a presentation model on first
 * use, subscribes to its events and asks it to start a new license for the given server. When the
 * model reports a selected object, the page rebinds its binding sources and system-key list.
 * Pressing OK, or leaving the page with unsaved changes, runs the model's save check and EndNew.
 * The model's finish events then re-enable the page, settle the binding sources, hand the result
 * to the popup and dispose the page, and disposal unsubscribes from the model and disposes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Pages {
  public partial class PageLicensePopup : global::Teldalia.Client.Shared.Pages.BindingPageBase {
    public PageLicensePopup() {
      InitializeComponent();

      // Replaces the mask loaded from resources with a regex of two uppercase-alphanumeric groups
      // joined by a hyphen. The doubled braces escape to literal braces, so part lengths 5 and 5
      // give "[A-Z0-9]{5}-[A-Z0-9]{5}".
      txtLicense.Properties.Mask.EditMask = String.Format("[A-Z0-9]{{{0}}}-[A-Z0-9]{{{1}}}", Common.UnmanagedLibraries.SecurityLibrary.LicenseFirstPartLength, Common.UnmanagedLibraries.SecurityLibrary.LicenseSecondPartLength);
      txtLicense.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
    }

    protected Interfaces.PresentationModel.IPmodLicensePopup PresentationModel {
      get { return pmodLicensePopup; }
      set { pmodLicensePopup = value; }
    }

    /// <summary>
    /// Dispose in the designer part calls this before the components are disposed, whatever the
    /// disposing flag is.
    /// </summary>
    void BeforeDisposeComponents(bool disposing) {
      Uninitialize();
    }
    /// <summary>
    /// Runs only while PresentationModel is null, through LoadNewData. A second call would
    /// subscribe every handler twice.
    /// </summary>
    void Initialize(Interfaces.PresentationModel.IPmodLicensePopup pmod) {
      PresentationModel = pmod;

      PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
      PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
      PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
      PresentationModel.MessageRaised += PresentationModel_MessageRaised;
      PresentationModel.ValidationError += PresentationModel_ValidationError;

      // Connecting page and presentation model.
      AddBindingSourceInstance<Interfaces.PresentationModel.IPmodLicensePopup>(pmodBindingSource);
      AddBindingSourceInstance<Common.Entities.License>(licenseBindingSource);
    }

    /// <summary>
    /// Handlers are removed before the model is disposed. The binding-source instances are removed
    /// even when no model was ever attached.
    /// </summary>
    void Uninitialize() {
      if(PresentationModel != null) {
        PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
        PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
        PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
        PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
        PresentationModel.ValidationError -= PresentationModel_ValidationError;

        PresentationModel.Dispose();
      }

      // Disconnecting page and presentation model.
      RemoveBindingSourceInstance<Interfaces.PresentationModel.IPmodLicensePopup>();
      RemoveBindingSourceInstance<Common.Entities.License>();
    }

    /// <summary>
    /// Disables the page until SaveChangesFinished enables it again. Validating is detached around
    /// the Enabled change so the prompt handler cannot run during that change.
    /// </summary>
    void SaveChanges() {
      PresentationModel.EndNew();

      // We have to disable the form since we use this page inside a popup form.
      this.Validating -= PageLicensePopup_Validating;
      Enabled = false;
      this.Validating += PageLicensePopup_Validating;
    }

    void CancelChanges() {
      PresentationModel.CancelNew();
    }

    void InitDataBindingSource() {
      // Each binding source gets a one-item list: the model itself, and the license it currently
      // holds.
      SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<Interfaces.PresentationModel.IPmodLicensePopup>() { PresentationModel });
      SafeSetBindingListToBindingSource(licenseBindingSource, new BindingList<Common.Entities.License>() { PresentationModel.SelectedLicense });
     
      lookUpEditSystemKey.Properties.DataSource = PresentationModel.SystemKeyItems;
    }
    
    public void LoadNewData(Interfaces.PresentationModel.IPmodLicensePopup model, Common.Entities.Server server) {
      if(PresentationModel == null)
        Initialize(model);

      PresentationModel.AddNew(server);
    }

    void PageLicensePopup_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // With no model or no unsaved changes there is nothing to ask, and the page may lose focus
      // freely.
      if(PresentationModel == null || !PresentationModel.IsUnsavedChanges)
        return;

      // While a new license is being added the user is not asked. The result stays No, so the
      // pending new license is cancelled.
      CustomDialogResult result = CustomDialogResult.No;
      if(!PresentationModel.IsAddingNew)
        result = CustomMessageBox.Show(this, Resources.ChangedPropertySaveIt,
          Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

      switch(result) {
        case CustomDialogResult.Yes:
          // A failed save check cancels validation, so focus stays on the page.
          if(!PresentationModel.IsSaveOK()) {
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

    void pageButtons1_ButtonClick(object sender, ButtonEventArgs e) {
      switch(e.ClickedButtonType) {
        case PageButton.OK:
          if(!PresentationModel.IsSaveOK())
            return;
          SaveChanges();
          break;
      }
    }

    void PresentationModel_SelectedObjectChanged(object selectedObject) {
      InitDataBindingSource();

      // The label shows only when a license exists and its current capacity is a trial.
      if(PresentationModel.DataModel.LicenseManager.HaveLicense && PresentationModel.DataModel.LicenseManager.CurrentCapacity.IsTrialLicense)
        lblTrialLicenseExpired.Visible = true;
      else
        lblTrialLicenseExpired.Visible = false;
    }

    void PresentationModel_SaveChangesFinished(object sender, EventArgs e) {
      // Model events may arrive on another thread, so the handler re-invokes itself on the UI
      // thread before it touches any control.
      if(InvokeRequired) {
        this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
        return;
      }

      // We remove this event since this model is used for a popup form.
      this.Validating -= PageLicensePopup_Validating;

      Enabled = true;

      // We enable this event, when done.
      this.Validating += PageLicensePopup_Validating;

      EndEditBindingSources();
      ResetEditBindingSources();

      // In adding mode the popup receives OK and the saved license as its value. The page then
      // disposes itself, which also runs Uninitialize.
      if(PresentationModel.IsAddingNew) {
        IPopupForm dialog = FindForm() as IPopupForm;
        if(dialog != null) {
          dialog.DialogResult = DialogResult.OK;
          dialog.DialogValue = PresentationModel.SelectedLicense;
        }

        Dispose();
      }
    }

    void PresentationModel_CancelChangesFinished(object sender, EventArgs e) {
      if(InvokeRequired) {
        this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
        return;
      }

      CancelEditBindingSources();
      ResetEditBindingSources();

      // Stops here when the page is already being disposed.
      if(Disposing)
        return;

      if(PresentationModel.IsAddingNew) {
        IPopupForm dialog = FindForm() as IPopupForm;
        if(dialog != null)
          dialog.DialogResult = DialogResult.Cancel;

        this.Dispose();
      }
    }

    /// <summary>
    /// Only the first error in the list is shown.
    /// </summary>
    void PresentationModel_ValidationError(List<global::Teldalia.Client.Shared.EventHandlers.ValidationError> errorList) {
      CustomMessageBox.Show(this, errorList[0].ErrorMessage, Resources.MsgTitleInformation,
          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    void PresentationModel_MessageRaised(object sender, EventHandlers.MessageRaisedEventArgs e) {
      // Only the first raised message is displayed.
      e.Messages[0].ShowMessageBox(this);
    }
  }
}
