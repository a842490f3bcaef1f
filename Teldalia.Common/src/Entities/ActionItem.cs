/*
 * Models one configured action as a row of the ActionItems table: an action type, at most one
 * target (device, user, role, server, message send group, emergency group or agent), a parent
 * alarm or macro, and an XML-encoded behaviour. Each foreign key is stored as an int, and the
 * matching entity is fetched lazily from DataStore and cached with a refresh stamp that the key
 * setters and ResetRelatedRefreshTimes clear. Public setters check IsEditable, record per-field
 * change flags, set EntityChanged and raise PropertyChanged. Rows come in through
 * LoadFromDataReader, and objects cross process boundaries through the ISerializable pair. The
 * class also acts as a leaf node of the tree.
 */
using System;
using System.Data;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;
using Teldalia.Common.Actions;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// ActionItem entity class
	/// </summary>
	[Serializable]
	[TableName("ActionItems")]
	public class ActionItem : TeldaliaBase, ITeldaliaTreeNode, IActionItem, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable

	{
        /// <summary>
        /// Type name constant for this entity, kept beside MaxLengthActionDescription as a
        /// class-level constant that needs no instance.
        /// </summary>
        public const string TypeName = "ActionItem";
		/// <summary>
		/// Matches FieldLength=80 on the ActionDescription column attribute. The ActionDescription
		/// setter does not check it, so any limit has to be applied by callers.
		/// </summary>
		public const int MaxLengthActionDescription = 80;

		#region Constructors
		/// <summary>
		/// Leaves every persisted field at its initialiser: 0 and false for value fields,
		/// String.Empty for the two strings.
		/// </summary>
		public ActionItem()
		{
			CustomConstructor();
		}
		
		/// <summary>
		/// Nullable arguments collapse to 0 or false through GetValueOrDefault, so null and an
		/// explicit 0 give the same object. Strings are stored as given, so a null description
		/// replaces the String.Empty initialiser. ActionItemID and IsDeleted cannot be set from
		/// here.
		/// </summary>
		public ActionItem (
			Nullable<int> __ActionTypeID,
			string __ActionDescription,
			Nullable<int> __ParentAlarmID,
			Nullable<int> __DeviceID,
			Nullable<int> __UserID,
			Nullable<int> __RoleID,
			Nullable<int> __ServerID,
			Nullable<int> __MessageSendGroupID,
			Nullable<int> __EmergencyGroupID,
			Nullable<int> __EmergencyAgentID,
			Nullable<int> __AlarmID,
			Nullable<int> __MacroID,
			Nullable<int> __TourID,
			Nullable<bool> __ActionEnabled,
			Nullable<int> __Priority,
			string __ActionBehaviorXml,
			Nullable<int> __RecordingScheduleID,
			Nullable<int> __SharedFileID,
			int __Sequence,
			int __Duration)
		{
			// Runs before the assignments below, so any of these fields that CustomConstructor
			// sets is overwritten by the argument values.
			CustomConstructor();
			// Writes the backing fields directly and bypasses the property setters, so
			// construction sets no change flag, no EntityChanged and no PropertyChanged, and
			// ignores IsEditable.
			_ActionTypeID = __ActionTypeID.GetValueOrDefault();
			_ActionDescription = __ActionDescription;
			_ParentAlarmID = __ParentAlarmID.GetValueOrDefault();
			_DeviceID = __DeviceID.GetValueOrDefault();
			_UserID = __UserID.GetValueOrDefault();
			_RoleID = __RoleID.GetValueOrDefault();
			_ServerID = __ServerID.GetValueOrDefault();
			_MessageSendGroupID = __MessageSendGroupID.GetValueOrDefault();
			_EmergencyGroupID = __EmergencyGroupID.GetValueOrDefault();
			_EmergencyAgentID = __EmergencyAgentID.GetValueOrDefault();
			_AlarmID = __AlarmID.GetValueOrDefault();
			_MacroID = __MacroID.GetValueOrDefault();
			_TourID = __TourID.GetValueOrDefault();
			_ActionEnabled = __ActionEnabled.GetValueOrDefault();
			_Priority = __Priority.GetValueOrDefault();
			_ActionBehaviorXml = __ActionBehaviorXml;
			_RecordingScheduleID = __RecordingScheduleID.GetValueOrDefault();
			_SharedFileID = __SharedFileID.GetValueOrDefault();
			// Sequence and Duration are plain ints, matching their AllowNull=false columns, so
			// they need no GetValueOrDefault.
			_Sequence = __Sequence;
			_Duration = __Duration;
		}
        #endregion

		#region De-Serialize Constructor

        /// <summary>
        /// Rebuilds the object from the entries GetObjectData wrote. Field initialisers run first,
        /// so a key that was left out keeps 0, false or String.Empty. This constructor does not
        /// call CustomConstructor. Custom data is handled by RestoreCustomObjectData.
        /// </summary>
        public ActionItem(SerializationInfo info, StreamingContext context)
        {
            // Copies the entries into a dictionary so each field can test ContainsKey.
            // GetObjectData leaves out default values, so missing keys are expected.
            Dictionary<string, object> dict = new Dictionary<string, object>();
		    
            SerializationEntry entry;
            // Walks every entry once. A name has no effect here unless one of the ContainsKey
            // checks below, or RestoreCustomObjectData, looks for it.
            SerializationInfoEnumerator e = info.GetEnumerator();
            while (e.MoveNext())
            {
                entry = e.Current;
                dict[entry.Name] = entry.Value;
            }

            // Each field gets its own try/catch. A value that Convert.ChangeType cannot turn into
            // the field type leaves that field at its default, and the remaining fields still
            // load.
            try { if (dict.ContainsKey("ActionItemID")) _ActionItemID = (int)Convert.ChangeType(dict["ActionItemID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("ActionTypeID")) _ActionTypeID = (int)Convert.ChangeType(dict["ActionTypeID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("ActionDescription")) _ActionDescription = (string)Convert.ChangeType(dict["ActionDescription"], typeof(String)); }
            catch { }
            try { if (dict.ContainsKey("ParentAlarmID")) _ParentAlarmID = (int)Convert.ChangeType(dict["ParentAlarmID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("DeviceID")) _DeviceID = (int)Convert.ChangeType(dict["DeviceID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("UserID")) _UserID = (int)Convert.ChangeType(dict["UserID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("RoleID")) _RoleID = (int)Convert.ChangeType(dict["RoleID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("ServerID")) _ServerID = (int)Convert.ChangeType(dict["ServerID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("MessageSendGroupID")) _MessageSendGroupID = (int)Convert.ChangeType(dict["MessageSendGroupID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("EmergencyGroupID")) _EmergencyGroupID = (int)Convert.ChangeType(dict["EmergencyGroupID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("EmergencyAgentID")) _EmergencyAgentID = (int)Convert.ChangeType(dict["EmergencyAgentID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("AlarmID")) _AlarmID = (int)Convert.ChangeType(dict["AlarmID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("MacroID")) _MacroID = (int)Convert.ChangeType(dict["MacroID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("TourID")) _TourID = (int)Convert.ChangeType(dict["TourID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("ActionEnabled")) _ActionEnabled = (bool)Convert.ChangeType(dict["ActionEnabled"], typeof(Boolean)); }
            catch { }
            try { if (dict.ContainsKey("Priority")) _Priority = (int)Convert.ChangeType(dict["Priority"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("ActionBehaviorXml")) _ActionBehaviorXml = (string)Convert.ChangeType(dict["ActionBehaviorXml"], typeof(String)); }
            catch { }
            try { if (dict.ContainsKey("RecordingScheduleID")) _RecordingScheduleID = (int)Convert.ChangeType(dict["RecordingScheduleID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("SharedFileID")) _SharedFileID = (int)Convert.ChangeType(dict["SharedFileID"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("Sequence")) _Sequence = (int)Convert.ChangeType(dict["Sequence"], typeof(Int32)); }
            catch { }
            try { if (dict.ContainsKey("Duration")) _Duration = (int)Convert.ChangeType(dict["Duration"], typeof(Int32)); }
            catch { }
            // IsDeleted is written only when true, so an absent key means the item was not
            // deleted.
            try { if (dict.ContainsKey("IsDeleted")) _IsDeleted = (bool)Convert.ChangeType(dict["IsDeleted"], typeof(Boolean)); }
            catch { }

            // Receives the whole dictionary, so entries added by GetCustomObjectData, which run
            // after the generated ones, can be read back by name.
            RestoreCustomObjectData(dict);
            // Clears EntityChanged and every per-field flag, so the deserialized object starts
            // with no recorded field changes; EntityChanged is restored after it.
            ResetChangeFlags();
            // This lookup has no ContainsKey guard. GetObjectData always writes EntityChanged, so
            // data it produced has the key, but an info without it throws KeyNotFoundException.
            EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(Boolean));
		}

		/// <summary>
		/// Writes only fields that differ from their initialiser value. For example, Priority 0 is
		/// omitted and comes back as 0 because the constructor starts from the initialiser. Cached
		/// entities and the child lists are not written, so they are empty or null after a round
		/// trip until the getters reload them.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
	    {
		    if (_ActionItemID != 0) info.AddValue("ActionItemID", _ActionItemID);
		    if (_ActionTypeID != 0) info.AddValue("ActionTypeID", _ActionTypeID);
		    // Compared with String.Empty using string equality. An empty description is left out,
		    // while a null one is written.
		    if (_ActionDescription != String.Empty) info.AddValue("ActionDescription", _ActionDescription);
		    if (_ParentAlarmID != 0) info.AddValue("ParentAlarmID", _ParentAlarmID);
		    if (_DeviceID != 0) info.AddValue("DeviceID", _DeviceID);
		    if (_UserID != 0) info.AddValue("UserID", _UserID);
		    if (_RoleID != 0) info.AddValue("RoleID", _RoleID);
		    if (_ServerID != 0) info.AddValue("ServerID", _ServerID);
		    if (_MessageSendGroupID != 0) info.AddValue("MessageSendGroupID", _MessageSendGroupID);
		    if (_EmergencyGroupID != 0) info.AddValue("EmergencyGroupID", _EmergencyGroupID);
		    if (_EmergencyAgentID != 0) info.AddValue("EmergencyAgentID", _EmergencyAgentID);
		    if (_AlarmID != 0) info.AddValue("AlarmID", _AlarmID);
		    if (_MacroID != 0) info.AddValue("MacroID", _MacroID);
		    if (_TourID != 0) info.AddValue("TourID", _TourID);
		    if (_ActionEnabled != false) info.AddValue("ActionEnabled", _ActionEnabled);
		    if (_Priority != 0) info.AddValue("Priority", _Priority);
		    if (_ActionBehaviorXml != String.Empty) info.AddValue("ActionBehaviorXml", _ActionBehaviorXml);
		    if (_RecordingScheduleID != 0) info.AddValue("RecordingScheduleID", _RecordingScheduleID);
		    if (_SharedFileID != 0) info.AddValue("SharedFileID", _SharedFileID);
		    if (_Sequence != 0) info.AddValue("Sequence", _Sequence);
		    if (_Duration != 0) info.AddValue("Duration", _Duration);
		    if (_IsDeleted != false) info.AddValue("IsDeleted", _IsDeleted);

		    // Written unconditionally because the deserialising constructor reads this key without
		    // checking for it.
		    info.AddValue("EntityChanged", EntityChanged);
		
		    // Custom entries are added after the generated ones. Their names must not repeat a
		    // generated key, since SerializationInfo.AddValue rejects duplicate names.
		    GetCustomObjectData(info, context);
	    }
 		#endregion

		#region Database I/O
		/// <summary>
		/// Writes backing fields straight from the reader, so a load sets no change flag, no
		/// EntityChanged and no PropertyChanged. Each column has its own try/catch, so a missing
		/// column or a failed cast leaves that field at its previous value rather than aborting the
		/// load.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// No DBNull check here. A null or missing key column throws inside the try, and the
			// current ID stays.
			try { _ActionItemID = (int)dr["ActionItemID"]; } catch {}
			// Nullable foreign-key columns map DBNull to 0, the same value the entity getters
			// treat as "no related row" because they only look up IDs above 0.
			try { _ActionTypeID = dr["ActionTypeID"] == DBNull.Value ? 0 : (int)dr["ActionTypeID"]; } catch {}
			try { _ActionDescription = dr["ActionDescription"] == DBNull.Value ? string.Empty : (string)dr["ActionDescription"]; } catch {}
			try { _ParentAlarmID = dr["ParentAlarmID"] == DBNull.Value ? 0 : (int)dr["ParentAlarmID"]; } catch {}
			try { _DeviceID = dr["DeviceID"] == DBNull.Value ? 0 : (int)dr["DeviceID"]; } catch {}
			try { _UserID = dr["UserID"] == DBNull.Value ? 0 : (int)dr["UserID"]; } catch {}
			try { _RoleID = dr["RoleID"] == DBNull.Value ? 0 : (int)dr["RoleID"]; } catch {}
			try { _ServerID = dr["ServerID"] == DBNull.Value ? 0 : (int)dr["ServerID"]; } catch {}
			try { _MessageSendGroupID = dr["MessageSendGroupID"] == DBNull.Value ? 0 : (int)dr["MessageSendGroupID"]; } catch {}
			try { _EmergencyGroupID = dr["EmergencyGroupID"] == DBNull.Value ? 0 : (int)dr["EmergencyGroupID"]; } catch {}
			try { _EmergencyAgentID = dr["EmergencyAgentID"] == DBNull.Value ? 0 : (int)dr["EmergencyAgentID"]; } catch {}
			try { _AlarmID = dr["AlarmID"] == DBNull.Value ? 0 : (int)dr["AlarmID"]; } catch {}
			try { _MacroID = dr["MacroID"] == DBNull.Value ? 0 : (int)dr["MacroID"]; } catch {}
			try { _TourID = dr["TourID"] == DBNull.Value ? 0 : (int)dr["TourID"]; } catch {}
			// Convert.ToBoolean accepts a bit column's bool as well as numeric values, so 0
			// becomes false and any non-zero number becomes true.
			try { _ActionEnabled = dr["ActionEnabled"] == DBNull.Value ? false : Convert.ToBoolean(dr["ActionEnabled"]); } catch {}
			try { _Priority = dr["Priority"] == DBNull.Value ? 0 : (int)dr["Priority"]; } catch {}
			try { _ActionBehaviorXml = dr["ActionBehaviorXml"] == DBNull.Value ? string.Empty : (string)dr["ActionBehaviorXml"]; } catch {}
			try { _RecordingScheduleID = dr["RecordingScheduleID"] == DBNull.Value ? 0 : (int)dr["RecordingScheduleID"]; } catch {}
			try { _SharedFileID = dr["SharedFileID"] == DBNull.Value ? 0 : (int)dr["SharedFileID"]; } catch {}
			// Sequence and Duration are cast directly. A DBNull value fails the cast, is swallowed
			// by the catch, and keeps the old value.
			try { _Sequence = (int)dr["Sequence"]; } catch {}
			try { _Duration = (int)dr["Duration"]; } catch {}
			try { _IsDeleted = dr["IsDeleted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsDeleted"]); } catch {}

			// Runs after every generated column has been read, so custom loading can rely on the
			// field values above.
			CustomLoadFromReader();
		}

		/// <summary>
		/// Puts each single-entity refresh stamp back to DateTime.MinValue, its initial value and
		/// the value an ID setter writes when its key changes. The three child-list stamps
		/// (EventActions, MacroCommands, MapActions) are not touched here.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_ActionTypeUpdatedTime = DateTime.MinValue;
			_ParentAlarmUpdatedTime = DateTime.MinValue;
			_DeviceUpdatedTime = DateTime.MinValue;
			_UserUpdatedTime = DateTime.MinValue;
			_RoleUpdatedTime = DateTime.MinValue;
			_ServerUpdatedTime = DateTime.MinValue;
			_MessageSendGroupUpdatedTime = DateTime.MinValue;
			_EmergencyGroupUpdatedTime = DateTime.MinValue;
			_EmergencyAgentUpdatedTime = DateTime.MinValue;
			_AlarmUpdatedTime = DateTime.MinValue;
			_MacroUpdatedTime = DateTime.MinValue;
			_TourUpdatedTime = DateTime.MinValue;
			_RecordingScheduleUpdatedTime = DateTime.MinValue;
			_SharedFileUpdatedTime = DateTime.MinValue;
			// Custom stamps are reset last, after the fourteen generated ones.
			ResetCustomRelatedRefreshTimes();
		}
		#endregion

		#region Related Field Infrastructure

        /// <summary>
        /// Each ...UpdatedTime stamp is passed by ref to CheckEntityChangedTime in its getter, and
        /// is replaced with the returned time only after a DataStore lookup succeeds in running.
        /// </summary>
        private DateTime _ActionTypeUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Initialised to String.Empty, not null. GetObjectData and the deserialising constructor
        /// rely on this as the value that is not written.
        /// </summary>
        private string _ActionDescription = String.Empty;
        private DateTime _ParentAlarmUpdatedTime = DateTime.MinValue;
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        private DateTime _UserUpdatedTime = DateTime.MinValue;
        private DateTime _RoleUpdatedTime = DateTime.MinValue;
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        private DateTime _MessageSendGroupUpdatedTime = DateTime.MinValue;
        private DateTime _EmergencyGroupUpdatedTime = DateTime.MinValue;
        private DateTime _EmergencyAgentUpdatedTime = DateTime.MinValue;
        private DateTime _AlarmUpdatedTime = DateTime.MinValue;
        private DateTime _MacroUpdatedTime = DateTime.MinValue;
        private DateTime _TourUpdatedTime = DateTime.MinValue;
        private string _ActionBehaviorXml = String.Empty;
        private DateTime _RecordingScheduleUpdatedTime = DateTime.MinValue;
        private DateTime _SharedFileUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Child lists are excluded from the ISerializable output. They start empty and are
        /// refilled by their getters from DataStore.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<EventAction> _EventActions = new SortedBindingList<EventAction>();
        /// <summary>
        /// Stamps for the child lists work like the entity stamps but are changed only by their
        /// getters.
        /// </summary>
        private DateTime _EventActionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<MacroCommand> _MacroCommands = new SortedBindingList<MacroCommand>();
        private DateTime _MacroCommandsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<MapAction> _MapActions = new SortedBindingList<MapAction>();
        private DateTime _MapActionsUpdatedTime = DateTime.MinValue;
        #endregion

        #region ActionItem object member accessor



        /// <summary>
        /// Returns the ChildActions of the Alarm this item points to, or otherwise of its Macro.
        /// With neither, it returns a fresh empty list that is not stored, so items added to it are
        /// lost.
        /// </summary>
        public SortedBindingList<ActionItem> ChildActions
        {
            get
            {
                // Alarm is checked before Macro, so an item that has both keys set reads the
                // alarm's list.
                if (Alarm != null)
                    return Alarm.ChildActions;
                else if (Macro != null)
                    return Macro.ChildActions;
                else
                    return new SortedBindingList<ActionItem>();
            }
        }

        /// <summary>
        /// A plain cast of ActionTypeID. An ID with no matching enum member yields an unnamed enum
        /// value, and 0 yields whatever member has value 0.
        /// </summary>
        public ActionTypeEnum ActionTypeEnum { get { return (ActionTypeEnum)ActionTypeID; } }

        /// <summary>
        /// Decides from the stored IDs alone, without loading entities, so it works without a
        /// DataStore.
        /// </summary>
        public ActionTargetType TargetType
        {
            get
            {
                // The first non-zero ID wins, in this order. For example, DeviceID 5 with UserID 3
                // reports Device. SetActionTargetID clears all seven IDs before setting one, which
                // keeps only one of them non-zero.
                if (DeviceID != 0)
                    return ActionTargetType.Device;
                else if (UserID != 0)
                    return ActionTargetType.User;
                else if (RoleID != 0)
                    return ActionTargetType.Role;
                else if (ServerID != 0)
                    return ActionTargetType.Server;
                else if (MessageSendGroupID != 0)
                    return ActionTargetType.MessageSendGroup;
                else if (EmergencyGroupID != 0)
                    return ActionTargetType.EmergencyGroup;
                else if (EmergencyAgentID != 0)
                    return ActionTargetType.EmergencyAgent;
                else
                    return ActionTargetType.None;
            }
        }

        /// <summary>
        /// Resolves the device an action acts on: directly through DeviceID, or through the
        /// recording schedule's camera.
        /// </summary>
        public Device TargetDevice
        {
            get 
            {
                // A non-zero DeviceID takes precedence. If its lookup yields null, the result is
                // null and RecordingScheduleID is not consulted.
                if (DeviceID != 0)
                    return this.Device;
                else if (RecordingScheduleID != 0)
                {
                    // Both links must resolve. A schedule without a camera gives null instead of
                    // throwing.
                    if ((RecordingSchedule != null) && (RecordingSchedule.Camera != null))
                        return RecordingSchedule.Camera.Device;
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Inherits the precedence of TargetDevice, so a device action and a recording schedule
        /// action both reach a camera through Device.Camera.
        /// </summary>
        public Camera TargetCamera
        {
            get
            {
                Device tgtDev = TargetDevice;
                if (tgtDev != null)
                    return tgtDev.Camera;
                else
                    return null;
            }
        }

        /// <summary>
        /// Deserialises ActionBehaviorXml on every read and caches nothing. Changes to the returned
        /// object are lost unless it is written back through SerializeBehaviorByActionBase.
        /// </summary>
        public ActionBase ActionBehavior
        {
            get
            {
                // Empty and null XML both give null here, before any reflection runs.
                if (!String.IsNullOrEmpty(ActionBehaviorXml))
                    return DeserializeBehaviorToActionBase();
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the DisplayText of RelatedEntity, or an empty string when there is no related
        /// entity or it does not implement ITeldaliaTreeNode.
        /// </summary>
        public string RelatedEntityName
        {
            get
            {
                string dispText = "";

                // Read once into a local because every RelatedEntity read may trigger several
                // DataStore lookups.
                object relatedEntity = RelatedEntity;
                if (relatedEntity != null)
                {
                    if (relatedEntity is ITeldaliaTreeNode)
                        dispText = ((ITeldaliaTreeNode)relatedEntity).DisplayText;
                    else
                        dispText = "";
                }
                else
                    dispText = "";

                return dispText;
            }
        }

        /// <summary>
        /// Casts RelatedEntity directly, so every type RelatedEntity can return must implement
        /// ITeldaliaTreeNode. If one did not, this would throw InvalidCastException rather than
        /// return Undefined.
        /// </summary>
        public TeldaliaNodeType RelatedEntityNodeType
        {
            get
            {
                object relatedEntity = RelatedEntity;
                if (relatedEntity != null)
                    return ((ITeldaliaTreeNode)relatedEntity).GetNodeType();
                else
                    return TeldaliaNodeType.Undefined;
            }
        }

        /// <summary>
        /// Uses the same direct cast as RelatedEntityNodeType. Unlike RelatedEntityName, there is
        /// no type check before it.
        /// </summary>
        public TeldaliaNodeType RelatedEntityImageType
        {
            get
            {
                object relatedEntity = RelatedEntity;
                if (relatedEntity != null)
                    return ((ITeldaliaTreeNode)relatedEntity).GetImageType();
                else
                    return TeldaliaNodeType.Undefined;
            }
        }

        /// <summary>
        /// returns ActionItem's parent alarm, if any
        /// </summary>
        public object RelatedParentEntity
        {
            // Only ParentAlarm is considered. Alarm and Macro, which ChildActions and
            // RelatedEntity use, play no part here.
            get 
            {
                if (ParentAlarm != null)
                    return ParentAlarm;
                else
                    return null;
            }
        }

        /// <summary>
        /// Tests the loaded entities, not the IDs, so a non-zero key whose lookup yields null falls
        /// through to the next candidate. The order differs from TargetType: Macro and Alarm are
        /// also candidates, after the targets. ParentAlarm, Tour, RecordingSchedule and SharedFile
        /// never count.
        /// </summary>
        public TeldaliaBase RelatedEntity
        {
            get
            {
				// Each check reads a lazy getter, so in the worst case this one property performs
				// up to nine DataStore lookups.
				if (Device != null)
					return Device;

				if (User != null)
					return User;

				if (Role != null)
					return Role;

				if (Server != null)
					return Server;

				if (MessageSendGroup != null)
					return MessageSendGroup;

				if (EmergencyGroup != null)
					return EmergencyGroup;

				if (EmergencyAgent != null)
					return EmergencyAgent;
				
				// Macro is tested before Alarm, the reverse of the order ChildActions uses.
				if (Macro != null)
					return Macro;

                if (Alarm != null)
                    return Alarm;

                return null;
            }
        }

        /// <summary>
        /// Returns the additional action group if one was defined (MSG or EG)
        /// </summary>
        public object AdditionalActionGroup
        {
            // Evaluated independently of RelatedEntity, so the same group can be returned by both
            // properties.
            get
            {
                if (MessageSendGroup != null)
                    return MessageSendGroup;
                else if (EmergencyGroup != null)
                    return EmergencyGroup;
                else
                    return null;
            }
        }

        /// <summary>
        /// Exposes the emergency target as a single tree node. The getter prefers the group and
        /// otherwise returns EmergencyAgent, which may be null.
        /// </summary>
        public ITeldaliaTreeNode EmergencyItem
        {
            get
            {
                // A non-null EmergencyGroup hides any EmergencyAgent that is also set.
                if (EmergencyGroup != null)
                    return EmergencyGroup;
                else
                    return EmergencyAgent;
            }
            set
            {
                // A null value clears both emergency keys and cached entities. A non-null value
                // sets one pair and clears the other.
                if (value != null)
                {
                    // Only node types matching the two cases change anything. Any other node type
                    // leaves both pairs as they were.
                    switch (value.GetNodeType())
                    {
                        // The ID is set before the entity. The entity setter then writes the same
                        // ID, which the ID setter ignores as unchanged. The cast throws
                        // InvalidCastException if a node reports EmergencyAgent but is not that
                        // class.
                        case TeldaliaNodeType.EmergencyAgent:
                            EmergencyAgentID = value.ID;
                            EmergencyAgent = (EmergencyAgent)value;
                            EmergencyGroupID = 0;
                            EmergencyGroup = null;
                            break;
                        case TeldaliaNodeType.EmergencyGroup:
                            {
                                EmergencyGroupID = value.ID;
                                EmergencyGroup = (EmergencyGroup)value;
                                EmergencyAgentID = 0;
                                EmergencyAgent = null;
                            } break;
                        // A node of type EmergencyAgentGroup is accepted without any change,
                        // exactly like an unlisted node type.
                        case TeldaliaNodeType.EmergencyAgentGroup:
                            break;
                    }
                }
                else
                {
                    // Each ID setter with 0 also nulls its cached entity. The entity assignments
                    // that follow then leave the IDs at 0.
                    EmergencyAgentID = 0;
                    EmergencyAgent = null;
                    EmergencyGroupID = 0;
                    EmergencyGroup = null;
                }
            }
        }

        /// <summary>
        /// Follows the same group-before-agent precedence as the EmergencyItem getter, and returns
        /// an empty string when neither resolves.
        /// </summary>
        public string EmergencyItemName
        {
            get
            {
                if (EmergencyGroup != null)
                    return EmergencyGroup.DisplayText;
                else if (EmergencyAgent != null)
                    return EmergencyAgent.DisplayText;
                else
                    return "";
            }
        }

        //IActionItem Implementation
        /// <summary>
        /// Returns the Event Type that triggered the alarm
        /// </summary>
        public string EventTypeName
        {
            // Takes the event of the first EventAction only. Other links are ignored, and an empty
            // list or a missing event gives an empty string.
            get
            {
                // The EventActions getter may query DataStore, and it is read twice on this line.
                if (EventActions.Count > 0 && EventActions[0].Event != null)
                    return EventActions[0].Event.EventTypeName;
                else
                    return "";
            }
        }
        public string ActionTypeName
        {
            get
            {
                if (ActionType != null)
                    return ActionType.ActionTypeName;
                else
                    return "";
            }
        }
        /// <summary>
        /// Prefers the target device's zone, then the recording schedule's, then the zone of the
        /// device behind the referenced Alarm's camera, and otherwise returns an empty string.
        /// </summary>
        public string TimeZone
        {
            get
            {
                // Checks Device itself rather than DeviceID, so a key whose lookup yields null
                // moves on to the schedule.
                if (Device != null)
                    return Device.TimeZone;
                else if (RecordingSchedule != null)
                    return RecordingSchedule.TimeZone;
                else if ((Alarm != null) && (Alarm.Camera != null) && (Alarm.Camera.Device != null))
                    return Alarm.Camera.Device.TimeZone;
                else
                    return "";
            }
        }
		#endregion

        /// <summary>
        /// Sets the action target key (device, user, etc.) ala ActionTargetType
        /// </summary>
        public void SetActionTargetID(ActionTargetType targetType, int targetID)
        {
            // All seven target keys are zeroed through their setters first, so each one that was
            // non-zero raises its own change flag and PropertyChanged and drops its cached entity.
            // All setters throw if IsEditable is false.
            DeviceID = 0;
            UserID = 0;
            RoleID = 0;
            ServerID = 0;
            MessageSendGroupID = 0;
            EmergencyGroupID = 0;
            EmergencyAgentID = 0;

            // A target type with no case here, such as None, leaves every target key at 0.
            switch (targetType)
            {
                case ActionTargetType.Device:
                    DeviceID = targetID;
                    break;
                case ActionTargetType.User:
                    UserID = targetID;
                    break;
                case ActionTargetType.Role:
                    RoleID = targetID;
                    break;
                case ActionTargetType.Server:
                    ServerID = targetID;
                    break;
                case ActionTargetType.MessageSendGroup:
                    MessageSendGroupID = targetID;
                    break;
                case ActionTargetType.EmergencyGroup:
                    EmergencyGroupID = targetID;
                    break;
                case ActionTargetType.EmergencyAgent:
                    EmergencyAgentID = targetID;
                    break;
            }
        }

        #region Behavior Serialization

        /// <summary>
        /// Stores the XML that Utilities.SerializeXml produces into ActionBehaviorXml through the
        /// tracked setter. The store happens even when the returned flag is false, so the caller
        /// must check the result.
        /// </summary>
        public bool SerializeBehavior<T>(T actionBehavior) where T : class
        {
            string xml = "";
            bool res = false;
            // The result and the out string come straight from Utilities.SerializeXml.
            res = Utilities.SerializeXml<T>(actionBehavior, out xml);

            ActionBehaviorXml = xml;

            return res;
        }

        /// <summary>
        /// Reads the current ActionBehaviorXml. The success flag and the value come from
        /// Utilities.DeserializeXml.
        /// </summary>
        public bool DeserializeBehavior<T>(out T actionBehavior) where T : class
        {
            return Utilities.DeserializeXml<T>(this.ActionBehaviorXml, out actionBehavior);
        }

        /// <summary>
        /// Collapses failure to null, so callers cannot tell failed parsing from a null value.
        /// DeserializeBehaviorToActionBase calls this overload by reflection.
        /// </summary>
        public T DeserializeBehavior<T>() where T : class
        {
            T ab;
            bool res = DeserializeBehavior<T>(out ab);
            if (!res)
                return null;
            else
                return ab;
        }

        /// <summary>
        /// Turns an ActionBase into XML using the behaviour class named by the action type, chosen
        /// at run time, because SerializeBehavior is generic and T must be a compile-time type.
        /// </summary>
        public void SerializeBehaviorByActionBase(ActionBase actionBase)
        {
            // Cleared first, so a null actionBase or an unresolved behaviour type leaves an empty
            // string rather than the previous XML.
            ActionBehaviorXml = "";
            if (actionBase != null)
            {
                // Depends on the ActionType relation resolving.
                Type behaviorType = ActionType.GetBehaviorClassType(ActionType.ActionBehaviorType);
                if (behaviorType != null)
                {
                    // Found by name alone. This works because only one method is named
                    // SerializeBehavior.
                    MethodInfo method = this.GetType().GetMethod("SerializeBehavior");
                    MethodInfo generic = method.MakeGenericMethod(behaviorType);
                    // Reflection checks the argument against the closed generic type. An
                    // actionBase that is not an instance of behaviorType makes Invoke throw
                    // ArgumentException.
                    generic.Invoke(this, new object[] { actionBase });
                }
            }
        }

        /// <summary>
        /// Reverses SerializeBehaviorByActionBase. It resolves the behaviour class from the action
        /// type, invokes the parameterless DeserializeBehavior&lt;T&gt; for that class, and returns
        /// the result as an ActionBase.
        /// </summary>
        public ActionBase DeserializeBehaviorToActionBase()
        {
            // Only null is rejected here. An empty string reaches the deserialiser, whereas the
            // ActionBehavior property stops both null and empty first.
            if (ActionBehaviorXml == null)
                return null;

            Type behaviorType = ActionType.GetBehaviorClassType(ActionType.ActionBehaviorType);
            if (behaviorType == null)
                return null;

            // Type.EmptyTypes selects the overload with no parameters, not the one with an out
            // parameter that shares its name.
            MethodInfo methodInfo = this.GetType().GetMethod("DeserializeBehavior", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy, null, Type.EmptyTypes, null);
            MethodInfo generic = methodInfo.MakeGenericMethod(behaviorType);
            // The generic overload returns null when parsing fails, and that null is passed
            // through.
            Object res = generic.Invoke(this, null);
            if (res == null)
                return null;

            // "as" yields null when the behaviour class does not derive from ActionBase, instead
            // of throwing.
            return res as ActionBase;
        }

        #endregion

        /// <summary>
        /// Serialises a log record for the first related entity found and reports its kind through
        /// logType. It tests candidates in the same order as RelatedEntity.
        /// </summary>
        public string MakeActionLogXml(out LogXmlTypeEnum logType)
        {
            string actionLogXml = "";
            // Set before the tests, so an item with no resolvable related entity returns an empty
            // string with logType Undefined.
            logType = LogXmlTypeEnum.Undefined;

            // The return value of each SerializeXml call is ignored. The XML is returned whatever
            // SerializeXml wrote to it.
            if (Device != null)
            {
                LogDevice logEntry = new LogDevice(Device);
                Utilities.SerializeXml<LogDevice>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.Device;
            }
            else if (User != null)
            {
                LogUser logEntry = new LogUser(User, null);
                Utilities.SerializeXml<LogUser>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.User;
            }
            else if (Role != null)
            {
                LogRole logEntry = new LogRole(Role);
                Utilities.SerializeXml<LogRole>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.Role;
            }
            else if (Server != null)
            {
                LogServer logEntry = new LogServer(Server);
                Utilities.SerializeXml<LogServer>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.Server;
            }
            else if (MessageSendGroup != null)
            {
                LogMessageSendGroup logEntry = new LogMessageSendGroup(MessageSendGroup);
                Utilities.SerializeXml<LogMessageSendGroup>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.MessageSendGroup;
            }
            else if (EmergencyGroup != null)
            {
                LogEmergencyGroup logEntry = new LogEmergencyGroup(EmergencyGroup);
                Utilities.SerializeXml<LogEmergencyGroup>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.EmergencyGroup;
            }
            else if (EmergencyAgent != null)
            {
                LogEmergencyAgent logEntry = new LogEmergencyAgent(EmergencyAgent);
                Utilities.SerializeXml<LogEmergencyAgent>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.EmergencyAgent;
            }
            else if (Macro != null)
            {
                LogMacro logEntry = new LogMacro(Macro);
                Utilities.SerializeXml<LogMacro>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.Macro;
            }
            else if (Alarm != null)
            {
                LogAlarm logEntry = new LogAlarm(Alarm);
                Utilities.SerializeXml<LogAlarm>(logEntry, out actionLogXml);
                logType = LogXmlTypeEnum.Alarm;
            }
            // Exactly one branch runs, so only the first resolvable entity is logged.
            return actionLogXml;
        }

        /// <summary>
        /// Clears the device, user, role and server keys only. The group and agent keys are cleared
        /// by ResetAdditionalActionGroup or SetActionTargetID.
        /// </summary>
        public void ResetRelatedEntity()
        {
			DeviceID = 0;
			Device = null;
			UserID = 0;
			User = null;
			RoleID = 0;
			Role = null;
			ServerID = 0;
			Server = null;
        }

        /// <summary>
        /// Zeroing each ID through its setter also nulls the cached entity, so the entity
        /// assignments after it change nothing further.
        /// </summary>
        public void ResetRelatedParentEntity()
        {
            AlarmID = 0;
            Alarm = null;
            MacroID = 0;
            Macro = null;
        }

        /// <summary>
        /// Clears the message send group and emergency group keys. EmergencyAgentID is left as it
        /// is.
        /// </summary>
        public void ResetAdditionalActionGroup()
        {
            MessageSendGroupID = 0;
            MessageSendGroup = null;
            EmergencyGroupID = 0;
            EmergencyGroup = null;
        }

        /// <summary>
        /// Compares exact runtime types, so subclasses of Alarm or Macro return false and leave the
        /// item unchanged. A null argument throws NullReferenceException from GetType.
        /// </summary>
        public bool SetRelatedParentEntity(object relatedParentEntity)
        {
            // The Alarm case clears AlarmID and MacroID, then fills ParentAlarm and ParentAlarmID.
            // The referenced Alarm is not the one set here.
            if (relatedParentEntity.GetType() == typeof(Alarm))
            {
                ResetRelatedParentEntity();
                ParentAlarm = relatedParentEntity as Alarm;
                // The ParentAlarm setter has already written this ID, so this assignment finds an
                // equal value and changes nothing.
                ParentAlarmID = ParentAlarm.ID;
            }
            else if (relatedParentEntity.GetType() == typeof(Macro))
            {
                // The Macro setter also writes MacroID, so no separate ID assignment is needed.
                ResetRelatedParentEntity();
                Macro = relatedParentEntity as Macro;
            }
            else
                return false;

            return true;
        }
        /// <summary>
        /// Sets the appropriate action target node
        /// </summary>
        public bool SetRelatedEntity(TeldaliaBase relatedEntity)
        {
            // Also compares exact runtime types. Each branch calls ResetRelatedEntity, then sets
            // the ID and the entity. That reset does not clear MessageSendGroupID,
            // EmergencyGroupID or EmergencyAgentID, so choosing a device keeps any group or agent
            // key already set. An unlisted type returns false and changes nothing.
            if (relatedEntity.GetType() == typeof(Device))
            {
                ResetRelatedEntity();
                DeviceID = relatedEntity.ID;
                Device = relatedEntity as Device;
            }
            else if (relatedEntity.GetType() == typeof(User))
            {
                ResetRelatedEntity();
                UserID = relatedEntity.ID;
                User = relatedEntity as User;
            }
            else if (relatedEntity.GetType() == typeof(Role))
            {
                ResetRelatedEntity();
                RoleID = relatedEntity.ID;
                Role = relatedEntity as Role;
            }
            else if (relatedEntity.GetType() == typeof(Server))
            {
                ResetRelatedEntity();
                ServerID = relatedEntity.ID;
                Server = relatedEntity as Server;
            }
            else if (relatedEntity.GetType() == typeof(Entities.MessageSendGroup))
            {
                ResetRelatedEntity();
                MessageSendGroupID = relatedEntity.ID;
                MessageSendGroup = relatedEntity as MessageSendGroup;
            }
            else if (relatedEntity.GetType() == typeof(Entities.EmergencyGroup))
            {
                ResetRelatedEntity();
                EmergencyGroupID = relatedEntity.ID;
                EmergencyGroup = relatedEntity as EmergencyGroup;
            }
            else if (relatedEntity.GetType() == typeof(EmergencyAgent))
            {
                ResetRelatedEntity();
                EmergencyAgentID = relatedEntity.ID;
                EmergencyAgent = relatedEntity as EmergencyAgent;
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// True only for the TriggerAlarm member of the cast ActionTypeEnum.
        /// </summary>
        public bool IsTriggerAlarmAction
        {
            get
            {
                if (ActionTypeEnum == ActionTypeEnum.TriggerAlarm)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Tests ParentAlarmID, not AlarmID, and only positive values count, so 0 or a negative key
        /// gives false.
        /// </summary>
        public bool IsAlarmAction
        {
            get
            {
                if (ParentAlarmID > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Throws NullReferenceException when the ActionType relation does not resolve, because
        /// ActionGroupID is read without a null check.
        /// </summary>
        public ActionGroupEnum ActionGroup
        {
            get { return (ActionGroupEnum)ActionType.ActionGroupID; }
        }

        /// <summary>
        /// Node type and image type are both ActionItem, with no variation by action type.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.ActionItem;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }
        /// <summary>
        /// Shown as the tree column "Displayed Text".
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                // A non-empty description is shown as is. Otherwise the text is built from the
                // action type name, so ActionType must resolve in that case.
                if (ActionDescription != null && ActionDescription.Length > 0)
                    return ActionDescription;
                else
                    if (this.RelatedEntity == null)
                        return this.ActionType.ActionTypeName;

                    // For example, action type name "Email" with a related entity whose
                    // DisplayText is "Lobby" gives "Email - Lobby".
                    return string.Format("{0} - {1}", ActionType.ActionTypeName, this.RelatedEntityName);  
            }
        }

        //NO CHILD NODES
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            // Action items are leaves: the getter always returns null and the setter discards its
            // value.
            get { return null; }
            set { }
        }
        /// <summary>
        /// A plain auto-property that nothing else in the class reads or sets.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }

		#region Properties
		/// <summary>
		/// Entity Type = ActionItem
		/// </summary>
		public override EntityType EntityType
        {
            // Fixed for every instance, matching the ActionItem node type.
            get
            {
                return EntityType.ActionItem;
            }
        }
		/// <summary>
		/// ActionItem Unique Key Field
		/// </summary>
		public override int ID
		{
			// Unlike the ActionItemID setter, this path skips IsEditable, change tracking and
			// EntityChanged, and calls OnIdChanged instead.
			get { return _ActionItemID; }
			set
			{
				// Allowed only while the key is 0 or negative. For example, 0 → 42 succeeds, but
				// any later write, even 42 again, throws.
				if (_ActionItemID <= 0)
				{
					_ActionItemID = value;
					OnIdChanged(value);
					return;
				}
				throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "ActionItem", "attempt to change ID value");
			}
		}
		/// <summary>
		/// Hides the base Clone to return the concrete type. The cast relies on base.Clone
		/// producing an ActionItem.
		/// </summary>
		new public ActionItem Clone()
		{
			return (ActionItem)base.Clone();
		}
		#endregion

	    #region Change-Flags Support

        /// <summary>
        /// Generated flags first, then ResetCustomChangeFlags for the custom fields.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
		}
	
		/// <summary>
		/// Clears EntityChanged and every per-field flag, one flag for each persisted column from
		/// ColIndex 0 to 21.
		/// </summary>
		private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ActionItemIDChanged = false;
            _ActionTypeIDChanged = false;
            _ActionDescriptionChanged = false;
            _ParentAlarmIDChanged = false;
            _DeviceIDChanged = false;
            _UserIDChanged = false;
            _RoleIDChanged = false;
            _ServerIDChanged = false;
            _MessageSendGroupIDChanged = false;
            _EmergencyGroupIDChanged = false;
            _EmergencyAgentIDChanged = false;
            _AlarmIDChanged = false;
            _MacroIDChanged = false;
            _TourIDChanged = false;
            _ActionEnabledChanged = false;
            _PriorityChanged = false;
            _ActionBehaviorXmlChanged = false;
            _RecordingScheduleIDChanged = false;
            _SharedFileIDChanged = false;
            _SequenceChanged = false;
            _DurationChanged = false;
            _IsDeletedChanged = false;
		}
		
		#endregion

		#region Field Infrastructure

		#region ActionItemID
		
		/// <summary>
		/// The primary key. It is set by LoadFromDataReader, the deserialising constructor, the ID
		/// property or this setter, and it is never passed in by the parameterised constructor.
		/// </summary>
		private int _ActionItemID;
		private bool _ActionItemIDChanged;
		
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int ActionItemID
		{
			get { return _ActionItemID; }
			// Each generated setter follows the same order. It checks IsEditable, ignores equal
			// values, records the old and new value when tracking is on, sets EntityChanged,
			// stores the value, raises the field flag, and then raises PropertyChanged.
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_ActionItemID != value)
				{
                    // The tracker receives the old value before it is overwritten on the next
                    // lines.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionItemID", _ActionItemID, value);
					EntityChanged = true;
					_ActionItemID = value;
					_ActionItemIDChanged = true;
					OnPropertyChanged("ActionItemID");
				}
			}
		}
		public bool ActionItemIDChanged() { return _ActionItemIDChanged; }
		#endregion
		#region ActionTypeID
		
		private int _ActionTypeID;
		private bool _ActionTypeIDChanged;
        [NonSerialized]
        private ActionType _ActionType;
		
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(ActionType), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int ActionTypeID
		{
			get { return _ActionTypeID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				// The same sequence as ActionItemID, plus cache handling for the related
				// ActionType.
				if (_ActionTypeID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionTypeID", _ActionTypeID, value);
                    EntityChanged = true;
					_ActionTypeID = value;
					_ActionTypeIDChanged = true;
                    // Clearing the stamp lets the next ActionType read run the DataStore check
                    // again for the new key.
                    _ActionTypeUpdatedTime = DateTime.MinValue;
                    // Only a zero key drops the cached object. A new non-zero key keeps the old
                    // object until the getter replaces it.
                    if (value == 0)
                        _ActionType = null;
					OnPropertyChanged("ActionTypeID");
				}
			}
		}
		public bool ActionTypeIDChanged() { return _ActionTypeIDChanged; }
		#endregion
		#region ActionType
		
		[ForeignKey("ActionTypeID", typeof(ActionType))]
		public ActionType ActionType
		{
			get 
			{
				// Copied to a local and passed by ref. The stamp is updated only when a lookup
				// actually happens.
				DateTime refreshTime = _ActionTypeUpdatedTime;
                // Without a DataStore, or with a key of 0 or below, the getter returns the cached
                // field untouched. That field may hold an object set through the setter, or null
                // after deserialisation, because it is NonSerialized.
                if (DataStore != null && _ActionTypeID > 0 && CheckEntityChangedTime<ActionType>(ref refreshTime))
				{
					_ActionType = DataStore.FindEntityByID<ActionType>(_ActionTypeID);
                    _ActionTypeUpdatedTime = refreshTime;
				}
				return _ActionType;
			}
			set
            {
                // The object is stored first, then the ID. If the ID differs, the ID setter clears
                // the stamp but keeps this object, because the new key is non-zero.
                _ActionType = value;
                // A null value writes key 0, which also nulls the cache through the ID setter.
                ActionTypeID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region ActionDescription
		
		/// <summary>
		/// The backing string is declared with the related-field block above, so its initial value
		/// is String.Empty.
		/// </summary>
		private bool _ActionDescriptionChanged;
		
        [DefaultSortProperty]
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=80)]
		public string ActionDescription
		{
			get { return _ActionDescription; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				// Strings compare by value here, so assigning an equal string raises no flag and
				// no PropertyChanged.
				if (_ActionDescription != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionDescription", _ActionDescription, value);
					EntityChanged = true;
					_ActionDescription = value;
					_ActionDescriptionChanged = true;
					OnPropertyChanged("ActionDescription");
				}
			}
		}
		public bool ActionDescriptionChanged() { return _ActionDescriptionChanged; }
		#endregion
		#region ParentAlarmID
		
		/// <summary>
		/// The alarm that owns this action. IsAlarmAction, RelatedParentEntity and
		/// SetRelatedParentEntity use it, while Alarm is a separate key.
		/// </summary>
		private int _ParentAlarmID;
		private bool _ParentAlarmIDChanged;
        [NonSerialized]
        private Alarm _ParentAlarm;
		
		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Alarm), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int ParentAlarmID
		{
			get { return _ParentAlarmID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_ParentAlarmID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ParentAlarmID", _ParentAlarmID, value);
                    EntityChanged = true;
					_ParentAlarmID = value;
					_ParentAlarmIDChanged = true;
                    _ParentAlarmUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _ParentAlarm = null;
					OnPropertyChanged("ParentAlarmID");
				}
			}
		}
		public bool ParentAlarmIDChanged() { return _ParentAlarmIDChanged; }
		#endregion
		#region ParentAlarm
		
		/// <summary>
		/// The lazy lookup works like ActionType's, on the Alarm set keyed by ParentAlarmID.
		/// </summary>
		[ForeignKey("ParentAlarmID", typeof(Alarm))]
		public Alarm ParentAlarm
		{
			get 
			{
				DateTime refreshTime = _ParentAlarmUpdatedTime;
                if (DataStore != null && _ParentAlarmID > 0 && CheckEntityChangedTime<Alarm>(ref refreshTime))
				{
					_ParentAlarm = DataStore.FindEntityByID<Alarm>(_ParentAlarmID);
                    _ParentAlarmUpdatedTime = refreshTime;
				}
				return _ParentAlarm;
			}
			set
            {
                _ParentAlarm = value;
                ParentAlarmID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region DeviceID
		
		/// <summary>
		/// Target key ranked first by TargetType, RelatedEntity, TargetDevice and MakeActionLogXml.
		/// </summary>
		private int _DeviceID;
		private bool _DeviceIDChanged;
        [NonSerialized]
        private Device _Device;
		
		[DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Device), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int DeviceID
		{
			get { return _DeviceID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_DeviceID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
					_DeviceID = value;
					_DeviceIDChanged = true;
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Device = null;
					OnPropertyChanged("DeviceID");
				}
			}
		}
		public bool DeviceIDChanged() { return _DeviceIDChanged; }
		#endregion
		#region Device
		
		[ForeignKey("DeviceID", typeof(Device))]
		public Device Device
		{
			// Read on many derived paths (TargetDevice, TimeZone, RelatedEntity,
			// MakeActionLogXml), each of which may trigger this lookup.
			get 
			{
				DateTime refreshTime = _DeviceUpdatedTime;
				if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref refreshTime))
				{
					_Device = DataStore.FindEntityByID<Device>(_DeviceID);
					_DeviceUpdatedTime = refreshTime;
				}
				return _Device;
			}
			// Used by SetRelatedEntity and ResetRelatedEntity, which also set DeviceID themselves.
			// The repeated ID write is a no-op.
			set
			{
				_Device = value;
				DeviceID = (value == null) ? 0 : value.ID;
			}
		}
		#endregion
		#region UserID
		
		/// <summary>
		/// Second target key in the TargetType order. It follows the same setter and lazy-getter
		/// pattern as DeviceID.
		/// </summary>
		private int _UserID;
		private bool _UserIDChanged;
        [NonSerialized]
        private User _User;
		
		[DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(User), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int UserID
		{
			get { return _UserID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_UserID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("UserID", _UserID, value);
                    EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
                    _UserUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _User = null;
					OnPropertyChanged("UserID");
				}
			}
		}
		public bool UserIDChanged() { return _UserIDChanged; }
		#endregion
		#region User
		
		[ForeignKey("UserID", typeof(User))]
		public User User
		{
			get 
			{
				DateTime refreshTime = _UserUpdatedTime;
                if (DataStore != null && _UserID > 0 && CheckEntityChangedTime<User>(ref refreshTime))
				{
					_User = DataStore.FindEntityByID<User>(_UserID);
                    _UserUpdatedTime = refreshTime;
				}
				return _User;
			}
			set
            {
                _User = value;
                UserID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region RoleID
		
		/// <summary>
		/// Third target key, with the same pattern.
		/// </summary>
		private int _RoleID;
		private bool _RoleIDChanged;
        [NonSerialized]
        private Role _Role;
		
		[DataColumn(ColIndex=6, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Role), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int RoleID
		{
			get { return _RoleID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_RoleID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RoleID", _RoleID, value);
                    EntityChanged = true;
					_RoleID = value;
					_RoleIDChanged = true;
                    _RoleUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Role = null;
					OnPropertyChanged("RoleID");
				}
			}
		}
		public bool RoleIDChanged() { return _RoleIDChanged; }
		#endregion
		#region Role
		
		[ForeignKey("RoleID", typeof(Role))]
		public Role Role
		{
			get 
			{
				DateTime refreshTime = _RoleUpdatedTime;
                if (DataStore != null && _RoleID > 0 && CheckEntityChangedTime<Role>(ref refreshTime))
				{
					_Role = DataStore.FindEntityByID<Role>(_RoleID);
                    _RoleUpdatedTime = refreshTime;
				}
				return _Role;
			}
			set
            {
                _Role = value;
                RoleID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region ServerID
		
		/// <summary>
		/// Fourth target key, with the same pattern.
		/// </summary>
		private int _ServerID;
		private bool _ServerIDChanged;
        [NonSerialized]
        private Server _Server;
		
		[DataColumn(ColIndex=7, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Server), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int ServerID
		{
			get { return _ServerID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_ServerID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServerID", _ServerID, value);
                    EntityChanged = true;
					_ServerID = value;
					_ServerIDChanged = true;
                    _ServerUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Server = null;
					OnPropertyChanged("ServerID");
				}
			}
		}
		public bool ServerIDChanged() { return _ServerIDChanged; }
		#endregion
		#region Server
		
		[ForeignKey("ServerID", typeof(Server))]
		public Server Server
		{
			get 
			{
				DateTime refreshTime = _ServerUpdatedTime;
                if (DataStore != null && _ServerID > 0 && CheckEntityChangedTime<Server>(ref refreshTime))
				{
					_Server = DataStore.FindEntityByID<Server>(_ServerID);
                    _ServerUpdatedTime = refreshTime;
				}
				return _Server;
			}
			set
            {
                _Server = value;
                ServerID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region MessageSendGroupID
		
		/// <summary>
		/// Counts both as a target key in TargetType and as an additional action group in
		/// AdditionalActionGroup.
		/// </summary>
		private int _MessageSendGroupID;
		private bool _MessageSendGroupIDChanged;
        [NonSerialized]
        private MessageSendGroup _MessageSendGroup;
		
		[DataColumn(ColIndex=8, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Entities.MessageSendGroup), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int MessageSendGroupID
		{
			get { return _MessageSendGroupID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_MessageSendGroupID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MessageSendGroupID", _MessageSendGroupID, value);
                    EntityChanged = true;
					_MessageSendGroupID = value;
					_MessageSendGroupIDChanged = true;
                    _MessageSendGroupUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _MessageSendGroup = null;
					OnPropertyChanged("MessageSendGroupID");
				}
			}
		}
		public bool MessageSendGroupIDChanged() { return _MessageSendGroupIDChanged; }
		#endregion
		#region MessageSendGroup
		
		[ForeignKey("MessageSendGroupID", typeof(Entities.MessageSendGroup))]
		public MessageSendGroup MessageSendGroup
		{
			get 
			{
				DateTime refreshTime = _MessageSendGroupUpdatedTime;
                if (DataStore != null && _MessageSendGroupID > 0 && CheckEntityChangedTime<Entities.MessageSendGroup>(ref refreshTime))
				{
					_MessageSendGroup = DataStore.FindEntityByID<Entities.MessageSendGroup>(_MessageSendGroupID);
                    _MessageSendGroupUpdatedTime = refreshTime;
				}
				return _MessageSendGroup;
			}
			set
            {
                _MessageSendGroup = value;
                MessageSendGroupID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region EmergencyGroupID
		
		/// <summary>
		/// Emergency group key. EmergencyItem keeps it and EmergencyAgentID mutually exclusive, but
		/// the plain setters do not.
		/// </summary>
		private int _EmergencyGroupID;
		private bool _EmergencyGroupIDChanged;
        [NonSerialized]
        private EmergencyGroup _EmergencyGroup;
		
		[DataColumn(ColIndex=9, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Entities.EmergencyGroup), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int EmergencyGroupID
		{
			get { return _EmergencyGroupID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_EmergencyGroupID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("EmergencyGroupID", _EmergencyGroupID, value);
                    EntityChanged = true;
					_EmergencyGroupID = value;
					_EmergencyGroupIDChanged = true;
                    _EmergencyGroupUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _EmergencyGroup = null;
					OnPropertyChanged("EmergencyGroupID");
				}
			}
		}
		public bool EmergencyGroupIDChanged() { return _EmergencyGroupIDChanged; }
		#endregion
		#region EmergencyGroup
		
		[ForeignKey("EmergencyGroupID", typeof(Entities.EmergencyGroup))]
		public EmergencyGroup EmergencyGroup
		{
			get 
			{
				DateTime refreshTime = _EmergencyGroupUpdatedTime;
                if (DataStore != null && _EmergencyGroupID > 0 && CheckEntityChangedTime<Entities.EmergencyGroup>(ref refreshTime))
				{
					_EmergencyGroup = DataStore.FindEntityByID<Entities.EmergencyGroup>(_EmergencyGroupID);
                    _EmergencyGroupUpdatedTime = refreshTime;
				}
				return _EmergencyGroup;
			}
			set
            {
                _EmergencyGroup = value;
                EmergencyGroupID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region EmergencyAgentID
		
		/// <summary>
		/// Emergency agent key. It ranks last among targets, and ResetAdditionalActionGroup does
		/// not clear it.
		/// </summary>
		private int _EmergencyAgentID;
		private bool _EmergencyAgentIDChanged;
        [NonSerialized]
        private EmergencyAgent _EmergencyAgent;
		
		[DataColumn(ColIndex=10, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(EmergencyAgent), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int EmergencyAgentID
		{
			get { return _EmergencyAgentID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_EmergencyAgentID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("EmergencyAgentID", _EmergencyAgentID, value);
                    EntityChanged = true;
					_EmergencyAgentID = value;
					_EmergencyAgentIDChanged = true;
                    _EmergencyAgentUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _EmergencyAgent = null;
					OnPropertyChanged("EmergencyAgentID");
				}
			}
		}
		public bool EmergencyAgentIDChanged() { return _EmergencyAgentIDChanged; }
		#endregion
		#region EmergencyAgent
		
		[ForeignKey("EmergencyAgentID", typeof(EmergencyAgent))]
		public EmergencyAgent EmergencyAgent
		{
			get 
			{
				DateTime refreshTime = _EmergencyAgentUpdatedTime;
                if (DataStore != null && _EmergencyAgentID > 0 && CheckEntityChangedTime<EmergencyAgent>(ref refreshTime))
				{
					_EmergencyAgent = DataStore.FindEntityByID<EmergencyAgent>(_EmergencyAgentID);
                    _EmergencyAgentUpdatedTime = refreshTime;
				}
				return _EmergencyAgent;
			}
			set
            {
                _EmergencyAgent = value;
                EmergencyAgentID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region AlarmID
		
		/// <summary>
		/// Referenced alarm, separate from ParentAlarmID. ChildActions reads it before Macro, and
		/// RelatedEntity reads it after Macro.
		/// </summary>
		private int _AlarmID;
		private bool _AlarmIDChanged;
        [NonSerialized]
        private Alarm _Alarm;
		
		[DataColumn(ColIndex=11, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Alarm), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int AlarmID
		{
			get { return _AlarmID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_AlarmID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AlarmID", _AlarmID, value);
                    EntityChanged = true;
					_AlarmID = value;
					_AlarmIDChanged = true;
                    _AlarmUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Alarm = null;
					OnPropertyChanged("AlarmID");
				}
			}
		}
		public bool AlarmIDChanged() { return _AlarmIDChanged; }
		#endregion
		#region Alarm
		
		[ForeignKey("AlarmID", typeof(Alarm))]
		public Alarm Alarm
		{
			get 
			{
				DateTime refreshTime = _AlarmUpdatedTime;
                if (DataStore != null && _AlarmID > 0 && CheckEntityChangedTime<Alarm>(ref refreshTime))
				{
					_Alarm = DataStore.FindEntityByID<Alarm>(_AlarmID);
                    _AlarmUpdatedTime = refreshTime;
				}
				return _Alarm;
			}
			set
            {
                _Alarm = value;
                AlarmID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region MacroID
		
		/// <summary>
		/// Referenced macro. ResetRelatedParentEntity clears it together with AlarmID.
		/// </summary>
		private int _MacroID;
		private bool _MacroIDChanged;
        [NonSerialized]
        private Macro _Macro;
		
		[DataColumn(ColIndex=12, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Macro), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int MacroID
		{
			get { return _MacroID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_MacroID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MacroID", _MacroID, value);
                    EntityChanged = true;
					_MacroID = value;
					_MacroIDChanged = true;
                    _MacroUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Macro = null;
					OnPropertyChanged("MacroID");
				}
			}
		}
		public bool MacroIDChanged() { return _MacroIDChanged; }
		#endregion
		#region Macro
		
		[ForeignKey("MacroID", typeof(Macro))]
		public Macro Macro
		{
			get 
			{
				DateTime refreshTime = _MacroUpdatedTime;
                if (DataStore != null && _MacroID > 0 && CheckEntityChangedTime<Macro>(ref refreshTime))
				{
					_Macro = DataStore.FindEntityByID<Macro>(_MacroID);
                    _MacroUpdatedTime = refreshTime;
				}
				return _Macro;
			}
			set
            {
                _Macro = value;
                MacroID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region TourID
		
		/// <summary>
		/// Tour key. It is persisted and compared, but no derived property in this class reads
		/// Tour.
		/// </summary>
		private int _TourID;
		private bool _TourIDChanged;
        [NonSerialized]
        private Tour _Tour;
		
		[DataColumn(ColIndex=13, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Tour), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int TourID
		{
			get { return _TourID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_TourID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("TourID", _TourID, value);
                    EntityChanged = true;
					_TourID = value;
					_TourIDChanged = true;
                    _TourUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Tour = null;
					OnPropertyChanged("TourID");
				}
			}
		}
		public bool TourIDChanged() { return _TourIDChanged; }
		#endregion
		#region Tour
		
		[ForeignKey("TourID", typeof(Tour))]
		public Tour Tour
		{
			get 
			{
				DateTime refreshTime = _TourUpdatedTime;
                if (DataStore != null && _TourID > 0 && CheckEntityChangedTime<Tour>(ref refreshTime))
				{
					_Tour = DataStore.FindEntityByID<Tour>(_TourID);
                    _TourUpdatedTime = refreshTime;
				}
				return _Tour;
			}
			set
            {
                _Tour = value;
                TourID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region ActionEnabled
		
		/// <summary>
		/// Written only when true by GetObjectData, and read from the reader with
		/// Convert.ToBoolean.
		/// </summary>
		private bool _ActionEnabled;
		private bool _ActionEnabledChanged;
		
		[DataColumn(ColIndex=14, SqlDataType=SqlDbType.Bit, AllowNull=true)]
		public bool ActionEnabled
		{
			get { return _ActionEnabled; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_ActionEnabled != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionEnabled", _ActionEnabled, value);
					EntityChanged = true;
					_ActionEnabled = value;
					_ActionEnabledChanged = true;
					OnPropertyChanged("ActionEnabled");
				}
			}
		}
		public bool ActionEnabledChanged() { return _ActionEnabledChanged; }
		#endregion
		#region Priority
		
		/// <summary>
		/// No range is enforced. Any int, including negatives, is stored as given.
		/// </summary>
		private int _Priority;
		private bool _PriorityChanged;
		
		[DataColumn(ColIndex=15, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public int Priority
		{
			get { return _Priority; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_Priority != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Priority", _Priority, value);
                    EntityChanged = true;
					_Priority = value;
					_PriorityChanged = true;
					OnPropertyChanged("Priority");
				}
			}
		}
		public bool PriorityChanged() { return _PriorityChanged; }
		#endregion
		#region ActionBehaviorXml
		
		/// <summary>
		/// The setter stores raw XML text without validating it. Parsing happens only in the
		/// deserialise methods.
		/// </summary>
		private bool _ActionBehaviorXmlChanged;
		
		[DataColumn(ColIndex=16, SqlDataType=SqlDbType.NVarChar, AllowNull=true)]
		public string ActionBehaviorXml
		{
			get { return _ActionBehaviorXml; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				// Compared by string value, so writing identical XML, as SerializeBehavior may do,
				// leaves the change flags unset.
				if (_ActionBehaviorXml != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionBehaviorXml", _ActionBehaviorXml, value);
					EntityChanged = true;
					_ActionBehaviorXml = value;
					_ActionBehaviorXmlChanged = true;
					OnPropertyChanged("ActionBehaviorXml");
				}
			}
		}
		public bool ActionBehaviorXmlChanged() { return _ActionBehaviorXmlChanged; }
		#endregion
		#region RecordingScheduleID
		
		/// <summary>
		/// Used by TargetDevice and TimeZone as the second source of a device, after DeviceID.
		/// </summary>
		private int _RecordingScheduleID;
		private bool _RecordingScheduleIDChanged;
        [NonSerialized]
        private RecordingSchedule _RecordingSchedule;
		
		[DataColumn(ColIndex=17, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(RecordingSchedule), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int RecordingScheduleID
		{
			get { return _RecordingScheduleID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_RecordingScheduleID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RecordingScheduleID", _RecordingScheduleID, value);
                    EntityChanged = true;
					_RecordingScheduleID = value;
					_RecordingScheduleIDChanged = true;
                    _RecordingScheduleUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _RecordingSchedule = null;
					OnPropertyChanged("RecordingScheduleID");
				}
			}
		}
		public bool RecordingScheduleIDChanged() { return _RecordingScheduleIDChanged; }
		#endregion
		#region RecordingSchedule
		
		[ForeignKey("RecordingScheduleID", typeof(RecordingSchedule))]
		public RecordingSchedule RecordingSchedule
		{
			get 
			{
				DateTime refreshTime = _RecordingScheduleUpdatedTime;
                if (DataStore != null && _RecordingScheduleID > 0 && CheckEntityChangedTime<RecordingSchedule>(ref refreshTime))
				{
					_RecordingSchedule = DataStore.FindEntityByID<RecordingSchedule>(_RecordingScheduleID);
                    _RecordingScheduleUpdatedTime = refreshTime;
				}
				return _RecordingSchedule;
			}
			set
            {
                _RecordingSchedule = value;
                RecordingScheduleID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region SharedFileID
		
		/// <summary>
		/// Shared file key. It is persisted and compared, but nothing else in this class reads it.
		/// </summary>
		private int _SharedFileID;
		private bool _SharedFileIDChanged;
        [NonSerialized]
        private SharedFile _SharedFile;
		
		[DataColumn(ColIndex=18, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Entities.SharedFile), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int SharedFileID
		{
			get { return _SharedFileID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_SharedFileID != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SharedFileID", _SharedFileID, value);
                    EntityChanged = true;
					_SharedFileID = value;
					_SharedFileIDChanged = true;
                    _SharedFileUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _SharedFile = null;
					OnPropertyChanged("SharedFileID");
				}
			}
		}
		public bool SharedFileIDChanged() { return _SharedFileIDChanged; }
		#endregion
		#region SharedFile
		
		[ForeignKey("SharedFileID", typeof(Entities.SharedFile))]
		public SharedFile SharedFile
		{
			get 
			{
				DateTime refreshTime = _SharedFileUpdatedTime;
                if (DataStore != null && _SharedFileID > 0 && CheckEntityChangedTime<Entities.SharedFile>(ref refreshTime))
				{
					_SharedFile = DataStore.FindEntityByID<Entities.SharedFile>(_SharedFileID);
                    _SharedFileUpdatedTime = refreshTime;
				}
				return _SharedFile;
			}
			set
            {
                _SharedFile = value;
                SharedFileID = (value == null) ? 0 : value.ID;
            }
		}
		#endregion
		#region Sequence
		
		/// <summary>
		/// Non-null column. The reader casts it directly, and the parameterised constructor takes
		/// it as a plain int.
		/// </summary>
		private int _Sequence;
		private bool _SequenceChanged;
		
		[DataColumn(ColIndex=19, SqlDataType=SqlDbType.Int, AllowNull=false)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int Sequence
		{
			get { return _Sequence; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_Sequence != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Sequence", _Sequence, value);
                    EntityChanged = true;
					_Sequence = value;
					_SequenceChanged = true;
					OnPropertyChanged("Sequence");
				}
			}
		}
		public bool SequenceChanged() { return _SequenceChanged; }
		#endregion
		#region Duration
		
		/// <summary>
		/// Same handling as Sequence: non-null column, direct cast on load, written only when
		/// non-zero.
		/// </summary>
		private int _Duration;
		private bool _DurationChanged;
		
		[DataColumn(ColIndex=20, SqlDataType=SqlDbType.Int, AllowNull=false)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int Duration
		{
			get { return _Duration; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_Duration != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Duration", _Duration, value);
                    EntityChanged = true;
					_Duration = value;
					_DurationChanged = true;
					OnPropertyChanged("Duration");
				}
			}
		}
		public bool DurationChanged() { return _DurationChanged; }
		#endregion
		#region IsDeleted
		
		/// <summary>
		/// A flag column rather than a row removal. It is persisted, serialised when true and
		/// compared like the other fields.
		/// </summary>
		private bool _IsDeleted;
		private bool _IsDeletedChanged;
		
		[DataColumn(ColIndex=21, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_IsDeleted != value)
				{
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
					_IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}
		public bool IsDeletedChanged() { return _IsDeletedChanged; }
		#endregion
		#region EventActions
		
        /// <summary>
        /// All EventAction entities whose ActionItemID equals this item's key, reloaded when
        /// CheckEntityChangedTime reports a change.
        /// </summary>
        [ForeignKey("ActionItemID", typeof(EventAction))]
		public SortedBindingList<EventAction> EventActions
		{
			get 
			{ 
				DateTime refreshTime = _EventActionsUpdatedTime;
                // An item with key 0 skips the query and returns whatever list it holds: the
                // initial empty list or one assigned through the setter.
                if (DataStore != null && _ActionItemID > 0 && CheckEntityChangedTime<EventAction>(ref refreshTime))
				{
					// Filter builds a new list, so the field is replaced rather than updated in
					// place.
					_EventActions = DataStore.GetEntityList<EventAction>().Filter(EntityField.EventAction_ActionItemID, _ActionItemID);
                    _EventActionsUpdatedTime = refreshTime;
				}
				return _EventActions;
			}
            // The setter leaves the stamp as it is, so a later read that passes the DataStore
            // check replaces the assigned list.
            set { _EventActions = value; }
		}
		#endregion
		#region MacroCommands
		
        /// <summary>
        /// Same lazy filtering as EventActions, applied to MacroCommand rows.
        /// </summary>
        [ForeignKey("ActionItemID", typeof(MacroCommand))]
		public SortedBindingList<MacroCommand> MacroCommands
		{
			get 
			{ 
				DateTime refreshTime = _MacroCommandsUpdatedTime;
                if (DataStore != null && _ActionItemID > 0 && CheckEntityChangedTime<MacroCommand>(ref refreshTime))
				{
					_MacroCommands = DataStore.GetEntityList<MacroCommand>().Filter(EntityField.MacroCommand_ActionItemID, _ActionItemID);
                    _MacroCommandsUpdatedTime = refreshTime;
				}
				return _MacroCommands;
			}
            set { _MacroCommands = value; }
		}
		#endregion
		#region MapActions
		
        /// <summary>
        /// Same lazy filtering as EventActions, applied to MapAction rows.
        /// </summary>
        [ForeignKey("ActionItemID", typeof(MapAction))]
		public SortedBindingList<MapAction> MapActions
		{
			get 
			{ 
				DateTime refreshTime = _MapActionsUpdatedTime;
                if (DataStore != null && _ActionItemID > 0 && CheckEntityChangedTime<MapAction>(ref refreshTime))
				{
					_MapActions = DataStore.GetEntityList<MapAction>().Filter(EntityField.MapAction_ActionItemID, _ActionItemID);
                    _MapActionsUpdatedTime = refreshTime;
				}
				return _MapActions;
			}
            set { _MapActions = value; }
		}
		#endregion

		#endregion

        #region Comparison

        /// <summary>
        /// Compares every persisted column through its property. Cached entities and child lists
        /// are not compared. A null or non-ActionItem argument gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ActionItem actionItemObj = obj as ActionItem;
            // "as" turns both null and a foreign type into null, so both take the final else and
            // return false.
            if (actionItemObj != null)
            {
                // The first else binds to the includeCustomFields test. With all columns equal it
                // returns true, or the result of AreCustomFieldsEqual when custom fields are
                // included. The second else returns false when any column differs.
                if ((this.ActionItemID == actionItemObj.ActionItemID) 
                    && (this.ActionTypeID == actionItemObj.ActionTypeID) 
                    && (this.ActionDescription == actionItemObj.ActionDescription) 
                    && (this.ParentAlarmID == actionItemObj.ParentAlarmID) 
                    && (this.DeviceID == actionItemObj.DeviceID)
                    && (this.UserID == actionItemObj.UserID)
                    && (this.RoleID == actionItemObj.RoleID)
                    && (this.ServerID == actionItemObj.ServerID)
                    && (this.MessageSendGroupID == actionItemObj.MessageSendGroupID)
                    && (this.EmergencyGroupID == actionItemObj.EmergencyGroupID)
                    && (this.EmergencyAgentID == actionItemObj.EmergencyAgentID)
                    && (this.AlarmID == actionItemObj.AlarmID)
                    && (this.MacroID == actionItemObj.MacroID)
                    && (this.TourID == actionItemObj.TourID)
                    && (this.ActionEnabled == actionItemObj.ActionEnabled)
                    && (this.Priority == actionItemObj.Priority)
                    && (this.ActionBehaviorXml == actionItemObj.ActionBehaviorXml)
                    && (this.RecordingScheduleID == actionItemObj.RecordingScheduleID)
                    && (this.SharedFileID == actionItemObj.SharedFileID)
                    && (this.Sequence == actionItemObj.Sequence)
                    && (this.Duration == actionItemObj.Duration)
                    && (this.IsDeleted == actionItemObj.IsDeleted)
                        )
                    if (includeCustomFields == false)
                        return true;
                else
                    return AreCustomFieldsEqual(obj);
                else
                    return false;
            }
            else
                return false;
        }

        #endregion
	}
}
