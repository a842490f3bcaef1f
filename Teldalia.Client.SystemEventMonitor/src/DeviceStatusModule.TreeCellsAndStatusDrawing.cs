/*
 * Supplies the computed column values and owner-drawn cells of the device status page's trees, and
 * keeps its status counters, failure counters and failure message panels in step with the
 * presentation model pmodDeviceStatus. UpdateCustomCellDatas pulls values from GetTreeCellData
 * into the main device tree, walking down through expanded branches. The custom-draw handlers
 * paint status and failure icons, fading inactive ones with an alpha color matrix and giving rows
 * with problems a yellow background. Recording warnings are not read from the model; they are
 * derived here by comparing each entity's last recorded time with the model's last health update,
 * and GetRecordingWarningCount totals them for the counter row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Interfaces;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.SystemEventMonitor
{
    public partial class DeviceStatusModule : TeldaliaPageBase, IClientModuleEx, IFullScreenable
    {
        #region Tree Node Methods

        private void UpdateCustomCellDatas(TreeListNode node, ITeldaliaTreeNode nodeData)
        {
            // BeginUpdate is called before the null check on purpose: the early return still
            // passes through the finally block, so every BeginUpdate is matched by an EndUpdate
            // and the tree repaints once after all cells and children are written.
            treeDevice.BeginUpdate();
            try
            {
                if (node == null || nodeData == null) return;

                foreach (TreeListColumn column in treeDevice.Columns)
                {
                    // GetTreeCellData returns null for any column it has no computed value for,
                    // and such columns are skipped here, so plain bound columns are never
                    // overwritten.
                    object value = GetTreeCellData(nodeData, column.FieldName);
                    // Writing only values that differ from the current cell avoids needless cell
                    // changes on every refresh.
                    if (value != null && !Object.Equals(value, node.GetValue(column))) node.SetValue(column, value);
                }

                // Collapsed branches and leaves stop the walk, so only rows the user can see are
                // refreshed; a collapsed subtree picks up new values only after it is expanded and
                // refreshed again.
                if (node.Expanded && node.HasChildren)
                {
                    // The children are copied into an ArrayList first, so the loop walks a fixed
                    // snapshot instead of the live node collection while cells are being written.
                    ArrayList childNodes = new ArrayList(node.Nodes);
                    // Each child goes to the UpdateCustomCellDatas overload that takes only the
                    // node.
                    foreach (TreeListNode childNode in childNodes) UpdateCustomCellDatas(childNode);
                }
            }
            finally { treeDevice.EndUpdate(); }
        }

        /// <summary>
        /// Returns the value for one computed column of one tree node, or null when the node type
        /// or field name has no computed value; callers treat null as "leave the cell alone".
        /// </summary>
        private object GetTreeCellData(ITeldaliaTreeNode treeNode, string fieldName)
        {
            if (treeNode == null) return null;

            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.StorageServer:
                    // A StorageServer node carries a Server, and the camera count comes from that
                    // server's StorageServer.
                    Server server = treeNode as Server;
                    switch (fieldName)
                    {
                        // For storage servers this column holds the number of cameras assigned,
                        // while for devices the same column holds the model's maximum camera
                        // count.
                        case "VirtualMaxCameraCount": return server.StorageServer.CameraCount;
                        case "VirtualRecordingDays": return pmodDeviceStatus.GetPredictionRecordingDays(server);
                    }
                    break;

                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.Relay:
                case TeldaliaNodeType.VideoServer:
                    Device device = treeNode as Device;
                    switch (fieldName)
                    {
                        case "VirtualMaxCameraCount": return device.NetworkDeviceModel.MaxCameraCount;
                        // A LastLogFileTime of DateTime.MinValue marks a device with no log file
                        // yet, so the cell is blanked; otherwise the local log time is shown as
                        // text.
                        case "VirtualLastLogFileTime": if (device.LastLogFileTime != DateTime.MinValue) return device.LastLogLocalTime.ToString(); return string.Empty;
                        case "VirtualRecordMethod":
                            // Recording methods with no resource string fall to the default case
                            // and show as an empty cell.
                            switch (pmodDeviceStatus.GetDeviceRecordingMethod(device))
                            {
                                case RecordingMethod.Continuous: return Properties.Resources.RecordContinuous;
                                case RecordingMethod.Event: return Properties.Resources.RecordEvent;
                                case RecordingMethod.ConserveContinuous: return Properties.Resources.RecordConserveContinuous;
                                default: return string.Empty;
                            }
                        case "VirtualRecordFps":
                            // With a StorageServerID of zero or less, only the recording frame
                            // rate is shown, even when the device is not recording.
                            if (device.StorageServerID <= 0) return pmodDeviceStatus.GetRecordingFps(device).ToString();
                            // Otherwise the cell reads "recording / streaming", for example "15 /
                            // 30", and stays blank while the device is not recording.
                            return device.IsRecording ? string.Format("{0} / {1}", pmodDeviceStatus.GetRecordingFps(device), pmodDeviceStatus.GetStreamingFps(device)) : string.Empty;
                        // Both kilobyte figures are rounded to two decimals, so 123.456 and 78.9
                        // display as "123.46 / 78.9"; the cell is blank when the device is not
                        // recording.
                        case "VirtualRecordBps": return device.IsRecording ? string.Format("{0} / {1}", Math.Round(pmodDeviceStatus.GetRecordingKB(device), 2), Math.Round(pmodDeviceStatus.GetStreamingKB(device), 2)) : string.Empty;
                        case "LocalRecordStartTimeText": return device.LocalRecordStartTimeText;
                        case "LocalRecordEndTimeText": return device.LocalRecordEndTimeText;
                        case "RecordResolution": return device.RecordResolution;
                        case "RecordCodecName": return device.RecordCodecName;
                        case "Version": return device.Version;
                    }
                    break;
            }

            return null;
        }

        #endregion

        #region Device Status Methods

        /// <summary>
        /// Applies a new install or recovery status to every selected device, then repaints their
        /// rows and refreshes the status counters; with no devices selected nothing happens.
        /// </summary>
        private void ChangeDeviceStatus(DeviceStatusType status)
        {
            List<Device> devices = GetSelectedDevices();
            if (devices.Count <= 0) return;

            pmodDeviceStatus.ChangeDeviceStatus(devices, status);

            // Invalidating each row makes its DeviceStatus cell redraw with the icon for the new
            // status.
            foreach (Device device in devices) treeDevice.InvalidateNodeByData(device);
            UpdateDeviceStatusCount();
        }

        private void UpdateDeviceStatusCount()
        {
            Dictionary<DeviceStatusType, int> countMap = pmodDeviceStatus.GetDeviceStatusCount();
            // The map must hold entries for both Installing and Recovering, because the Dictionary
            // indexer throws KeyNotFoundException for a missing key.
            lblInstallingDevices.Text = countMap[DeviceStatusType.Installing].ToString();
            lblRecoveringDevices.Text = countMap[DeviceStatusType.Recovering].ToString();
        }

        /// <summary>
        /// Collects the Device records behind the selected rows; rows whose data is not a Device,
        /// such as server rows, are skipped, and an empty list is returned when nothing usable is
        /// selected.
        /// </summary>
        private List<Device> GetSelectedDevices()
        {
            List<Device> devices = new List<Device>();

            foreach (TreeListNode node in treeDevice.Selection)
            {
                Device device = treeDevice.GetDataRecordByNode(node) as Device;
                if (device != null) devices.Add(device);
            }

            return devices;
        }

        #endregion

        #region Failure Methods

        private void OnConnectionFailureFocusedNodeChanged()
        {
            // The message starts empty and is shown or hidden in the finally block, so each early
            // return hides the memo instead of leaving an earlier device's text on screen.
            string failureMessage = string.Empty;
            try
            {
                if (treeConnectionFailures.FocusedNode == null) return;

                Device device = treeConnectionFailures.GetDataRecordByNode(treeConnectionFailures.FocusedNode) as Device;
                if (device == null) return;

                // Only the Disconnected failure message of the focused device is shown in this
                // panel.
                failureMessage = pmodDeviceStatus.GetFailureMessage(FailureType.Disconnected, device);
            }
            finally
            {
                if (string.IsNullOrEmpty(failureMessage)) connMemoEdit.Visible = false;
                else
                {
                    connMemoEdit.Visible = true;
                    connMemoEdit.Text = failureMessage;
                }
            }
        }

        private void OnRecordingFailureFocusedNodeChanged()
        {
            // Same pattern as the connection panel: every exit path reaches the finally block,
            // which hides the memo unless a message was found.
            string failureMessage = string.Empty;
            try
            {
                if (treeRecordingFailures.FocusedNode == null) return;

                Device device = treeRecordingFailures.GetDataRecordByNode(treeRecordingFailures.FocusedNode) as Device;
                if (device == null) return;

                // Only the Recording failure message of the focused device is shown in this panel.
                failureMessage = pmodDeviceStatus.GetFailureMessage(FailureType.Recording, device);
            }
            finally
            {
                if (string.IsNullOrEmpty(failureMessage)) recordingMemoEdit.Visible = false;
                else
                {
                    recordingMemoEdit.Visible = true;
                    recordingMemoEdit.Text = failureMessage;
                }
            }
        }

        private void OnEtcFailureFocusedNodeChanged()
        {
            // Same show-or-hide pattern as the other two failure panels.
            string failureMessage = string.Empty;
            try
            {
                if (treeEtcFailures.FocusedNode == null) return;

                Device device = treeEtcFailures.GetDataRecordByNode(treeEtcFailures.FocusedNode) as Device;
                if (device == null) return;

                // Uses the overload that takes a list of failure types, passing Disconnected and
                // Recording, the two types the connection and recording panels each show by
                // themselves.
                failureMessage = pmodDeviceStatus.GetFailureMessage(device, new List<FailureType>() { FailureType.Disconnected, FailureType.Recording });
            }
            finally
            {
                if (string.IsNullOrEmpty(failureMessage)) etcMemoEdit.Visible = false;
                else
                {
                    etcMemoEdit.Visible = true;
                    etcMemoEdit.Text = failureMessage;
                }
            }
        }

        /// <summary>
        /// Owner-draws only the DeviceStatus column of a failure tree; any other column keeps the
        /// default painting because Handled is left false.
        /// </summary>
        private void OnFailureTreeCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TeldaliaTreeList tree = sender as TeldaliaTreeList;
            if (e.Node == null || e.Column == null) return;
            if (pmodDeviceStatus == null) return;

            switch (e.Column.FieldName)
            {
                case "DeviceStatus":
                    Device device = tree.GetDataRecordByNode(e.Node) as Device;
                    if (device == null) return;

                    Image image = null;
                    // Status icons are picked by index in StatusImages: 7 for None, 4 for
                    // Installing and 5 for Recovering, the same mapping the main tree uses.
                    switch (device.DeviceStatus)
                    {
                        case DeviceStatusType.None: image = StatusImages.Images[7]; break;
                        case DeviceStatusType.Installing: image = StatusImages.Images[4]; break;
                        case DeviceStatusType.Recovering: image = StatusImages.Images[5]; break;
                    }
                    // The 16x16 icon is centred in the cell: for a cell at left 100 with width 60,
                    // x = 100 + 30 - 8 = 122, and y is centred the same way from the height.
                    e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - 8, e.Bounds.Top + e.Bounds.Height / 2 - 8, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel);
                    // Handled stops the tree from painting its own text over the icon.
                    e.Handled = true;
                    break;
            }
        }

        private void OnFailureTreeVirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
            // Nodes that are not ITeldaliaTreeNode are left untouched, so the tree keeps its
            // default child handling for them.
            if (!(e.Node is ITeldaliaTreeNode)) return;
            // A null child list keeps every failure tree row a leaf, giving a flat list of
            // devices.
            e.Children = null;
        }

        /// <summary>
        /// Double-clicking a device in a failure list moves focus to the same device in the main
        /// device tree.
        /// </summary>
        private void OnFailureTreeNodeDoubleClicked(object sender, NodeEventArgs e)
        {
            TeldaliaTreeList tree = sender as TeldaliaTreeList;
            Device device = tree.FocusedDataRecord as Device;
            if (device == null) return;

            // The device record is looked up in treeDevice by data, not by node, because the two
            // trees hold separate node objects for the same Device.
            treeDevice.FocusedNode = treeDevice.FindNodeByData(device);
        }

        /// <summary>
        /// Refreshes the six failure counters; for each one the icon and its label are shown only
        /// when the count is above zero, while the label text is set every time.
        /// </summary>
        private void UpdateFailureCount()
        {
            int count = pmodDeviceStatus.GetFailureCount(FailureType.Disconnected);
            picConnectionFailures.Visible = count > 0;
            lblConnectionFailures.Visible = count > 0;
            lblConnectionFailures.Text = count.ToString();

            count = pmodDeviceStatus.GetFailureCount(FailureType.Recording);
            picRecordingFailures.Visible = count > 0;
            lblRecordingFailures.Visible = count > 0;
            lblRecordingFailures.Text = count.ToString();

            count = pmodDeviceStatus.GetFailureCount(FailureType.VideoLoss);
            picVideoLossFailures.Visible = count > 0;
            lblVideoLossFailures.Visible = count > 0;
            lblVideoLossFailures.Text = count.ToString();

            count = pmodDeviceStatus.GetFailureCount(FailureType.Disk);
            picDiskFailures.Visible = count > 0;
            lblDiskFailures.Visible = count > 0;
            lblDiskFailures.Text = count.ToString();

            count = pmodDeviceStatus.GetFailureCount(FailureType.Temperature);
            picTemperatureFailures.Visible = count > 0;
            lblTemperatureFailures.Visible = count > 0;
            lblTemperatureFailures.Text = count.ToString();

            // Recording warnings are counted on the client from the recorded end times, not asked
            // from the model like the other five counts.
            count = GetRecordingWarningCount();
            picRecordingWarning.Visible = count > 0;
            lblRecordingWarning.Visible = count > 0;
            lblRecordingWarning.Text = count.ToString();
        }
        #endregion

        #region Device Tree Methods
        /// <summary>
        /// Custom-draws cells of server rows, but only for RemoteGateway servers; all other servers
        /// keep the default painting.
        /// </summary>
        private void OnCustomDrawServerNode(Server server, CustomDrawNodeCellEventArgs e)
        {
            if (pmodDeviceStatus == null) return;
            if (server.ServerType != ServerType.RemoteGateway) return;

            bool haveRecordingWarning = false;
            // This flag is a Recording failure reported by the model, which is not the same as the
            // time-based check done by HaveRecordingWarning below.
            if (pmodDeviceStatus.HaveFailure(FailureType.Recording, server)) haveRecordingWarning = true;

            switch (e.Column.FieldName)
            {
                case "LocalRecordEndTimeText":
                    // Without a time-based warning the cell is left to default painting.
                    if (!HaveRecordingWarning(server)) return;

                    // Selected rows keep their selection colors; other rows get the appearance
                    // background with yellow text.
                    if (!e.Node.Selected)
                    {
                        e.Appearance.FillRectangle(e.Cache, e.Bounds);
                        e.Appearance.ForeColor = Color.Yellow;
                    }

                    // The warning icon (index 14) sits at the left edge, vertically centred, and
                    // the text is moved 17 pixels right, 16 for the icon plus a 1 pixel gap, so
                    // the two do not overlap.
                    e.Graphics.DrawImage(StatusImages.Images[14], new Rectangle(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height / 2 - 8, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel);
                    e.Appearance.DrawString(e.Cache, e.CellText, new Rectangle(e.Bounds.Left + 17, e.Bounds.Top, e.Bounds.Width - 17, e.Bounds.Height));
                    e.Handled = true;
                    break;

                case "FailureText":
                    Image image = null;
                    // The color matrix keeps the red, green and blue channels unchanged, and
                    // Matrix33 scales alpha, so each icon can be drawn either fully opaque or
                    // faded.
                    ColorMatrix colorMatrix = new ColorMatrix();
                    ImageAttributes imgAttributes = new ImageAttributes();
                    colorMatrix.Matrix00 = colorMatrix.Matrix11 = colorMatrix.Matrix22 = colorMatrix.Matrix44 = 1.0f;

                    // Rows with a recording failure get a yellow background unless selected.
                    if (haveRecordingWarning && !e.Node.Selected)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Yellow))
                        { e.Graphics.FillRectangle(brush, e.Bounds); }
                    }

                    if (haveRecordingWarning)
                    {
                        // An active failure draws icon 3 at full opacity; with no failure icon 2
                        // is drawn at 30 percent alpha, so the slot keeps its place but looks
                        // dimmed.
                        image = StatusImages.Images[3];
                        colorMatrix.Matrix33 = 1.0f;
                    }
                    else
                    {
                        image = StatusImages.Images[2];
                        colorMatrix.Matrix33 = 0.3f;
                    }

                    imgAttributes.SetColorMatrix(colorMatrix);
                    // The icon goes in the second slot, 20 pixels in, the same position device
                    // rows use for their recording icon.
                    e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 20, e.Bounds.Top + 2, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imgAttributes);
                    imgAttributes.Dispose();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Custom-draws the failure icon strip, the install or recovery status icon and the
        /// late-recording warning for device rows.
        /// </summary>
        private void OnCustomDrawDeviceNode(Device device, CustomDrawNodeCellEventArgs e)
        {
            if (pmodDeviceStatus == null) return;

            bool haveFailure = false;
            // Any failure on the device turns the whole FailureText cell yellow, whichever icon it
            // belongs to.
            if (pmodDeviceStatus.HaveFailure(device)) haveFailure = true;

            switch (e.Column.FieldName)
            {
                case "FailureText":
                    Image image = null;
                    ColorMatrix colorMatrix = new ColorMatrix();
                    ImageAttributes imgAttributes = new ImageAttributes();
                    colorMatrix.Matrix00 = colorMatrix.Matrix11 = colorMatrix.Matrix22 = colorMatrix.Matrix44 = 1.0f;

                    if (haveFailure && !e.Node.Selected)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Yellow))
                        { e.Graphics.FillRectangle(brush, e.Bounds); }
                    }

                    // The strip has fixed slots 18 pixels apart, at x offsets 2, 20, 38, 56 and
                    // 74, and each one is lit at full alpha when its failure is present or faded
                    // to 0.3 when not; slots whose condition does not apply stay empty, so the
                    // remaining icons keep the same positions.
                    if (device.IsIPDevice)
                    {
                        if (pmodDeviceStatus.HaveFailure(FailureType.Disconnected, device))
                        {
                            image = StatusImages.Images[1];
                            colorMatrix.Matrix33 = 1.0f;
                        }
                        else
                        {
                            image = StatusImages.Images[0];
                            colorMatrix.Matrix33 = 0.3f;
                        }

                        // The same ImageAttributes is reused for every icon, and calling
                        // SetColorMatrix before each draw replaces the alpha chosen for the
                        // previous one.
                        imgAttributes.SetColorMatrix(colorMatrix);
                        e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imgAttributes);
                    }
                    // This test reads the device type from GetNetworkDevice().DeviceModel, while
                    // the disk and temperature slots below test device.DeviceModel, so the two
                    // pairs of slots can be shown independently.
                    if (device.GetNetworkDevice().DeviceModel.DeviceTypeEnum == DeviceTypeEnum.Encoder)
                    {
                        if (pmodDeviceStatus.HaveFailure(FailureType.Recording, device))
                        {
                            image = StatusImages.Images[9];
                            colorMatrix.Matrix33 = 1.0f;
                        }
                        else
                        {
                            image = StatusImages.Images[8];
                            colorMatrix.Matrix33 = 0.3f;
                        }

                        imgAttributes.SetColorMatrix(colorMatrix);
                        e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 20, e.Bounds.Top + 2, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imgAttributes);

                        // IP devices already show their connection state in the first slot, so
                        // this slot shows VideoLoss for them; non-IP devices, which have no first
                        // slot, show Disconnected here instead.
                        if (pmodDeviceStatus.HaveFailure(device.IsIPDevice ? FailureType.VideoLoss : FailureType.Disconnected, device))
                        {
                            image = StatusImages.Images[13];
                            colorMatrix.Matrix33 = 1.0f;
                        }
                        else
                        {
                            image = StatusImages.Images[12];
                            colorMatrix.Matrix33 = 0.3f;
                        }

                        imgAttributes.SetColorMatrix(colorMatrix);
                        e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 38, e.Bounds.Top + 2, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imgAttributes);
                    }

                    if (device.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.Encoder)
                    {
                        if (pmodDeviceStatus.HaveFailure(FailureType.Disk, device))
                        {
                            image = StatusImages.Images[3];
                            colorMatrix.Matrix33 = 1.0f;
                        }
                        else
                        {
                            image = StatusImages.Images[2];
                            colorMatrix.Matrix33 = 0.3f;
                        }

                        imgAttributes.SetColorMatrix(colorMatrix);
                        e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 56, e.Bounds.Top + 2, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imgAttributes);

                        if (pmodDeviceStatus.HaveFailure(FailureType.Temperature, device))
                        {
                            image = StatusImages.Images[11];
                            colorMatrix.Matrix33 = 1.0f;
                        }
                        else
                        {
                            image = StatusImages.Images[10];
                            colorMatrix.Matrix33 = 0.3f;
                        }

                        imgAttributes.SetColorMatrix(colorMatrix);
                        e.Graphics.DrawImage(image, new Rectangle(e.Bounds.Left + 74, e.Bounds.Top + 2, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imgAttributes);
                    }

                    // The attributes object is disposed only after the last icon is drawn, since
                    // all slots share it.
                    imgAttributes.Dispose();
                    e.Handled = true;
                    break;

                case "DeviceStatus":
                    Image deviceStatusImage = null;
                    // Same status-to-icon mapping and centring as the DeviceStatus column of the
                    // failure trees.
                    switch (device.DeviceStatus)
                    {
                        case DeviceStatusType.None: deviceStatusImage = StatusImages.Images[7]; break;
                        case DeviceStatusType.Installing: deviceStatusImage = StatusImages.Images[4]; break;
                        case DeviceStatusType.Recovering: deviceStatusImage = StatusImages.Images[5]; break;
                    }
                    e.Graphics.DrawImage(deviceStatusImage, new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - 8, e.Bounds.Top + e.Bounds.Height / 2 - 8, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel);
                    e.Handled = true;
                    break;

                case "LocalRecordEndTimeText":
                    // Devices with no end-time text, or with no warning, fall back to default
                    // painting because the method returns before setting Handled.
                    if (string.IsNullOrEmpty(e.CellText)) return;
                    if (!HaveRecordingWarning(device)) return;

                    if (!e.Node.Selected)
                    {
                        e.Appearance.FillRectangle(e.Cache, e.Bounds);
                        e.Appearance.ForeColor = Color.Yellow;
                    }

                    e.Graphics.DrawImage(StatusImages.Images[14], new Rectangle(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height / 2 - 8, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel);
                    e.Appearance.DrawString(e.Cache, e.CellText, new Rectangle(e.Bounds.Left + 17, e.Bounds.Top, e.Bounds.Width - 17, e.Bounds.Height));
                    e.Handled = true;
                    break;
            }
        }
        #endregion

        #region Device Status Methods

        /// <summary>
        /// A device has a recording warning when its last recorded time lags the latest health
        /// update by at least RecordingWarningThreshold minutes.
        /// </summary>
        private bool HaveRecordingWarning(Device device)
        {
            // Disconnected devices never get a warning, as their connection failure is already
            // reported and a stale end time is expected.
            if (pmodDeviceStatus.HaveFailure(FailureType.Disconnected, device)) return false;
            // DateTime.MinValue marks a time that was never set, and either one missing means
            // there is nothing to compare.
            if (pmodDeviceStatus.LastHealthDataUpdated == DateTime.MinValue || device.RecordEndTime == DateTime.MinValue) return false;
            // With a threshold of 10 and a health update at 12:00, a local end time of 11:45 is at
            // or before 11:50 and gives a warning, while 11:55 does not.
            return device.RecordEndTime.ToLocalTime() <= pmodDeviceStatus.LastHealthDataUpdated - TimeSpan.FromMinutes(Properties.Settings.Default.RecordingWarningThreshold);
        }

        /// <summary>
        /// Same rule as the Device overload, applied to a server's own connection state and
        /// recorded end time.
        /// </summary>
        private bool HaveRecordingWarning(Server server)
        {
            if (pmodDeviceStatus.HaveFailure(FailureType.Disconnected, server)) return false;
            if (pmodDeviceStatus.LastHealthDataUpdated == DateTime.MinValue || server.RecordEndTime == DateTime.MinValue) return false;
            return server.RecordEndTime.ToLocalTime() <= pmodDeviceStatus.LastHealthDataUpdated - TimeSpan.FromMinutes(Properties.Settings.Default.RecordingWarningThreshold);
        }

        /// <summary>
        /// Adds up the servers of all storage servers and all devices that currently have a
        /// warning; servers and devices are counted separately, so one of each gives a count of
        /// two.
        /// </summary>
        private int GetRecordingWarningCount()
        {
            int count = 0;

            foreach (StorageServer storageServer in pmodDeviceStatus.DataModel.GetEntityList<StorageServer>())
                if (HaveRecordingWarning(storageServer.Server)) count++;

            foreach (Device device in pmodDeviceStatus.DataModel.GetEntityList<Device>())
                if (HaveRecordingWarning(device)) count++;

            return count;
        }

        /// <summary>
        /// Puts the single failure into a one-element list and passes it to the ChangeFailureStatus
        /// overload that takes a list.
        /// </summary>
        private void ChangeFailureStatus(Failure failure)
        {
            ChangeFailureStatus(new List<Failure>() { failure });
        }

        #endregion
    }
}
