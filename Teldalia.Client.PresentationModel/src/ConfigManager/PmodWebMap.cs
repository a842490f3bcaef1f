/*
 * Edits one web map and its markers for the configuration manager. Load or AddNew picks the node
 * type, builds the web map setting and copies the map's markers into a tracked working list. The
 * view then edits SelectedMap and changes markers through AddMarker, UpdateRotation and
 * DeleteMarker. SaveChanges replays the map change and the list's change stack in one
 * TransactionTask and then rebuilds the working list; CancelChanges resets the map and rebuilds
 * the list the same way. Property and list changes raise OnEditableDataChanged only while
 * IsUnsavedChanges holds. Load or AddNew must run first, because the save, cancel and marker
 * methods read SelectedMap without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodWebMap : PmodPageBase, IEditableItem, IEditableNewItem
    {
        public event System.EventHandler SaveChangesFinished;
        /// <summary>
        /// Raises SaveChangesFinished with empty args; the null check lets it run when no handler
        /// is attached.
        /// </summary>
        void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }

            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event System.EventHandler CancelChangesFinished;
        void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }

            CancelChangesFinished(this, EventArgs.Empty);
        }

        #region Member Variable
        /// <summary>
        /// Defaults to Map until Load or AddNew sets it from the entity or the parameter;
        /// customMarkers_ListChanged reports list edits only while it is Map.
        /// </summary>
        TeldaliaNodeType selectedNodeType = TeldaliaNodeType.Map;
        /// <summary>
        /// Working copies of the selected map's markers. MakeMarkers replaces this instance on
        /// every load, save and cancel, so a caller still holding an earlier Markers reference sees
        /// the old list.
        /// </summary>
        SortedBindingList<Marker> customMarkers = new SortedBindingList<Marker>();
        /// <summary>
        /// Set by MakeWebMapSetting: a new YahooMapSetting for Map, null for NaverMap, and left as
        /// it was for any other node type.
        /// </summary>
        IWebMapSetting webMapSetting = null;
        #endregion


        public PmodWebMap(PmodConfigManager model)
            : base(model)
        {
        }
        #region Properties

        public VideoManager VideoManager
        {
            get
            {
                return this.ConfigManager.VideoManager;
            }
        }

        public Map SelectedMap
        {
            get
            {
                return (Map)SelectedEntity;
            }
            set
            {
                SelectedEntity = value;
            }
        }

        /// <summary>
        /// 선택된 Map Node
        /// </summary>
        public TeldaliaNodeType SelectedNodeType
        {
            get
            {
                return selectedNodeType;
            }
            set
            {
                selectedNodeType = value;
            }
        }

        public IWebMapSetting WebMapSetting
        {
            get
            {
                return webMapSetting;
            }
        }

        /// <summary>
        /// True when the edited map reports a change or the working marker list has recorded an
        /// add, edit or removal.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (SelectedMap != null && SelectedMap.HasChanged())
                {
                    return true;
                }

                if (customMarkers.IsListChanged)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        public SortedBindingList<Map> Maps { get { return DataModel.Maps; } }
        public SortedBindingList<Marker> Markers { get { return customMarkers; } }
        public List<ITeldaliaTreeNode> SystemView { get { return DataModel.SystemView; } }
        public BRANELORConnection Connection { get { return ConfigManager.Connection; } }

        /// <summary>
        /// Cloning each marker keeps edits away from map.Markers until they are saved. The clone's
        /// icon is then replaced by a separate clone of the icon, so icon edits also stay in the
        /// working copy.
        /// </summary>
        void MakeMarkers(Map map)
        {
            customMarkers = new SortedBindingList<Marker>();

            foreach (Marker tmpMarker in map.Markers)
            {
                Marker newMarker = tmpMarker.Clone();
                customMarkers.Add(newMarker);

                if (tmpMarker.UserIcon != null)
                {
                    UserIcon newUserIcon = tmpMarker.UserIcon.Clone();
                    newMarker.UserIcon = newUserIcon;
                }
            }

            // Tracking starts only once the copies are in the list. From here ChangedStack
            // collects the adds, edits and removals that SaveChanges replays.
            customMarkers.EnableChangeNotification(true); // NotifyPropertyChange 등록
            customMarkers.EnableListChangeTracking(true);

            // The handler is subscribed on the fresh list each time, so the current list is the
            // one that reports to customMarkers_ListChanged.
            customMarkers.ListChanged += new ListChangedEventHandler(customMarkers_ListChanged);
        }

        protected override void InitPmod()
        {
        }

        /// <summary>
        /// Only Map and NaverMap are handled; for any other type the previous setting object stays
        /// in place.
        /// </summary>
        void MakeWebMapSetting(TeldaliaNodeType nodeType)
        {
            switch (nodeType)
            {
                case TeldaliaNodeType.Map:
                    webMapSetting = this.DataModel.SystemSettings.CreateSettingInstance<YahooMapSetting>();
                    break;
                case TeldaliaNodeType.NaverMap:
                    webMapSetting = null;
                    break;
            }
        }

        /// <summary>
        /// A UserIconID of zero or below means the icon is new. AddEntity returns its ID, which is
        /// stored on the marker so that the marker row written after it refers to the icon.
        /// Otherwise the icon is updated under its existing ID.
        /// </summary>
        void SaveUserIcon(TransactionTask transaction, Marker marker)
        {
            if (marker.UserIconID <= 0)
            {
                marker.UserIconID = transaction.AddEntity<UserIcon>(marker.UserIcon);
            }
            else
            {
                transaction.UpdateEntity<UserIcon>(marker.UserIcon);
            }
        }

        #region IEditableItem implements
        /// <summary>
        /// All writes go through one TransactionTask and become final only at Commit. On an
        /// exception the error is logged and shown, the edits stay in SelectedMap and the working
        /// list, and SaveChangesFinished is not raised.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(this.DataModel))
                {
                    if (SelectedMap.HasChanged())
                    {
                        // An ID of zero or below marks a map created by AddNew, so it is added; a
                        // loaded map has an ID and is updated.
                        if (SelectedMap.ID <= 0)
                        {
                            transaction.AddEntity<Map>(SelectedMap);
                        }
                        else
                        {
                            transaction.UpdateEntity<Map>(SelectedMap);
                        }
                    }

                    // Each entry of the change stack is replayed in stack order against the same
                    // transaction.
                    foreach (ChangedStackItem<Marker> tmpMarker in customMarkers.ChangedStack)
                    {
                        switch (tmpMarker.ChangedType)
                        {
                            case ChangedTypeEnum.Added:
                                // The icon is written before the marker only when it exists and
                                // has changed, so SaveUserIcon can set UserIconID first.
                                if (tmpMarker.ChangedItem.UserIcon != null && tmpMarker.ChangedItem.UserIcon.HasChanged())
                                {
                                    SaveUserIcon(transaction, tmpMarker.ChangedItem);
                                }

                                // Markers added while the map was new carry a MapID of 0 or less
                                // and take SelectedMap.ID here, after the map's own write above.
                                if (tmpMarker.ChangedItem.MapID <= 0)
                                {
                                    tmpMarker.ChangedItem.MapID = SelectedMap.ID;
                                }
                                transaction.AddEntity<Marker>(tmpMarker.ChangedItem);
                                break;
                            case ChangedTypeEnum.Updated:
                                // An update is written only when the stack holds no Deleted entry
                                // matching this marker, as judged by Contains. A marker that was
                                // edited and then removed is handled by its Deleted entry alone.
                                ChangedStackItem<Marker> tmpItem = new ChangedStackItem<Marker>(ChangedTypeEnum.Deleted, tmpMarker.ChangedItem);
                                if (!customMarkers.ChangedStack.Contains(tmpItem))
                                {
                                    if (tmpMarker.ChangedItem.UserIcon != null && tmpMarker.ChangedItem.UserIcon.HasChanged())
                                    {
                                        SaveUserIcon(transaction, tmpMarker.ChangedItem);
                                    }
                                    transaction.UpdateEntity<Marker>(tmpMarker.ChangedItem);
                                }
                                break;
                            case ChangedTypeEnum.Deleted:
                                // Deletion needs only the marker's ID; the removed marker's icon
                                // is not touched.
                                transaction.DeleteEntity<Marker>(tmpMarker.ChangedItem.ID);
                                break;
                        }
                    }

                    transaction.Commit();
                }

                // Rebuilding from SelectedMap gives a new list instance, so the stack just
                // replayed is not carried over.
                MakeMarkers(SelectedMap);
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Teldalia.Client.PresentationModel.Properties.Resources.SaveFailedWithError, Teldalia.Client.PresentationModel.Properties.Resources.Save, ex);
            }
        }

        /// <summary>
        /// The map is reset and the working marker list is rebuilt from it, which discards every
        /// change the list had recorded.
        /// </summary>
        public void CancelChanges()
        {
            SelectedMap.Reset();
            MakeMarkers(SelectedMap);
            OnCancelChangesFinished();
        }
        #endregion
        #region IEditableSpecificItem implements

        /// <summary>
        /// Throws unless objEntity is a Map. Markers are copied from the passed map, but edits go
        /// to a clone of it, so editing does not change the caller's object.
        /// </summary>
        public void Load(object objEntity)
        {
            Map newMap = objEntity as Map;
            if (newMap == null)
            {
                throw new Exception("Not selected entity");
            }

            isAddingNew = false;
            SelectedNodeType = newMap.GetNodeType();
            MakeWebMapSetting(SelectedNodeType);
            MakeMarkers(newMap);
            Map map = newMap.Clone() as Map;
            // The handler is attached to the clone, which is the object the view edits, not to the
            // passed map.
            map.PropertyChanged += new PropertyChangedEventHandler(newMap_PropertyChanged);
            SelectedMap = map;
        }

        public void LoadData(Map map)
        {
            Load(map);
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errorList = new List<ValidationError>();

            if (errorList.Count > 0)
            {
                OnValidationError(errorList);
                return false;
            }

            return true;
        }
        #endregion

        #region IEditableNewItem implements
        /// <summary>
        /// objParam must be a boxed TeldaliaNodeType other than UnDefinedNode. The new map is not
        /// cloned and has no ID yet, so SaveChanges adds it instead of updating it.
        /// </summary>
        public object AddNew(object objParam)
        {
            if (!(objParam is TeldaliaNodeType))
            {
                throw new Exception("Parameter is invalid for add new entity");
            }

            SelectedNodeType = (TeldaliaNodeType)objParam;
            // Undefined is rejected only after being stored, so SelectedNodeType is left as
            // Undefined when this throws.
            if (SelectedNodeType == TeldaliaNodeType.Undefined)
            {
                throw new Exception("Not selected node type");
            }

            Map newMap = new Map();
            newMap.DataStore = this.DataModel;
            // New maps start as URL maps with no ID and a DataStore pointing at the data model.
            newMap.MapTypeEnum = MapTypeEnum.URLMap;
            isAddingNew = true;

            MakeWebMapSetting(SelectedNodeType);
            MakeMarkers(newMap);

            newMap.PropertyChanged += new PropertyChangedEventHandler(newMap_PropertyChanged);

            SelectedMap = newMap;

            return newMap;
        }

        public void EndNew()
        {
            SaveChanges();
        }

        public void CancelNew()
        {
            CancelChanges();
        }
        #endregion

        #region IDisposable Members
        public override void Dispose()
        {
        }
        #endregion

        /// <summary>
        /// Returns early when both coordinates already match, so no property is assigned; otherwise
        /// both are set.
        /// </summary>
        public void SetCenterLatLon(double latitude, double longitude)
        {
            if (SelectedMap.CenterLat == latitude && SelectedMap.CenterLong == longitude)
            {
                return;
            }

            SelectedMap.CenterLat = latitude;
            SelectedMap.CenterLong = longitude;
        }

        public void SetZoomLevel(int zoomLevel)
        {
            if (SelectedMap.ZoomLevel == zoomLevel)
            {
                return;
            }

            SelectedMap.ZoomLevel = zoomLevel;
        }

        /// <summary>
        /// Does nothing when DataModel.Markers already holds a marker with the same coordinates,
        /// map, related entity (compared by reference) and rotation. Otherwise it builds a visible
        /// marker on the selected map, removes the first working marker that matches its DeviceID,
        /// MapID and TargetMapID, and adds the new one.
        /// </summary>
        public void AddMarker(double latitude, double longitude, Object relatedEntity, int MarkerTurnWay)
        {
            foreach (Marker tmpMarker in DataModel.Markers)
            {
                if (tmpMarker.Latitude == latitude &&
                    tmpMarker.Longitude == longitude &&
                    tmpMarker.MapID == SelectedMap.ID &&
                    tmpMarker.RelatedEntity == relatedEntity &&
                    tmpMarker.Rotation == MarkerTurnWay)
                {
                    return;
                }
            }

            Marker newMarker = new Marker();
            newMarker.MapID = SelectedMap.ID;
            newMarker.Latitude = latitude;
            newMarker.Longitude = longitude;
            newMarker.Rotation = MarkerTurnWay;
            newMarker.IsDisplayEnabled = true;           

            if (relatedEntity != null)
            {
                newMarker.RelatedEntity = relatedEntity;
            }

            // When the related entity is itself a map, the marker links to it through TargetMapID;
            // for example, relating a map with ID 7 gives TargetMapID 7.
            Map tmpMap = relatedEntity as Map;
            if (tmpMap != null)
            {
                newMarker.TargetMapID = tmpMap.ID;
            }

            foreach (Marker tmpMarker in customMarkers)
            {
                if (tmpMarker.DeviceID == newMarker.DeviceID &&
                    tmpMarker.MapID == newMarker.MapID &&
                    tmpMarker.TargetMapID == newMarker.TargetMapID)
                {
                    // Breaking right after the removal leaves the loop before the enumerator moves
                    // on, so at most one marker is replaced.
                    customMarkers.Remove(tmpMarker);
                    break;
                }
            }

            if (newMarker.DataStore == null)
            {
                newMarker.DataStore = this.DataModel;
            }            

            customMarkers.Add(newMarker);
        }

        /// <summary>
        /// Rotates every working marker whose MarkerID matches, not just the first.
        /// </summary>
        public void UpdateRotation(Marker marker, int rotation)
        {
            foreach (Marker tmpMarker in customMarkers)
            {
                if (tmpMarker.MarkerID == marker.MarkerID)
                {
                    tmpMarker.Rotation = rotation;
                }
            }
        }

        /// <summary>
        /// Removes at most the first working marker with the same MarkerID. The break follows the
        /// removal for the same reason as in AddMarker.
        /// </summary>
        public void DeleteMarker(Marker marker)
        {
            foreach (Marker tmpMarker in customMarkers)
            {
                if (tmpMarker.MarkerID == marker.MarkerID)
                {
                    customMarkers.Remove(tmpMarker);
                    break;
                }
            }
        }

        /// <summary>
        /// Raised by the edited map; the change is passed on only while something is unsaved.
        /// </summary>
        void newMap_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!IsUnsavedChanges)
            {
                return;
            }

            OnEditableDataChanged();
        }

        void customMarkers_ListChanged(object sender, ListChangedEventArgs e)
        {
            // List edits are reported only for the Map node type.
            if (selectedNodeType == TeldaliaNodeType.Map && IsUnsavedChanges)
            {
                OnEditableDataChanged();
            }
        }
    }
}
