using System;
using System.Drawing;
using System.Windows.Forms;

using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    /// <summary>
    /// Asks for the site information printed on the system report: site name (required),
    /// description and a free note. OK closes it only with a site name.
    /// </summary>
    public class PopupReportInformaion : Form
    {
        private readonly TextBox txtSiteName = new TextBox();
        private readonly TextBox txtDescription = new TextBox();
        private readonly TextBox txtETC = new TextBox();

        public PopupReportInformaion()
        {
            Text = Resources.SystemReport;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 130);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, Resources.Name, txtSiteName);
            AddRow(table, "Description", txtDescription);
            AddRow(table, "ETC", txtETC);

            Button ok = new Button { Text = Resources.OK };
            Button cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            ok.Click += new EventHandler(ok_Click);
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(table);
            Controls.Add(buttons);
        }

        public string SiteName { get { return txtSiteName.Text; } }
        public string Description { get { return txtDescription.Text; } }
        public string ETC { get { return txtETC.Text; } }

        private static void AddRow(TableLayoutPanel table, string label, TextBox box)
        {
            box.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(box);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (SiteName.Length == 0)
            {
                MessageBox.Show(this, Resources.SystemReportSiteNameEmpty, Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
