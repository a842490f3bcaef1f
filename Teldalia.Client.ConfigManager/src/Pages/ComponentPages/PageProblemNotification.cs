/*
 * Edits three problem-notification settings, each an enable checkbox plus a period spinner limited
 * to 5 to 60, by binding the designer's controls through pmodBindingSource to a
 * PmodProblemNotification presentation model. LoadData creates and wires the model on its first
 * call, and the model's SelectedObjectChanged event then runs InitPageData to bind the data and
 * disable Apply and Cancel. Edits flow into the model as they happen; a PropertyChanged with
 * unsaved changes enables the buttons. Apply, Cancel or leaving the page with pending edits calls
 * into the model, and its finished events end or cancel the bindings and disable the buttons
 * again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageProblemNotification : Teldalia.Client.ConfigManager.ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Null until the first LoadData call creates it; Uninitialize and the Validating handler
        /// test for null before using it.
        /// </summary>
        private PmodProblemNotification pmodProblemNotification;

        public PageProblemNotification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Override para no permitir invocar el evento Validating sino se han hecho cambio a la informacion
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            // Reads the model directly, so it relies on LoadData having run first.
            get { return PresentationModel.IsUnsavedChanges; }
        }

        # region presentation model
        protected PmodProblemNotification PresentationModel
        {
            get { return pmodProblemNotification; }
            set { pmodProblemNotification = value; }
        }
        #endregion

        /// <summary>
        /// Called from Dispose before the designer components are disposed; it records the flag,
        /// then unhooks the model events and disposes the model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        #region local methods
	    private void InitDataBindingSource()
	    {
            // Wraps the single model in a one-item BindingList so the designer bindings, which use
            // OnPropertyChanged, write each checkbox and spinner edit straight into the model.
            SafeSetBindingListToBindingSource(this.pmodBindingSource, new BindingList<PmodProblemNotification> { this.PresentationModel });
	    }

        /// <summary>
        /// Every handler added here has a matching removal in Uninitialize, so a new subscription
        /// must be mirrored there.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodProblemNotification(model);
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.PropertyChanged += new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            AddBindingSourceInstance<PmodProblemNotification>(this.pmodBindingSource);
        }

        /// <summary>
        /// Removing with a freshly created delegate works because delegate equality compares target
        /// and method. The binding source registration is removed even when no model was ever
        /// created.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.PropertyChanged -= new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<PmodProblemNotification>();
        }

        /// <summary>
        /// Off the UI thread it calls itself through Invoke, which waits while the UI thread reruns
        /// this method and takes the else branch.
        /// </summary>
        private void ChangeButtonStatus(Boolean enableApply, Boolean enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }

            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Reapplies to all three period spinners the same 5 to 60 limits the designer sets.
        /// </summary>
        private void InitControlsRange()
        {
            this.spinVideoLossPeriod.Properties.MaxValue = 60;
            this.spinVideoLossPeriod.Properties.MinValue = 5;

            this.spinDeviceDisconnectionPeriod.Properties.MaxValue = 60;
            this.spinDeviceDisconnectionPeriod.Properties.MinValue = 5;

            this.spinSSDisconnectionPeriod.Properties.MaxValue = 60;
            this.spinSSDisconnectionPeriod.Properties.MinValue = 5;
        }

        /// <summary>
        /// The limits are set before the model is bound, and both buttons start disabled because
        /// freshly loaded data has no edits.
        /// </summary>
        private void InitPageData()
        {
            InitControlsRange();
            InitDataBindingSource();
            ChangeButtonStatus(false, false);
        }

        private void SaveChanges()
        {
            this.PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            this.PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Only the first call uses the model argument; later calls reuse the existing presentation
        /// model and just reload it for the user.
        /// </summary>
        public void LoadData(PmodConfigManager model, User user)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.LoadData(user);
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Commits pending control edits, resets the bindings so the controls reread the model,
        /// disables both buttons and moves focus to the control after the button bar in tab order.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired == true)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }

            else
            {
                EndEditBindingSources();
                ResetEditBindingSources();

                ChangeButtonStatus(false, false);

                this.Focus();
                this.SelectNextControl(this.pageButtons1, true, true, true, true);
            }

        }

        /// <summary>
        /// Same steps as the save path, except pending control edits are discarded instead of
        /// committed.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired == true)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();

                ChangeButtonStatus(false, false);

                this.Focus();
                this.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Shows only the first message; an empty Messages sequence makes ElementAt throw.
            e.Messages.ElementAt(0).ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitPageData();
        }

        /// <summary>
        /// Only enables the buttons; disabling happens when a save or cancel finishes or the page
        /// data is reinitialized.
        /// </summary>
        void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PresentationModel.IsUnsavedChanges)
            {
                ChangeButtonStatus(true, true);
            }
        }

        void PageProblemNotification_Validating(object sender, CancelEventArgs e)
        {
            // With no model or no unsaved changes, focus leaves without any prompt.
            if (PresentationModel == null)
            {
                return;
            }
            else if (PresentationModel.IsUnsavedChanges == false)
            {
                return;
            }

            // Defaults to No, so a model that is adding a new item skips the prompt and its
            // changes are cancelled below.
            CustomDialogResult result = CustomDialogResult.No;

            // Only ask if the page is already saved, not for an increase icono
            if (PresentationModel.IsAddingNew == false)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            // Si Si -> Validar y luego grabar
            switch (result)
            {
                case CustomDialogResult.Yes:
                    // A failed check sets e.Cancel, keeping focus on the page with the edits still
                    // in place.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    break;

                case CustomDialogResult.No:
                    // Si No, no guardar y cargar la pagina
                    CancelChanges();
                    break;

                case CustomDialogResult.Cancel:
                    // Keeps focus on the page and leaves the edits unsaved and uncancelled.
                    e.Cancel = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Apply does nothing when IsSaveOK fails; the buttons are disabled again only when the
        /// model raises its finished events.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        return;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }
    }
}
