/*
 * Holds one row of the MessageSendGroups table, a key and a description, and moves it between a
 * data reader, property setters and binary serialization. Each setter refuses edits on a
 * non-editable item and records the old and new values when tracking is on. It then sets
 * EntityChanged and a per-field flag and raises a notification; ResetChangeFlags clears all of
 * these together. The ActionItems and SendGroupAssignments lists are pulled from the attached
 * DataStore by filtering on this group's key. They are refetched only when the base change-time
 * check reports newer data. As a tree node the group is a leaf labelled with its description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using System.Linq.Expressions;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    #region MessageSendGroup Definition
    [Serializable]
    [TableName("MessageSendGroups")]
    public class MessageSendGroup : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "MessageSendGroup";
        
        override public EntityType EntityType
        {
            get { return EntityType.MessageSendGroup; }
        }

        /// <summary>
        /// Length limit handed to the Description column attribute; the Description setter does not
        /// check it, so longer strings are accepted in memory.
        /// </summary>
        public const int MaxLengthDescription = 100;

        #region Members
        #region Fields
        /// <summary>
        /// Zero means no key yet: the ID setter accepts a value only while this is zero or less,
        /// and the list getters fetch nothing until it is positive.
        /// </summary>
        private int _MessageSendGroupID = 0;
        private bool _MessageSendGroupIDChanged = false;
        private string _Description = string.Empty;
        private bool _DescriptionChanged = false;
        #endregion
        #region Lists
        /// <summary>
        /// Left out of serialization; after deserialization the field initializer gives an empty
        /// list and the timestamp below starts again from DateTime.MinValue.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        /// <summary>
        /// Time of the data the cached list was built from; it advances only after a reload has
        /// completed.
        /// </summary>
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        private SortedBindingList<SendGroupAssignment> _SendGroupAssignments = new SortedBindingList<SendGroupAssignment>();
        private DateTime _SendGroupAssignmentsUpdatedTime = DateTime.MinValue;
        #endregion
        #endregion

        #region Constructors
        public MessageSendGroup()
        {
            CustomConstructor();
        }
        /// <summary>
        /// Assigns the field directly, so the description raises no change flag and does not set
        /// EntityChanged.
        /// </summary>
        public MessageSendGroup(string __Description)
        {
            CustomConstructor();
            _Description = __Description;
        }
        #endregion

        #region Serialization
        public MessageSendGroup(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each field can be looked up by name; a name
            // that is absent leaves the field at its initializer default.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (SerializationEntry se in info)
                dict[se.Name] = se.Value;

            // A value that Convert.ChangeType cannot turn into an int is swallowed, leaving the
            // key at 0.
            try
            {
                if (dict.ContainsKey("MessageSendGroupID"))
                {
                    _MessageSendGroupID = (int)Convert.ChangeType(dict["MessageSendGroupID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(dict["Description"], typeof(string));
                }
            }
            catch { }

            RestoreCustomObjectData(dict);
            // Runs after the restore, so the flags set while restoring state start out cleared.
            // Note that EntityChanged is also set back to false here, so it is restored below.
            ResetChangeFlags();
            // GetObjectData always writes EntityChanged, so the key is present in data it
            // produced.
            EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero and empty values are left out, and the reading constructor then keeps its
            // defaults of 0 and string.Empty, so a group with key 0 and no description round-trips
            // unchanged.
            if (_MessageSendGroupID != 0)
            {
                info.AddValue("MessageSendGroupID", _MessageSendGroupID);
            }
            if (_Description != string.Empty)
            {
                info.AddValue("Description", _Description);
            }

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
        #endregion

        public override void LoadFromDataReader(IDataReader dr)
        {
            // A missing column or a DBNull key fails the cast and is swallowed, keeping the
            // previous value; a DBNull description becomes string.Empty.
            try { _MessageSendGroupID = (int)dr["MessageSendGroupID"]; } catch { }
            try { _Description = dr["Description"] == DBNull.Value ? string.Empty : (string)dr["Description"]; } catch { }
            CustomLoadFromReader();
        }

        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }

        public override int ID
        {
            get { return _MessageSendGroupID; }
            set
            {
                // Once-only assignment: setting 42 on a key of 0 succeeds and calls OnIdChanged,
                // but any later set, even to 42 again, throws because the key is already positive.
                if (_MessageSendGroupID <= 0)
                {
                    _MessageSendGroupID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, EntityType.MessageSendGroup.ToString(), "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Hides the base Clone with a typed version; the cast assumes the base returns a
        /// MessageSendGroup.
        /// </summary>
        public new MessageSendGroup Clone()
        {
            return (MessageSendGroup)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _MessageSendGroupIDChanged = false;
            _DescriptionChanged = false;
        }
        #region Public Properties
        [DataColumn(0, SqlDbType.Int, false, true, true)]
        public int MessageSendGroupID
        {
            get { return _MessageSendGroupID; }
            set
            {
                // Checked before the equality test, so even setting the same value on a
                // non-editable item throws.
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_MessageSendGroupID != value)
                {
                    // The old value is recorded before the field is overwritten. Unlike ID, this
                    // setter may replace a positive key and does not call OnIdChanged.
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("MessageSendGroupID", _MessageSendGroupID, value); }
                    EntityChanged = true;
                    _MessageSendGroupID = value;
                    _MessageSendGroupIDChanged = true;
                    OnPropertyChanged("MessageSendGroupID");
                }
            }
        }

        /// <summary>
        /// True from the first differing set through the MessageSendGroupID property until
        /// ResetChangeFlags; the ID setter does not raise it.
        /// </summary>
        public bool MessageSendGroupIDChanged()
		{
			return _MessageSendGroupIDChanged;
		}

        [DataColumn(1, SqlDbType.NVarChar, true, MaxLengthDescription)]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Description", _Description, value); }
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
        #region Lists
        [ForeignKey("MessageSendGroupID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                // The timestamp goes by ref into a local and is written back only after the
                // filtered list is built, so a throwing fetch leaves both the old list and the old
                // time.
                var trackedLastUpdatedTime = _ActionItemsUpdatedTime;
                // Without a store, or with a key of 0 or less, the current list is returned as is,
                // which starts out empty.
                if (DataStore != null && _MessageSendGroupID > 0 && CheckEntityChangedTime<ActionItem>(ref trackedLastUpdatedTime))
                {
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_MessageSendGroupID, _MessageSendGroupID);
                    _ActionItemsUpdatedTime = trackedLastUpdatedTime;
                }
                return _ActionItems;
            }
            // Replaces the list without touching the timestamp, so a later read may swap it out
            // again after a positive change-time check.
            set { _ActionItems = value; }
        }

        [ForeignKey("MessageSendGroupID", typeof(SendGroupAssignment))]
        public SortedBindingList<SendGroupAssignment> SendGroupAssignments
        {
            get
            {
                var trackedLastUpdatedTime = _SendGroupAssignmentsUpdatedTime;
                if (DataStore != null && _MessageSendGroupID > 0 && CheckEntityChangedTime<SendGroupAssignment>(ref trackedLastUpdatedTime))
                {
                    _SendGroupAssignments = DataStore.GetEntityList<SendGroupAssignment>().Filter(EntityField.SendGroupAssignment_MessageSendGroupID, _MessageSendGroupID);
                    _SendGroupAssignmentsUpdatedTime = trackedLastUpdatedTime;
                }
                return _SendGroupAssignments;
            }
            set { _SendGroupAssignments = value; }
        }
        #endregion

        #region Comparing
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            MessageSendGroup other = obj as MessageSendGroup;
            // A null or a different type gives false; key and description must both match, and
            // custom fields are compared only when includeCustomFields is true.
            if (other != null &&
                this.MessageSendGroupID == other.MessageSendGroupID &&
                this.Description == other.Description)
            {
                if (includeCustomFields) { return this.AreCustomFieldsEqual(obj); }
                return true;
            }
            else { return false; }
        }
        #endregion

        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Both the node type and the image type report Undefined.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.Undefined;
        }

        public string DisplayText
        {
            // The tree label is the description, which may be empty.
            get { return Description; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            // Leaf node: no children are returned and assignments are ignored.
            get { return null; }
            set { }
        }

        #endregion
    }
    #endregion
}
