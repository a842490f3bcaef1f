using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>Map setting control</summary>
    public class PmodNaverMap : PmodPageBase, IEditableItem, IEditableNewItem
    {
        #region Interface IEditableItem Implementation
        /// <summary>
        /// This event is raised after save changes to database is finished.
        /// </summary>
        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Called when save changes finished.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (this.SaveChangesFinished == null)
            {
                return;
            }
            this.SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// This event is raised after cancel changes to database is finished.
        /// </summary>
        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Called when cancel changes finished.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (this.CancelChangesFinished == null)
            {
                return;
            }

            this.CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion

        #region Private Member Variables
        /// <summary>
        /// Stays Maps until Load or AddNew sets the type from the selected node.
        /// </summary>
        private TeldaliaNodeType selectedNodeType = TeldaliaNodeType.Map;
        private SortedBindingList<Marker> customMarkers = new SortedBindingList<Marker>();
        #endregion Private Member Variables

        /// <summary>
        /// Initializes a new instance of the <see cref="PmodNaverMap"/> class.
        /// </summary>
        /// <param name="model">PmodConfigManager.</param>
        public PmodNaverMap(PmodConfigManager model)
            : base(model)
        {

        }

        /// <summary>
        /// Returns BRANELORConnection object
        /// </summary>
        public BRANELORConnection Connection
        {
            get
            {
                return this.ConfigManager.Connection;
            }
        }

        /// <summary>
        /// Returns VideoManager object
        /// </summary>
        public VideoManager VideoManager
        {
            get { return this.ConfigManager.VideoManager; }
        }

        public Map SelectedMap
        {
            get
            {
                return (Map)this.SelectedEntity;
            }

            set
            {
                this.SelectedEntity = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected node.
        /// </summary>
        /// <value>The type of the selected node.</value>
        public TeldaliaNodeType SelectedNodeType
        {
            get
            {
                return this.selectedNodeType;
            }

            set
            {
                this.selectedNodeType = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is unsaved changes.
        /// </summary>
        /// <value><c>true</c> if this instance is unsaved changes; otherwise, <c>false</c>.</value>
        public bool IsUnsavedChanges
        {
            get
            {
                if ((this.SelectedMap != null) && this.SelectedMap.HasChanged())
                {
                    return true;
                }
                // Marker additions, changes and removals count as unsaved even when the map's own
                // fields are unchanged.
                if (this.customMarkers.IsListChanged)
                {
                    return true;
                }

                return false;
            }
        }

        public SortedBindingList<Map> Maps { get { return this.DataModel.Maps; } }
        public SortedBindingList<Marker> Markers
        {
            get
            {
                return this.customMarkers;
            }
        }

        public List<ITeldaliaTreeNode> SystemView { get { return this.DataModel.SystemView; } }



        #region Overriden PmodPageBase Methods

        /// <summary>
        /// Initializes the pmod.
        /// </summary>
        protected override void InitPmod()
        {
        }

        #endregion Overriden PmodPageBase Methods

        #region Private Helper Methods

        /// <summary>
        /// Makes the editable custom markers for the map
        /// </summary>
        /// <param name="map">The Map.</param>
        private void MakeMarkers(Map map)
        {
            // Every call replaces the list. Markers returns the new list from then on, and the
            // previous list and its change history are dropped.
            this.customMarkers = new SortedBindingList<Marker>();

            foreach (Marker temp in map.Markers)
            {
                // The page edits clones, so the map's own markers keep their stored values until a
                // save.
                Marker newMarker = temp.Clone();
                this.customMarkers.Add(newMarker);

                if (temp.UserIcon != null)
                {
                    UserIcon newUserIcon = temp.UserIcon.Clone();
                    temp.UserIcon = newUserIcon;
                }
            }

            // Tracking is turned on only after the list is filled. This keeps the loaded markers
            // from being recorded as additions, so the change stack starts empty.
            this.customMarkers.EnableChangeNotification(true);   // Enable custom markers change notificaiton.
            this.customMarkers.EnableListChangeTracking(true);    // Enable list change tracking
            this.customMarkers.ListChanged += customMarkers_ListChanged;

        }
        /// <summary>
        /// Saves the user icon.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="marker">The marker.</param>
        private void SaveUserIcon(TransactionTask transaction, Marker marker)
        {
            // A UserIconID of 0 or less means the icon is not stored yet. The ID returned by
            // AddEntity is written back to the marker.
            if (marker.UserIconID <= 0)
            {
                marker.UserIconID = transaction.AddEntity(marker.UserIcon);
            }
            else
            {
                transaction.UpdateEntity(marker.UserIcon);
            }
        }
        #endregion Private Helper Methods

        /// <summary>
        /// Saves the changes.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(this.DataModel))
                {
                    // Deal with Map
                    if (this.SelectedMap.HasChanged())
                    {
                        // The map is saved before its markers, so a new map has its ID by the time
                        // added markers copy SelectedMap.ID.
                        if (this.SelectedMap.ID <= 0)
                        {
                            transaction.AddEntity(this.SelectedMap);
                        }
                        else
                        {
                            transaction.UpdateEntity(this.SelectedMap);
                        }
                    }

                    // Deal with custom markers
                    foreach (ChangedStackItem<Marker> item in this.customMarkers.ChangedStack)
                    {
                        switch (item.ChangedType)
                        {
                            case ChangedTypeEnum.Added:
                                // The icon is saved first because SaveUserIcon sets the marker's
                                // UserIconID, which the marker row then carries.
                                if (item.ChangedItem.UserIcon != null && item.ChangedItem.UserIcon.HasChanged())
                                {
                                    this.SaveUserIcon(transaction, item.ChangedItem);
                                }

                                // A marker added while the map was unsaved took its MapID from a
                                // map with no stored ID. It is pointed at the saved map here.
                                if (item.ChangedItem.MapID <= 0)
                                {
                                    item.ChangedItem.MapID = this.SelectedMap.ID;
                                }
                                transaction.AddEntity(item.ChangedItem);
                                
                                break;
                            case ChangedTypeEnum.Updated:
                                // A marker that was changed and then removed in the same session
                                // is only deleted. The Delete entry is looked up using the stack
                                // item's own equality.
                                ChangedStackItem<Marker> deleteItem = new ChangedStackItem<Marker>(ChangedTypeEnum.Deleted, item.ChangedItem);
                                if (!this.customMarkers.ChangedStack.Contains(deleteItem))
                                {
                                    if (item.ChangedItem.UserIcon != null && item.ChangedItem.UserIcon.HasChanged())
                                    {
                                        this.SaveUserIcon(transaction, item.ChangedItem);
                                    }
                                    transaction.UpdateEntity(item.ChangedItem);
                                }
                                break;
                            case ChangedTypeEnum.Deleted:
                                transaction.DeleteEntity<Marker>(item.ChangedItem.ID);
                                break;
                        }
                    }

                    transaction.Commit();
                }

                // Rebuilds the markers from the map, which clears the change stack so the same
                // changes are not saved twice.
                this.MakeMarkers(this.SelectedMap);
                this.OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // Failures are logged and reported but not rethrown, and SaveChangesFinished is
                // not raised.
                LogWriter.WriteLogEntry(ex);
                this.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        public void CancelChanges()
        {
            // Resets the map's edits first, then rebuilds the marker list, which drops all
            // recorded marker changes.
            this.SelectedMap.Reset();
            this.MakeMarkers(this.SelectedMap);

            this.OnCancelChangesFinished();
        }

        /// <summary>
        /// Loads the specified obj entity.
        /// </summary>
        /// <param name="objEntity">The obj entity.</param>
        public void Load(object objEntity)
        {
            // Check argument is valid one
            Map map = objEntity as Map;

            if (map == null)
            {
                throw new Exception("Not selected entity");
            }

            // Set adding new entity flag
            this.isAddingNew = false;



            // Set node type
            this.SelectedNodeType = map.GetNodeType();

            // Make markers for the map
            this.MakeMarkers(map);

            // Make new map to deal with map changes
            Map newMap = map.Clone();
            // The page edits and listens to a clone of the map, while the markers are built from
            // the loaded map itself.
            newMap.PropertyChanged += newMap_PropertyChanged;

            this.SelectedMap = newMap;
        }

        #region ILoadData Implementation

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="map">The map.</param>
        public void LoadData(Map map)
        {
            this.Load(map);
        }

        #endregion ILoadData Implementation

        /// <summary>
        /// Determines whether [is save ok].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is save ok] otherwise, <c>false</c>.
        /// </returns>
        public bool IsSaveOK()
        {           
                List<ValidationError> errors = new List<ValidationError>();

                if (errors.Count > 0)
                {
                    this.OnValidationError(errors);
                    return false;
                }

            return true;
        }

        #region Interface IEditableNewItem Implementation

        #region AddNew

        /// <summary>
        /// Adds the new.
        /// </summary>
        /// <returns></returns>
        public object AddNew(object objParam)
        {
            if (!(objParam is TeldaliaNodeType))
            {
                throw new Exception("Parameter is invalid for add new entity");
            }

            // The node type is stored before the None check, so a rejected call still leaves None
            // selected.
            this.selectedNodeType = (TeldaliaNodeType)objParam;
            if (this.SelectedNodeType == TeldaliaNodeType.Undefined)
            {
                throw new Exception("Not selected node type");
            }
            // A new map has no stored ID yet, so SaveChanges adds it rather than updating it.
            Map adding = new Map();

            // Add a new map with data store.
            adding.DataStore = this.DataModel;
            adding.MapTypeEnum = MapTypeEnum.NaverMap;

            this.isAddingNew = true;

            // Making markers
            this.MakeMarkers(adding);

            // Make new map to deal with map changes
            adding.PropertyChanged += newMap_PropertyChanged;

            this.SelectedMap = adding;

            return adding;
        }
        #endregion AddNew

        #region EndNew
        /// <summary>
        /// Ends the new.
        /// </summary>
        public void EndNew()
        {
            // EndNew saves, and CancelNew cancels, the same way as edits to an existing map.
            SaveChanges();
        }
        #endregion EndNew

        #region CancelNew
        /// <summary>
        /// Cancels the new.
        /// </summary>
        public void CancelNew()
        {
            this.CancelChanges();
            
        }
        #endregion CancelNew
        #endregion Interface IEditableNewItem Implementation

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public override void Dispose()
        {
        }

        public void SetCenterLatLon(double latitude, double longitude)
        {
            // This is an exact comparison. Equal values return without writing anything, and any
            // other difference is written.
            if (SelectedMap.CenterLat == latitude && SelectedMap.CenterLong == longitude) return;
            SelectedMap.CenterLat = latitude;
            SelectedMap.CenterLong = longitude;
        }

        public void SetZoomLevel(int zoomLevel)
        {
            if (SelectedMap.ZoomLevel == zoomLevel) return;
            SelectedMap.ZoomLevel = zoomLevel;
        }

        /// <summary>
        /// Adds new marker to map
        /// </summary>
        /// <param name="newMarker">The new marker</param>
        public void AddMarker(Marker newMarker)
        {
            // For a map that is not yet saved this MapID is 0 or less, and SaveChanges fills it in
            // when the marker is added.
            newMarker.MapID = this.SelectedMap.ID;
            newMarker.Rotation = 0;
            newMarker.IsDisplayEnabled = true;
            // An existing data store is kept; only a marker without one gets the page's data
            // model.
            if (newMarker.DataStore == null)
            {
                newMarker.DataStore = this.DataModel;
            }

            customMarkers.Add(newMarker);
        }

        /// <summary>
        /// Delete a marker on map
        /// </summary>
        /// <param name="marker">The marker</param>
        public void DeleteMarker(Marker marker)
        {
            foreach (Marker item in customMarkers)
            {
                // Only the first marker with a matching MarkerID is removed. The loop stops at
                // once because the list has just been modified.
                if (item.MarkerID == marker.MarkerID)
                {
                    customMarkers.Remove(item);
                    break;
                }
            }
        }

        void newMap_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised only while the map or the marker list differs from the stored state.
            if (!IsUnsavedChanges) return;
            this.OnEditableDataChanged();
        }

        void customMarkers_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Changes to the marker list count as edits only while a Maps node is selected.
            if (this.selectedNodeType == TeldaliaNodeType.Map)
            {
                if (this.IsUnsavedChanges)
                {
                    this.OnEditableDataChanged();
                }
            }
        }
    }
}
