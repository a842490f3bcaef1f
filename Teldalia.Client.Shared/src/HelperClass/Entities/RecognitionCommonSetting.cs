using System;
using System.ComponentModel;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// The common settings of the vehicle-number recognition, one property for each
    /// RecognitionSystemSettings name, stored as the system settings "RecognitionCommonSetting.X"
    /// (SystemSettingKeys.RecognitionCommonSetting) that SystemSettingsManager's Recognition*
    /// properties read; the settings manager loads and saves them by property name. Defaults are
    /// those that SystemSettingsManager gives a missing setting.
    /// </summary>
    public class RecognitionCommonSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// The centre codes a site can take.
        /// </summary>
        public enum RecognitionSiteCodeDefine
        {
            DEFAULT,
            BELVAREX,
            TORVOTO,
            CALROBEX,
            경부로__다시
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T field, T value, string name)
        {
            if (object.Equals(field, value)) return;
            field = value;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private int _timeInterval1 = 60;
        public int TimeInterval1
        {
            get { return _timeInterval1; }
            set { Set(ref _timeInterval1, value, "TimeInterval1"); }
        }

        private int _timeInterval2 = 60;
        public int TimeInterval2
        {
            get { return _timeInterval2; }
            set { Set(ref _timeInterval2, value, "TimeInterval2"); }
        }

        private int _timeInterval3 = 60;
        public int TimeInterval3
        {
            get { return _timeInterval3; }
            set { Set(ref _timeInterval3, value, "TimeInterval3"); }
        }

        private int _timeInterval4 = 60;
        public int TimeInterval4
        {
            get { return _timeInterval4; }
            set { Set(ref _timeInterval4, value, "TimeInterval4"); }
        }

        private int _timeInterval5 = 60;
        public int TimeInterval5
        {
            get { return _timeInterval5; }
            set { Set(ref _timeInterval5, value, "TimeInterval5"); }
        }

        private int _zoomRate1;
        public int ZoomRate1
        {
            get { return _zoomRate1; }
            set { Set(ref _zoomRate1, value, "ZoomRate1"); }
        }

        private int _zoomRate2;
        public int ZoomRate2
        {
            get { return _zoomRate2; }
            set { Set(ref _zoomRate2, value, "ZoomRate2"); }
        }

        private int _zoomRate3;
        public int ZoomRate3
        {
            get { return _zoomRate3; }
            set { Set(ref _zoomRate3, value, "ZoomRate3"); }
        }

        private int _zoomRate4;
        public int ZoomRate4
        {
            get { return _zoomRate4; }
            set { Set(ref _zoomRate4, value, "ZoomRate4"); }
        }

        private int _zoomRate5;
        public int ZoomRate5
        {
            get { return _zoomRate5; }
            set { Set(ref _zoomRate5, value, "ZoomRate5"); }
        }

        private int _tourInterval;
        public int TourInterval
        {
            get { return _tourInterval; }
            set { Set(ref _tourInterval, value, "TourInterval"); }
        }

        private int _imageCount;
        public int ImageCount
        {
            get { return _imageCount; }
            set { Set(ref _imageCount, value, "ImageCount"); }
        }

        private int _recognitionInterval;
        public int RecognitionInterval
        {
            get { return _recognitionInterval; }
            set { Set(ref _recognitionInterval, value, "RecognitionInterval"); }
        }

        private int _recognitionTruckVehicleInterval;
        public int RecognitionTruckVehicleInterval
        {
            get { return _recognitionTruckVehicleInterval; }
            set { Set(ref _recognitionTruckVehicleInterval, value, "RecognitionTruckVehicleInterval"); }
        }

        private int _recognitionSUVVehicleInterval;
        public int RecognitionSUVVehicleInterval
        {
            get { return _recognitionSUVVehicleInterval; }
            set { Set(ref _recognitionSUVVehicleInterval, value, "RecognitionSUVVehicleInterval"); }
        }

        private string _zoomIn = string.Empty;
        public string ZoomIn
        {
            get { return _zoomIn; }
            set { Set(ref _zoomIn, value, "ZoomIn"); }
        }

        private string _zoomOut = string.Empty;
        public string ZoomOut
        {
            get { return _zoomOut; }
            set { Set(ref _zoomOut, value, "ZoomOut"); }
        }

        private string _focusIn = string.Empty;
        public string FocusIn
        {
            get { return _focusIn; }
            set { Set(ref _focusIn, value, "FocusIn"); }
        }

        private string _focusOut = string.Empty;
        public string FocusOut
        {
            get { return _focusOut; }
            set { Set(ref _focusOut, value, "FocusOut"); }
        }

        private string _recognition = string.Empty;
        public string Recognition
        {
            get { return _recognition; }
            set { Set(ref _recognition, value, "Recognition"); }
        }

        private string _tourAllStartAndStop = string.Empty;
        public string TourAllStartAndStop
        {
            get { return _tourAllStartAndStop; }
            set { Set(ref _tourAllStartAndStop, value, "TourAllStartAndStop"); }
        }

        private string _recognitionSiteCode = string.Empty;
        public string RecognitionSiteCode
        {
            get { return _recognitionSiteCode; }
            set { Set(ref _recognitionSiteCode, value, "RecognitionSiteCode"); }
        }

        private int _recognitionImageQuality = 75;
        public int RecognitionImageQuality
        {
            get { return _recognitionImageQuality; }
            set { Set(ref _recognitionImageQuality, value, "RecognitionImageQuality"); }
        }

        private bool _useOSDFontResize;
        public bool UseOSDFontResize
        {
            get { return _useOSDFontResize; }
            set { Set(ref _useOSDFontResize, value, "UseOSDFontResize"); }
        }

        private bool _useInterlopArrearServer;
        public bool UseInterlopArrearServer
        {
            get { return _useInterlopArrearServer; }
            set { Set(ref _useInterlopArrearServer, value, "UseInterlopArrearServer"); }
        }

        private bool _useFirstStep;
        public bool UseFirstStep
        {
            get { return _useFirstStep; }
            set { Set(ref _useFirstStep, value, "UseFirstStep"); }
        }

        private bool _useDigitalBoardGroup;
        public bool UseDigitalBoardGroup
        {
            get { return _useDigitalBoardGroup; }
            set { Set(ref _useDigitalBoardGroup, value, "UseDigitalBoardGroup"); }
        }

        private bool _useTvDigitalBoard;
        public bool UseTvDigitalBoard
        {
            get { return _useTvDigitalBoard; }
            set { Set(ref _useTvDigitalBoard, value, "UseTvDigitalBoard"); }
        }
    }
}
