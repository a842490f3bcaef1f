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
        private int maxTrackingGroupCount, maxZoomStep, minZoomStep, maxDelay, minDelay, maxTrackingGroupMemberCount, maxScenarioCount;

        public TrackingModelSetting(MetadataDeviceModelSettingsManager manager)
        {
            maxTrackingGroupCount = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MaxTrackingGroupCount));
            maxZoomStep = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MaxZoomStep));
            minZoomStep = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MinZoomStep));
            maxDelay = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MaxDelay));
            minDelay = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MinDelay));
            maxTrackingGroupMemberCount = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MaxTrackingGroupMemberCount));
            maxScenarioCount = SettingConverter.ToInt(manager.GetSettingValue(MetadataDeviceModelSettingNames.Tracking_MaxScenarioCount));
        }

        public int MaxTrackingGroupCount
        {
            get { return maxTrackingGroupCount; }
        }

        public int MaxZoomStep
        {
            get { return maxZoomStep; }
        }

        public int MinZoomStep
        {
            get { return minZoomStep; }
        }

        public int MaxDelay
        {
            get { return maxDelay; }
        }

        public int MinDelay
        {
            get { return minDelay; }
        }

        public int MaxTrackingGroupMemberCount
        {
            get { return maxTrackingGroupMemberCount; }
        }

        public int MaxScenarioCount
        {
            get { return maxScenarioCount; }
        }
    }

    /// <summary>
    /// Object-tracking settings of one tracking group member (a camera): its base point, the
    /// corners of its base and adjusted edges, and its tracking mode, zoom step and delay. Each
    /// value is read from and written to the member's metadata settings.
    /// </summary>
    public class TrackingMemberSetting
    {
        private MetadataSettingsManager manager;

        public TrackingMemberSetting(MetadataSettingsManager manager)
        {
            this.manager = manager;
        }

        public bool IsTrackingCamera
        {
            get { return SettingConverter.ToBool(manager.GetSettingValue(MetadataSettingNames.TrackingMember_IsTrackingCamera)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_IsTrackingCamera, SettingConverter.FromBool(value)); }
        }

        public int BasePointX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X, SettingConverter.FromInt(value)); }
        }

        public int BasePointY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Y, SettingConverter.FromInt(value)); }
        }

        public int BasePointZ
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Z)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Z, SettingConverter.FromInt(value)); }
        }

        /// <summary>
        /// True when a base point has been stored for the member.
        /// </summary>
        public bool HaveBasePoint
        {
            get { return !string.IsNullOrEmpty(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X)); }
        }

        public int EdgeBaseLeftTopX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseLeftTopY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightTopX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightTopY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightBottomX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseRightBottomY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseLeftBottomX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeBaseLeftBottomY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftTopX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftTopY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightTopX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightTopY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightBottomX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustRightBottomY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_Y, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftBottomX
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_X)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_X, SettingConverter.FromInt(value)); }
        }

        public int EdgeAdjustLeftBottomY
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_Y)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_Y, SettingConverter.FromInt(value)); }
        }

        public bool IsAutoTrackingMode
        {
            get { return SettingConverter.ToBool(manager.GetSettingValue(MetadataSettingNames.TrackingMember_Tracking_AutoMode)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_AutoMode, SettingConverter.FromBool(value)); }
        }

        public int ZoomStep
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_Tracking_ZoomStep)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_ZoomStep, SettingConverter.FromInt(value)); }
        }

        public int DelayTime
        {
            get { return SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_Tracking_DelayTime)); }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_DelayTime, SettingConverter.FromInt(value)); }
        }
    }
}
