/*
 * Holds one device's on-screen camera-name colour as a string, with change tracking,
 * property-change events and custom serialization. GetDeviceOSDColorSettingData builds an instance
 * from the device's DeviceSetting rows. Assigning a different colour through CameraNameColor marks
 * the instance changed and raises PropertyChanged. GetObjectData and the serialization constructor
 * carry only the colour and the changed flag, so Device, Checked and EditType start at their
 * defaults after deserialization. The tree-node members return fixed placeholder values, except
 * DisplayText, which shows the colour string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class DeviceOSDColorSettingData : EditableBase, INotifyPropertyChanged, ISerializable, Interfaces.ITrackChanges, ITeldaliaTreeNode
    {
        /// <summary>
        /// Stored through SetEditType and read back by EditType; nothing in this class acts on the
        /// value.
        /// </summary>
        public enum ColorEditType
        {
            None = 0,
            Add = 1,
            Del = 2,
            Update = 3
        }

        #region Fields (5) 

        /// <summary>
        /// Set to true only when CameraNameColor is given a different value, cleared by
        /// ResetChangeFlags, and written out by serialization.
        /// </summary>
        private bool _EntityChanged;
        /// <summary>
        /// Not written by GetObjectData, so the device has to be reattached after deserialization.
        /// </summary>
        [NonSerialized]
        private Device _Device;
        [NonSerialized]
        private bool _Checked;
        private ColorEditType _EditType;
        private string _CameraNameColor = string.Empty;

        #endregion Fields 

        #region Constructors (2) 

        public DeviceOSDColorSettingData()
        {
        }

        /// <summary>
        /// A missing CameraNameColor entry makes GetString throw, and the catch turns that into an
        /// empty colour. EntityChanged has no such fallback, so a stream without it fails here.
        /// </summary>
        public DeviceOSDColorSettingData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _CameraNameColor = info.GetString("CameraNameColor");
            }
            catch
            {
                _CameraNameColor = string.Empty;
            }
            _EntityChanged = info.GetBoolean("EntityChanged");
        }

        #endregion Constructors 

        #region Properties (7) 

        public string CameraNameColor
        {
            get { return _CameraNameColor; }
            set
            {
                // Assigning the same string again, such as "Red" over "Red", neither flags a
                // change nor raises an event.
                if (_CameraNameColor == value) return;
                _CameraNameColor = value;
                _EntityChanged = true;
                OnPropertyChanged("CameraNameColor");
            }
        }
        /// <summary>
        /// Example: "Red" is a known name and is returned directly. "ffff0000" is unknown but
        /// parses as hex to -65536, which FromArgb turns into opaque red.
        /// </summary>
        public Color GetCameraNameColor
        {
            get
            {
                // A stored hex ARGB value is read back as that colour. Any other unrecognised name,
                // or an empty one, does not throw; it yields a colour with all ARGB components
                // zero, so White only covers exceptions.
                try
                {
                    Color named = Color.FromName(CameraNameColor);
                    int argb;
                    if (!named.IsKnownColor
                        && int.TryParse(CameraNameColor, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                        return Color.FromArgb(argb);
                    return named;
                }
                catch
                {
                    return Color.White;
                }
            }
            // Stores value.Name. For a colour made with FromArgb that name is its hex ARGB text,
            // which the getter parses back into the same colour.
            set
            {
                CameraNameColor = value.Name;
            }
        }

        public Device Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

        /// <summary>
        /// Changed only through SetValue. It raises no event and does not touch the change flag.
        /// </summary>
        public bool Checked
        {
            get { return _Checked; }            
        }

        public ColorEditType EditType
        {
            get { return _EditType; }
        }

        public string DeviceName
        {
            get
            {
                if (Device == null)
                    return string.Empty;

                return Device.DeviceName;
            }
        }

        public static string CameraNameSettingName
        {
            get { return "CameraNameColor"; }
        }
        
        #endregion Properties 

        #region Methods (3) 

        // Private Methods (1) 

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null)
                return;
            
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public void SetValue(bool value)
        {
            _Checked = value;
        }

        public void SetEditType(ColorEditType editType)
        {
            _EditType = editType;
        }

        /// <summary>
        /// Takes only the first row whose Attribute starts with this class's name. If no row
        /// matches, the colour stays empty.
        /// </summary>
        public static DeviceOSDColorSettingData GetDeviceOSDColorSettingData(TeldaliaDataStore dataStore,
                                                                  Device device)
        {   

            DeviceOSDColorSettingData folpData = new DeviceOSDColorSettingData();
            
            // device must be non-null. The colour is assigned to the field, so a freshly
            // loaded object reports HasChanged as false.
            var deviceSettings = dataStore.GetEntityList<DeviceSetting>()
                .Filter(EntityField.DeviceSetting_DeviceID, device.DeviceID);

            foreach (var s in deviceSettings)
            {
                // An IndexOf result of 0 is an ordinal prefix test, so a match found later in the
                // Attribute text does not count.
                if (s.Attribute.IndexOf(typeof(DeviceOSDColorSettingData).Name, StringComparison.Ordinal) != 0) continue;
                folpData._CameraNameColor = s.Value;
                break;
            }
            
            folpData.Device = device;
            return folpData;
        }
        #endregion Methods 

        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region ISerializable Members

        /// <summary>
        /// These keys must match those read by the serialization constructor, or the round trip
        /// loses data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CameraNameColor", _CameraNameColor);
            info.AddValue("EntityChanged", _EntityChanged);
        }

        #endregion

        #region ITrackChanges Members

        public bool HasChanged()
        {
            return _EntityChanged;
        }

        /// <summary>
        /// This is the only way to clear the flag, because the CameraNameColor setter only ever
        /// sets it to true.
        /// </summary>
        public void ResetChangeFlags()
        {
            _EntityChanged = false;
        }

        #endregion

        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Together with Guid and ID, gives constant placeholder values: Undefined, Guid.Empty and
        /// 0.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        public Guid Guid
        {
            get { return Guid.Empty; }
        }

        public int ID
        {
            get { return default(int); }
        }

        public string DisplayText
        {
            get { return CameraNameColor; }
        }

        /// <summary>
        /// A plain auto-property that stays null until a caller assigns it.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get;
            set;
        }

        #endregion
    }
}
