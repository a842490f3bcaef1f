/*
 * Edits a camera's tours and the ordered preset stops of software tours as working copies, then
 * writes them back in one transaction. Load must come first: it picks the tour type, builds cloned
 * lists of the camera's tours and preset stops from the data model, opens a live video session and
 * stores a clone of the camera. Edits arrive through list events and the public helpers, which
 * renumber stop sequences and raise EditableDataChanged. IsUnsavedChanges combines both lists'
 * change tracking with the enable flag. SaveChanges and CancelChanges both end by rebuilding the
 * working copies from the data model, so unsaved edits are discarded after either call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// PMOD(PresentationModel) class for Tours.
    /// </summary>
    public class PmodTours : PmodPageBase, IEditableItem
    {
        #region ---------- Events ------------
        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Raised by SaveChangesFinished only after a commit and the rebuild of the working lists;
        /// it is not raised when the save fails.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }

            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Raised at the end of CancelChanges, after the working lists and enable flag have been
        /// reset.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }

            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CustomToursChanged;
        /// <summary>
        /// Raised when customTours is replaced by a new list instance, so anything bound to the old
        /// instance can rebind.
        /// </summary>
        private void OnCustomToursChanged()
        {
            if (CustomToursChanged == null)
            {
                return;
            }

            CustomToursChanged(this, EventArgs.Empty);
        }
        #endregion ---------- Events ------------

        /// <summary>
        /// TourType.None after InitPmod; Load replaces it. In None mode the page shows every tour
        /// of the camera, not one type.
        /// </summary>
        private TourType selectedTourType;
        /// <summary>
        /// Holds -1 until Load opens a live session and stores its ID here.
        /// </summary>
        private int liveSessionID = -1;

        /// <summary>
        /// Working copy of cloned Tour entities, replaced by a new instance on every rebuild; edits
        /// do not reach the data model until SaveChanges.
        /// </summary>
        private SortedBindingList<Tour> customTours;
        private bool enabledTour;
        /// <summary>
        /// Dirty flag for EnableTour, set by its setter and cleared by Load, CancelChanges and a
        /// committed save.
        /// </summary>
        private bool enabledTourChanged;
        /// <summary>
        /// Clone of the loaded device's camera; SaveChanges changes this clone and then writes it
        /// with UpdateEntity.
        /// </summary>
        private Camera selectedCamera;

        /// <summary>
        /// One instance kept for the page's lifetime: MakeCameraPresetTours clears and refills it,
        /// while GetSelectedPresets, AddPresetsForTour, RemovePresetsForTour and ChangeDwellTime
        /// read or change its contents.
        /// </summary>
        private SortedBindingList<PresetTour> cameraPresetTours = new SortedBindingList<PresetTour>();

        /// <summary>
        /// Constructor of PMOD class.
        /// </summary>
        /// <param name="model"></param>
        public PmodTours(PmodConfigManager model)
            : base(model)
        {
        }

        #region ==============  Public Members  ==============
        public Device SelectedDevice
        {
            get
            {
                return (Device)this.SelectedEntity;
            }
            set
            {
                this.SelectedEntity = value;
            }
        }

        public Camera SelectedCamera
        {
            get
            {
                return selectedCamera;
            }
        }

        public TourType SelectedTourType
        {
            get
            {
                return selectedTourType;
            }
        }

        public SortedBindingList<Tour> CustomTours
        {
            get
            {
                return customTours;
            }
        }

        /// <summary>
        /// Preset stop changes count only in Software and None modes; for other tour types, edits
        /// to cameraPresetTours do not make the page dirty.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (customTours != null)
                {
                    if (customTours.IsListChanged)
                    {
                        return true;
                    }
                }

                if (this.IsSoftwareTour)
                {
                    if (cameraPresetTours.IsListChanged)
                    {
                        return true;
                    }
                }

                if (this.IsNoneTour)
                {
                    if (cameraPresetTours.IsListChanged)
                    {
                        return true;
                    }
                }

                if (enabledTourChanged)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads the cloned camera, so it needs Load first; it returns only the camera items of
        /// type Preset, ordered by name.
        /// </summary>
        public SortedBindingList<CameraItem> Presets
        {
            get
            {
                return this.SelectedCamera.CameraItems
                    .Filter(EntityField.CameraItem_ItemType, CameraItemType.Preset)
                    .Sort(EntityField.CameraItem_Name);
            }
        }

        public bool EnableTour
        {
            get { return enabledTour; }
            // Setting the current value again is a no-op, so it neither marks the page dirty nor
            // raises notifications.
            set
            {
                if (enabledTour == value)
                {
                    return;
                }

                enabledTour = value;
                enabledTourChanged = true;
                OnEditableDataChanged();
                OnPropertyChanged("EnableTour");
            }
        }
        #endregion ==============  Public Members  ==============

        #region ==============  Protected Members  ==============
        protected SortedBindingList<Tour> Tours
        {
            get
            {
                return this.DataModel.Tours;
            }
        }

        protected SortedBindingList<PresetTour> PresetTours
        {
            get
            {
                return this.DataModel.PresetTours;
            }
        }

        protected VideoManager VideoManager
        {
            get
            {
                return this.ConfigManager.VideoManager;
            }
        }

        protected bool IsSoftwareTour
        {
            get
            {
                if (selectedTourType == TourType.Software)
                {
                    return true;
                }

                return false;
            }
        }

        protected bool IsNoneTour
        {
            get
            {
                if (selectedTourType == TourType.None)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True when the device reports a connection or a local connection of type Normal;
        /// TourStart and TourStop do nothing otherwise.
        /// </summary>
        protected bool IsDeviceConnected
        {
            get
            {
                return this.SelectedDevice.IsConnected
                    || this.SelectedDevice.IsLocalConnected(ConnectionType.Normal);
            }
        }

        /// <summary>
        /// This and the other Max counts come from the selected device's network model, so they
        /// need Load first.
        /// </summary>
        public int MaxPresetCount
        {
            get
            {
                return this.SelectedDevice.NetworkDeviceModel.MaxPresetCount;
            }
        }

        public int MaxPresetTourCount
        {
            get
            {
                return this.SelectedDevice.NetworkDeviceModel.MaxPresetTourCount;
            }
        }

        public int MaxSwingCount
        {
            get
            {
                return this.SelectedDevice.NetworkDeviceModel.MaxSwingCount;
            }
        }

        public int MaxPatternTourCount
        {
            get
            {
                return this.SelectedDevice.NetworkDeviceModel.MaxPatternTourCount;
            }
        }

        public int MaxOtherTourCount
        {
            get
            {
                return this.SelectedDevice.NetworkDeviceModel.MaxOtherTourCount;
            }
        }
        #endregion ==============  Protected Members  ==============
        #region ==============  Private Methods ==============
        /// <summary>
        /// Scans every Tour entity in the data model and returns the originals, not clones,
        /// matching both the camera and the type.
        /// </summary>
        private SortedBindingList<Tour> GetToursForType(TourType type, Camera camera)
        {
            SortedBindingList<Tour> tours = new SortedBindingList<Tour>();

            foreach (Tour tour in this.DataModel.GetEntityList<Tour>())
            {
                if (tour.CameraID == camera.CameraID
                    && tour.TourType == type)
                {
                    tours.Add(tour);
                }
            }

            return tours;
        }

        /// <summary>
        /// Same scan as GetToursForType, but keeps tours of every type for the camera.
        /// </summary>
        private SortedBindingList<Tour> GetToursFromCamera(Camera camera)
        {
            SortedBindingList<Tour> tours = new SortedBindingList<Tour>();

            foreach (Tour tour in this.DataModel.GetEntityList<Tour>())
            {
                if (tour.CameraID == camera.CameraID)
                {
                    tours.Add(tour);
                }
            }

            return tours;
        }

        private void MakeCustomTours(Camera camera)
        {
            this.MakeCustomTours(camera, true);
        }

        /// <summary>
        /// Old handlers are detached first so edits to the list being replaced no longer reach this
        /// page.
        /// </summary>
        private void MakeCustomTours(Camera camera, bool raiseEvent)
        {
            if (customTours != null)
            {
                customTours.ListChanged -= customTours_ListChanged;
                customTours.AddingNew -= customTours_AddingNew;
            }

            customTours = new SortedBindingList<Tour>();

            // Ordered by TourID here; the typed overload orders by TourNumber instead.
            foreach (Tour tour in this.GetToursFromCamera(camera).Sort(EntityField.Tour_TourID))
            {
                // Clones keep edits away from the data model's entities until SaveChanges writes
                // them.
                customTours.Add(tour.Clone());
            }

            // Tracking is switched on only after filling, so the loaded tours are not reported as
            // added items.
            customTours.EnableChangeNotification(true);
            customTours.EnableListChangeTracking(true);
            // Also resets the preset list's tracking, so pending stop edits no longer count in
            // IsUnsavedChanges after a rebuild.
            this.cameraPresetTours.ClearChangeTrackingLists();

            customTours.ListChanged += customTours_ListChanged;
            customTours.AddingNew += customTours_AddingNew;

            // Load passes false, so CustomToursChanged is not raised before the camera and device
            // are set.
            if (raiseEvent)
            {
                this.OnCustomToursChanged();
            }
        }

        private void MakeCustomTours(TourType type, Camera camera)
        {
            this.MakeCustomTours(type, camera, true);
        }

        private void MakeCustomTours(TourType type, Camera camera, bool raiseEvent)
        {
            if (customTours != null)
            {
                customTours.ListChanged -= customTours_ListChanged;
                customTours.AddingNew -= customTours_AddingNew;
            }

            customTours = new SortedBindingList<Tour>();

            // CreateTour relies on this TourNumber order when it takes the last item's number.
            foreach (Tour tour in this.GetToursForType(type, camera).Sort(EntityField.Tour_TourNumber))
            {
                if (type == tour.TourType)
                {
                    customTours.Add(tour.Clone());
                }
            }

            customTours.EnableChangeNotification(true);
            customTours.EnableListChangeTracking(true);
            this.cameraPresetTours.ClearChangeTrackingLists();

            customTours.ListChanged += customTours_ListChanged;
            customTours.AddingNew += customTours_AddingNew;

            if (raiseEvent)
            {
                this.OnCustomToursChanged();
            }
        }

        /// <summary>
        /// Fills cameraPresetTours with clones of the stops of every tour of the given type on the
        /// camera.
        /// </summary>
        private void MakeCameraPresetTours(TourType type, Camera camera)
        {
            if (cameraPresetTours != null)
            {
                cameraPresetTours.ListChanged -= cameraPresetTours_ListChanged;
            }

            // Notification and tracking are off while clearing and refilling, so the reload does
            // not count as user edits.
            cameraPresetTours.EnableChangeNotification(false);
            cameraPresetTours.EnableListChangeTracking(false);
            cameraPresetTours.ClearChangeTrackingLists();

            cameraPresetTours.Clear();

            foreach (Tour tour in this.GetToursForType(type, camera))
            {
                foreach (PresetTour presetTour in tour.PresetTours)
                {
                    cameraPresetTours.Add(presetTour.Clone());
                }
            }

            cameraPresetTours.EnableChangeNotification(true);
            cameraPresetTours.EnableListChangeTracking(true);
            // Cleared again after re-enabling so the rebuilt list starts with no recorded changes.
            cameraPresetTours.ClearChangeTrackingLists();

            cameraPresetTours.ListChanged += cameraPresetTours_ListChanged;
        }
        #endregion ==============  Private Methods ==============
        #region ==============  Protected Methods ==============
        protected override void InitPmod()
        {
            selectedTourType = TourType.None;
        }

        /// <summary>
        /// Next number is the last item's number plus one, taken from the current list order rather
        /// than the highest value: numbers 1, 2, 5 give 6, an empty list gives 1.
        /// </summary>
        private Tour CreateTour()
        {
            Tour tour = new Tour();

            if (customTours.Count > 0)
            {
                tour.TourNumber = customTours[customTours.Count - 1].TourNumber + 1;
            }
            else
            {
                tour.TourNumber = 1;
            }

            tour.CameraID = this.SelectedCamera.ID;
            tour.TourType = selectedTourType;

            return tour;
        }

        /// <summary>
        /// TourType.None and any unmatched type map to PTZCommand.None.
        /// </summary>
        private PTZCommand ConvertToPTZCommand(TourType type)
        {
            switch (type)
            {
                case TourType.Software:
                    return PTZCommand.StartSoftwareTour;
                case TourType.Pattern:
                    return PTZCommand.StartPatternTour;
                case TourType.Hardware:
                    return PTZCommand.StartPresetTour;
                case TourType.Swing:
                    return PTZCommand.StartSwing;
                case TourType.Other:
                    return PTZCommand.StartOtherTour;
                default:
                    break;
            }

            return PTZCommand.None;
        }
        #endregion ==============  Protected Methods ==============

        #region ==============  Public Methods ==============
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask trans = new TransactionTask(this.DataModel))
                {
                    foreach (Tour tour in customTours)
                    {
                        // Tours with no camera yet (CameraID 0 or less) are attached to the
                        // selected camera.
                        if (this.selectedCamera != null)
                        {
                            if (tour.CameraID <= 0)
                            {
                                tour.CameraID = this.selectedCamera.CameraID;
                            }
                        }

                        // In None mode, tours of several types share the list, so each keeps its
                        // own type; otherwise every tour is forced to the selected type.
                        if (!IsNoneTour)
                        {
                            if (tour.TourType != this.selectedTourType)
                            {
                                tour.TourType = this.selectedTourType;
                            }
                        }
                    }

                    // The tours are saved before the stops, so each added stop copies its TourID
                    // from its Tour object as it stands after this save.
                    trans.SaveEntityList(customTours);

                    // Preset stops are saved only in the modes that track them, matching
                    // IsUnsavedChanges.
                    if (this.IsNoneTour || this.IsSoftwareTour)
                    {
                        foreach (PresetTour presetTour in cameraPresetTours.GetAddedItems())
                        {
                            if (presetTour.Tour != null)
                            {
                                presetTour.TourID = presetTour.Tour.TourID;
                            }
                        }

                        trans.SaveEntityList(cameraPresetTours);
                    }

                    this.SelectedCamera.EnableTour(this.SelectedTourType, this.enabledTour);
                    this.SelectedCamera.Tours = this.customTours;
                    trans.UpdateEntity(this.SelectedCamera);

                    trans.Commit();

                    // Cleared only after a successful commit; an exception before that leaves the
                    // edits and the flag in place for a retry.
                    enabledTourChanged = false;
                }

                // Rebuilds from the data model with the same rules as Load, raising
                // CustomToursChanged for the new list.
                if (this.IsNoneTour)
                {
                    this.MakeCustomTours(this.SelectedCamera);
                    this.MakeCameraPresetTours(TourType.Software, this.SelectedCamera);
                }
                else
                {
                    this.MakeCustomTours(selectedTourType, this.SelectedCamera);

                    if (this.IsSoftwareTour)
                    {
                        this.MakeCameraPresetTours(selectedTourType, this.SelectedCamera);
                    }
                }

                this.OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                this.OnErrorMessageRaised(Properties.Resources.SaveFailedWithError,
                    Properties.Resources.Save, e);
            }
        }

        /// <summary>
        /// Discards edits by rebuilding both working lists from the data model with the same mode
        /// rules as Load.
        /// </summary>
        public void CancelChanges()
        {
            if (this.IsNoneTour)
            {
                this.MakeCustomTours(this.SelectedCamera);
                this.MakeCameraPresetTours(TourType.Software, this.SelectedCamera);
            }
            else
            {
                this.MakeCustomTours(selectedTourType, this.SelectedCamera);

                if (this.IsSoftwareTour)
                {
                    this.MakeCameraPresetTours(selectedTourType, this.SelectedCamera);
                }
            }

            // The enable flag is restored only if it was edited: always true in None mode,
            // otherwise read from the cloned camera.
            if (enabledTourChanged)
            {
                if (this.IsNoneTour)
                {
                    enabledTour = true;
                }
                else
                {
                    enabledTour = this.SelectedCamera.IsEnabledTour(this.SelectedTourType);
                }
                enabledTourChanged = false;
                OnPropertyChanged("EnableTour");
            }

            this.OnCancelChangesFinished();
        }

        /// <summary>
        /// Throws when the argument is not a LoadArgs or has no device. In None mode it loads every
        /// tour of the camera and the stops of its Software tours; otherwise it loads tours of the
        /// chosen type, and stops only for Software.
        /// </summary>
        public void Load(object objParam)
        {
            if (!(objParam is LoadArgs) || !((LoadArgs)objParam).IsValid)
            {
                throw new Exception("Parameter is invalid");
            }

            LoadArgs loadParam = (LoadArgs)objParam;

            selectedTourType = loadParam.TourType;

            if (this.IsNoneTour)
            {
                this.MakeCustomTours(loadParam.Device.Camera, false);
                this.MakeCameraPresetTours(TourType.Software, loadParam.Device.Camera);
            }
            else
            {
                this.MakeCustomTours(loadParam.TourType, loadParam.Device.Camera, false);

                if (this.IsSoftwareTour)
                {
                    this.MakeCameraPresetTours(loadParam.TourType, loadParam.Device.Camera);
                }
            }

            if (this.IsNoneTour)
            {
                enabledTour = true;
            }
            else
            {
                enabledTour = loadParam.Device.Camera.IsEnabledTour(selectedTourType);
            }
            enabledTourChanged = false;

            // Opens a live session and registers the device in it, so TourStart and TourStop can
            // send PTZ commands to it.
            liveSessionID = this.VideoManager.OpenSessionForLive();
            this.VideoManager.CreateDevice(liveSessionID, loadParam.Device);

            // A clone, so SaveChanges can change its tour settings before writing it back.
            selectedCamera = loadParam.Device.Camera.Clone();
            this.SelectedDevice = loadParam.Device;
        }

        public void LoadData(TourType type, Device device)
        {
            this.Load(new LoadArgs(type, device));
        }

        /// <summary>
        /// Stops at the first invalid tour, so validation errors are raised only for that tour.
        /// </summary>
        public bool IsSaveOK()
        {
            foreach (var tourItem in customTours)
            {
                if (!IsSaveOK(tourItem))
                {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// Collects every failed check for one tour and raises them together through
        /// OnValidationError.
        /// </summary>
        public bool IsSaveOK(Tour tourItem)
        {
            List<ValidationError> validationErrors = new List<ValidationError>();

            if ((tourItem.TourName == null)
                || (tourItem.TourName.Trim() == string.Empty))
            {
                validationErrors.Add(new ValidationError(EntityField.Tour_TourName, Teldalia.Client.PresentationModel.Properties.Resources.MsgNameisempty));
            }

            // Only negative numbers fail here; zero passes this check.
            if (tourItem.TourNumber < 0)
            {
                validationErrors.Add(new ValidationError(EntityField.Tour_TourNumber, Teldalia.Client.PresentationModel.Properties.Resources.MsgThenumberisinvalid));
            }
             
            // The tour itself is in the list, so two matches mean one other tour shares its
            // number: with numbers 1, 2, 2, either tour numbered 2 fails. This compares across all
            // types in the list.
            if (customTours.Filter(EntityField.Tour_TourNumber, tourItem.TourNumber).Count >= 2)
            {
                validationErrors.Add(new ValidationError(EntityField.Tour_TourNumber, string.Format(Teldalia.Client.PresentationModel.Properties.Resources.MsgThisnumberisalreadyused, tourItem.TourNumber)));
            }

            if (validationErrors.Count > 0)
            {
                this.OnValidationError(validationErrors);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same pass as IsSaveOK, but uses the per-type duplicate rule of IsSaveOK2(Tour).
        /// </summary>
        public bool IsSaveOK2()
        {
            foreach (var tourItem in customTours)
            {
                if (!IsSaveOK2(tourItem))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsSaveOK2(Tour tourItem)
        {
            List<ValidationError> validationErrors = new List<ValidationError>();

            if ((tourItem.TourName == null)
                || (tourItem.TourName.Trim() == string.Empty))
            {
                validationErrors.Add(new ValidationError(EntityField.Tour_TourName, Teldalia.Client.PresentationModel.Properties.Resources.MsgNameisempty));
            }

            if (tourItem.TourNumber < 0)
            {
                validationErrors.Add(new ValidationError(EntityField.Tour_TourNumber, Teldalia.Client.PresentationModel.Properties.Resources.MsgThenumberisinvalid));
            }

            // Duplicates count only among tours of the same type: a Pattern tour 1 and a Swing
            // tour 1 pass, two Swing tours numbered 1 fail.
            var presetTourList = customTours.Filter(EntityField.Tour_TourType, tourItem.TourType);
            presetTourList.Sort(EntityField.Tour_TourNumber);

            if (presetTourList.Filter(EntityField.Tour_TourNumber, tourItem.TourNumber).Count > 1)
            {
                validationErrors.Add(new ValidationError(EntityField.Tour_TourNumber, Teldalia.Client.PresentationModel.Properties.Resources.MsgThenumberisinvalid));
            }

            if (validationErrors.Count > 0)
            {
                this.OnValidationError(validationErrors);
                return false;
            }

            return true;
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Starts a tour of the page's selected type.
        /// </summary>
        public void TourStart(int number)
        {
            TourStart(selectedTourType, number);
        }

        /// <summary>
        /// Does nothing when the device is not connected; otherwise sends the type's start command
        /// with the tour number.
        /// </summary>
        public void TourStart(TourType type, int number)
        {
            if (!IsDeviceConnected)
            {
                return;
            }

            PTZCommand command = ConvertToPTZCommand(type);
            this.VideoManager.ExecutePTZCommand(this.SelectedDevice.ID, command, number);
        }

        /// <summary>
        /// Sends StopTour without a tour number.
        /// </summary>
        public void TourStop(int number)
        {
            if (!IsDeviceConnected)
            {
                return;
            }

            this.VideoManager.ExecutePTZCommand(this.SelectedDevice.ID, PTZCommand.StopTour);
        }

        /// <summary>
        /// Outside Software and None modes it returns an empty list. Otherwise it returns the stops
        /// whose TourID equals the tour's ID, ordered by Sequence, in a new list.
        /// </summary>
        public SortedBindingList<PresetTour> GetSelectedPresets(Tour tour)
        {
            if (!this.IsNoneTour && !this.IsSoftwareTour)
            {
                return new SortedBindingList<PresetTour>();
            }

            SortedBindingList<PresetTour> presetTours = new SortedBindingList<PresetTour>();
            presetTours.AddRange(cameraPresetTours
                .Filter(EntityField.PresetTour_TourID, tour.ID)
                .Sort(EntityField.PresetTour_Sequence));

            return presetTours;
        }

        public void AddPresetsForTour(Tour tour, SortedBindingList<PresetTour> presetTours, List<CameraItem> cameraItems)
        {
            AddPresetsForTour(tour, presetTours, cameraItems, true);
        }

        /// <summary>
        /// With checkTourType true it works only in Software mode; passing false allows it in any
        /// mode.
        /// </summary>
        public void AddPresetsForTour(Tour tour, SortedBindingList<PresetTour> presetTours, List<CameraItem> cameraItems, bool checkTourType)
        {
            if (checkTourType)
            {
                if (!this.IsSoftwareTour)
                {
                    return;
                }
            }

            PresetTour presetTour;

            // Each preset becomes a new stop linked to the tour. It is added to both the caller's
            // list and cameraPresetTours, so tracking records it as added and SaveChanges writes
            // it.
            foreach (CameraItem item in cameraItems)
            {
                presetTour = new PresetTour();
                presetTour.CameraItem = item;
                presetTour.Tour = tour;

                presetTours.Add(presetTour);
                cameraPresetTours.Add(presetTour);
            }

            // Renumbers from 1 in the caller's list order: two existing stops plus one new one
            // give sequences 1, 2, 3.
            int sequence = 1;

            foreach (PresetTour item in presetTours)
            {
                item.Sequence = sequence++;
            }
        }

        public void RemovePresetsForTour(Tour tour, SortedBindingList<PresetTour> presetTours, List<PresetTour> removeItems)
        {
            this.RemovePresetsForTour(tour, presetTours, removeItems, true);
        }

        /// <summary>
        /// Stops are matched by instance, or by PresetTourID when the instance is not in the list,
        /// and only the first match in each list is removed.
        /// </summary>
        public void RemovePresetsForTour(Tour tour, SortedBindingList<PresetTour> presetTours, List<PresetTour> removeItems, bool checkTourType)
        {
            // The same tour type rule as AddPresetsForTour.
            if (checkTourType)
            {
                if (!this.IsSoftwareTour)
                {
                    return;
                }
            }

            foreach (PresetTour removeItem in removeItems)
            {
                foreach (PresetTour item in presetTours)
                {
                    if (IsSameStop(presetTours, item, removeItem))
                    {
                        presetTours.Remove(item);
                        // The break ends the enumeration right after Remove changes the list being
                        // enumerated.
                        break;
                    }
                }

                foreach (PresetTour item in cameraPresetTours)
                {
                    if (IsSameStop(cameraPresetTours, item, removeItem))
                    {
                        cameraPresetTours.Remove(item);
                        break;
                    }
                }
            }

            // Closes the gaps left by the removal: stops with sequences 1, 2, 3, after removing 2,
            // become 1, 2.
            int sequence = 1;

            foreach (PresetTour item in presetTours)
            {
                item.Sequence = sequence++;
            }
        }

        /// <summary>
        /// False when the stop is not in the list, when moving up from the first position, or when
        /// moving down from the last.
        /// </summary>
        public bool CanChangeSequence(SortedBindingList<PresetTour> presetTours, PresetTour curPresetTour, bool withUpper)
        {
            int curIndex = presetTours.IndexOf(curPresetTour);

            if (curIndex < 0)
            {
                return false;
            }

            if (withUpper)
            {
                if (curIndex == 0)
                {
                    return false;
                }
            }
            else
            {
                if (curIndex + 1 >= presetTours.Count)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Swaps the stop with its neighbour by removing both and reinserting them. Moving C up in
        /// A, B, C: after removal A remains, inserting C at 1 and B at 2 gives A, C, B.
        /// </summary>
        public void ChangePresetSequence(SortedBindingList<PresetTour> presetTours, PresetTour curPresetTour, bool withUpper)
        {
            int curIndex = presetTours.IndexOf(curPresetTour);
            int chgIndex = 0;
            PresetTour chgPresetTour = null;

            if (CanChangeSequence(presetTours, curPresetTour, withUpper) == false)
            {
                return;
            }

            if (withUpper)
            {
                chgIndex = curIndex - 1;
                chgPresetTour = presetTours[chgIndex];

                presetTours.Remove(chgPresetTour);
                presetTours.Remove(curPresetTour);

                presetTours.Insert(chgIndex, curPresetTour);
                presetTours.Insert(curIndex, chgPresetTour);
            }
            else
            {
                chgIndex = curIndex + 1;
                chgPresetTour = presetTours[chgIndex];

                presetTours.Remove(chgPresetTour);
                presetTours.Remove(curPresetTour);

                // Moving A down in A, B, C: after removal C remains, inserting B at 0 and A at 1
                // gives B, A, C.
                presetTours.Insert(curIndex, chgPresetTour);
                presetTours.Insert(chgIndex, curPresetTour);
            }

            // Sequence numbers are rewritten from the new order so they match positions again.
            int sequence = 1;

            foreach (PresetTour item in presetTours)
            {
                item.Sequence = sequence++;
            }
        }

        /// <summary>
        /// Updates the same stop in cameraPresetTours, or the first with the same PresetTourID when
        /// that instance is not in the list; if none matches, nothing changes and no event is raised.
        /// </summary>
        public void ChangeDwellTime(PresetTour presetTour, int dwellTime)
        {
            foreach (PresetTour item in cameraPresetTours)
            {
                if (IsSameStop(cameraPresetTours, item, presetTour))
                {
                    item.DwellTime = dwellTime;
                    OnEditableDataChanged();
                    break;
                }
            }
        }
        #endregion ==============  Public Methods ==============

        /// <summary>
        /// When the target instance is in the list, only that instance matches, so stops sharing a
        /// PresetTourID are not confused. A target that is not in the list, such as a clone with
        /// PresetTourID 7, matches the first item with ID 7.
        /// </summary>
        private static bool IsSameStop(IEnumerable<PresetTour> list, PresetTour item, PresetTour target)
        {
            if (ReferenceEquals(item, target))
            {
                return true;
            }

            // Matched by ID only when the target instance itself is not in the list.
            return item.PresetTourID == target.PresetTourID
                && !list.Any(p => ReferenceEquals(p, target));
        }

        #region ==============  Eevents  ==============
        /// <summary>
        /// Marks the page dirty only when IsUnsavedChanges reports something pending.
        /// </summary>
        private void cameraPresetTours_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!IsUnsavedChanges)
            {
                return;
            }

            OnEditableDataChanged();
        }

        private void customTours_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!IsUnsavedChanges)
            {
                return;
            }

            // A TourNumber edited to zero or less is reset to 1: typing 0 leaves the tour numbered
            // 1.
            if (e.ListChangedType == ListChangedType.ItemChanged
                && e.PropertyDescriptor != null
                && e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.Tour_TourNumber))
            {
                if (customTours[e.NewIndex].TourNumber <= 0)
                {
                    customTours[e.NewIndex].TourNumber = 1;
                }
            }

            OnEditableDataChanged();
        }

        /// <summary>
        /// Rows added through the bound list get the next number, the selected camera and the
        /// selected type from CreateTour.
        /// </summary>
        private void customTours_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = CreateTour();
        }
        #endregion ==============  Eevents  ==============

        /// <summary>
        /// Parameter model class for PmodTours.Load method
        /// </summary>
        public class LoadArgs
        {
            private TourType _tourType;
            private Device _device;

            /// <summary>
            /// Constructor of LoadArgs class
            /// </summary>
            /// <param name="type">To load the tour user can choose.</param>
            /// <param name="device">Tour device to load</param>
            public LoadArgs(TourType type, Device device)
            {
                _tourType = type;
                _device = device;
            }

            /// <summary>
            /// Checks only for a device; any tour type, including None, is accepted.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (_device == null)
                    {
                        return false;
                    }

                    return true;
                }
            }

            /// <summary>
            /// Indicated what tour will be loaded
            /// </summary>
            public TourType TourType
            {
                get
                {
                    return _tourType;
                }
            }

            /// <summary>
            /// Indicates what device tour will be loaded.
            /// </summary>
            public Device Device
            {
                get
                {
                    return _device;
                }
            }
        }
    }
}
