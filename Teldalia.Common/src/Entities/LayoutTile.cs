/*
 * Holds one tile of a layout as a row of the LayoutTiles table: an identity key, the owning
 * layout's key, a square size and a grid position. Values arrive from a data reader, from
 * serialized data or through property setters. Every setter checks IsEditable, records the old and
 * new value when tracking is on, sets EntityChanged and its own changed flag, then raises
 * PropertyChanged. The parent Layout is fetched lazily through DataStore and cached with a refresh
 * time, which key changes and ResetRelatedRefreshTimes clear. GetCoveredPoints expands the size
 * and position into the grid cells the tile occupies.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;
using System.Drawing;
using System.Collections.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Summary description for LayoutTile.
    /// </summary>
    [Serializable()]
    [TableName("LayoutTiles")]
    public class LayoutTile : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const String TypeName = "LayoutTile";

        #region constructors

        /// <summary>
        /// Builds an empty tile: every key, size and position is 0 until it is set or loaded.
        /// </summary>
        public LayoutTile() : base()
        {
            CustomConstructor();
        }

        #region constructor with ntext fields having min length .. or do not allow null

        /// <summary>
        /// Writes the four required values straight into the fields, bypassing the setters, so no
        /// change flags, tracking or PropertyChanged events result. The ID stays 0.
        /// </summary>
        public LayoutTile(Int32 __LayoutID, Int32 __RelativeSize, Int32 __PositionX, Int32 __PositionY) : base()
        {
            CustomConstructor();
            _LayoutID = __LayoutID;
            _RelativeSize = __RelativeSize;
            _PositionX = __PositionX;
            _PositionY = __PositionY;
        }

        #endregion

        /// <summary>
        /// Rebuilds a tile from serialized data. The entries are first copied into a dictionary so
        /// each field can be looked up by name. A field whose entry is absent (GetObjectData leaves
        /// out zero values) or cannot be converted to Int32 keeps its default of 0.
        /// </summary>
        public LayoutTile(SerializationInfo info, StreamingContext context) : base()
        {
            Dictionary<String, object> serializedValues = new Dictionary<string, object>();
            SerializationInfoEnumerator numerator = info.GetEnumerator();
            while (numerator.MoveNext())
            {
                SerializationEntry e = numerator.Current;
                serializedValues[e.Name] = e.Value;
            }
            try
            {
                if (serializedValues.ContainsKey("LayoutTileID"))
                {
                    _LayoutTileID = (Int32)(Convert.ChangeType(serializedValues["LayoutTileID"], typeof(Int32)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("LayoutID"))
                {
                    _LayoutID = (Int32)(Convert.ChangeType(serializedValues["LayoutID"], typeof(Int32)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("RelativeSize"))
                {
                    _RelativeSize = (Int32)(Convert.ChangeType(serializedValues["RelativeSize"], typeof(Int32)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("PositionX"))
                {
                    _PositionX = (Int32)(Convert.ChangeType(serializedValues["PositionX"], typeof(Int32)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("PositionY"))
                {
                    _PositionY = (Int32)(Convert.ChangeType(serializedValues["PositionY"], typeof(Int32)));
                }
            }
            catch
            {
            }
            // EntityChanged is read with no presence check, so the data must contain it;
            // GetObjectData always writes it.
            Boolean entityChanged = (Boolean)(Convert.ChangeType(serializedValues["EntityChanged"], typeof(Boolean)));
            EntityChanged = entityChanged;
            RestoreCustomObjectData(serializedValues);
            // Runs after restoring the fields and custom data so the tile is not left marked as
            // having changed fields; the serialized EntityChanged value is then put back.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        /// <summary>
        /// Writes only the nonzero key, size and position fields, and the deserializing constructor
        /// restores a missing one as 0. EntityChanged is always written because that constructor
        /// requires it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_LayoutTileID != 0) info.AddValue("LayoutTileID", _LayoutTileID);
            if (_LayoutID != 0) info.AddValue("LayoutID", _LayoutID);
            if (_RelativeSize != 0) info.AddValue("RelativeSize", _RelativeSize);
            if (_PositionX != 0) info.AddValue("PositionX", _PositionX);
            if (_PositionY != 0) info.AddValue("PositionY", _PositionY);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #region LoadFromDataReader
        /// <summary>
        /// Copies each column by name with a direct cast to Int32. A missing column, DBNull or a
        /// value of another type throws inside its own try and leaves only that field unchanged, so
        /// the other columns still load. No change flags are set here.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _LayoutTileID = (Int32)dr["LayoutTileID"];
            }
            catch
            {
            }
            try
            {
                _LayoutID = (Int32)dr["LayoutID"];
            }
            catch
            {
            }
            try
            {
                _RelativeSize = (Int32)dr["RelativeSize"];
            }
            catch
            {
            }
            try
            {
                _PositionX = (Int32)dr["PositionX"];
            }
            catch
            {
            }
            try
            {
                _PositionY = (Int32)dr["PositionY"];
            }
            catch
            {
            }

            CustomLoadFromReader();
        }
        #endregion

        #endregion

        #region ResetRelatedRefreshTimes
        /// <summary>
        /// Clears the Layout refresh time so the next Layout read passes DateTime.MinValue to the
        /// change-time check. Custom code then clears its own times.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _LayoutUpdatedTime = System.DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region EntityType

        public override EntityType EntityType
        {
            get
            {
                return EntityType.LayoutTile;
            }
        }

        #endregion

        #region Id

        /// <summary>
        /// Unlike the LayoutTileID setter, this one ignores IsEditable, change tracking and
        /// PropertyChanged. It assigns only while the current ID is 0 or negative, so 0 can become
        /// 42, but once a positive ID is in place any further set throws InvalidRequestException.
        /// </summary>
        public override int ID
        {
            get
            {
                return _LayoutTileID;
            }
            set
            {
                if (_LayoutTileID <= 0)
                {
                    _LayoutTileID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
                        "LayoutTile", "attempt to change ID value");
                }
            }
        }

        #endregion

        #region Clone

        /// <summary>
        /// Hides the base Clone to return a typed copy; the cast relies on the base producing a
        /// LayoutTile.
        /// </summary>
        public new LayoutTile Clone()
        {
            return (LayoutTile)base.Clone();
        }

        #endregion

        /// <summary>
        /// Clears the entity-wide and per-field changed flags first, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        void _ResetChangeFlags()
        {
            EntityChanged = false;
            _LayoutTileIDChanged = false;
            _LayoutIDChanged = false;
            _RelativeSizeChanged = false;
            _PositionXChanged = false;
            _PositionYChanged = false;
        }

        #region fields

        /// <summary>
        /// Each column value is paired with a flag that its setter raises and ResetChangeFlags
        /// clears.
        /// </summary>
        int _LayoutTileID;
        bool _LayoutTileIDChanged;
        int _LayoutID;
        bool _LayoutIDChanged;
        /// <summary>
        /// The cached parent is excluded from serialization; the Layout getter fetches it again
        /// from DataStore.
        /// </summary>
        [NonSerialized]
        Layout _Layout;
        /// <summary>
        /// MinValue means no refresh time has been recorded for the cached Layout.
        /// </summary>
        System.DateTime _LayoutUpdatedTime = System.DateTime.MinValue;
        int _RelativeSize;
        bool _RelativeSizeChanged;
        int _PositionX;
        bool _PositionXChanged;
        int _PositionY;
        bool _PositionYChanged;

        #endregion

        #region properties

        #region LayoutTileID

        /// <summary>
        /// Identity primary key in column 0. This setter treats it like any editable column, while
        /// ID enforces set-once.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 LayoutTileID
        {
            get
            {
                return _LayoutTileID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // An equal value returns early, so reassigning the same value raises no flag,
                // tracking entry or event; all setters here follow this pattern.
                if (_LayoutTileID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LayoutTileID", _LayoutTileID, value);
                    }
                    EntityChanged = true;
                    _LayoutTileID = value;
                    _LayoutTileIDChanged = true;

                    OnPropertyChanged("LayoutTileID");
                }
            }
        }

        public bool LayoutTileIDChanged()
        {
            return _LayoutTileIDChanged;
        }

        #endregion LayoutTileID

        #region LayoutID

        /// <summary>
        /// Foreign key to Layout; the attribute declares cascade on delete and no action on update.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Layout),
            OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 LayoutID
        {
            get
            {
                return _LayoutID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_LayoutID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LayoutID", _LayoutID, value);
                    }
                    EntityChanged = true;
                    _LayoutID = value;
                    _LayoutIDChanged = true;

                    // A new key invalidates the cached Layout by clearing its refresh time. For 0
                    // the cached object is dropped as well, since no layout can be fetched for
                    // that key.
                    _LayoutUpdatedTime = System.DateTime.MinValue;
                    if (value == 0)
                    {
                        _Layout = null;
                    }
                    OnPropertyChanged("LayoutID");
                }
            }
        }

        public bool LayoutIDChanged()
        {
            return _LayoutIDChanged;
        }

        [ForeignKey("LayoutID", typeof(Layout))]
        public Layout Layout
        {
            get
            {
                DateTime refreshTime = _LayoutUpdatedTime;
                // Reloads only when there is a data store, the key is positive and the change-time
                // check returns true. That check receives the stored time by reference, and its
                // updated value is saved. Otherwise the cached object, possibly null, is returned.
                if ((DataStore != null) && (_LayoutID > 0) && this.CheckEntityChangedTime<Layout>(ref refreshTime))
                {
                    _Layout = DataStore.FindEntityByID<Layout>(_LayoutID);
                    _LayoutUpdatedTime = refreshTime;
                }
                return _Layout;
            }
            set
            {
                // The object is cached before LayoutID is set. A null value sets LayoutID to 0,
                // which clears the cache again. Assigning a layout whose ID is 0 while LayoutID is
                // nonzero likewise leaves the cache null.
                _Layout = value;
                LayoutID = (value == null) ? 0 : value.ID;
            }
        }

        #endregion LayoutID
	
        #region RelativeSize

        /// <summary>
        /// Side length of the tile in grid cells; GetCoveredPoints uses it for both width and
        /// height.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public Int32 RelativeSize
        {
            get
            {
                return _RelativeSize;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_RelativeSize != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RelativeSize", _RelativeSize, value);
                    }
                    EntityChanged = true;
                    _RelativeSize = value;
                    _RelativeSizeChanged = true;

                    OnPropertyChanged("RelativeSize");
                }
            }
        }

        public bool RelativeSizeChanged()
        {
            return _RelativeSizeChanged;
        }

        #endregion RelativeSize

        #region PositionX

        /// <summary>
        /// Smallest x cell the tile covers; PositionY plays the same role for y.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public Int32 PositionX
        {
            get
            {
                return _PositionX;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_PositionX != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("PositionX", _PositionX, value);
                    }
                    EntityChanged = true;
                    _PositionX = value;
                    _PositionXChanged = true;

                    OnPropertyChanged("PositionX");
                }
            }
        }

        public bool PositionXChanged()
        {
            return _PositionXChanged;
        }

        #endregion PositionX

        #region PositionY

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public Int32 PositionY
        {
            get
            {
                return _PositionY;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_PositionY != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("PositionY", _PositionY, value);
                    }
                    EntityChanged = true;
                    _PositionY = value;
                    _PositionYChanged = true;

                    OnPropertyChanged("PositionY");
                }
            }
        }

        public bool PositionYChanged()
        {
            return _PositionYChanged;
        }

        #endregion PositionY

        #endregion

        #region OtherMethods

        /// <summary>
        /// Compares the five column values of another LayoutTile. A null or non-LayoutTile argument
        /// gives false, and custom fields are compared only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            LayoutTile params_obj = (obj as LayoutTile);

            if (params_obj != null)
            {
                if (LayoutTileID == params_obj.LayoutTileID &&
                    LayoutID == params_obj.LayoutID &&
                    RelativeSize == params_obj.RelativeSize &&
                    PositionX == params_obj.PositionX &&
                    PositionY == params_obj.PositionY)
                {

                    if (!includeCustomFields)
                    {
                        return true;
                    }

                    return AreCustomFieldsEqual(obj);
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Lists every cell of the size-by-size square that starts at the position, with x in the
        /// outer loop and y in the inner loop. For PositionX 2, PositionY 3 and RelativeSize 2 the
        /// result is (2,3), (2,4), (3,3), (3,4). A size of 0 or less gives an empty list.
        /// </summary>
        public List<Point> GetCoveredPoints()
        {
            List<Point> points = new List<Point>();
            for (int x = _PositionX; x < _PositionX + _RelativeSize; x ++)
            {
                for (int y = _PositionY; y < _PositionY + _RelativeSize; y++)
                {
                    points.Add(new Point(x, y));
                }
            }
            return points;
        }

        /// <summary>
        /// Combines the two coordinates. The setter goes through PositionX and then PositionY, so
        /// each raises its own change and event, and a non-editable tile throws before either value
        /// changes.
        /// </summary>
        public Point Position
        {
            get
            {
                return new Point(PositionX, PositionY);
            }
            set
            {
                PositionX = value.X;
                PositionY = value.Y;
            }
        }

        /// <summary>
        /// Formats size, x and y separated by commas: size 2 at (1,0) gives "2,1,0".
        /// </summary>
        public string GetLayoutString()
        {
            return string.Format("{0},{1},{2}", RelativeSize, PositionX, PositionY);
        }
        #endregion
    }
}
