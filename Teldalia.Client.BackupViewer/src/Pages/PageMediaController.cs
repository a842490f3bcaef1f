using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.BackupViewer.PresentationModel;

namespace Teldalia.Client.BackupViewer.Pages
{
    /// <summary>
    /// The viewer's playback controls under the tiles: play backward, previous frame, stop, next
    /// frame, play forward, the play speed and the image capture. Each control sends its command
    /// through the search module's command model; the buttons and the time follow the
    /// controller's presentation model.
    /// </summary>
    public class PageMediaController : XtraUserControl
    {
        private readonly PmodPageMediaController pmodPageMediaController;

        private SimpleButton btnPlayBackward;
        private SimpleButton btnPreviousFrame;
        private SimpleButton btnStop;
        private SimpleButton btnNextFrame;
        private SimpleButton btnPlayForward;
        private SimpleButton btnCapture;
        private TrackBar trackPlaySpeed;
        private LabelControl lblSearchTime;

        public PageMediaController(PmodSearchModule pmodSearchModule)
        {
            InitializeComponent();

            pmodPageMediaController = new PmodPageMediaController(pmodSearchModule);
            pmodPageMediaController.PropertyChanged += new PropertyChangedEventHandler(PresentationModel_PropertyChanged);

            trackPlaySpeed.Value = pmodPageMediaController.PlaySpeed;
            UpdateControls();
        }

        public PmodPageMediaController PresentationModel
        {
            get { return pmodPageMediaController; }
        }

        private void ExecuteCommand(CommandEnum command, object value)
        {
            pmodPageMediaController.CommandModel.ExecuteCommand(this, command, value);
        }

        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(PresentationModel_PropertyChanged), sender, e);
                return;
            }
            UpdateControls();
        }

        private void UpdateControls()
        {
            PlayModeEnum mode = pmodPageMediaController.PlayMode;
            bool enabled = pmodPageMediaController.EnablePlaybackControls;

            btnPlayForward.Enabled = enabled && mode != PlayModeEnum.Forward;
            btnPlayBackward.Enabled = enabled && mode != PlayModeEnum.Backward;
            btnStop.Enabled = enabled && mode != PlayModeEnum.None;
            btnNextFrame.Enabled = enabled && pmodPageMediaController.EnableSearchTimeControls;
            btnPreviousFrame.Enabled = enabled && pmodPageMediaController.EnableSearchTimeControls;

            lblSearchTime.Text = pmodPageMediaController.SearchTime > DateTime.MinValue
                ? pmodPageMediaController.SearchTime.ToString("yyyy-MM-dd HH:mm:ss.fff") : string.Empty;
        }

        private void btnPlayBackward_Click(object sender, EventArgs e)
        {
            ExecuteCommand(CommandEnum.SearchBackPlay, null);
        }

        private void btnPreviousFrame_Click(object sender, EventArgs e)
        {
            ExecuteCommand(CommandEnum.SeekPreviousFrame, null);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            ExecuteCommand(CommandEnum.SearchPlayStop, null);
        }

        private void btnNextFrame_Click(object sender, EventArgs e)
        {
            ExecuteCommand(CommandEnum.SeekNextFrame, null);
        }

        private void btnPlayForward_Click(object sender, EventArgs e)
        {
            ExecuteCommand(CommandEnum.SearchPlay, null);
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            ExecuteCommand(CommandEnum.ExportImage, null);
        }

        private void trackPlaySpeed_ValueChanged(object sender, EventArgs e)
        {
            if (trackPlaySpeed.Value != pmodPageMediaController.PlaySpeed)
                ExecuteCommand(CommandEnum.ChangeSearchPlaySpeed, trackPlaySpeed.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                pmodPageMediaController.PropertyChanged -= new PropertyChangedEventHandler(PresentationModel_PropertyChanged);
                pmodPageMediaController.Dispose();
            }
            base.Dispose(disposing);
        }

        private SimpleButton CreateButton(string text, int x, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = text;
            button.Location = new Point(x, 10);
            button.Size = new Size(60, 28);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.btnPlayBackward = CreateButton("<<", 10, new EventHandler(btnPlayBackward_Click));
            this.btnPreviousFrame = CreateButton("|<", 75, new EventHandler(btnPreviousFrame_Click));
            this.btnStop = CreateButton("Stop", 140, new EventHandler(btnStop_Click));
            this.btnNextFrame = CreateButton(">|", 205, new EventHandler(btnNextFrame_Click));
            this.btnPlayForward = CreateButton(">>", 270, new EventHandler(btnPlayForward_Click));
            this.btnCapture = CreateButton("Capture", 345, new EventHandler(btnCapture_Click));

            this.trackPlaySpeed = new TrackBar();
            this.trackPlaySpeed.Location = new Point(420, 8);
            this.trackPlaySpeed.Size = new Size(160, 32);
            this.trackPlaySpeed.Minimum = 1;
            this.trackPlaySpeed.Maximum = 100;
            this.trackPlaySpeed.TickFrequency = 10;
            this.trackPlaySpeed.ValueChanged += new EventHandler(trackPlaySpeed_ValueChanged);
            this.Controls.Add(this.trackPlaySpeed);

            this.lblSearchTime = new LabelControl();
            this.lblSearchTime.Location = new Point(600, 16);
            this.lblSearchTime.Size = new Size(200, 20);
            this.Controls.Add(this.lblSearchTime);

            this.Name = "PageMediaController";
            this.Size = new Size(852, 111);
            this.ResumeLayout(false);
        }
    }
}
