/*
 * Edits recording retention and recompression settings through a PmodRecordingOptions presentation
 * model whose properties the designer's controls are bound to. LoadData creates the model on first
 * use, subscribes to its events and then asks it to load data for a server. When the model's
 * selected object changes, the page fills its binding source and disables Apply and Cancel. Any
 * edit re-enables both buttons, and the buttons or the page's Validating prompt hand the save or
 * discard to the model. The model's finished events settle the bindings, and disposal unhooks and
 * disposes the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageRecordingOptions : ConfigPageBase
    {
        /// <summary>
        /// Stays null until the first LoadData and becomes null again after Uninitialize; every
        /// handler reaches it through PresentationModel.
        /// </summary>
        PmodRecordingOptions pmodRecordingOptions;

        #region Constructors
        public PageRecordingOptions()
            : base()
        {
            InitializeComponent();
        }
        #endregion Constructors


        #region PageEditBase Overrides
        #region Properties
        /// <summary>
        /// True while the model holds unsaved changes. It reads the model directly, so it relies on
        /// LoadData having run first.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }
        #endregion
        #endregion  PageEditBase

        #region Properties
        protected PmodRecordingOptions PresentationModel
        {
            get
            {
                return pmodRecordingOptions;
            }
            set
            {
                pmodRecordingOptions = value;
            }
        }

        /// <summary>
        /// Returns null when no model has been loaded yet, or after Uninitialize has cleared it.
        /// </summary>
        protected ConfigManagerCommands CommandModel
        {
            get
            {
                return PresentationModel == null ? null : PresentationModel.CommandModel;
            }
        }
        #endregion Properties


        #region Private Functions
        /// <summary>
        /// The designer binds every control to PmodRecordingOptions properties. Wrapping this one
        /// instance in a single-item list makes those bindings resolve against the loaded model.
        /// </summary>
        private void InitDataBindingSource()
        {
            BindingList<PmodRecordingOptions> bindingList = new BindingList<PmodRecordingOptions>();

            bindingList.Add(PresentationModel);

            SafeSetBindingListToBindingSource(pmodBindingSource, bindingList);
        }

        /// <summary>
        /// Only LoadData calls this, and only while no model exists, so each model is subscribed
        /// once. Uninitialize must detach every handler attached here.
        /// </summary>
        private void Initialize(PmodRecordingArchive model)
        {
            PresentationModel = new PmodRecordingOptions(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.PropertyChanged += PresentationModel_PropertyChanged;

            AddBindingSourceInstance<PmodRecordingOptions>(pmodBindingSource);
        }

        /// <summary>
        /// Detaches the seven handlers attached in Initialize before disposing the model, so the
        /// disposed model holds no reference back to this page. Clearing the field lets a later
        /// LoadData build a fresh model. The binding source registration is removed even when no
        /// model was ever created.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;
                PresentationModel.Dispose();
                PresentationModel = null;
            }
            RemoveBindingSourceInstance<PmodRecordingOptions>();
        }

        /// <summary>
        /// Dispose in the designer part calls this before the components container is disposed, so
        /// the model is unhooked while the page's controls still exist.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself through Invoke. For example, (true,
        /// true) from a background event enables both Apply and Cancel on the UI thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                ChangeButtonCallback d = this.ChangeButtonStatus;
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void UpdateEditControls()
        {
            SuspendLayout();
            try
            {
            }
            finally
            {
                ResumeLayout();
            }

        }

        /// <summary>
        /// The binding source is filled first so the controls show the loaded values. The buttons
        /// are then disabled because freshly loaded data has no edits yet.
        /// </summary>
        private void InitializeControls()
        {
            InitDataBindingSource();
            UpdateEditControls();
            ChangeButtonStatus(false, false);
        }

        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        #endregion Private Functions


        #region Public Functions
        /// <summary>
        /// The archive model is used only on the first call. Later calls keep the existing model
        /// and only reload it for the given server.
        /// </summary>
        public void LoadData(PmodRecordingArchive model, Server server)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.LoadData(server);
        }
        #endregion Public Functions


        #region PresentationModel Event
        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox((IWin32Window)this);
        }

        /// <summary>
        /// Returns at once while the page is disposing. Otherwise it hops to the UI thread through
        /// Invoke, then commits pending control edits before the reset makes the controls reread
        /// the model.
        /// </summary>
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                EventHandler d = PresentationModel_SaveChangesFinished;
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                EndEditBindingSources();
                ResetEditBindingSources();
                ChangeButtonStatus(false, false);

                Focus();
                // Moves focus forward from the button bar, wrapping around, so focus lands on an
                // editable control instead of the now-disabled buttons.
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Follows the same path as the save handler, except that pending control edits are
        /// discarded instead of committed.
        /// </summary>
        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                EventHandler d = PresentationModel_CancelChangesFinished;
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();
                ChangeButtonStatus(false, false);

                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Every selection change rebinds the controls and resets the buttons.
        /// </summary>
        void PresentationModel_SelectedObjectChanged(object selObj)
        {
            InitializeControls();
        }

        /// <summary>
        /// Any edit enables both Apply and Cancel, whatever was changed.
        /// </summary>
        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first error in the list is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion PresentationModel Event


        #region Event Handlers
        /// <summary>
        /// Apply saves only when IsSaveOK passes, and Cancel discards. Other button types are
        /// ignored.
        /// </summary>
        private void pageButtons1_Click(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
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
        /// Runs only when a model exists and it has unsaved changes. Yes saves if IsSaveOK passes
        /// and otherwise cancels validation, keeping the user on the page. No discards the changes,
        /// and Cancel keeps the page open with its edits. The initial No value is always replaced
        /// by the dialog's answer.
        /// </summary>
        private void PageRecordingOptions_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult result = CustomDialogResult.No;
            result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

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
        #endregion Event Handlers

        private void chkEnableRecompress_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void trkBarMaximumRecordDays_Load(object sender, EventArgs e)
        {

        }
    }
}
