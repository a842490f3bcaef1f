/*
 * Holds the tunable settings for license-plate detection and turns them into per-image area
 * limits. Thresholds, ratios and gaps are change-notifying properties. Two containers hold plate
 * area bounds keyed by resolution and per-device zone entries. GetMinArea and GetMaxArea first
 * pick a base bound by exact image resolution, then add the offset stored for the matching device
 * and zone. The device/zone lookup is a lazily built nested dictionary, guarded by one lock object
 * and discarded whenever DeviceZones is replaced. InitData loads the default values; the
 * constructor alone leaves most numbers at zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using OpenCvSharp;              // OpenCvlib
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Common.CharacterRecognition
{
    [Serializable]
    public class FindLPRSetup : INotifyPropertyChanged
    {
        #region MEMBER VARIABLES
        int _sameRectWidth;                     // 비슷한 사각형 너비
        int _sameRectHeight;                    // 비슷한 사각형 높이
        int _sameRectX;                         // 비슷한 사각형 X
        int _sameRectY;                         // 비슷한 사각형 Y
        int _noramlDetectIncValue;              // NormalDetector Threshould +- 수치
        int _normalContourFindMode;             // NormalDetector findContours mode 값

        double _lingGap;                        // 라인 사이의 허용 간격
        double _plateMinRatio;                  // 사각형 최소 비율
        double _plateMaxRatio;                  // 사각형 최대 비율
        double _plateIntersect;                 // 사각형 최대/최소 허용 비율(한글등)
        double _approxpolyParam;                // Approxpoly 계산 값
        bool _useThreadRecognition;

        PlateAreas _plateAreas = new PlateAreas();

        DeviceZones _deviceZones = new DeviceZones();

        /// <summary>
        /// Cache built from _deviceZones by Zones; it is left out of serialization, so it is null
        /// after loading and gets rebuilt on first use.
        /// </summary>
        [NonSerialized]
        Dictionary<int, Dictionary<int, ZoneInfo>> _dicZones;

        /// <summary>
        /// Lock for _dicZones and for the DeviceZones swap; also non-serialized, so it has to be
        /// recreated after deserialization.
        /// </summary>
        [NonSerialized]
        object _objZones = new object();

        #endregion

        #region CONSTRUCTION/DESTRUCTION

        #region CONSTRUCTION
        /// <summary>
        /// Only ApproxpolyParam gets a non-zero start value here; ratios, gaps and rectangle sizes
        /// stay 0 until InitData or the setters assign them.
        /// </summary>
        public FindLPRSetup()
        {
            _approxpolyParam = 3;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Formatter-based deserialization runs neither field initializers nor the constructor,
            // so without this the lock object would be null and the first lock on it would throw.
            _objZones = new object();
        }
        #endregion

        #endregion

        private event PropertyChangedEventHandler m_PropertyChanged;

        /// <summary>
        /// Custom accessors make subscribe and unsubscribe mutually exclusive by locking on the
        /// instance itself.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                lock (this)
                {
                    m_PropertyChanged += value;
                }
            }

            remove
            {
                lock (this)
                {
                    m_PropertyChanged -= value;
                }
            }
        }

        protected void OnPropertyChanged(string propName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler == null)
            {
                return;
            }
            handler(this, new PropertyChangedEventArgs(propName));
        }

        #region PROPERTY
        // 번호판 영역 저장 컨테이너
        public PlateAreas PlateAreas
        {
            get { return _plateAreas; }
            set {
                // Reference comparison: assigning the same container instance raises no event,
                // while an equal but distinct instance does.
                if( (object)_plateAreas == (object)value )
                    return;

                _plateAreas = value;

                OnPropertyChanged("PlateAreas");
            }
        }
        // 비슷한 사각형 너비
        public int SameRectWidth
        {
            get { return _sameRectWidth; }
            set
            {
                // Each scalar setter follows the same rule: writing the current value is a no-op
                // and raises no PropertyChanged.
                if (_sameRectWidth == value)
                    return ;

                _sameRectWidth = value;
                OnPropertyChanged("SameRectWidth");
            }
        }
        // 비슷한 사각형 높이
        public int SameRectHeight
        {
            get { return _sameRectHeight; }
            set
            {
                if (_sameRectHeight == value)
                    return;

                _sameRectHeight = value;
                OnPropertyChanged("SameRectHeight");
            }
        }

        // 비슷한 사각형 시작 x 좌표
        public int SameRectX
        {
            get { return _sameRectX; }
            set
            {
                if (_sameRectX == value)
                    return;

                _sameRectX = value;
                OnPropertyChanged("SameRectX");
            }
        }
        // 비슷한 사각형 시작 y 좌표
        public int SameRectY
        {
            get { return _sameRectY; }
            set
            {
                if (_sameRectY == value)
                    return;
                _sameRectY = value;
                OnPropertyChanged("SameRectY");
            }
        }
        // Normal Detection에서 사용하는 Thresould 값
        public int NoramlDetectIncValue
        {
            get { return _noramlDetectIncValue; }
            set
            {
                if (_noramlDetectIncValue == value)
                    return;

                _noramlDetectIncValue = value;
                OnPropertyChanged("NoramlDetectIncValue");
            }
        }
        // Normal Detection에서 사용하는 FindContours mode 값
        public int NormalContourFindMode
        {
            get { return _normalContourFindMode; }
            set
            {
                if (_normalContourFindMode == value)
                    return;

                _normalContourFindMode = value;
                OnPropertyChanged("NormalContourFindMode");
            }
        }
        // [Lining] 라인간의 허용 간격
        public double LingGap
        {
            get { return _lingGap; }
            set {
                if (_lingGap == value)
                    return;

                _lingGap = value;
                OnPropertyChanged("LingGap");
            }
        }
        // 번호판 크기의 최소 비율(기본 1.5)
        public double PlateMinRatio
        {
            get { return _plateMinRatio; }
            set
            {
                if (_plateMinRatio == value)
                    return;

                _plateMinRatio = value;
                OnPropertyChanged("PlateMinRatio");
            }
        }
        // 번호판 크기의 최대 비율(기본 8.0)
        public double PlateMaxRatio
        {
            get { return _plateMaxRatio; }
            set
            {
                if (_plateMaxRatio == value)
                    return;

                _plateMaxRatio = value;
                OnPropertyChanged("PlateMaxRatio");
            }
        }
        // 번호판 크기의 허용 비율(기본 0.8)
        public double PlateIntersect
        {
            get { return _plateIntersect; }
            set
            {
                if (_plateIntersect == value)
                    return;

                _plateIntersect = value;
                OnPropertyChanged("PlateIntersect");
            }
        }
        // approxPoly 에서 사용하는 값
        public double ApproxpolyParam
        {
            get { return _approxpolyParam; }
            set {
                if (_approxpolyParam == value)
                    return;

                _approxpolyParam = value; 
                OnPropertyChanged("ApproxpolyParam");
            }
        }
        // 장치 리스트
        public DeviceZones DeviceZones
        {
            get { return _deviceZones; }
            set {
                if ((object)_deviceZones == (object)value)
                    return;
                
                // The swap and the cache reset happen under the same lock that Zones uses, so a
                // reader never sees the new list paired with the old dictionary.
                lock (_objZones)
                {
                    _deviceZones = value;
                    // Clearing the cache makes the next Zones read rebuild it from the new list.
                    _dicZones = null;
                }
                OnPropertyChanged("DeviceZones");
            }
        }

        public bool UseThreadRecognition
        {
            get { return _useThreadRecognition; }
            set
            {
                if (_useThreadRecognition == value)
                {
                    return;
                }

                _useThreadRecognition = value;
                OnPropertyChanged("UseThreadRecognition");
            }
        }

        /// <summary>
        /// Builds a map from device ID to (zone ID to ZoneInfo) on first access. A repeated
        /// DeviceID replaces the earlier inner dictionary, and a repeated ZoneID within one device
        /// keeps the last ZoneInfo. The same dictionary is returned until DeviceZones is set again.
        /// </summary>
        protected Dictionary<int, Dictionary<int, ZoneInfo>> Zones
        {
            get
            {
                // GetMinArea and GetMaxArea already hold this lock when they read Zones; C# lock
                // is re-entrant on the same thread, so the nesting does not deadlock.
                lock (_objZones)
                {
                    if (_dicZones == null)
                    {
                        _dicZones = new Dictionary<int, Dictionary<int, ZoneInfo>>();
                        foreach (DeviceZone deviceZone in _deviceZones)
                        {
                            _dicZones[deviceZone.DeviceID] = new Dictionary<int, ZoneInfo>();

                            foreach (Teldalia.Common.CharacterRecognition.ZoneInfo zoneInfo in deviceZone.ZoneInfos)
                            {
                                _dicZones[deviceZone.DeviceID][zoneInfo.ZoneID] = zoneInfo;
                            }
                        }
                    }
                    return _dicZones;
                }
            }
        }

        #region 면적 관련 초기화
        /// <summary>
        /// Returns MinArea of the first entry whose resolution matches exactly, else 200. After
        /// InitData, 1280x720 gives 150, while 800x600 matches nothing and gives 200; the 0x0 entry
        /// is hit only for a zero-sized image.
        /// </summary>
        protected int FindMinArea(int width, int height)
        {
            foreach (PlateArea plateArea in PlateAreas)
            {
                if (plateArea.ResolutionW == width && plateArea.ResolutionH == height)
                {
                    return plateArea.MinArea;
                }
            }

            return 200;
        }

        protected int FindMinArea(System.Drawing.Image image)
        {
            return FindMinArea(image.Width, image.Height);
        }

        /// <summary>
        /// Same lookup for the upper bound, falling back to 5000; with the InitData table, 1280x960
        /// yields 4850.
        /// </summary>
        protected int FindMaxArea(int width, int height)
        {
            foreach (PlateArea plateArea in PlateAreas)
            {
                if (plateArea.ResolutionW == width && plateArea.ResolutionH == height)
                {
                    return plateArea.MaxArea;
                }
            }

            return 5000;
        }

        protected int FindMaxArea(System.Drawing.Image image)
        {
            return FindMaxArea(image.Width, image.Height);
        }

        #endregion

        #endregion

        #region 외부 재정의 함수
        // 멤버 변수 초기화
        public void InitData()
        {
            // Resets the area table to the built-in defaults. Because lookups stop at the first
            // match, an earlier entry wins over a later one with the same resolution.
            if (_plateAreas.Count > 0)
            {
                _plateAreas.Clear();
            }
            _plateAreas.Add(new PlateArea(1920, 1280, 200, 5000));
            _plateAreas.Add(new PlateArea(1280, 1024, 150, 5000));
            _plateAreas.Add(new PlateArea(1280, 720, 150, 5000));
            _plateAreas.Add(new PlateArea(1280, 960, 180, 4850));
            _plateAreas.Add(new PlateArea(752, 480, 100, 3500));
            _plateAreas.Add(new PlateArea(704, 480, 100, 3000));
            _plateAreas.Add(new PlateArea(0, 0, 200, 5000));

            // Fields are written directly rather than through the properties, so these resets
            // raise no PropertyChanged events; DeviceZones is left untouched.
            _sameRectX = 10;
            _sameRectY = 10;
            _sameRectWidth = 20;
            _sameRectHeight = 20;

            _plateMinRatio = 1.5;
            _plateMaxRatio = 8.0;
            _plateIntersect = 0.8;

            _lingGap = 10.0;
            _noramlDetectIncValue = 1;
            _normalContourFindMode = 0;//CV_RETR_EXTERNAL;

            _useThreadRecognition = false;

            _approxpolyParam = 3;
        }
        /// <summary>
        /// Combines the resolution base with the zone's MinOffset. Example: a 1280x1024 image gives
        /// base 150; if device 3 has zone 1 with MinOffset 30, the result is 180. An unknown device
        /// or zone returns the base unchanged.
        /// </summary>
        public int GetMinArea(int deviceID, int zoneID, int width, int height)
        {
            int minArea = FindMinArea(width, height);

            // The lock is held across both ContainsKey checks and the final index, so a concurrent
            // DeviceZones assignment cannot swap the dictionary between a check and the read.
            lock (_objZones)
            {
                if (Zones.ContainsKey(deviceID) == false)
                {
                    return minArea;
                }

                if (Zones[deviceID].ContainsKey(zoneID) == false)
                {
                    return minArea;
                }

                return minArea + Zones[deviceID][zoneID].MinOffset;
            }
        }

        /// <summary>
        /// Uses the image's pixel width and height as the resolution key.
        /// </summary>
        public int GetMinArea(int deviceID, int zoneID, System.Drawing.Image image)
        {
            return GetMinArea(deviceID, zoneID, image.Width, image.Height);
        }


        /// <summary>
        /// Mirrors GetMinArea for the upper bound, adding the zone's MaxOffset to the FindMaxArea
        /// result.
        /// </summary>
        public int GetMaxArea(int deviceID, int zoneID, int width, int height)
        {
            int maxArea = FindMaxArea(width, height);

            lock (_objZones)
            {
                if (Zones.ContainsKey(deviceID) == false)
                {
                    return maxArea;
                }

                if (Zones[deviceID].ContainsKey(zoneID) == false)
                {
                    return maxArea;
                }

                return maxArea + Zones[deviceID][zoneID].MaxOffset;
            }
        }

        public int GetMaxArea(int deviceID, int zoneID, System.Drawing.Image image)
        {
            return GetMaxArea(deviceID, zoneID, image.Width, image.Height);
        }

        #endregion  
    }
}
