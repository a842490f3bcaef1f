using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DrawingControl;
using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Presentation model of a camera's video page: its detection type (disabled, hardware,
    /// software motion, video analytics), the analysis setting with its motion areas and levels,
    /// the motion ignore time and the PTZ camera that tracks what it detects. Edits go to clones
    /// of the camera and its analysis setting until SaveChanges writes them.
    /// </summary>
    public class PmodVideo : PmodPageBase
    {
        /// <summary>
        /// Names of the properties that validation errors refer to.
        /// </summary>
        public enum PropertyNames
        {
            SelectedVASetting,
            TrackingPTZCameraID
        }

        private Camera selectedCamera;
        private VideoAnalysisSetting selectedVASetting;
        private VASetup selectedVADetailSetting;
        private bool vaSettingChanged;

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event EventHandler TrackingCameraChanged;
        public event EventHandler VADetectTypeChanged;
        public event EventHandler SelectedVASettingChanged;
        public event EventHandler CameraVideoSignalChanged;
        public event StreamVideoDataEventHandler StreamVideoDataCaptured;
        public event StreamMetaDataEventHandler StreamMetaDataCaptured;

        public PmodVideo(PmodConfigManager model)
            : base(model)
        {
        }

        #region Properties

        public Device SelectedDevice
        {
            get { return (Device)SelectedEntity; }
        }

        public Camera SelectedCamera
        {
            get { return selectedCamera; }
        }

        public BRANELORConnection Connection
        {
            get { return ConfigManager.Connection; }
        }

        public VideoManager VideoManager
        {
            get { return ConfigManager.VideoManager; }
        }

        public VideoAnalysisSetting SelectedVASetting
        {
            get { return selectedVASetting; }
        }

        public VASetup SelectedVADetailSetting
        {
            get { return selectedVADetailSetting; }
        }

        public VADetectType VADetectType
        {
            get { return selectedCamera == null ? VADetectType.Disable : selectedCamera.VADetectType; }
        }

        public bool IsUnsavedChanges
        {
            get { return selectedCamera != null && (selectedCamera.HasChanged() || vaSettingChanged); }
        }

        public bool SupportVideoAnalysis
        {
            get { return SelectedDevice != null && SelectedDevice.NetworkDeviceModel.SupportVideoAnalysis; }
        }

        public bool SupportIVCP
        {
            get { return selectedCamera != null && selectedCamera.CheckSupportIVCP(); }
        }

        public bool SupportsSWMotionDetection
        {
            get { return SelectedDevice != null && SelectedDevice.StorageServer != null; }
        }

        public bool SupportsHWMotionDetection
        {
            get { return SelectedDevice != null && SelectedDevice.NetworkDeviceModel.SupportsMotionDetection; }
        }

        public bool SupportsVCADectectionLicense
        {
            get { return SelectedDevice != null && SelectedDevice.StorageServer != null && SelectedDevice.StorageServer.SupportsVCADectectionLicense; }
        }

        /// <summary>
        /// True while a recording schedule of the camera records on motion.
        /// </summary>
        public bool IsMotionRecording
        {
            get
            {
                if (SelectedDevice == null) return false;
                foreach (RecordingSchedule schedule in SelectedDevice.Camera.RecordingSchedules)
                {
                    if (schedule.HasMotionInput) return true;
                }
                return false;
            }
        }

        public int TrackingPTZCameraID
        {
            get { return selectedCamera == null ? 0 : selectedCamera.TrackingPTZCameraID; }
            set
            {
                if (selectedCamera.TrackingPTZCameraID == value) return;
                selectedCamera.TrackingPTZCameraID = value;
                if (TrackingCameraChanged != null) TrackingCameraChanged(this, EventArgs.Empty);
            }
        }

        public Camera TrackingPTZCamera
        {
            get { return TrackingPTZCameraID == 0 ? null : DataModel.Cameras.FindByID(TrackingPTZCameraID); }
        }

        /// <summary>
        /// The PTZ cameras other than this one that can follow what it detects.
        /// </summary>
        public SortedBindingList<Device> TrackingCameras
        {
            get
            {
                SortedBindingList<Device> cameras = new SortedBindingList<Device>();
                foreach (Camera camera in DataModel.Cameras)
                {
                    if (camera.ID != selectedCamera.ID && camera.SupportsPTZ)
                        cameras.Add(camera.Device);
                }
                return cameras;
            }
        }

        #region Software motion setting

        public int DetectionLevel
        {
            get { return selectedVADetailSetting == null ? 0 : selectedVADetailSetting.DetectionLevel; }
            set
            {
                if (selectedVADetailSetting == null || selectedVADetailSetting.DetectionLevel == value) return;
                selectedVADetailSetting.DetectionLevel = value;
                ApplyDetailSetting();
                OnPropertyChanged("MotionDetectionExpectPercent");
            }
        }

        public int NoiseMinSize
        {
            get { return selectedVADetailSetting == null ? 0 : selectedVADetailSetting.MinSize; }
            set
            {
                if (selectedVADetailSetting == null || selectedVADetailSetting.MinSize == value) return;
                selectedVADetailSetting.MinSize = value;
                ApplyDetailSetting();
                OnPropertyChanged("MotionDetectionExpectPercent");
            }
        }

        /// <summary>
        /// How readily motion is reported, in percent: a higher sensitivity (5-50) and a smaller
        /// noise filter (40-400) raise it.
        /// </summary>
        public int MotionDetectionExpectPercent
        {
            get
            {
                int sensitivity = Math.Max(0, Math.Min(100, (DetectionLevel - 5) * 100 / 45));
                int noise = Math.Max(0, Math.Min(100, (400 - NoiseMinSize) * 100 / 360));
                return (sensitivity + noise) / 2;
            }
        }

        public int MotionIgnoreTime
        {
            get { return selectedCamera == null ? (int)MotionIgnoreTimeRange.Default : selectedCamera.MotionIgnoreSeconds; }
            set
            {
                if (selectedCamera != null) selectedCamera.MotionIgnoreSeconds = value;
            }
        }

        public int MaximumIgnoreTime
        {
            get { return (int)MotionIgnoreTimeRange.Max; }
        }

        public int MinimumIgnoreTime
        {
            get { return (int)MotionIgnoreTimeRange.Min; }
        }

        #endregion

        #endregion

        protected override void InitPmod()
        {
            VideoManager videoManager = VideoManager;
            if (videoManager != null)
            {
                videoManager.StreamVideoDataCaptured += VideoManager_StreamVideoDataCaptured;
                videoManager.LocalDeviceStatusChanged += VideoManager_LocalDeviceStatusChanged;
            }
        }

        public override void Dispose()
        {
            VideoManager videoManager = VideoManager;
            if (videoManager != null)
            {
                videoManager.StreamVideoDataCaptured -= VideoManager_StreamVideoDataCaptured;
                videoManager.LocalDeviceStatusChanged -= VideoManager_LocalDeviceStatusChanged;
            }
            UnloadCamera();
        }

        public void LoadData(Device device)
        {
            if (device == null || device.Camera == null)
            {
                throw new Exception("Not selected entity");
            }
            UnloadCamera();
            selectedCamera = device.Camera.Clone();
            selectedCamera.PropertyChanged += SelectedCamera_PropertyChanged;
            LoadVASetting();
            SelectedEntity = device;
        }

        /// <summary>
        /// Switches the detection type. Software motion and video analytics need an analysis
        /// setting of their kind: the camera's own one, or a new one made here (saved with the
        /// camera). A user's switch (loading false) is told to the pages; a type forced while a
        /// page loads the camera (loading true) is not.
        /// </summary>
        public void ChangeMotionDetectionType(VADetectType detectType, bool loading)
        {
            if (selectedCamera == null) return;
            bool changed = selectedCamera.VADetectType != detectType;
            selectedCamera.VADetectType = detectType;
            if (detectType == VADetectType.SoftwareMotion || detectType == VADetectType.UDPVCAPCOpen)
            {
                int settingType = detectType == VADetectType.SoftwareMotion
                    ? (int)AnalysisSettingTypeEnum.SoftwareMotionDetection : (int)AnalysisSettingTypeEnum.Default;
                if (selectedVASetting == null || selectedVASetting.AnalysisSettingType != settingType)
                {
                    selectedVASetting = new VideoAnalysisSetting();
                    selectedVASetting.AnalysisSettingType = settingType;
                    selectedVASetting.AnalyzerDataXml = "";
                    if (detectType == VADetectType.SoftwareMotion)
                    {
                        selectedVADetailSetting = new VASetup();
                        selectedVADetailSetting.Channel = selectedCamera.ID;
                        selectedVADetailSetting.DetectionLevel = 10;
                        selectedVADetailSetting.MinSize = 40;
                        ApplyDetailSetting();
                    }
                    else
                    {
                        selectedVADetailSetting = null;
                    }
                    vaSettingChanged = true;
                    if (SelectedVASettingChanged != null) SelectedVASettingChanged(this, EventArgs.Empty);
                }
            }
            if (changed)
            {
                if (!loading && VADetectTypeChanged != null) VADetectTypeChanged(this, EventArgs.Empty);
                OnEditableDataChanged();
            }
        }

        /// <summary>
        /// Stores the areas drawn on a picture of the given size as the motion areas of the
        /// software motion setting.
        /// </summary>
        public void UpdateAnalyzerData(int width, int height, GraphicsList graphicsList)
        {
            if (selectedVADetailSetting == null) return;
            selectedVADetailSetting.Width = width;
            selectedVADetailSetting.Height = height;
            selectedVADetailSetting.VAItems.Clear();
            for (int i = 0; i < graphicsList.Count; i++)
            {
                DrawObject drawObject = graphicsList[i];
                VASetupItem item = new VASetupItem();
                item.VAType = VideoAnalysisTypeEnum.MotionDetection;
                item.ShapeType = ChangeDrawToolTypeToShapeType(drawObject.DrawToolType);
                item.ShapeMergeMethod = VAShapeMergeMethod.Or;
                item.SetVideoAnalysisPoints(drawObject.Points);
                item.Name = drawObject.ObjectTitle;
                selectedVADetailSetting.VAItems.Add(item);
            }
            ApplyDetailSetting();
        }

        /// <summary>
        /// Reloads the analysis setting from the camera, dropping what the configurator held.
        /// </summary>
        public void UpdateVideoAnalysisData()
        {
            if (selectedCamera == null || vaSettingChanged) return;
            LoadVASetting();
        }

        /// <summary>
        /// The video analytics configurator changed its setting: the page has unsaved edits.
        /// </summary>
        public void SetDirtyVCASetting()
        {
            if (selectedVASetting == null) return;
            vaSettingChanged = true;
            OnEditableDataChanged();
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();
            if ((VADetectType == VADetectType.SoftwareMotion || VADetectType == VADetectType.UDPVCAPCOpen) && selectedVASetting == null)
            {
                errors.Add(new ValidationError(PropertyNames.SelectedVASetting.ToString(), Properties.Resources.TrackingSettingsAreNotCompleted));
            }
            if (TrackingPTZCameraID != 0 && TrackingPTZCameraID == selectedCamera.ID)
            {
                errors.Add(new ValidationError(PropertyNames.TrackingPTZCameraID.ToString(), Properties.Resources.SaveFailedWithError));
            }
            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    bool usesSetting = VADetectType == VADetectType.SoftwareMotion || VADetectType == VADetectType.UDPVCAPCOpen;
                    if (usesSetting && selectedVASetting != null && (vaSettingChanged || selectedVASetting.ID <= 0))
                    {
                        if (selectedVASetting.ID <= 0)
                            selectedCamera.VideoAnalysisSettingID = transaction.AddEntity<VideoAnalysisSetting>(selectedVASetting);
                        else
                            transaction.UpdateEntity<VideoAnalysisSetting>(selectedVASetting);
                    }
                    transaction.UpdateEntity<Camera>(selectedCamera);
                    transaction.Commit();
                }
                // The edited copies are now what is stored (an added setting has taken its ID).
                vaSettingChanged = false;
                selectedCamera.ResetChangeFlags();
                if (selectedVASetting != null) selectedVASetting.ResetChangeFlags();
                if (SaveChangesFinished != null) SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            try
            {
                Camera dbCamera = DataModel.Cameras.FindByID(selectedCamera.ID);
                selectedCamera.UpdateChangedFields(selectedCamera.GetChangedFields(dbCamera, false));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            selectedCamera.ResetChangeFlags();
            vaSettingChanged = false;
            LoadVASetting();
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        private void LoadVASetting()
        {
            VideoAnalysisSetting stored = selectedCamera.VideoAnalysisSettingID > 0
                ? DataModel.GetEntityList<VideoAnalysisSetting>().FindByID(selectedCamera.VideoAnalysisSettingID) : null;
            selectedVASetting = stored == null ? null : stored.Clone();
            selectedVADetailSetting = null;
            if (selectedVASetting != null && selectedVASetting.AnalysisSettingType == (int)AnalysisSettingTypeEnum.SoftwareMotionDetection)
            {
                selectedVADetailSetting = VABase.DeserializeFromXml<VASetup>(selectedVASetting.AnalyzerDataXml ?? "") ?? new VASetup();
            }
        }

        private void ApplyDetailSetting()
        {
            selectedVASetting.AnalyzerDataXml = VABase.SerializeToXml<VASetup>(selectedVADetailSetting);
            vaSettingChanged = true;
            OnEditableDataChanged();
        }

        private void UnloadCamera()
        {
            if (selectedCamera != null)
                selectedCamera.PropertyChanged -= SelectedCamera_PropertyChanged;
            selectedCamera = null;
            selectedVASetting = null;
            selectedVADetailSetting = null;
            vaSettingChanged = false;
        }

        private static VAShapeType ChangeDrawToolTypeToShapeType(DrawToolType toolType)
        {
            switch (toolType)
            {
                case DrawToolType.Rectangle:
                    return VAShapeType.Rectangle;
                case DrawToolType.Ellipse:
                    return VAShapeType.Ellipse;
                case DrawToolType.Polygon:
                    return VAShapeType.Polygon;
                default:
                    return VAShapeType.None;
            }
        }

        private void SelectedCamera_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!IsUnsavedChanges) return;
            OnEditableDataChanged();
        }

        /// <summary>
        /// The camera's source connected or disconnected: the edited copy takes the signal state
        /// of the camera in the data model.
        /// </summary>
        private void VideoManager_LocalDeviceStatusChanged(object sender, DeviceStatusChangedEventArgs e)
        {
            Camera camera = selectedCamera;
            if (camera == null || !e.Devices.Exists(d => d.ID == camera.DeviceID)) return;
            camera.HasVideoSignal = SelectedDevice.Camera.HasVideoSignal;
            if (CameraVideoSignalChanged != null) CameraVideoSignalChanged(this, EventArgs.Empty);
        }

        private void VideoManager_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (StreamVideoDataCaptured != null) StreamVideoDataCaptured(this, e);
        }
    }
}
