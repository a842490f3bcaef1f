/*
 * Provides the editor page for one emergency agent. Address, description and port fields are bound
 * to the selected agent, and a checkable list shows the groups the agent can be assigned to. A
 * presentation model is created on the first LoadData or LoadNewData call and holds the data. The
 * page subscribes to the model's events in Initialize and drops them in Uninitialize, which
 * Dispose triggers. Apply and Cancel, or a Yes/No answer when the page is validated, lead to
 * SaveChanges or CancelChanges. The model's finished events then reset the bindings and either
 * close the popup, when adding new, or disable the buttons again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// One page instance can be loaded repeatedly; the presentation model and its event
    /// subscriptions are built once and reused for each later load.
    /// </summary>
    public class PageEmergencyAgent : ConfigPageBase
    {
        /// <summary>
        /// Null until the first LoadData or LoadNewData call; SelectedEmergencyAgent and the
        /// Validating handler test for that, while the other handlers use it directly.
        /// </summary>
        private PmodEmergencyAgent pmodEmergencyAgent;

        public PageEmergencyAgent()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Returns null before any load has created the presentation model, so it can be read at
        /// any time.
        /// </summary>
        public Common.Entities.EmergencyAgent SelectedEmergencyAgent
        {
            get
            {
                if (PresentationModel == null)
                {
                    return null;
                }

                return PresentationModel.SelectedEmergencyAgent;
            }
        }

        protected PmodEmergencyAgent PresentationModel
        {
            get
            {
                return pmodEmergencyAgent;
            }
            set
            {
                pmodEmergencyAgent = value;
            }
        }
        
        #endregion


        #region Private Methods

        /// <summary>
        /// Set the selected emergency agent into the binding source
        /// </summary>
        private void InitDataBindingSource()
        {
            // The binding source gets a one-item list holding the model's current agent, so the
            // Address, Description and Port bindings edit that object directly.
            SafeSetBindingListToBindingSource( emrAgentBindingSource, 
                new BindingList<Common.Entities.EmergencyAgent>() { PresentationModel.SelectedEmergencyAgent });
        }

        /// <summary>
        /// Refresh the groups list.
        /// </summary>
        private void RefreshGroupList()
        {
            // Rebinds the tree to the model's Views on each ViewsChanged, so the checkboxes follow
            // the model's current group assignments.
            lstGroups.DataSource = PresentationModel.Views;
            lstGroups.CustomRefreshDataSource(false);
        }


        #region Initialize and Uninitialize

        /// <summary>
        /// Initalize the control
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // Create a new PmodEmergencyAgent and register events
            PresentationModel = new PmodEmergencyAgent(model);
            // Handlers are attached once here and the same seven are removed in Uninitialize;
            // later loads reuse this subscription instead of adding more.
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.ViewsChanged += new EventHandler(PresentationModel_ViewsChanged);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            // Add BindingSource instance
            AddBindingSourceInstance<Common.Entities.EmergencyAgent>(emrAgentBindingSource);
        }

        /// <summary>
        /// Uninitialize the control
        /// </summary>
        private void Uninitialize()
        {
            // Covers a page disposed before any load, when no model exists; the binding source
            // instance is removed in either case.
            if (PresentationModel != null)
            {
                // Unregister and Unload the PmodEmergencyAgent for current control.
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                // Removal works with new delegate instances because delegates compare equal when
                // they have the same target and method.
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.ViewsChanged -= new EventHandler(PresentationModel_ViewsChanged);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                // The model is disposed only after its handlers are detached, so events it raises
                // while disposing no longer call into this page.
                PresentationModel.Dispose();
            }

            // Remove BindingSource Instance
            RemoveBindingSourceInstance<Common.Entities.EmergencyAgent>();
        }

        /// <summary>
        /// Raises the Component.Dispose event event, perform uninitialize.
        /// </summary>
        /// <param name="disposing">If <b>true</b>, the event is raised, otherwise this methods only set the ControlDisposing property.</param>
        private void BeforeDisposeComponents(Boolean disposing)
        {
            // ControlDisposing is set before Uninitialize, so handlers that test it, such as
            // itemCheckEdit_CheckedChanged, ignore events raised while controls are torn down.
            ControlDisposing = disposing;
            Uninitialize();
        }
        #endregion


        /// <summary>
        /// Change the buttons status
        /// </summary>
        /// <param name="enableApply">Whether to enable the Apply Button or not.</param>
        /// <param name="enableCancel">Whether to enable the Cancel Button or not.</param>
        private void ChangeButtonStatus(Boolean enableApply, Boolean enableCancel)
        {
            // When called off the UI thread, the call is re-posted to the UI thread with the same
            // two flags, because pageButtons1 must be changed there.
            if (InvokeRequired)
            {
                ChangeButtonCallback delegateMethod = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(delegateMethod, new object[] { enableApply, enableCancel });
                return;
            }

            pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
            pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// Control's initial value.
        /// </summary>
        private void InitControlsRange()
        {
            // Caps typed input at 100 characters for the description and 50 for the address.
            txtDescription.Properties.MaxLength = 100;
            txtAddress.Properties.MaxLength = 50;
        }

        /// <summary>
        /// Init the page data, set the ComponentBar, others by specified selected panels.
        /// </summary>
        private void InitPageData()
        {
            // Runs on every SelectedObjectChanged in this order: limits, rebinding, button state.
            // An existing agent starts unchanged, so Apply and Cancel are off. A new agent starts
            // with both on, so it can be saved or discarded at once.
            InitControlsRange();
            InitDataBindingSource();

            // the page display as normal
            if (!PresentationModel.IsAddingNew)
            {
                // disable button.
                ChangeButtonStatus(false, false);
            }
            else // initialize for new.
            {
                ChangeButtonStatus(true, true);
            }
        }

        /// <summary>
        /// Save the changes.
        /// PresentationModel.EndNew() will enter the PresentationModel.SaveChangesFinished event.
        /// </summary>
        private void SaveChanges()
        {
            // A new agent is committed with EndNew instead of SaveChanges. Both paths end in
            // SaveChangesFinished, where IsAddingNew decides whether the popup closes.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
                return;
            }

            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancel the changes.
        /// PresentationModel.CancelNew() will enter the PresentationModel.CancelChangesFinished event.
        /// </summary>
        private void CancelChanges()
        {
            // Uses the same split as SaveChanges: CancelNew for an agent still being added,
            // CancelChanges otherwise. Both end in CancelChangesFinished.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
                return;
            }

            PresentationModel.CancelChanges();
        }
        #endregion


        #region Public Method

        /// <summary>
        /// Initialize the and Loads the data (null if new)
        /// </summary>
        /// <param name="model"></param>
        public void LoadData(PmodConfigManager model, Common.Entities.EmergencyAgent emergencyAgent)
        {
            // lazy initialize model
            if (PresentationModel == null)
            {
                // Initialize runs only on the first call, so model is ignored afterwards and the
                // page stays tied to the PmodConfigManager it first received.
                Initialize(model);
            }

            // Replaces the agent being edited without rebuilding the model or its subscriptions.
            PresentationModel.LoadData(emergencyAgent);
        }

        /// <summary>
        /// Loads the new data (null if new)
        /// </summary>
        /// <param name="model"></param>
        public void LoadNewData(PmodConfigManager model)
        {
            // lazy initialize model
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            // Puts the model in adding mode; from then on IsAddingNew steers SaveChanges,
            // CancelChanges, the finished handlers and the Validating prompt.
            PresentationModel.AddNew();
        }
        #endregion

        #region PresentationModel's event handlers

        /// <summary>
        /// Event handler for PresentationModel when saving changes finished.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Invoke if needed.
            if (InvokeRequired)
            {
                // Re-invoked on the UI thread because the handler ends binding edits, changes
                // buttons and may dispose the page.
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending control edits are committed into the entity, then the sources are reset so
            // the controls show the stored values.
            EndEditBindingSources();
            ResetEditBindingSources();

            // for isAddingNew select the newly added entity
            if (PresentationModel.IsAddingNew)
            {
                // In adding mode the page sits in a popup. The new agent is returned as
                // DialogValue with OK, then the page disposes itself. DialogValue is read before
                // Dispose because Dispose disposes the model it comes from.
                IPopupForm parentForm = this.FindForm() as IPopupForm;
                if (parentForm != null)
                {
                    parentForm.DialogResult = DialogResult.OK;
                    parentForm.DialogValue = PresentationModel.SelectedEmergencyAgent;
                }

                this.Dispose();
            }
            else
            {
                // For an existing agent the page stays open with nothing left to apply.
                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Event handler for PresentationModel when cancelling changes finished.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // Invoke if needed.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // Edits are discarded and bindings reset before the Disposing check, so that cleanup
            // still happens on a page already being disposed.
            CancelEditBindingSources();
            ResetEditBindingSources();

            if (Disposing) return;

            // for isAddingNew cancel the new object
            if (PresentationModel.IsAddingNew)
            {
                // Cancelling a new agent closes the popup with Cancel and sets no DialogValue.
                IPopupForm parentForm = this.FindForm() as IPopupForm;
                if (parentForm != null)
                {
                    parentForm.DialogResult = DialogResult.Cancel;
                }

                this.Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Event handler for PresentationModel when Views changed.
        /// </summary>
        private void PresentationModel_ViewsChanged(object sender, EventArgs e)
        {
            // Skipped during disposal, so the tree is not rebound while its controls are torn
            // down.
            if (Disposing) return;

            // Update the UI.
            RefreshGroupList();
        }

        /// <summary>
        /// Event handler for PresentationModel when message raised.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the event is shown, with this page as owner.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Event handle for PresentationModel when new object selected.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            InitPageData();
        }

        /// <summary>
        /// Event handle for PresentationModel when <i>EditableData</i> changed.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any change to the editable data enables both Apply and Cancel.
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Event handle for PresentationModel when data validation failed.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error in the list is shown, as an information box.
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                                    Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
        }
        #endregion

        #region Control's Event Handlers

        /// <summary>
        /// Event handler for Control's Validating event.
        /// </summary>
        private void PageEmergencyAgent_Validating(object sender, CancelEventArgs e)
        {
            // don't show prompt.
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                // Without a model or unsaved changes, validation passes with no prompt.
                return;
            }

            // apply all the changes or cancel them according to users choice.
            CustomDialogResult dlgResult = CustomDialogResult.OK;
            // Only an existing agent gets the Yes/No/Cancel prompt. For a new one dlgResult stays
            // OK, which no case below handles, so nothing is saved or cancelled and validation
            // passes.
            if (!PresentationModel.IsAddingNew)
            {
                dlgResult = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
                            Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave,
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question);
            }

            switch (dlgResult)
            {
                case CustomDialogResult.Yes:
                    // When IsSaveOK fails, validation is cancelled, so focus stays on the page
                    // with the edits intact.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Invoke SaveChanges
                    SaveChanges();
                    break;
                // No discards the edits and lets validation pass.
                case CustomDialogResult.No:
                    // Invoke CancelChanges
                    CancelChanges();
                    break;
                // Cancel keeps focus on the page and changes nothing.
                case CustomDialogResult.Cancel: // return back
                    e.Cancel = true;
                    break;
            }
        }

        private void itemCheckEdit_CheckedChanged(Object sender, EventArgs e)
        {
            // Ignores check changes raised while the page is disposing or hidden.
            if (ControlDisposing || !Visible)
            {
                return;
            }

            // The toggled row is taken to be the focused node; with no focused node there is no
            // record to act on.
            if (lstGroups.FocusedNode == null)
            {
                return;
            }

            // The cast relies on the tree's rows being ListCheckItem records from
            // PresentationModel.Views.
            PmodEmergencyAgent.ListCheckItem item = (PmodEmergencyAgent.ListCheckItem)lstGroups.GetDataRecordByNode(lstGroups.FocusedNode);

            // When the record's Check is false the host is assigned to its EmergencyGroup; when it
            // is true the host is unassigned.
            if (!item.Check)
            {
                PresentationModel.AssignHostToGroup(item.EmergencyGroup);
            }
            else
            {
                PresentationModel.UnassignHostFromGroup(item.EmergencyGroup);
            }
        }
        private void lstGroups_FocusedNodeChanged(Object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // check whether the page is disposing or no visible, then return.
            if (ControlDisposing || !Visible) return;
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {

            switch (e.ClickedButtonType)
            {
                // Apply saves only when IsSaveOK passes; otherwise nothing changes and both
                // buttons stay enabled.
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        break;
                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
                default:
                    break;
            }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Port editor bound to Port; it takes whole numbers only, from 1 to 65535.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinPort;
        /// <summary>
        /// The Address, Description and Port bindings use OnPropertyChanged, so edits reach the
        /// entity as the user types rather than when a field loses focus.
        /// </summary>
        private System.Windows.Forms.BindingSource emrAgentBindingSource;
        /// <summary>
        /// Read-only tree with three columns. Its Use column shows each row's Check through
        /// itemCheckEdit, and toggling that box is handled in itemCheckEdit_CheckedChanged.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstGroups;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Description;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Use;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit itemCheckEdit;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Unhooking and disposing the model runs first, before the child components and the
            // base class are disposed.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEmergencyAgent));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.emrAgentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinPort = new DevExpress.XtraEditors.SpinEdit();
            this.lstGroups = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Use = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.itemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Description = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emrAgentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.BackgroundImage = null;
            this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.emrAgentBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtAddress.EditValue = null;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.AccessibleDescription = null;
            this.txtAddress.Properties.AccessibleName = null;
            this.txtAddress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAddress.Properties.Appearance.Options.UseFont = true;
            this.txtAddress.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAddress.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtAddress.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAddress.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtAddress.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAddress.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtAddress.Properties.AutoHeight = ((bool)(resources.GetObject("txtAddress.Properties.AutoHeight")));
            this.txtAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtAddress.Properties.Mask.AutoComplete")));
            this.txtAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtAddress.Properties.Mask.BeepOnError")));
            this.txtAddress.Properties.Mask.EditMask = resources.GetString("txtAddress.Properties.Mask.EditMask");
            this.txtAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtAddress.Properties.Mask.IgnoreMaskBlank")));
            this.txtAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAddress.Properties.Mask.MaskType")));
            this.txtAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtAddress.Properties.Mask.PlaceHolder")));
            this.txtAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtAddress.Properties.Mask.SaveLiteral")));
            this.txtAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtAddress.Properties.Mask.ShowPlaceHolders")));
            this.txtAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // emrAgentBindingSource
            // 
            this.emrAgentBindingSource.AllowNew = false;
            this.emrAgentBindingSource.DataSource = typeof(Common.Entities.EmergencyAgent);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Name = "labelControl2";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.emrAgentBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDescription.EditValue = null;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.AccessibleDescription = null;
            this.txtDescription.Properties.AccessibleName = null;
            this.txtDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.Appearance.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDescription.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDescription.Properties.AutoHeight = ((bool)(resources.GetObject("txtDescription.Properties.AutoHeight")));
            this.txtDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDescription.Properties.Mask.AutoComplete")));
            this.txtDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDescription.Properties.Mask.BeepOnError")));
            this.txtDescription.Properties.Mask.EditMask = resources.GetString("txtDescription.Properties.Mask.EditMask");
            this.txtDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDescription.Properties.Mask.IgnoreMaskBlank")));
            this.txtDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDescription.Properties.Mask.MaskType")));
            this.txtDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDescription.Properties.Mask.PlaceHolder")));
            this.txtDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDescription.Properties.Mask.SaveLiteral")));
            this.txtDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDescription.Properties.Mask.ShowPlaceHolders")));
            this.txtDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Name = "labelControl3";
            // 
            // spinPort
            // 
            resources.ApplyResources(this.spinPort, "spinPort");
            this.spinPort.BackgroundImage = null;
            this.spinPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.emrAgentBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinPort.Name = "spinPort";
            this.spinPort.Properties.AccessibleDescription = null;
            this.spinPort.Properties.AccessibleName = null;
            this.spinPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPort.Properties.Appearance.Options.UseFont = true;
            this.spinPort.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPort.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPort.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPort.Properties.AutoHeight = ((bool)(resources.GetObject("spinPort.Properties.AutoHeight")));
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F);
            serializableAppearanceObject1.Options.UseFont = true;
            this.spinPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinPort.Properties.Buttons"))), resources.GetString("spinPort.Properties.Buttons1"), ((int)(resources.GetObject("spinPort.Properties.Buttons2"))), ((bool)(resources.GetObject("spinPort.Properties.Buttons3"))), ((bool)(resources.GetObject("spinPort.Properties.Buttons4"))), ((bool)(resources.GetObject("spinPort.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinPort.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.spinPort.Properties.IsFloatValue = false;
            this.spinPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinPort.Properties.Mask.AutoComplete")));
            this.spinPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinPort.Properties.Mask.BeepOnError")));
            this.spinPort.Properties.Mask.EditMask = resources.GetString("spinPort.Properties.Mask.EditMask");
            this.spinPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinPort.Properties.Mask.IgnoreMaskBlank")));
            this.spinPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinPort.Properties.Mask.MaskType")));
            this.spinPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinPort.Properties.Mask.PlaceHolder")));
            this.spinPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinPort.Properties.Mask.SaveLiteral")));
            this.spinPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinPort.Properties.Mask.ShowPlaceHolders")));
            this.spinPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lstGroups
            // 
            this.lstGroups.AccessibleDescription = null;
            this.lstGroups.AccessibleName = null;
            this.lstGroups.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstGroups, "lstGroups");
            this.lstGroups.BackgroundImage = null;
            this.lstGroups.CheckboxColumn = null;
            this.lstGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ID,
            this.Use,
            this.Description});
            this.lstGroups.Font = null;
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.OptionsBehavior.ResizeNodes = false;
            this.lstGroups.OptionsMenu.EnableColumnMenu = false;
            this.lstGroups.OptionsMenu.EnableFooterMenu = false;
            this.lstGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstGroups.OptionsView.ShowIndicator = false;
            this.lstGroups.OptionsView.ShowRoot = false;
            this.lstGroups.PopupHandler = null;
            this.lstGroups.ReadOnly = true;
            this.lstGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.itemCheckEdit});
            this.lstGroups.UseCustomCellDrawing = false;
            this.lstGroups.UseDefaultImage = true;
            this.lstGroups.UsePreFocus = false;
            this.lstGroups.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstGroups_FocusedNodeChanged);
            // 
            // ID
            // 
            resources.ApplyResources(this.ID, "ID");
            this.ID.FieldName = "ID";
            this.ID.Name = "ID";
            this.ID.OptionsColumn.AllowEdit = false;
            this.ID.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // Use
            // 
            resources.ApplyResources(this.Use, "Use");
            this.Use.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Use.AppearanceCell.Options.UseFont = true;
            this.Use.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.Use.AppearanceHeader.Options.UseFont = true;
            this.Use.ColumnEdit = this.itemCheckEdit;
            this.Use.FieldName = "Check";
            this.Use.Name = "Use";
            this.Use.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // itemCheckEdit
            // 
            this.itemCheckEdit.AccessibleDescription = null;
            this.itemCheckEdit.AccessibleName = null;
            resources.ApplyResources(this.itemCheckEdit, "itemCheckEdit");
            this.itemCheckEdit.Name = "itemCheckEdit";
            this.itemCheckEdit.CheckedChanged += new System.EventHandler(this.itemCheckEdit_CheckedChanged);
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Description.AppearanceCell.Options.UseFont = true;
            this.Description.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.Description.AppearanceHeader.Options.UseFont = true;
            this.Description.FieldName = "Description";
            this.Description.Name = "Description";
            this.Description.OptionsColumn.AllowEdit = false;
            this.Description.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Name = "labelControl4";
            // 
            // multiLineLabel1
            // 
            this.multiLineLabel1.AccessibleDescription = null;
            this.multiLineLabel1.AccessibleName = null;
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.multiLineLabel1.Appearance.Options.UseFont = true;
            this.multiLineLabel1.Appearance.Options.UseTextOptions = true;
            this.multiLineLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageEmergencyAgent
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.multiLineLabel1);
            this.Controls.Add(this.lstGroups);
            this.Controls.Add(this.spinPort);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Name = "PageEmergencyAgent";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageEmergencyAgent_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emrAgentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCheckEdit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
