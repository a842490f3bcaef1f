/*
 * Lets the user pick an AVI file and enter a key code, then shows whether the file's mark verifies
 * against that key. The browse button only fills the path field; Verify reads both fields and
 * writes the outcome into the result field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Teldalia.Client.Shared.Export;

namespace Teldalia.Client.BackupViewer.Pages {
    public partial class PageVerifyDigitalSignature : XtraUserControl {
        /// <summary>
        /// Builds the designer layout: file path, key code, result field and Verify button, which
        /// checks the exported AVI's mark against the key.
        /// </summary>
        public PageVerifyDigitalSignature() {
            InitializeComponent();

            buttonEdit1.ButtonClick += new ButtonPressedEventHandler(buttonEdit1_ButtonClick);
            btnVerify.Click += new EventHandler(btnVerify_Click);
        }

        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = "AVI (*.avi)|*.avi";
                // Cancelling the dialog leaves any path already typed in place.
                if (dialog.ShowDialog() == DialogResult.OK)
                    buttonEdit1.Text = dialog.FileName;
            }
        }

        private void btnVerify_Click(object sender, EventArgs e) {
            // An empty or missing path shows "No file" and never reaches the verifier.
            if (!File.Exists(buttonEdit1.Text)) {
                textEdit1.Text = "No file";
                return;
            }
            // Only the key is trimmed; the path is passed as typed.
            textEdit1.Text = DigitalSignature.VerifyMarkOfAvi(teKeyCode.Text.Trim(), buttonEdit1.Text) ? "Verified" : "Not verified";
        }
    }
}
