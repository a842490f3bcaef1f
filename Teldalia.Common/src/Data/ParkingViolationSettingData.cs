/*
 * Keeps five ParkingViolation settings (ParkingViolationIP, port, ParkingViolationID, password,
 * unique code) in a node that supports data binding, change tracking and custom serialization.
 * Writing a different value to any of the five properties sets the shared _EntityChanged flag and
 * raises PropertyChanged with that property's name. HasChanged reports the flag until
 * ResetChangeFlags clears it. GetObjectData writes the five values plus the flag, and the
 * serialization constructor reads them back under the same keys, tolerating a missing setting but
 * not a missing flag.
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
    /// Custom serialization through ISerializable means only what GetObjectData writes is kept. ID,
    /// Flag and ChildNodes are rebuilt or left at their defaults after a round trip.
    /// </summary>
    [Serializable()]
    public class ParkingViolationSettingData :
        EditableBase,
        INotifyPropertyChanged,
        ISerializable,
        ITrackChanges,
        ITeldaliaTreeNode
    {


        #region Constructors

        /// <summary>
        /// A new instance has empty strings, port 0 and HasChanged false.
        /// </summary>
        public ParkingViolationSettingData()
        {

        }

        /// <summary>
        /// A missing setting key throws inside its own try block, and only that field falls back to
        /// an empty string or 0. The remaining keys are still read. The _id initializer also runs
        /// on this path, so the restored object gets a new ID.
        /// </summary>
        public ParkingViolationSettingData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _ParkingViolationIP = info.GetString("ParkingViolationIP");
            }
            catch {
                _ParkingViolationIP = string.Empty;
            }
            try
            {
                _ParkingViolationPort = info.GetInt32("ParkingViolationPort");
            }
            catch
            {
                    _ParkingViolationPort =0;
            }
            try
            {
                _ParkingViolationID = info.GetString("ParkingViolationID");
            }
            catch
            {
                _ParkingViolationID = string.Empty;
            }
            try
            {
                _ParkingViolationPassword = info.GetString("ParkingViolationPassword");
            }
            catch
            {
                _ParkingViolationPassword = string.Empty;
            }
            try
            {
                _ParkingViolationUniqueCode = info.GetString("ParkingViolationUniqueCode");
            }
            catch
            {
                _ParkingViolationUniqueCode = string.Empty;
            }
            // Outside any try block, so a stream without EntityChanged makes GetBoolean throw and
            // the object is not created.
            _EntityChanged = info.GetBoolean("EntityChanged");
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Per-class counter shared by every instance. IVCPSettingData keeps its own separate
        /// counter, so IDs from the two classes can coincide.
        /// </summary>
        private static int nextID = 1;

        private int _id = nextID++;
        private string _ParkingViolationIP = string.Empty;
        private int _ParkingViolationPort;
        private string _ParkingViolationID = string.Empty;
        private string _ParkingViolationPassword = string.Empty;
        private string _ParkingViolationUniqueCode = string.Empty;
        private bool _EntityChanged;
        private bool _Flag;

        /// <summary>
        /// Subscribers live only in memory; they are neither written by GetObjectData nor restored
        /// on deserialization.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedInvocationList;

        #endregion

        #region Public Members

        public string ParkingViolationIP
        {
            get
            {
                return _ParkingViolationIP;
            }

            set
            {
                // String equality compares by value, so assigning an equal string is ignored
                // without flagging a change.
                if (_ParkingViolationIP == value) return;
                _ParkingViolationIP = value;
                _EntityChanged = true;
                OnPropertyChanged("ParkingViolationIP");
            }
        }

        public int ParkingViolationPort
        {
            get
            {
                return _ParkingViolationPort;
            }

            set
            {



                // Moving from 0 to 8080 sets _EntityChanged and raises "ParkingViolationPort".
                // Assigning 8080 again returns here with no flag and no event.
                if (_ParkingViolationPort == value) return;
                _ParkingViolationPort = value;
                _EntityChanged = true;
                OnPropertyChanged("ParkingViolationPort");
            }
        }

        public string ParkingViolationID
        {
            get
            {
                return _ParkingViolationID;
            }

            set
            {



                if (_ParkingViolationID == value) return;
                _ParkingViolationID = value;
                _EntityChanged = true;
                OnPropertyChanged("ParkingViolationID");
            }
        }

        public string ParkingViolationPassword
        {
            get
            {
                return _ParkingViolationPassword;
            }

            set
            {



                if (_ParkingViolationPassword == value) return;
                _ParkingViolationPassword = value;
                _EntityChanged = true;
                OnPropertyChanged("ParkingViolationPassword");
            }
        }

        public string ParkingViolationUniqueCode
        {
            get
            {
                return _ParkingViolationUniqueCode;
            }

            set
            {



                if (_ParkingViolationUniqueCode == value) return;
                _ParkingViolationUniqueCode = value;
                _EntityChanged = true;
                OnPropertyChanged("ParkingViolationUniqueCode");
            }
        }

        /// <summary>
        /// Flag is untracked: setting it neither marks the entity changed nor notifies, and it is
        /// lost on serialization.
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
        /// The name passed in is the property name, which bound views use to refresh that single
        /// value.
        /// </summary>
        void OnPropertyChanged(string propName)
        {

            if (PropertyChangedInvocationList == null) return;
            PropertyChangedInvocationList(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on this instance for add and remove, so concurrent
            // subscriptions are not lost.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { PropertyChangedInvocationList += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]

            remove { PropertyChangedInvocationList -= value; }
        }

        /// <summary>
        /// The key strings mirror those in the serialization constructor. Changing one on only one
        /// side silently resets that setting to its default after deserialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("ParkingViolationIP", this._ParkingViolationIP);
            info.AddValue("ParkingViolationPort", this._ParkingViolationPort);
            info.AddValue("ParkingViolationID", this._ParkingViolationID);
            info.AddValue("ParkingViolationPassword", this._ParkingViolationPassword);
            info.AddValue("ParkingViolationUniqueCode", this._ParkingViolationUniqueCode);
            info.AddValue("EntityChanged", this._EntityChanged);

        }
        #endregion


        #region ITrackChanges Members

        /// <summary>
        /// True after any effective change to the five settings since construction or the last
        /// reset. A value restored from a stream also reflects the flag that was saved.
        /// </summary>
        public bool HasChanged()
        {
            return this._EntityChanged;
        }

        /// <summary>
        /// Only the flag is cleared; the setting values stay as they are.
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
        /// Always Guid.Empty for every instance, so ID is what tells instances apart.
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
        /// The node shows the ParkingViolationIP value, so an unset instance displays an empty
        /// label.
        /// </summary>
        public string DisplayText
        {
            get { return this.ParkingViolationIP; }
        }

        /// <summary>
        /// Starts null under both constructors and is not part of the serialized data.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get;
            set;
        }
    }

}
