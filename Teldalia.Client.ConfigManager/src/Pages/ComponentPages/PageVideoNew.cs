/*
 * Configuration page for one device's video analytics, built on a PmodVideo presentation model
 * that is created on the first LoadData and torn down by UnloadData or Dispose. When the model
 * reports a selected device, the page rebuilds the detection-type combo from the model's support
 * flags and places the matching sub-page (tracking, motion, VCA or none) in pnlSettingPage. A tree
 * view in a drop-down popup picks the tracking PTZ camera, whose ID lives on the model. Apply,
 * Cancel and leaving the page with unsaved edits all go through SaveChanges or CancelChanges,
 * which forward to the current sub-page as well as the model. Model events drive the button states
 * and the refresh of the controls, and several handlers marshal themselves onto the UI thread with
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The page is driven from outside through LoadData and UnloadData; all model-dependent
    /// handlers assume LoadData has already created the presentation model.
    /// </summary>
    public class PageVideoNew : ConfigPageBase, IConfigPage, IUnloadable
    {
        #region Field

        /// <summary>
        /// Null before the first LoadData and again after Uninitialize; most handlers dereference
        /// it without a check.
        /// </summary>
        private PmodVideo pmodVideo;
        /// <summary>
        /// Holds the tracking camera ID that was current just before the last CancelChanges call.
        /// </summary>
        private int prevTrackingCameraID;
        /// <summary>
        /// The sub-page for the current detection type, or null for Disable. This page owns it: it
        /// is unloaded and disposed when replaced or on UnloadData. It is cast to IConfigSubPage
        /// and IUnloadable, so every sub-page type used here must implement both.
        /// </summary>
        private ConfigPageBase pageMotionSetup;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panMotion;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar2;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private ConfigPagePanel panContainer;
        private DevExpress.XtraEditors.PanelControl panelMotion;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar1;
        private DevExpress.XtraEditors.PanelControl panTrackingCamera;
        private DevExpress.XtraEditors.LabelControl lbzTrackingPTZCamera;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditTrackingPTZCamera;
        private DevExpress.XtraEditors.LabelControl lblVideoAnalytics;
        private DevExpress.XtraEditors.ComboBoxEdit cmbVideoAnalytics;
        private System.Windows.Forms.Panel pnlSettingPage;
        /// <summary>
        /// Built in code rather than by the designer and hosted in the popup below; the constructor
        /// configures it.
        /// </summary>
        private PageTreeView pageTreeView1 = new PageTreeView();
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlTracking = new DevExpress.XtraEditors.PopupContainerControl();

        #endregion

        #region Constructor

        /// <summary>
        /// The designer controls come first because the popup is added to panContainer and bound to
        /// the popup edit, both created by InitializeComponent.
        /// </summary>
        public PageVideoNew()
        {
            InitializeComponent();

            ((System.ComponentModel.ISupportInitialize)(popupContainerControlTracking)).BeginInit();
            popupContainerControlTracking.SuspendLayout();
            this.panContainer.Controls.Add(popupContainerControlTracking);
            this.popupContainerEditTrackingPTZCamera.Properties.PopupControl = popupContainerControlTracking;
            
            // The tree fills the popup, so its 300 by 400 size sets the drop-down size.
            popupContainerControlTracking.Controls.Add(pageTreeView1);
            popupContainerControlTracking.Name = "popupContainerControlTracking";
            popupContainerControlTracking.Width = 300;
            popupContainerControlTracking.Height = 400;
            pageTreeView1.Name = "pageTreeView1";
            pageTreeView1.Dock = DockStyle.Fill;
        
            // Clearing before AddRange leaves exactly DVR and IPCamera as the allowed node types,
            // whatever the tree's defaults were. TreeList_TreeNodeClicked relies on this to cast
            // the clicked node to Device.
            pageTreeView1.TreeList.AllowedDisplayTypes.Clear();
            pageTreeView1.TreeList.AllowedFocusTypes.Clear();
            pageTreeView1.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
            {
                TeldaliaNodeType.DVR,
                TeldaliaNodeType.IPCamera
            });
            pageTreeView1.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>
            {
                TeldaliaNodeType.DVR,
                TeldaliaNodeType.IPCamera
            });
            pageTreeView1.TreeList.OptionsView.ShowRoot = true;
            pageTreeView1.TreeList.TreeNodeClicked += TreeList_TreeNodeClicked;
            ((System.ComponentModel.ISupportInitialize)(popupContainerControlTracking)).EndInit();
            popupContainerControlTracking.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reports the model's unsaved-changes flag to the base page; it reads PresentationModel
        /// without a null check.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        protected PmodVideo PresentationModel
        {
            get { return pmodVideo; }
            set { pmodVideo = value; }
        }

        #endregion

        /// <summary>
        /// Creates the model and subscribes seven handlers; Uninitialize must remove exactly the
        /// same set, or the disposed model would keep calling into this page.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodVideo(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            PresentationModel.TrackingCameraChanged += PresentationModel_TrackingCameraChanged;
        }

        /// <summary>
        /// Can run more than once: the null check turns a second call (UnloadData and then Dispose)
        /// into a no-op. Before unsubscribing, it sends the ShowDockPanel command for the Alarms
        /// panel with a false flag.
        /// </summary>
        private void Uninitialize(bool disposing)
        {
            if (PresentationModel != null)
            {
                PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.Alarms, false));
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.TrackingCameraChanged -= PresentationModel_TrackingCameraChanged;
                PresentationModel.Dispose();
                PresentationModel = null;
            }
        }

        /// <summary>
        /// ControlDisposing is set before the model is released, so the popup handlers that check
        /// it return early instead of reading a null model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize(disposing);
        }

        /// <summary>
        /// May be called from model events raised off the UI thread; in that case it re-invokes
        /// itself through a ChangeButtonCallback and returns, so the buttons are only touched on
        /// the UI thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                var ccb = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(ccb, new object[] {enableApply, enableCancel});
                return;
            }
            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// The sub-page is saved before the model, so the sub-page has already handed over its
        /// edits when the model saves.
        /// </summary>
        private void SaveChanges()
        {
            if (pageMotionSetup != null)
            {
                (pageMotionSetup as IConfigSubPage).SaveChanges();
            }
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// In reverse order to SaveChanges: the model is reverted first and the sub-page
        /// afterwards.
        /// </summary>
        private void CancelChanges()
        {
            prevTrackingCameraID = PresentationModel.TrackingPTZCameraID;
            PresentationModel.CancelChanges();
            if (pageMotionSetup != null)
            {
                (pageMotionSetup as IConfigSubPage).CancelChanges();
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||. Example: package type false, SupportIVCP true, type
        /// Disable gives false &amp;&amp; … || true, so the tracking panel is shown even though
        /// analytics is disabled. With package type true the panel is always hidden.
        /// </summary>
        private void UpdateControls()
        {
            panTrackingCamera.Visible = !PresentationModel.DataModel.SystemSettings.General_IsPackageType && (PresentationModel.SupportVideoAnalysis && PresentationModel.VADetectType == VADetectType.Hardware || PresentationModel.SupportIVCP || PresentationModel.VADetectType == VADetectType.UDPVCAPCOpen);
            UpdateTrackingPopupContainer();
        }

        /// <summary>
        /// The edit shows the device path of the tracking camera, or nothing. The second button, at
        /// index 1 (the one the ButtonClick handler clears with), is enabled only while a tracking
        /// camera ID is set.
        /// </summary>
        private void UpdateTrackingPopupContainer()
        {
            if (PresentationModel.TrackingPTZCamera != null)
            {
                popupContainerEditTrackingPTZCamera.EditValue = PresentationModel.TrackingPTZCamera.Device.FullPath;
            }
            else
            {
                popupContainerEditTrackingPTZCamera.EditValue = string.Empty;
            }
            popupContainerEditTrackingPTZCamera.Properties.Buttons[1].Enabled = (PresentationModel.TrackingPTZCameraID != 0);
        }

        /// <summary>
        /// The first call creates the model. Later calls are ignored while edits are unsaved, so
        /// the page keeps showing the edited device until the user saves or cancels.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            else if (PresentationModel.IsUnsavedChanges)
            {
                return;
            }
            PresentationModel.LoadData(device);
        }

        /// <summary>
        /// The model is released first, then the sub-page is unloaded and disposed, and the field
        /// is cleared so a later LoadData starts without a sub-page.
        /// </summary>
        public void UnloadData()
        {
            Uninitialize(false);
            if (pageMotionSetup != null)
            {
                (pageMotionSetup as IUnloadable).UnloadData();
                pageMotionSetup.Dispose();
                pageMotionSetup = null;
            }
        }

        /// <summary>
        /// Only the first message in the list is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// After a save both buttons are disabled. Focus moves to the page and then to the control
        /// after pageButtons1 in tab order.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] {sender, e});
                return;
            }
            ChangeButtonStatus(false, false);
            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// The Disposing check skips the UI refresh when a cancel finishes during teardown.
        /// Otherwise the combo selection, tracking edit and panel visibility are resynced to the
        /// reverted model.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] {sender, e});
                return;
            }
            if (Disposing)
            {
                return;
            }
            SelectCurrentVADetectType();
            UpdateTrackingPopupContainer();
            UpdateControls();
            ChangeButtonStatus(false, false);
            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// Any edit on the model enables Apply and Cancel; ChangeButtonStatus handles the thread
        /// switch.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Rebuilds the combo for the newly selected device. Disable is always offered, and the
        /// other three types only when the matching support flag is set.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            var dev = (Device) selectedObject;
            var isVD = PresentationModel.SupportsVCADectectionLicense;
            var isIVCP = PresentationModel.SupportIVCP;
            cmbVideoAnalytics.Properties.Items.Clear();
            cmbVideoAnalytics.Properties.Items.Add(new VADetectionTypeItem(VADetectType.Disable, Resources.VADetectType_Disable));
            if (PresentationModel.SupportsSWMotionDetection)
            {
                cmbVideoAnalytics.Properties.Items.Add(new VADetectionTypeItem(VADetectType.SoftwareMotion, Resources.VADetectType_Software));
            }
            if (PresentationModel.SupportsHWMotionDetection)
            {
                cmbVideoAnalytics.Properties.Items.Add(new VADetectionTypeItem(VADetectType.Hardware, Resources.VADetectType_Hardware));
            }
            if (PresentationModel.SupportsVCADectectionLicense || PresentationModel.SupportIVCP)
            {
                cmbVideoAnalytics.Properties.Items.Add(new VADetectionTypeItem(VADetectType.UDPVCAPCOpen, Resources.VADetectType_VideoAnalytics));
            }
            // A stored VCA type with neither licence nor IVCP support falls back to Disable for
            // the sub-page. Example: stored UDPVCAPCOpen, no licence. The combo has no VCA item,
            // so SelectCurrentVADetectType selects nothing, and Disable is passed on, which
            // removes any sub-page.
            var vdetype = PresentationModel.VADetectType;
            if (!isVD && !isIVCP && PresentationModel.VADetectType == VADetectType.UDPVCAPCOpen)
            {
                vdetype = VADetectType.Disable;
            }            
            // A freshly loaded device has no edits, so both buttons start disabled.
            ChangeButtonStatus(false, false);
            // The tree data is set before the popup edit is refreshed so the drop-down lists this
            // device's candidate tracking cameras.
            pageTreeView1.TreeList.TreeData = PresentationModel.TrackingCameras;

            UpdateControls();
            UpdateTrackingPopupContainer();
            SelectCurrentVADetectType();
            ChangeMotionDetectionType(vdetype);
        }

        /// <summary>
        /// Linear search for the model's current type. If no item matches, the selection is left as
        /// it was.
        /// </summary>
        private void SelectCurrentVADetectType()
        {
            foreach (var item in cmbVideoAnalytics.Properties.Items)
            {
                var currentItem = (VADetectionTypeItem) item;
                if (currentItem.DetectType == PresentationModel.VADetectType)
                {
                    cmbVideoAnalytics.SelectedItem = currentItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Only the first validation error is shown.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
        }

        /// <summary>
        /// The Hardware case picks its sub-page from the tracking camera ID, so a change of
        /// tracking camera re-evaluates the sub-page.
        /// </summary>
        private void PresentationModel_TrackingCameraChanged(object sender, EventArgs e)
        {
            ChangeMotionDetectionType(PresentationModel.VADetectType);
        }

        /// <summary>
        /// Runs when focus leaves the page. Without a model or without unsaved edits it does
        /// nothing. While a new item is being added, res stays No and the edits are cancelled
        /// without a prompt.
        /// </summary>
        private void PageVideo_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;
            var res = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
                res = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (res)
            {
                case CustomDialogResult.Yes:
                    // Setting e.Cancel keeps focus on the page, so the user can correct the data
                    // that failed the check.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    // On save, a tracking camera is kept only for the VCA and hardware types. For
                    // any other type the ID is reset to 0 before saving, and the popup is refreshed
                    // to match.
                    if (PresentationModel.VADetectType != VADetectType.UDPVCAPCOpen && PresentationModel.VADetectType != VADetectType.Hardware)
                    {
                        PresentationModel.TrackingPTZCameraID = 0;
                        UpdateTrackingPopupContainer();
                    }
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    // Cancel in the prompt keeps focus here and leaves the edits pending.
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Apply saves only if the model's IsSaveOK check passes; any other button is ignored.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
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
                default:
                    break;
            }
        }

        /// <summary>
        /// The switch reads the type back from the model after the change request, so the sub-page
        /// follows what the model holds, not necessarily the argument. A sub-page of the right
        /// class is kept, so its pending edits survive. Example: Hardware, tracking ID 5,
        /// SupportVideoAnalysis true, current PageVideoMotion. A new PageVideoTracking is created,
        /// and the old page is unloaded and disposed.
        /// </summary>
        private void ChangeMotionDetectionType(VADetectType detectType)
        {
            var newPageMotion = pageMotionSetup;
            PresentationModel.ChangeMotionDetectionType(detectType, false);
            switch (PresentationModel.VADetectType)
            {
                case VADetectType.Disable:
                    newPageMotion = null;
                    break;
                case VADetectType.Hardware:
                    if (PresentationModel.TrackingPTZCameraID != 0 && PresentationModel.SupportVideoAnalysis)
                    {
                        if (!(pageMotionSetup is PageVideoTracking))
                            newPageMotion = new PageVideoTracking();
                    }
                    else
                    {
                        if (!(pageMotionSetup is PageVideoMotion))
                            newPageMotion = new PageVideoMotion();
                    }
                    break;
                case VADetectType.SoftwareMotion:
                    if (!(pageMotionSetup is PageVideoMotion))
                        newPageMotion = new PageVideoMotion();
                    break;
                case VADetectType.UDPVCAPCOpen:
                    if (!(pageMotionSetup is PageVideoVCA))
                        newPageMotion = new PageVideoVCA();
                    break;
            }
            // Only a real replacement tears down the old page; reference equality means the same
            // instance is kept untouched.
            if (pageMotionSetup != newPageMotion)
            {
                if (pageMotionSetup != null)
                {
                    (pageMotionSetup as IUnloadable).UnloadData();
                    Controls.Remove(pageMotionSetup);
                    pageMotionSetup.Dispose();
                }
                pageMotionSetup = newPageMotion;
                if (pageMotionSetup != null)
                {
                    // The new page fills pnlSettingPage. It receives this page's own model, so
                    // both work on the same PmodVideo instance.
                    pageMotionSetup.Dock = DockStyle.Fill;
                    pnlSettingPage.Controls.Add(pageMotionSetup);
                    (pageMotionSetup as IConfigSubPage).LoadData(PresentationModel.ConfigManager, PresentationModel);
                }
            }
        }

        /// <summary>
        /// Changes the sub-page, then re-evaluates the tracking panel's visibility, which depends
        /// on the new type.
        /// </summary>
        private void cmbVideoAnalytics_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItem = (VADetectionTypeItem)cmbVideoAnalytics.SelectedItem;
            ChangeMotionDetectionType(selectedItem.DetectType);
            UpdateControls();
        }

        /// <summary>
        /// Runs before the value changes. Switching from an active type to Disable while motion
        /// recording is on asks for confirmation, and No cancels the change so the combo keeps its
        /// previous item.
        /// </summary>
        private void cmbVideoAnalytics_EditValueChanging(object sender, ChangingEventArgs e)
        {
            VADetectType selectedType = ((VADetectionTypeItem)e.NewValue).DetectType;

            if (selectedType == VADetectType.Disable && PresentationModel.VADetectType != VADetectType.Disable && PresentationModel.IsMotionRecording)
            {
                e.Cancel = CustomMessageBox.Show(this, Resources.MsgMotionSettingChanged, Resources.TitleVideoSetting, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == CustomDialogResult.No;
            }
        }

        /// <summary>
        /// When the popup opens, the tree focus is put on the current tracking camera's device, or
        /// cleared if none is set.
        /// </summary>
        private void popupContainerEditTrackingPTZCamera_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }
            if (PresentationModel.TrackingPTZCamera != null)
            {
                pageTreeView1.TreeList.FocusNodeByData(PresentationModel.TrackingPTZCamera.Device);
            }
            else
            {
                pageTreeView1.TreeList.FocusedNode = null;
            }
        }

        /// <summary>
        /// The tree only allows DVR and IPCamera nodes, so the node is cast to Device. The popup
        /// closes on every click, but the model, sub-page and edit text change only when a
        /// different camera is picked; re-running ChangeMotionDetectionType lets Hardware switch
        /// between the motion and tracking pages.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            var device = treeNode as Device;
            popupContainerEditTrackingPTZCamera.ClosePopup();
            if (PresentationModel.TrackingPTZCameraID != device.Camera.ID)
            {
                PresentationModel.TrackingPTZCameraID = device.Camera.ID;
                ChangeMotionDetectionType(PresentationModel.VADetectType);
                UpdateTrackingPopupContainer();
            }
        }

        /// <summary>
        /// The edit's value after the popup closes always comes from the model, not from the tree's
        /// focused node.
        /// </summary>
        private void popupContainerEditTrackingPTZCamera_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }
            if (PresentationModel.TrackingPTZCamera != null)
            {
                e.Value = PresentationModel.TrackingPTZCamera.Device.FullPath;
            }
            else
            {
                e.Value = string.Empty;
            }
        }

        /// <summary>
        /// Only the button at index 1 is handled; it clears the tracking camera by setting the ID
        /// to 0. Button index 0 and IDs of 0 or less are ignored.
        /// </summary>
        private void popupContainerEditTrackingPTZCamera_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 1)
            {
                return;
            }
            if (PresentationModel.TrackingPTZCameraID <= 0)
            {
                return;
            }
            PresentationModel.TrackingPTZCameraID = 0;
            UpdateTrackingPopupContainer();
        }

        /// <summary>
        /// The model is torn down before the designer components and the base control are disposed,
        /// while the controls its handlers touch still exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Layout, text and button kinds come from the resource file. The popup edit gets two
        /// buttons, and the second is the one the ButtonClick handler reacts to at index 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVideoNew));
            this.panMotion = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panContainer = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.pnlSettingPage = new System.Windows.Forms.Panel();
            this.panelMotion = new DevExpress.XtraEditors.PanelControl();
            this.cmbVideoAnalytics = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblVideoAnalytics = new DevExpress.XtraEditors.LabelControl();
            this.subTitleBar2 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.panTrackingCamera = new DevExpress.XtraEditors.PanelControl();
            this.lbzTrackingPTZCamera = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEditTrackingPTZCamera = new DevExpress.XtraEditors.PopupContainerEdit();
            this.subTitleBar1 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.panMotion)).BeginInit();
            this.panMotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMotion)).BeginInit();
            this.panelMotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVideoAnalytics.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTrackingCamera)).BeginInit();
            this.panTrackingCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditTrackingPTZCamera.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panMotion
            // 
            resources.ApplyResources(this.panMotion, "panMotion");
            this.panMotion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panMotion.Controls.Add(this.tableLayoutPanel3);
            this.panMotion.Name = "panMotion";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.pnlSettingPage);
            this.panContainer.Controls.Add(this.panelMotion);
            this.panContainer.Controls.Add(this.panTrackingCamera);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(900, 750);
            this.panContainer.Name = "panContainer";
            // 
            // pnlSettingPage
            // 
            resources.ApplyResources(this.pnlSettingPage, "pnlSettingPage");
            this.pnlSettingPage.Name = "pnlSettingPage";
            // 
            // panelMotion
            // 
            this.panelMotion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMotion.Controls.Add(this.cmbVideoAnalytics);
            this.panelMotion.Controls.Add(this.lblVideoAnalytics);
            this.panelMotion.Controls.Add(this.subTitleBar2);
            resources.ApplyResources(this.panelMotion, "panelMotion");
            this.panelMotion.Name = "panelMotion";
            // 
            // cmbVideoAnalytics
            // 
            resources.ApplyResources(this.cmbVideoAnalytics, "cmbVideoAnalytics");
            this.cmbVideoAnalytics.Name = "cmbVideoAnalytics";
            this.cmbVideoAnalytics.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbVideoAnalytics.Properties.Buttons"))))});
            this.cmbVideoAnalytics.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbVideoAnalytics.SelectedIndexChanged += new System.EventHandler(this.cmbVideoAnalytics_SelectedIndexChanged);
            this.cmbVideoAnalytics.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cmbVideoAnalytics_EditValueChanging);
            // 
            // lblVideoAnalytics
            // 
            resources.ApplyResources(this.lblVideoAnalytics, "lblVideoAnalytics");
            this.lblVideoAnalytics.Name = "lblVideoAnalytics";
            // 
            // subTitleBar2
            // 
            this.subTitleBar2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar2.Appearance.Font")));
            this.subTitleBar2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.subTitleBar2, "subTitleBar2");
            this.subTitleBar2.Name = "subTitleBar2";
            this.subTitleBar2.TabStop = false;
            // 
            // panTrackingCamera
            // 
            this.panTrackingCamera.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTrackingCamera.Controls.Add(this.lbzTrackingPTZCamera);
            this.panTrackingCamera.Controls.Add(this.popupContainerEditTrackingPTZCamera);
            this.panTrackingCamera.Controls.Add(this.subTitleBar1);
            resources.ApplyResources(this.panTrackingCamera, "panTrackingCamera");
            this.panTrackingCamera.Name = "panTrackingCamera";
            // 
            // lbzTrackingPTZCamera
            // 
            resources.ApplyResources(this.lbzTrackingPTZCamera, "lbzTrackingPTZCamera");
            this.lbzTrackingPTZCamera.Name = "lbzTrackingPTZCamera";
            // 
            // popupContainerEditTrackingPTZCamera
            // 
            resources.ApplyResources(this.popupContainerEditTrackingPTZCamera, "popupContainerEditTrackingPTZCamera");
            this.popupContainerEditTrackingPTZCamera.Name = "popupContainerEditTrackingPTZCamera";
            this.popupContainerEditTrackingPTZCamera.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditTrackingPTZCamera.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditTrackingPTZCamera.Properties.Buttons1"))))});
            this.popupContainerEditTrackingPTZCamera.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEditTrackingPTZCamera_ButtonClick);
            this.popupContainerEditTrackingPTZCamera.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEditTrackingPTZCamera_QueryResultValue);
            this.popupContainerEditTrackingPTZCamera.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditTrackingPTZCamera_QueryPopUp);
            // 
            // subTitleBar1
            // 
            this.subTitleBar1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar1.Appearance.Font")));
            this.subTitleBar1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.subTitleBar1, "subTitleBar1");
            this.subTitleBar1.Name = "subTitleBar1";
            this.subTitleBar1.TabStop = false;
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
            // PageVideoNew
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panContainer);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(911, 550);
            this.Name = "PageVideoNew";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageVideo_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.panMotion)).EndInit();
            this.panMotion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMotion)).EndInit();
            this.panelMotion.ResumeLayout(false);
            this.panelMotion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVideoAnalytics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTrackingCamera)).EndInit();
            this.panTrackingCamera.ResumeLayout(false);
            this.panTrackingCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditTrackingPTZCamera.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Nested Class

        /// <summary>
        /// Combo entry pairing a detection type with its display text; ToString supplies the text
        /// the combo shows.
        /// </summary>
        private class VADetectionTypeItem
        {
            private VADetectType _detectType;
            private string _displayText;

            #region Properties

            public VADetectType DetectType
            {
                get { return _detectType; }
            }
            
            #endregion

            public VADetectionTypeItem(VADetectType detectType, string displayText)
            {
                _detectType = detectType;
                _displayText = displayText; 
            }

            public override string ToString()
            {
                return _displayText;
            }
        }

        #endregion
    }
}
