/*
 * Shows live camera video for a set of map markers in a small tool window, one fixed-size LiveView
 * tile per marker inside a scrolling flow panel. LoadData must be called before AddMarker, because
 * each new tile is initialized with the stored connection. ClearMarker stops and disposes every
 * tile and forgets all markers, so the same markers can be added again afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public class FormRadarVideo : CustomXtraForm
    {
        BRANELORConnection _connection;
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Markers already shown; used only to reject repeated marker IDs.
        /// </summary>
        List<CamMarkerInfo> _markerList = new List<CamMarkerInfo>();
        /// <summary>
        /// One view per accepted marker, kept so ClearMarker can stop and dispose each one.
        /// </summary>
        List<LiveView> _liveViewList = new List<LiveView>();
        public FormRadarVideo()
        {
            InitializeComponent();
        }

        void AddDisplayControl(CamMarkerInfo markerInfo)
        {
            LiveView liveView = new LiveView();
            liveView.BaseSize = 1;
            liveView.Tag = markerInfo.Marker.ID.ToString();
            liveView.InitDisplayControl(_connection);
            liveView.StartVideoInSpecifiedTile(markerInfo.Marker.Device.Camera, new System.Drawing.Point(1, 1), false);
            liveView.Size = new System.Drawing.Size(214, 174);
            _liveViewList.Add(liveView);
            flowLayoutPanel1.Controls.Add(liveView);
        }

        public void LoadData(BRANELORConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// 给视频窗口中添加监控点
        /// </summary>
        public void AddMarker(List<CamMarkerInfo> markerList)
        {
            bool exist;
            foreach (var item in markerList)
            {
                exist = false;
                // Linear search by marker ID; since accepted items join _markerList at once,
                // duplicates within the same input list are also skipped.
                foreach (var o in _markerList)
                {
                    if (item.Marker.ID == o.Marker.ID)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    _markerList.Add(item);
                    AddDisplayControl(item);
                }
            }
        }

        /// <summary>
        /// 关闭所有视频
        /// </summary>
        public void ClearMarker()
        {
            _markerList.Clear();
            foreach (var item in _liveViewList)
            {
                // Video is stopped before the view leaves the panel and is disposed.
                item.StopAllVideo();
                flowLayoutPanel1.Controls.Remove(item);
                item.Dispose();
            }
            _liveViewList.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(917, 182);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FormRadarVideo
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(917, 182);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRadarVideo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Radar Video";
            this.ResumeLayout(false);
        }

    }
}
