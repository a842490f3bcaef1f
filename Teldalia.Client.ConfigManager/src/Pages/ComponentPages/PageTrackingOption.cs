/*
 * Pairs a tracking camera with one of several static cameras. It shows live video from both
 * cameras and a PTZ controller for the tracking camera. It edits either a base point (X, Y, Z) or,
 * in detail setup, eight edge-point coordinates plus auto-tracking, delay and zoom step, all held
 * in a PmodTrackingOptions presentation model. The first LoadData call builds that model and
 * subscribes to its events; the SelectedObjectChanged handler then enables or disables the
 * controls and fills them. User edits are written straight into the model, and its
 * EditableDataChanged event enables Apply and Cancel. When the page fills controls itself, it
 * detaches their change handlers so those values are not echoed back as edits. Leaving the page
 * with unsaved changes prompts through Validating, and disposal unsubscribes and disposes the
 * model.
 */
using System;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Teldalia.Client.Shared.Forms;
using System.ComponentModel;
using System.Linq;
using Teldalia.Common;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Controls.PTZControl;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageTrackingOption : ConfigPageBase, IUnloadable
	{
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PageTrackingOption"/> class.
        /// </summary>
        public PageTrackingOption()
		{
			// The presentation model is not created here; it stays null until the first LoadData
			// call runs Initialize.
			InitializeComponent();
		}
        #endregion

        #region Field
        /// <summary>
        /// Backing store for PresentationModel: null before the first LoadData and again after
        /// Uninitialize, which several members check for.
        /// </summary>
        private PmodTrackingOptions pmodTrackingBasePoint;

        /// <summary>
        /// Values must match the Tag strings the designer puts on the edge-point spin editors,
        /// because EdgePoint_EditValueChanged converts the Tag to this enum. For example,
        /// spinBaseRightTopY has Tag "4", which maps to BaseRightTopY. Renumbering a member without
        /// changing its Tag sends edits to the wrong corner.
        /// </summary>
        private enum EdgePointType
        {
            /// <summary>
            /// Base members run 1 to 8 by implicit increment from this explicit start.
            /// </summary>
            BaseLeftTopX = 1,
            BaseLeftTopY,
            BaseRightTopX,
            BaseRightTopY,
            BaseRightBottomX,
            BaseRightBottomY,
            BaseLeftBottomX,
            BaseLeftBottomY,
            /// <summary>
            /// Adjust members restart at 11 and run to 18, matching Tags "11" to "18".
            /// </summary>
            AdjustLeftTopX = 11,
            AdjustLeftTopY,
            AdjustRightTopX,
            AdjustRightTopY,
            AdjustRightBottomX,
            AdjustRightBottomY,
            AdjustLeftBottomX,
            AdjustLeftBottomY,
        }
        #endregion

        #region Property
        /// <summary>
        /// Get the presentation model for this view.
        /// </summary>
        protected PmodTrackingOptions PresentationModel
        {
            get { return pmodTrackingBasePoint; }
            set { pmodTrackingBasePoint = value; }
        }
        #endregion

        #region Override
        /// <summary>
        /// Recurrences the tab stop.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                // Before LoadData and after Uninitialize there is no model, so the base class
                // answer is used; otherwise the result follows the unsaved-changes flag.
                if (this.PresentationModel == null)
                    return base.RecurrenceTabStop;
                else
                    return this.PresentationModel.IsUnsavedChanges;
            }
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Initializes the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        private void Initialize(PmodConfigManager model)
        {
            // Runs only once per model lifetime, so each of the five subscriptions below is made
            // once; Uninitialize removes them in the same set.
            this.PresentationModel = new PmodTrackingOptions(model);
            PresentationModel.SelectedObjectChanged += new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.MessageRaised += new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);

            // The two views receive different flags (false for static, true for tracking); the
            // same true flag is used when tracking video is started.
            this.liveViewStatic.InitDisplayControl(model.Connection, false);
            this.liveViewTracking.InitDisplayControl(model.Connection, true);

            // Hands the PTZ controller to the model; the controller is loaded with camera data
            // later, in PresentationModel_SelectedObjectChanged.
            this.PresentationModel.RegisterPTZControl(this.ptzController1);
        }

        /// <summary>
        /// Uninitializes this instance.
        /// </summary>
        private void Uninitialize()
        {
            // Removing with new delegate instances works because delegates compare equal when
            // target and method match.
            if (this.PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.MessageRaised -= new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                
                // Nulling after disposal lets RecurrenceTabStop and Validating fall back to their
                // no-model path, and makes a later LoadData rebuild the model.
                this.PresentationModel.Dispose();
                this.PresentationModel = null;
            }

            // Both display controls are released whether or not a model existed.
            this.liveViewStatic.UninitDisplayControl();
            this.liveViewTracking.UninitDisplayControl();
        }

        /// <summary>
        /// Before dispose components.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // The flag is set before teardown so handlers that check ControlDisposing return early
            // while controls are being disposed.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }
        #endregion

        #region Private Methods
        private void InitDataBindingSource()
        {
            // The designer sets ValueMember to "Tag", so the lookup's EditValue becomes the
            // selected item's Tag, which the page casts to MetadataGroupMember.
            this.lookUpStaticCameras.Properties.DataSource = this.PresentationModel.StaticDevices;
        }

        private void SaveChanges()
        {
            this.PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            this.PresentationModel.CancelChanges();
        }

        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive on another thread, so the call is re-dispatched to the UI
            // thread with the same arguments before touching the buttons.
            if (this.InvokeRequired)
            {
                ChangeButtonCallback cb = new ChangeButtonCallback(this.ChangeButtonStatus);
                this.Invoke(cb, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void SetEdgePointValue(DevExpress.XtraEditors.SpinEdit edit, int value)
        {
            // Update Edit Box without raising EditValueChanged event.
            edit.EditValueChanged -= new EventHandler(EdgePoint_EditValueChanged);
            // Assigning Value with the handler detached keeps a loaded coordinate from being
            // written back into the model as if the user had edited it.
            edit.Value = value;
            edit.EditValueChanged += new EventHandler(EdgePoint_EditValueChanged);
        }

        private void LoadStaticCamera(MetadataGroupMember member)
        {
            // The member is assigned before any values are read below, so the fields are filled
            // from the model after it knows the selection. A null member is passed on too.
            this.PresentationModel.SelectedMetadataMember = member;

            // With a null member the static video is left as it is, but the edit controls below
            // are still refilled from the model.
            if (member != null)
            {
                this.liveViewStatic.StopAllVideo();
                this.liveViewStatic.StartVideoInNextTile(member.Camera, false);
            }

            // Only one set of controls is refreshed: edge points, auto mode, delay and zoom step
            // in detail setup, otherwise the three base-point editors.
            if (this.PresentationModel.IsDetailSetup)
            {
                this.lblDescription.Text = "Please match edge point of static camera and center point of tracking camera.";

                // Base Edge Point
                SetEdgePointValue(spinBaseLeftTopX, PresentationModel.EdgeBaseLeftTop.X);
                SetEdgePointValue(spinBaseLeftTopY, PresentationModel.EdgeBaseLeftTop.Y);
                SetEdgePointValue(spinBaseRightTopX, PresentationModel.EdgeBaseRightTop.X);
                SetEdgePointValue(spinBaseRightTopY, PresentationModel.EdgeBaseRightTop.Y);
                SetEdgePointValue(spinBaseRightBottomX, PresentationModel.EdgeBaseRightBottom.X);
                SetEdgePointValue(spinBaseRightBottomY, PresentationModel.EdgeBaseRightBottom.Y);
                SetEdgePointValue(spinBaseLeftBottomX, PresentationModel.EdgeBaseLeftBottom.X);
                SetEdgePointValue(spinBaseLeftBottomY, PresentationModel.EdgeBaseLeftBottom.Y);

                // Adjust Edge Point
                SetEdgePointValue(spinAdjustLeftTopX, PresentationModel.EdgeAdjustLeftTop.X);
                SetEdgePointValue(spinAdjustLeftTopY, PresentationModel.EdgeAdjustLeftTop.Y);
                SetEdgePointValue(spinAdjustRightTopX, PresentationModel.EdgeAdjustRightTop.X);
                SetEdgePointValue(spinAdjustRightTopY, PresentationModel.EdgeAdjustRightTop.Y);
                SetEdgePointValue(spinAdjustRightBottomX, PresentationModel.EdgeAdjustRightBottom.X);
                SetEdgePointValue(spinAdjustRightBottomY, PresentationModel.EdgeAdjustRightBottom.Y);
                SetEdgePointValue(spinAdjustLeftBottomX, PresentationModel.EdgeAdjustLeftBottom.X);
                SetEdgePointValue(spinAdjustLeftBottomY, PresentationModel.EdgeAdjustLeftBottom.Y);

                // Detaching around the assignment keeps chkAutoMode_CheckedChanged from pushing
                // the loaded value back into the model.
                this.chkAutoMode.CheckedChanged -= new EventHandler(chkAutoMode_CheckedChanged);
                this.chkAutoMode.Checked = this.PresentationModel.IsAutoTrackingMode;
                this.chkAutoMode.CheckedChanged += new EventHandler(chkAutoMode_CheckedChanged);

                // The bounds come from the model and are set before CurrentValue, replacing the
                // designer's 0 to 10 range first.
                this.trkBarDelay.Minimum = this.PresentationModel.MinimumDelayTime;
                this.trkBarDelay.Maximum = this.PresentationModel.MaximumDelayTime;
                this.trkBarDelay.CurrentValueChanged -= new EventHandler(trkBarDelay_CurrentValueChanged);
                this.trkBarDelay.CurrentValue = this.PresentationModel.TrackingDelay;
                this.trkBarDelay.CurrentValueChanged += new EventHandler(trkBarDelay_CurrentValueChanged);

                // Same order as the delay bar: model bounds first, then the value, with the change
                // handler detached.
                this.trkBarZoomStep.Minimum = this.PresentationModel.MinimumZoomStep;
                this.trkBarZoomStep.Maximum = this.PresentationModel.MaximumZoomStep;
                this.trkBarZoomStep.CurrentValueChanged -= new EventHandler(trkBarZoomStep_CurrentValueChanged);
                this.trkBarZoomStep.CurrentValue = this.PresentationModel.ZoomStep;
                this.trkBarZoomStep.CurrentValueChanged += new EventHandler(trkBarZoomStep_CurrentValueChanged);
            }
            else
            {
                this.lblDescription.Text = "Please match center point of static camera and tracking camera.";

                // All three handlers are detached before any value is set, so filling one editor
                // cannot trigger a model write for another.
                this.spinPointX.EditValueChanged -= new EventHandler(spinPointX_EditValueChanged);
                this.spinPointY.EditValueChanged -= new EventHandler(spinPointY_EditValueChanged);
                this.spinPointZ.EditValueChanged -= new EventHandler(spinPointZ_EditValueChanged);

                // EditValue is assigned directly here, whereas the edge-point editors go through
                // SetEdgePointValue.
                this.spinPointX.EditValue = PresentationModel.BasePointX;
                this.spinPointY.EditValue = PresentationModel.BasePointY;
                this.spinPointZ.EditValue = PresentationModel.BasePointZ;

                this.spinPointX.EditValueChanged += new EventHandler(spinPointX_EditValueChanged);
                this.spinPointY.EditValueChanged += new EventHandler(spinPointY_EditValueChanged);
                this.spinPointZ.EditValueChanged += new EventHandler(spinPointZ_EditValueChanged);
            }
        }
        #endregion

        #region Data initialzation
        public void LoadData(PmodConfigManager model, Teldalia.Common.Entities.Device device, bool detailSetup)
		{
            // The model argument is used only when no presentation model exists; on later calls
            // only device and detailSetup are passed on.
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            this.PresentationModel.LoadData(device, detailSetup);
		}
        #endregion

        #region IUnloadable Member
        /// <summary>
        /// Only the video streams stop; the model, its subscriptions and any unsaved edits remain
        /// until disposal.
        /// </summary>
        public void UnloadData()
        {
            this.liveViewStatic.StopAllVideo();
            this.liveViewTracking.StopAllVideo();
        }
        #endregion

        #region Event handling
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                // After a save, binding-source edits are committed and reset, both page buttons
                // are disabled, and focus moves to the next tab stop after pageButtons1.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                this.ChangeButtonStatus(false, false);
                this.Focus();
                // Arguments select forward order, tab-stop controls only, nested controls, and
                // wrap-around.
                this.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                // The edit controls are filled by hand, not bound, so after reverting the model
                // the current static camera is reloaded to show the reverted values.
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();

                // EditValue holds the selected item's Tag. When nothing is selected the cast gives
                // null and the controls are not refreshed.
                MetadataGroupMember member = this.lookUpStaticCameras.EditValue as MetadataGroupMember;
                if (member != null)
                {
                    LoadStaticCamera(member);
                }

                this.ChangeButtonStatus(false, false);
                this.Focus();
                this.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, System.EventArgs e)
        {
            // Any model-side edit enables both Apply and Cancel; ChangeButtonStatus handles a call
            // from a non-UI thread.
            this.ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // Only the first message of the event is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Teldalia.Common.Entities.Device device = (Teldalia.Common.Entities.Device)selectedObject;

            // Index 0 is tabPageBasePoint and index 1 is tabPageEdgePoint, from the AddRange order
            // in the designer. Tab headers are hidden, so this line alone chooses the visible
            // page.
            this.tabControlOption.SelectedTabPageIndex = this.PresentationModel.IsDetailSetup ? 1 : 0;

            // If not exist any static camera then disable control
            if (this.PresentationModel.StaticDevices.Count <= 0 ||
                this.PresentationModel.TrackingDevice == null)
            {
                // With no static device or no tracking device there is nothing to pair, so
                // selection, options and PTZ are all disabled.
                this.lookUpStaticCameras.Enabled = false;
                this.tabControlOption.Enabled = false;
                this.ptzController1.Enabled = false;

                // Video and tracking details of the previously selected device are cleared.
                this.liveViewStatic.StopAllVideo();
                this.liveViewTracking.StopAllVideo();
                this.lblTrackingCamera.Text = string.Empty;

                // The lookup is cleared with its handler detached; LoadStaticCamera(null) is then
                // called explicitly so it runs exactly once.
                this.lookUpStaticCameras.EditValueChanged -= new EventHandler(lookUpStaticCameras_EditValueChanged);
                this.lookUpStaticCameras.EditValue = null;
                this.lookUpStaticCameras.EditValueChanged += new EventHandler(lookUpStaticCameras_EditValueChanged);

                this.LoadStaticCamera(null);

                this.ChangeButtonStatus(false, false);
                
                // Returning here skips binding the lookup and loading the PTZ controller for the
                // empty case.
                return;
            }
            else
            {
                this.lookUpStaticCameras.Enabled = true;
                this.tabControlOption.Enabled = true;
                this.ptzController1.Enabled = true;
            }

            // Tracking Camera
            this.lblTrackingCamera.Text = this.PresentationModel.TrackingDevice.DisplayText;

            // Bind datasource
            this.InitDataBindingSource();

            // Display video onto Tracking display control
            this.liveViewTracking.StopAllVideo();
            // Tracking video is restarted for the model's tracking camera, with the same true flag
            // used in its display-control setup.
            this.liveViewTracking.StartVideoInNextTile(this.PresentationModel.TrackingDevice.Camera, true);

            // Select first item
            this.lookUpStaticCameras.EditValueChanged -= new EventHandler(lookUpStaticCameras_EditValueChanged);
            // The first static device is preselected without firing the lookup handler. The
            // explicit call below then loads that camera once.
            this.lookUpStaticCameras.EditValue = this.PresentationModel.StaticDevices[0].Tag;
            this.lookUpStaticCameras.EditValueChanged += new EventHandler(lookUpStaticCameras_EditValueChanged);
            this.LoadStaticCamera(this.PresentationModel.StaticDevices[0].Tag as MetadataGroupMember);

            // The PTZ controller is pointed at the tracking camera, with the command interval
            // taken from system settings.
            this.ptzController1.LoadData(this.PresentationModel.ConfigManager.Connection,
                                         this.PresentationModel.TrackingDevice.Camera,
                                         this.PresentationModel.SystemSettings.PTZCommandInterval);

            // Filling the controls is not a user edit, so Apply and Cancel start disabled.
            this.ChangeButtonStatus(false, false);
        }

        private void spinPointX_EditValueChanged(object sender, EventArgs e)
        {
            // Skips model writes while the page is being disposed, when the model may already be
            // null.
            if (this.ControlDisposing) return;

            // The editor is integer-only (IsFloatValue false, mask D00), so its decimal EditValue
            // converts to a whole int.
            this.PresentationModel.BasePointX = Convert.ToInt32(this.spinPointX.EditValue);
        }

        private void spinPointY_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;

            this.PresentationModel.BasePointY = Convert.ToInt32(this.spinPointY.EditValue);
        }

        private void spinPointZ_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;

            this.PresentationModel.BasePointZ = Convert.ToInt32(this.spinPointZ.EditValue);
        }

        private void EdgePoint_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;

            // Every edge-point editor shares this handler; the sender's Tag identifies which
            // coordinate changed.
            DevExpress.XtraEditors.SpinEdit edit = sender as DevExpress.XtraEditors.SpinEdit;
            // Tag is a string such as "17"; Convert.ToInt32 gives 17, which casts to
            // AdjustLeftBottomX.
            EdgePointType edgePointType = (EdgePointType)Convert.ToInt32(edit.Tag);
            int value = Convert.ToInt32(edit.EditValue);

            switch (edgePointType)
            {
                case EdgePointType.BaseLeftTopX:
                    // Point is a struct and the property returns a copy, so a new Point is built
                    // and assigned whole, keeping the other coordinate. For example, (10, 20) with
                    // X edited to 15 becomes (15, 20).
                    this.PresentationModel.EdgeBaseLeftTop = new System.Drawing.Point(value, this.PresentationModel.EdgeBaseLeftTop.Y);
                    break;
                case EdgePointType.BaseLeftTopY:
                    this.PresentationModel.EdgeBaseLeftTop = new System.Drawing.Point(this.PresentationModel.EdgeBaseLeftTop.X, value);
                    break;
                case EdgePointType.BaseRightTopX:
                    this.PresentationModel.EdgeBaseRightTop = new System.Drawing.Point(value, this.PresentationModel.EdgeBaseRightTop.Y);
                    break;
                case EdgePointType.BaseRightTopY:
                    this.PresentationModel.EdgeBaseRightTop = new System.Drawing.Point(this.PresentationModel.EdgeBaseRightTop.X, value);
                    break;
                case EdgePointType.BaseRightBottomX:
                    this.PresentationModel.EdgeBaseRightBottom = new System.Drawing.Point(value, this.PresentationModel.EdgeBaseRightBottom.Y);
                    break;
                case EdgePointType.BaseRightBottomY:
                    this.PresentationModel.EdgeBaseRightBottom = new System.Drawing.Point(this.PresentationModel.EdgeBaseRightBottom.X, value);
                    break;
                case EdgePointType.BaseLeftBottomX:
                    this.PresentationModel.EdgeBaseLeftBottom = new System.Drawing.Point(value, this.PresentationModel.EdgeBaseLeftBottom.Y);
                    break;
                case EdgePointType.BaseLeftBottomY:
                    this.PresentationModel.EdgeBaseLeftBottom = new System.Drawing.Point(this.PresentationModel.EdgeBaseLeftBottom.X, value);
                    break;

                // Adjust cases follow the same pattern for the four adjust corners.
                case EdgePointType.AdjustLeftTopX:
                    this.PresentationModel.EdgeAdjustLeftTop = new System.Drawing.Point(value, this.PresentationModel.EdgeAdjustLeftTop.Y);
                    break;
                case EdgePointType.AdjustLeftTopY:
                    this.PresentationModel.EdgeAdjustLeftTop = new System.Drawing.Point(this.PresentationModel.EdgeAdjustLeftTop.X, value);
                    break;
                case EdgePointType.AdjustRightTopX:
                    this.PresentationModel.EdgeAdjustRightTop = new System.Drawing.Point(value, this.PresentationModel.EdgeAdjustRightTop.Y);
                    break;
                case EdgePointType.AdjustRightTopY:
                    this.PresentationModel.EdgeAdjustRightTop = new System.Drawing.Point(this.PresentationModel.EdgeAdjustRightTop.X, value);
                    break;
                case EdgePointType.AdjustRightBottomX:
                    this.PresentationModel.EdgeAdjustRightBottom = new System.Drawing.Point(value, this.PresentationModel.EdgeAdjustRightBottom.Y);
                    break;
                case EdgePointType.AdjustRightBottomY:
                    this.PresentationModel.EdgeAdjustRightBottom = new System.Drawing.Point(this.PresentationModel.EdgeAdjustRightBottom.X, value);
                    break;
                case EdgePointType.AdjustLeftBottomX:
                    this.PresentationModel.EdgeAdjustLeftBottom = new System.Drawing.Point(value, this.PresentationModel.EdgeAdjustLeftBottom.Y);
                    break;
                case EdgePointType.AdjustLeftBottomY:
                    this.PresentationModel.EdgeAdjustLeftBottom = new System.Drawing.Point(this.PresentationModel.EdgeAdjustLeftBottom.X, value);
                    break;
            }
        }

        private void chkAutoMode_CheckedChanged(object sender, EventArgs e)
        {
            // LoadStaticCamera detaches this handler while setting Checked, so only user clicks
            // reach the model.
            this.PresentationModel.IsAutoTrackingMode = this.chkAutoMode.Checked;
        }

        private void trkBarDelay_CurrentValueChanged(object sender, EventArgs e)
        {
            // Delay and zoom-step handlers write only on user changes; LoadStaticCamera detaches
            // them while loading.
            this.PresentationModel.TrackingDelay = Convert.ToInt32(this.trkBarDelay.CurrentValue);
        }

        private void trkBarZoomStep_CurrentValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.ZoomStep = Convert.ToInt32(this.trkBarZoomStep.CurrentValue);
        }

        private void lookUpStaticCameras_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            // A null or non-member EditValue results in LoadStaticCamera(null), which still
            // refills the edit controls from the model.
            MetadataGroupMember member = this.lookUpStaticCameras.EditValue as MetadataGroupMember;
            LoadStaticCamera(member);
        }
        #endregion

        #region Validating
        private void PageTrackingBasePoint_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving is never blocked before LoadData, after disposal, or when nothing has
            // changed.
            if (this.PresentationModel == null || this.PresentationModel.IsUnsavedChanges == false)
                return;

            // When adding new, no prompt is shown and the default No path discards the changes.
            CustomDialogResult saveOrCancel = CustomDialogResult.No;
            if (this.PresentationModel.IsAddingNew == false)
            {
                saveOrCancel = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                    Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
            }

            switch (saveOrCancel)
            {
                case CustomDialogResult.Yes:
                    // If the model rejects the data, e.Cancel keeps focus on the page and nothing
                    // is saved.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        this.SaveChanges();
                    }

                    break;

                case CustomDialogResult.No:
                    // Reverting triggers CancelChangesFinished, which reloads the controls and
                    // disables the buttons.
                    this.CancelChanges();
                    break;

                case CustomDialogResult.Cancel:
                    // e.Cancel keeps focus on the page with the edits still pending.
                    e.Cancel = true;
                    break;
            }
        }
        #endregion

        #region Page event handling
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // An invalid model aborts Apply silently here; the buttons stay enabled so the
                    // user can correct or cancel.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        return;
                    }

                    this.SaveChanges();
                    break;

                case PageButton.Cancel:
                    this.CancelChanges();
                    break;
            }
        }
        #endregion

        #region Diposing
        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Teardown runs first, so the disposing flag is set and the model is released before
            // the designer components are disposed.
            this.BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
