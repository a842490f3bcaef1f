using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// Asks the user at start-up what the session is used for: the usage purposes of one category
    /// are listed, and the one picked is SelectedEntityID (0 when none is picked).
    /// </summary>
    public class UsagePurposeForm : Form
    {
        private readonly ListBox listPurposes = new ListBox();
        private readonly Button buttonOK = new Button();

        public UsagePurposeForm()
        {
            this.Text = "Usage Purpose";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(320, 240);

            this.listPurposes.Dock = DockStyle.Fill;
            this.listPurposes.DisplayMember = "UsagePurposeName";
            this.listPurposes.DoubleClick += delegate { this.DialogResult = DialogResult.OK; };

            this.buttonOK.Text = "OK";
            this.buttonOK.Dock = DockStyle.Bottom;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.buttonOK;

            this.Controls.Add(this.listPurposes);
            this.Controls.Add(this.buttonOK);
        }

        /// <summary>
        /// The ID of the usage purpose picked, or 0.
        /// </summary>
        public int SelectedEntityID
        {
            get
            {
                UsagePurpose purpose = this.listPurposes.SelectedItem as UsagePurpose;
                return purpose == null ? 0 : purpose.ID;
            }
        }

        /// <summary>
        /// Lists the usage purposes of the category that are not deleted; the first is selected.
        /// </summary>
        public void LoadData(DataModel dataModel, UsagePurposeCategory category)
        {
            this.listPurposes.Items.Clear();
            foreach (UsagePurpose purpose in dataModel.GetEntityList<UsagePurpose>())
            {
                if (purpose.Category == (int)category && !purpose.IsDeleted)
                {
                    this.listPurposes.Items.Add(purpose);
                }
            }

            if (this.listPurposes.Items.Count > 0)
            {
                this.listPurposes.SelectedIndex = 0;
            }
        }
    }
}
