using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Client.Shared.Interfaces;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    /// <summary>
    /// Search timeline: a time scale with a selection range (TimeLineSelecter) over one row per
    /// assigned camera, each row showing the recorded spans by record type (Horz) and the motion
    /// levels (Vert) around the search time, with the motion threshold line of the camera.
    /// </summary>
    public class PageVideoInformation : XtraUserControl
    {
        private const int LabelWidth = 100;
        private const int ExpandButtonSize = 16;

        private readonly TimeLineSelecter timeLineSelecter = new TimeLineSelecter();
        private readonly DoubleBufferedPanel rowPanel = new DoubleBufferedPanel();
        private readonly PictureBox expandButton = new PictureBox();
        private readonly Timer scrollTimer = new Timer();
        private readonly RecordStatusViewer statusViewer = new RecordStatusViewer();

        private readonly List<Device> assignedDevices = new List<Device>();
        private readonly Dictionary<int, List<CustomDateDetailData>> customData = new Dictionary<int, List<CustomDateDetailData>>();
        private readonly Dictionary<int, byte> thresholds = new Dictionary<int, byte>();
        private readonly List<int> recordSummaryData = new List<int>();

        private VideoManager videoManager;
        private ICommandsModel commandsModel;
        private int sessionID;

        private DataDisplayTypeEnum dataDisplayType = DataDisplayTypeEnum.Both;
        private DataDisplayTypeEnum customDataType = DataDisplayTypeEnum.None;
        private SearchTypeEnum searchType = SearchTypeEnum.None;
        private Image expandImage;
        private Image collapseImage;
        private bool isExpanded = true;
        private bool resizeByDataRowCount;
        private int maximumVisibleRowCount = 4;
        private int timeLineRowCount;
        private int timeLineRowHeight = 23;
        private int selectionScale;
        private bool showTimeScale = true;
        private bool showSmallTicks = true;

        private Point dragStartPoint;
        private DateTime dragStartTime;
        private Device thresholdDevice;
        private HorzScrollDirection scrollDirection = HorzScrollDirection.None;

        public event EventHandler ExpandChanged;
        public event EventHandler ThresholdChangeFinished;
        public event EventHandler TimeLineDragStarted;
        public event EventHandler TimeLineDragFinished;
        public event EventHandler HorzScrollStarted;
        public event EventHandler HorzScrollFinished;

        public PageVideoInformation()
        {
            timeLineSelecter.Dock = DockStyle.Top;
            timeLineSelecter.Height = 30;
            timeLineSelecter.CurrentTimeChanged += delegate { rowPanel.Invalidate(); };
            timeLineSelecter.TimeScaleTypeChanged += delegate { rowPanel.Invalidate(); };

            rowPanel.Dock = DockStyle.Fill;
            rowPanel.Paint += new PaintEventHandler(rowPanel_Paint);
            rowPanel.MouseDown += new MouseEventHandler(rowPanel_MouseDown);
            rowPanel.MouseMove += new MouseEventHandler(rowPanel_MouseMove);
            rowPanel.MouseUp += new MouseEventHandler(rowPanel_MouseUp);
            rowPanel.MouseWheel += new MouseEventHandler(rowPanel_MouseWheel);

            expandButton.Size = new Size(ExpandButtonSize, ExpandButtonSize);
            expandButton.SizeMode = PictureBoxSizeMode.StretchImage;
            expandButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            expandButton.Location = new Point(Width - ExpandButtonSize - 2, 2);
            expandButton.Click += delegate { ExpandPage(!isExpanded); };

            scrollTimer.Interval = 100;
            scrollTimer.Tick += new EventHandler(scrollTimer_Tick);

            statusViewer.RecordDetailReceived += delegate { RedrawRows(); };
            statusViewer.RecordSummaryReceived += new RecordSummaryReceivedHandler(statusViewer_RecordSummaryReceived);

            Controls.Add(rowPanel);
            Controls.Add(timeLineSelecter);
            Controls.Add(expandButton);
            expandButton.BringToFront();
        }

        #region Properties

        [DefaultValue(typeof(DataDisplayTypeEnum), "Both")]
        public DataDisplayTypeEnum DataDisplayType
        {
            get { return dataDisplayType; }
            set { dataDisplayType = value; rowPanel.Invalidate(); }
        }

        /// <summary>
        /// How the data added by AddCustomData is drawn.
        /// </summary>
        [DefaultValue(typeof(DataDisplayTypeEnum), "None")]
        public DataDisplayTypeEnum CustomDataType
        {
            get { return customDataType; }
            set { customDataType = value; rowPanel.Invalidate(); }
        }

        public TimeScaleTypeEnum CurrentTimeScale
        {
            get { return timeLineSelecter.TimeScaleType; }
            set { timeLineSelecter.TimeScaleType = value; }
        }

        public Image ExpandImage
        {
            get { return expandImage; }
            set { expandImage = value; UpdateExpandButton(); }
        }

        public Image CollapseImage
        {
            get { return collapseImage; }
            set { collapseImage = value; UpdateExpandButton(); }
        }

        [Browsable(false)]
        public bool IsExpanded
        {
            get { return isExpanded; }
        }

        [DefaultValue(false)]
        public bool LockThreshold { get; set; }

        [DefaultValue(false)]
        public bool UseTimeLineAutoScroll { get; set; }

        /// <summary>
        /// The page height follows the number of rows (up to MaximumVisibleRowCount).
        /// </summary>
        [DefaultValue(false)]
        public bool ResizeByDataRowCount
        {
            get { return resizeByDataRowCount; }
            set { resizeByDataRowCount = value; ResizeToRows(); }
        }

        [DefaultValue(4)]
        public int MaximumVisibleRowCount
        {
            get { return maximumVisibleRowCount; }
            set { maximumVisibleRowCount = Math.Max(0, value); ResizeToRows(); }
        }

        /// <summary>
        /// The number of rows shown when no device is assigned.
        /// </summary>
        [DefaultValue(0)]
        public int TimeLineRowCount
        {
            get { return timeLineRowCount; }
            set { timeLineRowCount = value; ResizeToRows(); }
        }

        [DefaultValue(23)]
        public int TimeLineRowHeight
        {
            get { return timeLineRowHeight; }
            set { timeLineRowHeight = Math.Max(1, value); ResizeToRows(); }
        }

        /// <summary>
        /// The widest selection, in hours.
        /// </summary>
        [DefaultValue(0)]
        public int SelectionScale
        {
            get { return selectionScale; }
            set { selectionScale = value; }
        }

        public ContextMenuStrip SelecterContextMenu
        {
            get { return timeLineSelecter.ContextMenuStrip; }
            set { timeLineSelecter.ContextMenuStrip = value; }
        }

        [DefaultValue(true)]
        public bool ShowTimeScale
        {
            get { return showTimeScale; }
            set { showTimeScale = value; timeLineSelecter.Visible = value; }
        }

        /// <summary>
        /// Draws a tick for each step of the scale under the rows.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowSmallTicks
        {
            get { return showSmallTicks; }
            set { showSmallTicks = value; rowPanel.Invalidate(); }
        }

        [Browsable(false)]
        public DateTime SearchTime
        {
            get { return timeLineSelecter.CurrentDateTime.ToLocalTime(); }
            set
            {
                // While the user drags or scrolls the timeline, the play position does not move it.
                if (IsDragging || IsScrolling)
                    return;

                timeLineSelecter.CurrentDateTime = value;
                if (UseTimeLineAutoScroll)
                    statusViewer.AdjustStartTime(GetVisibleStartTime());
                rowPanel.Invalidate();
            }
        }

        [Browsable(false)]
        public bool IsDragging { get; private set; }

        [Browsable(false)]
        public bool IsScrolling
        {
            get { return scrollDirection != HorzScrollDirection.None; }
        }

        [Browsable(false)]
        public DateTime SelectionStartTime
        {
            get { return timeLineSelecter.SelectionStartTime; }
        }

        [Browsable(false)]
        public DateTime SelectionEndTime
        {
            get { return timeLineSelecter.SelectionEndTime; }
        }

        [Browsable(false)]
        public bool HaveSelectionRange
        {
            get { return timeLineSelecter.HaveSelectionRange; }
        }

        /// <summary>
        /// Days of the year (of the last requested range) that hold recorded data.
        /// </summary>
        [Browsable(false)]
        public List<int> RecordSummaryData
        {
            get { return recordSummaryData; }
        }

        [Browsable(false)]
        public Camera SelectedCamera { get; set; }

        #endregion

        #region Public methods

        public void Initialize(VideoManager videoManager, ICommandsModel commandsModel, int sessionID)
        {
            this.videoManager = videoManager;
            this.commandsModel = commandsModel;
            this.sessionID = sessionID;

            statusViewer.Close();
            statusViewer.Open(sessionID, videoManager.StatusDataSource, sessionID);
        }

        public void LoadData(SearchTypeEnum type, DateTime searchTime)
        {
            searchType = type;
            timeLineSelecter.CurrentDateTime = searchTime;
            RequestStatus();
        }

        public void SetAssignedDevices(List<Device> devices)
        {
            assignedDevices.Clear();
            if (devices != null)
                assignedDevices.AddRange(devices);

            statusViewer.SetViewDevices(assignedDevices);
            ResizeToRows();
            RequestStatus();
        }

        public List<Device> GetAssignedDevices()
        {
            return new List<Device>(assignedDevices);
        }

        public void ClearCustomData()
        {
            customData.Clear();
            rowPanel.Invalidate();
        }

        public void AddCustomData(Device device, List<CustomDateDetailData> datas)
        {
            customData[device.ID] = new List<CustomDateDetailData>(datas);
            rowPanel.Invalidate();
        }

        /// <summary>
        /// The motion threshold of each assigned camera, by device ID.
        /// </summary>
        public Dictionary<int, byte> GetThresholds()
        {
            Dictionary<int, byte> result = new Dictionary<int, byte>();
            foreach (Device device in assignedDevices)
                result[device.ID] = GetThreshold(device);
            return result;
        }

        public void ExpandPage(bool expand)
        {
            if (isExpanded == expand)
                return;

            isExpanded = expand;
            rowPanel.Visible = expand;
            UpdateExpandButton();
            ResizeToRows();

            if (ExpandChanged != null)
                ExpandChanged(this, EventArgs.Empty);
        }

        public int CalcVisibleRowCount(int height)
        {
            int rowsHeight = height - (showTimeScale ? timeLineSelecter.Height : 0);
            return Math.Max(1, rowsHeight / timeLineRowHeight);
        }

        public TimeSpan GetTimeSpanForStep()
        {
            return timeLineSelecter.GetTimeSpanForStep();
        }

        public void SetAllowTimeScales(List<TimeScaleTypeEnum> timeScales)
        {
            timeLineSelecter.SetAllowTimeScales(timeScales);
        }

        public void SetSelectionRange(DateTime start, DateTime end)
        {
            timeLineSelecter.SetSelectionRange(start, end);
        }

        public void ResetSelection()
        {
            timeLineSelecter.ResetSelectionRange();
        }

        public void StopHorzScrolling()
        {
            if (!IsScrolling)
                return;

            scrollTimer.Stop();
            scrollDirection = HorzScrollDirection.None;
            RequestStatus();

            if (HorzScrollFinished != null)
                HorzScrollFinished(this, EventArgs.Empty);
        }

        public void RequestRecordSummaryData(int sessionID, DateTime startTime, DateTime endTime)
        {
            statusViewer.RequestRecordSummaryData(sessionID, assignedDevices, startTime, endTime);
        }

        public static Color GetBarInnerColor(RecordSaveMaks type)
        {
            switch (type)
            {
                case RecordSaveMaks.Continuous: return Color.FromArgb(120, 200, 120);
                case RecordSaveMaks.Motion: return Color.FromArgb(240, 200, 80);
                case RecordSaveMaks.Alarm:
                case RecordSaveMaks.Sensor: return Color.FromArgb(230, 90, 80);
                case RecordSaveMaks.Event:
                case RecordSaveMaks.PreEvent:
                case RecordSaveMaks.PostEvent: return Color.FromArgb(240, 150, 60);
                case RecordSaveMaks.Instant: return Color.FromArgb(110, 160, 230);
                case RecordSaveMaks.FAILOVER: return Color.FromArgb(170, 120, 210);
                default: return Color.LightGray;
            }
        }

        public static Color GetBarOuterColor(RecordSaveMaks type)
        {
            return ControlPaint.Dark(GetBarInnerColor(type));
        }

        #endregion

        #region Drawing

        private void rowPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            int rowCount = GetRowCount();
            for (int row = 0; row < rowCount; row++)
            {
                Rectangle rowRect = new Rectangle(0, row * timeLineRowHeight, rowPanel.Width, timeLineRowHeight);
                Device device = row < assignedDevices.Count ? assignedDevices[row] : null;
                DrawRow(g, rowRect, device);
            }

            // The search time sits in the middle of the timeline, as on the time scale.
            int centerX = GetCenterX();
            using (Pen pen = new Pen(Color.Red))
                g.DrawLine(pen, centerX, 0, centerX, rowPanel.Height);
        }

        private void DrawRow(Graphics g, Rectangle rowRect, Device device)
        {
            bool selected = device != null && SelectedCamera != null && SelectedCamera.Device != null && SelectedCamera.Device.ID == device.ID;
            Rectangle labelRect = new Rectangle(rowRect.Left, rowRect.Top, LabelWidth, rowRect.Height);
            using (Brush brush = new SolidBrush(selected ? SystemColors.Highlight : SystemColors.Control))
                g.FillRectangle(brush, labelRect);
            if (device != null)
                TextRenderer.DrawText(g, device.ToString(), Font, labelRect,
                    selected ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            g.DrawRectangle(SystemPens.ControlDark, rowRect.Left, rowRect.Top, rowRect.Width - 1, rowRect.Height - 1);

            if (device == null)
                return;

            TimeResolution resolution = GetResolution();
            int step = Math.Max(1, timeLineSelecter.GetPointXByDateTime(timeLineSelecter.CurrentDateTime.Add(GetTimeSpanForStep())) - timeLineSelecter.GetPointXByDateTime(timeLineSelecter.CurrentDateTime));
            bool horz = (dataDisplayType & DataDisplayTypeEnum.Horz) != 0;
            bool vert = (dataDisplayType & DataDisplayTypeEnum.Vert) != 0;

            for (int x = LabelWidth; x < rowRect.Right; x += step)
            {
                DateTime localTime = timeLineSelecter.GetDateTimeByPointX(x).ToLocalTime();
                RecordDetailData data = statusViewer.GetRecordDetailData(device, resolution, localTime);
                RecordDetailData custom = GetCustomData(device, localTime);
                if (custom != RecordDetailData.Empty)
                    data = custom;
                if (data == RecordDetailData.Empty)
                    continue;

                if (horz && data.SaveType != RecordSaveMaks.NoRecording)
                {
                    Rectangle bar = new Rectangle(x, rowRect.Top + 3, step, rowRect.Height - 6);
                    using (Brush brush = new SolidBrush(GetBarInnerColor(data.SaveType)))
                        g.FillRectangle(brush, bar);
                }

                if (vert && data.MaxMotionLevel > 0)
                {
                    int height = (rowRect.Height - 2) * data.MaxMotionLevel / 100;
                    using (Brush brush = new SolidBrush(GetBarOuterColor(RecordSaveMaks.Motion)))
                        g.FillRectangle(brush, x, rowRect.Bottom - 1 - height, Math.Max(1, step - 1), height);
                }
            }

            if (vert)
            {
                int y = GetThresholdY(rowRect, GetThreshold(device));
                using (Pen pen = new Pen(Color.OrangeRed) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawLine(pen, LabelWidth, y, rowRect.Right, y);
            }

            if (showSmallTicks)
            {
                for (int x = LabelWidth; x < rowRect.Right; x += step)
                    g.DrawLine(SystemPens.ControlDark, x, rowRect.Bottom - 3, x, rowRect.Bottom - 1);
            }
        }

        private RecordDetailData GetCustomData(Device device, DateTime localTime)
        {
            List<CustomDateDetailData> datas;
            if (customDataType == DataDisplayTypeEnum.None || !customData.TryGetValue(device.ID, out datas))
                return RecordDetailData.Empty;

            foreach (CustomDateDetailData date in datas)
            {
                CustomHourDetailData hour;
                if (date.Date.Date == localTime.Date && date.HourDatas.TryGetValue(localTime.Hour, out hour))
                    return hour.Datas[localTime.Minute * 60 + localTime.Second];
            }
            return RecordDetailData.Empty;
        }

        private TimeResolution GetResolution()
        {
            switch (timeLineSelecter.TimeScaleType)
            {
                case TimeScaleTypeEnum.Second: return TimeResolution.PerSecond;
                case TimeScaleTypeEnum.Second10: return TimeResolution.Per10Second;
                case TimeScaleTypeEnum.Minute: return TimeResolution.PerMinute;
                case TimeScaleTypeEnum.Minute10: return TimeResolution.Per10Minute;
                case TimeScaleTypeEnum.Minute30: return TimeResolution.Per30Minute;
                case TimeScaleTypeEnum.Hour: return TimeResolution.PerHour;
                default: return TimeResolution.Per6Hour;
            }
        }

        private int GetRowCount()
        {
            return assignedDevices.Count > 0 ? assignedDevices.Count : timeLineRowCount;
        }

        private int GetCenterX()
        {
            return timeLineSelecter.GetPointXByDateTime(timeLineSelecter.CurrentDateTime);
        }

        private byte GetThreshold(Device device)
        {
            byte value;
            return thresholds.TryGetValue(device.ID, out value) ? value : (byte)50;
        }

        private int GetThresholdY(Rectangle rowRect, byte threshold)
        {
            return rowRect.Bottom - 1 - (rowRect.Height - 2) * threshold / 100;
        }

        private DateTime GetVisibleStartTime()
        {
            return timeLineSelecter.GetDateTimeByPointX(LabelWidth).ToLocalTime();
        }

        private void RedrawRows()
        {
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(rowPanel.Invalidate));
        }

        private void UpdateExpandButton()
        {
            expandButton.Image = isExpanded ? collapseImage : expandImage;
        }

        private void ResizeToRows()
        {
            if (!resizeByDataRowCount)
                return;

            int rows = isExpanded ? Math.Min(GetRowCount(), maximumVisibleRowCount) : 0;
            Height = (showTimeScale ? timeLineSelecter.Height : 0) + rows * timeLineRowHeight + 2;
        }

        private void RequestStatus()
        {
            if (videoManager == null || assignedDevices.Count == 0 || searchType == SearchTypeEnum.None)
                return;

            DateTime from = GetVisibleStartTime();
            DateTime to = timeLineSelecter.GetDateTimeByPointX(rowPanel.Width).ToLocalTime();
            if (to <= from)
                to = from + GetTimeSpanForStep();
            statusViewer.ReloadView(from, to);
        }

        #endregion

        #region Mouse

        private void rowPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.X < LabelWidth)
                return;

            int row = e.Y / timeLineRowHeight;
            if (!LockThreshold && (dataDisplayType & DataDisplayTypeEnum.Vert) != 0 && row < assignedDevices.Count)
            {
                Rectangle rowRect = new Rectangle(0, row * timeLineRowHeight, rowPanel.Width, timeLineRowHeight);
                if (Math.Abs(e.Y - GetThresholdY(rowRect, GetThreshold(assignedDevices[row]))) <= 3)
                {
                    thresholdDevice = assignedDevices[row];
                    return;
                }
            }

            StopHorzScrolling();
            IsDragging = true;
            dragStartPoint = e.Location;
            dragStartTime = timeLineSelecter.CurrentDateTime;
            if (TimeLineDragStarted != null)
                TimeLineDragStarted(this, EventArgs.Empty);
        }

        private void rowPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (thresholdDevice != null)
            {
                int row = assignedDevices.IndexOf(thresholdDevice);
                int top = row * timeLineRowHeight;
                int level = (top + timeLineRowHeight - 1 - e.Y) * 100 / Math.Max(1, timeLineRowHeight - 2);
                thresholds[thresholdDevice.ID] = (byte)Math.Max(0, Math.Min(100, level));
                rowPanel.Invalidate();
                return;
            }

            if (!IsDragging)
                return;

            // Dragging to the left moves the timeline on to later times.
            DateTime pointTime = timeLineSelecter.GetDateTimeByPointX(GetCenterX() + dragStartPoint.X - e.X);
            timeLineSelecter.CurrentDateTime = dragStartTime + (pointTime - timeLineSelecter.CurrentDateTime);
        }

        private void rowPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (thresholdDevice != null)
            {
                thresholdDevice = null;
                if (ThresholdChangeFinished != null)
                    ThresholdChangeFinished(this, EventArgs.Empty);
                return;
            }

            if (!IsDragging)
                return;

            IsDragging = false;
            RequestStatus();
            if (TimeLineDragFinished != null)
                TimeLineDragFinished(this, EventArgs.Empty);
        }

        private void rowPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            HorzScrollDirection direction = e.Delta < 0 ? HorzScrollDirection.Forward : HorzScrollDirection.Backward;
            if (!IsScrolling)
            {
                scrollDirection = direction;
                if (HorzScrollStarted != null)
                    HorzScrollStarted(this, EventArgs.Empty);
            }
            scrollDirection = direction;
            MoveOneStep();

            // Scrolling ends when the wheel rests for a moment.
            scrollTimer.Stop();
            scrollTimer.Start();
        }

        private void scrollTimer_Tick(object sender, EventArgs e)
        {
            StopHorzScrolling();
        }

        private void MoveOneStep()
        {
            TimeSpan step = GetTimeSpanForStep();
            timeLineSelecter.CurrentDateTime = scrollDirection == HorzScrollDirection.Forward
                ? timeLineSelecter.CurrentDateTime + step
                : timeLineSelecter.CurrentDateTime - step;
        }

        #endregion

        private void statusViewer_RecordSummaryReceived(RecordSummaryTaskResult e)
        {
            // The data source reports every viewer's summaries; this timeline's task is its session.
            if (e.TaskID != sessionID)
                return;

            lock (recordSummaryData)
            {
                recordSummaryData.Clear();
                foreach (ReocrdSummaryTimeInfo info in e.summaryInfos)
                {
                    int dayOfYear = new DateTime(info.Year, info.Month, info.Day).DayOfYear;
                    if (!recordSummaryData.Contains(dayOfYear))
                        recordSummaryData.Add(dayOfYear);
                }
            }

            if (commandsModel != null)
                commandsModel.ExecuteCommand(this, Commands.CommandEnum.RecordSummaryData, recordSummaryData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                statusViewer.Close();
                scrollTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private class DoubleBufferedPanel : Panel
        {
            public DoubleBufferedPanel()
            {
                DoubleBuffered = true;
            }
        }
    }

    /// <summary>
    /// Data of one day given to the timeline by its caller (AddCustomData), by hour of the day.
    /// </summary>
    public class CustomDateDetailData
    {
        public CustomDateDetailData(DateTime date)
        {
            Date = date;
            HourDatas = new Dictionary<int, CustomHourDetailData>();
        }

        public DateTime Date { get; private set; }

        public Dictionary<int, CustomHourDetailData> HourDatas { get; private set; }
    }

    /// <summary>
    /// Data of one hour given to the timeline: one slot per second.
    /// </summary>
    public class CustomHourDetailData
    {
        public CustomHourDetailData(TimeScaleTypeEnum timeScale)
        {
            TimeScale = timeScale;
            Datas = new RecordDetailData[3600];
        }

        public TimeScaleTypeEnum TimeScale { get; private set; }

        public RecordDetailData[] Datas { get; private set; }
    }
}
