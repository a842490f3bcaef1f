/*
 * Maps a row of the Layouts table to an editable, serializable entity, and also models the layout
 * as a square grid of tiles. The column part follows the entity pattern: constructors and
 * LoadFromDataReader fill the fields directly, setters check IsEditable and record change flags,
 * and GetObjectData writes only non-default values. InitializeTiles builds the Tiles grid from the
 * stored LayoutTiles, padding uncovered cells with size-1 tiles when no stored tile has size 1. It
 * must run before Tiles, IsStandardLayout or IsInitialized mean anything. GetLayoutString,
 * ActualTileCount and the enum helpers derive text and counts from BaseSize and the stored tiles.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Summary description for Layout.
    /// </summary>
    [Serializable]
    [TableName("Layouts")]
    public class Layout : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "Layout";
        /// <summary>
        /// Matches the FieldLength of 30 on the Description column; the Description setter does not
        /// check it.
        /// </summary>
        public const int MaxLengthDescription = 30;

        private int _LayoutID;
        private string _Description = string.Empty;
        private int _BaseSize;
        private bool _IsUserDefined;
        private bool _LayoutIDChanged;
        private bool _DescriptionChanged;
        private bool _BaseSizeChanged;
        private bool _IsUserDefinedChanged;

        public Layout() { CustomConstructor(); }
        /// <summary>
        /// LayoutID stays 0 because the column is marked IsIdentity; a positive ID can be assigned
        /// once later through ID. A null base size becomes 0.
        /// </summary>
        public Layout(string __Description, int? __BaseSize, bool __IsUserDefined)
        {
            CustomConstructor();
            _Description = __Description;
            _BaseSize = __BaseSize.GetValueOrDefault();
            _IsUserDefined = __IsUserDefined;
        }

        #region TeldaliaBase Members

        public override EntityType EntityType
        {
            get { return EntityType.Layout; }
        }

        #endregion

        #region Serialization Constructor
        
        /// <summary>
        /// Every field is read in its own try, so absent or unconvertible entries keep their
        /// defaults. EntityChanged has no key check and must be present; it is restored last
        /// because ResetChangeFlags sets it to false.
        /// </summary>
        public Layout(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                values[entry.Name] = entry.Value;

            try { if (values.ContainsKey("LayoutID")) _LayoutID = (int)Convert.ChangeType(values["LayoutID"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("Description")) _Description = (string)Convert.ChangeType(values["Description"], typeof(string)); }
            catch { }

            try { if (values.ContainsKey("BaseSize")) _BaseSize = (int)Convert.ChangeType(values["BaseSize"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("IsUserDefined")) _IsUserDefined = (bool)Convert.ChangeType(values["IsUserDefined"], typeof(bool)); }
            catch { }

            RestoreCustomObjectData(values);
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Only non-default values are written; IsUserDefined is stored only when true, and an
        /// absent entry reads back as false.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_LayoutID != 0) info.AddValue("LayoutID", _LayoutID);
            if (_Description != String.Empty) info.AddValue("Description", _Description);
            if (_BaseSize != 0) info.AddValue("BaseSize", _BaseSize);
            if (_IsUserDefined) info.AddValue("IsUserDefined", _IsUserDefined);
            
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion

        #region LoadFromDataReader

        public override void LoadFromDataReader(IDataReader dr)
        {
            // No DBNull test on the key column; a failed cast is swallowed and the old ID kept.
            try { _LayoutID = (int)dr["LayoutID"]; }
            catch { }

            try { _Description = (dr["Description"] == DBNull.Value) ? String.Empty : (string)dr["Description"]; }
            catch { }

            try { _BaseSize = (dr["BaseSize"] == DBNull.Value) ? 0 : (int)dr["BaseSize"]; }
            catch { }

            // A null column gives false; otherwise Convert.ToBoolean turns the stored value into a
            // bool.
            try { _IsUserDefined = dr["IsUserDefined"] != DBNull.Value && Convert.ToBoolean(dr["IsUserDefined"]); }
            catch { }

            CustomLoadFromReader();
        }

        #endregion

        #region ResetRelatedRefreshTimes

        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }

        #endregion

        #region ID && Clone && Resetter

        /// <summary>
        /// Assignable only while the current ID is 0 or negative; once positive, any set throws. It
        /// sets no change flag or EntityChanged, unlike the LayoutID property.
        /// </summary>
        public override int ID
        {
            get { return _LayoutID; }
            set
            {
                if (_LayoutID <= 0)
                {
                    _LayoutID = value;
                    OnIdChanged(value);
                }
                else throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Layout", "attempt to change ID value");
            }
        }

        public new Layout Clone() { return (Layout)base.Clone(); }

        /// <summary>
        /// Clears this class's flags and EntityChanged first, then the custom flags.
        /// </summary>
        public override void ResetChangeFlags() { _ResetChangeFlags(); ResetCustomChangeFlags(); }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _LayoutIDChanged = false;
            _DescriptionChanged = false;
            _BaseSizeChanged = false;
            _IsUserDefinedChanged = false;
        }

        #endregion

        #region DataColumns

        [DataColumn(ColIndex = 0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public int LayoutID
        {
            get { return _LayoutID; }
            set
            {
		        // Checked before the equality test, so a non-editable item throws even when the
		        // value is unchanged.
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_LayoutID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("LayoutID", _LayoutID, value);
	                EntityChanged = true;
	                _LayoutID = value;
	                _LayoutIDChanged = true;
	                OnPropertyChanged("LayoutID");
                }
            }
        }
        public bool LayoutIDChanged() { return _LayoutIDChanged; }

        [DefaultSortProperty]
        [DataColumn(ColIndex = 1, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=30)]
        public string Description
        {
            get { return _Description; }
            set
            {
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_Description != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("Description", _Description, value);
	                EntityChanged = true;
	                _Description = value;
	                _DescriptionChanged = true;
	                OnPropertyChanged("Description");
                }
            }
        }
        public bool DescriptionChanged() { return _DescriptionChanged; }

        /// <summary>
        /// BaseSize is the side length of the square grid that FillEmptySpaces and ActualTileCount
        /// work on.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int BaseSize
        {
            get { return _BaseSize; }
            set
            {
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_BaseSize != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("BaseSize", _BaseSize, value);
	                EntityChanged = true;
	                _BaseSize = value;
	                _BaseSizeChanged = true;
	                OnPropertyChanged("BaseSize");
                }
            }
        }
        public bool BaseSizeChanged() { return _BaseSizeChanged; }

        [DataColumn(ColIndex = 3, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [DefaultValue(typeof(bool), "false")]
        public bool IsUserDefined
        {
            get { return _IsUserDefined; }
            set
            {
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_IsUserDefined != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("IsUserDefined", _IsUserDefined, value);
	                EntityChanged = true;
	                _IsUserDefined = value;
	                _IsUserDefinedChanged = true;
	                OnPropertyChanged("IsUserDefined");
                }
            }
        }
        public bool IsUserDefinedChanged() { return _IsUserDefinedChanged; }

        #endregion

        #region EntityList

        private DateTime _LayoutTilesUpdatedTime = DateTime.MinValue;
        [NonSerialized()]
        private SortedBindingList<LayoutTile> _LayoutTiles = new SortedBindingList<LayoutTile>();
        
        /// <summary>
        /// Refreshed only with a DataStore, a positive LayoutID and a true result from
        /// CheckEntityChangedTime; otherwise the cached list is returned, empty for a new layout.
        /// </summary>
        [ForeignKey("LayoutID", typeof(LayoutTile))]
        public SortedBindingList<LayoutTile> LayoutTiles
        {
            get 
            {
                DateTime utime = _LayoutTilesUpdatedTime;
                if (DataStore != null && _LayoutID > 0 && CheckEntityChangedTime<LayoutTile>(ref utime))
                {
                    _LayoutTiles = DataStore.GetEntityList<LayoutTile>().Filter(EntityField.LayoutTile_LayoutID, _LayoutID);
                    _LayoutTilesUpdatedTime = utime;
                }
                return _LayoutTiles;
            }
            set
            {
                // A list set here lasts until the next read meets the refresh condition.
                _LayoutTiles = value;
            }
        }

        #endregion

        #region EntityList

        private DateTime _ViewLayoutsUpdatedTime = DateTime.MinValue;
        [NonSerialized()]
        private SortedBindingList<ViewLayout> _ViewLayouts = new SortedBindingList<ViewLayout>();
        
        /// <summary>
        /// Same refresh rule as LayoutTiles, filtered on the ViewLayout list's LayoutID field.
        /// </summary>
        [ForeignKey("LayoutID", typeof(ViewLayout))]
        public SortedBindingList<ViewLayout> ViewLayouts
        {
            get 
            {
                DateTime utime = _ViewLayoutsUpdatedTime;
                if (DataStore != null && _LayoutID > 0 && CheckEntityChangedTime<ViewLayout>(ref utime))
                {
                    _ViewLayouts = DataStore.GetEntityList<ViewLayout>().Filter(EntityField.ViewLayout_LayoutID, _LayoutID);
                    _ViewLayoutsUpdatedTime = utime;
                }
                return _ViewLayouts;
            }
            set
            {
                _ViewLayouts = value;
            }
        }

        #endregion

        /// <summary>
        /// Compares the four column values through their properties; a null or non-Layout argument
        /// gives false, and custom fields count only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            if ((obj as Layout) != null) {
                Layout other = obj as Layout;
                if (this.LayoutID == other.LayoutID &&
                    this.Description == other.Description &&
                    this.BaseSize == other.BaseSize &&
                    this.IsUserDefined == other.IsUserDefined) {
                        if (!includeCustomFields) return true;
                        return AreCustomFieldsEqual(obj);
                }
                else return false;
            }
            else return false;
        }

        #region Complex Object Functions

        /// <summary>
        /// Builds a grid layout with no ID, so LayoutTiles stays empty and InitializeTiles pads
        /// every cell. For example, baseSize 2 gives four size-1 tiles at (1,1), (2,1), (1,2) and
        /// (2,2).
        /// </summary>
        public Layout(int baseSize)
        {
            _BaseSize = baseSize;
            InitializeTiles();
        }

        #region Init

        private bool isInitialized;
        private bool isStandardLayout;
        /// <summary>
        /// Null until InitializeTiles runs; unlike LayoutTiles it can hold unsaved padding tiles.
        /// </summary>
        private SortedBindingList<LayoutTile> tiles;

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        /// <summary>
        /// True only when InitializeTiles found no stored tiles.
        /// </summary>
        public bool IsStandardLayout
        {
            get { return isStandardLayout; }
        }

        public SortedBindingList<LayoutTile> Tiles
        {
            get { return tiles; }
        }

        public void InitializeTiles()
        {
            // Starts true and turns false as soon as any stored tile has RelativeSize 1; in that
            // case no padding is added.
            bool hasNoTilesOfSizeOne = true;
            isStandardLayout = true;
            tiles = new SortedBindingList<LayoutTile>();
            List<Point> coveredPoints = new List<Point>();
            // Reading LayoutTiles here may trigger a refresh from the DataStore.
            if (LayoutTiles != null)
            { 
                foreach (LayoutTile obj in this.LayoutTiles)
                {
                    if (obj.RelativeSize == 1)
                        hasNoTilesOfSizeOne = false;
                    
                    isStandardLayout = false;
                    tiles.Add(obj);
                    // The cells each stored tile occupies are collected so that padding skips
                    // them.
                    coveredPoints.AddRange(obj.GetCoveredPoints());
                }
            }
            // For example, BaseSize 3 with one size-2 tile covering (1,1), (2,1), (1,2) and (2,2)
            // gets five padding tiles at (3,1), (3,2), (1,3), (2,3) and (3,3).
            if (hasNoTilesOfSizeOne)
                FillEmptySpaces(coveredPoints);
            // Padding is added in row order, so the whole list is sorted afterwards by Position
            // through Utilities.CompareDisplayPoints.
            tiles.SortByMethod(delegate(LayoutTile tileX, LayoutTile tileY)
            {
                return Utilities.CompareDisplayPoints(tileX.Position, tileY.Position);
            });
            isInitialized = true;
        }

        /// <summary>
        /// Scans the grid from 1 to BaseSize on both axes, rows outer and columns inner, adding a
        /// new size-1 LayoutTile for each point not yet covered. These tiles are only added to
        /// tiles, not to LayoutTiles.
        /// </summary>
        private void FillEmptySpaces(List<Point> coveredPoints)
        {
            for (int yCount = 1; yCount <= this._BaseSize; ++yCount)
            {
                for (int xCount = 1; xCount <= _BaseSize; ++xCount)
                {
                    if (!coveredPoints.Contains(new Point(xCount, yCount)))
                    {
                        Point position = new Point(xCount, yCount);
                        LayoutTile tempTile = new LayoutTile();
                        tempTile.RelativeSize = 1;
                        tempTile.Position = position;
                        tiles.Add(tempTile);
                        coveredPoints.Add(position);
                    }
                }
            }
        }
        #endregion
        #region Writing
        /// <summary>
        /// Writes BaseSize and then each stored tile's own string, each followed by a semicolon:
        /// BaseSize 3 with two tiles gives "3;first;second;". Padding tiles from InitializeTiles
        /// are not written, because the loop reads LayoutTiles.
        /// </summary>
        public string GetLayoutString()
        {
            StringBuilder str = new StringBuilder();
            str.Append(BaseSize.ToString() + ";");
            foreach (LayoutTile tile in this.LayoutTiles)
            {
                str.Append(tile.GetLayoutString() + ";");
            }
            return str.ToString();
        }
        #endregion
        #region Misc.
        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Strips the six-letter type name prefix from the enum member name and turns an underscore
        /// into parentheses; a name such as Layout3_1 would give "3(1)".
        /// </summary>
        public static string GetLayoutDescription(LayoutEnum layoutEnum)
        {
            string description = Enum.GetName(typeof(LayoutEnum), layoutEnum);
            description = description.Substring(TypeName.Length); // remove type name from enum.

            if (description.Contains("_"))
            {
                description = description.Replace('_', '(');
                description = description + ")";
            }

            return description;
        }

        /// <summary>
        /// Reverses GetLayoutDescription: "3(1)" becomes "Layout3(1)", then "Layout3_1)", then
        /// "Layout3_1". The prefix is the literal "Layout", the same text as TypeName.
        /// </summary>
        public static LayoutEnum? GetLayoutEnum(string description)
        {
            string layoutEnumString = String.Format("Layout{0}", description);
            if (layoutEnumString.Contains("("))
            {
                layoutEnumString = layoutEnumString.Replace('(', '_');
                layoutEnumString = layoutEnumString.Replace(")", "");
            }

            // Enum.IsDefined matches the exact member name, so an unknown or differently cased
            // description returns null instead of letting Enum.Parse throw.
            if (Enum.IsDefined(typeof(LayoutEnum), layoutEnumString) == false)
                return null;

            return (LayoutEnum)Enum.Parse(typeof(LayoutEnum), layoutEnumString);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Starts from BaseSize squared and, for each stored tile, removes the cells it covers but
        /// counts the tile itself once. For example, BaseSize 3 with one size-2 tile gives 9 - 4 +
        /// 1 = 6.
        /// </summary>
        public int ActualTileCount
        {
            get
            {
                int actualTileCount = Convert.ToInt32(Math.Pow(BaseSize, 2));
                foreach (LayoutTile layoutTile in LayoutTiles)
                {
                    actualTileCount = actualTileCount - Convert.ToInt32(Math.Pow(layoutTile.RelativeSize, 2))+1;
                }
                return actualTileCount;
            }
        }
        #endregion
        #endregion
    }
}
