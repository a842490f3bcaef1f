using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.RemoteClient.Guides
{
    /// <summary>
    /// Makes the dialog of a first-run guide page: the page fills the dialog, and Yes or No closes
    /// it with that result.
    /// </summary>
    public static class GuideCreater
    {
        public static Form Create(Control page)
        {
            Form form = new Form();
            form.Text = page.Text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = new Size(page.Width, page.Height + 40);

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            buttons.FlowDirection = FlowDirection.RightToLeft;

            Button no = new Button();
            no.Text = "No";
            no.DialogResult = DialogResult.No;
            Button yes = new Button();
            yes.Text = "Yes";
            yes.DialogResult = DialogResult.Yes;
            buttons.Controls.Add(no);
            buttons.Controls.Add(yes);

            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Controls.Add(buttons);
            form.AcceptButton = yes;
            form.CancelButton = no;
            return form;
        }
    }
}
