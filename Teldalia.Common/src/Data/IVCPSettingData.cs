/*
 * Holds five ParkingViolation-style settings for IVCP (IVCPIP, IVCPPort, IVCPID, IVCPPassword,
 * IVCPUniqueCode) as a bindable, change-tracked, serializable tree node. Each tracked setter
 * writes its field, sets _EntityChanged and raises PropertyChanged. Callers read HasChanged after
 * edits and call ResetChangeFlags once the values are stored. GetObjectData and the serialization
 * constructor round-trip the five settings plus the change flag under matching keys. The node ID
 * comes from a per-class counter on every construction, whichever constructor is used.
 */
using System;
using System.Text;
using System.ComponentModel;
using Teldalia.Common.Generic;
using System.Data;
using System.Data.OleDb;

using Teldalia.Common.Client;
using System.Runtime.Serialization;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Implementing ISerializable makes the formatter call GetObjectData and the
    /// (SerializationInfo, StreamingContext) constructor instead of copying fields, so Flag, ID and
    /// ChildNodes do not survive a round trip.
    /// </summary>
    [Serializable()]
    public class IVCPSettingData :
        EditableBase,
        INotifyPropertyChanged,
        ISerializable,
        ITrackChanges,
        ITeldaliaTreeNode
    {


        #region Constructors

        /// <summary>
        /// Leaves every setting at its field initializer: empty strings, port 0, not changed.
        /// </summary>
        public IVCPSettingData()
        {

        }

        /// <summary>
        /// Each setting is read in its own try block, because GetString and GetInt32 throw when a
        /// key is absent. A stream missing one key therefore falls back to an empty string or 0 for
        /// that value alone. Field initializers run before this body, so _id takes a fresh counter
        /// value.
        /// </summary>
        public IVCPSettingData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _IVCPIP = info.GetString("IVCPIP");
            }
            catch
            {
                _IVCPIP = string.Empty;
            }
            try
            {
                _IVCPPort = info.GetInt32("IVCPPort");
            }
            catch
            {
                _IVCPPort = 0;
            }
            try
            {
                _IVCPID = info.GetString("IVCPID");
            }
            catch
            {
                _IVCPID = string.Empty;
            }
            try
            {
                _IVCPPassword = info.GetString("IVCPPassword");
            }
            catch
            {
                _IVCPPassword = string.Empty;
            }
            try
            {
                _IVCPUniqueCode = info.GetString("IVCPUniqueCode");
            }
            catch
            {
                _IVCPUniqueCode = string.Empty;
            }
            // No fallback here: if EntityChanged is absent, GetBoolean throws and the whole
            // deserialization fails.
            _EntityChanged = info.GetBoolean("EntityChanged");
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Shared by all instances of this class. Each construction takes the current value and
        /// then bumps it, so the first three objects get IDs 1, 2 and 3.
        /// </summary>
        private static int nextID = 1;

        private int _id = nextID++;
        private string _IVCPIP = string.Empty;
        private int _IVCPPort;
        private string _IVCPID = string.Empty;
        private string _IVCPPassword = string.Empty;
        private string _IVCPUniqueCode = string.Empty;
        private bool _EntityChanged;
        private bool _Flag;

        /// <summary>
        /// Backing delegate for the custom PropertyChanged event. GetObjectData does not write it,
        /// so a deserialized instance starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedInvocationList;

        #endregion

        #region Public Members

        public string IVCPIP
        {
            get
            {
                return _IVCPIP;
            }

            set
            {
                // Assigning the value already held returns early, with no change flag and no
                // event. Setting IVCPIP to "a" twice raises PropertyChanged once.
                if (_IVCPIP == value) return;
                _IVCPIP = value;
                _EntityChanged = true;
                OnPropertyChanged("IVCPIP");
            }
        }

        public int IVCPPort
        {
            get
            {
                return _IVCPPort;
            }

            set
            {



                if (_IVCPPort == value) return;
                _IVCPPort = value;
                _EntityChanged = true;
                OnPropertyChanged("IVCPPort");
            }
        }

        public string IVCPID
        {
            get
            {
                return _IVCPID;
            }

            set
            {



                if (_IVCPID == value) return;
                _IVCPID = value;
                _EntityChanged = true;
                OnPropertyChanged("IVCPID");
            }
        }

        public string IVCPPassword
        {
            get
            {
                return _IVCPPassword;
            }

            set
            {



                if (_IVCPPassword == value) return;
                _IVCPPassword = value;
                _EntityChanged = true;
                OnPropertyChanged("IVCPPassword");
            }
        }

        public string IVCPUniqueCode
        {
            get
            {
                return _IVCPUniqueCode;
            }

            set
            {



                if (_IVCPUniqueCode == value) return;
                _IVCPUniqueCode = value;
                _EntityChanged = true;
                OnPropertyChanged("IVCPUniqueCode");
            }
        }

        /// <summary>
        /// Flag bypasses change tracking and notification, and it is not serialized.
        /// </summary>
        public bool Flag
        {
            get
            {
                return _Flag;
            }
            set
            {
                _Flag = value;
            }
        }


        /// <summary>
        /// Each tracked setter calls this after updating the field and _EntityChanged, so handlers
        /// already see the new value and HasChanged returning true.
        /// </summary>
        void OnPropertyChanged(string propName)
        {

            if (PropertyChangedInvocationList == null) return;
            PropertyChangedInvocationList(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do
            // not interleave on the delegate field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { PropertyChangedInvocationList += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]

            remove { PropertyChangedInvocationList -= value; }
        }

        /// <summary>
        /// These keys must match those read by the serialization constructor. Renaming one on only
        /// one side drops that value to its default, or for EntityChanged makes deserialization
        /// throw.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("IVCPIP", this._IVCPIP);
            info.AddValue("IVCPPort", this._IVCPPort);
            info.AddValue("IVCPID", this._IVCPID);
            info.AddValue("IVCPPassword", this._IVCPPassword);
            info.AddValue("IVCPUniqueCode", this._IVCPUniqueCode);
            info.AddValue("EntityChanged", this._EntityChanged);

        }
        #endregion


        #region ITrackChanges Members

        public bool HasChanged()
        {
            return this._EntityChanged;
        }

        /// <summary>
        /// Clears only the flag and keeps the values. The next assignment of a different value sets
        /// the flag again.
        /// </summary>
        public void ResetChangeFlags()
        {
            this._EntityChanged = false;
        }

        #endregion

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        /// <summary>
        /// Always Guid.Empty, so the Guid cannot tell instances apart; ID is the per-instance
        /// value.
        /// </summary>
        public Guid Guid
        {
            get {
                return Guid.Empty;  }
        }

        public int ID
        {
            get {
                return _id;
            }
        }

        /// <summary>
        /// The tree label is the IVCPIP value, which is an empty string on a new instance.
        /// </summary>
        public string DisplayText
        {
            get { return this.IVCPIP; }
        }

        /// <summary>
        /// Neither constructor sets this auto-property, so it stays null, and it is not serialized.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get;
            set;
        }
    }

}
