/*
 * Holds a named group as a persistent, change-tracked entity with an ID and a description, mapped
 * onto a table through DataColumn attributes. Values come from a data reader row, from the
 * ISerializable constructor or from the setters; only the setters check IsEditable, set per-field
 * flags and EntityChanged, and raise PropertyChanged. In client tree views the group is a leaf
 * shown by its description. ActionItems and EmergencyGroupAgents are filtered lazily from the
 * DataStore by this group's ID and refreshed when the store reports newer data.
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

using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// A Group of emergency agents
    /// </summary>
    [Serializable()]
    [TableName("EmergencyGroups")]
    public class EmergencyGroup : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {
        #region Member Variables

        public const string TypeName = "EmergencyGroup";
        /// <summary>
        /// Equals the FieldLength of the Description column attribute below.
        /// </summary>
        public const int MaxLengthDescription = 100;

        /// <summary>
        /// Each backing field has a paired flag raised by its setter on a real change and cleared
        /// by _ResetChangeFlags.
        /// </summary>
        private int _EmergencyGroupID;
        private bool _EmergencyGroupIDChanged;

        private string _Description = string.Empty;
        private bool _DescriptionChanged;
        #endregion        

        #region Schema Parent Relationship Fields Member Variables


        #endregion
        #region Schema Child Relationship Fields Member Variables

        /// <summary>
        /// Kept out of binary serialization; GetObjectData writes neither list nor timestamp, so a
        /// deserialized group starts from these initializers.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<EmergencyGroupAgent> _EmergencyGroupAgents = new SortedBindingList<EmergencyGroupAgent>();
        private DateTime _EmergencyGroupAgentsUpdatedTime = DateTime.MinValue;
        #endregion

       #region Properties

        /// <summary>
        /// This identifies the tree node type used by teldalia client tree views
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EmergencyGroup;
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
                // The description alone is shown, so a group with an empty description appears as
                // blank text.
                return Description;
            }
        }

        /// <summary>
        /// The group is a leaf in the client tree: no children are returned and any assignment is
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
            get { return EntityType.EmergencyGroup; }
        }


        #endregion

        #region C-TORs
        /// <summary>
        /// Creates a new EmergencyGroup.
        /// </summary>
        public EmergencyGroup()
        {
            CustomConstructor();
        }
        /// <summary>
        /// Overload constructor. This gives an object ability within
        /// in the assembly to set all variables. It could be much
        /// cleaner to have an internal set property, but at the moment
        /// that would result in code strewn around.
        /// </summary>
        public EmergencyGroup(string __Description )
        {
            // Writes the field directly after CustomConstructor, bypassing the setter, so no
            // IsEditable check, change flag or PropertyChanged happens.
            CustomConstructor();
            _Description = __Description;
        }

        /// <summary>
        /// The entity is read in from serialized data
        /// </summary>
        public EmergencyGroup(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each field can be looked up by name; an
            // absent name leaves that field at its initializer value.
            Dictionary<string, object> values = new Dictionary<string, object>();
            SerializationEntry entry;

            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                entry = enumerator.Current;
                values[entry.Name] = entry.Value;
            }

            // Each field converts in its own try block, so one bad value does not stop the other
            // from loading.
            try
            {
                if (values.ContainsKey("EmergencyGroupID")) _EmergencyGroupID = (int)Convert.ChangeType(values["EmergencyGroupID"], typeof(int));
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

            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
            RestoreCustomObjectData(values);

            // reset the flags that tell whether an individual field has changed
            ResetChangeFlags();
            // Set again after ResetChangeFlags, which clears it; the key is read without a
            // ContainsKey check, and GetObjectData always writes it.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// The entity is serialized
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Default values (0 and the empty string) are not written; the deserialization
            // constructor leaves missing names at those same defaults.
            if (_EmergencyGroupID != 0) info.AddValue("EmergencyGroupID", _EmergencyGroupID);
            if (_Description != string.Empty) info.AddValue("Description", _Description);
            info.AddValue("EntityChanged", EntityChanged);
            // Runs last, after the class fields are in info.
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Reads each column in its own try block, so an absent or mistyped column leaves that
        /// field as it was while the other still loads. A database NULL description becomes the
        /// empty string. Fields are written directly, so no change flags or events result.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _EmergencyGroupID = (System.Int32) dr["EmergencyGroupID"];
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
            
            // Runs after both columns are read, so custom loading sees the populated fields.
            CustomLoadFromReader();

        }

        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Assignable only while the stored value is 0 or negative: 0 may become 7, but a later set
        /// to 8 throws InvalidRequestException. This path sets no change flag or EntityChanged and
        /// calls OnIdChanged.
        /// </summary>
        public override System.Int32 ID
        {
            get
            {
                return _EmergencyGroupID;
            }
            set
            {
                if (_EmergencyGroupID <= 0)
                {
                    _EmergencyGroupID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
                                                      "EmergencyGroup", "attempt to change ID value");
                }
            }
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// This returns a deep copy of the EmergencyGroup
        /// </summary>
        public new EmergencyGroup Clone()
        {
            // Hides the base Clone to hand back the typed result of the base copy.
            return (EmergencyGroup)base.Clone();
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
            // Clearing EntityChanged here is why the deserialization constructor restores it
            // afterwards.
            EntityChanged = false;

            _EmergencyGroupIDChanged = false;
            _DescriptionChanged = false;
        }
        #endregion

        #region Data Member Properties

        [DataColumn(ColIndex = 0,
            SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public System.Int32 EmergencyGroupID
        {
            get { return _EmergencyGroupID; }
            set
            {
                // Setters refuse when not editable, skip equal values so no event fires, record
                // old and new values before overwriting, then mark the entity and the field
                // changed and raise PropertyChanged.
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_EmergencyGroupID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("EmergencyGroupID", _EmergencyGroupID, value);
                    }
                    EntityChanged = true;
                    _EmergencyGroupID = value;
                    _EmergencyGroupIDChanged = true;
                    OnPropertyChanged("EmergencyGroupID");
                }
            }
        }
        /// <summary>
        /// Each XxxChanged method reports whether that field's setter changed the value since the
        /// last ResetChangeFlags.
        /// </summary>
        public bool EmergencyGroupIDChanged()
        {
            return _EmergencyGroupIDChanged;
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
        #endregion

        #region Relationship Collection Properties
        [ForeignKey("EmergencyGroupID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                // A local copy goes in by ref so the stored time advances only after the refilter
                // has completed.
                DateTime refreshTime = _ActionItemsUpdatedTime;

                // The cached list is refiltered only when a DataStore is attached, the group has a
                // positive ID and CheckEntityChangedTime reports newer data; otherwise the last
                // list, empty at first, is returned.
                if (DataStore != null && _EmergencyGroupID > 0 && this.CheckEntityChangedTime<ActionItem>(ref refreshTime))
                {
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(
                        EntityField.ActionItem_EmergencyGroupID, _EmergencyGroupID);
                    _ActionItemsUpdatedTime = refreshTime;
                }
                return _ActionItems;
            }
            set
            {
                // Replacing the list leaves the timestamp alone, so a later get may overwrite it
                // once the store reports newer data.
                _ActionItems = value;
            }
        }
        [ForeignKey("EmergencyGroupID", typeof(EmergencyGroupAgent))]
        public SortedBindingList<EmergencyGroupAgent> EmergencyGroupAgents
        {
            get
            {
                DateTime refreshTime = _EmergencyGroupAgentsUpdatedTime;

                // Same refresh rule as ActionItems, filtering link rows by this group's ID.
                if (DataStore != null && _EmergencyGroupID > 0 && this.CheckEntityChangedTime<EmergencyGroupAgent>(ref refreshTime))
                {
                    _EmergencyGroupAgents = DataStore.GetEntityList<EmergencyGroupAgent>().Filter(
                        EntityField.EmergencyGroupAgent_EmergencyGroupID, _EmergencyGroupID);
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
        /// Compares ID and description through their properties; null or another type gives false,
        /// and custom fields are compared only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EmergencyGroup compareObject = obj as EmergencyGroup;
            if (compareObject != null
            && EmergencyGroupID == compareObject.EmergencyGroupID
            && Description == compareObject.Description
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
