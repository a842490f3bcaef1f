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
   [TableName("GISSafetyStates")]
   [Serializable]
   public partial class GISSafetyState : TeldaliaBase, INotifyPropertyChanged, ISerializable
   {
      #region Constants
      /// <summary>
      /// This will used to represent this entity in the entire application
      /// </summary>
      public const string TypeName = "GISSafetyState";
      #endregion


      #region Class Factory Constructors

      /// <summary>
      /// Class Factory Constructor
      /// </summary>
      public GISSafetyState () 
      {
         CustomConstructor();
      }

      /// <summary>
      /// Class Factory Constructor
      /// </summary>
      /// <param name="__GISSafetyStateNameResID">The GISSafetyStateNameResID to set</param>
      public GISSafetyState (int __GISSafetyStateNameResID)
	   {
		   CustomConstructor();
		   _GISSafetyStateNameResID = __GISSafetyStateNameResID;
      }
      
      /// <summary>
      /// Constructor created to support deserialization
      /// </summary>
      public GISSafetyState(SerializationInfo info, StreamingContext context) 
      {
         // Copies every serialized entry into a dictionary first, so each field can be tested with
         // ContainsKey. GetObjectData leaves out zero or false values, so a missing key means the
         // field keeps its default.
         Dictionary<string, object> entityInfo = new Dictionary<string, object>();

         foreach (var value in info)
         {
            entityInfo[value.Name] = value.Value;
         }

         // Each field is restored in its own try block. A value that can't be converted leaves
         // only that field at its default, and the rest still load.
         try
         {
            if (entityInfo.ContainsKey("GISSafetyStateID")) { _GISSafetyStateID = (int) Convert.ChangeType(entityInfo["GISSafetyStateID"], typeof(int)); }
         }
         catch
         {
         }

         try
         {
            if (entityInfo.ContainsKey("GISSafetyStateNameResID")) { _GISSafetyStateNameResID = (int) Convert.ChangeType(entityInfo["GISSafetyStateNameResID"], typeof(int)); }
         }
         catch
         {
         }

         try
         {
            if (entityInfo.ContainsKey("IsDeleted")) { _IsDeleted = (bool) Convert.ChangeType(entityInfo["IsDeleted"], typeof(bool)); }
         }
         catch
         {
         }

         RestoreCustomObjectData(entityInfo);
         // Resets the per-field flags after restoring, so a deserialized object reports no field
         // as changed. EntityChanged is reset here too, by the ResetChangeFlags override, so it is
         // read after this.
         this.ResetChangeFlags();
         // EntityChanged is always written by GetObjectData, so it is read without a ContainsKey
         // check. A stream without it throws here.
         this.EntityChanged = (bool) Convert.ChangeType(entityInfo["EntityChanged"], typeof(bool));
      }
      

      #endregion
      
      #region GetObjectData

      /// <summary>
      /// Writes only the values that differ from the default, for example a GISSafetyStateID of 0
      /// is not written. The deserialization constructor depends on missing keys meaning default
      /// values.
      /// </summary>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         if (this._GISSafetyStateID != 0) { info.AddValue("GISSafetyStateID", this._GISSafetyStateID); }
         if (this._GISSafetyStateNameResID != 0) { info.AddValue("GISSafetyStateNameResID", this._GISSafetyStateNameResID); }
         if (this._IsDeleted != false) { info.AddValue("IsDeleted", this._IsDeleted); }
         info.AddValue("EntityChanged", EntityChanged);
         GetCustomObjectData(info, context);
      }
      
      /// <summary>
      /// Load the item from the IDataReader
      /// </summary>
      /// <param name="dr">The IDataReader to load from</param>
      public override void LoadFromDataReader (IDataReader dr)
      {
         // Each column is read in its own try block, so a missing column or a DBNull value leaves
         // that field unchanged instead of stopping the load. Fields are set directly, so no
         // change flags or notifications are raised.
         try
         {
            _GISSafetyStateID = (int) dr["GISSafetyStateID"];
         }
         catch
         { }

         try
         {
            _GISSafetyStateNameResID = (int) dr["GISSafetyStateNameResID"];
         }
         catch
         { }

         try
         {
            // A DBNull IsDeleted is read as false, and any other value goes through
            // Convert.ToBoolean, so a bit or an integer column both work.
            _IsDeleted = (dr["IsDeleted"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsDeleted"]);
         }
         catch
         { }

         CustomLoadFromReader();
      }

      public override void ResetRelatedRefreshTimes()
      {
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
            return _GISSafetyStateID;
         }

         set
         {
            // The ID can be set only while it is zero or negative. Once it is positive, any
            // further set throws, even when the same value is assigned again.
            if (_GISSafetyStateID <= 0)
            {
               _GISSafetyStateID = value;
               OnIdChanged(value);
            }
            else
            {
               throw new InvalidRequestException(SeverityLevel.Critical, 
                  LoggingLevel.Production, 
                  "GISSafetyState", 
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
            return EntityType.GISSafetyState;
         }
      }
      #endregion

      #region Clone
      /// <summary>
      /// Makes a deep copy of the current GISSafetyState object
      /// The new object will be a clone of the original one
      /// </summary>
      /// <returns>The newly clone object</returns>
      public new GISSafetyState Clone()
      {
         return (GISSafetyState) base.Clone();
      }
      
      #endregion

      #region ResetChangeFlags
      /// <summary>
      /// Reset the change flag for all the fields. Used when SaveChanges is called
      /// </summary>
      public override void ResetChangeFlags()
      {
         // The generated flags are cleared first, then the custom ones.
         _ResetChangeFlags();
         ResetCustomChangeFlags();
      }
      
      private void _ResetChangeFlags()
      {
       this.EntityChanged = false;
         _GISSafetyStateIDChanged=false;
         _GISSafetyStateNameResIDChanged=false;
         _IsDeletedChanged=false;
      }
      
      #endregion
      #region Fields

#region GISSafetyStateID (int)
      private int _GISSafetyStateID;
      private bool _GISSafetyStateIDChanged;

      /// <summary>
      /// The value contained in the GISSafetyStateID field in the Database
      /// </summary>
      [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
      public int GISSafetyStateID
      {
         get
         {
            return _GISSafetyStateID;
         }

         set
         {
            // Every setter rejects edits when IsEditable is false, before it compares values.
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            // Assigning the current value does nothing: no tracking, no change flag and no
            // PropertyChanged event.
            if (_GISSafetyStateID != value)
            {
               // The old value is recorded before the field is overwritten, so the tracker gets
               // both the previous value and the new one.
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("GISSafetyStateID", _GISSafetyStateID, value);
               }
               this.EntityChanged = true;
               _GISSafetyStateID = value;
               _GISSafetyStateIDChanged = true;
               OnPropertyChanged("GISSafetyStateID");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the GISSafetyStateID field was changed, false otherwise
      /// </summary>
      public bool GISSafetyStateIDChanged()
      {
         return _GISSafetyStateIDChanged;
      }

#endregion
#region GISSafetyStateNameResID (int)
      private int _GISSafetyStateNameResID;
      private bool _GISSafetyStateNameResIDChanged;

      /// <summary>
      /// The value contained in the GISSafetyStateNameResID field in the Database
      /// </summary>
      [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false)]
      public int GISSafetyStateNameResID
      {
         get
         {
            return _GISSafetyStateNameResID;
         }

         set
         {
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            if (_GISSafetyStateNameResID != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("GISSafetyStateNameResID", _GISSafetyStateNameResID, value);
               }
               this.EntityChanged = true;
               _GISSafetyStateNameResID = value;
               _GISSafetyStateNameResIDChanged = true;
               OnPropertyChanged("GISSafetyStateNameResID");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the GISSafetyStateNameResID field was changed, false otherwise
      /// </summary>
      public bool GISSafetyStateNameResIDChanged()
      {
         return _GISSafetyStateNameResIDChanged;
      }

#endregion
#region GISSafetyStateName (string)
      string _GISSafetyStateName = string.Empty;
      int _GISSafetyStateNameLoadedResID;
      /// <summary>
      /// This localized read only field will use the GISSafetyStateNameResID field to return the localized 
      /// resource string.
      /// </summary>
      [LocalizedResource]
      public string GISSafetyStateName
      {
         get 
         {
            // The empty string is used as the "not loaded yet" marker, so a lookup result that is
            // empty will be fetched again on every read. The cached text is fetched again when
            // GISSafetyStateNameResID differs from the ID it was loaded for.
            if (_GISSafetyStateName == string.Empty || _GISSafetyStateNameLoadedResID != _GISSafetyStateNameResID)
            {
               _GISSafetyStateName = Utilities.GetLocalizedResourceText(this.DataStore, _GISSafetyStateNameResID);
               _GISSafetyStateNameLoadedResID = _GISSafetyStateNameResID;
            }
            return _GISSafetyStateName;
         }
      }
#endregion
#region IsDeleted (bool)
      private bool _IsDeleted;
      private bool _IsDeletedChanged;

      /// <summary>
      /// The value contained in the IsDeleted field in the Database
      /// </summary>
      [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull = false)]
      public bool IsDeleted
      {
         get
         {
            return _IsDeleted;
         }

         set
         {
            if (!this.IsEditable) {throw new InvalidOperationException("Can't edit item.");}

            if (_IsDeleted != value)
            {
               if (IsTrackingFieldChanges) 
               {
                  TrackFieldValueChange("IsDeleted", _IsDeleted, value);
               }
               this.EntityChanged = true;
               _IsDeleted = value;
               _IsDeletedChanged = true;
               OnPropertyChanged("IsDeleted");
            }
         }
      }

      /// <summary>
      /// Returns true if the value on the IsDeleted field was changed, false otherwise
      /// </summary>
      public bool IsDeletedChanged()
      {
         return _IsDeletedChanged;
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
         // Returns false for null or for any object that is not a GISSafetyState. Custom fields
         // are compared only when every generated field already matches.
         GISSafetyState value = obj as GISSafetyState;

         if (value != null)
         {
               if (this.GISSafetyStateID == value.GISSafetyStateID &&
                  this.GISSafetyStateNameResID == value.GISSafetyStateNameResID &&
                  this.IsDeleted == value.IsDeleted)
               {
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
