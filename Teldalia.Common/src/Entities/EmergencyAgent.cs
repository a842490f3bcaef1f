/*
 * Holds one agent endpoint as a persistent, change-tracked entity with a description, host name,
 * IP string and port, mapped column by column onto a table through DataColumn attributes. Values
 * arrive from a data reader row, from binary serialization through the ISerializable constructor,
 * or from the property setters. Only the setters check IsEditable, set per-field change flags and
 * EntityChanged, and raise PropertyChanged. Address picks between HostName and IP for display in
 * client tree views, where the agent is a leaf. The ActionItems and EmergencyGroupAgents lists are
 * pulled lazily from the DataStore by this agent's ID and are refiltered only when the store
 * reports newer data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.ComponentModel;
using System.Text.RegularExpressions;

using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// An emergency agent we would like to call
    /// </summary>
    [Serializable()]
    [TableName("EmergencyAgents")]
    public class EmergencyAgent : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {
        #region Member Variables

        const string IPpattern = @"^([1]?\d\d|2[0-4]\d|25[0-5]|\d)\." +
                                 @"([01]?\d\d|2[0-4]\d|25[0-5]|\d)\." +
                                 @"([01]?\d\d|2[0-4]\d|25[0-5]|\d)\." +
                                 @"([01]?\d\d|2[0-4]\d|25[0-5]|\d)$";

        public const int MinPort = 1;   // Ports 0 to 1023 are restricted by convention only
        /// <summary>
        /// Inclusive upper port bound, the largest value a 16-bit port number can take.
        /// </summary>
        public const int MaxPort = 65535;

        public const string TypeName = "EmergencyAgent";
        public const int MaxLengthDescription = 100;
        public const int MaxLengthHostName = 50;
        public const int MaxLengthIP = 15;

        /// <summary>
        /// Each backing field has a paired flag that its property setter raises on a real change
        /// and _ResetChangeFlags clears.
        /// </summary>
        private int _EmergencyAgentID;
        private bool _EmergencyAgentIDChanged;

        private string _Description = string.Empty;
        private bool _DescriptionChanged;
        private string _HostName = string.Empty;
        private bool _HostNameChanged;
        private string _IP = string.Empty;
        private bool _IPChanged;
        private int _Port;
        private bool _PortChanged;
        #endregion        
        #region Properties

        /// <summary>
        /// Return hostname or IP address of agent
        /// </summary>
        [XmlIgnore]
        public string Address
        {
            // A non-empty HostName wins over IP, so an agent with both set is shown and addressed
            // by name.
            get
            {
                if (HostName.Length > 0)
                {
                    return HostName;
                }
                else
                {
                    return IP;
                }
            }
            set
            {
                if (IsIPValue(value))
                {
                    IP = value;
                    if (IP.Contains(HostName))
                    {
                        HostName = IP;
                    }
                }
                else
                {
                    HostName = value;
                }
            }
        }

        /// <summary>
        /// Fixed port value offered to callers; the value constructor does not use it and stores 0
        /// for a null port.
        /// </summary>
        public static int DefaultPort
        {
            get
            {
                return Convert.ToInt32(8745);
            }
        }

        /// <summary>
        /// Test value for IP address syntax
        /// </summary>
        public static bool IsIPValue(string value)
        {
            // A null value is not an IP, so the Address setter sends null on to HostName.
            if (value == null)
            {
                return false;
            }
            else
            {
                var m = Regex.Match(value, IPpattern);

                return m.Success;
            }
        }

        /// <summary>
        /// This identifies the tree node type used by teldalia client tree views
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EmergencyAgent;
        }
        /// <summary>
        /// Returns the node type itself, so the tree icon always matches the node kind.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }
        /// <summary>
        /// This gets the text representation used in the tree nodes
        /// </summary>

        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                return string.Format("{0} ({1})", Description, Address);
            }
        }

        /// <summary>
        /// The agent is a leaf in the client tree: no children are returned and any assignment is
        /// discarded.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
                // do nothing, really
            }
        }

        /// <summary>
        /// This gets the parent node we are hung under
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }

        /// <summary>
        /// ITeldaliaNode. This returns the type of the node.
        /// </summary>
        public override EntityType EntityType
        {
            get { return EntityType.EmergencyAgent; }
        }


        #endregion
        #region Schema Parent Relationship Fields Member Variables


        #endregion
        #region Schema Child Relationship Fields Member Variables

        /// <summary>
        /// The related lists are kept out of binary serialization and GetObjectData writes neither
        /// them nor their timestamps, so a deserialized agent starts from these initializers.
        /// </summary>
        [ NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;
        [ NonSerialized]
        private SortedBindingList<EmergencyGroupAgent> _EmergencyGroupAgents = new SortedBindingList<EmergencyGroupAgent>();
        private DateTime _EmergencyGroupAgentsUpdatedTime = DateTime.MinValue;
        #endregion

        #region C-TORs
        /// <summary>
        /// Creates a new EmergencyAgent.
        /// </summary>
        public EmergencyAgent()
        {
            CustomConstructor();
        }
        /// <summary>
        /// Overload constructor. This gives an object ability within
        /// in the assembly to set all variables. It could be much
        /// cleaner to have an internal set property, but at the moment
        /// that would result in code strewn around.
        /// </summary>
        public EmergencyAgent(string __Description, string __HostName, string __IP, System.Nullable<Int32> __Port )
        {
            // Writes the backing fields directly after CustomConstructor, bypassing the setters:
            // no IsEditable check, no change flags, no PropertyChanged, and a null port becomes 0.
            CustomConstructor();
            _Description = __Description;
            _HostName = __HostName;
            _IP = __IP;
            _Port = __Port.GetValueOrDefault();
        }

        /// <summary>
        /// The entity is read in from serialized data
        /// </summary>
        public EmergencyAgent(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary first so each field can be looked up by name; a
            // name that is absent leaves that field at its initializer value.
            Dictionary<string, object> values = new Dictionary<string, object>();
            SerializationEntry entry;

            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                entry = enumerator.Current;
                values[entry.Name] = entry.Value;
            }

            // Each field is converted in its own try block, so a value that fails conversion
            // leaves only that field at its default while the rest still load.
            try
            {
                if (values.ContainsKey("EmergencyAgentID")) _EmergencyAgentID = (int)Convert.ChangeType(values["EmergencyAgentID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("Description")) _Description = (string)Convert.ChangeType(values["Description"], typeof(string));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("HostName")) _HostName = (string)Convert.ChangeType(values["HostName"], typeof(string));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("IP")) _IP = (string)Convert.ChangeType(values["IP"], typeof(string));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("Port")) _Port = (int)Convert.ChangeType(values["Port"], typeof(int));
            }
            catch
            {
            }

            // RestoreCustomObjectData gets the same dictionary, so custom fields can read their
            // own entries.
            RestoreCustomObjectData(values);

            // reset the flags that tell whether an individual field has changed
            ResetChangeFlags();
            // EntityChanged has to be restored after ResetChangeFlags, which clears it; the key is
            // read without a ContainsKey check, and GetObjectData writes it every time.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// The entity is serialized
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Fields still at their defaults (0 or the empty string) are not written; the
            // deserialization constructor leaves missing names at those same defaults, so the
            // values survive a round trip.
            if (_EmergencyAgentID != 0) info.AddValue("EmergencyAgentID", _EmergencyAgentID);
            if (_Description != string.Empty) info.AddValue("Description", _Description);
            if (_HostName != string.Empty) info.AddValue("HostName", _HostName);
            if (_IP != string.Empty) info.AddValue("IP", _IP);
            if (_Port != 0) info.AddValue("Port", _Port);
            info.AddValue("EntityChanged", EntityChanged);
            // Runs last, after all class fields are in info.
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Reads each column in its own try block, so a column absent from the reader or of an
        /// unexpected type leaves that field as it was while the others still load. A database NULL
        /// becomes the empty string for text columns and 0 for Port. Fields are written directly,
        /// so loading sets no change flags and raises no PropertyChanged.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _EmergencyAgentID = (System.Int32) dr["EmergencyAgentID"];
            }
            catch
            {
                // Do nothing here, it is perfectly reasonable for Data Modules
                // to return more than the needed amount of columns
            }
            try
            {
                _Description = (dr["Description"] == DBNull.Value ? String.Empty : (System.String) dr["Description"]);
            }
            catch
            {
                // Do nothing here, it is perfectly reasonable for Data Modules
                // to return more than the needed amount of columns
            }
            try
            {
                _HostName = (dr["HostName"] == DBNull.Value ? String.Empty : (System.String) dr["HostName"]);
            }
            catch
            {
                // Do nothing here, it is perfectly reasonable for Data Modules
                // to return more than the needed amount of columns
            }
            try
            {
                _IP = (dr["IP"] == DBNull.Value ? String.Empty : (System.String) dr["IP"]);
            }
            catch
            {
                // Do nothing here, it is perfectly reasonable for Data Modules
                // to return more than the needed amount of columns
            }
            try
            {
                _Port = (dr["Port"] == DBNull.Value ? 0 : (System.Int32) dr["Port"]);
            }
            catch
            {
                // Do nothing here, it is perfectly reasonable for Data Modules
                // to return more than the needed amount of columns
            }
            
            // Runs after every column is read, so custom loading sees the populated fields.
            CustomLoadFromReader();

        }

        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Assignable only while the stored value is 0 or negative: for example 0 may become 42,
        /// but a later set to 43 throws InvalidRequestException. Unlike the EmergencyAgentID
        /// setter, this path sets no change flag or EntityChanged and calls OnIdChanged.
        /// </summary>
        public override System.Int32 ID
        {
            get
            {
                return _EmergencyAgentID;
            }
            set
            {
                if (_EmergencyAgentID <= 0)
                {
                    _EmergencyAgentID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
                                                      "EmergencyAgent", "attempt to change ID value");
                }
            }
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// This returns a deep copy of the EmergencyAgent
        /// </summary>
        public new EmergencyAgent Clone()
        {
            // Hides the base Clone to hand back the typed result of the base copy.
            return (EmergencyAgent)base.Clone();
        }
        #endregion


        #region Functions

        /// <summary>
        /// This resets the object state back to when the object was created
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Class fields are cleared first, then ResetCustomChangeFlags runs.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// This resets the object state back to when the object was created
        /// </summary>
        private void _ResetChangeFlags()
        {
            // Clearing EntityChanged here is why a caller that must keep its value, such as the
            // deserialization constructor, sets it again afterwards.
            EntityChanged = false;

            _EmergencyAgentIDChanged = false;
            _DescriptionChanged = false;
            _HostNameChanged = false;
            _IPChanged = false;
            _PortChanged = false;
        }
        #endregion

        #region Data Member Properties

        [DataColumn(ColIndex = 0,
            SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public System.Int32 EmergencyAgentID
        {
            get { return _EmergencyAgentID; }
            set
            {
                // Every setter follows one sequence: refuse when not editable, do nothing when the
                // value is equal (so no event fires), record old and new values, then mark the
                // entity and the field changed and raise PropertyChanged.
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_EmergencyAgentID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        // Called before the assignment so the old value is still available to
                        // record.
                        TrackFieldValueChange("EmergencyAgentID", _EmergencyAgentID, value);
                    }
                    EntityChanged = true;
                    _EmergencyAgentID = value;
                    _EmergencyAgentIDChanged = true;
                    OnPropertyChanged("EmergencyAgentID");
                }
            }
        }
        /// <summary>
        /// Each XxxChanged method reports whether that field's setter changed the value since the
        /// last ResetChangeFlags.
        /// </summary>
        public bool EmergencyAgentIDChanged()
        {
            return _EmergencyAgentIDChanged;
        }


        [DataColumn(ColIndex = 1,
            SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public System.String Description
        {
            get { return _Description; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                // Strings compare by value, so assigning an equal string marks nothing changed.
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Description", _Description, value);
                    }
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }
        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }


        [DataColumn(ColIndex = 2,
            SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public System.String HostName
        {
            get { return _HostName; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_HostName != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("HostName", _HostName, value);
                    }
                    EntityChanged = true;
                    _HostName = value;
                    _HostNameChanged = true;
                    OnPropertyChanged("HostName");
                }
            }
        }
        public bool HostNameChanged()
        {
            return _HostNameChanged;
        }


        [DataColumn(ColIndex = 3,
            SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 15)]
        public System.String IP
        {
            get { return _IP; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                // No syntax check happens here; IsIPValue is applied only when the Address setter
                // picks a target.
                if (_IP != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IP", _IP, value);
                    }
                    EntityChanged = true;
                    _IP = value;
                    _IPChanged = true;
                    OnPropertyChanged("IP");
                }
            }
        }
        public bool IPChanged()
        {
            return _IPChanged;
        }


        [DataColumn(ColIndex = 4,
            SqlDataType = SqlDbType.Int, AllowNull = true)]
        public System.Int32 Port
        {
            get { return _Port; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                // Any int is taken here; MinPort and MaxPort are not consulted.
                if (_Port != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Port", _Port, value);
                    }
                    EntityChanged = true;
                    _Port = value;
                    _PortChanged = true;
                    OnPropertyChanged("Port");
                }
            }
        }
        public bool PortChanged()
        {
            return _PortChanged;
        }
        #endregion

        #region Relationship Collection Properties
        [ForeignKey("EmergencyAgentID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                // A local copy goes in by ref so the stored time advances only after the refilter
                // has completed.
                DateTime refreshTime = _ActionItemsUpdatedTime;

                // The cached list is refiltered only when a DataStore is attached, this agent has
                // a positive ID and CheckEntityChangedTime reports newer data; otherwise the last
                // list is returned, which starts out empty.
                if (DataStore != null && _EmergencyAgentID > 0 && this.CheckEntityChangedTime<ActionItem>(ref refreshTime))
                {
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(
                        EntityField.ActionItem_EmergencyAgentID, _EmergencyAgentID);
                    _ActionItemsUpdatedTime = refreshTime;
                }
                return _ActionItems;
            }
            set
            {
                // Replacing the list leaves the timestamp alone, so a later get may overwrite the
                // assigned list once the store reports newer data.
                _ActionItems = value;
            }
        }
        [ForeignKey("EmergencyAgentID", typeof(EmergencyGroupAgent))]
        public SortedBindingList<EmergencyGroupAgent> EmergencyGroupAgents
        {
            get
            {
                DateTime refreshTime = _EmergencyGroupAgentsUpdatedTime;

                // Same refresh rule as ActionItems, filtering link rows by this agent's ID.
                if (DataStore != null && _EmergencyAgentID > 0 && this.CheckEntityChangedTime<EmergencyGroupAgent>(ref refreshTime))
                {
                    _EmergencyGroupAgents = DataStore.GetEntityList<EmergencyGroupAgent>().Filter(
                        EntityField.EmergencyGroupAgent_EmergencyAgentID, _EmergencyAgentID);
                    _EmergencyGroupAgentsUpdatedTime = refreshTime;
                }
                return _EmergencyGroupAgents;
            }
            set
            {
                _EmergencyGroupAgents = value;
            }
        }
        #endregion

        /// <summary>
        /// Compares the five columns through their properties; null or an object of another type
        /// gives false, and custom fields are compared only when includeCustomFields is true.
        /// EntityChanged and the change flags take no part.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EmergencyAgent compareObject = obj as EmergencyAgent;
            if (compareObject != null
            && EmergencyAgentID == compareObject.EmergencyAgentID
            && Description == compareObject.Description
            && HostName == compareObject.HostName
            && IP == compareObject.IP
            && Port == compareObject.Port
            )
            {
                if (includeCustomFields)
                {
                    return AreCustomFieldsEqual(obj);
                }
                return true;
            }
            return false;
        }
    }
}
