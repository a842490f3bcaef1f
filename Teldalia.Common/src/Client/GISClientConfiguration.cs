/*
 * Holds the GIS client's map, menu, alarm, video-analytics, service and sound preferences as a
 * single object written to GlobalProperties.GISClientConfigPath. Most settings are auto-properties
 * that persist through their compiler-made backing fields. Three session flags use hand-written
 * fields so they can be left out of the file. CurrentMapType derives the active map from the two
 * current-type properties. SaveOptionsBinarySerialize changes AutoRadarSettings in memory before
 * it writes the whole object.
 */
using Teldalia.Common.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Teldalia.Common.Client
{
  /// <summary>
  /// Saved as a whole with BinaryFormatter. Auto-properties persist through their backing fields.
  /// The three NonSerialized flags below come back false after loading.
  /// </summary>
  [Serializable]
  public class GISClientConfiguration
  {
    /// <summary>
    /// NonSerialized targets fields, so these flags keep explicit backing fields and the
    /// NonDisplay, ReceivedRemoteControl and VisibleRequestAlarmForm properties wrap them instead
    /// of being auto-properties.
    /// </summary>
    [NonSerialized]
    private bool _nonDisplay;
    [NonSerialized]
    private bool _receivedRemoteControl;
    [NonSerialized]
    private bool visibleRequestAlarmForm;

    public bool IsDualDisplayMode { get; set; }

    public GISClientMapType FirstLoadingMap { get; set; }

    public GISClientMapType SecondLoadingMap { get; set; }

    public GISClientMapType Map2DType { get; set; }

    public GISClientMapType Map3DType { get; set; }

    public GISClientMapType CurrentMap2DType { get; set; }

    public GISClientMapType CurrentMap3DType { get; set; }

    /// <summary>
    /// The 2D type wins whenever it is set. The 3D type is returned only when CurrentMap2DType is
    /// None.
    /// </summary>
    public GISClientMapType CurrentMapType
    {
      get
      {
        // The test is against UnDefine. Example: a 2D type in CurrentMap2DType is returned even
        // when CurrentMap3DType is also set. If both are UnDefine, the result is UnDefine.
        if (this.CurrentMap2DType != GISClientMapType.UnDefine)
          return this.CurrentMap2DType;
        else
          return this.CurrentMap3DType;
      }
    }

    public int SplitterPosition { get; set; }

    public int Map2DMode { get; set; }

    public bool IsAutoRadarMove { get; set; }

    public bool IsSearchMenuExpand { get; set; }

    public bool IsBookmarkMenuExpand { get; set; }

    public bool IsFacilityMenuExpand { get; set; }

    public bool IsRadarMenuExpand { get; set; }

    public bool IsCameraMenuExpand { get; set; }

    public bool HideEditModeHeler { get; set; }

    public string RadarAlarmIcon { get; set; }

    public bool NavPaneCollapsed { get; set; }

    public int ProximityPopupWidth { get; set; }

    public int ProximityPopupHeight { get; set; }

    public bool IsViewMarkerTooltip { get; set; }

    /// <summary>
    /// Hide3DLayer, CameraSpeeds and AutoRadarSettings have no initializer, so on a new instance
    /// they are null until a caller assigns a collection. BinaryFormatter writes and restores them
    /// as they are, null included.
    /// </summary>
    public List<string> Hide3DLayer { get; set; }

    public int RadarDetectSpeed { get; set; }

    public bool ShowFacilityInRadar { get; set; }

    public bool IsRemoteControlIgnore { get; set; }

    public bool ShowAirView { get; set; }

    public bool IsMultiSinglePopup { get; set; }

    public bool IsVisibleCameraRange { get; set; }

    public int CameraRange { get; set; }

    public string MobileServerPassword { get; set; }

    /// <summary>
    /// Emptied by SaveOptionsBinarySerialize, so tours are never written to the file.
    /// </summary>
    public List<AutoRadarSetting> AutoRadarSettings { get; set; }

    public Dictionary<int, int> CameraSpeeds { get; set; }

    public int AroundDistance { get; set; }

    public bool NonDisplay
    {
      get
      {
        return this._nonDisplay;
      }
      set
      {
        this._nonDisplay = value;
      }
    }

    public bool ReceivedRemoteControl
    {
      get
      {
        return this._receivedRemoteControl;
      }
      set
      {
        this._receivedRemoteControl = value;
      }
    }

    /// <summary>
    /// Clears AutoRadarSettings in memory before writing. Callers lose their tour list too, not
    /// just the saved copy.
    /// </summary>
    public void SaveOptionsBinarySerialize()
    {
      // Without this null check a new instance would throw here. With a null list, nothing is
      // cleared and null is written.
      if (this.AutoRadarSettings != null)
        this.AutoRadarSettings.Clear();
      // File.Create truncates any existing file, so each save replaces the previous one
      // completely.
      Stream serializationStream = File.Create(GlobalProperties.GISClientConfigPath);
      // Serialize walks every object reachable from this instance, so each type there must be
      // Serializable or the call throws. Emptying AutoRadarSettings first keeps AutoRadarSetting
      // and MapPoint instances out of the stream.
      new BinaryFormatter().Serialize(serializationStream, this);
      // Close flushes buffered bytes and releases the handle, so a later save or load can open the
      // same path.
      serializationStream.Close();
    }

    public bool IsAlarmMove { get; set; }

    public bool IsAutoPopup { get; set; }

    public bool AlarmIgnore { get; set; }

    public bool IsAlarmActivateSpeaker { get; set; }

    public bool IsAlarmActivateMike { get; set; }

    public bool IsAlarmPopupTourStop { get; set; }

    public bool EnableMotionDetected { get; set; }

    public bool EnableVAObjectPresense { get; set; }

    public bool EnableVAObjectEntered { get; set; }

    public bool EnableVAObjectExited { get; set; }

    public bool EnableVAObjectAppear { get; set; }

    public bool EnableVAObjectDisappear { get; set; }

    public bool EnableVAObjectStopped { get; set; }

    public bool EnableVADwell { get; set; }

    public bool EnableVADirectionViolation { get; set; }

    public bool EnableVASpeed { get; set; }

    public bool EnableVARemoved { get; set; }

    public bool EnableVATailgating { get; set; }

    public bool EnableVACameraTamper { get; set; }

    public bool EnableVACrashing { get; set; }

    public bool EnableVAFalling { get; set; }

    public bool EnableLPRServer { get; set; }

    public bool EnableFaceRecognitionServer { get; set; }

    public bool USafetyService { get; set; }

    public int USafetyServicePort { get; set; }

    public bool VESService { get; set; }

    public bool VTalkService { get; set; }

    /// <summary>
    /// Address, port and credential values are stored exactly as assigned, with no checks. A new
    /// instance holds null strings and port 0.
    /// </summary>
    public string VTalkServiceAddress { get; set; }

    public int VTalkServicePort { get; set; }

    public bool UseVTalkMovePreset { get; set; }

    public int VTalkPresetNo { get; set; }

    public string VTalkContainString { get; set; }

    public string VTalkModelType { get; set; }

    public bool VTalkEventReport { get; set; }

    public string VTalkGISUniqueCode { get; set; }

    public bool SmartCenter { get; set; }

    public bool IsMobileAlarmAutoPopup { get; set; }

    public bool IsMobileAlarmMove { get; set; }

    public bool MobileNotifyService { get; set; }

    public string MobileNotifyServiceURL { get; set; }

    public string MobileNotifyServiceID { get; set; }

    public string MobileNotifyServicePW { get; set; }

    public bool VisibleRequestAlarmForm
    {
      get
      {
        return this.visibleRequestAlarmForm;
      }
      set
      {
        this.visibleRequestAlarmForm = value;
      }
    }

    public bool UseAlarmSound { get; set; }

    public bool UseVAAlarmSound { get; set; }

    public int AlarmSoundRepeatCount { get; set; }

    public string AlarmSound { get; set; }

    public string VAAlarmSound { get; set; }

    /// <summary>
    /// Each sound pairs a Use flag with a path string. The two are stored independently, so a flag
    /// can be true while its string is still null.
    /// </summary>
    public bool UseIntroSound { get; set; }

    public string IntroSound { get; set; }

    public bool UseBookmarkSound { get; set; }

    public string BookmarkSound { get; set; }

    public bool UseRadarTrackingSound { get; set; }

    public string RadarTrackingSound { get; set; }
  }
}
