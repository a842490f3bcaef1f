/*
 * Lets the user edit the global tour-restart settings: a check box turns restarting on and a spin
 * editor sets its period, and both write straight into a PmodGlobalSystemSettings presentation
 * model. LoadData creates the model on its first call, subscribes the page to its events and loads
 * the GlobalSystemSettings node. After that the model drives the page through events: a selection
 * change refills the controls, any edit enables Apply and Cancel, and a finished save or cancel
 * resets the binding sources and disables both buttons. The enabled state of Apply serves as the
 * dirty flag that the Validating handler reads before it offers to save. Dispose calls
 * BeforeDisposeComponents first, which unsubscribes from the model and disposes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Common.Client;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// 配置平台-全局设置配置页。
    /// </summary>
    public partial class PageGlobalSystemSettings : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Backing field for PresentationModel; it stays null until LoadData is first called.
        /// </summary>
        private PmodGlobalSystemSettings pmodGlobalSystemSettings;

        #region Properties

        protected PmodGlobalSystemSettings PresentationModel
        {
            get { return pmodGlobalSystemSettings; }
            set { pmodGlobalSystemSettings = value; }
        }

        #endregion

        #region Constructor Methods

        public PageGlobalSystemSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Method

        /// <summary>
        /// Called only from LoadData while no model exists, so each handler is attached once.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodGlobalSystemSettings(model);

            PresentationModel.SelectedObjectChanged +=
                 PresentationModel_SelectedObjectChanged;

            PresentationModel.SaveChangesFinished += 
                PresentationModel_SaveChangesFinished;

            PresentationModel.CancelChangesFinished += 
                PresentationModel_CancelChangesFinished;

            PresentationModel.EditableDataChanged +=
                PresentationModel_EditableDataChanged;

            PresentationModel.ValidationError +=
                 PresentationModel_ValidationError;

            PresentationModel.MessageRaised +=
               PresentationModel_MessageRaised;
        }

        /// <summary>
        /// Setting these controls raises CheckedChanged and EditValueChanged when a value differs,
        /// and those handlers write the values back into the model and show or hide the period
        /// panel.
        /// </summary>
        private void InitDataBindingSource()
        {
            checkEditRestartTour.Checked = PresentationModel.IsRestartTour;
            spinEditTourPeriodTime.Value = PresentationModel.RestartTourTime;
        }

        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Model events may be raised off the UI thread, so the call is re-posted through Invoke;
        /// ChangeButtonCallback must match this signature.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback d = ChangeButtonStatus;
                Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
                pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Detaches every handler that Initialize attached, then disposes the model; it does
        /// nothing if LoadData was never called.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -=
                     PresentationModel_SelectedObjectChanged;
                PresentationModel.ValidationError -=
                    PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -=
                    PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -=
                    PresentationModel_CancelChangesFinished;
                PresentationModel.EditableDataChanged -=
                    PresentationModel_EditableDataChanged;
                PresentationModel.MessageRaised -=
               PresentationModel_MessageRaised;

                PresentationModel.Dispose();
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Runs from Dispose before the designer components are disposed, whatever the value of
        /// disposing.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            Uninitialize();
        }

        /// <summary>
        /// Later calls reuse the existing model and only reload it; the buttons start disabled
        /// because freshly loaded data has no edits.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            //初始化配置参数页
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            //载入全局设置参数
            PresentationModel.Load(TeldaliaNodeType.GlobalSystemSettings);
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Apply saves and Cancel reverts; any other button is ignored. The page is updated when
        /// the model raises its matching Finished event, not here.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case Teldalia.Client.Shared.Pages.PageButton.Apply:
                    SaveChanges();
                    break;
                case Teldalia.Client.Shared.Pages.PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitDataBindingSource();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Only the first error in the list is shown.
        /// </summary>
        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Commits pending edits, then resets the binding sources, and disables both buttons
        /// because nothing is left unsaved.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            EndEditBindingSources();
            ResetEditBindingSources();

            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Discards pending edits, resets the binding sources, then refills the controls from the
        /// model's restored values.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();
            InitDataBindingSource();

            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Any edit enables both buttons; Validating reads an enabled Apply button as meaning there
        /// are unsaved changes.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// The period panel is shown only while restarting is enabled.
        /// </summary>
        private void checkEditRestartTour_CheckedChanged(object sender, EventArgs e)
        {
            panelTourPeriodTime.Visible = checkEditRestartTour.Checked;
            PresentationModel.IsRestartTour = checkEditRestartTour.Checked;
        }

        private void spinEditTourPeriodTime_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds the decimal to the nearest integer, with ties going to the
            // even one: 7.5 becomes 8 and 2.5 becomes 2.
            PresentationModel.RestartTourTime = Convert.ToInt32(spinEditTourPeriodTime.Value);
        }

        /// <summary>
        /// With no model, or with Apply disabled, there is nothing unsaved, so leaving the page is
        /// allowed without a prompt.
        /// </summary>
        private void PageGlobalSystemSettings_Validating(object sender, CancelEventArgs e)
        {
            // 脏数据时，提示：
            // “数据已修改，是否保存？”
            if (PresentationModel == null ||
                !pageButtons1.GetButton(Teldalia.Client.Shared.Pages.PageButton.Apply).Enabled)
            {
                return;
            }

            // While the model is adding a new item, no prompt appears and the result is No, so the
            // changes are cancelled.
            CustomDialogResult result =
                PresentationModel.IsAddingNew?
                CustomDialogResult.No :
                CustomMessageBox.Show(
                Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // When the model reports it cannot save, validation is cancelled so the user
                    // stays on the page and nothing is saved.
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
                // Cancelling the prompt keeps the user on the page with the edits untouched.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
