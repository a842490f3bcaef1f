using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Form to control the copy schedule operation
    /// </summary>
    public partial class CopyScheduleForm : Teldalia.Client.Shared.Controls.CustomXtraForm
    {
        /// <summary>
        /// Customized configuration manager PMOD instance
        /// </summary>
        private PmodConfigManager pmodConfigManager;

        /// <summary>
        /// The source device
        /// </summary>
        private Device sourceDevice;

        /// <summary>
        /// Scheds related to the device
        /// </summary>
        private List<ITeldaliaTreeNode> relatedSchedules = new List<ITeldaliaTreeNode>();

        /// <summary>
        /// The copy schedules options, which will affect the copy schedule operation
        /// </summary>
        private CopyScheduleOption copyScheduleOption = new CopyScheduleOption();

        /// <summary>
        /// Constructs new instance of <see cref="CopyScheduleForm"/>
        /// </summary>
        public CopyScheduleForm()
        {
            this.InitializeComponent();                        
            treeListControllerEx1.SetTreeList(this.lstSchedules);
            treeListControllerEx2.SetTreeList(this.lstCustomGroups);
        }

        /// <summary>
        /// Constructs new instance of <see cref="CopyScheduleForm"/>
        /// </summary>
        /// <param name="model">The PMOD</param>
        /// <param name="device">The source device preapare to copy</param>
        public CopyScheduleForm(PmodConfigManager model, Device device)
            : this()
        {
            pmodConfigManager = model;
            this.sourceDevice = device;
        }

        /// <summary>
        /// Gets the <see cref="CopyScheduleOption"/>
        /// </summary>
        public CopyScheduleOption CopyScheduleOption
        {
            get
            {
                return this.copyScheduleOption;
            }
        }

        /// <summary>
        /// Gets the configuration manager PMOD
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get
            {
                return this.pmodConfigManager;
            }
        }

        /// <summary>
        /// Gets the data model
        /// </summary>
        protected Shared.DataModel DataModel
        {
            get
            {
                return this.ConfigManager.DataModel;
            }
        }
        #region Class method overrides

        /// <summary>
        /// Handled the load event
        /// </summary>
        /// <param name="e">The event argument</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The single options object is wrapped in a BindingList so the designer bindings
            // (append/overwrite radios, include checkboxes, Enabled states) read and write this
            // same instance that the caller later reads through CopyScheduleOption.
            optionBindingSource.DataSource = new BindingList<CopyScheduleOption>() { this.copyScheduleOption };
                       
            // Load the tree control for displaying owned schedules
            foreach (RecordingSchedule rs in this.DataModel.RecordingSchedules.Filter(EntityField.RecordingSchedule_CameraID, sourceDevice.Camera.ID))
            {
                relatedSchedules.Add(rs.Schedule);
            }
            this.lstSchedules.TreeData = relatedSchedules;
            this.lstSchedules.CustomRefreshDataSource(false);

            // Load the tree control for displaying custom groups/devices
            this.lstCustomGroups.AllowedDisplayTypes.Clear();
            this.lstCustomGroups.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>()
            {
                TeldaliaNodeType.StorageServer,
                TeldaliaNodeType.StorageServerGroup,
                TeldaliaNodeType.CustomGroup                
            });
            this.lstCustomGroups.DeniedFilterNodes.Clear();
            // The source camera is filtered out of the target tree so its schedules cannot be
            // copied onto itself.
            this.lstCustomGroups.DeniedFilterNodes.Add(sourceDevice);
            this.lstCustomGroups.DeniedFocusTypes.Clear();
            // Recorder groups can still be shown but not focused.
            this.lstCustomGroups.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType>()
            {
                 TeldaliaNodeType.DVR //disable the focus on camera group which contains the recorder
            });
            this.lstCustomGroups.TreeData = this.DataModel.SystemCustomGroupView;
            this.lstCustomGroups.ExpandAll();

            //load the camera list            
            this.lookUpCameraLists.Properties.DataSource = this.DataModel.CameraLists;
            // Starting with no list selected leaves the target tree unchecked and makes
            // UpdateCameraListControls show New instead of Save As.
            this.lookUpCameraLists.EditValue = null;

            // Runs after both trees are loaded so the button state reflects their initial (empty)
            // check state.
            this.UpdateCopyScheduleButton();

            this.UpdateCameraListControls();
        }

        #endregion

        /// <summary>
        /// Updates the status of Copy Schedules button
        /// </summary>
        private void UpdateCopyScheduleButton()
        {
            // In append mode both a schedule and a target must be checked; in overwrite mode the
            // schedule tree is disabled by binding, so only a checked target camera is required.
            if (this.copyScheduleOption.IsAppendMethod)
            {
                if (this.lstSchedules.CheckedItems == null || this.lstSchedules.CheckedItems.Count <= 0
                    || this.lstCustomGroups.CheckedItems == null || this.lstCustomGroups.CheckedItems.Count <= 0)
                {
                    this.butCopySchedules.Enabled = false;
                    return;
                }                
            }
            
            bool hasDevice = false; //is any camera selected
            // A checked group alone does not enable the button; at least one camera Device node
            // must be checked, because only camera devices become copy targets.
            foreach (ITeldaliaTreeNode node in lstCustomGroups.CheckedItems)
            {
                Device dev = node as Device;
                if( dev != null && dev.IsCamera)
                {
                    hasDevice = true;
                    break;
                }
            }
                        
            if ( hasDevice )
            {
                this.butCopySchedules.Enabled = true;
                return;
            }
            else
            {
                this.butCopySchedules.Enabled = false;
                return;
            }
        }


        /// <summary>
        /// Toggles the lookup buttons by selection; indices 1 to 4 depend on the button order
        /// defined in the designer, so reordering those buttons breaks this.
        /// </summary>
        private void UpdateCameraListControls()
        {
            //edit button
            this.lookUpCameraLists.Properties.Buttons[1].Enabled = this.lookUpCameraLists.EditValue == null ? false : true;
            //new button
            this.lookUpCameraLists.Properties.Buttons[2].Visible = (this.lookUpCameraLists.EditValue == null);
            //save as button
            this.lookUpCameraLists.Properties.Buttons[3].Visible = (this.lookUpCameraLists.EditValue != null);
            //delete button
            this.lookUpCameraLists.Properties.Buttons[4].Enabled = this.lookUpCameraLists.EditValue == null ? false : true;
        }

        #region UI events - controls

        /// <summary>
        /// Handled the "Overwrite" checkbox changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked radio writes the method, since unchecking the other radio
            // also raises CheckedChanged.
            if (this.chkOverwrite.Checked)
            {
                this.copyScheduleOption.CopyMethodType = CopyMethodType.Overwrite;                
            }

            // Re-evaluated on both check and uncheck because the append rule adds the schedule
            // requirement.
            this.UpdateCopyScheduleButton();
        }

        /// <summary>
        /// Handled the "Append" checkbox changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAppend_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAppend.Checked)
            {
                this.copyScheduleOption.CopyMethodType = CopyMethodType.Append;
            }

            this.UpdateCopyScheduleButton();
        }

        /// <summary>
        /// Handles the Copy Schedule button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butCopySchedules_Click(object sender, EventArgs e)
        {
            //1 preparation of args and go
            this.copyScheduleOption.RelatedSchedules.Clear();
            // Schedules are collected even in overwrite mode; the consumer of the options decides
            // whether they are used.
            foreach (ITeldaliaTreeNode node in this.lstSchedules.CheckedItems)
            {
                this.copyScheduleOption.RelatedSchedules.Add(node as Schedule);
            }

            this.copyScheduleOption.TargetDevices.Clear();
            // Group nodes and non-camera devices are skipped, so only camera devices become
            // targets even if groups are checked.
            foreach (ITeldaliaTreeNode node in this.lstCustomGroups.CheckedItems)
            {
                Device dev = node as Device;
                if (dev != null)
                {
                    if (dev.IsCamera)
                    {
                        this.copyScheduleOption.TargetDevices.Add(dev);
                    }                                        
                }                
            }

            this.copyScheduleOption.IsSmartSensorCopy = chkSmartSensorCopy.Checked;
            this.copyScheduleOption.IsSmartAlarmTriggerCopy = chkSmartAlarmTriggerCopy.Checked;


            // Setting DialogResult lets the caller of ShowDialog read CopyScheduleOption only
            // after a confirmed copy.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the Cancel button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles the virtual tree control's node get virtual child event.
        /// There's a assumption: The device node will not have any children.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCustomGroups_VirtualTreeGetCustomChildData(object sender, Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventArgs e)
        {
            TeldaliaBase parentData = e.ParentNodeData as TeldaliaBase;
            if (parentData == null || parentData.EntityType != EntityType.Device)
            {
                return; //use the default nodes
            }

            // Device nodes get no default children, so cameras appear as leaves in the target
            // tree.
            e.UseDefaultNodes = false;
        }

        #endregion

        #region UI events - grids

        /// <summary>
        /// Handles the schedule chekcbox checked changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstSchedules_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCopyScheduleButton();
        }

        /// <summary>
        /// Handles the system custom group checkbox changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCustomGroups_CheckedChanged(object sender, EventArgs e)
        {
          this.UpdateCopyScheduleButton();
        }

        /// <summary>
        /// Handles the custom group tree list node draw event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCustomGroups_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (e.Node == null)
                {
                    return;
                }
                // Get record from the data
                object item = this.lstCustomGroups.GetDataRecordByNode(e.Node);
                // Only device nodes get the parent path; groups keep their plain display text.
                if (item == null || !(item is Device))
                {
                    return;
                }

                Device d = item as Device;
                if (d.ParentDevice != null)
                {
                    // Shows, for example, "Recorder\Camera 1" so cameras with the same name under
                    // different parents can be told apart.
                    e.CellText = String.Format("{0}\\{1}", d.ParentDevice.DisplayText, d.DisplayText); //display path
                }
            }
            catch (Exception exp)
            {
                // Drawing errors are logged and swallowed so one bad node cannot break painting of
                // the whole tree.
                LogWriter.WriteLogEntry(exp);
            }
        }

        /// <summary>
        /// Handles the camera list lookup edit value changed event - it will check the corresponding cameras
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lookUpCameraLists_EditValueChanged(object sender, EventArgs e)
        {
            CameraList cameraList = this.lookUpCameraLists.EditValue as CameraList;
            // Clearing the selection keeps the current checks and only resets the button states.
            if (cameraList == null)
            {
                this.UpdateCameraListControls();
                return;
            }
            //check the custom group has cameras from the camera list
            List<ITeldaliaTreeNode> checkedDevices = new List<ITeldaliaTreeNode>();
            foreach (CameraListItem item in cameraList.CameraListItems)
            {
                // Selecting a list replaces the checked set with exactly its cameras; earlier
                // manual checks are dropped.
                checkedDevices.Add(item.Camera.Device);                
            }

            lstCustomGroups.CheckedItems = checkedDevices;
            // Refresh redraws the tree so the new check state is visible immediately.
            this.lstCustomGroups.Refresh();

            this.UpdateCameraListControls();
        }

        /// <summary>
        /// Handles the all check button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butAllCheck_Click(object sender, EventArgs e)
        {
            this.lstCustomGroups.AllCheckItems();
        }

        /// <summary>
        /// Handles the all Uncheck button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butAllUncheck_Click(object sender, EventArgs e)
        {
            this.lstCustomGroups.AllUncheckItems();
        }

        /// <summary>
        /// Handles the lookup edit button clicked event - this is an in place editing event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lookUpCameraLists_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                // The Combo button clears the selection instead of opening a dropdown action.
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Combo:
                    {
                        this.lookUpCameraLists.EditValue = null;
                        break;
                    }
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph:
                    {
                        // The checked cameras seed the new or edited list; checked groups are
                        // ignored.
                        List<Device> checkedCameras = new List<Device>();
                        foreach (ITeldaliaTreeNode node in this.lstCustomGroups.CheckedItems)
                        {
                            Device device = node as Device;
                            if (device != null && device.IsCamera)
                            {
                                checkedCameras.Add(device);
                            }
                            //ignore if it's not one camera device (like group)
                        }

                        using (PopupForm form = new PopupForm())
                        {
                            Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCameraList page = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCameraList();

                            form.LoadConfigPage(page);
                            // With no list selected the page creates a new list, otherwise it
                            // edits the selected one.
                            if (this.lookUpCameraLists.EditValue == null)
                            {
                                form.Text = Teldalia.Client.ConfigManager.Properties.Resources.AddNewGroup;
                                page.LoadNewData(this.ConfigManager, checkedCameras);

                            }
                            else
                            {

                                form.Text = Teldalia.Client.ConfigManager.Properties.Resources.ModifySelectedGroup;
                                page.LoadData(this.ConfigManager, this.lookUpCameraLists.EditValue as CameraList, checkedCameras, true);
                            }

                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // Setting the saved list fires EditValueChanged, which checks its
                                // cameras in the target tree before the next line clears the
                                // selection again.
                                this.lookUpCameraLists.EditValue = form.DialogValue; //update UI
                            }

                            // The selection is always cleared afterwards, so New stays visible and
                            // Edit and Delete stay disabled until a list is picked again.
                            this.lookUpCameraLists.EditValue = null; //unselect the value                            
                        }

                        break;
                    }
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                    {
                        CameraList list = this.lookUpCameraLists.EditValue as CameraList;
                        if (list == null)
                        {
                            return;
                        }
                        // The selection is cleared before deletion so the lookup no longer refers
                        // to the removed entity.
                        this.lookUpCameraLists.EditValue = null; //not really selected the new value
                        this.DataModel.DeleteEntity<CameraList>(list.ID, true);

                        break;
                    }
            }
        }

        #endregion
    }
}
