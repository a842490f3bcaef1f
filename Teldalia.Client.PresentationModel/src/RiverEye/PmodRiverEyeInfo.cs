/*
 * Overlays a river water-level measurement on one video display and records the readings. The
 * constructor loads a per-device WaterLevelConfiguration, hooks the video manager's
 * BeforeDisplayStream event and clears today's capture folder. Reading DisplayImage fills
 * _channelInfo with the stream's image size, and every scaling step later divides that size by the
 * display size. A caller fills ImagePaths and calls Measurement, which gets a pixel row for the
 * water line, converts it to metres in CalculationWaterLevel and may write a database row with a
 * copy of the image. Each render event then draws the area, the scale, the current and previous
 * levels and a text panel onto the display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.SharedResources;

namespace Teldalia.Client.PresentationModel.RiverEye
{
    #region [ Class : PmodRiverEyeInfo                                      ]
    /// <summary>
    /// Holds the measurement state for one selected device on one display ID. Dispose detaches the
    /// render handler that the constructor attaches.
    /// </summary>
    public class PmodRiverEyeInfo : IDisposable
    {
        #region [ Private Members                                           ]
        /// <summary>
        /// Owner model; Connection and CommandsModel are read through it on each access.
        /// </summary>
        private PmodRiverEye _model;
        /// <summary>
        /// Backing field; assign through SelectedDevice so that render events and ChangedDevice
        /// follow the change.
        /// </summary>
        private Device _selectedDevice;
        private DateTime _updateDateTime = DateTime.MinValue;
        /// <summary>
        /// Paths that Measurement passes to the water-level routine. It reads indexes 0 to 3, so
        /// fewer than four entries throw inside Measurement's try and are only logged.
        /// </summary>
        private List<string> _imagePaths = new List<string>();
        /// <summary>
        /// Filled by DisplayImage from GetChannelInfo. Its ImageSize is the image side of every
        /// image-to-display ratio, and the draw and calculation methods return early while either
        /// dimension is 0.
        /// </summary>
        private ChannelInfo _channelInfo = new ChannelInfo();
        /// <summary>
        /// On-screen size in pixels, and the divisor of every ratio. For example, a 640x480 image
        /// on the default 320x240 gives a ratio of 2 on both axes.
        /// </summary>
        private Size _displaySize = new Size(320, 240);
        /// <summary>
        /// Display that DisplayImage queries and that the render handler draws on; render events
        /// for other display IDs are ignored.
        /// </summary>
        private int _displayID = 0;
        /// <summary>
        /// Latest water-line row returned by the measurement routine, in image pixels.
        /// DrawThreshold treats 0 as not yet measured.
        /// </summary>
        private int _waterPixelLevel = 0;

        /// <summary>
        /// Latest level in metres, already rounded and never NaN; it is written only through
        /// WaterDistance so that the history shifts.
        /// </summary>
        private double _waterDistance = 0;
        /// <summary>
        /// Highest WaterDistance that triggered an insert through the rising-level branch of
        /// Measurement. It starts at 0 and is never lowered.
        /// </summary>
        private double _maxWaterDistance = 0;

        private bool _isAreaSetting = false;

        /// <summary>
        /// Area corners as dragged, in display pixels. The IsAreaSetting setter scales them into
        /// image pixels when it saves them.
        /// </summary>
        private Point _startAreaPoint = new Point(0, 0);
        private Point _endAreaPoint = new Point(0, 0);
        /// <summary>
        /// Per-device areas and altitudes. The constructor makes sure its list is not null, and
        /// area lookups take the first entry whose DeviceID matches.
        /// </summary>
        private WaterLevelConfiguration _configuration;
        /// <summary>
        /// Stays MinValue until the first insert, and Measurement treats that value as "insert
        /// now".
        /// </summary>
        private DateTime _lastDbInsertTime = DateTime.MinValue;
        #endregion

        #region [ Public Properties                                             ]
        /// <summary>
        /// The handler is attached before a device is selected. When it fires without a device,
        /// GetDeviceAreaValue returns null and only the text panel is drawn.
        /// </summary>
        public PmodRiverEyeInfo(PmodRiverEye model)
        {
            this._model = model;
            this.VideoManager.BeforeDisplayStream+=new Teldalia.Client.Shared.EventHandlers.StreamDisplayEventHandler(VideoManager_BeforeDisplayStream);
            this._configuration = WaterLevelConfiguration.LoadConfiguration();
            if(this._configuration.DeviceWaterLevelAreaValues == null)
            {
                this._configuration.DeviceWaterLevelAreaValues = new List<DeviceWaterLevelAreaValue>();
            }
            // Deletes today's folder under WaterLevel beside the executable, together with its
            // contents, once per instance.
            RemoveAllDirectory();
        }

        /// <summary>
		/// Gets BRANELOR Connection Object
		/// </summary>
		public Teldalia.Client.Shared.BRANELORConnection Connection
		{
			get { return this._model.Connection; }
		}

        /// <summary>
        /// Gets the VideoManager, it is member of Connection.
        /// </summary>
        public VideoManager VideoManager
        {
            // The as cast gives null if the connection's manager is of another type. The
            // constructor and the SelectedDevice setter would then throw, while Dispose checks for
            // null.
            get { return this.Connection.VideoManager as VideoManager; }
        }

        /// <summary>
        /// Gets the Model Object.
        /// </summary>
        public DataModel DataModel
        {
            get { return this.Connection.Data as DataModel; }
        }

        /// <summary>
		/// Gets the CommandsModel object.
		/// </summary>
		public ICommandsModel CommandsModel
		{
			get { return this._model.CommandsModel; }
		}

        /// <summary>
        /// Gets or Sets  Selected Device
        /// </summary>
        public Device SelectedDevice
        {
            get { return this._selectedDevice; }
            // Render events for this display are turned on while a device is selected and off when
            // it is cleared. ChangedDevice is raised in both cases, even when the same device is
            // assigned again.
            set 
            {
                this._selectedDevice = value;
                if (value == null)
                {
                    this.VideoManager.EnableRenderEvent(this._displayID, false);
                }
                else
                {
                    this.VideoManager.EnableRenderEvent(this._displayID, true);
                }
                OnChangedDevice();
            }
        }

        /// <summary>
        /// Gets or Sets Image Paths
        /// </summary>
        public List<string> ImagePaths
        {
            get { return this._imagePaths; }
            set { this._imagePaths = value; }
        }

        /// <summary>
        /// Gets or Sets Display Size
        /// </summary>
        public Size DisplaySize
        {
            get { return this._displaySize; }
            set  { this._displaySize = value; }
        }

        /// <summary>
        /// Gets or Sets Update Date Time
        /// </summary>
        public DateTime UpdateDateTime { get; set; }

        /// <summary>
        /// Gets or Sets Is Area Setting
        /// </summary>
        public bool IsAreaSetting
        {
            get { return this._isAreaSetting; }
            // Setting true only lets DrawAreaSetting show the rubber band. Setting false ends the
            // drag and stores the area in image pixels, together with the video width and height.
            // With ratios of 2, a display corner at (50,40) is saved as (100,80). The ratios come
            // from _channelInfo as DisplayImage last filled it.
            set
            {
                this._isAreaSetting = value;
                if(value == false)
                {
                    // Without a configuration or a device, nothing is saved and the dragged points
                    // stay as they are.
                    if (this._configuration == null || this.SelectedDevice == null)
                    {
                        return;
                    }
                    double rateX = (double)this._channelInfo.ImageSize.Width / (double)this._displaySize.Width;
                    double rateY = (double)this._channelInfo.ImageSize.Height / (double)this._displaySize.Height;
                    // An existing entry for the device is overwritten in place and saved. A new
                    // entry is appended below only when no entry matches.
                    foreach(DeviceWaterLevelAreaValue item in this._configuration.DeviceWaterLevelAreaValues)
                    {
                        if(SelectedDevice.DeviceID == item.DeviceID)
                        {
                            item.StartAreaPoint = new Point((int)(this.StartAreaPoint.X*rateX), (int)(this.StartAreaPoint.Y*rateY));
                            item.EndAreaPoint = new Point((int)(this.EndAreaPoint.X * rateX), (int)(this.EndAreaPoint.Y * rateY));
                            item.VideoWidth = this._channelInfo.ImageSize.Width;
                            item.VideoHeight = this._channelInfo.ImageSize.Height;
                            // The whole configuration is written on each change.
                            WaterLevelConfiguration.SaveConfiguration(this._configuration);
                            return;
                        }
                    }
                    
                    DeviceWaterLevelAreaValue deviceValue = new DeviceWaterLevelAreaValue();
                    deviceValue.DeviceID = this.SelectedDevice.DeviceID;
                    deviceValue.StartAreaPoint = new Point((int)(this.StartAreaPoint.X * rateX), (int)(this.StartAreaPoint.Y * rateY));
                    deviceValue.EndAreaPoint = new Point((int)(this.EndAreaPoint.X * rateX), (int)(this.EndAreaPoint.Y * rateY));
                    deviceValue.VideoWidth = this._channelInfo.ImageSize.Width;
                    deviceValue.VideoHeight = this._channelInfo.ImageSize.Height;
                    this._configuration.DeviceWaterLevelAreaValues.Add(deviceValue);
                    WaterLevelConfiguration.SaveConfiguration(this._configuration);
                }
            }
        }

        /// <summary>
        /// Gets or Sets DisplayID
        /// </summary>
        public int DisplayID
        {
            get { return _displayID; }
            set { _displayID = value; }
        }

        /// <summary>
        /// Gets or Sets WaterPixelLevel
        /// </summary>
        public int WaterPixelLevel
        {
            get { return _waterPixelLevel; }
            // Keeps a three-deep history. Assigning 10, then 20, then 30 leaves WaterPixelLevel at
            // 30, BeforeWaterPixelLevel at 20 and BeforeBeforeWaterPixelLevel at 10. Every
            // assignment shifts the history, even when the value is unchanged.
            set 
            {
                this.BeforeBeforeWaterPixelLevel = this.BeforeWaterPixelLevel;
                this.BeforeWaterPixelLevel = this._waterPixelLevel;
                this._waterPixelLevel = value; 
            }
        }
        /// <summary>
        /// Shifted by the WaterPixelLevel setter and 0 until a second value has been assigned.
        /// DrawBeforeThreshold draws nothing while it is 0.
        /// </summary>
        public int BeforeWaterPixelLevel { get; set; }
        public int BeforeBeforeWaterPixelLevel { get; set; }

        /// <summary>
        /// Gets or Sets WaterDistance
        /// </summary>
        public double WaterDistance
        {
            get { return _waterDistance; }
            // Shifts the history the same way as WaterPixelLevel. CalculationWaterLevel assigns
            // this once per pass, with NaN already reset to 0.
            set 
            {
                this.BeforeBeforeWaterDistance = this.BeforeWaterDistance;
                this.BeforeWaterDistance = this._waterDistance;
                this._waterDistance = value; 
            }
        }
        /// <summary>
        /// Previous distance, shown in the text panel and beside the previous-level line.
        /// </summary>
        public double BeforeWaterDistance { get; set; }
        public double BeforeBeforeWaterDistance { get; set; }

        /// <summary>
        /// Gets or Sets Start Area Point
        /// </summary>
        public Point StartAreaPoint
        {
            get { return _startAreaPoint; }
            set { _startAreaPoint = value; }
        }

        /// <summary>
        /// Gets or Sets End Area Point
        /// </summary>
        public Point EndAreaPoint
        {
            get { return _endAreaPoint; }
            set { _endAreaPoint = value; }
        }

        /// <summary>
        /// Gets Get DeviceAreaValue
        /// </summary>
        public DeviceWaterLevelAreaValue GetDeviceAreaValue
        {
            // Linear search by DeviceID. It returns null when there is no configuration, no device
            // or no entry for the device, and every caller treats null as nothing to measure or
            // draw.
            get 
            {
                if (this._configuration == null || this.SelectedDevice == null)
                {
                    return null;
                }
                foreach (DeviceWaterLevelAreaValue item in this._configuration.DeviceWaterLevelAreaValues)
                {
                    if (SelectedDevice.DeviceID == item.DeviceID)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or Sets Configuration
        /// </summary>
        public WaterLevelConfiguration Configuration
        {
            get { return this._configuration; }
            set { this._configuration = value; }
        }

        /// <summary>
        /// Gets Display Image
        /// </summary>
        public Bitmap DisplayImage
        {
            // Each read captures a fresh frame and returns a new Bitmap that the caller must
            // dispose. A missing device or any failure gives a 1x1 bitmap instead of null. Each
            // read also refreshes _channelInfo, which the scaling elsewhere depends on.
            get
            {
                DateTime captureDateTime = DateTime.MinValue;
                Bitmap capturedBitmap = null;
                try
                {
                    if (this.SelectedDevice == null)
                    {
                        return new Bitmap(1, 1);
                    }
                    // Fills _channelInfo for DisplayID; the image size it returns sets the size of
                    // the capture bitmap.
                    CommandResult result = this.VideoManager.GetChannelInfo(DisplayID, 0, ref _channelInfo);
                    if(this._channelInfo.ImageSize.Width <= 0 || this._channelInfo.ImageSize.Height <= 0)
                    {
                        return new Bitmap(1, 1);
                    }
                    capturedBitmap = new Bitmap(this._channelInfo.ImageSize.Width, this._channelInfo.ImageSize.Height, PixelFormat.Format24bppRgb);

                    if (capturedBitmap == null)
                    {
                        return new Bitmap(1, 1);
                    }

                    // Captures channel 0 of the selected device into the bitmap.
                    int ChannelNo = 0;
                    result = this.VideoManager.LocalStreamService.CaptureToBitmap(ChannelNo, this.SelectedDevice.DeviceID, capturedBitmap);

                    // The capture time comes from the result's Time parameter, converted to local
                    // time. Without that parameter it falls back to the local clock.
                    if (result.ResultParameters.IsContainValue("Time"))
                    {
                        captureDateTime = BasicTypes.StringToDateTime(result.ResultParameters.GetAsString("Time")).ToLocalTime();
                    }
                    else
                    {
                        captureDateTime = DateTime.Now;
                    }

                    // When a resized copy is made, the full-size capture is disposed and only the
                    // copy is returned.
                    if (this.VideoManager.NeedResizeImageForDisplay(capturedBitmap))
                    {
                        Bitmap displayImage = this.VideoManager.ResizeImageForDisplay(capturedBitmap);
                        capturedBitmap.Dispose();
                        return displayImage;
                    }
                    else
                    {
                        return capturedBitmap;
                    }

                }
                catch (Exception)
                {
                    // Releases the partly built bitmap before falling through to the 1x1
                    // placeholder.
                    if (capturedBitmap != null)
                    {
                        capturedBitmap.Dispose();
                    }
                }

                return new Bitmap(1, 1);
            }
        }
        #endregion

        #region [ Method                                                        ]

        /// <summary>
        /// Measurement Method
        /// </summary>
        public void Measurement(string imagePath)
        {
            // Runs one measurement pass. The water-level routine reads the four ImagePaths and the
            // stored area corners in image pixels and returns the water line's pixel row, which
            // CalculationWaterLevel turns into metres. imagePath is used only as the capture
            // copied alongside a database row. Any exception, including too few ImagePaths, is
            // logged and swallowed.
            try
            {
                DeviceWaterLevelAreaValue deviceValue = this.GetDeviceAreaValue;
                if (deviceValue == null)
                {
                    return;
                }
                this.WaterPixelLevel = WaterLevel.WaterBoxDll(this.ImagePaths[0], this.ImagePaths[1], this.ImagePaths[2], this.ImagePaths[3], deviceValue.StartAreaPoint.X, deviceValue.StartAreaPoint.Y, deviceValue.EndAreaPoint.X, deviceValue.EndAreaPoint.Y);
                this.CalculationWaterLevel(deviceValue);

                // Insert rules, checked in order: the first pass always inserts. After that, a
                // reading above the highest risen reading inserts and becomes the new highest.
                // Otherwise a row is written once more than ten minutes have passed since the last
                // insert. Example: 1.2 m inserts first, a later 1.5 m inserts and sets the
                // highest, and a 1.4 m after that waits for the ten minutes.
                if(this._lastDbInsertTime == DateTime.MinValue)
                {
                    InsertDBData(imagePath);
                }
                else if(this._maxWaterDistance < this.WaterDistance)
                {
                    this._maxWaterDistance = this.WaterDistance;
                    InsertDBData(imagePath);
                }
                else if(DateTime.Now > this._lastDbInsertTime.AddMinutes(10))
                {
                    InsertDBData(imagePath);
                }
            }
            catch(Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }

        }

        /// <summary>
        /// Converts the pixel row of the water line into metres above the bottom of the area. It
        /// takes the smaller Y of the two points as the area's top edge; its bottom maps to 0 m and
        /// the top to MaxAltitude.
        /// </summary>
        public void CalculationWaterLevel(DeviceWaterLevelAreaValue deviceValue)
        {
            // Needs _channelInfo as filled by DisplayImage. With a null area or a zero image size,
            // the old WaterDistance and its history are kept.
            if (deviceValue == null)
            {
                return;
            }

            if (this._channelInfo.ImageSize.Width == 0 || this._channelInfo.ImageSize.Height == 0)
            {
                return;
            }

            // Converts image rows to display rows. The pixel level and both corners are divided by
            // this ratio, so all the values below are in display pixels.
            double rateY = (double)this._channelInfo.ImageSize.Height / (double)this._displaySize.Height;

            int tmpWaterPixelLevel = (int)((int)this.WaterPixelLevel / rateY);

            double height;
            int imageHeight = 0;
            int areaHeight;
            double val;
            if (deviceValue.StartAreaPoint.Y > deviceValue.EndAreaPoint.Y)
            {
                height = ((double)deviceValue.StartAreaPoint.Y / rateY) - ((double)deviceValue.EndAreaPoint.Y / rateY);
            }
            else
            {
                height = ((double)deviceValue.EndAreaPoint.Y / rateY) - ((double)deviceValue.StartAreaPoint.Y / rateY);
            }

            // imageHeight is the area's top row. areaHeight ends up as the area height in whole
            // display pixels.
            imageHeight = (int)((double)Math.Min(deviceValue.StartAreaPoint.Y, deviceValue.EndAreaPoint.Y) / rateY);
            areaHeight = (int)((double)Math.Min(deviceValue.StartAreaPoint.Y, deviceValue.EndAreaPoint.Y) / rateY) + (int)height;
            areaHeight = areaHeight - imageHeight;
            // Turns the row into a height above the area's bottom. Example: a 480-row image on a
            // 240-row display gives a rateY of 2. Corners at rows 100 and 300 become 50 and 150,
            // so areaHeight is 100. A water row of 200 becomes 100, which gives 100 - (100 - 50) =
            // 50 pixels above the bottom.
            tmpWaterPixelLevel = areaHeight - (tmpWaterPixelLevel - imageHeight);
            imageHeight = 0;
            // Scales pixels to metres. With a MaxAltitude of 10, 50 / (100 / 10) = 5.0. A water
            // line above the top gives more than MaxAltitude, and one below the bottom gives a
            // negative value.
            val = tmpWaterPixelLevel / (areaHeight / (double)deviceValue.MaxAltitude);
            // Rounds to one decimal, with halves going away from zero.
            val = Math.Round(val, 1, MidpointRounding.AwayFromZero);
            // A zero-height area with the water on its bottom gives 0/0, and that result is
            // reported as 0.
            if (double.IsNaN(val))
            {
                val = 0;
            }
            this.WaterDistance = val;
        }
        #endregion

        #region [ Implement IDisposable                                         ]
        /// <summary>
        /// Dispose the resources.
        /// </summary>
        public void Dispose()
        {
            // Only detaches the render handler. The configuration is not saved here and nothing
            // else is released.
            if(this.VideoManager != null)
            {
                this.VideoManager.BeforeDisplayStream -= new Teldalia.Client.Shared.EventHandlers.StreamDisplayEventHandler(VideoManager_BeforeDisplayStream);
            }
        }
        /// <summary>
        /// The drawing order sets the layering: area and scale first, then the drag rectangle, then
        /// the level lines, with the text panel on top. Any exception is logged so that it does not
        /// escape the render event.
        /// </summary>
        private void DrawWaterLevel(Graphics g)
        {
            try
            {
               this.DrawArea(g);
                this.DrawAreaSetting(g);
                this.DrawThreshold(g);
                this.DrawInfoMessage(g);
            }
            catch(Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }

        }

        /// <summary>
        /// Draws nothing until a non-zero WaterPixelLevel has been measured, or while the image
        /// size is unknown. Both level lines share the ratios and the area width in display pixels.
        /// </summary>
        private void DrawThreshold(Graphics g)
        {
            DeviceWaterLevelAreaValue deviceValue = this.GetDeviceAreaValue;
            if (deviceValue == null || this._waterPixelLevel == 0)
            {
                return;
            }

            if (this._channelInfo.ImageSize.Width == 0 || this._channelInfo.ImageSize.Height == 0)
            {
                return;
            }

            double rateX = (double)this._channelInfo.ImageSize.Width / (double)this._displaySize.Width;
            double rateY = (double)this._channelInfo.ImageSize.Height / (double)this._displaySize.Height;
            double width;

            // Uses the absolute width so an area drawn right to left still gets a positive width.
            // The lines start at the area's left edge.
            if (deviceValue.StartAreaPoint.X > deviceValue.EndAreaPoint.X)
            {
                width = ((double)deviceValue.StartAreaPoint.X / rateX) - ((double)deviceValue.EndAreaPoint.X / rateX);
            }
            else
            {
                width = ((double)deviceValue.EndAreaPoint.X / rateX) - ((double)deviceValue.StartAreaPoint.X / rateX);
            }

            this.DrawCurrentThreshold(g, deviceValue, rateX, rateY, width);
            this.DrawBeforeThreshold(g, deviceValue, rateX, rateY, width);
        }

        /// <summary>
        /// Draws the current level as a 3-pixel translucent red line across the area, at the water
        /// row scaled to display pixels. A leader then rises 20 pixels up and to the right from the
        /// area's right edge to a label showing WaterDistance in metres.
        /// </summary>
        private void DrawCurrentThreshold(Graphics g, DeviceWaterLevelAreaValue deviceValue, double rateX, double rateY, double width)
        {
            // The area is drawn from its left edge, whichever way it was dragged.
            int areaLeft = (int)((double)Math.Min(deviceValue.StartAreaPoint.X, deviceValue.EndAreaPoint.X) / rateX);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, 255, 0, 0)))
            {
                using (Pen pen = new Pen(brush, 3))
                {
                    g.DrawLine(pen, areaLeft, (int)((double)this.WaterPixelLevel / rateY),
                                    areaLeft + (int)width, (int)((double)this.WaterPixelLevel / rateY));
                }

                using (Font font = new Font("Tahoma", 8, FontStyle.Bold))
                {
                    SizeF size = new SizeF();
                    // The text is measured first so that the leader's horizontal part and the
                    // label background match its width.
                    size = g.MeasureString(string.Format("{0}m(최근수위)", this.WaterDistance), font);
                    using (Pen pen1 = new Pen(brush, 2))
                    {
                        g.DrawLine(pen1, areaLeft + (int)width,
                                   (int)((double)this.WaterPixelLevel / rateY),
                                   areaLeft + (int)width + 20,
                                   (int)((double)this.WaterPixelLevel / rateY) - 20);

                        g.DrawLine(pen1, areaLeft + (int)width + 20,
                                   (int)((double)this.WaterPixelLevel / rateY) - 20,
                                   areaLeft + (int)width + 20 + size.Width,
                                   (int)((double)this.WaterPixelLevel / rateY) - 20);

                        using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(100, 255, 0, 0)))
                        {
                            // The background starts 18 pixels above the leader's end and the text
                            // 1 pixel lower, so the label sits just above the leader.
                            g.FillRectangle(brush1, areaLeft + (int)width + 20,
                                                    (int)((double)this.WaterPixelLevel / rateY) - 20 - 16 - 2,
                                                    size.Width,
                                                    size.Height);
                        }

                        using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(255, 0, 255, 0)))
                        {
                            g.DrawString(string.Format("{0}m(최근수위)", this.WaterDistance), font, brush1, areaLeft + (int)width + 20,
                                                    (int)((double)this.WaterPixelLevel / rateY) - 20 - 16 - 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the previous level in translucent blue, but only when one exists and differs from
        /// the current row. Its leader starts a quarter of the way across and drops down and to the
        /// right, so its label lies below the line, apart from the current label above.
        /// </summary>
        private void DrawBeforeThreshold(Graphics g, DeviceWaterLevelAreaValue deviceValue, double rateX, double rateY, double width)
        {
            // The area is drawn from its left edge, whichever way it was dragged.
            int areaLeft = (int)((double)Math.Min(deviceValue.StartAreaPoint.X, deviceValue.EndAreaPoint.X) / rateX);
            if (this.BeforeWaterPixelLevel == 0)
            {
                return;
            }
            if(this.WaterPixelLevel != this.BeforeWaterPixelLevel)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, 0, 0, 255)))
                {
                    using (Pen pen = new Pen(brush, 2))
                    {
                        g.DrawLine(pen, areaLeft, (int)((double)this.BeforeWaterPixelLevel / rateY),
                                        areaLeft + (int)width, (int)((double)this.BeforeWaterPixelLevel / rateY));
                    }

                    using (Font font = new Font("Tahoma", 8, FontStyle.Bold))
                    {
                        SizeF size = new SizeF();
                        size = g.MeasureString(string.Format("{0}m(직전수위)", this.BeforeWaterDistance), font);
                        using (Pen pen1 = new Pen(brush, 2))
                        {
                            // (int)width is cast before the division by 4, so a width of 101
                            // pixels gives an offset of 25.
                            g.DrawLine(pen1, areaLeft + (int)width/4,
                                       (int)((double)this.BeforeWaterPixelLevel / rateY),
                                       areaLeft + (int)width/4 + 20,
                                       (int)((double)this.BeforeWaterPixelLevel / rateY) + 20);

                            g.DrawLine(pen1, areaLeft + (int)width/4 + 20,
                                       (int)((double)this.BeforeWaterPixelLevel / rateY) + 20,
                                       areaLeft + (int)width/4 + 20 + size.Width,
                                       (int)((double)this.BeforeWaterPixelLevel / rateY) + 20);

                            using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(100, 0, 0, 255)))
                            {
                                // The box starts 23 pixels below the line and the text 24, which
                                // places the label under the leader's horizontal part.
                                g.FillRectangle(brush1, areaLeft + (int)width/4 + 20,
                                                        (int)((double)this.BeforeWaterPixelLevel / rateY) + 20 + 3,
                                                        size.Width,
                                                        size.Height);
                            }

                            using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(255, 0, 255, 0)))
                            {
                                g.DrawString(string.Format("{0}m(직전수위)", this.BeforeWaterDistance), font, brush1, areaLeft + (int)width/4 + 20,
                                                        (int)((double)this.BeforeWaterPixelLevel / rateY) + 20 + 4);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the stored area in faint yellow and outlines it with a dashed green border. The
        /// image-pixel corners are converted to display pixels first, and the scale is drawn inside
        /// the same brush scope.
        /// </summary>
        private void DrawArea(Graphics g)
        {
            DeviceWaterLevelAreaValue deviceValue = this.GetDeviceAreaValue;
            if (deviceValue == null)
            {
                return;
            }
            double rateX = (double)this._channelInfo.ImageSize.Width / (double)this._displaySize.Width;
            double rateY = (double)this._channelInfo.ImageSize.Height / (double)this._displaySize.Height;

            double width;
            double height;
            if (deviceValue.StartAreaPoint.X > deviceValue.EndAreaPoint.X)
            {
                width = ((double)deviceValue.StartAreaPoint.X / rateX) - ((double)deviceValue.EndAreaPoint.X / rateX);
            }
            else
            {
                width = ((double)deviceValue.EndAreaPoint.X / rateX) - ((double)deviceValue.StartAreaPoint.X / rateX);
            }

            if (deviceValue.StartAreaPoint.Y > deviceValue.EndAreaPoint.Y)
            {
                height = ((double)deviceValue.StartAreaPoint.Y / rateY) - ((double)deviceValue.EndAreaPoint.Y / rateY);
            }
            else
            {
                height = ((double)deviceValue.EndAreaPoint.Y / rateY) - ((double)deviceValue.StartAreaPoint.Y / rateY);
            }
            // The area is drawn from its top-left corner, whichever way it was dragged.
            int areaLeft = (int)((double)Math.Min(deviceValue.StartAreaPoint.X, deviceValue.EndAreaPoint.X) / rateX);
            int areaTop = (int)((double)Math.Min(deviceValue.StartAreaPoint.Y, deviceValue.EndAreaPoint.Y) / rateY);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(15, 255, 255, 0)))
            {
                // Width and height are truncated to whole pixels before drawing.
                g.FillRectangle(brush, areaLeft,
                        areaTop, (int)width, (int)height);
                using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(100, 0, 255, 0)))
                {
                    using (Pen pen = new Pen(brush1, 2))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        g.DrawRectangle(pen, areaLeft,
                                areaTop, (int)width, (int)height);
                    }
                }

                this.DrawGradation(g, deviceValue);
                brush.Dispose();
            }
        }

        /// <summary>
        /// Draws a vertical scale 50 pixels left of the area's left edge. It has end ticks at top and
        /// bottom, a longer middle tick, and four minor ticks in each half, so each half is split
        /// into fifths.
        /// </summary>
        private void DrawGradation(Graphics g, DeviceWaterLevelAreaValue deviceValue)
        {
            try
            {
                if(deviceValue == null)
                {
                    return;
                }
                if(this._channelInfo.ImageSize.Width == 0 || this._channelInfo.ImageSize.Height == 0)
                {
                    return;
                }

                double rateX = (double)this._channelInfo.ImageSize.Width / (double)this._displaySize.Width;
                double rateY = (double)this._channelInfo.ImageSize.Height / (double)this._displaySize.Height;
                double height;

                // Absolute area height in display pixels, computed the same way as in DrawArea.
                height = (double)deviceValue.StartAreaPoint.Y / rateY - (double)deviceValue.EndAreaPoint.Y / rateY;
                if (deviceValue.StartAreaPoint.Y < deviceValue.EndAreaPoint.Y)
                {
                    height = (double)deviceValue.EndAreaPoint.Y / rateY - (double)deviceValue.StartAreaPoint.Y / rateY;
                }

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, 0, 0, 255)))
                {
                    int startX, startY;
                    // The scale sits in a column from 20 to 40 pixels right of startX, which is 30
                    // to 10 pixels left of the area.
                    startX = (int)((double)Math.Min(deviceValue.StartAreaPoint.X, deviceValue.EndAreaPoint.X) / rateX) - 50;
                    startY = (int)((double)Math.Min(deviceValue.StartAreaPoint.Y, deviceValue.EndAreaPoint.Y) / rateY);
                    using (Pen pen = new Pen(brush, 2))
                    {
                        g.DrawLine(pen, startX + 20, startY, startX + 40, startY);
                        g.DrawLine(pen, startX + 20, startY + (int)height, startX + 40, startY + (int)height);
                        g.DrawLine(pen, startX + 30, startY, startX + 30, startY + (int)height);
                        g.DrawLine(pen, startX + 22, startY + (int)height / 2, startX + 37, startY + (int)height / 2);                
                        // Tick spacing uses integer division. A height of 100 gives a half of 50
                        // and a step of 10, so the minor ticks fall at 10, 20, 30, 40 and 60, 70,
                        // 80, 90, with the middle tick at 50. Remainders are dropped, so a height
                        // of 107 gives a half of 53 and a step of 10, and the lower ticks stop at
                        // 93.
                        for (int i = 1; i < 5; i++)
                        {
                            g.DrawLine(pen, startX + 25, startY + (int)height / 2 / 5 * i, startX + 35, startY + (int)height / 2 / 5 * i);
                            g.DrawLine(pen, startX + 25, startY + (int)height / 2 + (int)height / 2 / 5 * i, startX + 35, startY + (int)height / 2 + (int)height / 2 / 5 * i);
                        }
                    }                   

                    using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
                    {
                        using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(100, 0, 0, 255)))
                        {
                            SizeF size = new SizeF();
                            // MinAltitude is labelled at the bottom end and MaxAltitude at the
                            // top. Each label sits on a translucent blue box sized to its text, 5
                            // pixels left of startX and 8 pixels above its tick.
                            size = g.MeasureString(string.Format("{0}m", deviceValue.MinAltitude), font);
                            g.FillRectangle(brush1, startX - 5, startY + (int)height - 8, size.Width, size.Height);


                            size = g.MeasureString(string.Format("{0}m", deviceValue.MaxAltitude), font);
                            g.FillRectangle(brush1, startX - 5, startY - 8, size.Width, size.Height);
                        }

                        using (SolidBrush brush1 = new SolidBrush(Color.FromArgb(255, 0, 255, 0)))
                        {
                            g.DrawString(string.Format("{0}m", deviceValue.MinAltitude), font, brush1, startX - 5, startY + (int)height - 8);
                            g.DrawString(string.Format("{0}m", deviceValue.MaxAltitude), font, brush1, startX - 5, startY - 8);
                            brush1.Dispose();
                        }
                        font.Dispose();
                    }
                    brush.Dispose();
                }
            }
            catch(Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Draws the area being dragged only while IsAreaSetting is true. It uses StartAreaPoint
        /// and EndAreaPoint directly, since these are still display pixels.
        /// </summary>
        private void DrawAreaSetting(Graphics g)
        {
            if (!this.IsAreaSetting)
            {
                return;
            }

            using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, 255, 0, 0)))
            {
                using (Pen pen = new Pen(brush, 2))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    int width;
                    int height;

                    // The absolute size is used, and the rectangle is anchored at the top-left of
                    // the two points, so a drag up or to the left stays under the pointer.
                    if (this.StartAreaPoint.X > this.EndAreaPoint.X)
                    {
                        width = this.StartAreaPoint.X - this.EndAreaPoint.X;
                    }
                    else
                    {
                        width = this.EndAreaPoint.X - this.StartAreaPoint.X;
                    }

                    if (this.StartAreaPoint.Y > this.EndAreaPoint.Y)
                    {
                        height = this.StartAreaPoint.Y - this.EndAreaPoint.Y;
                    }
                    else
                    {
                        height = this.EndAreaPoint.Y - this.StartAreaPoint.Y;
                    }

                    g.DrawRectangle(pen, Math.Min(this.StartAreaPoint.X, this.EndAreaPoint.X), Math.Min(this.StartAreaPoint.Y, this.EndAreaPoint.Y), width, height);
                }
                brush.Dispose();
            }
        }

        /// <summary>
        /// Draws a three-line panel at the display's left edge, at y 25, 45 and 65: a status line,
        /// the current WaterDistance and the previous one. Each line sits on a translucent black
        /// box sized to its text. The panel is drawn on every render of this display, with or
        /// without a device.
        /// </summary>
        private void DrawInfoMessage(Graphics g)
        {
            int Posy = 1 * 25;
            using (Font font = new Font("Tahoma", 9, FontStyle.Regular))
            {
                using (SolidBrush brush = new SolidBrush(Color.White))
                {
                    using (Brush brushBack = new SolidBrush(Color.FromArgb(100, Color.Black)))
                    {
                        SizeF size = new SizeF();
                        size = g.MeasureString("수위 계측 중", font);
                        g.FillRectangle(brushBack, 1, Posy, size.Width, size.Height);
                        g.DrawString("수위 계측 중", font, brush, 1, Posy);

                        string strDistanceValue = string.Format("최근 수위: {0}m", this.WaterDistance);
                        size = g.MeasureString(strDistanceValue, font);
                        g.FillRectangle(brushBack, 1, Posy+20, size.Width, size.Height);
                        g.DrawString(strDistanceValue, font, brush, 1, Posy+20);

                        string strDistanceValue2 = string.Format("직전 수위: {0}m", this.BeforeWaterDistance.ToString());
                        size = g.MeasureString(strDistanceValue2, font);
                        g.FillRectangle(brushBack, 1, Posy + 40, size.Width, size.Height);
                        g.DrawString(strDistanceValue2, font, brush, 1, Posy + 40);

                        brushBack.Dispose();
                    }
                    brush.Dispose();
                }
                font.Dispose();
            }
        }

        /// <summary>
        /// Recursively deletes today's folder, named from the year and the two-digit month and day,
        /// under WaterLevel in the entry assembly's directory. A missing folder is skipped, and any
        /// failure is only logged.
        /// </summary>
        private void RemoveAllDirectory()
        {
            try
            {
                string folder = string.Format(@"WaterLevel\{0}{1}{2}", DateTime.Now.Year, DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00"));
                string path = string.Format(@"{0}\{1}", Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), folder);

                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Stamps the insert time first, so even a missing database file restarts Measurement's
        /// ten-minute wait. It then copies the capture into a dated folder under
        /// GlobalProperties.WaterLevelFolder, named by the current time to the second. Finally it
        /// writes the device, pixel level, distance and that path as one row.
        /// </summary>
        private void InsertDBData(string captureImagePath)
        {
            this._lastDbInsertTime = DateTime.Now;
            if(!File.Exists(WaterLevelConfiguration.DataBasePath))
            {
                LogWriter.WriteLogEntry(string.Format("DB Not Found: {0}", WaterLevelConfiguration.DataBasePath));
                return;
            }
            string today = string.Format("{0}{1}{2}", DateTime.Now.Year,
                        DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00"));

            string folder = string.Format(@"{0}\{1}", GlobalProperties.WaterLevelFolder, today);
            string imagePath = string.Format(@"{0}\{1}{2}{3}{4}{5}{6}.jpg", folder,
                DateTime.Now.Year, DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00"),
                DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"), DateTime.Now.Second.ToString("00"));

            if(!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            try
            {
                // A missing capture is skipped. File.Copy does not overwrite, so a second insert
                // within the same second throws here; the exception is logged and the row still
                // stores the path.
                if(File.Exists(captureImagePath))
                {
                    File.Copy(captureImagePath, imagePath);
                }
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            try
            {
                // SelectedDevice is not null here, because Measurement returns early without an
                // area value, and finding one needs a device. The backing fields hold the values
                // that Measurement has just set.
                WaterLevelDBData dbHelper = new WaterLevelDBData(this.SelectedDevice.DeviceID, this.SelectedDevice.DeviceName, this._waterPixelLevel, this._waterDistance, imagePath);
                try
                {
                    // The helper is disposed in finally, so it is released even when the insert
                    // throws.
                    dbHelper.InsertData();
                }
                finally
                {
                    dbHelper.Dispose();
                }
                dbHelper = null;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

        #region [ Events                                                        ]
        /// <summary>
        /// Runs on each render of any display, but only this instance's display is drawn. The
        /// Graphics wraps the device context from the event arguments and is disposed after
        /// drawing.
        /// </summary>
        private void VideoManager_BeforeDisplayStream(object sender, StreamDisplayEventArgs e)
        {
            if (e.DisplayID != this._displayID)
            {
                return;
            }
            using (Graphics g = Graphics.FromHdcInternal(e.DCHandle))
            {
                this.DrawWaterLevel(g);
            }
        }

        public event EventHandler ChangedDevice;
        /// <summary>
        /// Raised by the SelectedDevice setter after render events have been switched.
        /// </summary>
        private void OnChangedDevice()
        {
            if (this.ChangedDevice != null)
            {
                this.ChangedDevice(this, EventArgs.Empty);
            }
        }

        public event EventHandler UpdateMeasurement;
        /// <summary>
        /// UpdateDateTime is stamped before handlers run, so handlers can read the time of this
        /// update.
        /// </summary>
        public void OnUpdateMeasurement()
        {
            this.UpdateDateTime = DateTime.Now;
            if (this.UpdateMeasurement != null)
            {
                this.UpdateMeasurement(this, EventArgs.Empty);
            }
        }
        #endregion
    }
    #endregion
}
