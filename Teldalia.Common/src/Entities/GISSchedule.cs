/*
 * Maps one row of the GISSchedules table to an entity holding a generated key, three foreign keys
 * (schedule, user, radar sequence group) and a priority. Values enter through the four-argument
 * constructor, LoadFromDataReader or the deserialization constructor, which write the backing
 * fields directly and leave the change flags alone. The public setters instead check IsEditable,
 * pass the old value to the tracker, and set EntityChanged, the field's own flag and a
 * property-changed event. Each foreign key has a navigation property that caches the related
 * object with a timestamp and asks the DataStore again only when CheckEntityChangedTime allows.
 * The key setters and ResetRelatedRefreshTimes reset that timestamp to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
   [TableName("GISSchedules")]
   [Serializable]
   public partial class GISSchedule : TeldaliaBase, INotifyPropertyChanged, ISerializable
   {
      #region Constants
      /// <summary>
      /// This will used to represent this entity in the entire application
      /// </summary>
      public const string TypeName = "GISSchedule";
      #endregion


      #region Class Factory Constructors

      /// <summary>
      /// Class Factory Constructor
      /// </summary>
      public GISSchedule () 
      {
         // The parameterless and four-argument constructors run CustomConstructor; the
         // deserialization constructor does not.
         CustomConstructor();
      }

      /// <summary>
      /// Class Factory Constructor
      /// </summary>
      /// <param name="__ScheduleID">The ScheduleID to set</param>
      /// <param name="__UserID">The UserID to set</param>
      /// <param name="__GISRadarSequenceGroupID">The GISRadarSequenceGroupID to set</param>
      /// <param name="__Priority">The Priority to set</param>
      public GISSchedule (int __ScheduleID, int __UserID, int __GISRadarSequenceGroupID, int __Priority)
	   {
		   // The hook runs before the four values are stored. The values go straight into the
		   // backing fields, so no change flag is set, EntityChanged stays false and no event
		   // fires. GISScheduleID stays 0 until ID or GISScheduleID is assigned.
		   CustomConstructor();
		   _ScheduleID = __ScheduleID;
		   _UserID = __UserID;
		   _GISRadarSequenceGroupID = __GISRadarSequenceGroupID;
		   _Priority = __Priority;
      }
      
      /// <summary>
      /// Constructor created to support deserialization
      /// </summary>
      public GISSchedule(SerializationInfo info, StreamingContext context) 
      {
         // Copies the SerializationInfo entries into a dictionary so that each field can be probed
         // with ContainsKey instead of calling GetValue on a name that might be absent.
         Dictionary<string, object> entityInfo = new Dictionary<string, object>();

         foreach (var value in info)
         {
            entityInfo[value.Name] = value.Value;
         }

         // Each field is restored in its own try block. A key absent from the stream leaves the
         // field at 0, which matches GetObjectData omitting zero values. A value that
         // Convert.ChangeType cannot turn into an int is dropped without stopping the remaining
         // fields.
         try
         {
            if (entityInfo.ContainsKey("GISScheduleID")) { _GISScheduleID = (int) Convert.ChangeType(entityInfo["GISScheduleID"], typeof(int)); }
         }
         catch
         {
         }

         try
         {
            if (entityInfo.ContainsKey("ScheduleID")) { _ScheduleID = (int) Convert.ChangeType(entityInfo["ScheduleID"], typeof(int)); }
         }
         catch
         {
         }

         try
         {
            if (entityInfo.ContainsKey("UserID")) { _UserID = (int) Convert.ChangeType(entityInfo["UserID"], typeof(int)); }
         }
         catch
         {
         }

         try
         {
            if (entityInfo.ContainsKey("GISRadarSequenceGroupID")) { _GISRadarSequenceGroupID = (int) Convert.ChangeType(entityInfo["GISRadarSequenceGroupID"], typeof(int)); }
         }
         catch
         {
         }

         try
         {
            if (entityInfo.ContainsKey("Priority")) { _Priority = (int) Convert.ChangeType(entityInfo["Priority"], typeof(int)); }
         }
         catch
         {
         }

         // Custom members are restored only after all five column fields are set.
         RestoreCustomObjectData(entityInfo);
         // ResetChangeFlags also clears EntityChanged, so the serialized EntityChanged value has
         // to be applied after it.
         this.ResetChangeFlags();
         // This key is read without a ContainsKey check, so the stream must contain it;
         // GetObjectData always writes it.
         this.EntityChanged = (bool) Convert.ChangeType(entityInfo["EntityChanged"], typeof(bool));
      }
      

      #endregion
      
      #region GetObjectData

      /// <summary>
      /// Only non-zero column values are written, so a stored 0 and a missing entry both come back
      /// as 0. EntityChanged is always written because the deserialization constructor requires it.
      /// Per-field change flags and cached related objects are not written, so a copy starts with
      /// every field flag false and no related objects loaded.
      /// </summary>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         if (this._GISScheduleID != 0) { info.AddValue("GISScheduleID", this._GISScheduleID); }
         if (this._ScheduleID != 0) { info.AddValue("ScheduleID", this._ScheduleID); }
         if (this._UserID != 0) { info.AddValue("UserID", this._UserID); }
         if (this._GISRadarSequenceGroupID != 0) { info.AddValue("GISRadarSequenceGroupID", this._GISRadarSequenceGroupID); }
         if (this._Priority != 0) { info.AddValue("Priority", this._Priority); }
         info.AddValue("EntityChanged", EntityChanged);
         GetCustomObjectData(info, context);
      }
      
      /// <summary>
      /// Load the item from the IDataReader
      /// </summary>
      /// <param name="dr">The IDataReader to load from</param>
      public override void LoadFromDataReader (IDataReader dr)
      {
         // Each column is cast straight to int inside its own try block. If the column is missing
         // or holds DBNull, the cast throws, the error is swallowed and the field keeps its
         // previous value. Because the fields are written directly, change flags, EntityChanged
         // and property-changed events are left as they were.
         try
         {
            _GISScheduleID = (int) dr["GISScheduleID"];
         }
         catch
         { }

         try
         {
            _ScheduleID = (int) dr["ScheduleID"];
         }
         catch
         { }

         try
         {
            _UserID = (int) dr["UserID"];
         }
         catch
         { }

         try
         {
            _GISRadarSequenceGroupID = (int) dr["GISRadarSequenceGroupID"];
         }
         catch
         { }

         try
         {
            _Priority = (int) dr["Priority"];
         }
         catch
         { }

         // Runs after all five column fields have been read.
         CustomLoadFromReader();
      }

      /// <summary>
      /// Sets each navigation timestamp back to DateTime.MinValue, the same value the key setters
      /// use. The getters pass that timestamp to CheckEntityChangedTime, which decides whether the
      /// related object is fetched again. The cached objects themselves are not cleared here.
      /// </summary>
      public override void ResetRelatedRefreshTimes()
      {
         _ScheduleUpdatedTime = DateTime.MinValue;
         _UserUpdatedTime = DateTime.MinValue;
         _GISRadarSequenceGroupUpdatedTime = DateTime.MinValue;
         ResetCustomRelatedRefreshTimes();
      }

      #endregion

      #region Properties
      /// <summary>
      /// The ID of the data base item
      /// </summary>
      public override int ID
      {
         get
         {
            return _GISScheduleID;
         }

         set
         {
            // The key can be assigned only while it is 0 or negative. For example, a new entity
            // holding 0 accepts 42 and calls OnIdChanged(42), and a second assignment then throws.
            // This path skips the IsEditable check, the change flags and EntityChanged, all of
            // which the GISScheduleID property setter applies.
            if (_GISScheduleID <= 0)
            {
               _GISScheduleID = value;
               OnIdChanged(value);
            }
            else
            {
               throw new InvalidRequestException(SeverityLevel.Critical, 
                  LoggingLevel.Production, 
                  "GISSchedule", 
                  "attempt to change ID value");
            }
         }
      }

      /// <summary>
      /// The entity type of this item
      /// </summary>
      public override EntityType EntityType
      {
         get
         {
            return EntityType.GISSchedule;
         }
      }
      #endregion

      #region Clone
      /// <summary>
      /// Makes a deep copy of the current GISSchedule object
      /// The new object will be a clone of the original one
      /// </summary>
      /// <returns>The newly clone object</returns>
      public new GISSchedule Clone()
      {
         // The cast assumes base.Clone returns a GISSchedule. Because of the new modifier, this
         // typed version is used only when the call is made through a GISSchedule reference.
         return (GISSchedule) base.Clone();
      }
      
      #endregion

      #region ResetChangeFlags
      /// <summary>
      /// Reset the change flag for all the fields. Used when SaveChanges is called
      /// </summary>
      public override void ResetChangeFlags()
      {
         // Generated flags are cleared before the custom hook runs. Afterwards every Changed
         // method in this class returns false and EntityChanged is false.
         _ResetChangeFlags();
         ResetCustomChangeFlags();
      }
      
      private void _ResetChangeFlags()
      {
       this.EntityChanged = false;
         _GISScheduleIDChanged=false;
         _ScheduleIDChanged=false;
         _UserIDChanged=false;
         _GISRadarSequenceGroupIDChanged=false;
         _PriorityChanged=false;
      }
      
      #endregion
      #region Fields

#region GISScheduleID (int)
      private int _GISScheduleID;
      private bool _GISScheduleIDChanged;

      /// <summary>
      /// The value contained in the GISScheduleID field in the Database
      /// </summary>
      [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
      public int GISScheduleID
      {
         get
         {
            return _GISScheduleID;
         }

         set
         {
            // The IsEditable check comes before the comparison, so an item that is not editable
            // throws even when the value would not change.
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            // Assigning the current value does nothing: there is no tracking, no flag and no
            // event.
            if (_GISScheduleID != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  // The tracker is called before the field is overwritten, so it receives both the
                  // previous and the new value.
                  TrackFieldValueChange("GISScheduleID", _GISScheduleID, value);
               }
               this.EntityChanged = true;
               _GISScheduleID = value;
               _GISScheduleIDChanged = true;
               OnPropertyChanged("GISScheduleID");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the GISScheduleID field was changed, false otherwise
      /// </summary>
      public bool GISScheduleIDChanged()
      {
         return _GISScheduleIDChanged;
      }

#endregion
#region ScheduleID (int)
      private int _ScheduleID;
      private bool _ScheduleIDChanged;
      /// <summary>
      /// The value contained in the ScheduleID field in the Database
      /// </summary>
      [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Schedule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
      public int ScheduleID
      {
         get
         {
            return _ScheduleID;
         }

         set
         {
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            if (_ScheduleID != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("ScheduleID", _ScheduleID, value);
               }
               this.EntityChanged = true;
               _ScheduleID = value;
               _ScheduleIDChanged = true;
               // Clearing the timestamp makes the Schedule getter consult CheckEntityChangedTime
               // again for the new key. The old object stays cached unless the key becomes 0, in
               // which case it is dropped and the getter returns null.
               this._ScheduleUpdatedTime = DateTime.MinValue;
               if (value == 0) {_Schedule = null;}
               OnPropertyChanged("ScheduleID");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the ScheduleID field was changed, false otherwise
      /// </summary>
      public bool ScheduleIDChanged()
      {
         return _ScheduleIDChanged;
      }

      /// <summary>
      /// The cached object is not part of the serialized state. After deserialization it starts as
      /// null and its timestamp as DateTime.MinValue, because field initializers also run in the
      /// deserialization constructor.
      /// </summary>
      [NonSerialized]
      private Schedule _Schedule;
      private DateTime _ScheduleUpdatedTime = DateTime.MinValue;
      [ForeignKey("ScheduleID", typeof(Schedule))]
      public Schedule Schedule
      {
         get
         {
            DateTime entityChangedTime = this._ScheduleUpdatedTime;
            // A lookup happens only when there is a DataStore, the key is positive and
            // CheckEntityChangedTime returns true. That call may update the timestamp through ref,
            // and the new timestamp is stored only when the entity is actually fetched. Otherwise
            // the cached object is returned as it is, which may be null or an object assigned
            // through the setter.
            if (this.DataStore != null && this._ScheduleID > 0 && this.CheckEntityChangedTime<Schedule>(ref entityChangedTime)) 
            {
               this._Schedule = DataStore.FindEntityByID<Schedule>(this._ScheduleID); 
               this._ScheduleUpdatedTime = entityChangedTime;
            }
            return this._Schedule;
         }

         set
         {
            // The object is cached before the key is set. Assigning an object with ID 7 stores it,
            // sets ScheduleID to 7 and resets the timestamp, so the next read may replace it with
            // the DataStore copy. Assigning null sets the key to 0, which also clears the cache.
            this._Schedule = value;
            this.ScheduleID = (value == null)? 0 : value.ID;
         }
      }
      

#endregion
#region UserID (int)
      private int _UserID;
      private bool _UserIDChanged;
      /// <summary>
      /// The value contained in the UserID field in the Database
      /// </summary>
      [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
      public int UserID
      {
         get
         {
            return _UserID;
         }

         set
         {
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            if (_UserID != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("UserID", _UserID, value);
               }
               this.EntityChanged = true;
               _UserID = value;
               _UserIDChanged = true;
               this._UserUpdatedTime = DateTime.MinValue;
               // As with ScheduleID, a key of 0 drops the cached User so that the getter returns
               // null.
               if (value == 0) {_User = null;}
               OnPropertyChanged("UserID");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the UserID field was changed, false otherwise
      /// </summary>
      public bool UserIDChanged()
      {
         return _UserIDChanged;
      }

      [NonSerialized]
      private User _User;
      private DateTime _UserUpdatedTime = DateTime.MinValue;
      [ForeignKey("UserID", typeof(User))]
      public User User
      {
         get
         {
            DateTime entityChangedTime = this._UserUpdatedTime;
            // This follows the same lookup rule as Schedule: without a DataStore or with a key of
            // 0, the cached User is returned without a query.
            if (this.DataStore != null && this._UserID > 0 && this.CheckEntityChangedTime<User>(ref entityChangedTime)) 
            {
               this._User = DataStore.FindEntityByID<User>(this._UserID); 
               this._UserUpdatedTime = entityChangedTime;
            }
            return this._User;
         }

         set
         {
            this._User = value;
            // The User object is cached first, then UserID is set through its setter, so
            // IsEditable and change tracking apply. Null maps to 0.
            this.UserID = (value == null)? 0 : value.ID;
         }
      }
      

#endregion
#region GISRadarSequenceGroupID (int)
      private int _GISRadarSequenceGroupID;
      private bool _GISRadarSequenceGroupIDChanged;
      /// <summary>
      /// The value contained in the GISRadarSequenceGroupID field in the Database
      /// </summary>
      [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(GISRadarSequenceGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
      public int GISRadarSequenceGroupID
      {
         get
         {
            return _GISRadarSequenceGroupID;
         }

         set
         {
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            if (_GISRadarSequenceGroupID != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("GISRadarSequenceGroupID", _GISRadarSequenceGroupID, value);
               }
               this.EntityChanged = true;
               _GISRadarSequenceGroupID = value;
               _GISRadarSequenceGroupIDChanged = true;
               this._GISRadarSequenceGroupUpdatedTime = DateTime.MinValue;
               // A key of 0 clears the cached group; any other new key keeps it until the getter
               // refreshes it.
               if (value == 0) {_GISRadarSequenceGroup = null;}
               OnPropertyChanged("GISRadarSequenceGroupID");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the GISRadarSequenceGroupID field was changed, false otherwise
      /// </summary>
      public bool GISRadarSequenceGroupIDChanged()
      {
         return _GISRadarSequenceGroupIDChanged;
      }

      [NonSerialized]
      private GISRadarSequenceGroup _GISRadarSequenceGroup;
      private DateTime _GISRadarSequenceGroupUpdatedTime = DateTime.MinValue;
      [ForeignKey("GISRadarSequenceGroupID", typeof(GISRadarSequenceGroup))]
      public GISRadarSequenceGroup GISRadarSequenceGroup
      {
         get
         {
            DateTime entityChangedTime = this._GISRadarSequenceGroupUpdatedTime;
            // The group is fetched by GISRadarSequenceGroupID only when there is a DataStore, the
            // key is positive and CheckEntityChangedTime returns true.
            if (this.DataStore != null && this._GISRadarSequenceGroupID > 0 && this.CheckEntityChangedTime<GISRadarSequenceGroup>(ref entityChangedTime)) 
            {
               this._GISRadarSequenceGroup = DataStore.FindEntityByID<GISRadarSequenceGroup>(this._GISRadarSequenceGroupID); 
               this._GISRadarSequenceGroupUpdatedTime = entityChangedTime;
            }
            return this._GISRadarSequenceGroup;
         }

         set
         {
            this._GISRadarSequenceGroup = value;
            this.GISRadarSequenceGroupID = (value == null)? 0 : value.ID;
         }
      }
      

#endregion
#region Priority (int)
      private int _Priority;
      private bool _PriorityChanged;

      /// <summary>
      /// The value contained in the Priority field in the Database
      /// </summary>
      [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
      public int Priority
      {
         get
         {
            return _Priority;
         }

         set
         {
            // Priority has no related entity, so unlike the key setters it resets no timestamp. No
            // range is enforced, so any int, including 0 and negative values, is accepted.
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            if (_Priority != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("Priority", _Priority, value);
               }
               this.EntityChanged = true;
               _Priority = value;
               _PriorityChanged = true;
               OnPropertyChanged("Priority");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the Priority field was changed, false otherwise
      /// </summary>
      public bool PriorityChanged()
      {
         return _PriorityChanged;
      }

#endregion
            
      #endregion 

      #region Compare To Another Object
      /// <summary>
      /// Compares the current values to the values from another entity and returns if they all match
      /// </summary>
      /// <param name="obj"></param>
      /// <param name="includeCustomFields"></param>
      /// <returns></returns>
      public override bool AreFieldsEqual(object obj, bool includeCustomFields)
      {
         // Null or any object that is not a GISSchedule fails the as-cast and yields false.
         GISSchedule value = obj as GISSchedule;

         if (value != null)
         {
               // Only the five column values are compared. Navigation objects, change flags and
               // EntityChanged are ignored, so two copies with different cached related objects
               // still match.
               if (this.GISScheduleID == value.GISScheduleID &&
                  this.ScheduleID == value.ScheduleID &&
                  this.UserID == value.UserID &&
                  this.GISRadarSequenceGroupID == value.GISRadarSequenceGroupID &&
                  this.Priority == value.Priority)
               {
                  // AreCustomFieldsEqual is consulted only when all five columns match and
                  // includeCustomFields is true, and its result becomes the answer.
                  if (!includeCustomFields)
                  {
                     return true;
                  }
                  return this.AreCustomFieldsEqual(obj);
               }
         }
         return false;  
         
      }
      #endregion
   }
}
