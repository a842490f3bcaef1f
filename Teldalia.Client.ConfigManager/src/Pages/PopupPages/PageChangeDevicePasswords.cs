using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    /// <summary>
    /// Changes the login password of several devices at once (the system tree's "update device
    /// passwords"): each checked IP device with an interop server is asked, as PageDevicePassword
    /// asks one, to change the password of the given account; a device that confirms keeps the
    /// new password in its record.
    /// </summary>
    public class PageChangeDevicePasswords : ConfigPageBase, IConfigPage
    {
        private readonly CheckedListBox lstDevices = new CheckedListBox();
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly TextBox txtNewPassword = new TextBox();
        private readonly Button butChange = new Button();
        private PmodConfigManager configManager;

        public PageChangeDevicePasswords()
        {
            Panel fields = new Panel { Dock = DockStyle.Bottom, Height = 90 };
            AddField(fields, "User", txtUserName, 5);
            AddField(fields, "Password", txtPassword, 30);
            AddField(fields, "New password", txtNewPassword, 55);
            txtPassword.UseSystemPasswordChar = true;
            txtNewPassword.UseSystemPasswordChar = true;
            butChange.Text = Resources.ChangeDevicePassword;
            butChange.SetBounds(300, 55, 150, 23);
            butChange.Click += butChange_Click;
            fields.Controls.Add(butChange);
            lstDevices.Dock = DockStyle.Fill;
            lstDevices.CheckOnClick = true;
            Controls.Add(lstDevices);
            Controls.Add(fields);
            Width = 480;
            Height = 400;
        }

        private static void AddField(Panel panel, string label, TextBox box, int top)
        {
            panel.Controls.Add(new Label { Text = label, Left = 5, Top = top + 3, AutoSize = true });
            box.SetBounds(100, top, 180, 20);
            panel.Controls.Add(box);
        }

        public void InitConfigPage(PmodConfigManager model)
        {
            configManager = model;
        }

        public void LoadData()
        {
            lstDevices.Items.Clear();
            foreach (Device device in configManager.DataModel.Devices)
            {
                if (device.IsIPDevice && device.InteropServerID > 0)
                    lstDevices.Items.Add(device);
            }
            lstDevices.DisplayMember = "DeviceName";
        }

        /// <summary>
        /// The devices whose change failed stay checked.
        /// </summary>
        private void butChange_Click(object sender, EventArgs e)
        {
            BRANELORConnection connection = (BRANELORConnection)configManager.Connection;
            List<Device> checkedDevices = new List<Device>();
            foreach (object item in lstDevices.CheckedItems)
                checkedDevices.Add((Device)item);
            List<Device> changed = new List<Device>();
            foreach (Device device in checkedDevices)
            {
                CommandMessage message = new CommandMessage(InteropServerCommand.ChangeDevicePassword,
                    new ChangePasswordParam(device.ID, txtUserName.Text, txtPassword.Text, txtNewPassword.Text));
                try
                {
                    GenericResult<string> result = connection.EventService.DispatchCommand(message, EntityType.Device, device.InteropServerID) as GenericResult<string>;
                    if (result != null && result.Value == "OK")
                        changed.Add(device);
                }
                catch (Exception exception)
                {
                    LogWriter.ErrorWrite("Error raised when change user password of device. the error is {0}", new object[] { exception });
                }
            }

            if (changed.Count > 0)
            {
                using (TransactionTask task = new TransactionTask(configManager.DataModel))
                {
                    foreach (Device device in changed)
                        task.UpdateEntityField<Device>(device.ID, EntityField.Device_Password, txtNewPassword.Text);
                    task.Commit();
                }
                foreach (Device device in changed)
                    lstDevices.SetItemChecked(lstDevices.Items.IndexOf(device), false);
            }

            CustomMessageBox.Show(changed.Count == checkedDevices.Count ? Resources.MsgChangePasswordSuccess : Resources.MsgChangePasswordFail,
                Resources.ChangeDevicePassword, MessageBoxButtons.OK, changed.Count > 0 ? MessageBoxIcon.Asterisk : MessageBoxIcon.Hand);
        }
    }
}
