/*
 * Lets the user edit one camera's connection type, multicast IP and port, and its live, record and
 * video analytics stream numbers, using editors bound to a single-camera binding source. A
 * presentation model owns the camera and device data and reports back through events. Each device
 * change rebinds the editors and resets the buttons, and each edit enables Apply and Cancel.
 * Apply, Cancel, or leaving the page with unsaved edits calls the model's save or cancel, and the
 * model's finished events then commit or discard the binding edits and reset the buttons. A Copy
 * button lets the user pick other devices and copy the saved stream settings to them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using System.ComponentModel;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Settings page for one camera's multicast connection and its stream choices. The presentation
    /// model is created on the first LoadData and reused for later devices; it is released in
    /// Dispose.
    /// </summary>
    public class PageCameraMulticast : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Backing field for PresentationModel. It stays null until the first LoadData and returns
        /// to null after Uninitialize, and several members test for that null.
        /// </summary>
        private PmodCameraMulticast pmodCameraMulticast;
        /// <summary>
        /// Designer container that owns both binding sources and the IP editor. Dispose releases it
        /// after the model has been detached.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows PresentationModel.ConnectionTypes, displays each item's DisplayText and writes the
        /// chosen item's Tag into Camera.ConnectionType.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cboConnectionType;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Bound to Camera.MulticastIP and left out of tab order by its TabStop setting.
        /// </summary>
        private IPController txtMulticastIP;
        private System.Windows.Forms.BindingSource cameraBindingSource;
        /// <summary>
        /// Bound to Camera.MulticastPort, limited to 65535 and to five characters, shown with the
        /// "d" numeric format.
        /// </summary>
        private NumericTextEdit txtMulticastPort;
        /// <summary>
        /// Configured as a Cancel/Apply pair, so those are the only button types the click handler
        /// acts on.
        /// </summary>
        private PageButtons pageButtons1;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private LabelControl labelControl1;
        private TeldaliaTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Its Visible property is bound to Camera.IsSupportDualStreaming, so the whole stream
        /// section hides for cameras where that is false.
        /// </summary>
        private GroupControl groupControl1;
        private TeldaliaTableLayoutPanel tableLayoutPanel3;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private System.Windows.Forms.BindingSource streamListBindingSource;
        private LookUpEdit cboLiveStream;
        private LookUpEdit cboRecordStream;
        private LookUpEdit cboVAStream;
        private LabelControl labelControl6;
        private ConfigPagePanel configPagePanel1;
        private SimpleButton butCopyStreamSetting;

        /// <summary>
        /// Builds the controls only. Members that read PresentationModel cannot be used until
        /// LoadData has run.
        /// </summary>
        public PageCameraMulticast()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports whether changes are still unsaved; while that is true the base page uses it to
        /// keep tab focus cycling. This assumes LoadData has already run, since PresentationModel
        /// is null before then.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        /// <summary>
        /// Set by Initialize and cleared by Uninitialize. No other member in this class assigns it.
        /// </summary>
        protected PmodCameraMulticast PresentationModel
        {
            get { return pmodCameraMulticast; }
            set { pmodCameraMulticast = value; }
        }

        /// <summary>
        /// The camera binding source is given a one-item list so that the bound editors work on the
        /// selected camera alone. The three stream combos share the same StreamList as their data
        /// source, so they always offer the same choices.
        /// </summary>
        private void InitDataBindingSource()
        {
            // A new one-item list is built on every call, so after a device change the editors
            // point at the model's current SelectedCamera and not at the previous camera object.
            SafeSetBindingListToBindingSource(cameraBindingSource, new BindingList<Camera>() { PresentationModel.SelectedCamera });
            cboConnectionType.Properties.DataSource = PresentationModel.ConnectionTypes;
            // Each combo stores the chosen item's Tag into its own camera property (LiveStreamNo,
            // RecordStreamNo, VAStreamNo) and displays its DisplayText.
            cboLiveStream.Properties.DataSource = PresentationModel.StreamList;
            cboRecordStream.Properties.DataSource = PresentationModel.StreamList;
            cboVAStream.Properties.DataSource = PresentationModel.StreamList;
        }

        /// <summary>
        /// The video analytics stream row is shown only when the device has a storage server and
        /// that server is enabled. A null storage server hides the row.
        /// </summary>
        private void InitController()
        {
            if (PresentationModel.SelectedDevice.StorageServer == null)
            {
                this.labelControl6.Visible = false;
                this.cboVAStream.Visible = false;
            }
            else
            {
                this.labelControl6.Visible = PresentationModel.SelectedDevice.StorageServer.Enabled;
                this.cboVAStream.Visible = PresentationModel.SelectedDevice.StorageServer.Enabled;
            }
        }
        #region Initialize/Uninitialize
        /// <summary>
        /// Every handler attached here must be detached in Uninitialize with the same delegate
        /// type. Otherwise the model would keep this page reachable after disposal.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // The model is built from the config manager model passed to the first LoadData. Later
            // LoadData calls reuse this instance even if they pass a different config manager
            // model.
            PresentationModel = new PmodCameraMulticast(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            // Paired with RemoveBindingSourceInstance<Camera> in Uninitialize.
            AddBindingSourceInstance<Camera>(cameraBindingSource);
        }

        /// <summary>
        /// This runs from Dispose, so it must not assume the page was ever loaded. The null check
        /// covers a page that is disposed without LoadData ever being called.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                // The model is disposed only after all six handlers are detached. Setting the
                // field to null makes a repeated Dispose skip this block.
                PresentationModel.Dispose();
                PresentationModel = null;
            }

            // Runs even when no model was ever created.
            RemoveBindingSourceInstance<Camera>();
        }

        /// <summary>
        /// ControlDisposing is set before Uninitialize so that base page logic can see the page is
        /// being torn down while the model is released.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }
        #endregion

        /// <summary>
        /// The Copy button works from saved settings only. It is disabled while Apply is enabled,
        /// which means while there are pending edits.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events can arrive off the UI thread. This re-enters the method on the UI
            // thread before any control is touched.
            if (this.InvokeRequired)
            {
                ChangeButtonCallback uiUpdate = new ChangeButtonCallback(ChangeButtonStatus);
                // Control.Invoke waits until the UI thread has run the call, so the button states
                // are updated when this method returns.
                this.Invoke(uiUpdate, new object[] { enableApply, enableCancel });
                return;
            }

            pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Apply, enableApply);
            pageButtons1.EnableButton(Teldalia.Client.Shared.Pages.PageButton.Cancel, enableCancel);
            // Example: an edit raises EditableDataChanged, which calls (true, true) and disables
            // Copy; a finished save or cancel calls (false, false), which enables Copy again.
            butCopyStreamSetting.Enabled = !enableApply;
        }

        #region IConfigPage
        /// <summary>
        /// Only the first call creates the model. Later calls reuse it for the new device and then
        /// recompute the visibility of the VA stream row.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            // The same model object is reused across devices, so visibility is recomputed on every
            // call and not only the first.
            PresentationModel.LoadData(device);
            InitController();
        }
        #endregion


        #region PresentationModel
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Re-enters this handler on the UI thread with the original sender and arguments,
                // then stops the off-thread call.
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending edits are committed into the bound camera before the binding sources are
            // reset. Reversing the order would throw away the values that were just saved.
            EndEditBindingSources();
            ResetEditBindingSources();
            // Apply and Cancel are disabled and Copy is enabled, because nothing is pending after
            // a save.
            ChangeButtonStatus(false, false);
            // Focus moves to the control after the page buttons, because Apply has just been
            // disabled and can no longer hold focus.
            this.Focus();
            // The arguments mean forward, tab stops only, include nested controls, and wrap around
            // to the first control.
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending editor values are dropped first, so the reset redisplays the values held by
            // the model.
            CancelEditBindingSources();
            ResetEditBindingSources();

            // Cancel can finish while the page is disposing, for example when Validating answers
            // No during teardown. In that case the controls are not touched again.
            if (this.Disposing)
            {
                return;
            }

            ChangeButtonStatus(false, false);
            this.Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Runs on whatever thread raised the event. ChangeButtonStatus moves the work to the
            // UI thread itself.
            ChangeButtonStatus(true, true);
        }
       

        /// <summary>
        /// Only the first message is shown; any further messages in the list are not displayed.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // The message box uses this page as its owner.
            e.Messages[0].ShowMessageBox(this);
        }


        /// <summary>
        /// Every device change rebinds the sources and resets the buttons, since a newly loaded
        /// camera has no edits yet.
        /// </summary>
        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Device oldDevice = (Device)selectedObject;

            // Rebinding comes before the button reset, so the editors already show the new camera
            // when the buttons are disabled.
            InitDataBindingSource();
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Only the first validation error is shown to the user.
        /// </summary>
        void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // The message box is shown with no owner window and only an OK button.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs when focus leaves the page. Setting e.Cancel keeps the user on the page.
        /// </summary>
        void PageCameraMulticast_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A null model means LoadData never ran, so there is nothing to save and leaving is
            // allowed.
            if (PresentationModel == null ||
                PresentationModel.IsUnsavedChanges == false)
            {
                return;
            }

            // While a new item is being added there is no prompt, so the default of No discards
            // the changes.
            CustomDialogResult result = CustomDialogResult.No;
            if (PresentationModel.IsAddingNew == false)
            {
                // The three answers map to the three cases below: save, discard, or stay on the
                // page.
                result = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
                                        Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave,
                                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // If the data fails the save check, leaving is blocked so the user can correct
                    // the values instead of losing them.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Save runs only after IsSaveOK has passed, the same check the Apply button
                    // uses.
                    PresentationModel.SaveChanges();

                    break;
                case CustomDialogResult.No:
                    // Discards the edits through the model. Leaving the page is still allowed.
                    PresentationModel.CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Button types other than Apply and Cancel match no case and do nothing.
            switch (e.ClickedButtonType)
            {
                // A failed save check simply returns. The Apply and Cancel buttons stay enabled,
                // so the edits are kept.
                case PageButton.Apply:
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        return;
                    }

                    PresentationModel.SaveChanges();
                    break;
                case PageButton.Cancel:
                    // Cancel is carried out at once, with no confirmation prompt.
                    PresentationModel.CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Opens a multi-select picker to choose the target cameras or encoders for the current
        /// stream settings. The current device is denied so it cannot be picked as its own target.
        /// Camera groups are excluded from the results.
        /// </summary>
        private void butCopyStreamSetting_Click(object sender, EventArgs e)
        {
            // A modal form is not disposed automatically when it closes.
            using (PopupForm popupForm = new PopupForm())
            {
                // The find page is filled in through pmodFindData below, and its SelectedNodes are
                // read back after the dialog closes.
                PageFindNode pageFindNode = new PageFindNode();

                PmodFindData pmodFindData = new PmodFindData(PresentationModel.ConfigManager.Connection);
                // Nodes of type LPRViolation are denied as children in the picker tree.
                pmodFindData.DeniedChildNodes.Add(Common.Client.TeldaliaNodeType.LPRViolation);
                // The user can search both the system tree and custom group views.
                pmodFindData.SetViewTypes(new List<FindViewType>()
                                                {
                                                    FindViewType.System,
                                                    FindViewType.CustomGroup
                                                });
                // Only IP cameras and video servers are offered as copy targets.
                pmodFindData.SetFindNodeTypes(new List<Common.Client.TeldaliaNodeType>()
                                                  {
                                                      Common.Client.TeldaliaNodeType.IPCamera,
                                                      Common.Client.TeldaliaNodeType.VideoServer
                                                  });
                pmodFindData.SetExcludedNodeTypes(new List<Common.Client.TeldaliaNodeType>()
                                                      {
                                                          Common.Client.TeldaliaNodeType.CameraGroup
                                                      });
                pmodFindData.SetDeniedNodes(new List<Common.Client.ITeldaliaTreeNode>()
                                                {
                                                    PresentationModel.SelectedDevice
                                                });

                // Multiple selection lets several devices receive the settings in one copy.
                pageFindNode.AllowMultiSelection = true;
                pageFindNode.InitConfigPage(pmodFindData);

                // The popup title reuses the Copy button's caption.
                popupForm.Text = this.butCopyStreamSetting.Text;
                popupForm.LoadConfigPage(pageFindNode);

                if (popupForm.ShowDialog() == DialogResult.OK)
                {
                    // Choosing OK with nothing selected does nothing. A success message appears only
                    // when CopyStreamSettings returns true.
                    if (pmodFindData.SelectedNodes.Count > 0)
                    {
                        // All selected nodes are passed to the model in one call, and its boolean
                        // result decides whether success is shown.
                        if (PresentationModel.CopyStreamSettings(pmodFindData.SelectedNodes))
                        {
                            CustomMessageBox.Show(this, Teldalia.Client.ConfigManager.Properties.Resources.Success,
                                Teldalia.Client.ConfigManager.Properties.Resources.CopySettings, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        #endregion

        #region Dispose/Initialize Component
        /// <summary>
        /// The model is released before the designer components are disposed, so its event handlers
        /// are detached while the controls still exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            // The container exists only if InitializeComponent created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after this page's model and components are released.
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout. Five editors bind EditValue to Camera properties (ConnectionType,
        /// LiveStreamNo, RecordStreamNo, VAStreamNo, MulticastIP, MulticastPort) with formatting on
        /// and OnPropertyChanged updates, so each change is written into the camera at once and not
        /// when the editor loses focus. The page's Validating event is wired to the unsaved-changes
        /// prompt, and the Copy button spans two layout columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCameraMulticast));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.cboLiveStream = new DevExpress.XtraEditors.LookUpEdit();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboRecordStream = new DevExpress.XtraEditors.LookUpEdit();
            this.cboVAStream = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.butCopyStreamSetting = new DevExpress.XtraEditors.SimpleButton();
            this.streamListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.cboConnectionType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtMulticastPort = new Teldalia.Client.Shared.Controls.NumericTextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtMulticastIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLiveStream.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRecordStream.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVAStream.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.streamListBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboConnectionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMulticastPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMulticastIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.tableLayoutPanel3);
            this.groupControl1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cameraBindingSource, "IsSupportDualStreaming", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cboLiveStream, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.cboRecordStream, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.cboVAStream, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.butCopyStreamSetting, 3, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // cboLiveStream
            // 
            resources.ApplyResources(this.cboLiveStream, "cboLiveStream");
            this.cboLiveStream.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "LiveStreamNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboLiveStream.Name = "cboLiveStream";
            this.cboLiveStream.Properties.Appearance.Options.UseFont = true;
            this.cboLiveStream.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboLiveStream.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboLiveStream.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboLiveStream.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboLiveStream.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboLiveStream.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboLiveStream.Properties.Buttons"))))});
            this.cboLiveStream.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboLiveStream.Properties.Columns"), resources.GetString("cboLiveStream.Properties.Columns1"))});
            this.cboLiveStream.Properties.DisplayMember = "DisplayText";
            this.cboLiveStream.Properties.ShowHeader = false;
            this.cboLiveStream.Properties.ValueMember = "Tag";
            // 
            // cameraBindingSource
            // 
            this.cameraBindingSource.AllowNew = false;
            this.cameraBindingSource.DataSource = typeof(Teldalia.Common.Entities.Camera);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cboRecordStream
            // 
            resources.ApplyResources(this.cboRecordStream, "cboRecordStream");
            this.cboRecordStream.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "RecordStreamNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboRecordStream.Name = "cboRecordStream";
            this.cboRecordStream.Properties.Appearance.Options.UseFont = true;
            this.cboRecordStream.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboRecordStream.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboRecordStream.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboRecordStream.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboRecordStream.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboRecordStream.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboRecordStream.Properties.Buttons"))))});
            this.cboRecordStream.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboRecordStream.Properties.Columns"), resources.GetString("cboRecordStream.Properties.Columns1"))});
            this.cboRecordStream.Properties.DisplayMember = "DisplayText";
            this.cboRecordStream.Properties.ShowHeader = false;
            this.cboRecordStream.Properties.ValueMember = "Tag";
            // 
            // cboVAStream
            // 
            resources.ApplyResources(this.cboVAStream, "cboVAStream");
            this.cboVAStream.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "VAStreamNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboVAStream.Name = "cboVAStream";
            this.cboVAStream.Properties.Appearance.Options.UseFont = true;
            this.cboVAStream.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboVAStream.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboVAStream.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboVAStream.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboVAStream.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboVAStream.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboVAStream.Properties.Buttons"))))});
            this.cboVAStream.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboVAStream.Properties.Columns"), resources.GetString("cboVAStream.Properties.Columns1"))});
            this.cboVAStream.Properties.DisplayMember = "DisplayText";
            this.cboVAStream.Properties.ShowHeader = false;
            this.cboVAStream.Properties.ValueMember = "Tag";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // butCopyStreamSetting
            // 
            resources.ApplyResources(this.butCopyStreamSetting, "butCopyStreamSetting");
            this.tableLayoutPanel3.SetColumnSpan(this.butCopyStreamSetting, 2);
            this.butCopyStreamSetting.Name = "butCopyStreamSetting";
            this.butCopyStreamSetting.Click += new System.EventHandler(this.butCopyStreamSetting_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cboConnectionType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cboConnectionType
            // 
            resources.ApplyResources(this.cboConnectionType, "cboConnectionType");
            this.tableLayoutPanel1.SetColumnSpan(this.cboConnectionType, 3);
            this.cboConnectionType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "ConnectionType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboConnectionType.Name = "cboConnectionType";
            this.cboConnectionType.Properties.Appearance.Options.UseFont = true;
            this.cboConnectionType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboConnectionType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboConnectionType.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboConnectionType.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboConnectionType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboConnectionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboConnectionType.Properties.Buttons"))))});
            this.cboConnectionType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboConnectionType.Properties.Columns"), resources.GetString("cboConnectionType.Properties.Columns1"))});
            this.cboConnectionType.Properties.DisplayMember = "DisplayText";
            this.cboConnectionType.Properties.ShowHeader = false;
            this.cboConnectionType.Properties.ValueMember = "Tag";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl2.AppearanceCaption.Font")));
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.tableLayoutPanel2);
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtMulticastPort, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtMulticastIP, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtMulticastPort
            // 
            resources.ApplyResources(this.txtMulticastPort, "txtMulticastPort");
            this.txtMulticastPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "MulticastPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMulticastPort.MaxRange = 65535;
            this.txtMulticastPort.Name = "txtMulticastPort";
            this.txtMulticastPort.Properties.Appearance.Options.UseFont = true;
            this.txtMulticastPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtMulticastPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtMulticastPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtMulticastPort.Properties.DisplayFormat.FormatString = "d";
            this.txtMulticastPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMulticastPort.Properties.EditFormat.FormatString = "d";
            this.txtMulticastPort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMulticastPort.Properties.Mask.EditMask = resources.GetString("txtMulticastPort.Properties.Mask.EditMask");
            this.txtMulticastPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMulticastPort.Properties.Mask.MaskType")));
            this.txtMulticastPort.Properties.MaxLength = 5;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtMulticastIP
            // 
            resources.ApplyResources(this.txtMulticastIP, "txtMulticastIP");
            this.txtMulticastIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "MulticastIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMulticastIP.Name = "txtMulticastIP";
            this.txtMulticastIP.Properties.Appearance.Options.UseFont = true;
            this.txtMulticastIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtMulticastIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtMulticastIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtMulticastIP.TabStop = false;
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.groupControl1);
            this.configPagePanel1.Controls.Add(this.groupControl2);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // PageCameraMulticast
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(753, 686);
            this.Name = "PageCameraMulticast";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageCameraMulticast_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboLiveStream.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRecordStream.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVAStream.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.streamListBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboConnectionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMulticastPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMulticastIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
