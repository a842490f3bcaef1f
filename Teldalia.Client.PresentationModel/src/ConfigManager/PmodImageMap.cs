/*
 * Edits one image map and its markers through working copies. Load and AddNew set a map as
 * SelectedMap, and MakeMarkers fills a change-tracked list with clones of its markers and their
 * user icons. AddMarker, DeleteMarker and ChangeMarkerIcon change only that list. SaveChanges
 * writes the map and then replays the list's recorded changes inside one transaction, and
 * CancelChanges resets the map and rebuilds the list. A small MarkerIcon class pairs a marker with
 * a user icon.
 */
using System;
using System.Collections.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodImageMap : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// Working marker copies. Each MakeMarkers call replaces this with a new list, so a
        /// reference to Markers taken earlier still points at the old list.
        /// </summary>
        SortedBindingList<Marker> customMarkers = new SortedBindingList<Marker>();

        public PmodImageMap(PmodConfigManager model)
            : base(model)
        {
        }

        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed between
        /// the check and the call cannot cause a null invocation.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            EventHandler handler = SaveChangesFinished;
            if (handler == null) return;

            handler(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Same pattern as OnSaveChangesFinished, raised after CancelChanges has reset the map and
        /// rebuilt the markers.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            EventHandler handler = CancelChangesFinished;
            if (handler == null) return;

            handler(this, EventArgs.Empty);
        }

        #region property

        

        /// <summary>
        /// Backed by the base SelectedEntity. The getter casts, so a non-Map entity there throws
        /// InvalidCastException, while null returns null.
        /// </summary>
        public Map SelectedMap
        {
            get
            {
                return ((Map)(base.SelectedEntity));
            }
            set { base.SelectedEntity = value; }
        }

        protected SortedBindingList<Map> Maps
        {
            get
            {
                return base.DataModel.Maps;
            }
        }

        public SortedBindingList<Marker> Markers
        { get { return customMarkers; } }


        public List<ITeldaliaTreeNode> SystemView
        {
            get
            {
                return base.DataModel.SystemView;
            }
        }

        public override bool IsAddingNew
        {
            get { return base.isAddingNew; }
        }

        /// <summary>
        /// True if the selected map reports its own changes or the marker list's change tracking
        /// records an edit. When no map is selected, only the markers are checked.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (SelectedMap != null && SelectedMap.HasChanged())
                {
                    return true;
                }

                if (customMarkers.IsListChanged) return true;

                return false;
            }
        }

        

        #endregion

        /// <summary>
        /// Each marker is cloned, and its user icon is cloned separately and attached to the copy,
        /// so icon edits land on the copies. Notification and tracking are switched on only after
        /// the fill, so these adds happen before tracking starts.
        /// </summary>
        private void MakeMarkers(Map map)
        {
            customMarkers = new SortedBindingList<Marker>();

            Marker tmpMarker;
            UserIcon tmpIcon;
            
            foreach (Marker marker in map.Markers)
            {
                tmpMarker = marker.Clone();
                customMarkers.Add(tmpMarker);

                if (marker.UserIcon != null)
                {
                    tmpIcon = marker.UserIcon.Clone();
                    tmpMarker.UserIcon = tmpIcon;
                }
            }

            customMarkers.EnableChangeNotification(true);
            customMarkers.EnableListChangeTracking(true);
            customMarkers.ListChanged += new ListChangedEventHandler(customMarkers_ListChanged);
        }

        protected override void InitPmod()
        {
        }

        /// <summary>
        /// A UserIconID of zero or less marks an icon not yet stored. It is added, and the ID
        /// returned by AddEntity is written back to the marker; otherwise the stored icon is
        /// updated.
        /// </summary>
        private void SaveUserIcon(TransactionTask transaction, Marker marker)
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

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    // The map is written first and only if it reports changes. A map with ID zero
                    // or less is added, and any other map is updated.
                    if (SelectedMap.HasChanged())
                    {
                        if (SelectedMap.ID <= 0)
                        {
                            transaction.AddEntity<Map>(SelectedMap);
                        }
                        else
                        {
                            transaction.UpdateEntity<Map>(SelectedMap);
                        }
                    }

                    // Replays the list's recorded changes, in the order the stack enumerates them,
                    // inside the same transaction.
                    foreach (ChangedStackItem<Marker> changedItem in customMarkers.ChangedStack)
                    {
                        switch (changedItem.ChangedType)
                        {
                            case ChangedTypeEnum.Added:
                                // The icon is saved before the marker, so SaveUserIcon can set
                                // UserIconID before the marker itself is added.
                                if (changedItem.ChangedItem.UserIcon != null && changedItem.ChangedItem.UserIcon.HasChanged())
                                    SaveUserIcon(transaction, changedItem.ChangedItem);

                                // Markers with a MapID of zero or less, such as those added to a
                                // map that is not yet stored, take SelectedMap.ID here.
                                if (changedItem.ChangedItem.MapID <= 0)
                                    changedItem.ChangedItem.MapID = SelectedMap.ID;

                                transaction.AddEntity<Marker>(changedItem.ChangedItem);
                                break;

                            case ChangedTypeEnum.Updated:
                                // An update is skipped when the change stack also holds a Deleted
                                // entry for the same marker, as matched by ChangedStackItem
                                // equality. The Deleted case then removes that marker.
                                ChangedStackItem<Marker> removeItem = new ChangedStackItem<Marker>(ChangedTypeEnum.Deleted, changedItem.ChangedItem);
                                if (!customMarkers.ChangedStack.Contains(removeItem))
                                {
                                    if (changedItem.ChangedItem.UserIcon != null && changedItem.ChangedItem.UserIcon.HasChanged())
                                        SaveUserIcon(transaction, changedItem.ChangedItem);

                                    transaction.UpdateEntity<Marker>(changedItem.ChangedItem);
                                }
                                break;

                            case ChangedTypeEnum.Deleted:
                                // Deletion goes by ID only.
                                transaction.DeleteEntity<Marker>(changedItem.ChangedItem.ID);
                                break;
                        }
                    }

                    // An exception in any step above skips Commit and goes to the catch block.
                    transaction.Commit();
                }

                // Replacing the tracked list drops its recorded changes. The new list is built
                // from SelectedMap's Markers.
                MakeMarkers(SelectedMap);
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // A failed save is logged and reported through the error event.
                // SaveChangesFinished is not raised, and the working copies keep their edits.
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Requires a selected map. The map is reset and the markers are rebuilt from its
            // Markers, which discards list edits.
            SelectedMap.Reset();
            MakeMarkers(SelectedMap);
            OnCancelChangesFinished();
        }

        public void LoadData(Map map)
        {
            Load(map);
        }

        /// <summary>
        /// Anything that is not a Map, including null, throws. Markers are built from the given
        /// map, while its clone becomes SelectedMap with the change handler attached.
        /// </summary>
        public void Load(object objEntity)
        {

            Map map = objEntity as Map;

            if (map == null)
            {
                throw new Exception("Not selected entity");
            }

            isAddingNew = false;

            MakeMarkers(map);
            Map newMap = map.Clone();
            newMap.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newMap_PropertyChanged);

            SelectedMap = newMap;
        }

        /// <summary>
        /// A null marker or null icon throws. Otherwise the marker takes both the icon's ID and the
        /// icon object.
        /// </summary>
        public void ChangeMarkerIcon(Marker marker, UserIcon usericon)
        {
            if (marker == null || usericon == null)
                throw new Exception("Invalid Parameters.");

            marker.UserIconID = usericon.ID;
            marker.UserIcon = usericon;
        }

        /// <summary>
        /// A null related entity is ignored. A marker whose Latitude equals pointX, whose Longitude
        /// equals pointY, whose related entity is the same reference and whose rotation matches
        /// counts as a duplicate, and the method then returns without changes.
        /// </summary>
        public void AddMarker(int pointX, int pointY, object relatedEntity, int MarkerTurnWay)
        {
            if (relatedEntity == null) { return; }

            foreach (Marker marker in customMarkers)
            {
                if (marker.Latitude == pointX && 
                    marker.Longitude == pointY &&
                     marker.RelatedEntity == relatedEntity &&
                     marker.Rotation == MarkerTurnWay) { return; }
            }

            Marker customMarker = new Marker();
            customMarker.MapID = SelectedMap.ID;
            customMarker.PointX = pointX;
            customMarker.PointY = pointY;
            customMarker.Rotation = MarkerTurnWay;
            customMarker.IsDisplayEnabled = true;
            
            if (relatedEntity != null)
            {
                customMarker.RelatedEntity = relatedEntity;
            }

            // A map target records its ID as TargetMapID. For a device, the marker type follows
            // the first true flag among sensor, relay, audio in and audio out; if none is set, it
            // stays as created.
            Map relatedMap = relatedEntity as Map;
            if (relatedMap != null)
            {
                customMarker.TargetMapID = relatedMap.ID;
            }

            if (customMarker.DataStore == null)
            {
                customMarker.DataStore = DataModel;
            }

            Device relatedDevice = relatedEntity as Device;
            if (relatedDevice != null)
            {
                if (relatedDevice.IsSensor) customMarker.MarkerType = MarkerType.Sensor;
                else if (relatedDevice.IsRelay) customMarker.MarkerType = MarkerType.Relay;
                else if (relatedDevice.IsAudioIn) customMarker.MarkerType = MarkerType.AudioIn;
                else if (relatedDevice.IsAudioOut) customMarker.MarkerType = MarkerType.AudioOut;
            }

            //when a marker is modified
            Marker removeAddedMarker = null;
            // The first existing marker whose DeviceID and TargetMapID both equal the new marker's
            // is removed before the add. The list therefore keeps one marker from this method per
            // such pair, for example when a device's marker is placed again at new coordinates.
            foreach (Marker marker in customMarkers)
            {
                if (marker.DeviceID == customMarker.DeviceID && 
                    marker.TargetMapID == customMarker.TargetMapID) 
                { 
                    removeAddedMarker = marker; 
                    break; 
                }
            }

            if (removeAddedMarker != null) 
            {
                customMarkers.Remove(removeAddedMarker);
            }

            customMarkers.Add(customMarker);
        }

        /// <summary>
        /// Only the working list changes here; the store is written on the next SaveChanges.
        /// </summary>
        public void DeleteMarker(Marker marker)
        {
            customMarkers.Remove(marker);
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Only the map name is validated. An empty or null name reports one error through
        /// OnValidationError and returns false.
        /// </summary>
        public bool IsSaveOK()
        {
            //validation check
            List<ValidationError> errors = new List<ValidationError>();
            if (string.IsNullOrEmpty(SelectedMap.MapName))
            {
                errors.Add(new ValidationError("MapName", Resources.MsgEmptyName));
            }

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        #region IEditableNewItem Members

        /// <summary>
        /// The argument must be a TeldaliaNodeType, but its value is not otherwise used. The new
        /// map is an image map bound to the data model, and its working markers are built before it
        /// becomes SelectedMap.
        /// </summary>
        public object AddNew(object objParam)
        {
            if (objParam is TeldaliaNodeType == false)
            {
                throw new Exception("Parameter is invalid for add new entity");
            }

            isAddingNew = true;
            
            Map newMap = new Map();
            newMap.MapTypeEnum = MapTypeEnum.ImageMap;
            newMap.DataStore = DataModel;
            newMap.PropertyChanged += new PropertyChangedEventHandler(newMap_PropertyChanged);
            MakeMarkers(newMap);

            SelectedMap = newMap;
                        
            return newMap;
        }

        /// <summary>
        /// Ends adding by saving. SaveChanges does not reset isAddingNew; only Load does.
        /// </summary>
        public void EndNew()
        {
            SaveChanges();
        }

        public void CancelNew()
        {
            CancelChanges();
        }

        #endregion

        /// <summary>
        /// This handler and the map property handler raise the editable-data notification only when
        /// IsUnsavedChanges is true.
        /// </summary>
        void customMarkers_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!IsUnsavedChanges) return;
            OnEditableDataChanged();
        }

        void newMap_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!IsUnsavedChanges) return;
            OnEditableDataChanged();
        }
    }

    /// <summary>
    /// Read-only pairing of a marker with a user icon, fixed at construction.
    /// </summary>
    class MarkerIcon
    {
        private Marker marker;
        private UserIcon userIcon;

        public MarkerIcon(Marker marker, UserIcon userIcon)
        {
            this.marker = marker;
            this.userIcon = userIcon;
        }

        public Marker Marker
        {
            get { return marker; }
        }

        public UserIcon UserIcon
        {
            get { return userIcon; }
        }
    }
}
