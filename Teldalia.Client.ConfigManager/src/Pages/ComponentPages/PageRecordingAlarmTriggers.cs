/*
 * Lets the user configure which alarm triggers feed a recording schedule: sensor devices, other
 * cameras or recorders, and video analytics event types, each in its own group box. LoadData binds
 * a PmodRecording once, wiring the sensor and camera tree lists to the model's trigger collections
 * and subscribing to its schedule events; later calls only refresh button and group state. The add
 * buttons open a PopupForm that hosts a PageFindNode picker, set up with view types, node types,
 * denied nodes and preselected nodes, and pass the chosen nodes to the model; the remove buttons
 * pass the focused Device. Which groups are enabled follows flags on the model's
 * CurrentRecordingSchedule. Dispose sets ControlDisposing and detaches the model events before the
 * designer components are freed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Page for setting PageRecordingAlarmTriggers detail.
    /// </summary>
    public class PageRecordingAlarmTriggers : ConfigPageBase
    {
        #region Member variables...

        // Presentation model.
        private PmodRecording pmodRecording;

        #endregion Member variables...

        #region Properties...

        /// <summary>
        /// Gets or sets the presentation model.
        /// </summary>
        protected PmodRecording PresentationModel
        {
            get
            {
                // Stays null until LoadData runs Initialize, and both LoadData and Uninitialize
                // use that null as the test for "not yet bound".
                return pmodRecording;
            }
            set
            {
                // Only Initialize assigns this; setting it elsewhere would skip the event
                // subscriptions and tree bindings and make LoadData treat the page as already
                // initialized.
                pmodRecording = value;
            }
        }

        /// <summary>
        /// Picks the sensor device to preselect when the sensor list is still empty. Returns null
        /// when no sensor qualifies.
        /// </summary>
        private Device RelatedSensor
        {
            get
            {
                // Stays null when no device passes both tests in the loop, and butAddSensor checks
                // for that null before preselecting.
                Device sensor = null;
                // Both branches below overwrite this, so the zero start value is never used for
                // matching.
                int sensorId = 0;

                // The lookup key is the parent ID when the selected device has a parent, otherwise
                // its own ID. Candidates are sensors whose device is a child of that key and whose
                // node type is Device.
                if (this.PresentationModel.SelectedDevice.ParentDevice != null)
                {
                    // With a parent, the key is the parent's ID, so the search looks among the
                    // selected device's siblings.
                    sensorId = this.PresentationModel.SelectedDevice.ParentDeviceID;
                }
                else
                {
                    // A device with no parent looks for sensors directly beneath itself.
                    sensorId = this.PresentationModel.SelectedDevice.ID;
                }

                // Candidates are visited in the order GetEntityList returns them, and that order
                // decides ties between equal channels.
                foreach (Sensor item in PresentationModel.DataModel.GetEntityList<Sensor>())
                {
                    // Both conditions must hold; a device under the right parent with any other
                    // node type is skipped.
                    if (item.Device.ParentDeviceID == sensorId &&
                        item.Device.GetNodeType() == TeldaliaNodeType.Sensor)
                    {
                        // The first candidate is always kept. If its channel equals the selected
                        // device's channel, the search stops there; otherwise it keeps looking for
                        // a better match.
                        if (sensor == null)
                        {
                            sensor = item.Device;

                            //Base選択中のNoUseの場合はEmpty以外を優先して取得する
                            if (this.PresentationModel.SelectedDevice.ChannelNo != sensor.ChannelNo)
                            {
                                // Continuing instead of breaking lets a later candidate win,
                                // either by matching the channel or by having a lower one.
                                continue;
                            }

                            break;
                        }

                        // A later candidate on the selected device's channel replaces the kept one
                        // and ends the search.
                        if (this.PresentationModel.SelectedDevice.ChannelNo == item.Device.ChannelNo)
                        {
                            sensor = item.Device;
                            break;
                        }

                        // With no channel match, the candidate with the lowest channel wins. For
                        // example, with the selected channel 2 and candidates on channels 3, 1, 2,
                        // the result is channel 2. With candidates on channels 3 and 1 only, the
                        // result is channel 1.
                        if (sensor.ChannelNo > item.Device.ChannelNo)
                        {
                            // The strict comparison keeps the earlier of two candidates on the
                            // same lowest channel.
                            sensor = item.Device;
                        }
                    }
                }

                // The property recomputes on every get, so each read runs the whole scan again.
                return sensor;
            }
        }

        #endregion Properties...

        #region Constructors...

        /// <summary>
        /// Initialize instance.
        /// </summary>
        public PageRecordingAlarmTriggers()
        {
            // Builds the designer controls and wires their handlers; PresentationModel stays null
            // until LoadData.
            InitializeComponent();
        }

        #endregion Constructors...

        #region ConfigPage handling methods...

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="pmod">Presentation model</param>
        private void Initialize(PmodRecording pmod)
        {
            // Assigned first because the subscriptions and bindings below read the model through
            // the property.
            this.PresentationModel = pmod;
            // These subscriptions are removed in Uninitialize. Initialize must run only once per
            // page, or the handlers would fire twice.
            this.PresentationModel.RecordingScheduleSelectChanged += PresentationModel_RecordingScheduleSelectChanged;
            // Both handlers reach CurrentRecordingSchedule through UpdateAlarmTriggerControls, so
            // that schedule must be set whenever the model raises these events.
            this.PresentationModel.RecordingScheduleUpdated += PresentationModel_RecordingScheduleUpdated;

            // The focus handler is detached while the data source is replaced and refreshed, so
            // the rebinding does not trigger button updates partway through. It is reattached
            // afterwards.
            this.lstSensors.FocusedNodeChanged -= this.lstSensors_FocusedNodeChanged;
            // The sensor tree is bound to the model's trigger collection, so adding and removing
            // go through the model rather than the tree.
            this.lstSensors.DataSource = this.PresentationModel.SensorTriggers;
            this.lstSensors.CustomRefreshDataSource(false);
            // The designer has already attached this handler, so the detach above and this attach
            // leave exactly one subscription.
            this.lstSensors.FocusedNodeChanged += this.lstSensors_FocusedNodeChanged;

            // Same detach, rebind and reattach sequence as for the sensor list, here for the
            // camera triggers.
            this.lstOtherCameras.FocusedNodeChanged -= this.lstOtherCameras_FocusedNodeChanged;
            this.lstOtherCameras.DataSource = this.PresentationModel.OtherCameraTriggers;
            this.lstOtherCameras.CustomRefreshDataSource(false);
            // This list also has the handler from the designer, so the pair again leaves exactly
            // one subscription.
            this.lstOtherCameras.FocusedNodeChanged += this.lstOtherCameras_FocusedNodeChanged;

            // VA Event
            this.lstVAEvents.DataSource = this.PresentationModel.VAEventTypes;
        }

        /// <summary>
        /// Uninitialize.
        /// </summary>
        private void Uninitialize()
        {
            // Exit immediately if no presentation model was bound.
            if (this.PresentationModel == null)
            {
                // This path is taken when the page is disposed before LoadData ever ran.
                return;
            }

            // Unsubscribing also runs while the control is disposing.
            this.PresentationModel.RecordingScheduleSelectChanged -= PresentationModel_RecordingScheduleSelectChanged;
            // Detaching stops the model from calling these handlers on a disposed page and from
            // holding a reference to it.
            this.PresentationModel.RecordingScheduleUpdated -= PresentationModel_RecordingScheduleUpdated;
        }

        /// <summary>
        /// RecordingScheduleSelectChanged event handler.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void PresentationModel_RecordingScheduleSelectChanged(object sender, EventArgs e)
        {
            // Changing the selected schedule refreshes both the add and remove buttons and the
            // group enablement.
            this.UpdateControls();
        }

        /// <summary>
        /// RecordingScheduleUpdated event handler.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void PresentationModel_RecordingScheduleUpdated(object sender, EventArgs e)
        {
            // A schedule update only re-evaluates which trigger groups are enabled.
            UpdateAlarmTriggerControls();
        }

        /// <summary>
        /// Trigger that occurs before disposing components.
        /// </summary>
        /// <param name="disposing">A value indicating whether object is disposing.</param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // The flag must be set before Uninitialize runs, because the focus handlers read it to
            // decide whether to exit early.
            this.ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// Toggle controls state depending on selected sensor device trigger.
        /// </summary>
        private void UpdateSensorEditControls()
        {
            // Adding is always possible. Removing requires a focused row.
            butAddSensor.Enabled = true;

            // FocusedNode is null when the list is empty or no row has focus.
            if (lstSensors.FocusedNode == null)
            {
                butRemoveSensor.Enabled = false;
            }
            else
            {
                // The remove handler acts on the focused record, so the button is enabled only
                // while one exists.
                butRemoveSensor.Enabled = true;
            }
        }

        /// <summary>
        /// Toggle controls state depending on selected other camera device trigger.
        /// </summary>
        private void UpdateOtherCamerasEditControls()
        {
            // Adding is always possible. Removing requires a focused row.
            butAddOtherCamera.Enabled = true;

            if (lstOtherCameras.FocusedNode == null)
            {
                // Same rule as for sensors: no focused row means nothing to remove.
                butRemoveOtherCamera.Enabled = false;
            }
            else
            {
                // butRemoveOtherCamera_Click reads lstOtherCameras.FocusedDataRecord, which this
                // focus state guarantees.
                butRemoveOtherCamera.Enabled = true;
            }
        }

        /// <summary>
        /// Toggle alarm trigger groups depending on the inputs of the current recording schedule.
        /// </summary>
        private void UpdateAlarmTriggerControls()
        {
            // The analytics group depends on two flags: it is enabled when the schedule has motion
            // input or belongs to a movable device, even if only one of them is true. The sensor
            // and other-camera groups each follow a single flag.
            groupBoxVAEvent.Enabled = (this.PresentationModel.CurrentRecordingSchedule.HasMotionInput ||
                                               this.PresentationModel.CurrentRecordingSchedule.IsMovableDevice);

            // CurrentRecordingSchedule is dereferenced without a null check, so this method must
            // run only after the model is bound and a schedule is current.
            groupBoxSensor.Enabled = this.PresentationModel.CurrentRecordingSchedule.HasSensorInput;

            // A false flag disables the whole group box, so its add and remove buttons are
            // unusable whatever UpdateOtherCamerasEditControls set.
            groupBoxOtherCamera.Enabled = this.PresentationModel.CurrentRecordingSchedule.HasOtherCameraInput;
        }

        /// <summary>
        /// Toggle controls state depending on state.
        /// </summary>
        private void UpdateControls()
        {
            // Button states are refreshed first, then group enablement.
            this.UpdateSensorEditControls();
            // Button states are set before group enablement, so a disabled group still overrides
            // its buttons.
            this.UpdateOtherCamerasEditControls();

            // VA Event
            this.UpdateAlarmTriggerControls();
        }

        #endregion ConfigPage handling methods...

        #region Control handling methods...

        /// <summary>
        /// Load data to show as page.
        /// </summary>
        /// <param name="model">The PmodRecording.</param>
        public void LoadData(PmodRecording model)
        {
            // Initialization happens only on the first call. Later calls keep the model bound on
            // the first load, ignore the model passed in, and only refresh control state.
            if (this.PresentationModel == null)
            {
                // On the first call the given model is stored, subscribed to and bound to the
                // three lists.
                Initialize(model);
            }

            // This runs on every call, so calling LoadData again refreshes all button and group
            // state against the model bound first.
            this.UpdateControls();
        }

        /// <summary>
        /// VAEvents変化
        /// </summary>
        /// <param name="enable">有効無効フラグ</param>
        public void EnablelstGroupVAEvents(bool enable)
        {
            // Sets the analytics group directly, independent of the schedule flags. The next
            // UpdateAlarmTriggerControls call overrides it.
            this.groupBoxVAEvent.Enabled = enable;
        }

        /// <summary>
        /// VAEvents取得した情報を表示
        /// </summary>
        /// <param name="recordingSchedule"></param>
        public void UpdatelstVAEvents(Teldalia.Common.Entities.RecordingSchedule recordingSchedule)
        {
            var pm = this.PresentationModel;
        }

        /// <summary>
        /// FocusedNodeChanged event handler for lstSensors.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void lstSensors_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Exit immediately if control is disposing.
            if (ControlDisposing == true)
            {
                // ControlDisposing is set in BeforeDisposeComponents, before the model events are
                // detached and components are disposed.
                return;
            }

            // Only the remove button depends on focus; the add button is always enabled.
            UpdateSensorEditControls();
        }

        /// <summary>
        /// Adding sensor.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void butAddSensor_Click(object sender, EventArgs e)
        {
            // A new popup, find model and picker page are built on each click, and the popup is
            // disposed at the end.
            PopupForm popupForm = new PopupForm();
            // The find model searches through the config manager's connection.
            PmodFindData pmodFindData = new PmodFindData(this.PresentationModel.ConfigManager.Connection);
            PageFindNode pageFindNode = new PageFindNode();

            // Only the System view is searched for sensors.
            pmodFindData.SetViewTypes(new List<FindViewType> { FindViewType.System });
            // Only nodes of type Sensor can be picked.
            pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.Sensor });

            // Sensors that are already triggers are denied in the picker, so they cannot be added
            // twice.
            List<ITeldaliaTreeNode> deniedNodes = new List<ITeldaliaTreeNode>();

            foreach (Device item in this.PresentationModel.SensorTriggers)
            {
                // Each current trigger is a Device and is added as an ITeldaliaTreeNode.
                deniedNodes.Add(item);
            }

            pmodFindData.SetDeniedNodes(deniedNodes);
            // Cleared first, so the preselection below starts from nothing.
            pmodFindData.SelectedNodes.Clear();

            // With no triggers yet, the related sensor is offered as the initial selection if one
            // exists. Otherwise the current triggers are shown as already selected.
            if (this.PresentationModel.SensorTriggers.Count == 0)
            {
                // RelatedSensor is a computed property, so this check and the next line each run
                // its scan.
                if (RelatedSensor != null)
                {
                    // The trigger list is empty on this branch, so the related sensor is never
                    // among the denied nodes.
                    pmodFindData.SetSelectedNode(RelatedSensor);
                }
            }
            else
            {
                // Every current trigger is preselected in the multi-select picker.
                pmodFindData.SelectedNodes.AddRange(this.PresentationModel.SensorTriggers.ToArray());
            }

            // With multiple selection one dialog can add several triggers, and all selected nodes
            // go to the model together.
            pageFindNode.AllowMultiSelection = true;
            // The picker page is initialized only after the find model's views, types, denied and
            // selected nodes are all set.
            pageFindNode.InitConfigPage(pmodFindData);
            popupForm.Text = Client.ConfigManager.Properties.Resources.FindNode;
            popupForm.LoadConfigPage(pageFindNode);

            // ShowDialog blocks until the popup closes and returns its result.
            DialogResult dr = popupForm.ShowDialog();
            // Triggers are added only when the dialog returns OK and a node is selected. A
            // cancelled dialog leaves the triggers unchanged.
            if (dr == DialogResult.OK && pmodFindData.SelectedNode != null)
            {
                // The whole SelectedNodes list is passed, so it can include the triggers that were
                // preselected above.
                this.PresentationModel.AddSensorEvents(pmodFindData.SelectedNodes);
            }

            // The popup is disposed explicitly because a form shown with ShowDialog is not
            // disposed when it closes.
            popupForm.Dispose();
        }

        /// <summary>
        /// Removing sensor.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void butRemoveSensor_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is focused or the focused record is not a Device.
            Device device = lstSensors.FocusedDataRecord as Device;

            // The as cast gives null both when no row is focused and when the record is of another
            // type.
            if (device == null)
            {
                return;
            }

            // Removal goes through the model's collection that the tree is bound to, not through
            // the tree itself.
            this.PresentationModel.RemoveSensorEvents(device);
        }

        /// <summary>
        /// Adding devices.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void butAddOtherCamera_Click(object sender, EventArgs e)
        {
            PopupForm popupForm = new PopupForm();
            PmodFindData pmodFindData = new PmodFindData(this.PresentationModel.ConfigManager.Connection);
            PageFindNode pageFindNode = new PageFindNode();

            // The camera picker searches two views and accepts both cameras and recorders. The
            // sensor picker uses one view and accepts devices only.
            pmodFindData.SetViewTypes(new List<FindViewType>
                                          {
                                              FindViewType.System,
                                              FindViewType.CustomGroup
                                          });

            // Unlike the sensor picker, both IPCamera and DVR nodes are accepted, across the
            // System and CustomGroup views.
            pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.IPCamera, TeldaliaNodeType.DVR });

            // The device being configured is denied, so a camera cannot trigger itself. Existing
            // triggers are denied as well.
            List<ITeldaliaTreeNode> deniedNodes = new List<ITeldaliaTreeNode>();
            // The device being configured is denied first, then each existing camera trigger.
            deniedNodes.Add(this.PresentationModel.SelectedDevice);

            foreach (Device item in this.PresentationModel.OtherCameraTriggers)
            {
                deniedNodes.Add(item);
            }

            pmodFindData.SetDeniedNodes(deniedNodes);
            // Cleared before the current triggers are added, so the picker opens with exactly the
            // existing camera triggers selected.
            pmodFindData.SelectedNodes.Clear();
            // Current triggers are always preselected here, with no fallback device as the sensor
            // picker has.
            pmodFindData.SelectedNodes.AddRange(this.PresentationModel.OtherCameraTriggers.ToArray());

            // Multiple selection lets one dialog add several cameras, all passed to
            // AddOtherCameraEvents together.
            pageFindNode.AllowMultiSelection = true;
            pageFindNode.InitConfigPage(pmodFindData);
            popupForm.Text = Client.ConfigManager.Properties.Resources.FindNode;
            popupForm.LoadConfigPage(pageFindNode);

            DialogResult dr = popupForm.ShowDialog();
            // A cancelled dialog, or one with no selected node, leaves the camera triggers
            // unchanged.
            if (dr == DialogResult.OK && pmodFindData.SelectedNode != null)
            {
                // The full SelectedNodes list is passed, including any preselected current
                // triggers.
                this.PresentationModel.AddOtherCameraEvents(pmodFindData.SelectedNodes);
            }

            // Disposed explicitly, since a form shown with ShowDialog is not disposed when it
            // closes.
            popupForm.Dispose();
        }

        /// <summary>
        /// Removing device.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void butRemoveOtherCamera_Click(object sender, EventArgs e)
        {
            // Null when no row is focused or the focused record is not a Device, and then nothing
            // is removed.
            Device device = lstOtherCameras.FocusedDataRecord as Device;

            if (device == null)
            {
                return;
            }

            // Removal goes through the model's OtherCameraTriggers, which lstOtherCameras shows
            // through its data source.
            this.PresentationModel.RemoveOtherCameraEvents(device);
        }

        /// <summary>
        /// 全VAEvents選択
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void butSelectAllVAEvent_Click(object sender, EventArgs e)
        {
            // The list is refreshed after the model call because the model changes the event types
            // in place, and the tree does not redraw on its own.
            this.PresentationModel.SelectAllVAEvents();
            this.lstVAEvents.RefreshDataSource();
        }

        /// <summary>
        /// 全VAEvents非選択
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void butDeselectAllVAEvent_Click(object sender, EventArgs e)
        {
            this.PresentationModel.DeselectAllVAEvents();
            // Refreshed after the model call, as in Select All, so the tree shows the changed
            // event types.
            this.lstVAEvents.RefreshDataSource();
        }

        /// <summary>
        /// 全VAEvents標準
        /// </summary>
        private void butSelectDefaultVAEvent_Click(object sender, EventArgs e)
        {
            this.PresentationModel.SelectDefaultVAEvents();
            // The same refresh follows the default selection, so the tree shows the model's new
            // check states.
            this.lstVAEvents.RefreshDataSource();
        }

        /// <summary>
        /// FocusedNodeChanged event handler for lstOtherCameras.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void lstOtherCameras_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Exit immediately if control is disposing.
            if (ControlDisposing == true)
            {
                // ControlDisposing is set in BeforeDisposeComponents, before Uninitialize and the
                // component disposal.
                return;
            }

            // Only the remove button depends on focus; the add button stays enabled.
            this.UpdateOtherCamerasEditControls();
        }

        /// <summary>
        /// Change alarm enable on event.
        /// </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">An EventArgs</param>
        private void checkAlarmAllowLog_EditValueChanged(object sender, EventArgs e)
        {
            // The changed check box belongs to the focused row. Its event type is read from the
            // node's tag, and the new checked state is copied into it.
            TreeNodeExtendedData nodeExData = lstVAEvents.FocusedNode.Tag as TreeNodeExtendedData;
            // The sender is the in-place check editor, so Checked is the new value of the cell
            // being edited.
            CheckEdit checkEdit = sender as CheckEdit;

            // When the tag holds no event type, the schedule update still runs, using a freshly
            // created EventType.
            EventType eventType = new EventType();
            // nodeExData is null when the node's tag holds nothing or another type, and then the
            // fresh EventType above is what the updates receive.
            if (nodeExData != null)
            {
                // If CustomData is not an EventType, the cast sets eventType to null, and that
                // null is passed to the updates below.
                eventType = nodeExData.CustomData as EventType;

                if (eventType != null)
                {
                    // The check state is written into the EventType that backs the row, whose
                    // IsAllowAlarm field feeds colAlarmCheck.
                    eventType.IsAllowAlarm = checkEdit.Checked;
                }
            }

            // As the model's Select All VA does: the event type's own triggers are added or removed
            // first, then, with RaiseAlarm, the alarm's items of the allowed types.
            this.PresentationModel.UpdateRecordingSchedule(this.PresentationModel.CurrentRecordingSchedule, EntityField.RecordingSchedule_HasMotionInput, eventType);
            // The RaiseAlarm update runs only when the schedule raises alarms; otherwise only the
            // motion-input field is updated.
            if (this.PresentationModel.CurrentRecordingSchedule.RaiseAlarm)
            {
                this.PresentationModel.UpdateRecordingSchedule(this.PresentationModel.CurrentRecordingSchedule, EntityField.RecordingSchedule_RaiseAlarm, eventType);
            }
        }

        #endregion Control handling methods...

        #region IDisposable methods...

        /// <summary>
        /// Free Resources.
        /// </summary>
        /// <param name="disposing">true if it should free the managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Model events are detached before the designer components are disposed, so no handler
            // runs against disposed controls.
            BeforeDisposeComponents(disposing);

            if (disposing && components != null)
            {
                // InitializeComponent creates this container, so the null check only matters if
                // disposal happens before that.
                components.Dispose();
            }

            // The base class is disposed last, after the model events and designer components.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecordingAlarmTriggers));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            this.colAlarmAllow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstSensors = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colSensorDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.butAddSensor = new DevExpress.XtraEditors.SimpleButton();
            this.butRemoveSensor = new DevExpress.XtraEditors.SimpleButton();
            this.lstOtherCameras = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colEventDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.butAddOtherCamera = new DevExpress.XtraEditors.SimpleButton();
            this.butRemoveOtherCamera = new DevExpress.XtraEditors.SimpleButton();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.groupBoxSensor = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.groupBoxVAEvent = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.butDeselectAllVAEvent = new DevExpress.XtraEditors.SimpleButton();
            this.butSelectAllVAEvent = new DevExpress.XtraEditors.SimpleButton();
            this.butSelectDefaultVAEvent = new DevExpress.XtraEditors.SimpleButton();
            this.lstVAEvents = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colAlarmCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkAlarmAllowLog = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAlarmEventName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAlarmLogType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBoxOtherCamera = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.multiLineLabel2 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lstSensors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOtherCameras)).BeginInit();
            this.groupBoxSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.groupBoxVAEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstVAEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAlarmAllowLog)).BeginInit();
            this.groupBoxOtherCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // colAlarmAllow
            // 
            resources.ApplyResources(this.colAlarmAllow, "colAlarmAllow");
            this.colAlarmAllow.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmAllow.AppearanceCell.GradientMode")));
            this.colAlarmAllow.AppearanceCell.Image = null;
            this.colAlarmAllow.AppearanceCell.Options.UseFont = true;
            this.colAlarmAllow.AppearanceCell.Options.UseTextOptions = true;
            this.colAlarmAllow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlarmAllow.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAlarmAllow.AppearanceHeader.Font")));
            this.colAlarmAllow.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmAllow.AppearanceHeader.GradientMode")));
            this.colAlarmAllow.AppearanceHeader.Image = null;
            this.colAlarmAllow.AppearanceHeader.Options.UseFont = true;
            this.colAlarmAllow.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlarmAllow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlarmAllow.FieldName = "AllowCustomLogSetting";
            this.colAlarmAllow.Name = "colAlarmAllow";
            this.colAlarmAllow.OptionsColumn.AllowEdit = false;
            this.colAlarmAllow.OptionsColumn.AllowMove = false;
            this.colAlarmAllow.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAlarmAllow.OptionsColumn.ReadOnly = true;
            this.colAlarmAllow.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // lstSensors
            // 
            this.lstSensors.AccessibleDescription = null;
            this.lstSensors.AccessibleName = null;
            this.lstSensors.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstSensors, "lstSensors");
            this.lstSensors.BackgroundImage = null;
            this.lstSensors.CheckboxColumn = null;
            this.lstSensors.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSensorDisplayText});
            this.lstSensors.Font = null;
            this.lstSensors.Name = "lstSensors";
            this.lstSensors.OptionsBehavior.Editable = false;
            this.lstSensors.OptionsMenu.EnableColumnMenu = false;
            this.lstSensors.OptionsMenu.EnableFooterMenu = false;
            this.lstSensors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSensors.OptionsView.ShowColumns = false;
            this.lstSensors.OptionsView.ShowHorzLines = false;
            this.lstSensors.OptionsView.ShowIndicator = false;
            this.lstSensors.OptionsView.ShowRoot = false;
            this.lstSensors.OptionsView.ShowVertLines = false;
            this.lstSensors.PopupHandler = null;
            this.lstSensors.PopupMenu = null;
            this.lstSensors.ReadOnly = false;
            this.lstSensors.UseCustomCellDrawing = false;
            this.lstSensors.UseDefaultImage = true;
            this.lstSensors.UsePreFocus = false;
            this.lstSensors.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstSensors.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSensors_FocusedNodeChanged);
            // 
            // colSensorDisplayText
            // 
            resources.ApplyResources(this.colSensorDisplayText, "colSensorDisplayText");
            this.colSensorDisplayText.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colSensorDisplayText.AppearanceCell.GradientMode")));
            this.colSensorDisplayText.AppearanceCell.Image = null;
            this.colSensorDisplayText.AppearanceCell.Options.UseFont = true;
            this.colSensorDisplayText.FieldName = "FullPath";
            this.colSensorDisplayText.Name = "colSensorDisplayText";
            // 
            // butAddSensor
            // 
            this.butAddSensor.AccessibleDescription = null;
            this.butAddSensor.AccessibleName = null;
            resources.ApplyResources(this.butAddSensor, "butAddSensor");
            this.butAddSensor.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butAddSensor.Appearance.GradientMode")));
            this.butAddSensor.Appearance.Image = null;
            this.butAddSensor.Appearance.Options.UseFont = true;
            this.butAddSensor.BackgroundImage = null;
            this.butAddSensor.Name = "butAddSensor";
            this.butAddSensor.Click += new System.EventHandler(this.butAddSensor_Click);
            // 
            // butRemoveSensor
            // 
            this.butRemoveSensor.AccessibleDescription = null;
            this.butRemoveSensor.AccessibleName = null;
            resources.ApplyResources(this.butRemoveSensor, "butRemoveSensor");
            this.butRemoveSensor.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butRemoveSensor.Appearance.GradientMode")));
            this.butRemoveSensor.Appearance.Image = null;
            this.butRemoveSensor.Appearance.Options.UseFont = true;
            this.butRemoveSensor.BackgroundImage = null;
            this.butRemoveSensor.Name = "butRemoveSensor";
            this.butRemoveSensor.Click += new System.EventHandler(this.butRemoveSensor_Click);
            // 
            // lstOtherCameras
            // 
            this.lstOtherCameras.AccessibleDescription = null;
            this.lstOtherCameras.AccessibleName = null;
            this.lstOtherCameras.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstOtherCameras, "lstOtherCameras");
            this.lstOtherCameras.BackgroundImage = null;
            this.lstOtherCameras.CheckboxColumn = null;
            this.lstOtherCameras.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colEventDisplayText});
            this.lstOtherCameras.Font = null;
            this.lstOtherCameras.Name = "lstOtherCameras";
            this.lstOtherCameras.OptionsBehavior.Editable = false;
            this.lstOtherCameras.OptionsMenu.EnableColumnMenu = false;
            this.lstOtherCameras.OptionsMenu.EnableFooterMenu = false;
            this.lstOtherCameras.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstOtherCameras.OptionsView.ShowColumns = false;
            this.lstOtherCameras.OptionsView.ShowHorzLines = false;
            this.lstOtherCameras.OptionsView.ShowIndicator = false;
            this.lstOtherCameras.OptionsView.ShowRoot = false;
            this.lstOtherCameras.OptionsView.ShowVertLines = false;
            this.lstOtherCameras.PopupHandler = null;
            this.lstOtherCameras.PopupMenu = null;
            this.lstOtherCameras.ReadOnly = false;
            this.lstOtherCameras.UseCustomCellDrawing = false;
            this.lstOtherCameras.UseDefaultImage = true;
            this.lstOtherCameras.UsePreFocus = false;
            this.lstOtherCameras.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstOtherCameras.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstOtherCameras_FocusedNodeChanged);
            // 
            // colEventDisplayText
            // 
            resources.ApplyResources(this.colEventDisplayText, "colEventDisplayText");
            this.colEventDisplayText.FieldName = "FullPath";
            this.colEventDisplayText.Name = "colEventDisplayText";
            // 
            // butAddOtherCamera
            // 
            this.butAddOtherCamera.AccessibleDescription = null;
            this.butAddOtherCamera.AccessibleName = null;
            resources.ApplyResources(this.butAddOtherCamera, "butAddOtherCamera");
            this.butAddOtherCamera.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butAddOtherCamera.Appearance.GradientMode")));
            this.butAddOtherCamera.Appearance.Image = null;
            this.butAddOtherCamera.Appearance.Options.UseFont = true;
            this.butAddOtherCamera.BackgroundImage = null;
            this.butAddOtherCamera.Name = "butAddOtherCamera";
            this.butAddOtherCamera.Click += new System.EventHandler(this.butAddOtherCamera_Click);
            // 
            // butRemoveOtherCamera
            // 
            this.butRemoveOtherCamera.AccessibleDescription = null;
            this.butRemoveOtherCamera.AccessibleName = null;
            resources.ApplyResources(this.butRemoveOtherCamera, "butRemoveOtherCamera");
            this.butRemoveOtherCamera.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butRemoveOtherCamera.Appearance.GradientMode")));
            this.butRemoveOtherCamera.Appearance.Image = null;
            this.butRemoveOtherCamera.Appearance.Options.UseFont = true;
            this.butRemoveOtherCamera.BackgroundImage = null;
            this.butRemoveOtherCamera.Name = "butRemoveOtherCamera";
            this.butRemoveOtherCamera.Click += new System.EventHandler(this.butRemoveOtherCamera_Click);
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.AccessibleDescription = null;
            this.tipLabelControl1.AccessibleName = null;
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.BackColor")));
            this.tipLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tipLabelControl1.Appearance.Font")));
            this.tipLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.ForeColor")));
            this.tipLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tipLabelControl1.Appearance.GradientMode")));
            this.tipLabelControl1.Appearance.Image = null;
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.Appearance.Options.UseForeColor = true;
            this.tipLabelControl1.AutoMultiLine = false;
            this.tipLabelControl1.BackgroundImage = null;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // groupBoxSensor
            // 
            this.groupBoxSensor.AccessibleDescription = null;
            this.groupBoxSensor.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSensor, "groupBoxSensor");
            this.groupBoxSensor.BackgroundColor = System.Drawing.Color.Transparent;
            this.groupBoxSensor.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxSensor.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.groupBoxSensor.BackgroundImage = null;
            this.groupBoxSensor.BorderColor = System.Drawing.Color.LightGray;
            this.groupBoxSensor.BorderThickness = 1.0F;
            this.groupBoxSensor.Controls.Add(this.multiLineLabel1);
            this.groupBoxSensor.Controls.Add(this.lstSensors);
            this.groupBoxSensor.Controls.Add(this.panelControl1);
            this.groupBoxSensor.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxSensor.DisabledForeColor = System.Drawing.Color.Gray;
            this.groupBoxSensor.FixTopPositionOfBody = true;
            this.groupBoxSensor.Font = null;
            this.groupBoxSensor.GroupImage = null;
            this.groupBoxSensor.Name = "groupBoxSensor";
            this.groupBoxSensor.PaintGroupBox = false;
            this.groupBoxSensor.RoundCorners = 5;
            this.groupBoxSensor.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxSensor.ShadowControl = false;
            this.groupBoxSensor.ShadowThickness = 3;
            this.groupBoxSensor.ShowTitleGroupBox = true;
            this.groupBoxSensor.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.groupBoxSensor.TitleStringFormat = stringFormat1;
            this.groupBoxSensor.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // multiLineLabel1
            // 
            this.multiLineLabel1.AccessibleDescription = null;
            this.multiLineLabel1.AccessibleName = null;
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Appearance.DisabledImage = null;
            this.multiLineLabel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("multiLineLabel1.Appearance.GradientMode")));
            this.multiLineLabel1.Appearance.HoverImage = null;
            this.multiLineLabel1.Appearance.Image = null;
            this.multiLineLabel1.Appearance.PressedImage = null;
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.multiLineLabel1.AutoEllipsis = true;
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = null;
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.butRemoveSensor);
            this.panelControl1.Controls.Add(this.butAddSensor);
            this.panelControl1.Name = "panelControl1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // groupBoxVAEvent
            // 
            this.groupBoxVAEvent.AccessibleDescription = null;
            this.groupBoxVAEvent.AccessibleName = null;
            resources.ApplyResources(this.groupBoxVAEvent, "groupBoxVAEvent");
            this.groupBoxVAEvent.BackgroundColor = System.Drawing.Color.Transparent;
            this.groupBoxVAEvent.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxVAEvent.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.groupBoxVAEvent.BackgroundImage = null;
            this.groupBoxVAEvent.BorderColor = System.Drawing.Color.LightGray;
            this.groupBoxVAEvent.BorderThickness = 1.0F;
            this.groupBoxVAEvent.Controls.Add(this.butDeselectAllVAEvent);
            this.groupBoxVAEvent.Controls.Add(this.butSelectAllVAEvent);
            this.groupBoxVAEvent.Controls.Add(this.butSelectDefaultVAEvent);
            this.groupBoxVAEvent.Controls.Add(this.lstVAEvents);
            this.groupBoxVAEvent.Controls.Add(this.tipLabelControl1);
            this.groupBoxVAEvent.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxVAEvent.DisabledForeColor = System.Drawing.Color.Gray;
            this.groupBoxVAEvent.FixTopPositionOfBody = true;
            this.groupBoxVAEvent.Font = null;
            this.groupBoxVAEvent.GroupImage = null;
            this.groupBoxVAEvent.Name = "groupBoxVAEvent";
            this.groupBoxVAEvent.PaintGroupBox = false;
            this.groupBoxVAEvent.RoundCorners = 5;
            this.groupBoxVAEvent.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxVAEvent.ShadowControl = false;
            this.groupBoxVAEvent.ShadowThickness = 3;
            this.groupBoxVAEvent.ShowTitleGroupBox = true;
            this.groupBoxVAEvent.ShowTitleGroupBoxBackground = false;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.groupBoxVAEvent.TitleStringFormat = stringFormat2;
            this.groupBoxVAEvent.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // butDeselectAllVAEvent
            // 
            this.butDeselectAllVAEvent.AccessibleDescription = null;
            this.butDeselectAllVAEvent.AccessibleName = null;
            resources.ApplyResources(this.butDeselectAllVAEvent, "butDeselectAllVAEvent");
            this.butDeselectAllVAEvent.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butDeselectAllVAEvent.Appearance.GradientMode")));
            this.butDeselectAllVAEvent.Appearance.Image = null;
            this.butDeselectAllVAEvent.Appearance.Options.UseFont = true;
            this.butDeselectAllVAEvent.BackgroundImage = null;
            this.butDeselectAllVAEvent.Name = "butDeselectAllVAEvent";
            this.butDeselectAllVAEvent.Click += new System.EventHandler(this.butDeselectAllVAEvent_Click);
            // 
            // butSelectAllVAEvent
            // 
            this.butSelectAllVAEvent.AccessibleDescription = null;
            this.butSelectAllVAEvent.AccessibleName = null;
            resources.ApplyResources(this.butSelectAllVAEvent, "butSelectAllVAEvent");
            this.butSelectAllVAEvent.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butSelectAllVAEvent.Appearance.GradientMode")));
            this.butSelectAllVAEvent.Appearance.Image = null;
            this.butSelectAllVAEvent.Appearance.Options.UseFont = true;
            this.butSelectAllVAEvent.BackgroundImage = null;
            this.butSelectAllVAEvent.Name = "butSelectAllVAEvent";
            this.butSelectAllVAEvent.Click += new System.EventHandler(this.butSelectAllVAEvent_Click);
            // 
            // butSelectDefaultVAEvent
            // 
            this.butSelectDefaultVAEvent.AccessibleDescription = null;
            this.butSelectDefaultVAEvent.AccessibleName = null;
            resources.ApplyResources(this.butSelectDefaultVAEvent, "butSelectDefaultVAEvent");
            this.butSelectDefaultVAEvent.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butSelectDefaultVAEvent.Appearance.GradientMode")));
            this.butSelectDefaultVAEvent.Appearance.Image = null;
            this.butSelectDefaultVAEvent.Appearance.Options.UseFont = true;
            this.butSelectDefaultVAEvent.BackgroundImage = null;
            this.butSelectDefaultVAEvent.Name = "butSelectDefaultVAEvent";
            this.butSelectDefaultVAEvent.Click += new System.EventHandler(this.butSelectDefaultVAEvent_Click);
            // 
            // lstVAEvents
            // 
            this.lstVAEvents.AccessibleDescription = null;
            this.lstVAEvents.AccessibleName = null;
            this.lstVAEvents.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstVAEvents, "lstVAEvents");
            this.lstVAEvents.BackgroundImage = null;
            this.lstVAEvents.CheckboxColumn = "";
            this.lstVAEvents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAlarmCheck,
            this.colAlarmEventName,
            this.colAlarmAllow,
            this.colAlarmLogType});
            this.lstVAEvents.Font = null;
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            styleFormatCondition1.Appearance.Image = null;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colAlarmAllow;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lstVAEvents.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.lstVAEvents.Name = "lstVAEvents";
            this.lstVAEvents.OptionsMenu.EnableColumnMenu = false;
            this.lstVAEvents.OptionsMenu.EnableFooterMenu = false;
            this.lstVAEvents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstVAEvents.OptionsView.ShowIndicator = false;
            this.lstVAEvents.OptionsView.ShowRoot = false;
            this.lstVAEvents.PopupHandler = null;
            this.lstVAEvents.PopupMenu = null;
            this.lstVAEvents.ReadOnly = true;
            this.lstVAEvents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkAlarmAllowLog});
            this.lstVAEvents.UseCustomCellDrawing = false;
            this.lstVAEvents.UseDefaultImage = false;
            this.lstVAEvents.UsePreFocus = false;
            this.lstVAEvents.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            // 
            // colAlarmCheck
            // 
            resources.ApplyResources(this.colAlarmCheck, "colAlarmCheck");
            this.colAlarmCheck.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmCheck.AppearanceCell.GradientMode")));
            this.colAlarmCheck.AppearanceCell.Image = null;
            this.colAlarmCheck.AppearanceCell.Options.UseFont = true;
            this.colAlarmCheck.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAlarmCheck.AppearanceHeader.Font")));
            this.colAlarmCheck.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmCheck.AppearanceHeader.GradientMode")));
            this.colAlarmCheck.AppearanceHeader.Image = null;
            this.colAlarmCheck.AppearanceHeader.Options.UseFont = true;
            this.colAlarmCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlarmCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlarmCheck.ColumnEdit = this.checkAlarmAllowLog;
            this.colAlarmCheck.FieldName = "IsAllowAlarm";
            this.colAlarmCheck.Name = "colAlarmCheck";
            this.colAlarmCheck.OptionsColumn.AllowMove = false;
            this.colAlarmCheck.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAlarmCheck.OptionsColumn.FixedWidth = true;
            // 
            // checkAlarmAllowLog
            // 
            this.checkAlarmAllowLog.AccessibleDescription = null;
            this.checkAlarmAllowLog.AccessibleName = null;
            resources.ApplyResources(this.checkAlarmAllowLog, "checkAlarmAllowLog");
            this.checkAlarmAllowLog.Name = "checkAlarmAllowLog";
            this.checkAlarmAllowLog.EditValueChanged += new System.EventHandler(this.checkAlarmAllowLog_EditValueChanged);
            // 
            // colAlarmEventName
            // 
            resources.ApplyResources(this.colAlarmEventName, "colAlarmEventName");
            this.colAlarmEventName.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmEventName.AppearanceCell.GradientMode")));
            this.colAlarmEventName.AppearanceCell.Image = null;
            this.colAlarmEventName.AppearanceCell.Options.UseFont = true;
            this.colAlarmEventName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAlarmEventName.AppearanceHeader.Font")));
            this.colAlarmEventName.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmEventName.AppearanceHeader.GradientMode")));
            this.colAlarmEventName.AppearanceHeader.Image = null;
            this.colAlarmEventName.AppearanceHeader.Options.UseFont = true;
            this.colAlarmEventName.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlarmEventName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlarmEventName.FieldName = "EventTypeName";
            this.colAlarmEventName.Name = "colAlarmEventName";
            this.colAlarmEventName.OptionsColumn.AllowEdit = false;
            this.colAlarmEventName.OptionsColumn.AllowMove = false;
            this.colAlarmEventName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAlarmEventName.OptionsColumn.ReadOnly = true;
            this.colAlarmEventName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colAlarmLogType
            // 
            resources.ApplyResources(this.colAlarmLogType, "colAlarmLogType");
            this.colAlarmLogType.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmLogType.AppearanceCell.GradientMode")));
            this.colAlarmLogType.AppearanceCell.Image = null;
            this.colAlarmLogType.AppearanceCell.Options.UseFont = true;
            this.colAlarmLogType.AppearanceCell.Options.UseTextOptions = true;
            this.colAlarmLogType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlarmLogType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAlarmLogType.AppearanceHeader.Font")));
            this.colAlarmLogType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAlarmLogType.AppearanceHeader.GradientMode")));
            this.colAlarmLogType.AppearanceHeader.Image = null;
            this.colAlarmLogType.AppearanceHeader.Options.UseFont = true;
            this.colAlarmLogType.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlarmLogType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAlarmLogType.FieldName = "LogType";
            this.colAlarmLogType.Name = "colAlarmLogType";
            this.colAlarmLogType.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // groupBoxOtherCamera
            // 
            this.groupBoxOtherCamera.AccessibleDescription = null;
            this.groupBoxOtherCamera.AccessibleName = null;
            resources.ApplyResources(this.groupBoxOtherCamera, "groupBoxOtherCamera");
            this.groupBoxOtherCamera.BackgroundColor = System.Drawing.Color.Transparent;
            this.groupBoxOtherCamera.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxOtherCamera.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.groupBoxOtherCamera.BackgroundImage = null;
            this.groupBoxOtherCamera.BorderColor = System.Drawing.Color.LightGray;
            this.groupBoxOtherCamera.BorderThickness = 1.0F;
            this.groupBoxOtherCamera.Controls.Add(this.labelControl1);
            this.groupBoxOtherCamera.Controls.Add(this.multiLineLabel2);
            this.groupBoxOtherCamera.Controls.Add(this.butRemoveOtherCamera);
            this.groupBoxOtherCamera.Controls.Add(this.butAddOtherCamera);
            this.groupBoxOtherCamera.Controls.Add(this.lstOtherCameras);
            this.groupBoxOtherCamera.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxOtherCamera.DisabledForeColor = System.Drawing.Color.Gray;
            this.groupBoxOtherCamera.FixTopPositionOfBody = true;
            this.groupBoxOtherCamera.Font = null;
            this.groupBoxOtherCamera.GroupImage = null;
            this.groupBoxOtherCamera.Name = "groupBoxOtherCamera";
            this.groupBoxOtherCamera.PaintGroupBox = false;
            this.groupBoxOtherCamera.RoundCorners = 5;
            this.groupBoxOtherCamera.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxOtherCamera.ShadowControl = false;
            this.groupBoxOtherCamera.ShadowThickness = 3;
            this.groupBoxOtherCamera.ShowTitleGroupBox = true;
            this.groupBoxOtherCamera.ShowTitleGroupBoxBackground = false;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.groupBoxOtherCamera.TitleStringFormat = stringFormat3;
            this.groupBoxOtherCamera.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.AutoEllipsis = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // multiLineLabel2
            // 
            this.multiLineLabel2.AccessibleDescription = null;
            this.multiLineLabel2.AccessibleName = null;
            resources.ApplyResources(this.multiLineLabel2, "multiLineLabel2");
            this.multiLineLabel2.Appearance.DisabledImage = null;
            this.multiLineLabel2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("multiLineLabel2.Appearance.GradientMode")));
            this.multiLineLabel2.Appearance.HoverImage = null;
            this.multiLineLabel2.Appearance.Image = null;
            this.multiLineLabel2.Appearance.PressedImage = null;
            this.multiLineLabel2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.multiLineLabel2.AutoEllipsis = true;
            this.multiLineLabel2.Name = "multiLineLabel2";
            // 
            // PageRecordingAlarmTriggers
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageRecordingAlarmTriggers.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxVAEvent);
            this.Controls.Add(this.groupBoxSensor);
            this.Controls.Add(this.groupBoxOtherCamera);
            this.Name = "PageRecordingAlarmTriggers";
            ((System.ComponentModel.ISupportInitialize)(this.lstSensors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstOtherCameras)).EndInit();
            this.groupBoxSensor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.groupBoxVAEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstVAEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAlarmAllowLog)).EndInit();
            this.groupBoxOtherCamera.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton butRemoveOtherCamera;
        private DevExpress.XtraEditors.SimpleButton butRemoveSensor;
        private DevExpress.XtraEditors.SimpleButton butAddOtherCamera;
        private DevExpress.XtraEditors.SimpleButton butAddSensor;
        /// <summary>
        /// Bound in Initialize to PresentationModel.OtherCameraTriggers; each row is shown by its
        /// FullPath field.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstOtherCameras;
        /// <summary>
        /// Bound in Initialize to PresentationModel.SensorTriggers; each row is shown by its
        /// FullPath field.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSensors;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSensorDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEventDisplayText;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        /// <summary>
        /// Enabled from the schedule's HasSensorInput flag in UpdateAlarmTriggerControls.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox groupBoxSensor;
        /// <summary>
        /// Enabled from the schedule's HasOtherCameraInput flag in UpdateAlarmTriggerControls.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox groupBoxOtherCamera;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel1;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Enabled when the schedule has motion input or is a movable device, or set directly by
        /// EnablelstGroupVAEvents.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox groupBoxVAEvent;
        /// <summary>
        /// Bound to PresentationModel.VAEventTypes and refreshed by hand after each select button.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstVAEvents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlarmCheck;
        /// <summary>
        /// In-place check editor of colAlarmCheck; its EditValueChanged event runs
        /// checkAlarmAllowLog_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkAlarmAllowLog;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlarmEventName;
        /// <summary>
        /// Shows AllowCustomLogSetting; rows where it equals zero take the colors of the list's
        /// format condition.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlarmAllow;
        /// <summary>
        /// Shows each event type's LogType field, centered.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlarmLogType;
        /// <summary>
        /// Its click applies the model's default event selection and refreshes lstVAEvents.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton butSelectDefaultVAEvent;
        /// <summary>
        /// Its click clears every event selection through the model and refreshes lstVAEvents.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton butDeselectAllVAEvent;
        /// <summary>
        /// Its click selects every event type through the model and refreshes lstVAEvents.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton butSelectAllVAEvent;

        #endregion Component Designer generated code
    }
}
