using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Client.Shared.Forms;
using Teldalia.Client.BackupViewer.Pages;
using Teldalia.Client.BackupViewer.PresentationModel;
using Teldalia.Client.BackupViewer.Properties;

namespace Teldalia.Client.BackupViewer
{
    /// <summary>
    /// The viewer's window: the search module of the opened backup file (tiles, timeline, media
    /// controller and its export menu), the result of the file's integrity check in the status
    /// bar, and the digital-signature check of exported AVI files.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly MainContext mainContext;
        private readonly PmodBackupViewer presentationModel;
        private SearchModule searchModule;
        private MenuStrip menuStrip;
        private ToolStripMenuItem miVerifyDigitalSignature;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblVerifyResult;

        /// <summary>
        /// Raised once the form has been shown.
        /// </summary>
        public event EventHandler FormShowEvent;

        public MainForm(MainContext mainContext)
        {
            this.mainContext = mainContext;
            presentationModel = new PmodBackupViewer(mainContext);
            presentationModel.VerifyData += new VerifyDataEventHandler(presentationModel_VerifyData);

            InitializeComponent();
        }

        public PmodBackupViewer PresentationModel
        {
            get { return presentationModel; }
        }

        /// <summary>
        /// The integrity check of the backup file starts once the window is up.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (FormShowEvent != null)
                FormShowEvent(this, EventArgs.Empty);

            presentationModel.RunCheckVerifyData();
        }

        /// <summary>
        /// Raised on the verify thread.
        /// </summary>
        private void presentationModel_VerifyData(object sender, VerifyDataEventArgs e)
        {
            if (IsDisposed)
                return;

            BeginInvoke(new MethodInvoker(delegate
            {
                lblVerifyResult.Text = e.IsVerifyData ? "Verified: the backup file is unchanged." : "Verify failed: the backup file was changed.";
            }));
        }

        private void miVerifyDigitalSignature_Click(object sender, EventArgs e)
        {
            PageVerifyDigitalSignature page = new PageVerifyDigitalSignature();
            using (PopupForm popupForm = new PopupForm())
            {
                popupForm.Text = miVerifyDigitalSignature.Text;
                popupForm.Icon = Icon;
                popupForm.LoadConfigPage(page);
                popupForm.StartPosition = FormStartPosition.CenterParent;
                popupForm.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.miVerifyDigitalSignature = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.lblVerifyResult = new ToolStripStatusLabel();
            this.searchModule = new SearchModule(presentationModel);
            this.SuspendLayout();

            this.miVerifyDigitalSignature.Text = "Verify digital signature";
            this.miVerifyDigitalSignature.Click += new EventHandler(miVerifyDigitalSignature_Click);
            this.menuStrip.Items.Add(this.miVerifyDigitalSignature);

            this.statusStrip.Items.Add(this.lblVerifyResult);

            this.searchModule.Dock = DockStyle.Fill;

            this.Controls.Add(this.searchModule);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Icon = Teldalia.Client.BackupViewerResources.LocalResources.BackupViewer;
            this.Text = string.Format("{0} - {1}", Resources.BackupViewer, Path.GetFileName(mainContext.DataFilePath));
            this.Size = new Size(1024, 768);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
