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
    /// value is read from the member's metadata settings when the manager makes this object
    /// (MetadataGroupMember.TrackingMemberSetting disposes the manager before its callers read a
    /// value) and written through that manager.
    /// </summary>
    public class TrackingMemberSetting
    {
        private MetadataSettingsManager manager;
        private bool isTrackingCamera, isAutoTrackingMode, haveBasePoint;
        private int basePointX, basePointY, basePointZ, edgeBaseLeftTopX, edgeBaseLeftTopY, edgeBaseRightTopX, edgeBaseRightTopY, edgeBaseRightBottomX, edgeBaseRightBottomY, edgeBaseLeftBottomX, edgeBaseLeftBottomY, edgeAdjustLeftTopX, edgeAdjustLeftTopY, edgeAdjustRightTopX, edgeAdjustRightTopY, edgeAdjustRightBottomX, edgeAdjustRightBottomY, edgeAdjustLeftBottomX, edgeAdjustLeftBottomY, zoomStep, delayTime;

        public TrackingMemberSetting(MetadataSettingsManager manager)
        {
            this.manager = manager;
            isTrackingCamera = SettingConverter.ToBool(manager.GetSettingValue(MetadataSettingNames.TrackingMember_IsTrackingCamera));
            basePointX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X));
            basePointY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Y));
            basePointZ = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Z));
            edgeBaseLeftTopX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_X));
            edgeBaseLeftTopY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_Y));
            edgeBaseRightTopX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_X));
            edgeBaseRightTopY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_Y));
            edgeBaseRightBottomX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_X));
            edgeBaseRightBottomY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_Y));
            edgeBaseLeftBottomX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_X));
            edgeBaseLeftBottomY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_Y));
            edgeAdjustLeftTopX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_X));
            edgeAdjustLeftTopY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_Y));
            edgeAdjustRightTopX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_X));
            edgeAdjustRightTopY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_Y));
            edgeAdjustRightBottomX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_X));
            edgeAdjustRightBottomY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_Y));
            edgeAdjustLeftBottomX = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_X));
            edgeAdjustLeftBottomY = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_Y));
            isAutoTrackingMode = SettingConverter.ToBool(manager.GetSettingValue(MetadataSettingNames.TrackingMember_Tracking_AutoMode));
            zoomStep = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_Tracking_ZoomStep));
            delayTime = SettingConverter.ToInt(manager.GetSettingValue(MetadataSettingNames.TrackingMember_Tracking_DelayTime));
            haveBasePoint = !string.IsNullOrEmpty(manager.GetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X));
        }

        public bool IsTrackingCamera
        {
            get { return isTrackingCamera; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_IsTrackingCamera, SettingConverter.FromBool(value)); isTrackingCamera = value; }
        }

        public int BasePointX
        {
            get { return basePointX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_X, SettingConverter.FromInt(value)); basePointX = value; haveBasePoint = true; }
        }

        public int BasePointY
        {
            get { return basePointY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Y, SettingConverter.FromInt(value)); basePointY = value; }
        }

        public int BasePointZ
        {
            get { return basePointZ; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_BasePoint_Z, SettingConverter.FromInt(value)); basePointZ = value; }
        }

        /// <summary>
        /// True when a base point has been stored for the member.
        /// </summary>
        public bool HaveBasePoint
        {
            get { return haveBasePoint; }
        }

        public int EdgeBaseLeftTopX
        {
            get { return edgeBaseLeftTopX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_X, SettingConverter.FromInt(value)); edgeBaseLeftTopX = value; }
        }

        public int EdgeBaseLeftTopY
        {
            get { return edgeBaseLeftTopY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftTop_Y, SettingConverter.FromInt(value)); edgeBaseLeftTopY = value; }
        }

        public int EdgeBaseRightTopX
        {
            get { return edgeBaseRightTopX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_X, SettingConverter.FromInt(value)); edgeBaseRightTopX = value; }
        }

        public int EdgeBaseRightTopY
        {
            get { return edgeBaseRightTopY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightTop_Y, SettingConverter.FromInt(value)); edgeBaseRightTopY = value; }
        }

        public int EdgeBaseRightBottomX
        {
            get { return edgeBaseRightBottomX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_X, SettingConverter.FromInt(value)); edgeBaseRightBottomX = value; }
        }

        public int EdgeBaseRightBottomY
        {
            get { return edgeBaseRightBottomY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_RightBottom_Y, SettingConverter.FromInt(value)); edgeBaseRightBottomY = value; }
        }

        public int EdgeBaseLeftBottomX
        {
            get { return edgeBaseLeftBottomX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_X, SettingConverter.FromInt(value)); edgeBaseLeftBottomX = value; }
        }

        public int EdgeBaseLeftBottomY
        {
            get { return edgeBaseLeftBottomY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeBase_LeftBottom_Y, SettingConverter.FromInt(value)); edgeBaseLeftBottomY = value; }
        }

        public int EdgeAdjustLeftTopX
        {
            get { return edgeAdjustLeftTopX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_X, SettingConverter.FromInt(value)); edgeAdjustLeftTopX = value; }
        }

        public int EdgeAdjustLeftTopY
        {
            get { return edgeAdjustLeftTopY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftTop_Y, SettingConverter.FromInt(value)); edgeAdjustLeftTopY = value; }
        }

        public int EdgeAdjustRightTopX
        {
            get { return edgeAdjustRightTopX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_X, SettingConverter.FromInt(value)); edgeAdjustRightTopX = value; }
        }

        public int EdgeAdjustRightTopY
        {
            get { return edgeAdjustRightTopY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightTop_Y, SettingConverter.FromInt(value)); edgeAdjustRightTopY = value; }
        }

        public int EdgeAdjustRightBottomX
        {
            get { return edgeAdjustRightBottomX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_X, SettingConverter.FromInt(value)); edgeAdjustRightBottomX = value; }
        }

        public int EdgeAdjustRightBottomY
        {
            get { return edgeAdjustRightBottomY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_RightBottom_Y, SettingConverter.FromInt(value)); edgeAdjustRightBottomY = value; }
        }

        public int EdgeAdjustLeftBottomX
        {
            get { return edgeAdjustLeftBottomX; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_X, SettingConverter.FromInt(value)); edgeAdjustLeftBottomX = value; }
        }

        public int EdgeAdjustLeftBottomY
        {
            get { return edgeAdjustLeftBottomY; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_EdgeAdjust_LeftBottom_Y, SettingConverter.FromInt(value)); edgeAdjustLeftBottomY = value; }
        }

        public bool IsAutoTrackingMode
        {
            get { return isAutoTrackingMode; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_AutoMode, SettingConverter.FromBool(value)); isAutoTrackingMode = value; }
        }

        public int ZoomStep
        {
            get { return zoomStep; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_ZoomStep, SettingConverter.FromInt(value)); zoomStep = value; }
        }

        public int DelayTime
        {
            get { return delayTime; }
            set { manager.SetSettingValue(MetadataSettingNames.TrackingMember_Tracking_DelayTime, SettingConverter.FromInt(value)); delayTime = value; }
        }
    }
}
