using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// The option page of a tree's find bar: whether the tree shows the device code with the
    /// device names and which code (device or camera code), kept in the user's tree options.
    /// </summary>
    public class TreeDisplayOption : XtraUserControl
    {
        private readonly DataModel dataModel;
        private readonly CheckEdit chkShowDeviceCode = new CheckEdit();
        private readonly ComboBoxEdit cboDeviceCodeType = new ComboBoxEdit();

        public TreeDisplayOption(DataModel dataModel)
        {
            this.dataModel = dataModel;
            this.Height = 50;
            this.chkShowDeviceCode.Text = "Show device code";
            this.chkShowDeviceCode.Dock = DockStyle.Top;
            this.chkShowDeviceCode.Checked = dataModel.UserSettings.TreeOption_ShowDeviceCode;
            this.chkShowDeviceCode.CheckedChanged += chkShowDeviceCode_CheckedChanged;
            this.cboDeviceCodeType.Dock = DockStyle.Top;
            foreach (VisibleDeviceCodeType type in Enum.GetValues(typeof(VisibleDeviceCodeType)))
                this.cboDeviceCodeType.Properties.Items.Add(type);
            this.cboDeviceCodeType.EditValue = dataModel.UserSettings.TreeOption_DeviceCodeType;
            this.cboDeviceCodeType.Enabled = this.chkShowDeviceCode.Checked;
            this.cboDeviceCodeType.EditValueChanged += cboDeviceCodeType_EditValueChanged;
            this.Controls.Add(this.cboDeviceCodeType);
            this.Controls.Add(this.chkShowDeviceCode);
        }

        private void chkShowDeviceCode_CheckedChanged(object sender, EventArgs e)
        {
            this.dataModel.UserSettings.TreeOption_ShowDeviceCode = this.chkShowDeviceCode.Checked;
            this.cboDeviceCodeType.Enabled = this.chkShowDeviceCode.Checked;
        }

        private void cboDeviceCodeType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cboDeviceCodeType.EditValue is VisibleDeviceCodeType)
                this.dataModel.UserSettings.TreeOption_DeviceCodeType = (VisibleDeviceCodeType)this.cboDeviceCodeType.EditValue;
        }
    }
}
