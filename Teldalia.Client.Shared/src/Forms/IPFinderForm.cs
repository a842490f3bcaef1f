using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// The IP finder dialog: the devices found on the network (PageDiscoverred, by every discovery
    /// method the system settings turn on) to pick from. OK keeps the picked devices that the
    /// allowed device types or model admit in SelectedDevices.
    /// </summary>
    public class IPFinderForm : Form
    {
        private readonly PageDiscoverred pageDiscoverred = new PageDiscoverred();
        private readonly Label lblTip = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly List<NetworkDeviceInformation> selectedDevices = new List<NetworkDeviceInformation>();
        private readonly List<TeldaliaNodeType> allowedNodeTypes = new List<TeldaliaNodeType>();
        private bool onlyNewDevices;

        public IPFinderForm()
        {
            this.Text = "IP Finder";
            this.Size = new Size(720, 480);
            this.lblTip.Dock = DockStyle.Top;
            this.lblTip.Visible = false;
            this.pageDiscoverred.Dock = DockStyle.Fill;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            this.btnOK.Text = "OK";
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Click += btnOK_Click;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(this.btnOK);
            buttons.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pageDiscoverred);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(buttons);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
        }

        public bool ShowTipText
        {
            get { return this.lblTip.Visible; }
            set { this.lblTip.Visible = value; }
        }

        public string TipText
        {
            get { return this.lblTip.Text; }
            set { this.lblTip.Text = value; }
        }

        /// <summary>
        /// When set, only found devices of this model can be picked.
        /// </summary>
        public DeviceModel AllowedDeviceModel { get; set; }

        public List<NetworkDeviceInformation> SelectedDevices
        {
            get { return this.selectedDevices; }
        }

        public void LoadData(DataModel data, bool multiSelect)
        {
            LoadData(data, multiSelect, false);
        }

        /// <summary>
        /// Starts the discovery; with onlyNewDevices the devices already registered cannot be
        /// picked (a device being added takes a new address).
        /// </summary>
        public void LoadData(DataModel data, bool multiSelect, bool onlyNewDevices)
        {
            this.onlyNewDevices = onlyNewDevices;
            this.pageDiscoverred.TreeList.OptionsSelection.MultiSelect = multiSelect;
            DiscoveryMethod methods = DiscoveryMethod.IPFinder;
            if (data.SystemSettings.General_UseWin4netDiscovery) methods |= DiscoveryMethod.Win4Net;
            if (data.SystemSettings.General_UseOnvifDiscovery) methods |= DiscoveryMethod.Onvif;
            this.pageDiscoverred.LoadData(data, methods, data.SystemSettings.General_UseOnvifDiscovery ? DiscoveryMethod.Onvif : DiscoveryMethod.IPFinder);
            this.pageDiscoverred.Start();
        }

        /// <summary>
        /// Only found devices whose model is of this node type (a camera, an encoder...) can be
        /// picked.
        /// </summary>
        public void SetAllowedDeviceTypesByNodeType(TeldaliaNodeType nodeType)
        {
            this.allowedNodeTypes.Clear();
            this.allowedNodeTypes.Add(nodeType);
        }

        private bool IsAllowed(NetworkDeviceInformation device)
        {
            if (device == null) return false;
            if (this.onlyNewDevices && device.RegisteredDevice != null) return false;
            if (this.AllowedDeviceModel != null && (device.DeviceModel == null || device.DeviceModel.ID != this.AllowedDeviceModel.ID)) return false;
            if (this.allowedNodeTypes.Count > 0 && device.DeviceModel != null
                && !this.allowedNodeTypes.Contains(DeviceType.GetNodeTypeFromDeviceType(device.DeviceModel.DeviceTypeEnum, true)))
                return false;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.selectedDevices.Clear();
            foreach (NetworkDeviceInformation device in this.pageDiscoverred.GetSelectedDevices())
            {
                if (IsAllowed(device)) this.selectedDevices.Add(device);
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.pageDiscoverred.Stop();
            base.OnFormClosed(e);
        }
    }
}
