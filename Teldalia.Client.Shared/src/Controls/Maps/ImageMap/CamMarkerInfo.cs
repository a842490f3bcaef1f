/*
 * Holds the state of one camera marker on an image map: its position, rotation, icon size,
 * selection, alarm and hover flags, and the GDI+ font, brushes and image used to draw it. The
 * display name and network address are read live from the attached Marker and its Device, with
 * fallbacks when parts are missing. The font, brush and image setters dispose the object they
 * replace, so the instance owns whatever is assigned to them, and Dispose releases every one of
 * them.
 */
using System;
using Teldalia.Common.Entities;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    public class CamMarkerInfo : IDisposable
    {
        /// <summary>
        /// With this constructor Marker stays null, so CameraName and NetAddress return an empty
        /// string.
        /// </summary>
        public CamMarkerInfo()
        {
            IconWidth = 16;
            IconHeight = 16;
        }

        /// <summary>
        /// Rotation and MarkerPoint are copied from the marker once, so later changes to the marker
        /// are not reflected here; marker must not be null.
        /// </summary>
        public CamMarkerInfo(Map parentMap, Marker marker)
        {
            ParentMap = parentMap;
            Marker = marker;
            Rotation = marker.Rotation;

            MarkerPoint = new Point(marker.PointX, marker.PointY);
            IconWidth = 16;
            IconHeight = 16;
        }

        static public int ALARM_MAX_COUNT = 10;

        private Boolean camSelect = false;

        private Point camPoint;

        public Point CamPoint
        {
            get { return camPoint; }
            set { camPoint = value; }
        }

        private Image m_cam;

        private Map parentMap;

        private Marker marker;

        private Boolean alarmEvent = false;

        private Point markerPoint;

        private EventTypeEnum eventType;

        private int rotation = 0;

        private int blinkCount = 0;

        public float iconWidth = 16f;

        public float iconHeight = 16f;

        public String CameraName
        {
            // An empty DisplayText falls back to the device name: DisplayText "" with a device
            // named "Gate" gives "Gate", while a null Device gives "".
            get { return marker == null ? "" : (marker.DisplayText == "" && marker.Device != null ? marker.Device.DeviceName : marker.DisplayText); }
        }

        public double CameraDistance
        {
            // Writes through to the device, so Marker and Marker.Device must both be set first.
            set
            {
                marker.Device.Distance = value;
            }
        }

        public float IconWidth
        {
            get { return iconWidth; }
            set { iconWidth = value; }
        }

        public Point MarkerPoint
        {
            get { return markerPoint; }
            set { markerPoint = value; }
        }

        public float IconHeight
        {
            get { return iconHeight; }
            set { iconHeight = value; }
        }

        public String NetAddress
        {
            // A device under a parent reports the parent's address rather than its own.
            get { return marker == null || marker.Device == null ? "" : (marker.Device.ParentDevice == null ? marker.Device.NetAddress : marker.Device.ParentDevice.NetAddress); }
        }

        public Boolean CamSelect
        {
            get { return camSelect; }
            set { camSelect = value; }
        }

        public Image CamImage
        {
            get { return m_cam; }
            // The old image is disposed before the new one is stored, and the icon size follows
            // the new image, so a 24x32 image sets IconWidth 24 and IconHeight 32; value must not
            // be null because its size is read.
            set
            {
                if (m_cam != null)
                {
                    m_cam.Dispose();
                    m_cam = null;
                }
                m_cam = value;
                iconWidth = value.Width;
                iconHeight = value.Height;
            }
        }

        public Map ParentMap
        {
            get { return parentMap; }
            set { parentMap = value; }
        }

        public Marker Marker
        {
            get { return marker; }
            set { marker = value; }
        }

        public Boolean AlarmEvent
        {
            get { return alarmEvent; }
            set { alarmEvent = value; }
        }

        public EventTypeEnum EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public int Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        bool isVisible = true;

        public Boolean IsVisible 
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        private Font markerFont = new Font("Tahoma", 8, FontStyle.Bold);

        public Font MarkerFont
        {
            get { return markerFont; }
            // The replaced font is disposed, so callers must not keep using it after assigning a
            // new one.
            set
            {
                if (markerFont != null)
                {
                    markerFont.Dispose();
                    markerFont = null;
                }
                markerFont = value;
            }
        }

        private SolidBrush markerBrush = new SolidBrush(Color.Red);

        public SolidBrush MarkerTextColor
        {
            get { return markerBrush; }
            // The getter hands out the brush this instance owns, so callers should not dispose it
            // themselves.
            set
            {
                if (markerBrush != null)
                {
                    markerBrush.Dispose();
                    markerBrush = null;
                }
                markerBrush = value;
            }
        }

        private SolidBrush blinkBrush = new SolidBrush(Color.Black);

        public SolidBrush BlinkTextColor
        {
            get { return blinkBrush; }
            set
            {
                if (blinkBrush != null)
                {
                    blinkBrush.Dispose();
                    blinkBrush = null;
                }
                blinkBrush = value;
            }
        }

        /// <summary>
        /// Has no setter and is released only in Dispose.
        /// </summary>
        private SolidBrush mouseOverBrush = new SolidBrush(Color.Green);

        public SolidBrush CurrentTextColor
        {
            // An alarm takes precedence over hover and alternates on BlinkCount parity: 2 gives
            // BlinkTextColor (black by default) and 3 gives MarkerTextColor (red by default);
            // without an alarm, hover gives green.
            get
            {
                if (AlarmEvent)
                {
                    return BlinkCount % 2 == 0 ? BlinkTextColor : MarkerTextColor;
                }

                return IsMouseOver ? mouseOverBrush : MarkerTextColor;
            }
        }

        public Boolean IsMouseOver { get; set; }

        public int BlinkCount
        {
            get { return blinkCount; }
            set { blinkCount = value; }
        }

        public String MarkerDirection
        {
            set
            {

                // Like CameraDistance, this needs Marker and Marker.Device to be non-null.
                marker.Device.MarkerDirection = value;
            }
        }

        public Boolean IsVisibleRelay { get; set; }

        #region IDisposable 멤버

        /// <summary>
        /// ParentMap and Marker are not disposed here; each resource is nulled after disposal, so a
        /// second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (markerFont != null) { markerFont.Dispose(); markerFont = null; }
            if (markerBrush != null) { markerBrush.Dispose(); markerBrush = null; }
            if (blinkBrush != null) { blinkBrush.Dispose(); blinkBrush = null; }
            if (mouseOverBrush != null) { mouseOverBrush.Dispose(); mouseOverBrush = null; }
            if (m_cam != null) { m_cam.Dispose(); m_cam = null; }
        }

        #endregion
    }
}
