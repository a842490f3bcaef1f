/*
 * Shows and edits the health-check options held by one PmodSSHealthCheckOption model, bound to the
 * controls through bindingSource1. The connection constructor creates the model and subscribes six
 * of its events; the host then calls LoadData, which loads the model and hands it to the binding
 * source. Edits raise EditableDataChanged, which enables Apply. Apply first asks IsSaveOK and then
 * calls SaveChanges, while Cancel calls CancelChanges. The model's finished events refresh the
 * bindings and disable Apply again, and Dispose unhooks and disposes the model. Each row's
 * checkbox enables or disables the other controls in its table row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    /// <summary>
    /// Implements ISetupPage so a setup host can show this page and read its title, icon and size.
    /// </summary>
    public class PageSSHelathCheckOption : BindingPageBase, ISetupPage
    {
        /// <summary>
        /// The one model behind every binding on the page. Initialize sets it and Uninitialize
        /// clears it, and LoadData and the button handler use it without a null check.
        /// </summary>
        private PmodSSHealthCheckOption pmodOption = null;

        public PageSSHelathCheckOption()
            : this(null, null)
        {
        }

        /// <summary>
        /// With a null connection (the parameterless constructor) Initialize is skipped and
        /// pmodOption stays null, so LoadData and the Apply and Cancel buttons need the connection
        /// overload.
        /// </summary>
        public PageSSHelathCheckOption(BRANELORConnection connection, Server server)
        {
            if (connection != null)
            {
                // Initialize may run before InitializeComponent because it only builds the model
                // and subscribes handlers, and touches no control.
                this.Initialize(connection, server);
            }
            InitializeComponent();
        }

        #region ISetupPage 成员

        public string Title
        {
            get { return Resources.HealthCheckSetup; }
        }

        public Icon Icon
        {
            get { return Teldalia.SharedResources.SharedResources.Settings; }
        }

        /// <summary>
        /// Inside this explicit interface member, this.BringToFront() resolves to
        /// Control.BringToFront, not back to itself, because the interface member can only be
        /// reached through an ISetupPage reference.
        /// </summary>
        void ISetupPage.BringToFront()
        {
            this.BringToFront();
        }

        /// <summary>
        /// Width and Height are implemented explicitly because Control already has public members
        /// with these names, and both simply return the control's current size.
        /// </summary>
        int ISetupPage.Width
        {
            get { return base.Width; }
        }

        int ISetupPage.Height
        {
            get { return base.Height; }
        }

        #endregion

        #region Init and destroy
        /// <summary>
        /// Init
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="server"></param>
        private void Initialize(BRANELORConnection connection, Server server)
        {
            // The model is built from the connection and server. Each subscription below has a
            // matching removal in Uninitialize, so any handler added here must also be removed
            // there.
            this.pmodOption = new PmodSSHealthCheckOption(connection, server);
            this.pmodOption.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            this.pmodOption.EditableDataChanged += PresentationModel_EditableDataChanged;
            this.pmodOption.ValidationError += PresentationModel_ValidationError;
            this.pmodOption.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            this.pmodOption.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            this.pmodOption.MessageRaised += PresentationModel_MessageRaised;
        }


        /// <summary>
        /// Clear
        /// </summary>
        private void Uninitialize()
        {
            // Unhook all six handlers before disposing the model so it cannot call back into this
            // page. The null check keeps a second Dispose call harmless.
            if (this.pmodOption != null)
            {
                this.pmodOption.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                this.pmodOption.EditableDataChanged -= PresentationModel_EditableDataChanged;
                this.pmodOption.ValidationError -= PresentationModel_ValidationError;
                this.pmodOption.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                this.pmodOption.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                this.pmodOption.MessageRaised -= PresentationModel_MessageRaised;
                this.pmodOption.Dispose();
                this.pmodOption = null;
            }
            // Runs even when pmodOption is null, undoing the registration made in LoadData.
            this.RemoveBindingSourceInstance<PmodSSHealthCheckOption>();
        }

        /// <summary>
        /// Before destroy
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            this.Uninitialize();
        }
        #endregion

        #region SetupBasePage base methods


        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive off the UI thread. Invoke blocks the caller until the UI
            // thread has updated the button.
            if (this.InvokeRequired)
            {
                // The delegate wraps this same method, so the marshalled call comes back in
                // through the else branch on the UI thread with the same two flags.
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callback, new object[] {enableApply,enableCancel});
            }
            else
            {
                // Only the Apply button is toggled here.
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
            }
        }

        /// <summary>
        /// Returns false when no direct child implements IProcessDialogKey or when none of them
        /// handles the key. It is virtual, so a derived page can replace this fallback.
        /// </summary>
        protected virtual bool AfterProcessDialogKey(Keys keyData)
        {
            bool result = false;

            // Only direct children are asked, in Controls order. The first one that handles the
            // key stops the loop.
            foreach (Control control in this.Controls)
            {
                if (control is IProcessDialogKey)
                {
                    IProcessDialogKey dialogKeyControl = control as IProcessDialogKey;
                    result = dialogKeyControl.DoKeyStroke(keyData);

                    if (result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool isProcessed = false;

            if (!isProcessed)
            {
                // The base class gets the key first. Child IProcessDialogKey controls are tried
                // only if it declines.
                isProcessed = base.ProcessDialogKey(keyData);
            }


            if (!isProcessed)
            {
                isProcessed = this.AfterProcessDialogKey(keyData);
            }

            // Returning true marks the key as consumed, so WinForms does not pass it on for
            // further processing.
            return isProcessed;
        }

        #endregion

        #region SetupBasePage : IAreaSetupPage
        public void LoadData()
        {
            // The binding source must be registered before the model is loaded and attached,
            // matching the removal in Uninitialize.
            this.AddBindingSourceInstance<PmodSSHealthCheckOption>(this.bindingSource1);          

            // Load runs before the instance is handed to the binding source, so the first binding
            // pass reads loaded values and not the model's defaults.
            this.pmodOption.Load();
            // The single model is wrapped in a one-item list, so every control binds to this
            // loaded instance.
            this.SafeSetBindingListToBindingSource(this.bindingSource1, new BindingList<PmodSSHealthCheckOption>() { this.pmodOption });
          
            // Freshly loaded data has no edits, so Apply starts disabled until EditableDataChanged
            // fires.
            this.ChangeButtonStatus(false, false);
        }


        #endregion

        #region PresentationModel EventHandler


        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Expects at least one message, and only the first is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Re-raises this handler on the UI thread with the original sender and arguments,
                // and the else branch then does the work.
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }
            else
            {
                // Commit pending binding edits, then refresh the controls from the saved model.
                this.EndEditBindingSources();
                // Re-reads every bound property, so the controls show exactly what the saved model
                // now holds.
                this.ResetEditBindingSources();
                // Apply stays disabled until the next EditableDataChanged.
                this.ChangeButtonStatus(false, false);
                this.Focus();
                // Moves focus to the next tab stop after the button bar, wrapping to the start, so
                // focus leaves the pressed button.
                this.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                // Discard pending binding edits before refreshing, so the controls show the
                // reverted model values.
                this.CancelEditBindingSources();
                // Same refresh as after a save, but it comes after CancelEdit, so the controls
                // revert to the model's values.
                this.ResetEditBindingSources();
                // The page may already be tearing down. Skip the button and focus work so no
                // controls are touched during disposal.
                if (this.Disposing)
                {
                    return;
                }

                this.ChangeButtonStatus(false, false); 
                this.Focus();
                this.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Any edit to the model enables Apply. Only the first flag has an effect on the buttons.
        /// </summary>
        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Subscribed in Initialize but does nothing, because the page shows a single model and has
        /// no selection to follow.
        /// </summary>
        void PresentationModel_SelectedObjectChanged(object sender, EventArgs e)
        {
        }

        void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Expects a non-empty list, and only the first error is shown.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        /// <summary>
        /// Enables or disables every control sharing compControl's table row, except compControl
        /// itself. Row 0 (the check interval) has no checkbox and is only governed by the
        /// table-wide binding.
        /// </summary>
        private void EnableRowControls(Control compControl, bool enable)
        {
            // Only the row of the checkbox matters. For example, chkRecordingSpace sits at column
            // 0, row 1, so labelControl6, spinRecordingSpaceValue, labelControl4, labelControl7,
            // spinRecordingSpaceDuration and labelControl8 are toggled.
            TableLayoutPanelCellPosition cellPosition = teldaliaTableLayoutPanel1.GetCellPosition(compControl);
            foreach (Control control in teldaliaTableLayoutPanel1.Controls)
            {
                // Leaving compControl out keeps the checkbox clickable, so the operator can turn
                // the row back on.
                if (control != compControl
                    && teldaliaTableLayoutPanel1.GetRow(control) == cellPosition.Row)
                {
                    control.Enabled = enable;
                }
            }
        }  

        #region Event
        /// <summary>
        /// The whole table's Enabled is bound to IsHealthCheckEnabled, so the master switch greys
        /// out every row through data binding, not here.
        /// </summary>
        private void chkUseHealthCheck_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This runs on any change to Checked, including changes the binding pushes from the model
        /// on load or cancel, so each row's enabled state follows the loaded values.
        /// </summary>
        private void chkRecordingSpace_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableRowControls(this.chkRecordingSpace, this.chkRecordingSpace.Checked);
        }

        /// <summary>
        /// chkRecordingSize is bound to IsHCDiskWritingBPSEnabled and governs row 2: labelControl9,
        /// spinEdit3, labelControl10, labelControl3, spinEdit4 and labelControl5.
        /// </summary>
        private void chkRecordingSize_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableRowControls(this.chkRecordingSize, this.chkRecordingSize.Checked);
        }

        /// <summary>
        /// chkRecordingLoss is bound to IsHCRecordingLostEnabled and governs row 3, which holds the
        /// percent editor spinEdit5, the duration editor spinEdit6 and four labels.
        /// </summary>
        private void chkRecordingLoss_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableRowControls(this.chkRecordingLoss, this.chkRecordingLoss.Checked);
        }

        /// <summary>
        /// Row 4 has no value editor. It holds only labelControl15, spinEdit7 and labelControl16,
        /// in columns 4 to 6.
        /// </summary>
        private void chkRecordSignalLoss_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableRowControls(this.chkRecordSignalLoss, this.chkRecordSignalLoss.Checked);
        }

        /// <summary>
        /// chkRecordingFail is bound to IsHCWritingFailEanbled and governs row 5: labelControl17,
        /// spinEdit8 and labelControl18.
        /// </summary>
        private void chkRecordingFail_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableRowControls(this.chkRecordingFail, this.chkRecordingFail.Checked);
        }
        #endregion

        #region EventHandler

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // When IsSaveOK fails, return before saving and before the form closes, so the
                    // operator can correct the values.
                    if (!this.pmodOption.IsSaveOK())
                    {
                        return;
                    }
                    // SaveChanges reports completion through SaveChangesFinished, which is handled
                    // above.
                    this.pmodOption.SaveChanges();
                    break;
                case PageButton.Cancel:
                    // CancelChanges reports completion through CancelChangesFinished, which
                    // reverts the bindings.
                    this.pmodOption.CancelChanges();
                    break;
            }

            // Runs after Apply, after Cancel and for any other button, such as Exit. It closes the
            // host only when the page's direct parent is a Form.
            if (this.Parent is Form)
            {
                (this.Parent as Form).Close();
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases the model and its handlers before the designer components and base controls
            // are disposed.
            this.BeforeDisposeComponents(disposing);
            // bindingSource1 and dxErrorProvider1 were created with this container, so disposing
            // it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, so it must run after the model's
            // handlers have been removed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SpinEdit is bound to the model with OnPropertyChanged and limited to whole numbers.
        /// The interval accepts 5–3600, recording hours 1–17520, disk write 1–1048576 (1024 ×
        /// 1024), loss percent 1–100, and every duration 1–3600.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSSHelathCheckOption));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkUseHealthCheck = new DevExpress.XtraEditors.CheckEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinRecordingSpaceValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spinHealthCheckInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinRecordingSpaceDuration = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.chkRecordingSpace = new DevExpress.XtraEditors.CheckEdit();
            this.chkRecordingSize = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit4 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkRecordingLoss = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit5 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit6 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkRecordSignalLoss = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit7 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.chkRecordingFail = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit8 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseHealthCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinRecordingSpaceValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHealthCheckInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRecordingSpaceDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingLoss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordSignalLoss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingFail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkUseHealthCheck);
            this.panelControl1.Controls.Add(this.teldaliaTableLayoutPanel1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // chkUseHealthCheck
            // 
            resources.ApplyResources(this.chkUseHealthCheck, "chkUseHealthCheck");
            this.chkUseHealthCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsHealthCheckEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseHealthCheck.Name = "chkUseHealthCheck";
            this.chkUseHealthCheck.Properties.Caption = resources.GetString("chkUseHealthCheck.Properties.Caption");
            this.chkUseHealthCheck.CheckedChanged += new System.EventHandler(this.chkUseHealthCheck_CheckedChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Teldalia.Client.PresentationModel.SystemEventMonitor.PmodSSHealthCheckOption);
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl8, 6, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl4, 3, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinRecordingSpaceValue, 2, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl7, 4, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinHealthCheckInterval, 2, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl2, 3, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl6, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinRecordingSpaceDuration, 5, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl9, 1, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinEdit3, 2, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl10, 3, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkRecordingSpace, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkRecordingSize, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl3, 4, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinEdit4, 5, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl5, 6, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkRecordingLoss, 0, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl11, 1, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinEdit5, 2, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl12, 3, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl13, 4, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinEdit6, 5, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl14, 6, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkRecordSignalLoss, 0, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl15, 4, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinEdit7, 5, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl16, 6, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkRecordingFail, 0, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl17, 4, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.spinEdit8, 5, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl18, 6, 5);
            this.teldaliaTableLayoutPanel1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource1, "IsHealthCheckEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // spinRecordingSpaceValue
            // 
            resources.ApplyResources(this.spinRecordingSpaceValue, "spinRecordingSpaceValue");
            this.spinRecordingSpaceValue.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCRecordingHoursValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRecordingSpaceValue.Name = "spinRecordingSpaceValue";
            this.spinRecordingSpaceValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRecordingSpaceValue.Properties.IsFloatValue = false;
            this.spinRecordingSpaceValue.Properties.Mask.EditMask = resources.GetString("spinRecordingSpaceValue.Properties.Mask.EditMask");
            this.spinRecordingSpaceValue.Properties.MaxValue = new decimal(new int[] {
            17520,
            0,
            0,
            0});
            this.spinRecordingSpaceValue.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // spinHealthCheckInterval
            // 
            resources.ApplyResources(this.spinHealthCheckInterval, "spinHealthCheckInterval");
            this.spinHealthCheckInterval.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HealthCheckInterval", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinHealthCheckInterval.Name = "spinHealthCheckInterval";
            this.spinHealthCheckInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinHealthCheckInterval.Properties.IsFloatValue = false;
            this.spinHealthCheckInterval.Properties.Mask.EditMask = resources.GetString("spinHealthCheckInterval.Properties.Mask.EditMask");
            this.spinHealthCheckInterval.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinHealthCheckInterval.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // spinRecordingSpaceDuration
            // 
            resources.ApplyResources(this.spinRecordingSpaceDuration, "spinRecordingSpaceDuration");
            this.spinRecordingSpaceDuration.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCRecordingHoursDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRecordingSpaceDuration.Name = "spinRecordingSpaceDuration";
            this.spinRecordingSpaceDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRecordingSpaceDuration.Properties.IsFloatValue = false;
            this.spinRecordingSpaceDuration.Properties.Mask.EditMask = resources.GetString("spinRecordingSpaceDuration.Properties.Mask.EditMask");
            this.spinRecordingSpaceDuration.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinRecordingSpaceDuration.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // spinEdit3
            // 
            resources.ApplyResources(this.spinEdit3, "spinEdit3");
            this.spinEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCDiskWritingKBPSValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEdit3.Name = "spinEdit3";
            this.spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit3.Properties.IsFloatValue = false;
            this.spinEdit3.Properties.Mask.EditMask = resources.GetString("spinEdit3.Properties.Mask.EditMask");
            this.spinEdit3.Properties.MaxValue = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
            this.spinEdit3.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // chkRecordingSpace
            // 
            resources.ApplyResources(this.chkRecordingSpace, "chkRecordingSpace");
            this.chkRecordingSpace.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsHCRecordingHoursEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkRecordingSpace.Name = "chkRecordingSpace";
            this.chkRecordingSpace.Properties.Caption = resources.GetString("chkRecordingSpace.Properties.Caption");
            this.chkRecordingSpace.CheckedChanged += new System.EventHandler(this.chkRecordingSpace_CheckedChanged);
            // 
            // chkRecordingSize
            // 
            resources.ApplyResources(this.chkRecordingSize, "chkRecordingSize");
            this.chkRecordingSize.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsHCDiskWritingBPSEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkRecordingSize.Name = "chkRecordingSize";
            this.chkRecordingSize.Properties.Caption = resources.GetString("chkRecordingSize.Properties.Caption");
            this.chkRecordingSize.CheckedChanged += new System.EventHandler(this.chkRecordingSize_CheckedChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spinEdit4
            // 
            resources.ApplyResources(this.spinEdit4, "spinEdit4");
            this.spinEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCDiskWritingBPSDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEdit4.Name = "spinEdit4";
            this.spinEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit4.Properties.IsFloatValue = false;
            this.spinEdit4.Properties.Mask.EditMask = resources.GetString("spinEdit4.Properties.Mask.EditMask");
            this.spinEdit4.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinEdit4.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // chkRecordingLoss
            // 
            resources.ApplyResources(this.chkRecordingLoss, "chkRecordingLoss");
            this.chkRecordingLoss.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsHCRecordingLostEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkRecordingLoss.Name = "chkRecordingLoss";
            this.chkRecordingLoss.Properties.Caption = resources.GetString("chkRecordingLoss.Properties.Caption");
            this.chkRecordingLoss.CheckedChanged += new System.EventHandler(this.chkRecordingLoss_CheckedChanged);
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // spinEdit5
            // 
            resources.ApplyResources(this.spinEdit5, "spinEdit5");
            this.spinEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCRecordingLostPercentValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEdit5.Name = "spinEdit5";
            this.spinEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit5.Properties.IsFloatValue = false;
            this.spinEdit5.Properties.Mask.EditMask = resources.GetString("spinEdit5.Properties.Mask.EditMask");
            this.spinEdit5.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit5.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // spinEdit6
            // 
            resources.ApplyResources(this.spinEdit6, "spinEdit6");
            this.spinEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCRecordingLostPercentDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEdit6.Name = "spinEdit6";
            this.spinEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit6.Properties.IsFloatValue = false;
            this.spinEdit6.Properties.Mask.EditMask = resources.GetString("spinEdit6.Properties.Mask.EditMask");
            this.spinEdit6.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinEdit6.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // chkRecordSignalLoss
            // 
            resources.ApplyResources(this.chkRecordSignalLoss, "chkRecordSignalLoss");
            this.chkRecordSignalLoss.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsHCRecordSignalLossEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkRecordSignalLoss.Name = "chkRecordSignalLoss";
            this.chkRecordSignalLoss.Properties.Caption = resources.GetString("chkRecordSignalLoss.Properties.Caption");
            this.chkRecordSignalLoss.CheckedChanged += new System.EventHandler(this.chkRecordSignalLoss_CheckedChanged);
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // spinEdit7
            // 
            resources.ApplyResources(this.spinEdit7, "spinEdit7");
            this.spinEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCRecordSignalLossDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEdit7.Name = "spinEdit7";
            this.spinEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit7.Properties.IsFloatValue = false;
            this.spinEdit7.Properties.Mask.EditMask = resources.GetString("spinEdit7.Properties.Mask.EditMask");
            this.spinEdit7.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinEdit7.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // chkRecordingFail
            // 
            resources.ApplyResources(this.chkRecordingFail, "chkRecordingFail");
            this.chkRecordingFail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsHCWritingFailEanbled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkRecordingFail.Name = "chkRecordingFail";
            this.chkRecordingFail.Properties.Caption = resources.GetString("chkRecordingFail.Properties.Caption");
            this.chkRecordingFail.CheckedChanged += new System.EventHandler(this.chkRecordingFail_CheckedChanged);
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // spinEdit8
            // 
            resources.ApplyResources(this.spinEdit8, "spinEdit8");
            this.spinEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "HCWritingFailDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinEdit8.Name = "spinEdit8";
            this.spinEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit8.Properties.IsFloatValue = false;
            this.spinEdit8.Properties.Mask.EditMask = resources.GetString("spinEdit8.Properties.Mask.EditMask");
            this.spinEdit8.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinEdit8.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)(((Teldalia.Client.Shared.Pages.PageButtonsType.Cancel | Teldalia.Client.Shared.Pages.PageButtonsType.Apply) 
            | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // PageSSHelathCheckOption
            // 
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageSSHelathCheckOption";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkUseHealthCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinRecordingSpaceValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHealthCheckInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRecordingSpaceDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingLoss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordSignalLoss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecordingFail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Lives in panelControl1 outside the table, so the table's Enabled binding never disables
        /// the master switch itself.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkUseHealthCheck;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinHealthCheckInterval;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Bound to HCRecordingHoursValue at column 2, row 1. Its partner
        /// spinRecordingSpaceDuration, bound to HCRecordingHoursDuration, sits at column 5 in the
        /// same row.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinRecordingSpaceValue;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinRecordingSpaceDuration;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Row 0 holds the interval label, editor and unit label. Rows 1 to 5 each start with a
        /// checkbox in column 0, followed by editors and labels in columns 1 to 6.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Bound to HCDiskWritingKBPSValue at column 2, row 2, and limited to 1 to 1048576.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit chkRecordingSpace;
        private DevExpress.XtraEditors.CheckEdit chkRecordingSize;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Bound to HCDiskWritingBPSDuration at column 5, row 2.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkRecordingLoss;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        /// <summary>
        /// Bound to HCRecordingLostPercentValue at column 2, row 3, and limited to 1 to 100.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Bound to HCRecordingLostPercentDuration at column 5, row 3.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit chkRecordSignalLoss;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        /// <summary>
        /// Bound to HCRecordSignalLossDuration at column 5, row 4.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit chkRecordingFail;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        /// <summary>
        /// Bound to HCWritingFailDuration at column 5, row 5.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// Its button set is the flag combination of Cancel and Apply, and its ButtonClick goes to
        /// pageButtons1_ButtonClick. It is a direct child of the page, outside panelControl1.
        /// </summary>
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        /// <summary>
        /// At design time its DataSource is the model's type, so the bindings can resolve property
        /// names before LoadData supplies the loaded instance.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

        #endregion
    }
}
