/*
 * Holds a set of display options as typed properties, each backed by a field that starts at its
 * matching public default constant. Every ordinary setter ignores writes of the current value.
 * Otherwise it stores the value, sets the dirty flag that HasChanged reports, and fires
 * PropertyChanged with the property's name. Two combined date-and-time properties write their date
 * and time parts through those setters rather than through the fields. State is persisted through
 * ISerializable: GetObjectData writes each field under a string key, and the serialization
 * constructor reads the same keys back, using the defaults for any value it cannot read.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// On-screen display setting entity.
    /// </summary>
    [SettingKeyName("ClientOption")]
    public class OSDSetting
        : EditableBase,
          INotifyPropertyChanged, ISerializable, ITrackChanges
    {
        /// <summary>
        /// These defaults set the starting value of every new instance. The serialization
        /// constructor also uses them when a key cannot be read. Changing one therefore changes
        /// both a fresh instance and an instance restored from a stream that lacks that key.
        /// </summary>
        public const string DefaultFontName = "Tahoma";
        public const int DefaultFontSize = 9;
        public const string DefaultFontStyle = "Regular";
        public const string DefaultFontColor = "White";
        public const bool DefaultShowFPS = false;
        public const bool DefaultShowBPS = false;
        public const bool DefaultGdiMode = false;
        public const bool DefaultShowCameraNameOption = true;
        public const bool DefaultShowDeviceCodeOption = false;
        /// <summary>
        /// The device code type is a plain int with no range check anywhere in this class, so any
        /// integer written by a caller or read from a stream is kept as is.
        /// </summary>
        public const int DefaultDeviceCodeType = 0;
        /// <summary>
        /// One default serves both the date flag and the time flag, which are stored separately
        /// below.
        /// </summary>
        public const bool DefaultShowDateTimeOption = true;
        public const bool DefaultShowResolutionOption = true;
        public const bool DefaultShowRecordingModeOption = true;
        public const bool DefaultShowSearchFPS = false;
        public const bool DefaultShowSearchBPS = false;
        public const bool DefaultShowSearchCameraNameOption = true;
        public const bool DefaultShowSearchDeviceCodeOption = false;
        public const int DefaultSearchDeviceCodeType = 0;
        public const bool DefaultShowSearchDateTimeOption = true;
        public const bool DefaultShowSearchResolutionOption = true;
        public const bool DefaultShowSearchRecordingModeOption = true;

        /// <summary>
        /// Field initializers run before either constructor body. A new instance therefore starts
        /// at the defaults, and the serialization constructor only overwrites what it reads.
        /// </summary>
        private string fontName = DefaultFontName;
        private int fontSize = DefaultFontSize;
        private string fontStyle = DefaultFontStyle;
        private string fontColor = DefaultFontColor;
        private bool showFPS = DefaultShowFPS;
        private bool showBPS = DefaultShowBPS;
        private bool gdiMode = DefaultGdiMode;
        private bool showCameraNameOption = DefaultShowCameraNameOption;
        private bool showDeviceCodeOption = DefaultShowDeviceCodeOption;
        private int deviceCodeType = DefaultDeviceCodeType;
        /// <summary>
        /// Date and time are two independent fields, even though ShowDateTimeOption exposes them as
        /// one value.
        /// </summary>
        private bool showDateOption = DefaultShowDateTimeOption;
        private bool showTimeOption = DefaultShowDateTimeOption;
        private bool showResolutionOption = DefaultShowResolutionOption;
        private bool showRecordingModeOption = DefaultShowRecordingModeOption;
        private bool showSearchFPS = DefaultShowSearchFPS;
        private bool showSearchBPS = DefaultShowSearchBPS;
        private bool showSearchCameraNameOption = DefaultShowSearchCameraNameOption;
        private bool showSearchDeviceCodeOption = DefaultShowSearchDeviceCodeOption;
        private int searchDeviceCodeType = DefaultSearchDeviceCodeType;
        private bool showSearchDateOption = DefaultShowSearchDateTimeOption;
        private bool showSearchTimeOption = DefaultShowSearchDateTimeOption;
        private bool showSearchResolutionOption = DefaultShowSearchResolutionOption;
        private bool showSearchRecordingModeOption = DefaultShowSearchRecordingModeOption;
        /// <summary>
        /// Dirty flag: set by any setter that actually changes a value, cleared only by
        /// ResetChangeFlags, and carried through serialization under the EntityChanged key.
        /// </summary>
        private bool _EntityChanged;



        /// <summary>
        /// simple constructor for an entity
        /// </summary>
        public OSDSetting() 
        {
        }

        /// <summary>
        /// simple constructor to create an entity from a serialization stream.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public OSDSetting(SerializationInfo info, StreamingContext context)
        {
            // Each key is read in its own try block, so a missing or mistyped entry affects only
            // that one field; the empty catch swallows any exception and restores the default. The
            // key strings must match those written in GetObjectData exactly, or the value falls
            // back to its default on the next load.
            try {fontName = info.GetString("OSDFontNameOption");} catch {fontName = DefaultFontName;}
            try {fontSize = info.GetInt32("OSDFontSizeOption");} catch {fontSize = DefaultFontSize;}
            try {fontStyle = info.GetString("OSDFontStyleOption");} catch {fontStyle = DefaultFontStyle;}
            try {fontColor = info.GetString("OSDFontColorOption");} catch {fontColor = DefaultFontColor;}
            try {showFPS = info.GetBoolean("ShowFPSOption");} catch {showFPS = DefaultShowFPS;}
            try {showBPS = info.GetBoolean("ShowBPSOption");} catch {showBPS = DefaultShowBPS;}
            try {gdiMode = info.GetBoolean("GDIModeOption");} catch {gdiMode = DefaultGdiMode;}
            try {showCameraNameOption = info.GetBoolean("ShowCameraNameOption");} catch {showCameraNameOption = DefaultShowCameraNameOption;}
            try {showDeviceCodeOption = info.GetBoolean("ShowDeviceCodeOption");} catch {showDeviceCodeOption = DefaultShowDeviceCodeOption;}
            try {deviceCodeType = info.GetInt32("DeviceCodeType");} catch {deviceCodeType = DefaultDeviceCodeType;}
            try {showDateOption = info.GetBoolean("ShowDateOption");} catch {showDateOption = DefaultShowDateTimeOption;}
            try {showTimeOption = info.GetBoolean("ShowTimeOption");} catch {showTimeOption = DefaultShowDateTimeOption;}
            try {showResolutionOption = info.GetBoolean("ShowResolutionOption");} catch {showResolutionOption = DefaultShowResolutionOption;}
            try {showRecordingModeOption = info.GetBoolean("ShowRecordingModeOption");} catch {showRecordingModeOption = DefaultShowRecordingModeOption;}
            try {showSearchFPS = info.GetBoolean("ShowSearchFPSOption");} catch {showSearchFPS = DefaultShowSearchFPS;}
            try {showSearchBPS = info.GetBoolean("ShowSearchBPSOption");} catch {showSearchBPS = DefaultShowSearchBPS;}
            try {showSearchCameraNameOption = info.GetBoolean("ShowSearchCameraNameOption");} catch {showSearchCameraNameOption = DefaultShowSearchCameraNameOption;}
            try {showSearchDeviceCodeOption = info.GetBoolean("ShowSearchDeviceCodeOption");} catch {showSearchDeviceCodeOption = DefaultShowSearchDeviceCodeOption;}
            try {searchDeviceCodeType = info.GetInt32("SearchDeviceCodeType");} catch {searchDeviceCodeType = DefaultSearchDeviceCodeType;}
            try {showSearchDateOption = info.GetBoolean("ShowSearchDateOption");} catch {showSearchDateOption = DefaultShowSearchDateTimeOption;}
            try {showSearchTimeOption = info.GetBoolean("ShowSearchTimeOption");} catch {showSearchTimeOption = DefaultShowSearchDateTimeOption;}
            try {showSearchResolutionOption = info.GetBoolean("ShowSearchResolutionOption");} catch {showSearchResolutionOption = DefaultShowSearchResolutionOption;}
            try {showSearchRecordingModeOption = info.GetBoolean("ShowSearchRecordingModeOption");} catch {showSearchRecordingModeOption = DefaultShowSearchRecordingModeOption;}
                        
            // The dirty flag is read without a try block. Unlike the settings above, a stream
            // lacking the EntityChanged key makes this constructor throw instead of defaulting.
            this._EntityChanged = info.GetBoolean("EntityChanged");
        }

        /// <summary>
        /// Each setter follows the same pattern: the equality check stops an assignment of the
        /// current value from setting the dirty flag or firing PropertyChanged. The name passed to
        /// OnPropertyChanged must match the property name so bound listeners pick up the change.
        /// For strings, == compares contents, so assigning an equal string built elsewhere is also
        /// ignored; null is accepted.
        /// </summary>
        public string OSDFontNameOption
        {
            get { return fontName; }
            set
            {
                if (fontName == value) return;
                fontName = value;
                _EntityChanged = true;
                OnPropertyChanged("OSDFontNameOption");
            }
        }

        public int OSDFontSizeOption
        {
            get { return fontSize; }
            set
            {
                // No bounds are enforced, so zero or negative sizes are stored and reported like
                // any other value.
                if (fontSize == value) return;
                fontSize = value;
                _EntityChanged = true;
                OnPropertyChanged("OSDFontSizeOption");
            }
        }

        public string OSDFontStyleOption
        {
            get { return fontStyle; }
            set
            {
                if (fontStyle == value) return;
                fontStyle = value;
                _EntityChanged = true;
                OnPropertyChanged("OSDFontStyleOption");
            }
        }

        public string OSDFontColorOption
        {
            get { return fontColor; }
            set
            {
                if (fontColor == value) return;
                fontColor = value;
                _EntityChanged = true;
                OnPropertyChanged("OSDFontColorOption");
            }
        }

        public bool ShowFPSOption
        {
            get { return showFPS; }
            set
            {
                if (showFPS == value) return;
                showFPS = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowFPSOption");
            }
        }

        public bool ShowBPSOption
        {
            get { return showBPS; }
            set
            {
                if (showBPS == value) return;
                showBPS = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowBPSOption");
            }
        }

        public bool GDIModeOption
        {
            get { return gdiMode; }
            set
            {
                if (gdiMode == value) return;
                gdiMode = value;
                _EntityChanged = true;
                OnPropertyChanged("GDIModeOption");
            }
        }
        
        public bool ShowCameraNameOption
        {
            get { return showCameraNameOption; }
            set
            {
                if (showCameraNameOption == value) return;
                showCameraNameOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowCameraNameOption");
            }
        }

        public bool ShowDeviceCodeOption
        {
            get { return showDeviceCodeOption; }
            set
            {
                if (showDeviceCodeOption == value) return;
                showDeviceCodeOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowDeviceCodeOption");
            }
        }

        public int DeviceCodeType
        {
            get { return deviceCodeType; }
            set
            {
                if (deviceCodeType == value) return;
                deviceCodeType = value;
                _EntityChanged = true;
                OnPropertyChanged("DeviceCodeType");
            }
        }

        public bool ShowDateOption
        {
            get { return showDateOption; }
            set
            {

                if (showDateOption == value) return;

                showDateOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowDateOption");
            }
        }

        public bool ShowTimeOption
        {
            get { return showTimeOption; }
            set
            {

                if (showTimeOption == value) return;

                showTimeOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowTimeOption");
            }
        }

        /// <summary>
        /// Composite view of the date and time flags: the getter reports only the date flag. The
        /// setter raises no notification of its own and relies on the two inner setters, each of
        /// which marks the entity changed and fires its own PropertyChanged.
        /// </summary>
        [NoSetting]
        public bool ShowDateTimeOption
        {
            get { return showDateOption; }
            set
            {
                // The guard compares only the date flag. Example: with date true and time false,
                // assigning true returns here and time stays false. Assigning false instead passes
                // the guard, sets date to false, and the time setter returns early because time is
                // already false.
                if (showDateOption == value) return;

                // Going through the public properties rather than the fields is what sets the
                // dirty flag and sends one notification for each part that actually changes.
                ShowDateOption = value;
                ShowTimeOption = value;                
            }
        }

        public bool ShowResolutionOption
        {
            get { return showResolutionOption; }
            set
            {
                if (showResolutionOption == value) return;
                showResolutionOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowResolutionOption");
            }
        }

        public bool ShowRecordingModeOption
        {
            get { return showRecordingModeOption; }
            set
            {
                if (showRecordingModeOption == value) return;
                showRecordingModeOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowRecordingModeOption");
            }
        }

        /// <summary>
        /// The search options mirror the live options above one for one, with their own fields,
        /// keys and notifications, so changing one group never affects the other.
        /// </summary>
        public bool ShowSearchFPSOption
        {
            get { return showSearchFPS; }
            set
            {
                if (showSearchFPS == value) return;
                showSearchFPS = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchFPSOption");
            }
        }

        public bool ShowSearchBPSOption
        {
            get { return showSearchBPS; }
            set
            {
                if (showSearchBPS == value) return;
                showSearchBPS = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchBPSOption");
            }
        }

        public bool ShowSearchCameraNameOption
        {
            get { return showSearchCameraNameOption; }
            set
            {
                if (showSearchCameraNameOption == value) return;
                showSearchCameraNameOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchCameraNameOption");
            }
        }

        public bool ShowSearchDeviceCodeOption
        {
            get { return showSearchDeviceCodeOption; }
            set
            {
                if (showSearchDeviceCodeOption == value) return;
                showSearchDeviceCodeOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchDeviceCodeOption");
            }
        }

        public int SearchDeviceCodeType
        {
            get { return searchDeviceCodeType; }
            set
            {
                if (searchDeviceCodeType == value) return;
                searchDeviceCodeType = value;
                _EntityChanged = true;
                OnPropertyChanged("SearchDeviceCodeType");
            }
        }

        public bool ShowSearchDateOption
        {
            get { return showSearchDateOption; }
            set
            {

                if (showSearchDateOption == value) return;

                showSearchDateOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchDateOption");
            }
        }

        public bool ShowSearchTimeOption
        {
            get { return showSearchTimeOption; }
            set
            {

                if (showSearchTimeOption == value) return;

                showSearchTimeOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchTimeOption");
            }
        }

        /// <summary>
        /// Same composite behaviour as ShowDateTimeOption, applied to the search date and time
        /// flags; the getter again reflects only the search date flag.
        /// </summary>
        [NoSetting]
        public bool ShowSearchDateTimeOption
        {
            get { return showSearchDateOption; }
            set
            {
                if (showSearchDateOption == value) return;

                ShowSearchDateOption = value;
                ShowSearchTimeOption = value;
            }
        }

        public bool ShowSearchResolutionOption
        {
            get { return showSearchResolutionOption; }
            set
            {
                if (showSearchResolutionOption == value) return;
                showSearchResolutionOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchResolutionOption");
            }
        }

        public bool ShowSearchRecordingModeOption
        {
            get { return showSearchRecordingModeOption; }
            set
            {
                if (showSearchRecordingModeOption == value) return;
                showSearchRecordingModeOption = value;
                _EntityChanged = true;
                OnPropertyChanged("ShowSearchRecordingModeOption");
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raises PropertyChanged for the given name; with no subscribers the event is null and
        /// nothing happens. Setters call this after the field and dirty flag are updated, so
        /// handlers already see the new value.
        /// </summary>
        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// The field target places NonSerialized on the compiler-generated delegate field, keeping
        /// subscribers out of field-based serialization; GetObjectData below does not write it
        /// either.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Writes the settings of this entity into a <see cref="System.Runtime.Serialization.SerializationInfo"/>.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> to fill</param>
        /// <param name="context">The serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes one entry per field using the same key strings the serialization constructor
            // reads. A new setting must be added both here and there, with the same key and type,
            // or it will not round-trip.
            info.AddValue("OSDFontNameOption", fontName);
            info.AddValue("OSDFontSizeOption", fontSize);
            info.AddValue("OSDFontStyleOption", fontStyle);
            info.AddValue("OSDFontColorOption", fontColor);            
            info.AddValue("ShowFPSOption", showFPS);
            info.AddValue("ShowBPSOption", showBPS);
            info.AddValue("GDIModeOption", gdiMode);
            info.AddValue("ShowCameraNameOption", showCameraNameOption);
            info.AddValue("ShowDeviceCodeOption", showDeviceCodeOption);
            info.AddValue("DeviceCodeType", deviceCodeType);
            info.AddValue("ShowDateOption", showDateOption);
            info.AddValue("ShowTimeOption", showTimeOption);
            info.AddValue("ShowResolutionOption", showResolutionOption);
            info.AddValue("ShowRecordingModeOption", showRecordingModeOption);            
            info.AddValue("ShowSearchFPSOption", showSearchFPS);
            info.AddValue("ShowSearchBPSOption", showSearchBPS);
            info.AddValue("ShowSearchCameraNameOption", showSearchCameraNameOption);
            info.AddValue("ShowSearchDeviceCodeOption", showSearchDeviceCodeOption);
            info.AddValue("SearchDeviceCodeType", searchDeviceCodeType);
            info.AddValue("ShowSearchDateOption", showSearchDateOption);
            info.AddValue("ShowSearchTimeOption", showSearchTimeOption);
            info.AddValue("ShowSearchResolutionOption", showSearchResolutionOption);
            info.AddValue("ShowSearchRecordingModeOption", showSearchRecordingModeOption);            
            // Persisting the dirty flag means a restored instance reports the same HasChanged
            // result as the instance that was written.
            info.AddValue("EntityChanged", this._EntityChanged);
        }

        #endregion

        #region ITrackChanges

        /// <summary>
        /// Reports whether any setter has changed a value since construction or the last
        /// ResetChangeFlags; a deserialized instance starts with the stored flag.
        /// </summary>
        public bool HasChanged()
        {
            return _EntityChanged;
        }

        /// <summary>
        /// Clears the dirty flag without touching any setting or raising PropertyChanged.
        /// </summary>
        public void ResetChangeFlags()
        {
            this._EntityChanged = false;
        }
        #endregion
    }
}
