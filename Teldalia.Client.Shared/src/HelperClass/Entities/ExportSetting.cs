/*
 * Holds a user's export options with one change flag per property plus an overall _EntityChanged
 * flag. Each setter ignores an unchanged value. Otherwise it sets its own flag and _EntityChanged,
 * then raises PropertyChanged. Persistence goes through ISerializable: GetObjectData writes named
 * values, and the serialization constructor reads them back, substituting the field defaults for
 * any entry it cannot read. Clone reuses that pair to copy in memory. Equality compares writable
 * public properties by reflection, and IsSupportMethod treats UsedExportPage as a binary bit mask.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Interfaces;
using Teldalia.Client.Shared.Export;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    [Serializable]
    public class ExportSetting : EditableBase, INotifyPropertyChanged, ISerializable, ITrackChanges
    {
        /// <summary>
        /// Public limits for callers: a key length of 255 and at most 365 expiry days. No setter in
        /// this class checks them.
        /// </summary>
        public const int WatermarkKeyLength = 255;
        public const int MaximumExpiredDay = 365;


        /// <summary>
        /// These initial values match the fallbacks used by the serialization constructor, so a
        /// freshly built and a partially restored setting agree.
        /// </summary>
        int _ExportFormat = 0;
        bool _ExportFormatChanged = false;

        uint _AviCodec = 0;
        bool _AviCodecChanged = false;

        uint _AviQuality = 100;
        bool _AviQualityChanged = false;

        uint _ImageQuality = 100;
        bool _ImageQualityChanged = false;

        bool _UseDigitalSignature = true;
        bool _UseDigitalSignatureChanged = false;

        string _DigitalSignatureKey = "";
        bool _DigitalSignatureKeyChanged = false;

        uint _ImageType = 0;
        bool _ImageTypeChanged = false;

        bool _UseExpiredDay = false;
        bool _UseExpiredDayChanged = false;

        int _ExpiredDay = 0;
        bool _ExpiredDayChanged = false;

        /// <summary>
        /// Any setter sets this flag. It is the only change flag written by GetObjectData, so it is
        /// the only one that survives a save or a Clone.
        /// </summary>
        bool _EntityChanged = false;

        bool _IncludeViewer = false;
        bool _IncludeViewerChanged = false;

        string _LastExportDirectory = "";
        bool _LastExportDirectoryChanged = false;

        bool _FastExport = true;
        bool _FastExportChanged = false;
        
        /// <summary>
        /// The attribute applies to the generated delegate field, keeping subscribed handlers out
        /// of serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check covers the case where nothing has subscribed.
        /// </summary>
        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #region constructor
        public ExportSetting()
        {
            this.ResetChangeFlags();
        }

        /// <summary>
        /// Each value is read in its own try so that one unreadable entry falls back to its default
        /// without aborting the rest. For example, data without "UseFastExport" loads with fast
        /// export on. The per-property change flags are not restored and stay false.
        /// </summary>
        public ExportSetting(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _ExportFormat = info.GetInt32("ExportFormat");
            }
            catch
            {
                _ExportFormat = 0;
            }

            try
            {
                _AviCodec = info.GetUInt32("AviCodec");
            }
            catch
            {
                _AviCodec = 0;
            }

            try
            { 
                _AviQuality = info.GetUInt32("AviQuality");
            }
            catch
            {
                _AviQuality = 100;
            }

            try
            {
                _ImageQuality = info.GetUInt32("ImageQuality");
            }
            catch
            {
                _ImageQuality = 100;
            }

            try
            {
                _UseDigitalSignature = info.GetBoolean("UseDigitalSignature");
            }
            catch
            {
                _UseDigitalSignature = true;
            }

            try
            {
                // The key is "DigitalSignature", not the property name, and it must stay identical
                // to the key written in GetObjectData.
                _DigitalSignatureKey = info.GetString("DigitalSignature");
            }
            catch
            {
                _DigitalSignatureKey = string.Empty;
            }

            try
            {
                _ImageType = info.GetUInt32("ImageType");
            }
            catch
            {
                _ImageType = 0;
            }

            try
            {
                _UseExpiredDay = info.GetBoolean("UseExpiredDay");
            }
            catch
            {
                _UseExpiredDay = false;
            }

            try
            {
                _ExpiredDay = info.GetInt32("ExpiredDay");
            }
            catch
            {
                _ExpiredDay = 0;
            }

            try
            {
                _IncludeViewer = info.GetBoolean("IncludeViewer");
            }
            catch
            {
                _IncludeViewer = false;
            }

            try
            {
                _LastExportDirectory = info.GetString("LastExportDirectory");
            }
            catch
            {
                _LastExportDirectory = string.Empty;
            }

            try
            {
                // The stored key "UseFastExport" matches the public property, not the _FastExport
                // field.
                _FastExport = info.GetBoolean("UseFastExport");
            }
            catch
            {
                _FastExport = true;
            }

            // This read has no fallback, so data lacking "EntityChanged" makes construction throw.
            _EntityChanged = info.GetBoolean("EntityChanged");
        }
        #endregion

        #region property
        /// <summary>
        /// Every setter below follows the same pattern. An equal value returns early; otherwise the
        /// setter sets the property's own flag and _EntityChanged, then raises the event.
        /// </summary>
        public int ExportFormat
        {
            get
            {
                return _ExportFormat;
            }
            set
            {
                if (_ExportFormat == value)
                    return;

                _ExportFormat = value;
                _ExportFormatChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("ExportFormat");
            }
        }

        public uint AviCodec
        {
            get
            {
                return _AviCodec;
            }
            set
            {
                if (_AviCodec == value)
                    return;

                _AviCodec = value;
                _AviCodecChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("AviCodec");
            }
        }

        public uint AviQuality
        {
            get
            {
                return _AviQuality;
            }
            set
            {
                if (_AviQuality == value)
                    return;

                _AviQuality = value;
                _AviQualityChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("AviQuality");
            }
        }

        public uint ImageQuality
        {
            get
            {
                return _ImageQuality;
            }
            set
            {
                if (_ImageQuality == value)
                    return;

                _ImageQuality = value;
                _ImageQualityChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("ImageQuality");
            }
        }

        public string DigitalSignatureKey
        {
            get
            {
                return _DigitalSignatureKey;
            }
            set
            {
                // Strings compare by value, so assigning null while the key is "" counts as a
                // change.
                if (_DigitalSignatureKey == value)
                    return;

                _DigitalSignatureKey = value;
                _DigitalSignatureKeyChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("DigitalSignatureKey");
            }
        }

        public bool UseDigitalSignature
        {
            get
            {
                return _UseDigitalSignature;
            }
            set
            {
                if (_UseDigitalSignature == value)
                    return;

                _UseDigitalSignature = value;
                _UseDigitalSignatureChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("UseDigitalSignature");
            }
        }

        public uint ImageType
        {
            get
            {
                return _ImageType;
            }
            set
            {
                if (_ImageType == value)
                    return;

                _ImageType = value;
                _ImageTypeChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("ImageType");
            }
        }

        public bool UseExpiredDay
        {
            get
            {
                return _UseExpiredDay;
            }
            set
            {
                if (_UseExpiredDay == value)
                    return;

                _UseExpiredDay = value;
                _UseExpiredDayChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("UseExpiredDay");
            }
        }

        public int ExpiredDay
        {
            get
            {
                return _ExpiredDay;
            }
            set
            {
                if (_ExpiredDay == value)
                    return;

                _ExpiredDay = value;
                _ExpiredDayChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("ExpiredDay");
            }
        }

        public bool IncludeViewer
        {
            get
            {
                return _IncludeViewer;
            }
            set
            {
                if (_IncludeViewer == value)
                    return;

                _IncludeViewer = value;
                _IncludeViewerChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("IncludeViewer");
            }
        }

        public string LastExportDirectory
        {
            get
            {
                return _LastExportDirectory;
            }
            set
            {
                if (_LastExportDirectory == value)
                    return;

                _LastExportDirectory = value;
                _LastExportDirectoryChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("LastExportDirectory");
            }
        }

  

        /// <summary>
        /// Only ImageType 0 needs a quality setting; 1 and every other value return false.
        /// </summary>
        public bool NeedImageQuality
        {
            get
            {
                switch (this.ImageType)
                {
                    case 0:
                        return true;
                    case 1:
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Any nonzero codec value needs a quality setting; 0 does not.
        /// </summary>
        public bool NeedAviQuality
        {
            get
            {
                if (this.AviCodec == 0)
                    return false;
                else
                    return true;
            }
        }

        public bool CanUseDigitalSignature
        {
            get
            {
                // Both conditions must hold: the option is on and the key is not the empty string.
                if ((this.UseDigitalSignature == true) && (this.DigitalSignatureKey != string.Empty))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// This is backed by _FastExport and stored under "UseFastExport"; its change query is
        /// UseFastExportChanged.
        /// </summary>
        public bool UseFastExport
        {
            get
            {
                return _FastExport;
            }
            set
            {
                if (_FastExport == value)
                    return;

                _FastExport = value;
                _FastExportChanged = true;
                _EntityChanged = true;
                OnPropertyChanged("UseFastExport");
            }
        }
        #endregion

        /// <summary>
        /// Walks the public properties of this instance's runtime type and compares only writable
        /// ones with object.Equals. Computed read-only properties such as NeedImageQuality are
        /// skipped. UsedExportPage is writable, so it is included. Returns false at the first
        /// differing value.
        /// </summary>
        private bool _compare(ExportSetting c2)
        {
            foreach (PropertyInfo propI in this.GetType().GetProperties())
            {
                if (propI.CanWrite)
                    if (!object.Equals(propI.GetValue(this, null), propI.GetValue(c2, null)))
                        return false;
            }
            return true;
        }

        #region change flags
        public bool ExportFormatChanged()
        {
            return _ExportFormatChanged;
        }

        public bool AviCodecChanged()
        {
            return _AviCodecChanged;
        }

        public bool AviQualityChanged()
        {
            return _AviQualityChanged;
        }

        public bool ImageQualityChanged()
        {
            return _ImageQualityChanged;
        }

        public bool UseDigitalSignatureChanged()
        {
            return _UseDigitalSignatureChanged;
        }

        public bool DigitalSignatureKeyChanged()
        {
            return _DigitalSignatureKeyChanged;
        }

        public bool ImageTypeChanged()
        {
            return _ImageTypeChanged;
        }

        public bool UseExpiredDayChanged()
        {
            return _UseExpiredDayChanged;
        }

        public bool ExpiredDayChanged()
        {
            return _ExpiredDayChanged;
        }

        public bool IncludeViewerChanged()
        {
            return _IncludeViewerChanged;
        }

        public bool LastExportDirectoryChanged()
        {
            return _LastExportDirectoryChanged;
        }

        public bool UseFastExportChanged()
        {
            return _FastExportChanged;
        }


        /// <summary>
        /// Reports whether any tracked property changed since the last ResetChangeFlags.
        /// </summary>
        public bool HasChanged()
        {
            return _EntityChanged;
        }

        /// <summary>
        /// Clears every per-property flag and _EntityChanged, but leaves the values themselves
        /// unchanged.
        /// </summary>
        public void ResetChangeFlags()
        {
            _ExportFormatChanged = false;
            _AviCodecChanged = false;
            _AviQualityChanged = false;
            _ImageQualityChanged = false;
            _UseDigitalSignatureChanged = false;
            _DigitalSignatureKeyChanged = false;
            _ImageTypeChanged = false;
            _UseExpiredDayChanged = false;
            _ExpiredDayChanged = false;
            _IncludeViewerChanged = false;
            _LastExportDirectoryChanged = false;
            _FastExportChanged = false;
            _EntityChanged = false;
        }
        #endregion

        #region override "=" and Equals & GetHashCode
        public static bool operator !=(ExportSetting c1, ExportSetting c2)
        {
            return !(c1 == c2);
        }
        /// <summary>
        /// The casts to object compare references and avoid calling this operator again. Two nulls
        /// are equal and a single null is unequal; otherwise the result comes from Equals, which
        /// compares property values.
        /// </summary>
        public static bool operator ==(ExportSetting c1, ExportSetting c2)
        {
            if ((object)c1 == null)
                return((object)c2 == null);
            else
                if ((object)c2 == null)
                    return (object)c1 == null;
                return c1.Equals(c2);
        }

        public override bool Equals(object obj)
        {
            // Non-ExportSetting arguments, including null, are unequal.
            if (!(obj is ExportSetting))
                return false;
            return this._compare(((ExportSetting)obj));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// These names must match the reads in the serialization constructor. The per-property
        /// flags and UsedExportPage are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ExportFormat", _ExportFormat);
            info.AddValue("AviCodec", _AviCodec);
            info.AddValue("AviQuality", _AviQuality);
            info.AddValue("ImageQuality", _ImageQuality);
            info.AddValue("UseDigitalSignature", _UseDigitalSignature);
            info.AddValue("DigitalSignature", _DigitalSignatureKey);
            info.AddValue("ImageType", _ImageType);
            info.AddValue("UseExpiredDay", _UseExpiredDay);
            info.AddValue("ExpiredDay", _ExpiredDay);
            info.AddValue("IncludeViewer", _IncludeViewer);
            info.AddValue("LastExportDirectory", _LastExportDirectory);
            info.AddValue("UseFastExport", _FastExport);
            info.AddValue("EntityChanged", _EntityChanged);
        }

        /// <summary>
        /// Round-trips the state through an in-memory SerializationInfo with the Clone streaming
        /// state. The copy keeps every written value and EntityChanged. Its per-property flags are
        /// false, and UsedExportPage starts at its default "011".
        /// </summary>
        public virtual ExportSetting Clone()
        {
            SerializationInfo info = new SerializationInfo(typeof(ExportSetting), new FormatterConverter());
            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
            this.GetObjectData(info, context);
            return new ExportSetting(info, context);
        }

        /// <summary>
        /// Not part of change tracking: assigning a value sets no flag and raises no event.
        /// </summary>
        public string UsedExportPage
        {
            get { return _UsedExportPage; }
            set { 
                // Null or empty input is replaced by "011", so the property never holds an empty
                // value.
                string selectValue = string.IsNullOrEmpty(value) ? "011" : value;
                if (this._UsedExportPage == selectValue)
                    return;

                this._UsedExportPage = selectValue;
            }
        }
        private string _UsedExportPage = "011";

        /// <summary>
        /// Parses UsedExportPage as a binary string and tests the method's bits against it. For
        /// example, "011" gives 3; a method value of 2 gives 3 &amp; 2 = 2, which is true, and a
        /// value of 4 gives 0, which is false. Any character other than 0 or 1 makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public bool IsSupportMethod(ExportMethod type)
        {
            if (string.IsNullOrEmpty(this.UsedExportPage)) return false;
            int valueInt = Convert.ToInt32(this.UsedExportPage, 2);
            return Convert.ToBoolean(valueInt & (int)type);
        }
    }
}
