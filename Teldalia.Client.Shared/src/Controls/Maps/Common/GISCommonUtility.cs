/*
 * Collects static helpers for the map screens. It holds fixed key strings, and it resolves map
 * pages and icons, preferring a copy under the startup folder's WebMaps directory and otherwise
 * building an address from the configured base URL. It translates between marker types, display
 * names and numeric codes, and converts zoom levels between the map services and VWorld through
 * fixed tables. It also sends HTTP lookups whose responses are picked apart by plain text
 * searching, computes a geodesic distance and captures a window through GDI. The class has no
 * fields, so settings are read through GlobalProperties on every access and the methods can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Drawing;

using System.IO;
using System.Media;
using System.Net;
using System.Reflection;

using System.Runtime.InteropServices;

using System.Text;

using System.Windows.Forms;
using Microsoft.Win32;
using Teldalia.Client.Shared.HelperClass.GIS;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;
	
namespace Teldalia.Client.Shared.Controls.Maps.Common
{
	public static class GISCommonUtility
	{
        /// <summary>
        /// Win32 imports used only by CaptureWindow; every DC or bitmap handle they hand out has to
        /// be given back through the matching ReleaseDC, DeleteDC or DeleteObject call, in the
        /// order CaptureWindow follows.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjectSource, int nXSrc, int nYSrc, int dwRop);
 
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);
 
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
 
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hDC);
 
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
 
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
 
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
 
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);
 
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowRect(IntPtr hWnd, ref CaptureRect rect);
 
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
 
        /// <summary>
        /// The fields are in RECT order (left, top, right, bottom), which GetWindowRect fills by
        /// reference through sequential layout; reordering them would swap the coordinates
        /// CaptureWindow reads.
        /// </summary>
        public struct CaptureRect
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// These fixed key strings are handed out through properties, so callers compare or pass
        /// these exact texts and editing one changes the key for every caller that reads it here.
        /// </summary>
        public static string String_DistanceMode
        {
            get { return "distanceMode"; }
        }

        public static string String_RadarCir1
        {
            get { return "RadarCir1"; }
        }

        public static string String_RadarCir2
        {
            get { return "RadarCir2"; }
        }

        public static string String_RadarCir3
        {
            get { return "RadarCir3"; }
        }

        public static string String_RadarCir4
        {
            get { return "RadarCir4"; }
        }

        public static string String_RadarCir5
        {
            get { return "RadarCir5"; }
        }

        public static string String_RadarLineY
        {
            get { return "RadarLineY"; }
        }

        public static string String_RadarLineY2
        {
            get { return "RadarLineY2"; }
        }

        public static string String_RadarLineX
        {
            get { return "RadarLineX"; }
        }

        public static string String_RadarLineX2
        {
            get { return "RadarLineX2"; }
        }

        public static string String_DrawWidePolygonArea
        {
            get { return "DrawWidePolygonArea"; }
        }

        public static string String_MarkerInRadar
        {
            get { return "MarkerInRadar"; }
        }



        public static string String_MouseMove
        {
            get { return "MouseMove"; }
        }



        /// <summary>
        /// Unlike its neighbours this text comes from the resource file, so its value can differ
        /// with the UI culture the resources are loaded for.
        /// </summary>
        public static string String_mapClick
        {
            get { return Resources.GISMapClick; }
        }


        /// <summary>
        /// Members ending in _Arg are composite format strings with one {0} slot for string.Format;
        /// for example string.Format(String_TrackingLine_Arg, 3) gives TrackingLine3.
        /// </summary>
        public static string String_AutoStartRadar_Arg
        {
            get { return "AutoStartRadar{0}"; }
        }

        public static string String_TrackingLine_Arg
        {
            get { return "TrackingLine{0}"; }
        }

        public static string String_Distance_Arg
        {
            get { return "Distance{0}"; }
        }

        public static string String_RadarCompassPolygon
        {
            get { return "RadarCompassPolygon"; }
        }

        public static string String_SmartCenterCarNumber_Arg
        {
            get { return "CarNumber{0}"; }
        }

        public static string String_DistanceSearch
        {
            get { return "Search"; }
        }

        public static string String_ShowProximitySetting
        {
            get { return "ShowProximitySetting"; }
        }

        public static string String_AdministrativeDistricts
        {
            get { return "AdministrativeDistricts"; }
        }

        public static string String_ViewCameraRange
        {
            get { return "ViewCameraRange"; }
        }

        /// <summary>
        /// Like the _Arg members this holds a {0} slot even though its name lacks the suffix, so
        /// callers have to format it before using it as a key.
        /// </summary>
        public static string String_AutoProximityLine
        {
            get { return "AutoProximity{0}"; }
        }

        public static int LimitLength
        {
            get { return 20; }
        }

        /// <summary>
        /// Takes the entry assembly's full path and cuts it at the last backslash, leaving the
        /// folder with no trailing separator; a path of C:\App\Client.exe gives C:\App.
        /// </summary>
        public static string CurrentFolder
        {
            get
            {
                string f = Assembly.GetEntryAssembly().Location;
                f = f.Substring(0, f.LastIndexOf("\\", StringComparison.Ordinal));
                return f;
            }
        }

        /// <summary>
        /// Read from application settings on every access; if the read throws, the fixed fallback
        /// is returned instead. GetBasicURL appends file names straight onto this value, so it
        /// needs a trailing slash, as the fallback has.
        /// </summary>
        public static string BasicURL
        {
            get
            {
                try
                {
                    return GlobalProperties.GetApplicationSettingByName("BasicURL");
                }
                catch
                {
                    return @"http://maps.example/";        
                }
            }
        }

        /// <summary>
        /// The WebMaps folder under the startup folder; GetBasicURL, both GetImageURL string
        /// overloads and GetRelayImageURL look for local pages and icons here.
        /// </summary>
        public static string BasicLocalPath
        {
            get
            {
                return Path.Combine(GlobalProperties.StartupFolder, "WebMaps");
            }
        }

        /// <summary>
        /// When the file exists locally the full local path comes back, which is rooted; a web
        /// result is not rooted, and IsLocalMap and GetImageURL tell the two kinds apart with
        /// Path.IsPathRooted.
        /// </summary>
        public static string GetBasicURL(string fileName, bool option)
        {
            //로컬 파일을 체크하고 없으면 http에서 받아온다. 
            if (File.Exists(Path.Combine(BasicLocalPath, fileName)))
                return Path.Combine(BasicLocalPath, fileName);

            // The company query string is added only on the web branch, so a local file path
            // returned above never carries it; for option false the result is just BasicURL
            // followed by the file name.
            string companyQueryString = option ? "?Company=examplecorp" : string.Empty;
            return BasicURL + fileName + companyQueryString;
        }

        public static string ImageFolderName
        {
            get { return "images"; }
        }

        /// <summary>
        /// Only the local branch of GetBasicURL yields a rooted path; an unsupported map type gives
        /// an empty string, which IsPathRooted reports as not rooted, so that case counts as not
        /// local.
        /// </summary>
        public static bool IsLocalMap(GISClientMapType type)
        {
            return Path.IsPathRooted(GetMapURL(type));
        }

        public static string GetMapURL(GISClientMapType type)
        {
            return GetMapURL(type, false);
        }

        /// <summary>
        /// Each supported map type maps to one HTML page name passed through GetBasicURL; any other
        /// enum value leaves url empty, and the check below returns string.Empty for it.
        /// </summary>
        public static string GetMapURL(GISClientMapType type, bool option)
        {
            var url = string.Empty;
            switch (type)
            {
                case GISClientMapType.NaverMap:
                    url = GetBasicURL("NaverMap.html", option);
                    break;
                case GISClientMapType.DaumMap:
                    url = GetBasicURL("DaumMap.html", option);
                    break;
                case GISClientMapType.GoogleMap:
                    url = GetBasicURL("GoogleMap.html", option);
                    break;
                case GISClientMapType.VWorld3DMap:
                    url = GetBasicURL("VWorldMap.html", option);
                    break;
                case GISClientMapType.GoogleEarth:
                    url = GetBasicURL("GoogleEarthMap.html", option);
                    break;
            }
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            return url;
        }

        /// <summary>
        /// Resolves the map page first, without the company option, and lets the string overload
        /// decide between a local icon beside that page and a web address.
        /// </summary>
        public static string GetImageURL(GISClientMapType type, ImageKind image)
        {
            var mapURL = GetMapURL(type);
            return GetImageURL(mapURL, image);
        }

        /// <summary>
        /// Maps an ImageKind to a bare file name with no folder; a value without a case returns an
        /// empty string, which GetImageURL treats as no image.
        /// </summary>
        public static string GetImageFile(ImageKind image)
        {
            var imageURL = string.Empty;
            switch (image)
            {
                case ImageKind.RadarAlarm:
                    imageURL = "gis_Radar_Alarm.gif";
                    break;
                case ImageKind.RadarAlarmPoliceCar:
                    imageURL = "gis_Police_Car.gif";
                    break;
                case ImageKind.RadarAlarmPoliceAlarm:
                    imageURL = "gis_Radar_Alarm_Siren.gif";
                    break;
                case ImageKind.RadarAlarmWater:
                    imageURL = "gis_Radar_Alarm_Water.gif";
                    break;
                case ImageKind.RadarAlarmWaterBridge:
                    imageURL = "gis_Radar_Water.gif";
                    break;
                case ImageKind.SelectedPoint:
                    imageURL = "gis_Selected_Map.png";
                    break;
                case ImageKind.SelectedMiddlePoint:
                    imageURL = "gis_Selected_Middle_Map.png";
                    break;
                case ImageKind.SelectedBigPoint:
                    imageURL = "gis_Selected_Big_Map.png";
                    break;
                case ImageKind.SOSCallEvent:
                    imageURL = "gis_childrenwalk.png";
                    break;
                case ImageKind.DistanceSearch:
                    imageURL = "DistanceSearchTest.png";
                    break;
                case ImageKind.Mobile:
                    imageURL = "gis_Mobile.png";
                    break;
            }
            return imageURL;
        }

        /// <summary>
        /// An empty file name from GetImageFile short-circuits to an empty result before any path
        /// or URI work is done.
        /// </summary>
        public static string GetImageURL(string mapURL, ImageKind image)
        {
            var imageURL = GetImageFile(image);
            if (string.IsNullOrEmpty(imageURL))
            {
                return string.Empty;
            }

            // A rooted mapURL means the page was found on disk, so the icon is first looked for in
            // an images folder next to that page; if it is missing there, control falls to the web
            // address below.
            if (Path.IsPathRooted(mapURL))
            {
                var localFile = Path.Combine(Path.Combine(Path.GetDirectoryName(mapURL), ImageFolderName), imageURL);
                if (File.Exists(localFile))
                {
                    return localFile;
                }
            }

            // A file path can't serve as a URI base, so BasicURL stands in when mapURL is rooted.
            // Assigning Path replaces the base's whole path while keeping scheme, host and any
            // query; a base path of /web/NaverMap.html with SelectedPoint becomes
            // /images/gis_Selected_Map.png.
            var ub = new UriBuilder(Path.IsPathRooted(mapURL) ? BasicURL : mapURL);
            ub.Path = string.Format("{0}/{1}", ImageFolderName, imageURL);
            return ub.ToString();
        }

        /// <summary>
        /// Starts from the CCTV icon, so GIS_CCTV and any marker type without a case of its own
        /// keep it; a null marker gets the unknown icon instead.
        /// </summary>
        public static string GetImageURL(string mapURL, Marker marker)
        {
            var imageURL = "gis_CCTV.png";
            if (marker != null)
            {
                switch (marker.MarkerType)
                {
                    case MarkerType.GIS_IllegalParking:
                        imageURL = "gis_Recognition.png";
                        break;
                    case MarkerType.GIS_Tracking:
                        imageURL = "gis_Tracking.png";
                        break;
                    case MarkerType.GIS_IllegalTrash:
                        imageURL = "gis_Waste.png";
                        break;
                    case MarkerType.GIS_ChildrenProtection:
                        imageURL = "gis_Children_Protection.png";
                        break;
                    case MarkerType.GIS_Fire:
                        imageURL = "gis_Fire.png";
                        break;
                    case MarkerType.GIS_ForestFire:
                        imageURL = "gis_Forest_Fire.png";
                        break;
                    case MarkerType.GIS_LoadCCTV:
                        imageURL = "gis_Load.png";
                        break;
                    case MarkerType.GIS_ParkCCTV:
                        imageURL = "gis_Park.png";
                        break;
                    case MarkerType.GIS_MultiPurpose:
                        imageURL = "gis_Multi_Purpose.png";
                        break;
                    // A facility marker with a FacilityType returns that type's own icon URL at
                    // once, skipping both the local-folder check and the web fallback below;
                    // without a FacilityType it falls through with the CCTV icon.
                    case MarkerType.GIS_Facility:
                        if (marker.MarkerType == MarkerType.GIS_Facility && marker.FacilityType != null)
                        {
                            return marker.FacilityType.FacilityIconUrl;
                        }
                        break;
                }
            }
            else
            {
                imageURL = "gis_Unknown.png";

            }

            if (string.IsNullOrEmpty(imageURL))
            {
                return string.Empty;
            }

            // Unlike the ImageKind overload, this one checks the images folder under
            // BasicLocalPath rather than the folder beside mapURL, so a local icon is used whether
            // or not the map page itself is local.
            if (Directory.Exists(Path.Combine(BasicLocalPath, ImageFolderName)) &&
                File.Exists(Path.Combine(Path.Combine(BasicLocalPath, ImageFolderName), imageURL)))
            {
				return Path.Combine(Path.Combine(BasicLocalPath, ImageFolderName), imageURL);
            }
			
            // Same web fallback as the ImageKind overload: a rooted mapURL is swapped for
            // BasicURL, and the images path replaces the base's path.
            var ub = new UriBuilder(Path.IsPathRooted(mapURL) ? BasicURL : mapURL);
            ub.Path = string.Format("{0}/{1}", ImageFolderName, imageURL);
            return ub.ToString();
        }

        /// <summary>
        /// Read from settings on every access, with a fixed fallback when the read throws;
        /// NaverNameSearch puts the result in its key parameter.
        /// </summary>
        public static string NaverSearchKey
        {
            get
            {
                try
                {
                    return GlobalProperties.GetApplicationSettingByName("NaverSearchKey");
                }
                catch 
                {

                    return "YOUR_NAVER_SEARCH_KEY";
                }
            }
        }

        /// <summary>
        /// Same read-with-fallback pattern as NaverSearchKey; the Daum address search, the reverse
        /// lookup and the coordinate transform all read it, and GetWGS84Point also shows it when a
        /// reply can't be parsed.
        /// </summary>
        public static string DaumSearchKey
        {
            get
            {

                try
                {
                    return GlobalProperties.GetApplicationSettingByName("DaumSearchKey");
                }
                catch
                {
                    return "YOUR_DAUM_SEARCH_KEY";
                }


            }
        }

        /// <summary>
        /// Convert.ToBoolean on text accepts only true or false in any letter case and gives false
        /// for null; any other text throws and, like a failed settings read, lands in the catch
        /// that returns false.
        /// </summary>
        public static bool VisibleGISScriptCount
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(GlobalProperties.GetApplicationSettingByName("VisibleGISScriptCount"));
                }
                catch
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// The marker itself must not be null, since DisplayText is read before the try. For
        /// facility markers the first facility value's attribute title replaces it; an empty
        /// FacilityValues list or a null attribute throws inside the try, which keeps the display
        /// text.
        /// </summary>
        public static string GetMarkerName(Marker marker)
        {
            var markerName = marker.DisplayText;
            try
            {
                if (marker.MarkerType == MarkerType.GIS_Facility)
                {
                    var facilityValue = marker.FacilityValues[0];
                    var facilityAttribute = facilityValue.FacilityAttributes;
                    markerName = string.Format("{0}", facilityAttribute.AttributeTitle);
                }
            }
            catch
            {
            }
            // A null title formats to an empty string, so it reaches this fallback too; a marker
            // with ID 42 and no usable name becomes MarkerID:42.
            if (string.IsNullOrEmpty(markerName))
            {
                markerName = string.Format("MarkerID:{0}", marker.MarkerID);
            }
            return markerName;
        }

        /// <summary>
        /// Any exception while reading the SmartPolice display name, such as a null localData or
        /// SmartPolice, is logged and turned into an empty string.
        /// </summary>
        public static string GetMarkerName(SmartPoliceLocalData localData)
        {
            try
            {
                return localData.SmartPolice.DisplayName;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Formats the enum member's name straight into a .gif file name under the local images
        /// folder, so GIS_Fire gives BasicLocalPath\images\gis_Fire_Relay.gif. The file's existence
        /// is not checked, and marker types without a branch get an empty string.
        /// </summary>
        public static string GetRelayImageURL(MarkerType markerType)
        {
            if (markerType == MarkerType.GIS_CCTV)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_CCTV_Relay);
            }
            if (markerType == MarkerType.GIS_IllegalParking)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Recognition_Relay);
            }
            if (markerType == MarkerType.GIS_Tracking)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Tracking_Relay);
            }
            if (markerType == MarkerType.GIS_IllegalTrash)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Waste_Relay);
            }
            if (markerType == MarkerType.GIS_ChildrenProtection)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Children_Protection_Relay);
            }
            if (markerType == MarkerType.GIS_Fire)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Fire_Relay);
            }
            if (markerType == MarkerType.GIS_ForestFire)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Forest_Fire_Relay);
            }
            if (markerType == MarkerType.GIS_LoadCCTV)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Load_Relay);
            }
            if (markerType == MarkerType.GIS_ParkCCTV)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Park_Relay);
            }
            if (markerType == MarkerType.GIS_MultiPurpose)
            {
                return string.Format(@"{0}\{1}\{2}.gif", BasicLocalPath, ImageFolderName, RelayImageKind.gis_Multi_Purpose_Relay);
            }

            return string.Empty;
        }

        /// <summary>
        /// Compares against the localized type names from the resource file by exact,
        /// case-sensitive equality; text matching none of them, including null, falls back to
        /// GIS_CCTV, the same result as the camera name itself.
        /// </summary>
        public static MarkerType GetMarkerType(string markerTypeName)
        {
            if (markerTypeName == Resources.GISTypeCamera)
            {
                return MarkerType.GIS_CCTV;
            }
            if (markerTypeName == Resources.GISTypeRecognition)
            {
                return MarkerType.GIS_IllegalParking;
            }
            if (markerTypeName == Resources.GISTypeTracking)
            {
                return MarkerType.GIS_Tracking;
            }
            if (markerTypeName == Resources.GISTypeWaste)
            {
                return MarkerType.GIS_IllegalTrash;
            }
            if (markerTypeName == Resources.GISTypeChildrenProtection)
            {
                return MarkerType.GIS_ChildrenProtection;
            }
            if (markerTypeName == Resources.GISTypeFire)
            {
                return MarkerType.GIS_Fire;
            }
            if (markerTypeName == Resources.GISTypeForestFire)
            {
                return MarkerType.GIS_ForestFire;
            }
            if (markerTypeName == Resources.GISTypeLoad)
            {
                return MarkerType.GIS_LoadCCTV;
            }
            if (markerTypeName == Resources.GISTypePark)
            {
                return MarkerType.GIS_ParkCCTV;
            }
            if (markerTypeName == Resources.GISTypeMultiPurpose)
            {
                return MarkerType.GIS_MultiPurpose;
            }

            return MarkerType.GIS_CCTV;
        }

        /// <summary>
        /// Reverse of GetMarkerType for the ten listed types; any other type, such as GIS_Facility,
        /// gets the camera name, so a round trip through both methods turns it into GIS_CCTV.
        /// </summary>
        public static string GetMarkerTypeName(MarkerType markerType)
        {
            if (markerType == MarkerType.GIS_CCTV)
            {
                return Resources.GISTypeCamera;
            }
            if (markerType == MarkerType.GIS_IllegalParking)
            {
                return Resources.GISTypeRecognition;
            }
            if (markerType == MarkerType.GIS_Tracking)
            {
                return Resources.GISTypeTracking;
            }
            if (markerType == MarkerType.GIS_IllegalTrash)
            {
                return Resources.GISTypeWaste;
            }
            if (markerType == MarkerType.GIS_ChildrenProtection)
            {
                return Resources.GISTypeChildrenProtection;
            }
            if (markerType == MarkerType.GIS_Fire)
            {
                return Resources.GISTypeFire;
            }
            if (markerType == MarkerType.GIS_ForestFire)
            {
                return Resources.GISTypeForestFire;
            }
            if (markerType == MarkerType.GIS_LoadCCTV)
            {
                return Resources.GISTypeLoad;
            }
            if (markerType == MarkerType.GIS_ParkCCTV)
            {
                return Resources.GISTypePark;
            }
            if (markerType == MarkerType.GIS_MultiPurpose)
            {
                return Resources.GISTypeMultiPurpose;
            }
            return Resources.GISTypeCamera;
        }

        /// <summary>
        /// Gives the ten listed types the literal codes 0 to 9 in the same order as
        /// GetMarkerTypeName and 10 to any other type such as GIS_Facility. A null marker throws on
        /// the first comparison.
        /// </summary>
        public static int GetVESMarkerType(Marker marker)
        {
            if (marker.MarkerType == MarkerType.GIS_CCTV)
            {
                return 0;
            }
            if (marker.MarkerType == MarkerType.GIS_IllegalParking)
            {
                return 1;
            }
            if (marker.MarkerType == MarkerType.GIS_Tracking)
            {
                return 2;
            }
            if (marker.MarkerType == MarkerType.GIS_IllegalTrash)
            {
                return 3;
            }
            if (marker.MarkerType == MarkerType.GIS_ChildrenProtection)
            {
                return 4;
            }
            if (marker.MarkerType == MarkerType.GIS_Fire)
            {
                return 5;
            }
            if (marker.MarkerType == MarkerType.GIS_ForestFire)
            {
                return 6;
            }
            if (marker.MarkerType == MarkerType.GIS_LoadCCTV)
            {
                return 7;
            }
            if (marker.MarkerType == MarkerType.GIS_ParkCCTV)
            {
                return 8;
            }
            if (marker.MarkerType == MarkerType.GIS_MultiPurpose)
            {
                return 9;
            }

            return 10;
        }

        /// <summary>
        /// Reads the CurrentVersion text under the machine-wide registry key and parses only the
        /// digits before the first comma. Null comes back when the key or value is missing, when
        /// the text has no comma or starts with one, or when the leading part is not an integer.
        /// </summary>
        public static int? GetFlashPlayerVersion()
        {
            using (var rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Macromedia\FlashPlayer"))
            {
                if (rk != null)
                {
                    var st = rk.GetValue("CurrentVersion") as string;
                    if (!string.IsNullOrEmpty(st))
                    {
                        var x = st.IndexOf(",", StringComparison.Ordinal);
                        int v;
                        if (x > 0 && int.TryParse(st.Substring(0, x), out v))
                        {
                            return v;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the file is missing. Play starts playback on another thread, and any
        /// exception raised while loading or starting it is logged with the file path rather than
        /// thrown to the caller.
        /// </summary>
        public static void PlaySound(string soundLocation)
        {
            if (File.Exists(soundLocation))
            {
                try
                {
                    var soundPlayer = new SoundPlayer();
                    soundPlayer.SoundLocation = soundLocation;
                    soundPlayer.Play();
                    soundPlayer.Dispose();
                    soundPlayer = null;
                }
                catch
                {
                    LogWriter.WriteLogEntry(string.Format("Can't play sound : {0}", soundLocation));
                }
            }
        }

        /// <summary>
        /// Table lookup from a Naver level to a VWorld value: level 14 gives the smallest value,
        /// 262, and each lower level roughly doubles it, up to 1936210 at level 1. Levels outside 1
        /// to 14 get 1000.
        /// </summary>
        public static double GetVWorldZoomLevelofNaver(int naverZoomLevel)
        {
            switch (naverZoomLevel)
            {
                case 14:
                    return 262d;
                case 13:
                    return 503d;
                case 12:
                    return 958d;
                case 11:
                    return 1919d;
                case 10:
                    return 3700d;
                case 9:
                    return 7111d;
                case 8:
                    return 14980d;
                case 7:
                    return 29370d;
                case 6:
                    return 58020d;
                case 5:
                    return 124430d;
                case 4:
                    return 229030d;
                case 3:
                    return 424050d;
                case 2:
                    return 937420d;
                case 1:
                    return 1936210d;
                default:
                    return 1000;
            }
        }

        /// <summary>
        /// Holds the same values as the Naver table in reverse level order, so Daum level d gives
        /// what Naver level 15 - d gives; Daum 1 and Naver 14 both give 262. Levels outside 1 to 14
        /// get 1000.
        /// </summary>
        public static double GetVWorldZoomLevelofDaum(int daumZoomLevel)
        {
            switch (daumZoomLevel)
            {
                case 1:
                    return 262d;
                case 2:
                    return 503d;
                case 3:
                    return 958d;
                case 4:
                    return 1919d;
                case 5:
                    return 3700d;
                case 6:
                    return 7111d;
                case 7:
                    return 14980d;
                case 8:
                    return 29370d;
                case 9:
                    return 58020d;
                case 10:
                    return 124430d;
                case 11:
                    return 229030d;
                case 12:
                    return 424050d;
                case 13:
                    return 937420d;
                case 14:
                    return 1936210d;
                default:
                    return 1000d;
            }
        }

        /// <summary>
        /// Covers levels 0 to 19, with higher levels giving smaller values, from 247 at level 19 up
        /// to 26631000 at level 0; any other level gets 1000.
        /// </summary>
        public static double GetVWorldZoomLevelofGoogleMap(int googleZoomLevel)
        {
            switch (googleZoomLevel)
            {
                case 19:
                    return 247;
                case 18:
                    return 470;
                case 17:
                    return 922;
                case 16:
                    return 1902;
                case 15:
                    return 3858;
                case 14:
                    return 7365;
                case 13:
                    return 16270;
                case 12:
                    return 27890;
                case 11:
                    return 52220;
                case 10:
                    return 116920;
                case 9:
                    return 204520;
                case 8:
                    return 403880;
                case 7:
                    return 871230;
                case 6:
                    return 1896960;
                case 5:
                    return 4165630;
                case 4:
                    return 4432000;
                case 3:
                    return 6601000;
                case 2:
                    return 10497000;
                case 1:
                    return 16718000;
                case 0:
                    return 26631000;
                default:
                    return 1000;
            }
        }

        /// <summary>
        /// Finds the band (lower, upper] holding the value, where each upper edge is an entry of
        /// the Naver table, and returns that band's level; 3000 lies in (1919, 3700] and gives 10,
        /// which the table maps back to 3700. Zero, negatives and values above 1936210 fall through
        /// to 1.
        /// </summary>
        public static int GetNaverZoomLevelofVWorld(double vWorldAltitude)
        {
            if (vWorldAltitude > 0 && vWorldAltitude <= 262)
            {
                return 14;
            }
            if (vWorldAltitude > 262 && vWorldAltitude <= 503)
            {
                return 13;
            }
            if (vWorldAltitude > 503 && vWorldAltitude <= 958)
            {
                return 12;
            }
            if (vWorldAltitude > 958 && vWorldAltitude <= 1919)
            {
                return 11;
            }
            if (vWorldAltitude > 1919 && vWorldAltitude <= 3700)
            {
                return 10;
            }
            if (vWorldAltitude > 3700 && vWorldAltitude <= 7111)
            {
                return 9;
            }
            if (vWorldAltitude > 7111 && vWorldAltitude <= 14980)
            {
                return 9;
            }
            if (vWorldAltitude > 14980 && vWorldAltitude <= 29370)
            {
                return 8;
            }
            if (vWorldAltitude > 29370 && vWorldAltitude <= 58020)
            {
                return 7;
            }
            if (vWorldAltitude > 58020 && vWorldAltitude <= 124430)
            {
                return 6;
            }
            if (vWorldAltitude > 124430 && vWorldAltitude <= 229030)
            {
                return 5;
            }
            if (vWorldAltitude > 229030 && vWorldAltitude <= 424050)
            {
                return 4;
            }
            if (vWorldAltitude > 424050 && vWorldAltitude <= 937420)
            {
                return 3;
            }
            if (vWorldAltitude > 937420 && vWorldAltitude <= 1936210)
            {
                return 2;
            }

            return 1;
        }

        /// <summary>
        /// Uses the same bands as the Naver conversion but counts levels upward from 0 for the
        /// smallest band; 500 lies in (262, 503] and gives 1. Zero, negatives and values above
        /// 1936210 give 13.
        /// </summary>
        public static int GetDaumZoomLevelofVWorld(double vWorldAltitude)
        {
            if (vWorldAltitude > 0 && vWorldAltitude <= 262)
            {
                return 0;
            }
            if (vWorldAltitude > 262 && vWorldAltitude <= 503)
            {
                return 1;
            }
            if (vWorldAltitude > 503 && vWorldAltitude <= 958)
            {
                return 2;
            }
            if (vWorldAltitude > 958 && vWorldAltitude <= 1919)
            {
                return 3;
            }
            if (vWorldAltitude > 1919 && vWorldAltitude <= 3700)
            {
                return 4;
            }
            if (vWorldAltitude > 3700 && vWorldAltitude <= 7111)
            {
                return 5;
            }
            if (vWorldAltitude > 7111 && vWorldAltitude <= 14980)
            {
                return 5;
            }
            if (vWorldAltitude > 14980 && vWorldAltitude <= 29370)
            {
                return 6;
            }
            if (vWorldAltitude > 29370 && vWorldAltitude <= 58020)
            {
                return 7;
            }
            if (vWorldAltitude > 58020 && vWorldAltitude <= 124430)
            {
                return 8;
            }
            if (vWorldAltitude > 124430 && vWorldAltitude <= 229030)
            {
                return 9;
            }
            if (vWorldAltitude > 229030 && vWorldAltitude <= 424050)
            {
                return 10;
            }
            if (vWorldAltitude > 424050 && vWorldAltitude <= 937420)
            {
                return 11;
            }
            if (vWorldAltitude > 937420 && vWorldAltitude <= 1936210)
            {
                return 12;
            }

            return 13;
        }

        /// <summary>
        /// Walks upward through bands (lower, upper] and returns the Google level for the band;
        /// 5000 lies in (3858, 7365] and gives 14, which GetVWorldZoomLevelofGoogleMap maps back to
        /// 7365. Zero, negatives and values above 26631000 give 1.
        /// </summary>
        public static int GetGoogleMapZoomLevelofVWorld(double vWorldAltitude)
        {
            if (vWorldAltitude > 0 && vWorldAltitude <= 247)
            {
                return 19;
            }
            if (vWorldAltitude > 247 && vWorldAltitude <= 470)
            {
                return 18;
            }
            if (vWorldAltitude > 470 && vWorldAltitude <= 922)
            {
                return 17;
            }
            if (vWorldAltitude > 922 && vWorldAltitude <= 1902)
            {
                return 16;
            }
            if (vWorldAltitude > 1902 && vWorldAltitude <= 3858)
            {
                return 15;
            }
            if (vWorldAltitude > 3858 && vWorldAltitude <= 7365)
            {
                return 14;
            }
            if (vWorldAltitude > 7365 && vWorldAltitude <= 16270)
            {
                return 13;
            }
            if (vWorldAltitude > 16270 && vWorldAltitude <= 28890)
            {
                return 12;
            }
            if (vWorldAltitude > 28890 && vWorldAltitude <= 52220)
            {
                return 11;
            }
            if (vWorldAltitude > 52220 && vWorldAltitude <= 116920)
            {
                return 10;
            }
            if (vWorldAltitude > 116920 && vWorldAltitude <= 204520)
            {
                return 9;
            }
            if (vWorldAltitude > 204520 && vWorldAltitude <= 403880)
            {
                return 8;
            }
            if (vWorldAltitude > 403880 && vWorldAltitude <= 871230)
            {
                return 7;
            }
            if (vWorldAltitude > 871230 && vWorldAltitude <= 1896960)
            {
                return 6;
            }
            if (vWorldAltitude > 1896960 && vWorldAltitude <= 4165630)
            {
                return 5;
            }
            if (vWorldAltitude > 4165630 && vWorldAltitude <= 4432000)
            {
                return 4;
            }
            if (vWorldAltitude > 4432000 && vWorldAltitude <= 6601000)
            {
                return 3;
            }
            if (vWorldAltitude > 6601000 && vWorldAltitude <= 10497000)
            {
                return 2;
            }
            if (vWorldAltitude > 10497000 && vWorldAltitude <= 16718000)
            {
                return 1;
            }
            if (vWorldAltitude > 16718000 && vWorldAltitude <= 26631000)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Percent-encodes every UTF-8 byte of the name, letters included, as % followed by
        /// uppercase hex, so A becomes %41 and a three-byte character becomes three such groups. It
        /// then asks for ten local results starting at the first and hands the response to
        /// GetWebPOSTRequest.
        /// </summary>
        public static List<GISWebSearch> NaverNameSearch(string searchName)
        {
            var bytes = Encoding.UTF8.GetBytes(searchName);
            var query = string.Empty;
            for (var i = 0; i < bytes.Length; i++)
            {
                query = query + "%" + string.Format("{0:X}", Convert.ToInt32(bytes[i]));
            }
            // The local starts as fixed text and is then overwritten by NaverSearchKey, whose own
            // fallback is that same text.
            var key = @"YOUR_NAVER_SEARCH_KEY";
            key = NaverSearchKey;
            var url = string.Format(@"http://openapi.naver.com/search?key={0}&query={1}&target=local&start=1&display=10", key, query);
            return GetWebPOSTRequest(url, GISClientMapType.NaverMap, GISWebSearch.GISWebSearchType.NameSearch);
        }

        /// <summary>
        /// Encodes the address the same way as NaverNameSearch and asks the Daum
        /// address-to-coordinate service for XML; because the map type is DaumMap,
        /// GetWebPOSTRequest sends this one as a GET.
        /// </summary>
        public static List<GISWebSearch> DaumAddressSearch(string addressName)
        {
            var bytes = Encoding.UTF8.GetBytes(addressName);
            var query = string.Empty;
            for (var i = 0; i < bytes.Length; i++)
            {
                query = query + "%" + string.Format("{0:X}", Convert.ToInt32(bytes[i]));
            }
            var key = @"YOUR_DAUM_SEARCH_KEY";
            key = DaumSearchKey;
            var url = string.Format(@"http://apis.daum.net/local/geo/addr2coord?apikey={0}&q={1}&output=xml", key, query);
            return GetWebPOSTRequest(url, GISClientMapType.DaumMap, GISWebSearch.GISWebSearchType.AddressSearch);
        }

        /// <summary>
        /// The map type picks the verb: DaumMap goes out as a plain GET, and every other type as a
        /// form POST with a fixed body. Either way the whole response is read as text and cut into
        /// one GISWebSearch per item. Request and network errors are not caught here, only parsing
        /// failures are.
        /// </summary>
        public static List<GISWebSearch> GetWebPOSTRequest(string searchRequest,
                                                           GISClientMapType mapType,
                                                           GISWebSearch.GISWebSearchType searchType)
        {
            string content;
            if (mapType == GISClientMapType.DaumMap)
            {
                var getRequest = (HttpWebRequest)WebRequest.Create(searchRequest);
                getRequest.Method = "GET";
                // This branch reads the body as UTF-8 explicitly; the POST branch below relies on
                // StreamReader's default, which is also UTF-8 unless a byte order mark says
                // otherwise.
                var getResponse = (HttpWebResponse)getRequest.GetResponse();
                var sr = new StreamReader(getResponse.GetResponseStream(), Encoding.UTF8);
                content = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                sr = null;
                getResponse.Close();
                getResponse = null;
                getRequest = null;
            }
            else
            {
                // ContentLength is set to the body's byte count before GetRequestStream opens the
                // stream, since the length can't be changed once writing has begun.
                var data = Encoding.UTF8.GetBytes(@"table=notice&page=2&order=time");
                WebRequest request = (HttpWebRequest)WebRequest.Create(searchRequest);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                var stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                // GetResponse is where the request is actually completed; HttpWebRequest throws
                // WebException here for error status codes, and this method lets it propagate.
                WebResponse response = (HttpWebResponse)request.GetResponse();
                var dataStream = response.GetResponseStream();
                using (var reader = new StreamReader(dataStream))
                {
                    content = reader.ReadToEnd();
                    response.Close();
                }                
            }

            var rssStart = content.IndexOf("<rss ", StringComparison.Ordinal);
            var firstItemStart = content.IndexOf("<item>", StringComparison.Ordinal);
            var channelEnd = content.IndexOf("</channel>", StringComparison.Ordinal);

            var itemsText = string.Empty;
            var srList = new List<GISWebSearch>();
            try
            {
                // The length works out to channelEnd - firstItemStart, so this keeps the text from
                // the first "<item>" up to "</channel>". For example, with firstItemStart = 120 and
                // channelEnd = 980 that is 860 characters. If either marker is missing, IndexOf gives -1 and Substring throws.
                // The catch then returns an empty list rather than failing the search.
                itemsText = content.Substring(firstItemStart, content.Length - firstItemStart - (content.Length - channelEnd));
                // Splitting on the opening tag gives one chunk per item, each still holding its
                // fields and closing tag; RemoveEmptyEntries drops the empty piece before the
                // first tag, so n items give n results.
                foreach (var s in itemsText.Split(new[] { "<item>" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each chunk is handed to GISWebSearch together with the map and search type,
                    // which the constructor receives in place of any parsing done here.
                    var sr = new GISWebSearch(s, mapType, searchType);
                    srList.Add(sr);
                }
            }
            catch
            {

            }

            return srList;
        }

        /// <summary>
        /// Asks the Daum coordinate-to-address service for JSON, with longitude placed before
        /// latitude in the query, and pulls out the first fullName value by text search. A network
        /// or parsing failure, or a reply without the key, returns an empty string.
        /// </summary>
        public static string GetAddressFromDaum(double lat, double lon)
        {
            try
            {
                var key = @"YOUR_DAUM_SEARCH_KEY";
                key = DaumSearchKey;
                var url = string.Format(@"http://apis.daum.net/local/geo/coord2addr?apikey={0}&longitude={1}&latitude={2}&output=json", key,
                    lon, lat);
                // The coordinates and key travel in the URL; the request is still sent as a form
                // POST carrying the same fixed body as the other lookups.
                var data = Encoding.UTF8.GetBytes(@"table=notice&page=2&order=time");
                WebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                var stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                WebResponse response = (HttpWebResponse)request.GetResponse();
                var dataStream = response.GetResponseStream();
                string content;
                using (var reader = new StreamReader(dataStream))
                {
                    content = reader.ReadToEnd();
                    response.Close();
                }

                var keyStart = content.IndexOf("fullName\":\"", StringComparison.Ordinal);
                if (keyStart < 0)
                {
                    return string.Empty;
                }
                // 11 is the length of the searched text fullName":" (eight letters plus quote,
                // colon and quote), so keyStart + 11 is the value's first character, and the next
                // quote ends it; for fullName":"Seoul" the length is 5.
                var valueLength = content.Substring(keyStart + 11).IndexOf("\"", StringComparison.Ordinal);

                return content.Substring(keyStart + 11, valueLength);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends the escaped address to the Google geocoding XML endpoint. Only when the status
        /// element reads OK is the whole XML wrapped in one GISWebSearch; any other status or any
        /// exception leaves the list empty.
        /// </summary>
        public static List<GISWebSearch> GetAddressFromGeocoding(string address)
        {
            var srList = new List<GISWebSearch>();
            try
            {
                var url = string.Format(@"http://maps.googleapis.com/maps/api/geocode/xml?address={0}&sensor=false",
                    Uri.EscapeDataString(address));
                var data = Encoding.UTF8.GetBytes(@"table=notice&page=2&order=time");
                WebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                var stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                WebResponse response = (HttpWebResponse)request.GetResponse();
                var dataStream = response.GetResponseStream();
                string content;
                using (var reader = new StreamReader(dataStream))
                {
                    content = reader.ReadToEnd();
                    response.Close();
                }

                if (content.IndexOf("<status>OK</status>", StringComparison.Ordinal) > 0)
                {
                    // Text between the first <lat> and </lat> is cut out by index; a missing
                    // closing tag makes the length negative, so Substring throws and the catch
                    // returns the list still empty.
                    int tagStart = content.IndexOf("<lat>", StringComparison.Ordinal);
                    int closingTagStart = content.IndexOf("</lat>", StringComparison.Ordinal);
                    string latitude = content.Substring(tagStart + "<lat>".Length, closingTagStart - tagStart - "<lat>".Length);
                    tagStart = content.IndexOf("<lng>", StringComparison.Ordinal);
                    closingTagStart = content.IndexOf("</lng>", StringComparison.Ordinal);
                    string longitude = content.Substring(tagStart + "<lng>".Length, closingTagStart - tagStart - "</lng>".Length);

                    var sr = new GISWebSearch(content, GISClientMapType.GoogleMap, GISWebSearch.GISWebSearchType.AddressSearch);
                    // Title is set to the address as the caller typed it, after the constructor
                    // has already received the full XML.
                    sr.Title = address;
                    srList.Add(sr);
                }
            }
            catch
            {

            }
            return srList;
        }

        /// <summary>
        /// Reverse-geocodes through the Google JSON endpoint with Korean output and reads the first
        /// formatted_address by text search. There is no try here, so a request failure reaches the
        /// caller, and a reply without the key leaves keyStart at -1, which makes Substring throw.
        /// </summary>
        public static string GetAddressFromGeoPoint(double latitude, double longitude)
        {
            var url = string.Format(@"http://maps.googleapis.com/maps/api/geocode/json?latlng={0},{1}&sensor=false&language=ko", latitude, longitude);
            var data = Encoding.UTF8.GetBytes(@"table=notice&page=2&order=time");
            WebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            var stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();

            WebResponse response = (HttpWebResponse)request.GetResponse();
            var dataStream = response.GetResponseStream();
            string content;
            using (var reader = new StreamReader(dataStream, Encoding.GetEncoding("utf-8")))
            {
                content = reader.ReadToEnd();
                response.Close();
            }

            // The searched text includes the space-colon-space between key and value, so it
            // matches only when the reply is laid out that way.
            const string kt = "formatted_address\" : \"";
            var keyStart = content.IndexOf(kt, StringComparison.Ordinal);

            var valueEnd = content.Substring(keyStart).IndexOf("\",", StringComparison.Ordinal);

            // valueEnd is counted from keyStart, so it includes the key text, and kt.Length is
            // taken off to get the value length. For example, with kt.Length = 22 and a value "Seoul", the
            // closing quote-comma sits 27 characters after keyStart, giving a length of 27 - 22 = 5.
            // Only the first formatted_address in the response is read.
            return content.Substring(keyStart + kt.Length, valueEnd - kt.Length);
        }


        /// <summary>
        /// Identical coordinates return 0 at once. Otherwise both points go to radians, then to
        /// reduced latitudes on the ellipsoid, and a single pass of Vincenty's inverse series is
        /// applied using the raw longitude difference rather than an iterated one.
        /// </summary>
        public static double Distance(double P1_latitude, double P1_longitude, double P2_latitude, double P2_longitude)
        {
            if (P1_latitude == P2_latitude && P1_longitude == P2_longitude)
                return 0.0;

            //한 지점의 위도와 경도를 라디안 값으로 변환한다. 

            double lat1 = Math.PI * P1_latitude / 180.0;
            double long1 = Math.PI * P1_longitude / 180.0;
            double lat2 = Math.PI * P2_latitude / 180.0;
            double long2 = Math.PI * P2_longitude / 180.0;

            // 6378137 and 6356752.3142 are the WGS84 equatorial and polar radii in metres; the
            // final distance is scaled by the second value, and their squared difference feeds uSq
            // below.
            double equatorialRadius = 6378137;
            double semiMajorAxis = 6356752.3142;

            // f is the WGS84 flattening, about 1/298.257, used to form the reduced latitudes.
            var f = 0.0033528107d;
            var e2 = f + f * f;
            var e4 = e2 / 2;
            var e6 = f * f / 2;
            var e8 = f * f / 8;
            var e10 = f * f / 16;

            double dLong = long2 - long1;

            // Reduced latitude, tan U = (1 - f) tan(lat), lies slightly nearer the equator than
            // the geodetic latitude; at 45 degrees tan U is 0.99665 and U is about 44.904 degrees.
            var v = (1 - f) * Math.Tan(lat1);
            var u = Math.Atan(v);

            var sinU1 = Math.Sin(u);

            var cosU1 = Math.Cos(u);

            var v2 = (1 - f) * Math.Tan(lat2);
            var u2 = Math.Atan(v2);

            var sinU2 = Math.Sin(u2);

            var cosU2 = Math.Cos(u2);

            // L is used unrefined, so the result is the first approximation of the iterative
            // method rather than a converged value.
            double L = dLong;

            // numerator is sin² σ and denominator is cos σ, so uu is tan σ; for two equator points
            // 1 degree apart numerator is sin²(1°) and denominator cos(1°), giving σ = 1 degree.
            var numerator = ((cosU2 * Math.Sin(L))*(cosU2 * Math.Sin(L))) + Math.Pow(
                            (cosU1 * sinU2) - (sinU1 * cosU2 * Math.Cos(L)), 2);

            var denominator = (sinU1 * sinU2) + (cosU1 * cosU2 * Math.Cos(L));

            var uu = Math.Sqrt(numerator)/denominator;
            var u3 = Math.Atan(uu);

            // sinAlpha is sin α of the geodesic, cosU1 cosU2 sin L / sin σ; numerator is zero only
            // when sin σ is, where the division would fail, so that case is set to 0.
            double sinAlpha = 0;
            if (numerator == 0)
            {
                sinAlpha = 0;
            }
            else
            {
                sinAlpha = cosU1*cosU2*Math.Sin(L)/Math.Sqrt(numerator);
            }

            // cos² α is written as Cos(Asin(sinAlpha)) squared. It is zero along the equator,
            // where sinAlpha is 1 and the cos 2σm term would divide by zero, so 0 is used there.
            double twoSigmaM = 0;
            if (Math.Cos(Math.Asin(sinAlpha)) * Math.Cos(Math.Asin(sinAlpha)) == 0)
            {
                twoSigmaM = 0;
            }
            else
            {
                twoSigmaM = denominator - (2 * sinU1 * sinU2 / (Math.Cos(Math.Asin(sinAlpha)) * Math.Cos(Math.Asin(sinAlpha))));
            }



            // uSq is u² = cos² α (a² - b²) / b², and aaa and bbb are the A and B series
            // coefficients; on the equator uSq is 0, so aaa is 1, bbb is 0, and the 1-degree
            // example gives 6356752.3142 × 0.0174533, about 110946.
            var uSq = (Math.Cos(Math.Asin(sinAlpha)) * Math.Cos(Math.Asin(sinAlpha))) * (equatorialRadius * equatorialRadius - semiMajorAxis * semiMajorAxis) / (semiMajorAxis * semiMajorAxis);
            var aaa = (1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq))));

            var bbb = (uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq))));

            // Δσ correction, where Math.Sqrt(numerator) is sin σ, twoSigmaM holds cos 2σm and (-3
            // + 4 × numerator) is (-3 + 4 sin² σ).
            var deltaSigma = bbb * Math.Sqrt(numerator) * (twoSigmaM + bbb / 4 * (denominator * (-1 + 2 * twoSigmaM * twoSigmaM) - bbb / 6 * twoSigmaM * (-3 + 4 * numerator) * (-3 + 4 * twoSigmaM * twoSigmaM)));
            var C = f / 16 * Math.Cos(Math.Asin(sinAlpha)) * Math.Cos(Math.Asin(sinAlpha)) * (4 + f * (4 - 3 * Math.Cos(Math.Asin(sinAlpha)) * Math.Cos(Math.Asin(sinAlpha))));

            var cc = semiMajorAxis * aaa * (Math.Atan(uu) - deltaSigma);

            return cc;
        }

        /// <summary>
        /// Asks the Daum coordinate service to convert a KTM x/y pair to WGS84 and cuts the two
        /// values out of single-quoted attributes in the reply. The GeoPoint takes y first and x
        /// second. Any exception gives (0, 0), as does a reply with neither value, after that reply
        /// and the key are shown in a message box.
        /// </summary>
        public static GeoPoint GetWGS84Point(double xPoint, double yPoint)
        {
            try
            {
                var data = Encoding.UTF8.GetBytes(@"table=notice&page=2&order=time");
                var url = string.Format(@"http://apis.daum.net/local/geo/transcoord?apikey={0}&x={1}&y={2}&fromCoord=KTM&toCoord=WGS84",
                    DaumSearchKey, xPoint, yPoint);
                WebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                var stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                WebResponse response = (HttpWebResponse)request.GetResponse();
                var dataStream = response.GetResponseStream();
                string content;
                using (var reader = new StreamReader(dataStream))
                {
                    content = reader.ReadToEnd();
                    response.Close();
                }

                var tx = string.Empty;
                var ty = string.Empty;

                // x is read from the first single quote up to the text ' y, so it has to be the
                // first quoted value in the reply; a reply holding x='200.5' y='37.1' yields 200.5
                // here.
                var valueStart = content.IndexOf("'", StringComparison.Ordinal);
                var valueEnd = content.IndexOf("' y", StringComparison.Ordinal);

                if (valueStart > -1)
                {
                    tx = content.Substring(valueStart + "'".Length, valueEnd - valueStart - "'".Length);
                }

                // y is read from the last y=' up to the first ' />, so the reply has to hold one
                // such element; the same reply yields 37.1.
                valueStart = content.LastIndexOf("y='", StringComparison.Ordinal);
                valueEnd = content.IndexOf("' />", StringComparison.Ordinal);
                if (valueStart > 0)
                {
                    ty = content.Substring(valueStart + "y='".Length, valueEnd - valueStart - "y='".Length);
                }

                if (string.IsNullOrEmpty(ty) && string.IsNullOrEmpty(tx))
                {
                    MessageBox.Show(content + "\r\nSearch Key = " + DaumSearchKey);
                    return new GeoPoint(0, 0);
                }

                return new GeoPoint(Convert.ToDouble(ty), Convert.ToDouble(tx));
            }
            catch
            {
                return new GeoPoint(0,0);
            }
        }

        /// <summary>
        /// Copies the window's current pixels, frame included, since GetWindowDC and GetWindowRect
        /// cover the whole window, into a new GDI bitmap and wraps it as an Image. The bitmap is
        /// deselected before the memory DC is deleted, and FromHbitmap copies the pixels before
        /// DeleteObject frees the GDI bitmap, so the returned Image holds its own data and the
        /// caller disposes it.
        /// </summary>
        public static Image CaptureWindow(IntPtr handle)
        {
            var hdcSrc = GetWindowDC(handle);
            var windowRect = new CaptureRect();
            GetWindowRect(handle, ref windowRect);

			// GetWindowRect gives screen coordinates, so a window with left 100, top 50, right 900
			// and bottom 650 yields 800 by 600.
			var width = windowRect.right - windowRect.left;
			var height = windowRect.bottom - windowRect.top;
			
			// Create a device context we can copy to
			var hdcDest = CreateCompatibleDC(hdcSrc);

            // Create a bitmap we can copy it to
            var hBitmap = CreateCompatibleBitmap(hdcSrc, width, height);

            // Select the bitmap object
            var hOld = SelectObject(hdcDest, hBitmap);

            // BitBlt over
            BitBlt(hdcDest, 0, 0, width, height, hdcSrc, 0, 0, (int)CopyPixelOperation.SourceCopy);

            // Restore selection
            SelectObject(hdcDest, hOld);

            // Clean up 
            DeleteDC(hdcDest);
            // The window DC came from GetWindowDC, so it is handed back with ReleaseDC and the
            // same window handle; DeleteDC above applies only to the memory DC from
            // CreateCompatibleDC.
            ReleaseDC(handle, hdcSrc);

            // Get a .NET image object for it
            var img = Image.FromHbitmap(hBitmap);

            // Free up the Bitmap object
            DeleteObject(hBitmap);
            return img;
        } 

		public enum GISMeasureMode
        {
            None,
            DistanceMeasure,
            AreaMeasure
        }

        /// <summary>
        /// Each member needs a file name in GetImageFile; a member without a case there resolves to
        /// an empty image URL.
        /// </summary>
        public enum ImageKind
        {
            RadarAlarm,
            RadarAlarmPoliceCar,
            RadarAlarmPoliceAlarm,
            RadarAlarmWater,
            RadarAlarmWaterBridge,
            SelectedPoint,
            SelectedMiddlePoint,
            SelectedBigPoint,
            SOSCallEvent,
            DistanceSearch,
            Mobile
        }

        public enum MapMode
        {
            ConfigManager,
            RemoteClient,
            GIS,
            None
        }

        public enum RadarStartingMode
        {
            Stop,
            MenualStartRadar,
            AutoStartRadar,
            RadarSearch
        }

        /// <summary>
        /// GetRelayImageURL uses member names verbatim as .gif file names, so renaming a member
        /// changes which file on disk is pointed to.
        /// </summary>
        public enum RelayImageKind
        {
            gis_CCTV_Relay,
            gis_Children_Protection_Relay,
            gis_Disaster_Relay,
            gis_Fire_Relay,
            gis_Forest_Fire_Relay,
            gis_Load_Relay,
            gis_Multi_Purpose_Relay,
            gis_Park_Relay,
            gis_Recognition_Relay,
            gis_Tracking_Relay,
            gis_Unknown_Relay,
            gis_Waste_Relay
        }
    }
}
