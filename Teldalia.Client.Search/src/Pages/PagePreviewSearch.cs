namespace Teldalia.Client.Search.Pages
{
    using System;
    using System.Windows.Forms;
    using Teldalia.Client.PresentationModel.Interfaces;
    using Teldalia.Client.PresentationModel.Search;
    using Teldalia.Client.Shared.Controls;
    using Teldalia.Client.Shared.Controls.DisplayControl;
    using Teldalia.Client.Shared.Controls.TimeLine;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Common.Entities;

    /// <summary>
    /// The preview search page (missing everywhere, written from the Search module's calls): the
    /// selected camera's recording shown as a grid of preview tiles (PreviewPanel) at a level
    /// (hours, ten minutes, minutes...), on the stream session of the status search page.
    /// </summary>
    public class PagePreviewSearch : PageSearchModuleBase, ISearchModule
    {
        private readonly PreviewPanel previewPanel = new PreviewPanel();
        private int streamSessionID;

        public PagePreviewSearch()
        {
            this.previewPanel.Dock = DockStyle.Fill;
            this.previewPanel.ChangedLevelEvent += this.previewPanel_ChangedLevelEvent;
            this.Controls.Add(this.previewPanel);
        }

        public event EventHandler ChangedDockControl;
        public event EventHandler ChangedSelectedCamera;

        public PmodPreviewSearch PresentationModel { get; private set; }
        public IMediaController MediaController { get; private set; }

        public PreviewEnum CurrentLevel
        {
            get { return this.previewPanel.CurrentLevel; }
        }

        public DateTime SearchTime
        {
            get { return this.PresentationModel.DateTime; }
        }

        public Camera SelectedCamera
        {
            get { return this.PresentationModel.SelectedCamera; }
        }

        public IDisplayControl DisplayControl
        {
            get { return this.previewPanel.DisplayControl; }
        }

        public SearchPageType SearchPageType
        {
            get { return SearchPageType.Preview; }
        }

        public void Initialize(PmodSearch model, IMediaController mediaController, int sessionID)
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.ChangedSelectedCamera -= this.PresentationModel_ChangedSelectedCamera;
                this.PresentationModel.Dispose();
            }
            this.PresentationModel = new PmodPreviewSearch(model);
            this.PresentationModel.ChangedSelectedCamera += this.PresentationModel_ChangedSelectedCamera;
            this.MediaController = mediaController;
            this.streamSessionID = sessionID;
            this.previewPanel.LoadData(this.PresentationModel.Connection, new PmodPreviewPanel(), this.PresentationModel, sessionID);
        }

        /// <summary>
        /// Shows the camera's preview tiles around the time, from the first level.
        /// </summary>
        public void LoadData(Camera selectedCamera, DateTime dateTime)
        {
            this.PresentationModel.LoadData(SearchTypeEnum.Preview, dateTime);
            this.MediaController.SearchTime = dateTime;
            if (this.PresentationModel.SelectedCamera == selectedCamera)
            {
                this.ShowSelectedCamera();
            }
            this.PresentationModel.SelectedCamera = selectedCamera;
        }

        private void ShowSelectedCamera()
        {
            Camera camera = this.PresentationModel.SelectedCamera;
            this.previewPanel.SetDevice(camera == null ? null : camera.Device, this.PresentationModel.DateTime);
        }

        public void SetFailoverSearchTime(DateTime dateTime)
        {
            this.PresentationModel.SearchTime = dateTime;
            this.MediaController.SearchTime = dateTime;
        }

        private void previewPanel_ChangedLevelEvent(object sender, EventArgs e)
        {
            if (this.ChangedDockControl != null) this.ChangedDockControl(this, EventArgs.Empty);
        }

        private void PresentationModel_ChangedSelectedCamera(object sender, EventArgs e)
        {
            this.ShowSelectedCamera();
            if (this.ChangedSelectedCamera != null) this.ChangedSelectedCamera(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.PresentationModel != null)
            {
                this.PresentationModel.ChangedSelectedCamera -= this.PresentationModel_ChangedSelectedCamera;
                this.PresentationModel.Dispose();
                this.PresentationModel = null;
            }
            base.Dispose(disposing);
        }
    }
}
