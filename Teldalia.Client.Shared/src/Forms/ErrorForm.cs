using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// A warning window with a title, a message and an OK button. With showNeverAskMe it also
    /// offers a "do not show again" box, whose state goes out as the sender of NeverAskMeEvent
    /// each time it is ticked or cleared. SetMessage replaces the text of an open window.
    /// </summary>
    public class ErrorForm : CustomXtraForm
    {
        readonly Label lblMessage = new Label();
        readonly CheckBox chkNeverAskMe = new CheckBox();

        public event EventHandler NeverAskMeEvent;

        public ErrorForm(string title, string message) : this(title, message, false)
        {
        }

        public ErrorForm(string title, string message, bool showNeverAskMe)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
            FlowLayoutPanel line = new FlowLayoutPanel { AutoSize = true };
            line.Controls.Add(new PictureBox { Image = SystemIcons.Warning.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(420, 0);
            lblMessage.Padding = new Padding(6);
            line.Controls.Add(lblMessage);
            body.Controls.Add(line);

            chkNeverAskMe.Text = "Do not show this message again";
            chkNeverAskMe.AutoSize = true;
            chkNeverAskMe.Visible = showNeverAskMe;
            chkNeverAskMe.CheckedChanged += chkNeverAskMe_CheckedChanged;
            body.Controls.Add(chkNeverAskMe);

            PageButtons buttons = new PageButtons { PageButtonsType = PageButtonsType.OK, UseKeyStroke = true, Width = 420 };
            buttons.ButtonClick += delegate { DialogResult = DialogResult.OK; Close(); };
            body.Controls.Add(buttons);
            Controls.Add(body);

            SetMessage(message);
        }

        public void SetMessage(string message)
        {
            lblMessage.Text = message ?? string.Empty;
        }

        void chkNeverAskMe_CheckedChanged(object sender, EventArgs e)
        {
            if (NeverAskMeEvent != null) NeverAskMeEvent(chkNeverAskMe.Checked, EventArgs.Empty);
        }
    }
}
