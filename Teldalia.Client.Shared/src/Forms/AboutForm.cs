using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// The About box of the clients' main menus: the product name and version of the program file
    /// given to LoadData, and the description text under it.
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblProduct = new Label();
        private Label lblDescription = new Label();
        private Button btnOK = new Button();

        public AboutForm()
        {
            lblProduct.SetBounds(12, 12, 360, 40);
            lblDescription.SetBounds(12, 56, 360, 80);
            btnOK.SetBounds(297, 144, 75, 23);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { lblProduct, lblDescription, btnOK });
            AcceptButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(384, 179);
        }

        public void LoadData(string programPath, string description)
        {
            string product = Path.GetFileNameWithoutExtension(programPath);
            string version = string.Empty;
            if (File.Exists(programPath))
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(programPath);
                if (!string.IsNullOrEmpty(info.ProductName))
                    product = info.ProductName;
                version = info.ProductVersion;
            }
            lblProduct.Text = string.Format("{0} {1}", product, version).Trim();
            lblDescription.Text = description;
        }
    }
}
