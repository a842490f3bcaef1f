using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Metadata
{
    /// <summary>
    /// Object-tracking settings of a tracking group (a device), kept by its device settings.
    /// </summary>
    public class TrackingGroupSetting
    {
        private DeviceSettingsManager manager;

        public TrackingGroupSetting(DeviceSettingsManager manager)
        {
            this.manager = manager;
        }
    }

    /// <summary>
    /// Object-tracking limits of a metadata device model, read from its model settings when the
    /// manager makes this object (MetadataDeviceModel.TrackingModelSetting disposes the manager
    /// before its callers read a limit).
    /// </summary>
    public class TrackingModelSetting
    {
        // The model's values as read when the manager made this object.
        private Dictionary<MetadataDeviceModelSettingNames, string> values = new Dictionary<MetadataDeviceModelSettingNames, string>();

        public TrackingModelSetting(MetadataDeviceModelSettingsManager manager)
        {
            foreach (MetadataDeviceModelSettingNames setting in Enum.GetValues(typeof(MetadataDeviceModelSettingNames)))
                values[setting] = manager.GetSettingValue(setting);
        }

        public int MaxTrackingGroupCount
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MaxTrackingGroupCount]); }
        }

        public int MaxZoomStep
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MaxZoomStep]); }
        }

        public int MinZoomStep
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MinZoomStep]); }
        }

        public int MaxDelay
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MaxDelay]); }
        }

        public int MinDelay
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MinDelay]); }
        }

        public int MaxTrackingGroupMemberCount
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MaxTrackingGroupMemberCount]); }
        }

        public int MaxScenarioCount
        {
            get { return SettingConverter.ToInt(values[MetadataDeviceModelSettingNames.Tracking_MaxScenarioCount]); }
        }
    }

    /// <summary>
    /// Object-tracking settings of one tracking group member (a camera): its base point, the
    /// corners of its base and adjusted edges, and its tracking mode, zoom step and delay. Each
    /// value is read from the member's metadata settings when the manager makes this object
    /// (MetadataGroupMember.TrackingMemberSetting disposes the manager before its callers read a
    /// value) and written through that manager.
    /// </summary>
    public class TrackingMemberSetting
    {
        private MetadataSettingsManager manager;
        // The member's values as read when the manager made this object, and as set since.
        private Dictionary<MetadataSettingNames, string> values = new Dictionary<MetadataSettingNames, string>();

        public TrackingMemberSetting(MetadataSettingsManager manager)
        {
            this.manager = manager;
            foreach (MetadataSettingNames setting in Enum.GetValues(typeof(MetadataSettingNames)))
                values[setting] = manager.GetSettingValue(setting);
        }

        private void SetSettingValue(MetadataSettingNames setting, string value)
        {
            manager.SetSettingValue(setting, value);
            values[setting] = value;
        }

        public bool IsTrackingCamera
        {
            get { return SettingConverter.ToBool(values[MetadataSettingNames.TrackingMember_IsTrackingCamera]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_IsTrackingCamera, SettingConverter.FromBool(value)); }
        }

        public int BasePointX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_BasePoint_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X, SettingConverter.FromInt(value)); }
        }

        public int BasePointY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_BasePoint_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Y, SettingConverter.FromInt(value)); }
        }

        public int BasePointZ
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_BasePoint_Z]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Z, SettingConverter.FromInt(value)); }
        }

        /// <summary>
        /// True when a base point has been stored for the member.
        /// </summary>
        public bool HaveBasePoint
        {
            get { return !string.IsNullOrEmpty(values[MetadataSettingNames.TrackingMember_BasePoint_X]); }
        }

        public int EdgeBaseLeftTopX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseLeftTopY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightTopX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_RightTop_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightTopY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_RightTop_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightBottomX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightBottomY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseLeftBottomX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseLeftBottomY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftTopX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftTopY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightTopX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightTopY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightBottomX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightBottomY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftBottomX
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_X]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftBottomY
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_Y]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_Y, SettingConverter.FromInt(value)); }
        }

        public bool IsAutoTrackingMode
        {
            get { return SettingConverter.ToBool(values[MetadataSettingNames.TrackingMember_Tracking_AutoMode]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_AutoMode, SettingConverter.FromBool(value)); }
        }

        public int ZoomStep
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_Tracking_ZoomStep]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_ZoomStep, SettingConverter.FromInt(value)); }
        }

        public int DelayTime
        {
            get { return SettingConverter.ToInt(values[MetadataSettingNames.TrackingMember_Tracking_DelayTime]); }
            set { SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_DelayTime, SettingConverter.FromInt(value)); }
        }
    }
}
