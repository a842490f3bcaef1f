/*
 * Handles the device status page's teardown, saving of inline-edited failure notes, cell tooltips
 * for the status icons in the device tree, and the quick-filter pictures. Edited notes go to the
 * presentation model, and the edit is accepted or rejected depending on whether that call throws.
 * Tooltips are found by testing the mouse position against fixed 16x16 icon slots, 18 pixels
 * apart, inside the FailureText cell. The quick-filter clicks push conditions into pageFindFilter1
 * using the same resource texts the tooltips show, so each icon's tooltip matches its filter.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Interfaces;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.ViewInfo;

using Teldalia.Common.Entities;
using System.Drawing;
using DevExpress.Utils;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common;
using DevExpress.XtraGrid.Views.Grid;

using Teldalia.Client.Shared.Pages;

using Teldalia.Common.Data;


namespace Teldalia.Client.SystemEventMonitor
{
	public partial class DeviceStatusModule : TeldaliaPageBase
	{
        #region Constructor

        #region Destructor

        /// <summary>
        /// Teardown order matters here: BeforeDisposeComponents runs first, whatever the value of
        /// disposing, then the designer components, and base.Dispose comes last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);
            // components is null when the designer created no components, so it is disposed only
            // when it exists and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #region Methods

        #region Private Methods

        #region Events

        #region Failures Tree List

        /// <summary>
        /// Only edits in the LastNotes column are saved. Every other column leaves e unchanged, so
        /// the editor's default validation applies.
        /// </summary>
        private void treeFailures_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (this.treeFailures.FocusedNode == null)
            {
                return;
            }
            switch (this.treeFailures.FocusedColumn.FieldName)
            {
                case "LastNotes":
                    Failure failure = this.treeFailures.FocusedDataRecord as Failure;
                    // The note is stored against the failure's most recent check, not against the
                    // failure itself.
                    FailureCheck failureCheck = failure.GetLastFailureCheck();
                    try
                    {
                        // When the update succeeds, marking the value valid lets the editor commit
                        // it.
                        this.pmodDeviceStatus.UpdateFailureComment(failureCheck, Convert.ToString(e.Value));
                        e.Valid = true;
                    }
                    catch (Exception ex)
                    {
                        // If the update throws, the exception is logged. The value is then marked
                        // invalid with a localized message, so the editor shows the error instead
                        // of accepting the text.
                        LogWriter.ErrorWrite(this.GetType(), "Error raised while updating failure comment. the error is {0}", ex);
                        e.ErrorText = Properties.Resources.MsgFailureCommentError;
                        e.Valid = false;
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Device Tree List

        /// <summary>
        /// Supplies a tooltip for an icon or status cell under the mouse in treeDevice. Leaving
        /// e.Info unset shows no tooltip.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != this.treeDevice)
            {
                return;
            }
            // The hit test uses the control-relative mouse position, and only data cells go on.
            TreeListHitInfo hitInfo = this.treeDevice.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.HitInfoType != HitInfoType.Cell)
            {
                return;
            }
            // Rows whose record does not implement ITeldaliaTreeNode get no tooltip.
            ITeldaliaTreeNode node = this.treeDevice.GetDataRecordByNode(hitInfo.Node) as ITeldaliaTreeNode;
            if (node == null)
            {
                return;
            }
            switch (hitInfo.Column.FieldName)
            {
                case "FailureText":
                    if (node is Device)
                    {
                        Device device = node as Device;
                        // The connection slot spans Left+2 to Left+18 and is tested only for IP
                        // devices. A break inside these checks leaves the outer switch, so the
                        // first slot that contains the point wins.
                        if (device.IsIPDevice)
                        {
                            // Connection Failure
                            if (new Rectangle(hitInfo.Bounds.Left + 2, hitInfo.Bounds.Top + 2, 16, 16).Contains(e.ControlMousePosition))
                            {
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.ConnectionFailure);
                                break;
                            }
                        }
                        // The recording and video loss slots depend on the model type of the
                        // device's network device. For example, x = Left+45 falls in the 38–54
                        // slot and gives VideoLoss.
                        if (device.GetNetworkDevice().DeviceModel.DeviceTypeEnum == DeviceTypeEnum.Encoder)
                        {
                            // Recording Failure
                            if (new Rectangle(hitInfo.Bounds.Left + 20, hitInfo.Bounds.Top + 2, 16, 16).Contains(e.ControlMousePosition))
                            {
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.RecordingFailure);
                                break;
                            }
                            // Video Loss
                            if (new Rectangle(hitInfo.Bounds.Left + 38, hitInfo.Bounds.Top + 2, 16, 16).Contains(e.ControlMousePosition))
                            {
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.VideoLoss);
                                break;
                            }
                        }
                        // The disk and temperature slots, at offsets 56 and 74, depend on the
                        // device's own model type instead.
                        if (device.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.Encoder)
                        {
                            // Disk Failure
                            if (new Rectangle(hitInfo.Bounds.Left + 56, hitInfo.Bounds.Top + 2, 16, 16).Contains(e.ControlMousePosition))
                            {
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.DiskError);
                                break;
                            }
                            // Temperature Failure
                            if (new Rectangle(hitInfo.Bounds.Left + 74, hitInfo.Bounds.Top + 2, 16, 16).Contains(e.ControlMousePosition))
                            {
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.DiskTemperatureWarning);
                                break;
                            }
                        }
                    }
                    else if (node is Server)
                    {
                        Server server = node as Server;
                        // Servers other than storage servers return with no tooltip.
                        if (server.ServerType != ServerType.StorageServer)
                        {
                            return;
                        }
                        // Disk Failure
                        if (new Rectangle(hitInfo.Bounds.Left + 20, hitInfo.Bounds.Top + 2, 16, 16).Contains(e.ControlMousePosition))
                        {
                            e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.DiskError);
                        }
                    }
                    break;
                case "DeviceStatus":
                    // For devices, the status tooltip appears anywhere in the cell, not per icon.
                    // Any status other than Installing or Recovering shows the DeviceStatusNone
                    // text.
                    if (node is Device)
                    {
                        Device device = node as Device;
                        switch (device.DeviceStatus)
                        {
                            case DeviceStatusType.Installing:
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.DeviceStatusInstalling);
                                break;
                            case DeviceStatusType.Recovering:
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.DeviceStatusRecovering);
                                break;
                            default:
                                e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), Properties.Resources.DeviceStatusNone);
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Quick Filters

        /// <summary>
        /// Each failure picture filters the failure column with Like on the same resource text the
        /// matching tooltip shows.
        /// </summary>
        private void picConnectionFailures_Click(object sender, EventArgs e)
        {
            this.pageFindFilter1.SetFilter(this.colFailure, DbComparison.Like, Properties.Resources.ConnectionFailure);
        }

        private void picNetworkDevices_Click(object sender, EventArgs e)
        {
            // The network devices picture clears every condition, so all rows show again.
            this.pageFindFilter1.ResetFilter();
        }

        private void picVideoLossFailures_Click(object sender, EventArgs e)
        {
            this.pageFindFilter1.SetFilter(this.colFailure, DbComparison.Like, Properties.Resources.VideoLoss);
        }

        private void picRecordingFailures_Click(object sender, EventArgs e)
        {
            this.pageFindFilter1.SetFilter(this.colFailure, DbComparison.Like, Properties.Resources.RecordingFailure);
        }

        private void picDiskFailures_Click(object sender, EventArgs e)
        {
            this.pageFindFilter1.SetFilter(this.colFailure, DbComparison.Like, Properties.Resources.DiskError);
        }

        private void picTemperatureFailures_Click(object sender, EventArgs e)
        {
            this.pageFindFilter1.SetFilter(this.colFailure, DbComparison.Like, Properties.Resources.DiskTemperatureWarning);
        }

        private void picInstalling_Click(object sender, EventArgs e)
        {
            // Installing and Recovering filter the status flag column instead of the failure
            // column.
            this.pageFindFilter1.SetFilter(this.colStatusFlag, DbComparison.Like, Properties.Resources.DeviceStatusInstalling);
        }

        private void picRecovering_Click(object sender, EventArgs e)
        {
            this.pageFindFilter1.SetFilter(this.colStatusFlag, DbComparison.Like, Properties.Resources.DeviceStatusRecovering);
        }

        /// <summary>
        /// Builds three conditions joined by And: the recording end time is on or before a cutoff,
        /// the recording end time is not empty, and the failure is not a connection failure. These
        /// show devices whose recording lags behind while they are still reachable.
        /// </summary>
        private void picRecordingWarning_Click(object sender, EventArgs e)
        {
            List<FilterItem> filterItems = new List<FilterItem>();

            FilterItem item = new FilterItem();
            item.FilterKind = this.colRecordEndTime.FieldName;
            item.FilterKindText = this.colRecordEndTime.Caption;
            item.FilterComparison = DbComparison.LessOrEquals;

            // The cutoff is the last health-data update minus RecordingWarningThreshold minutes,
            // formatted as text. For example, an update at 12:00:00 with a threshold of 15 gives
            // 11:45:00 on the same day.
            item.FilterDisplayValue = this.pmodDeviceStatus.LastHealthDataUpdated.Subtract(TimeSpan.FromMinutes(Properties.Settings.Default.RecordingWarningThreshold)).ToString("yyyy-MM-dd HH:mm:ss");
            filterItems.Add(item);

            item = new FilterItem();
            // The first item leaves LogicOperator unset, and each later item is joined with And.
            item.LogicOperator = LogicOperator.And;
            item.FilterKind = this.colRecordEndTime.FieldName;
            item.FilterKindText = this.colRecordEndTime.Caption;
            item.FilterComparison = DbComparison.NotEquals;

            // Not-equal to an empty value drops rows that have no recording end time at all.
            item.FilterDisplayValue = string.Empty;
            filterItems.Add(item);

            item = new FilterItem();
            item.LogicOperator = LogicOperator.And;
            item.FilterKind = this.colFailure.FieldName;
            item.FilterKindText = this.colFailure.Caption;
            item.FilterComparison = DbComparison.NotLike;

            item.FilterDisplayValue = Properties.Resources.ConnectionFailure;
            // The display value shows the localized connection failure text, and the hidden value
            // carries the enum name of NetworkFailure.
            item.FilterHiddenValue = FailureType.NetworkFailure.ToString();
            filterItems.Add(item);

            // The whole list is passed in one call.
            this.pageFindFilter1.SetFilter(filterItems);
        }
		#endregion


        #endregion

        #endregion

        #endregion
	}
}
