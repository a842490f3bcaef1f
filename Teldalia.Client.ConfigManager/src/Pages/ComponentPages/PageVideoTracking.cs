using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.ConfigManager.Forms;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Tracking sub page of the video page: names the PTZ camera that follows what this camera
    /// detects and opens the PTZ controller on it (its home preset, start and stop of tracking).
    /// </summary>
    public class PageVideoTracking : ConfigPageBase, IConfigSubPage, IUnloadable
    {
        private PmodVideo pmodVideo;
        private LabelControl lblTrackingCamera;
        private SimpleButton btnPTZController;

        public PageVideoTracking()
        {
            lblTrackingCamera = new LabelControl();
            lblTrackingCamera.Name = "lblTrackingCamera";
            lblTrackingCamera.Dock = DockStyle.Top;
            btnPTZController = new SimpleButton();
            btnPTZController.Name = "btnPTZController";
            btnPTZController.Text = Resources.PTZController;
            btnPTZController.Dock = DockStyle.Top;
            btnPTZController.Click += btnPTZController_Click;
            Controls.Add(btnPTZController);
            Controls.Add(lblTrackingCamera);
        }

        protected PmodVideo PresentationModel
        {
            get { return pmodVideo; }
        }

        private void UpdateControls()
        {
            bool hasCamera = PresentationModel != null && PresentationModel.TrackingPTZCamera != null;
            lblTrackingCamera.Text = hasCamera ? PresentationModel.TrackingPTZCamera.Device.FullPath : string.Empty;
            btnPTZController.Enabled = hasCamera;
        }

        public void LoadData(PmodConfigManager pmodConfMng, object dataObject)
        {
            if (pmodVideo != null) pmodVideo.TrackingCameraChanged -= PresentationModel_TrackingCameraChanged;
            pmodVideo = (PmodVideo)dataObject;
            pmodVideo.TrackingCameraChanged += PresentationModel_TrackingCameraChanged;
            UpdateControls();
        }

        public void UnloadData()
        {
            if (pmodVideo != null) pmodVideo.TrackingCameraChanged -= PresentationModel_TrackingCameraChanged;
            pmodVideo = null;
        }

        public void SaveChanges()
        {
        }

        public void CancelChanges()
        {
        }

        public void SelectedObject(object dataObject)
        {
            UpdateControls();
        }

        public void PropertyChanged()
        {
        }

        private void PresentationModel_TrackingCameraChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnPTZController_Click(object sender, EventArgs e)
        {
            if (PresentationModel == null || PresentationModel.TrackingPTZCamera == null) return;
            using (FormPTZController form = new FormPTZController())
            {
                form.LoadData(PresentationModel.Connection, PresentationModel.TrackingPTZCamera, PresentationModel.DataModel.SystemSettings.PTZCommandInterval);
                form.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            UnloadData();
            base.Dispose(disposing);
        }
    }
}
