/*
 * Defines the ViewLayout entity, a row of the ViewLayouts table that holds a description and six
 * integer foreign keys (layout, bookmark, custom group, user, device, service code), and shows it
 * as a tree node. Data comes in through LoadFromDataReader, the constructors or the property
 * setters, and goes out through GetObjectData. Each key setter checks IsEditable, records the
 * change, sets EntityChanged and its own change flag, and raises PropertyChanged. Related objects
 * and child lists are not stored on the instance; their getters reload them from DataStore by ID
 * and cache them against a per-relation timestamp. ResetChangeFlags clears the dirty state after
 * loading or deserializing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ComponentModel;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Only the key and description fields take part in serialization; the cached related objects
	/// and child lists are marked NonSerialized and are rebuilt through DataStore after restore.
	/// </summary>
	[Serializable()]
	[TableName("ViewLayouts")]
	public class ViewLayout : TeldaliaBase, INotifyPropertyChanged, ISerializable , ITeldaliaTreeNode
    {
        #region static variables
        public const string TypeName = "ViewLayout";
        public override EntityType EntityType { get { return EntityType.ViewLayout; } }
        /// <summary>
        /// Matches the FieldLength of 100 declared on the Description column.
        /// </summary>
        public const int MaxLengthDescription = 100;
        #endregion
        #region private variables
        /// <summary>
        /// Each column has a backing value and a bool that the setter sets and only
        /// ResetChangeFlags clears, so the flag means "changed since the last reset", not "differs
        /// from the database".
        /// </summary>
        private int _ViewLayoutID;
        private bool _ViewLayoutIDChanged;
        private int _LayoutID;
        private bool _LayoutIDChanged;
        /// <summary>
        /// Each cached related object is paired with a timestamp that starts at DateTime.MinValue
        /// and records when that cache was last filled.
        /// </summary>
        [NonSerialized]
        private        Layout _Layout;
        private DateTime _LayoutUpdatedTime = DateTime.MinValue;
        private string _Description = String.Empty;
        private bool _DescriptionChanged;
        private int _BookmarkID;
        private bool _BookmarkIDChanged;
        [NonSerialized]
        private        Bookmark _Bookmark;
        private DateTime _BookmarkUpdatedTime = DateTime.MinValue;
        private int _CustomGroupID;
        private bool _CustomGroupIDChanged;
        [NonSerialized]
        private        CustomGroup _CustomGroup;
        private DateTime _CustomGroupUpdatedTime = DateTime.MinValue;
        private int _UserID;
        private bool _UserIDChanged;
        [NonSerialized]
        private        User _User;
        private DateTime _UserUpdatedTime = DateTime.MinValue;
        private int _DeviceID;
        private bool _DeviceIDChanged;
        [NonSerialized]
        private        Device _Device;
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        private int _ServicesCodeID;
        private bool _ServicesCodeIDChanged;
        [NonSerialized]
        private        ServiceCode _ServicesCode;
        private DateTime _ServicesCodeUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Child lists start empty, so an unsaved instance with ViewLayoutID 0 returns an empty
        /// list instead of null.
        /// </summary>
        [NonSerialized]
        private               SortedBindingList<Sequence_x_View> _Sequence_x_Views = new SortedBindingList<Sequence_x_View>();
        private DateTime _Sequence_x_ViewsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private               SortedBindingList<TileAssignment> _TileAssignments = new SortedBindingList<TileAssignment>();
        private DateTime _TileAssignmentsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private               SortedBindingList<ViewLayoutPermission> _ViewLayoutPermissions = new SortedBindingList<ViewLayoutPermission>();
        private DateTime _ViewLayoutPermissionsUpdatedTime = DateTime.MinValue;
        #endregion

        #region construction
        /// <summary>
        /// CustomConstructor runs in both public constructors before any field is set.
        /// </summary>
        public ViewLayout() : base()
        {
            CustomConstructor();
        }
        /// <summary>
        /// A null argument becomes 0, the value the rest of the class treats as "no related row";
        /// for example __UserID null gives UserID 0 and User stays null.
        /// </summary>
        public ViewLayout(int? __LayoutID, string __Description, int? __BookmarkID, int? __CustomGroupID, int? __UserID, int? __DeviceID, int? __ServicesCodeID) : base()
        {
            CustomConstructor();
            this._LayoutID = __LayoutID ?? default( int);
            // Description is stored as given, so passing null replaces the String.Empty default
            // with null.
            this._Description = __Description;
            this._BookmarkID = __BookmarkID ?? default( int);
            this._CustomGroupID = __CustomGroupID ?? default( int);
            this._UserID = __UserID ?? default( int);
            this._DeviceID = __DeviceID ?? default( int);
            this._ServicesCodeID = __ServicesCodeID ?? default( int);

        }
        /// <summary>
        /// Deserialization constructor. It copies every entry into a dictionary first, so each
        /// field can be looked up by name no matter what order the entries were written in.
        /// </summary>
        public ViewLayout(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string,object> dct = new Dictionary<string,object>();
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while(enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                dct[entry.Name] = entry.Value;
            }

            // Each field is restored inside its own try, so a missing key or a failed conversion
            // leaves only that field at its initial value (0, or String.Empty for Description) and
            // the rest still load.
            try
            {
                if(dct.ContainsKey("ViewLayoutID"))
                    _ViewLayoutID = (Int32)Convert.ChangeType(dct["ViewLayoutID"], typeof(Int32))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("LayoutID"))
                    _LayoutID = (Int32)Convert.ChangeType(dct["LayoutID"], typeof(Int32))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("Description"))
                    _Description = (String)Convert.ChangeType(dct["Description"], typeof(String))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("BookmarkID"))
                    _BookmarkID = (Int32)Convert.ChangeType(dct["BookmarkID"], typeof(Int32))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("CustomGroupID"))
                    _CustomGroupID = (Int32)Convert.ChangeType(dct["CustomGroupID"], typeof(Int32))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("UserID"))
                    _UserID = (Int32)Convert.ChangeType(dct["UserID"], typeof(Int32))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("DeviceID"))
                    _DeviceID = (Int32)Convert.ChangeType(dct["DeviceID"], typeof(Int32))    ;
            }
            catch
            {
            }
            try
            {
                if(dct.ContainsKey("ServicesCodeID"))
                    _ServicesCodeID = (Int32)Convert.ChangeType(dct["ServicesCodeID"], typeof(Int32))    ;
            }
            catch
            {
            }
            
            // Custom data is read from the same dictionary after the generated fields are set.
            this.RestoreCustomObjectData(dct);

            // Runs after RestoreCustomObjectData, so the rebuilt instance reports no changed
            // fields; EntityChanged is restored after it.
            ResetChangeFlags();
            // EntityChanged is read without a ContainsKey check; GetObjectData always writes this
            // key.
            this.EntityChanged = (Boolean)Convert.ChangeType(dct["EntityChanged"] , typeof(Boolean));
        }
        /// <summary>
        /// Zero IDs and an empty Description are left out of the stream; on restore their absence
        /// leaves the same defaults. For example BookmarkID 0 is not written and comes back as 0.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if(_ViewLayoutID != 0)
                info.AddValue("ViewLayoutID", _ViewLayoutID);
            if(_LayoutID != 0)
                info.AddValue("LayoutID", _LayoutID);
            if(_Description != String.Empty)
                info.AddValue("Description", _Description);
            if(_BookmarkID != 0)
                info.AddValue("BookmarkID", _BookmarkID);
            if(_CustomGroupID != 0)
                info.AddValue("CustomGroupID", _CustomGroupID);
            if(_UserID != 0)
                info.AddValue("UserID", _UserID);
            if(_DeviceID != 0)
                info.AddValue("DeviceID", _DeviceID);
            if(_ServicesCodeID != 0)
                info.AddValue("ServicesCodeID", _ServicesCodeID);

            // Written without a condition so the dirty state survives a round trip.
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData( info,  context);
        }
        /// <summary>
        /// Fills the fields straight from a reader row without the property setters, so no change
        /// tracking, PropertyChanged or IsEditable check happens here.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // ViewLayoutID has no DBNull branch; if the read or cast fails the catch keeps the
            // previous value.
            try { _ViewLayoutID = (Int32)dr["ViewLayoutID"]    ; }catch{}
            // DBNull maps to 0 for the foreign keys, and to String.Empty for Description, the same
            // values the constructors use for "none".
            try { _LayoutID = dr["LayoutID"] ==  DBNull.Value? 0:(Int32)dr["LayoutID"]    ; }catch{}
            try { _Description = dr["Description"] ==  DBNull.Value? String.Empty:(String)dr["Description"]    ; }catch{}
            try { _BookmarkID = dr["BookmarkID"] ==  DBNull.Value? 0:(Int32)dr["BookmarkID"]    ; }catch{}
            try { _CustomGroupID = dr["CustomGroupID"] ==  DBNull.Value? 0:(Int32)dr["CustomGroupID"]    ; }catch{}
            try { _UserID = dr["UserID"] ==  DBNull.Value? 0:(Int32)dr["UserID"]    ; }catch{}
            try { _DeviceID = dr["DeviceID"] ==  DBNull.Value? 0:(Int32)dr["DeviceID"]    ; }catch{}
            try { _ServicesCodeID = dr["ServicesCodeID"] ==  DBNull.Value? 0:(Int32)dr["ServicesCodeID"]    ; }catch{}

            // Runs after every column has been read, so the custom load can rely on the generated
            // fields.
            CustomLoadFromReader();
        }
        #endregion
        #region properties

        /// <summary>
        /// Resets the six single-object caches to the initial timestamp so each reference is
        /// checked again on its next get. The three collection timestamps are left as they are.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
                _LayoutUpdatedTime = DateTime.MinValue;
                _BookmarkUpdatedTime = DateTime.MinValue;
                _CustomGroupUpdatedTime = DateTime.MinValue;
                _UserUpdatedTime = DateTime.MinValue;
                _DeviceUpdatedTime = DateTime.MinValue;
                _ServicesCodeUpdatedTime = DateTime.MinValue;
                ResetCustomRelatedRefreshTimes();
        }
        
        #region ID
        /// <summary>
        /// The identity can be set once. While the current value is 0 or negative the assignment is
        /// accepted and OnIdChanged is raised; any later assignment throws. For example, 0 then 42
        /// succeeds, and 42 then 43 throws.
        /// </summary>
        public override int ID
        {
            get { return this._ViewLayoutID; }
            set 
            {
                if(_ViewLayoutID <= 0)
                {
                    _ViewLayoutID = value;
                    OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ViewLayout", "attempt to change ID value");
            }
        }
        #endregion

        /// <summary>
        /// Casts the base Clone result to ViewLayout.
        /// </summary>
        public ViewLayout Clone()
        {
            return (ViewLayout)base.Clone();
        }
        /// <summary>
        /// Generated flags are cleared first, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        /// <summary>
        /// Clears EntityChanged and every per-column flag; the cached related objects and
        /// timestamps are not touched.
        /// </summary>
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ViewLayoutIDChanged = false;
            _LayoutIDChanged = false;
            _DescriptionChanged = false;
            _BookmarkIDChanged = false;
            _CustomGroupIDChanged = false;
            _UserIDChanged = false;
            _DeviceIDChanged = false;
            _ServicesCodeIDChanged = false;
        }
        #region data_fields
        #region ViewLayoutID
        /// <summary>
        /// Unlike ID, this setter has no once-only rule: any value can be set while IsEditable is
        /// true, and it is recorded as a tracked change.
        /// </summary>
        [DataColumn(ColIndex =0, SqlDataType =SqlDbType.Int, AllowNull =false,    IsPrimaryKey=true, IsIdentity=true)]
        public Int32 ViewLayoutID
        {
            get { return this._ViewLayoutID; }
            set
            {
                // Every data setter checks IsEditable first, so nothing is changed or flagged on
                // an item that cannot be edited.
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Setting the same value does nothing: no change is tracked, EntityChanged stays
                // as it is and no event is raised.
                if(this._ViewLayoutID != value)
                {
                    // The old value is passed before the field is overwritten so the tracker sees
                    // both values.
                    if (IsTrackingFieldChanges)
		                TrackFieldValueChange("ViewLayoutID", this._ViewLayoutID, value);

                    EntityChanged = true;			
                    this._ViewLayoutID = value;
                     _ViewLayoutIDChanged = true;
                     this.OnPropertyChanged("ViewLayoutID");
                }
            }
        }
        public bool ViewLayoutIDChanged()
        {
            return this._ViewLayoutIDChanged;
        }
        #endregion
        #region LayoutID

        /// <summary>
        /// Declared as nullable in the table with cascade delete; in memory, NULL is represented as
        /// 0.
        /// </summary>
        [DataColumn(ColIndex =1, SqlDataType =SqlDbType.Int, AllowNull =true, ForeignType =typeof(Layout),
             OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public Int32 LayoutID
        {
            get { return this._LayoutID; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._LayoutID != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("LayoutID", this._LayoutID, value);

                   EntityChanged = true;			
                   this._LayoutID = value;
                   _LayoutIDChanged = true;
                   // Clearing the timestamp makes the next Layout get compare against the initial
                   // value instead of the time stored for the old key.
                   _LayoutUpdatedTime = DateTime.MinValue;
                   // A key of 0 means "none", so the cached object is dropped at once; for a
                   // nonzero key the old object stays cached until the getter reloads it.
                   if(value == 0)
                        _Layout = null;
                   this.OnPropertyChanged("LayoutID");
                }
            }
        }
        public bool LayoutIDChanged()
        {
            return this._LayoutIDChanged;
        }

        /// <summary>
        /// Lazy reference. It reloads only when a DataStore is attached, the key is positive, and
        /// CheckEntityChangedTime returns true; otherwise it returns whatever is cached, which may
        /// be null.
        /// </summary>
        [ForeignKey("LayoutID", typeof(Layout))]
        public Layout Layout
        {
            get 
            {
                // A copy is passed by ref so the stored timestamp only moves forward when a reload
                // actually happens.
                DateTime tmUpdate = _LayoutUpdatedTime;
                if(DataStore != null && _LayoutID > 0 && CheckEntityChangedTime<Layout>(ref tmUpdate))
                {
                     _Layout =  DataStore.FindEntityByID<Layout>(_LayoutID);
                    _LayoutUpdatedTime = tmUpdate;
                }
                  return this._Layout; 
            }
            // Stores the object, then routes its ID through LayoutID so editing checks, tracking
            // and events apply. Null gives key 0, which also clears the cache.
            set
            {
                this._Layout = value;
                // If value.ID equals the current key, the LayoutID setter returns early and the
                // timestamp is kept.
                this.LayoutID = (value == null ? 0 : value.ID);
            }
        }
        #endregion
        #region Description

        /// <summary>
        /// Description is a string compare: null and String.Empty count as different values, so
        /// switching between them counts as a change.
        /// </summary>
        [DataColumn(ColIndex =2, SqlDataType =SqlDbType.NVarChar, AllowNull =true, FieldLength=100)]
        public String Description
        {
            get { return this._Description; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._Description != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("Description", this._Description, value);

                   EntityChanged = true;			
                   this._Description = value;
                   _DescriptionChanged = true;
                   this.OnPropertyChanged("Description");
                }
            }
        }
        public bool DescriptionChanged()
        {
            return this._DescriptionChanged;
        }

        #endregion
        #region BookmarkID

        /// <summary>
        /// Same pattern as LayoutID: on a change, the key is flagged, the timestamp is cleared, and
        /// the cached Bookmark is dropped when the key becomes 0.
        /// </summary>
        [DataColumn(ColIndex =3, SqlDataType =SqlDbType.Int, AllowNull =true, ForeignType =typeof(Bookmark),
             OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public Int32 BookmarkID
        {
            get { return this._BookmarkID; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._BookmarkID != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("BookmarkID", this._BookmarkID, value);

                   EntityChanged = true;			
                   this._BookmarkID = value;
                   _BookmarkIDChanged = true;
                   _BookmarkUpdatedTime = DateTime.MinValue;
                   if(value == 0)
                        _Bookmark = null;
                   this.OnPropertyChanged("BookmarkID");
                }
            }
        }
        public bool BookmarkIDChanged()
        {
            return this._BookmarkIDChanged;
        }

        /// <summary>
        /// Loaded on demand from DataStore by BookmarkID, like Layout.
        /// </summary>
        [ForeignKey("BookmarkID", typeof(Bookmark))]
        public Bookmark Bookmark
        {
            get 
            {
                DateTime tmUpdate = _BookmarkUpdatedTime;
                if(DataStore != null && _BookmarkID > 0 && CheckEntityChangedTime<Bookmark>(ref tmUpdate))
                {
                     _Bookmark =  DataStore.FindEntityByID<Bookmark>(_BookmarkID);
                    _BookmarkUpdatedTime = tmUpdate;
                }
                  return this._Bookmark; 
            }
            set
            {
                this._Bookmark = value;
                this.BookmarkID = (value == null ? 0 : value.ID);
            }
        }
        #endregion
        #region CustomGroupID

        /// <summary>
        /// Same change pattern as LayoutID, using the CustomGroup cache and timestamp.
        /// </summary>
        [DataColumn(ColIndex =4, SqlDataType =SqlDbType.Int, AllowNull =true, ForeignType =typeof(CustomGroup),
             OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public Int32 CustomGroupID
        {
            get { return this._CustomGroupID; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._CustomGroupID != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("CustomGroupID", this._CustomGroupID, value);

                   EntityChanged = true;			
                   this._CustomGroupID = value;
                   _CustomGroupIDChanged = true;
                   _CustomGroupUpdatedTime = DateTime.MinValue;
                   if(value == 0)
                        _CustomGroup = null;
                   this.OnPropertyChanged("CustomGroupID");
                }
            }
        }
        public bool CustomGroupIDChanged()
        {
            return this._CustomGroupIDChanged;
        }

        /// <summary>
        /// Loaded on demand from DataStore by CustomGroupID, like Layout.
        /// </summary>
        [ForeignKey("CustomGroupID", typeof(CustomGroup))]
        public CustomGroup CustomGroup
        {
            get 
            {
                DateTime tmUpdate = _CustomGroupUpdatedTime;
                if(DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<CustomGroup>(ref tmUpdate))
                {
                     _CustomGroup =  DataStore.FindEntityByID<CustomGroup>(_CustomGroupID);
                    _CustomGroupUpdatedTime = tmUpdate;
                }
                  return this._CustomGroup; 
            }
            set
            {
                this._CustomGroup = value;
                this.CustomGroupID = (value == null ? 0 : value.ID);
            }
        }
        #endregion
        #region UserID

        /// <summary>
        /// Same change pattern as LayoutID, using the User cache and timestamp; IsUserViewLayout
        /// depends on the result.
        /// </summary>
        [DataColumn(ColIndex =5, SqlDataType =SqlDbType.Int, AllowNull =true, ForeignType =typeof(User),
             OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public Int32 UserID
        {
            get { return this._UserID; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._UserID != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("UserID", this._UserID, value);

                   EntityChanged = true;			
                   this._UserID = value;
                   _UserIDChanged = true;
                   _UserUpdatedTime = DateTime.MinValue;
                   if(value == 0)
                        _User = null;
                   this.OnPropertyChanged("UserID");
                }
            }
        }
        public bool UserIDChanged()
        {
            return this._UserIDChanged;
        }

        /// <summary>
        /// Loaded on demand from DataStore by UserID, like Layout.
        /// </summary>
        [ForeignKey("UserID", typeof(User))]
        public User User
        {
            get 
            {
                DateTime tmUpdate = _UserUpdatedTime;
                if(DataStore != null && _UserID > 0 && CheckEntityChangedTime<User>(ref tmUpdate))
                {
                     _User =  DataStore.FindEntityByID<User>(_UserID);
                    _UserUpdatedTime = tmUpdate;
                }
                  return this._User; 
            }
            set
            {
                this._User = value;
                this.UserID = (value == null ? 0 : value.ID);
            }
        }
        #endregion
        #region DeviceID

        /// <summary>
        /// Same change pattern as LayoutID, using the Device cache and timestamp.
        /// </summary>
        [DataColumn(ColIndex =6, SqlDataType =SqlDbType.Int, AllowNull =true, ForeignType =typeof(Device),
             OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public Int32 DeviceID
        {
            get { return this._DeviceID; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("DeviceID", this._DeviceID, value);

                   EntityChanged = true;			
                   this._DeviceID = value;
                   _DeviceIDChanged = true;
                   _DeviceUpdatedTime = DateTime.MinValue;
                   if(value == 0)
                        _Device = null;
                   this.OnPropertyChanged("DeviceID");
                }
            }
        }
        public bool DeviceIDChanged()
        {
            return this._DeviceIDChanged;
        }

        /// <summary>
        /// Loaded on demand from DataStore by DeviceID, like Layout.
        /// </summary>
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get 
            {
                DateTime tmUpdate = _DeviceUpdatedTime;
                if(DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref tmUpdate))
                {
                     _Device =  DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = tmUpdate;
                }
                  return this._Device; 
            }
            set
            {
                this._Device = value;
                this.DeviceID = (value == null ? 0 : value.ID);
            }
        }
        #endregion
        #region ServicesCodeID

        /// <summary>
        /// The only key declared with NoAction on delete; every other foreign key here cascades.
        /// </summary>
        [DataColumn(ColIndex =7, SqlDataType =SqlDbType.Int, AllowNull =true, ForeignType =typeof(ServiceCode),
             OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction )]
        public Int32 ServicesCodeID
        {
            get { return this._ServicesCodeID; }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if(this._ServicesCodeID != value)
                {
                    if (IsTrackingFieldChanges)
			            TrackFieldValueChange("ServicesCodeID", this._ServicesCodeID, value);

                   EntityChanged = true;			
                   this._ServicesCodeID = value;
                   _ServicesCodeIDChanged = true;
                   _ServicesCodeUpdatedTime = DateTime.MinValue;
                   if(value == 0)
                        _ServicesCode = null;
                   this.OnPropertyChanged("ServicesCodeID");
                }
            }
        }
        public bool ServicesCodeIDChanged()
        {
            return this._ServicesCodeIDChanged;
        }

        /// <summary>
        /// Loaded on demand from DataStore by ServicesCodeID, like Layout.
        /// </summary>
        [ForeignKey("ServicesCodeID", typeof(ServiceCode))]
        public ServiceCode ServicesCode
        {
            get 
            {
                DateTime tmUpdate = _ServicesCodeUpdatedTime;
                if(DataStore != null && _ServicesCodeID > 0 && CheckEntityChangedTime<ServiceCode>(ref tmUpdate))
                {
                     _ServicesCode =  DataStore.FindEntityByID<ServiceCode>(_ServicesCodeID);
                    _ServicesCodeUpdatedTime = tmUpdate;
                }
                  return this._ServicesCode; 
            }
            set
            {
                this._ServicesCode = value;
                this.ServicesCodeID = (value == null ? 0 : value.ID);
            }
        }
        #endregion
        #endregion

        #region collections
        /// <summary>
        /// Child rows that point back to this layout. The list is rebuilt by filtering DataStore's
        /// full Sequence_x_View list on ViewLayoutID.
        /// </summary>
        [ForeignKey("ViewLayoutID", typeof(Sequence_x_View))]
        public SortedBindingList<Sequence_x_View> Sequence_x_Views
        {
            get 
            { 
                DateTime tmUpdate = _Sequence_x_ViewsUpdatedTime;
                // Requires a positive ViewLayoutID, so an instance that has not been saved keeps
                // its current list instead of querying.
                if(DataStore != null && _ViewLayoutID > 0 && CheckEntityChangedTime<Sequence_x_View>(ref tmUpdate))
                {
                    _Sequence_x_Views = DataStore.GetEntityList<Sequence_x_View>().Filter( EntityField.Sequence_x_View_ViewLayoutID, this._ViewLayoutID);
                    _Sequence_x_ViewsUpdatedTime = tmUpdate;
                }
                return this._Sequence_x_Views; 
            }
            // Replaces the list without updating the timestamp, so a later get can still overwrite
            // it with a fresh filtered list.
            set{ _Sequence_x_Views = value;}
        }

        /// <summary>
        /// Same lazy filtered-list pattern as Sequence_x_Views, using TileAssignment_ViewLayoutID.
        /// </summary>
        [ForeignKey("ViewLayoutID", typeof(TileAssignment))]
        public SortedBindingList<TileAssignment> TileAssignments
        {
            get 
            { 
                DateTime tmUpdate = _TileAssignmentsUpdatedTime;
                if(DataStore != null && _ViewLayoutID > 0 && CheckEntityChangedTime<TileAssignment>(ref tmUpdate))
                {
                    _TileAssignments = DataStore.GetEntityList<TileAssignment>().Filter( EntityField.TileAssignment_ViewLayoutID, this._ViewLayoutID);
                    _TileAssignmentsUpdatedTime = tmUpdate;
                }
                return this._TileAssignments; 
            }
            set{ _TileAssignments = value;}
        }

        /// <summary>
        /// Same lazy filtered-list pattern, using ViewLayoutPermission_ViewLayoutID.
        /// </summary>
        [ForeignKey("ViewLayoutID", typeof(ViewLayoutPermission))]
        public SortedBindingList<ViewLayoutPermission> ViewLayoutPermissions
        {
            get 
            { 
                DateTime tmUpdate = _ViewLayoutPermissionsUpdatedTime;
                if(DataStore != null && _ViewLayoutID > 0 && CheckEntityChangedTime<ViewLayoutPermission>(ref tmUpdate))
                {
                    _ViewLayoutPermissions = DataStore.GetEntityList<ViewLayoutPermission>().Filter( EntityField.ViewLayoutPermission_ViewLayoutID, this._ViewLayoutID);
                    _ViewLayoutPermissionsUpdatedTime = tmUpdate;
                }
                return this._ViewLayoutPermissions; 
            }
            set{ _ViewLayoutPermissions = value;}
        }
        #endregion
        #endregion
        #region functions
        /// <summary>
        /// Returns false for null or any object that is not a ViewLayout. Otherwise it compares the
        /// ID, every key, and Description through their property getters, and checks custom fields
        /// only when asked.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ViewLayout other = obj as ViewLayout;
            if(other != null)
            {
                
                // The trailing true only ends the chain of && terms and does not affect the
                // result.
                if(this.ViewLayoutID == other.ViewLayoutID &&
                    this.LayoutID == other.LayoutID &&
                    this.Description == other.Description &&
                    this.BookmarkID == other.BookmarkID &&
                    this.CustomGroupID == other.CustomGroupID &&
                    this.UserID == other.UserID &&
                    this.DeviceID == other.DeviceID &&
                    this.ServicesCodeID == other.ServicesCodeID &&
                    true)
                {
                    // With includeCustomFields false, two layouts match as soon as all generated
                    // columns are equal.
                    if(!includeCustomFields)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Goes through the User getter, so it may trigger a DataStore lookup, and it is true only
        /// when a User object resolves, not merely when UserID is nonzero.
        /// </summary>
        public bool IsUserViewLayout
        {
            get { return User != null; }
        }

        /// <summary>
        /// Node type and image type both return the ViewLayout value.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.ViewLayout;
        }

        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.ViewLayout;
        }

        /// <summary>
        /// The tree label is the Description, so it can be empty or null.
        /// </summary>
        public string DisplayText
        {
            get { return Description; }
        }

        /// <summary>
        /// Backing field for the tree children. Nothing in this class fills it, so it stays null
        /// until a caller assigns it.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> childNodes;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }
    }
}
