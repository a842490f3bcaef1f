/*
 * A row control holding one attachment path in a text box. The browse button opens a file dialog
 * that fills the path, and the remove link raises RemoveClicked so the owner can drop the row.
 */
using System;
using System.Windows.Forms;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    public partial class AttachmentLine : UserControl
    {
        /// <summary>
        /// Starts with an empty handler, so OnRemoveClicked can raise the event without a null
        /// check.
        /// </summary>
        public event EventHandler RemoveClicked = delegate { };

        public AttachmentLine(string filePath)
            : this()
        {
            FilePath = filePath;
        }

        public AttachmentLine()
        {
            InitializeComponent();
        }

        public string FilePath
        {
            get { return txtAttachment.Text; }
            set { txtAttachment.Text = value; }
        }

        public void BrowseForFile()
        {
            // The dialog opens in the common data folder, and FilePath changes only when the user
            // confirms with OK.
            openFileDialog1.InitialDirectory = GlobalProperties.CommonTeldaliaDataFolder;

            if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                FilePath = openFileDialog1.FileName;
            }
        }

        private void lnkRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnRemoveClicked();
        }

        protected void OnRemoveClicked()
        {
            // The event is raised with null event args.
            RemoveClicked(this, null);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            BrowseForFile();
        }

    }
}
