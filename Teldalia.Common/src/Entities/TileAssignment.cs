/*
 * Represents one row of the TileAssignments table: a tile at a LocationX/LocationY position on a
 * page of a view layout, optionally linked by ID to a camera, a map or a shared file. Data arrives
 * through LoadFromDataReader, the constructors or the deserialization constructor. Each column
 * setter checks editability, records old and new values when tracking is on, sets a per-field flag
 * plus EntityChanged and raises PropertyChanged. Links are stored as integer IDs where 0 means
 * none, and the matching object properties fetch and cache the related entity from the DataStore.
 * ClearAssignment, CopyAssignment and HasAssignment treat the camera, map and shared-file links as
 * one unit.
 */
namespace Teldalia.Common.Entities
{
    using Teldalia.Common;
    using Teldalia.Common.Data;
    using Teldalia.Common.Exceptions;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.Serialization;

    /// <summary>
    /// The DataColumn attributes below map the properties to table columns with ColIndex 0 through
    /// 9, the same order used by the load, serialize and compare methods.
    /// </summary>
    [Serializable, TableName("TileAssignments")]
    public class TileAssignment : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "TileAssignment";
        /// <summary>
        /// Primary key value. The ID setter allows it to be set while it is 0 or negative.
        /// </summary>
        private int _TileAssignmentID;
        /// <summary>
        /// Each Changed flag pairs with the field above it. The property setter sets it only when
        /// the value really differs, and _ResetChangeFlags clears all of them together.
        /// </summary>
        private bool _TileAssignmentIDChanged;
        private int _ViewLayoutID;
        private bool _ViewLayoutIDChanged;
        /// <summary>
        /// The cached related objects are NonSerialized, so after deserialization only the ID
        /// survives and the object has to be fetched again through its getter.
        /// </summary>
        [NonSerialized]
        private ViewLayout _ViewLayout;
        /// <summary>
        /// Time stamp passed by ref to CheckEntityChangedTime by the ViewLayout getter. The ID
        /// setter and ResetRelatedRefreshTimes reset it to MinValue.
        /// </summary>
        private DateTime _ViewLayoutUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// The coordinates start at 1, not 0. This matches the DefaultValue attributes and the
        /// values GetObjectData leaves out.
        /// </summary>
        private int _LocationX = 1;
        private bool _LocationXChanged;
        private int _LocationY = 1;
        private bool _LocationYChanged;
        private bool _IsAutoAssign;
        private bool _IsAutoAssignChanged;
        /// <summary>
        /// A camera ID of 0 means no camera, and the same holds for _MapID and _SharedFileID.
        /// HasAssignment tests these three fields.
        /// </summary>
        private int _CameraID;
        private bool _CameraIDChanged;
        [NonSerialized]
        private Camera _Camera;
        private DateTime _CameraUpdatedTime = DateTime.MinValue;
        private int _MapID;
        private bool _MapIDChanged;
        [NonSerialized]
        private Map _Map;
        private DateTime _MapUpdatedTime = DateTime.MinValue;
        private int _SharedFileID;
        private bool _SharedFileIDChanged;
        [NonSerialized]
        private SharedFile _SharedFile;
        private DateTime _SharedFileUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Page defaults to 0 and is a non-null column.
        /// </summary>
        private int _Page;
        private bool _PageChanged;
        /// <summary>
        /// PresetNo is a nullable column held as an int, with 0 standing for NULL.
        /// </summary>
        private int _PresetNo;
        private bool _PresetNoChanged;

        /// <summary>
        /// Only runs CustomConstructor, so every field keeps its initializer: position (1,1), page
        /// 0 and no links.
        /// </summary>
        public TileAssignment()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// Nullable arguments become 0 through GetValueOrDefault, so passing null for a camera,
        /// map, shared file or preset gives the "none" value. Fields are written directly instead
        /// of through the setters, so no change flags, tracking records or PropertyChanged events
        /// result. CustomConstructor runs first, so these argument values replace anything it puts
        /// in the same fields.
        /// </summary>
        public TileAssignment(int __ViewLayoutID, int __LocationX, int __LocationY, bool __IsAutoAssign, int? __CameraID, int? __MapID, int? __SharedFileID, int __Page, int? __PresetNo)
        {
            this.CustomConstructor();
            this._ViewLayoutID = __ViewLayoutID;
            this._LocationX = __LocationX;
            this._LocationY = __LocationY;
            this._IsAutoAssign = __IsAutoAssign;
            this._CameraID = __CameraID.GetValueOrDefault();
            this._MapID = __MapID.GetValueOrDefault();
            this._SharedFileID = __SharedFileID.GetValueOrDefault();
            this._Page = __Page;
            this._PresetNo = __PresetNo.GetValueOrDefault();
        }

        /// <summary>
        /// Deserialization constructor. Stream entries are first copied into a dictionary so each
        /// field can be looked up by name. A key missing from the stream leaves the field at its
        /// initializer, which is how GetObjectData's omitted defaults round-trip. For example, a
        /// LocationX of 1 is never written, so the key is absent and _LocationX stays 1.
        /// </summary>
        public TileAssignment(SerializationInfo info, StreamingContext context)
        {
            System.Collections.Generic.Dictionary<string, object> dictionary = new System.Collections.Generic.Dictionary<string, object>();
            // Copying every entry lets later lookups use ContainsKey instead of relying on the
            // order of the entries.
            foreach (SerializationEntry entry in info)
            {
                dictionary[entry.Name] = entry.Value;
            }
            // Each field is converted in its own try block. If Convert.ChangeType can't turn a
            // value into the target type, that field keeps its default and the remaining fields
            // still load.
            try
            {
                if (dictionary.ContainsKey("TileAssignmentID"))
                {
                    this._TileAssignmentID = (int) Convert.ChangeType(dictionary["TileAssignmentID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("ViewLayoutID"))
                {
                    this._ViewLayoutID = (int) Convert.ChangeType(dictionary["ViewLayoutID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("LocationX"))
                {
                    this._LocationX = (int) Convert.ChangeType(dictionary["LocationX"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("LocationY"))
                {
                    this._LocationY = (int) Convert.ChangeType(dictionary["LocationY"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("IsAutoAssign"))
                {
                    // The flag is stored only when it is true, so a missing key leaves it false.
                    this._IsAutoAssign = (bool) Convert.ChangeType(dictionary["IsAutoAssign"], typeof(bool));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("CameraID"))
                {
                    this._CameraID = (int) Convert.ChangeType(dictionary["CameraID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("MapID"))
                {
                    this._MapID = (int) Convert.ChangeType(dictionary["MapID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("SharedFileID"))
                {
                    this._SharedFileID = (int) Convert.ChangeType(dictionary["SharedFileID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("Page"))
                {
                    this._Page = (int) Convert.ChangeType(dictionary["Page"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("PresetNo"))
                {
                    this._PresetNo = (int) Convert.ChangeType(dictionary["PresetNo"], typeof(int));
                }
            }
            catch
            {
            }
            // Order matters here. Custom data is restored first, then every change flag is
            // cleared, and only then is EntityChanged set from the stream. The entity comes back
            // with no per-field flags but with its saved overall dirty state.
            this.RestoreCustomObjectData(dictionary);
            this.ResetChangeFlags();
            this.EntityChanged = (bool) Convert.ChangeType(dictionary["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes only values that differ from their defaults: 0 for the IDs, Page and PresetNo,
        /// false for IsAutoAssign and 1 for the coordinates. EntityChanged is written every time,
        /// and GetCustomObjectData then appends the custom data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this._TileAssignmentID != 0)
            {
                info.AddValue("TileAssignmentID", this._TileAssignmentID);
            }
            if (this._ViewLayoutID != 0)
            {
                info.AddValue("ViewLayoutID", this._ViewLayoutID);
            }
            // The default for the coordinates is 1, so an X of 1 is left out while an X of 0 is
            // written.
            if (this._LocationX != 1)
            {
                info.AddValue("LocationX", this._LocationX);
            }
            if (this._LocationY != 1)
            {
                info.AddValue("LocationY", this._LocationY);
            }
            if (this._IsAutoAssign)
            {
                info.AddValue("IsAutoAssign", this._IsAutoAssign);
            }
            if (this._CameraID != 0)
            {
                info.AddValue("CameraID", this._CameraID);
            }
            if (this._MapID != 0)
            {
                info.AddValue("MapID", this._MapID);
            }
            if (this._SharedFileID != 0)
            {
                info.AddValue("SharedFileID", this._SharedFileID);
            }
            if (this._Page != 0)
            {
                info.AddValue("Page", this._Page);
            }
            if (this._PresetNo != 0)
            {
                info.AddValue("PresetNo", this._PresetNo);
            }
            info.AddValue("EntityChanged", this.EntityChanged);
            this.GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Reads one database row into the fields. Each column sits in its own try/catch, so a
        /// missing column or an unexpected type leaves that field at its current value instead of
        /// stopping the load. Fields are written directly, so change flags, EntityChanged and
        /// notifications are not touched. CustomLoadFromReader runs last, after all columns are in
        /// place.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // This is an unboxing cast, so it succeeds only when the reader returns a boxed
                // Int32. A DBNull or another numeric type throws, the exception is swallowed and
                // the field keeps its value.
                this._TileAssignmentID = (int) dr["TileAssignmentID"];
            }
            catch
            {
            }
            try
            {
                this._ViewLayoutID = (int) dr["ViewLayoutID"];
            }
            catch
            {
            }
            try
            {
                this._LocationX = (int) dr["LocationX"];
            }
            catch
            {
            }
            try
            {
                this._LocationY = (int) dr["LocationY"];
            }
            catch
            {
            }
            try
            {
                // Convert.ToBoolean accepts the bit value whether it arrives as a bool or as a
                // number. DBNull maps to false.
                this._IsAutoAssign = dr["IsAutoAssign"] != DBNull.Value ? Convert.ToBoolean(dr["IsAutoAssign"]) : false;
            }
            catch
            {
            }
            try
            {
                // Nullable link columns map DBNull to 0, the "no link" value used throughout this
                // class. MapID, SharedFileID and PresetNo follow the same rule.
                this._CameraID = (dr["CameraID"] == DBNull.Value) ? 0 : ((int) dr["CameraID"]);
            }
            catch
            {
            }
            try
            {
                this._MapID = (dr["MapID"] == DBNull.Value) ? 0 : ((int) dr["MapID"]);
            }
            catch
            {
            }
            try
            {
                this._SharedFileID = (dr["SharedFileID"] == DBNull.Value) ? 0 : ((int) dr["SharedFileID"]);
            }
            catch
            {
            }
            try
            {
                this._Page = (int) dr["Page"];
            }
            catch
            {
            }
            try
            {
                this._PresetNo = (dr["PresetNo"] == DBNull.Value) ? 0 : ((int) dr["PresetNo"]);
            }
            catch
            {
            }
            this.CustomLoadFromReader();
        }

        /// <summary>
        /// Sets every related-entity time stamp back to MinValue, so the next read of ViewLayout,
        /// Camera, Map or SharedFile passes the earliest time to CheckEntityChangedTime. The custom
        /// hook then resets any custom relations.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._ViewLayoutUpdatedTime = DateTime.MinValue;
            this._CameraUpdatedTime = DateTime.MinValue;
            this._MapUpdatedTime = DateTime.MinValue;
            this._SharedFileUpdatedTime = DateTime.MinValue;
            this.ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// ID can be set only while the current key is 0 or negative. Once it is positive, any set
        /// throws InvalidRequestException, even with the same value. This setter skips the
        /// editability check, change flag and PropertyChanged event used by the TileAssignmentID
        /// setter and reports through OnIdChanged instead.
        /// </summary>
        public override int ID
        {
            get
            {
                return this._TileAssignmentID;
            }
            set
            {
                if (this._TileAssignmentID > 0)
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "TileAssignment", "attempt to change ID value");
                }
                this._TileAssignmentID = value;
                this.OnIdChanged(value);
            }
        }

        /// <summary>
        /// Typed wrapper over the base Clone. The cast throws InvalidCastException if base.Clone
        /// returns something other than a TileAssignment.
        /// </summary>
        public TileAssignment Clone()
        {
            return (TileAssignment) base.Clone();
        }

        /// <summary>
        /// Clears the generated flags first, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged and every per-field flag. It leaves the cached related objects and
        /// their time stamps unchanged.
        /// </summary>
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            this._TileAssignmentIDChanged = false;
            this._ViewLayoutIDChanged = false;
            this._LocationXChanged = false;
            this._LocationYChanged = false;
            this._IsAutoAssignChanged = false;
            this._CameraIDChanged = false;
            this._MapIDChanged = false;
            this._SharedFileIDChanged = false;
            this._PageChanged = false;
            this._PresetNoChanged = false;
        }

        /// <summary>
        /// Setter pattern shared by every column property. It throws InvalidOperationException when
        /// the base reports the item isn't editable, and does nothing when the value is unchanged,
        /// so reassigning the same value raises no event and sets no flag. Otherwise the old and
        /// new values go to TrackFieldValueChange before the field is overwritten, while the old
        /// value is still available.
        /// </summary>
        [DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public int TileAssignmentID
        {
            get
            {
                return this._TileAssignmentID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._TileAssignmentID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("TileAssignmentID", this._TileAssignmentID, value);
                    }
                    this.EntityChanged = true;
                    this._TileAssignmentID = value;
                    this._TileAssignmentIDChanged = true;
                    this.OnPropertyChanged("TileAssignmentID");
                }
            }
        }

        /// <summary>
        /// Reports whether the setter changed this field since the last ResetChangeFlags. Loading
        /// from a reader or the constructors never sets it.
        /// </summary>
        public bool TileAssignmentIDChanged()
        {
            return this._TileAssignmentIDChanged;
        }

        /// <summary>
        /// Besides the shared setter steps, any change resets the ViewLayout refresh time. Setting
        /// 0 also drops the cached ViewLayout, while a nonzero change keeps the old object cached
        /// until the getter reloads it.
        /// </summary>
        [DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false, ForeignType=typeof(ViewLayout), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public int ViewLayoutID
        {
            get
            {
                return this._ViewLayoutID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._ViewLayoutID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("ViewLayoutID", this._ViewLayoutID, value);
                    }
                    this.EntityChanged = true;
                    this._ViewLayoutID = value;
                    this._ViewLayoutIDChanged = true;
                    this._ViewLayoutUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._ViewLayout = null;
                    }
                    this.OnPropertyChanged("ViewLayoutID");
                }
            }
        }

        public bool ViewLayoutIDChanged()
        {
            return this._ViewLayoutIDChanged;
        }

        /// <summary>
        /// Loads the related entity lazily. The stored time stamp is passed by ref to
        /// CheckEntityChangedTime, and only when a DataStore exists, the ID is positive and that
        /// check returns true is the entity fetched by ID and the new time saved. Otherwise the
        /// cached object, possibly null, is returned as it is. With no DataStore, an object
        /// assigned through the setter is still returned.
        /// </summary>
        [ForeignKey("ViewLayoutID", typeof(ViewLayout))]
        public ViewLayout ViewLayout
        {
            get
            {
                DateTime lastChangedTime = this._ViewLayoutUpdatedTime;
                if ((base.DataStore != null) && ((this._ViewLayoutID > 0) && this.CheckEntityChangedTime<ViewLayout>(ref lastChangedTime)))
                {
                    this._ViewLayout = base.DataStore.FindEntityByID<ViewLayout>(this._ViewLayoutID);
                    this._ViewLayoutUpdatedTime = lastChangedTime;
                }
                return this._ViewLayout;
            }
            set
            {
                // The object is cached first and the ID is then routed through ViewLayoutID, so
                // editability, tracking and notification apply. A null object becomes ID 0, which
                // also clears the cache in that setter.
                this._ViewLayout = value;
                this.ViewLayoutID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Column position along one axis, default 1. Position combines it with LocationY.
        /// </summary>
        [DefaultValue(typeof(int), "1"), DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=false)]
        public int LocationX
        {
            get
            {
                return this._LocationX;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._LocationX != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("LocationX", this._LocationX, value);
                    }
                    this.EntityChanged = true;
                    this._LocationX = value;
                    this._LocationXChanged = true;
                    this.OnPropertyChanged("LocationX");
                }
            }
        }

        public bool LocationXChanged()
        {
            return this._LocationXChanged;
        }

        [DefaultValue(typeof(int), "1"), DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=false)]
        public int LocationY
        {
            get
            {
                return this._LocationY;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._LocationY != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("LocationY", this._LocationY, value);
                    }
                    this.EntityChanged = true;
                    this._LocationY = value;
                    this._LocationYChanged = true;
                    this.OnPropertyChanged("LocationY");
                }
            }
        }

        public bool LocationYChanged()
        {
            return this._LocationYChanged;
        }

        /// <summary>
        /// Bit column that defaults to false. GetObjectData writes it only when it is true.
        /// </summary>
        [DefaultValue(typeof(bool), "false"), DataColumn(ColIndex=4, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        public bool IsAutoAssign
        {
            get
            {
                return this._IsAutoAssign;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._IsAutoAssign != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("IsAutoAssign", this._IsAutoAssign, value);
                    }
                    this.EntityChanged = true;
                    this._IsAutoAssign = value;
                    this._IsAutoAssignChanged = true;
                    this.OnPropertyChanged("IsAutoAssign");
                }
            }
        }

        public bool IsAutoAssignChanged()
        {
            return this._IsAutoAssignChanged;
        }

        /// <summary>
        /// Nullable column held as an int where 0 stands for NULL. A change is handled the same way
        /// as in ViewLayoutID: the refresh time is reset, and the cached Camera is cleared only
        /// when the new value is 0.
        /// </summary>
        [DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Camera), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public int CameraID
        {
            get
            {
                return this._CameraID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._CameraID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("CameraID", this._CameraID, value);
                    }
                    this.EntityChanged = true;
                    this._CameraID = value;
                    this._CameraIDChanged = true;
                    this._CameraUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._Camera = null;
                    }
                    this.OnPropertyChanged("CameraID");
                }
            }
        }

        public bool CameraIDChanged()
        {
            return this._CameraIDChanged;
        }

        /// <summary>
        /// Same lazy fetch as ViewLayout, gated by a positive CameraID and the time check against
        /// _CameraUpdatedTime.
        /// </summary>
        [ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
        {
            get
            {
                DateTime lastChangedTime = this._CameraUpdatedTime;
                if ((base.DataStore != null) && ((this._CameraID > 0) && this.CheckEntityChangedTime<Camera>(ref lastChangedTime)))
                {
                    this._Camera = base.DataStore.FindEntityByID<Camera>(this._CameraID);
                    this._CameraUpdatedTime = lastChangedTime;
                }
                return this._Camera;
            }
            // Assigning null sets CameraID to 0. Assigning an object takes its ID through the
            // CameraID setter.
            set
            {
                this._Camera = value;
                this.CameraID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Nullable map link with the same 0-means-none and cache-reset behaviour as CameraID.
        /// </summary>
        [DataColumn(ColIndex=6, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Map), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public int MapID
        {
            get
            {
                return this._MapID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._MapID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("MapID", this._MapID, value);
                    }
                    this.EntityChanged = true;
                    this._MapID = value;
                    this._MapIDChanged = true;
                    this._MapUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._Map = null;
                    }
                    this.OnPropertyChanged("MapID");
                }
            }
        }

        public bool MapIDChanged()
        {
            return this._MapIDChanged;
        }

        /// <summary>
        /// Fetches the Map by ID when the DataStore and the time check allow it, otherwise returns
        /// the cached one.
        /// </summary>
        [ForeignKey("MapID", typeof(Map))]
        public Map Map
        {
            get
            {
                DateTime lastChangedTime = this._MapUpdatedTime;
                if ((base.DataStore != null) && ((this._MapID > 0) && this.CheckEntityChangedTime<Map>(ref lastChangedTime)))
                {
                    this._Map = base.DataStore.FindEntityByID<Map>(this._MapID);
                    this._MapUpdatedTime = lastChangedTime;
                }
                return this._Map;
            }
            set
            {
                this._Map = value;
                this.MapID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Nullable shared-file link with the same 0-means-none and cache-reset behaviour as the
        /// other link IDs.
        /// </summary>
        [DataColumn(ColIndex=7, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(SharedFile), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public int SharedFileID
        {
            get
            {
                return this._SharedFileID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._SharedFileID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("SharedFileID", this._SharedFileID, value);
                    }
                    this.EntityChanged = true;
                    this._SharedFileID = value;
                    this._SharedFileIDChanged = true;
                    this._SharedFileUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._SharedFile = null;
                    }
                    this.OnPropertyChanged("SharedFileID");
                }
            }
        }

        public bool SharedFileIDChanged()
        {
            return this._SharedFileIDChanged;
        }

        /// <summary>
        /// Fetches the SharedFile by ID when the DataStore and the time check allow it, otherwise
        /// returns the cached one.
        /// </summary>
        [ForeignKey("SharedFileID", typeof(SharedFile))]
        public SharedFile SharedFile
        {
            get
            {
                DateTime lastChangedTime = this._SharedFileUpdatedTime;
                if ((base.DataStore != null) && ((this._SharedFileID > 0) && this.CheckEntityChangedTime<SharedFile>(ref lastChangedTime)))
                {
                    this._SharedFile = base.DataStore.FindEntityByID<SharedFile>(this._SharedFileID);
                    this._SharedFileUpdatedTime = lastChangedTime;
                }
                return this._SharedFile;
            }
            set
            {
                this._SharedFile = value;
                this.SharedFileID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Non-null page number, default 0. GetObjectData omits it when it is 0.
        /// </summary>
        [DefaultValue(typeof(int), "0"), DataColumn(ColIndex=8, SqlDataType=SqlDbType.Int, AllowNull=false)]
        public int Page
        {
            get
            {
                return this._Page;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._Page != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("Page", this._Page, value);
                    }
                    this.EntityChanged = true;
                    this._Page = value;
                    this._PageChanged = true;
                    this.OnPropertyChanged("Page");
                }
            }
        }

        public bool PageChanged()
        {
            return this._PageChanged;
        }

        /// <summary>
        /// Nullable column with no ForeignType, so there is no cached object. A NULL in the
        /// database is held as 0.
        /// </summary>
        [DataColumn(ColIndex=9, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int PresetNo
        {
            get
            {
                return this._PresetNo;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._PresetNo != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("PresetNo", this._PresetNo, value);
                    }
                    this.EntityChanged = true;
                    this._PresetNo = value;
                    this._PresetNoChanged = true;
                    this.OnPropertyChanged("PresetNo");
                }
            }
        }

        public bool PresetNoChanged()
        {
            return this._PresetNoChanged;
        }

        /// <summary>
        /// Compares all ten column values through the properties. Cached related objects and change
        /// flags are not part of the comparison. A null or non-TileAssignment argument gives false,
        /// and custom fields are checked only when includeCustomFields is true and every column
        /// value already matches.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            TileAssignment assignment = obj as TileAssignment;
            if (assignment != null)
            {
                if (!((((((((this.TileAssignmentID == assignment.TileAssignmentID) && (this.ViewLayoutID == assignment.ViewLayoutID)) && ((this.LocationX == assignment.LocationX) && (this.LocationY == assignment.LocationY))) && (this.IsAutoAssign == assignment.IsAutoAssign)) && ((this.CameraID == assignment.CameraID) && (this.MapID == assignment.MapID))) && ((this.SharedFileID == assignment.SharedFileID) && (this.Page == assignment.Page))) && (this.PresetNo == assignment.PresetNo))))
                {
                    return false;
                }
                if (includeCustomFields && !this.AreCustomFieldsEqual(obj))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads and writes both coordinates as a Point. Setting runs the two column setters in
        /// turn, so each raises its own event and flag only if its value differs; moving from (1,1)
        /// to (1,3) changes only LocationY. When the item isn't editable, the LocationX setter
        /// throws before either coordinate changes.
        /// </summary>
        public Point Position
        {
            get
            {
                return new Point(this.LocationX, this.LocationY);
            }
            set
            {
                this.LocationX = value.X;
                this.LocationY = value.Y;
            }
        }

        /// <summary>
        /// Fixed type tag the base class can use to tell entity kinds apart without reflection.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return Teldalia.Common.Entities.EntityType.TileAssignment;
            }
        }

        /// <summary>
        /// Removes the camera, map and shared-file links by writing the fields directly. No change
        /// flag, EntityChanged, tracking record or PropertyChanged event is produced, and
        /// IsEditable is not checked. Position, Page, PresetNo and the refresh time stamps stay as
        /// they are, and HasAssignment becomes false afterwards.
        /// </summary>
        public void ClearAssignment()
        {
            this._MapID = 0;
            this._Map = null;
            this._CameraID = 0;
            this._Camera = null;
            this._SharedFileID = 0;
            this._SharedFile = null;
        }

        /// <summary>
        /// Copies this tile's links onto ta through ta's own setters, so ta's editability check,
        /// tracking and change flags apply. The Map and Camera setters first set the ID from the
        /// cached object, and the ID assignment that follows replaces it with this tile's stored
        /// ID; a null cached _Map with _MapID 7 leaves ta.MapID at 7. The shared file is copied by
        /// ID only.
        /// </summary>
        public void CopyAssignment(TileAssignment ta)
        {
            ta.Map = this._Map;
            ta.MapID = this._MapID;
            ta.Camera = this._Camera;
            ta.CameraID = this._CameraID;
            ta.SharedFileID = this._SharedFileID;
        }

        /// <summary>
        /// True when any of the three link IDs is positive. Page, PresetNo and IsAutoAssign play no
        /// part, and a negative ID counts as no link.
        /// </summary>
        public bool HasAssignment
        {
            get
            {
                return (((this._MapID > 0) || (this._CameraID > 0)) || (this._SharedFileID > 0));
            }
        }
    }
}
