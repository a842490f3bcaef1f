/*
 * Backs a configuration page that edits per-camera tracking settings for a metadata group device.
 * Load takes a LoadArgs holding the group device and a detail flag. It splits the group's members
 * into the tracking camera and a list of the other cameras, drops any cached settings managers,
 * and selects the device. Choosing a member creates or reuses a settings manager that holds edits
 * in a transaction, and the base point, edge, mode, zoom and delay properties all read and write
 * through the selected member's manager. A ListChanged event from any cached manager marks the
 * page dirty. SaveChanges commits every cached manager, while CancelChanges and Dispose throw them
 * away so that later selections read stored values again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Only metadataSettings_ListChanged sets the dirty flag to true. Load, SaveChanges and
    /// CancelChanges reset it to false.
    /// </summary>
    public class PmodTrackingOptions : PmodPageBase, IEditableItem
    {
        // Member Event
        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// SaveChanges raises this after every manager has committed but before HasChanges is
        /// cleared, so handlers still see IsUnsavedChanges as true.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            // The null check is needed because invoking an event with no subscribers would throw.
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }
        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// CancelChanges raises this after the managers are disposed and the selection is cleared,
        /// so handlers reading the setting properties get the no-selection defaults.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }
        // Member Field
        private List<GenericListItem> staticDevices = new List<GenericListItem>();
        /// <summary>
        /// Holds the device of the group member flagged as the tracking camera, or null when the
        /// last loaded group had none.
        /// </summary>
        private Device trackingDevice;
        private MetadataSettingsManager metadataSettings;
        // A settings manager indexes the settings of the entity it is made for, so each member has
        // its own; metadataSettings is the selected member's.
        private Dictionary<MetadataGroupMember, MetadataSettingsManager> memberSettings = new Dictionary<MetadataGroupMember, MetadataSettingsManager>();
        /// <summary>
        /// Null means no member is selected. Every setting property then returns a default and
        /// ignores writes.
        /// </summary>
        private MetadataGroupMember selectedMetadataMember;
        private bool isDetailSetup;
        private bool hasChanges;

        /// <summary>
        /// No state is prepared here. Load must run before anything that reads SelectedDevice, such
        /// as MinimumZoomStep, because those properties dereference it.
        /// </summary>
        public PmodTrackingOptions(PmodConfigManager model)
            : base(model)
        {
        }
        #region Property
        public Device SelectedDevice
        {
            // A direct cast, so a SelectedEntity that is not a Device throws InvalidCastException,
            // while null passes through as null.
            get { return (Device)SelectedEntity; }
            set { SelectedEntity = value; }
        }
        public List<GenericListItem> StaticDevices
        {
            get { return staticDevices; }
        }
        public Device TrackingDevice
        {
            get { return trackingDevice; }
        }

        protected bool HasChanges
        {
            get { return hasChanges; }
            set
            {
                // PropertyChanged is raised only when the value actually flips.
                if (hasChanges == value) return;
                hasChanges = value;
                OnPropertyChanged("HasChanges");
            }
        }

        public bool IsUnsavedChanges
        {
            get { return HasChanges; }
        }

        public SystemSettingsManager SystemSettings
        {
            get { return DataModel.SystemSettings; }
        }

        public MetadataGroupMember SelectedMetadataMember
        {
            get { return selectedMetadataMember; }
            set 
            {
                // Assigning the member that is already selected does nothing and keeps its
                // manager.
                if (selectedMetadataMember == value) return;
                selectedMetadataMember = value;
                // Every TrackingMemberSetting read and write below goes to this member's manager.
                metadataSettings = null;
                // A member seen before gets its cached manager back, so uncommitted edits survive
                // switching between members. For example, select A and edit it, then select B,
                // then A again: A's pending edits are still there. A null value leaves
                // metadataSettings null.
                if (selectedMetadataMember != null && !memberSettings.TryGetValue(selectedMetadataMember, out metadataSettings))
                {
                    metadataSettings = new MetadataSettingsManager(DataModel, selectedMetadataMember);
                    // Edits are held in a transaction that SaveChanges commits and CancelChanges
                    // discards.
                    metadataSettings.UseTransaction = true;
                    // This subscription is how any edit made through the new manager reaches
                    // HasChanges.
                    metadataSettings.ListChanged += metadataSettings_ListChanged;
                    memberSettings.Add(selectedMetadataMember, metadataSettings);
                }
            }
        }

        public bool IsDetailSetup
        {
            get { return isDetailSetup; }
        }
        #region Base Point
        /// <summary>
        /// Reads 0 and silently drops writes while no member is selected. Getters test the property
        /// and setters test the field, which hold the same value.
        /// </summary>
        public int BasePointX
        {
            get 
            {
                if (SelectedMetadataMember == null) return 0;
                return metadataSettings.TrackingMemberSetting.BasePointX;
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.BasePointX = value;
            }
        }
        public int BasePointY
        {
            get 
            {
                if (SelectedMetadataMember == null) return 0;
                return metadataSettings.TrackingMemberSetting.BasePointY;
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.BasePointY = value;
            }
        }
        public int BasePointZ
        {
            get 
            {
                if (SelectedMetadataMember == null) return 0;
                return metadataSettings.TrackingMemberSetting.BasePointZ;
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.BasePointZ = value;
            }
        }
        #endregion
        #region Zoom Edge
        /// <summary>
        /// Reads Point.Empty, which is (0,0), when no member is selected. The setter writes X and Y
        /// as two separate fields, so setting (120, 45) stores EdgeBaseLeftTopX=120 and then
        /// EdgeBaseLeftTopY=45.
        /// </summary>
        public Point EdgeBaseLeftTop
        {
            get
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeBaseLeftTopX,
                    metadataSettings.TrackingMemberSetting.EdgeBaseLeftTopY);
            }
            set 
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeBaseLeftTopX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeBaseLeftTopY = value.Y;
            }
        }
        public Point EdgeBaseRightTop
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeBaseRightTopX,
                    metadataSettings.TrackingMemberSetting.EdgeBaseRightTopY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeBaseRightTopX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeBaseRightTopY = value.Y;
            }
        }
        public Point EdgeBaseRightBottom
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeBaseRightBottomX,
                    metadataSettings.TrackingMemberSetting.EdgeBaseRightBottomY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeBaseRightBottomX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeBaseRightBottomY = value.Y;
            }
        }
        public Point EdgeBaseLeftBottom
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeBaseLeftBottomX,
                    metadataSettings.TrackingMemberSetting.EdgeBaseLeftBottomY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeBaseLeftBottomX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeBaseLeftBottomY = value.Y;
            }
        }
        #endregion
        #region Adjust Edge
        /// <summary>
        /// The adjust corners follow the same pattern as the zoom-edge corners, but use their own
        /// EdgeAdjust* fields on the member setting.
        /// </summary>
        public Point EdgeAdjustLeftTop
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeAdjustLeftTopX,
                    metadataSettings.TrackingMemberSetting.EdgeAdjustLeftTopY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeAdjustLeftTopX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeAdjustLeftTopY = value.Y;
            }
        }
        public Point EdgeAdjustRightTop
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeAdjustRightTopX,
                    metadataSettings.TrackingMemberSetting.EdgeAdjustRightTopY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeAdjustRightTopX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeAdjustRightTopY = value.Y;
            }
        }
        public Point EdgeAdjustRightBottom
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeAdjustRightBottomX,
                    metadataSettings.TrackingMemberSetting.EdgeAdjustRightBottomY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeAdjustRightBottomX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeAdjustRightBottomY = value.Y;
            }
        }
        public Point EdgeAdjustLeftBottom
        {
            get 
            {
                if (SelectedMetadataMember == null) return Point.Empty;
                return new Point(
                    metadataSettings.TrackingMemberSetting.EdgeAdjustLeftBottomX,
                    metadataSettings.TrackingMemberSetting.EdgeAdjustLeftBottomY);
            }
            set
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.EdgeAdjustLeftBottomX = value.X;
                metadataSettings.TrackingMemberSetting.EdgeAdjustLeftBottomY = value.Y;
            }
        }
        #endregion

        /// <summary>
        /// Reads false when no member is selected.
        /// </summary>
        public bool IsAutoTrackingMode
        {
            get 
            {
                if (SelectedMetadataMember == null) return false;
                return metadataSettings.TrackingMemberSetting.IsAutoTrackingMode;
            }
            set 
            {
                if (selectedMetadataMember == null) return;
                metadataSettings.TrackingMemberSetting.IsAutoTrackingMode = value;
            }
        }
        public int MinimumZoomStep
        {
            // The zoom range comes from the selected device's model tracking settings, not from
            // the member. It is shared by every member of the group.
            get { return SelectedDevice.MetadataDeviceModel.TrackingModelSetting.MinZoomStep; }
        }
        public int MaximumZoomStep
        {
            get { return SelectedDevice.MetadataDeviceModel.TrackingModelSetting.MaxZoomStep; }
        }
        public int ZoomStep
        {
            get 
            {
                // With no member, this reports the bottom of the device's zoom range, so
                // SelectedDevice must still be set. The value is not clamped to the
                // Minimum/Maximum range here.
                if (SelectedMetadataMember == null) return MinimumZoomStep;
                return metadataSettings.TrackingMemberSetting.ZoomStep; 
            }
            set 
            {
                if (SelectedMetadataMember == null) return;
                // Writing an unchanged value is skipped, so the setting is left untouched.
                if (metadataSettings.TrackingMemberSetting.ZoomStep == value) return;
                metadataSettings.TrackingMemberSetting.ZoomStep = value; 
            }
        }

        public int MinimumDelayTime
        {
            // The delay range also comes from the device model's tracking settings rather than
            // from the member.
            get { return SelectedDevice.MetadataDeviceModel.TrackingModelSetting.MinDelay; }
        }
        public int MaximumDelayTime
        {
            get { return SelectedDevice.MetadataDeviceModel.TrackingModelSetting.MaxDelay; }
        }
        public int TrackingDelay
        {
            get
            {
                // With no member, this reports the minimum delay. Like ZoomStep, it skips writes
                // of an unchanged value.
                if (SelectedMetadataMember == null) return MinimumDelayTime;
                return metadataSettings.TrackingMemberSetting.DelayTime;
            }
            set 
            {
                if (SelectedMetadataMember == null) return;
                if (metadataSettings.TrackingMemberSetting.DelayTime == value) return;
                metadataSettings.TrackingMemberSetting.DelayTime = value; 
            }
        }

        protected SortedBindingList<MetadataGroupMember> MetadataGroupMembers
        {
            get { return DataModel.MetadataGroupMembers; }
        }
        #endregion
        /// <summary>
        /// When filter is true, only members that have a base point are kept; when false, every
        /// non-tracking member is kept. For example, a group with A as the tracking camera, B with
        /// a base point and C without one gives [B] filtered or [B, C] unfiltered, and
        /// trackingDevice becomes A's device either way.
        /// </summary>
        private void MakeStaticDevices(Device metadataGroup, bool filter)
        {
            // The list and trackingDevice are both reset here.
            staticDevices.Clear();
            trackingDevice = null;

            // The tracking camera never enters the list. If the group has several tracking members
            // the last one wins. If it has none, trackingDevice stays null.
            foreach (MetadataGroupMember itemMember in metadataGroup.MetadataGroupMembers)
            {
                if (itemMember.TrackingMemberSetting.IsTrackingCamera)
                {
                    trackingDevice = itemMember.Camera.Device;
                    continue;
                }
                if (filter)
                {
                    if (itemMember.TrackingMemberSetting.HaveBasePoint)
                    {
                        staticDevices.Add(new GenericListItem(itemMember.Camera.Device.DisplayText, itemMember));
                    }
                }
                else
                {
                    staticDevices.Add(new GenericListItem(itemMember.Camera.Device.DisplayText, itemMember));
                }
            }
        }
        #region Metadata Settings
        /// <summary>
        /// Disposes the members' managers; a member selected next gets a new one, which reads its
        /// settings as stored (a TrackingMemberSetting holds the values read when it was made).
        /// </summary>
        private void ClearMemberSettings()
        {
            // Every cached manager is disposed, including unsaved ones, so their pending
            // transactions are dropped.
            foreach (MetadataSettingsManager settings in memberSettings.Values)
                settings.Dispose();
            memberSettings.Clear();
            metadataSettings = null;
            // The field is cleared directly rather than through the setter, which would create a
            // manager for a non-null member.
            selectedMetadataMember = null;
        }
        #endregion
        #region Base
        protected override void InitPmod()
        {
        }
        #endregion
        #region IEditableItem Members
        /// <summary>
        /// Commits every manager cached since the last Load or Cancel, not just the selected
        /// member's. The managers stay cached and usable after saving.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // Save Metadata Tracking Settings
                foreach (MetadataSettingsManager settings in memberSettings.Values)
                {
                    // If one manager throws, the managers before it are already committed and the
                    // rest are skipped. SaveChangesFinished is not raised and HasChanges keeps its
                    // value.
                    settings.SaveChanges();
                }

                OnSaveChangesFinished();
                HasChanges = false;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                // The exception is logged and then passed to the base class's error-message event,
                // using the save-failed resource text.
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }
        /// <summary>
        /// Cancelling works by disposing the managers, not by restoring values in place, and it has
        /// no exception handling.
        /// </summary>
        public void CancelChanges()
        {
            // Cancel Metadata Tracking Settings
            ClearMemberSettings();

            OnCancelChangesFinished();
            HasChanges = false;
        }
        #endregion
        #region Method
        /// <summary>
        /// Any argument that is not a LoadArgs, including null, throws. The order matters: the
        /// member lists are rebuilt first, the old managers are dropped next, and SelectedDevice is
        /// set last, so the device switches with no member selected.
        /// </summary>
        public void Load(object objEntity)
        {
            LoadArgs loadArgs = objEntity as LoadArgs;
            if (loadArgs == null) throw new Exception("Not selected entity");

            // Edit
            isAddingNew = false;
            HasChanges = false;

            isDetailSetup = loadArgs.IsDetailSetup;
            // The detail-setup flag doubles as the filter: detail setup lists only members that
            // already have a base point.
            MakeStaticDevices(loadArgs.Device, isDetailSetup);

            // Begin Changes Metadata
            ClearMemberSettings();

            // Refresh Device
            SelectedDevice = loadArgs.Device;
        }
        /// <summary>
        /// Wraps the arguments in a LoadArgs and defers to Load.
        /// </summary>
        public void LoadData(Device device, bool detailSetup)
        {
            Load(new LoadArgs(device, detailSetup));
        }
        #region Validations
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }

            return true;
        }
        #endregion

        public override void Dispose()
        {
            // Disposal only drops the cached managers, discarding any uncommitted edits.
            ClearMemberSettings();
        }
        #region PTZ Control Interface Method
        public void RegisterPTZControl(IPTZControl control)
        {
            // Passes the control straight to the live camera handler of the config manager's video
            // manager.
            ConfigManager.VideoManager.LiveCameraHandler.RegisterPTZControl(control);
        }
        #endregion
        #endregion
        #region Event Handler
        /// <summary>
        /// The sender may be any cached manager, not only the selected one. Changes that arrive
        /// before a device is loaded are ignored.
        /// </summary>
        private void metadataSettings_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null) return;
            HasChanges = true;
            OnEditableDataChanged();
        }
        #endregion
        #region LoadArgs
        /// <summary>
        /// An immutable carrier for the group device and the detail-setup flag that Load reads.
        /// </summary>
        public class LoadArgs
        {
            private Device loadDevice;
            private bool isDetailSetup;

            public LoadArgs(Device device, bool detailSetup)
            {
                loadDevice = device;
                isDetailSetup = detailSetup;
            }

            public Device Device
            {
                get { return loadDevice; }
            }

            public bool IsDetailSetup
            {
                get { return isDetailSetup; }
            }
        }
        #endregion
    }
}
