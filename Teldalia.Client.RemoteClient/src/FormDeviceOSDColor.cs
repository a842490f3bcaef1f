using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// Picks the colour of the camera name shown on each device's tiles. Each device is a row with
    /// its stored colour; a row whose colour is changed is checked and marked Add (no colour was
    /// stored), Update (another colour was stored) or Del (the colour was cleared).
    /// </summary>
    public class FormDeviceOSDColor : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly SortedBindingList<DeviceOSDColorSettingData> deviceColors = new SortedBindingList<DeviceOSDColorSettingData>();

        public FormDeviceOSDColor()
        {
            this.Text = "Camera Name Color";
            this.ClientSize = new Size(420, 360);

            this.grid.Dock = DockStyle.Fill;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Columns.Add("Device", "Device");
            this.grid.Columns.Add("Color", "Color");
            this.grid.Columns[0].ReadOnly = true;
            this.grid.Columns[1].ReadOnly = true;
            this.grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.CellDoubleClick += grid_CellDoubleClick;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Button clear = new Button();
            clear.Text = "Clear";
            clear.Click += delegate { this.SetSelectedColor(string.Empty); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(clear);
            this.AcceptButton = ok;
            this.CancelButton = cancel;

            this.Controls.Add(this.grid);
            this.Controls.Add(buttons);
        }

        /// <summary>
        /// Every device with its stored camera name colour.
        /// </summary>
        public SortedBindingList<DeviceOSDColorSettingData> GetDeviceColors
        {
            get { return this.deviceColors; }
        }

        /// <summary>
        /// Closes the form and frees it once its colours have been read.
        /// </summary>
        public void CloseForm()
        {
            this.Close();
            this.Dispose();
        }

        public void LoadData(BRANELORConnection connection)
        {
            this.deviceColors.Clear();
            this.grid.Rows.Clear();
            foreach (Device device in connection.Data.GetEntityList<Device>())
            {
                DeviceOSDColorSettingData data = DeviceOSDColorSettingData.GetDeviceOSDColorSettingData(connection.Data, device);
                data.ResetChangeFlags();
                this.deviceColors.Add(data);
                int row = this.grid.Rows.Add(data.DeviceName, data.CameraNameColor);
                this.grid.Rows[row].Tag = data;
                this.ShowColor(row);
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DeviceOSDColorSettingData data = (DeviceOSDColorSettingData)this.grid.Rows[e.RowIndex].Tag;
            using (ColorDialog dialog = new ColorDialog())
            {
                if (!string.IsNullOrEmpty(data.CameraNameColor))
                    dialog.Color = data.GetCameraNameColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.SetColor(e.RowIndex, dialog.Color.Name);
            }
        }

        private void SetSelectedColor(string color)
        {
            foreach (DataGridViewRow row in this.grid.SelectedRows)
            {
                this.SetColor(row.Index, color);
            }
        }

        /// <summary>
        /// A row whose colour was stored before becomes an update (or a delete when cleared); one
        /// without becomes an add.
        /// </summary>
        private void SetColor(int rowIndex, string color)
        {
            DeviceOSDColorSettingData data = (DeviceOSDColorSettingData)this.grid.Rows[rowIndex].Tag;
            bool stored = data.EditType == DeviceOSDColorSettingData.ColorEditType.None
                ? !string.IsNullOrEmpty(data.CameraNameColor)
                : data.EditType != DeviceOSDColorSettingData.ColorEditType.Add;

            data.CameraNameColor = color;
            data.SetValue(true);
            if (string.IsNullOrEmpty(color))
                data.SetEditType(stored ? DeviceOSDColorSettingData.ColorEditType.Del : DeviceOSDColorSettingData.ColorEditType.None);
            else
                data.SetEditType(stored ? DeviceOSDColorSettingData.ColorEditType.Update : DeviceOSDColorSettingData.ColorEditType.Add);

            this.grid.Rows[rowIndex].Cells[1].Value = color;
            this.ShowColor(rowIndex);
        }

        private void ShowColor(int rowIndex)
        {
            DeviceOSDColorSettingData data = (DeviceOSDColorSettingData)this.grid.Rows[rowIndex].Tag;
            this.grid.Rows[rowIndex].Cells[1].Style.BackColor = string.IsNullOrEmpty(data.CameraNameColor) ? Color.Empty : data.GetCameraNameColor;
        }
    }
}
