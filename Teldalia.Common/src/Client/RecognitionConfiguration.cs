/*
 * Serializable recognition settings covering layout and display options, database and
 * network-folder access for an external program, automatic duplicate handling and an LPR server
 * connection. It also declares the enums those settings use. Reference-type properties such as
 * AbsolutePositionZoomParam and the address strings stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class RecognitionConfiguration
  {
    public RecognitionConfiguration()
    {
    }

    public Dictionary<int, int> AbsolutePositionZoomParam { get; set; }

    public int SplitterPosition { get; set; }

    public bool AllCameraTitleVisible { get; set; }

    public Color PictureTimeErrorColor { get; set; }

    /// <summary>
    /// Nullable, so null is a third state, distinct from false, that readers must handle.
    /// </summary>
    public bool? UseRecognitionModule { get; set; }

    public bool UseAutoViewLayout { get; set; }

    public int AutoViewLayoutID { get; set; }

    public bool UseExternalProgram { get; set; }

    public string RecognitionExternalDBAddress { get; set; }

    public string RecognitionExternalDBID { get; set; }

    public string RecognitionExternalDBPassword { get; set; }

    public int RecognitionExternalDBPort { get; set; }

    public string RecognitionExternalDBName { get; set; }

    public RecognitionConfiguration.RecognitionExternalProgramType RecognitionExternalType { get; set; }

    public string RecognitionExternalNetworkFolder { get; set; }

    public string RecognitionExternalNetworkFolderID { get; set; }

    public string RecognitionExternalNetworkFolderPW { get; set; }

    public int AutoDisregardAreaPrecent { get; set; }

    public bool DisplayCenterCross { get; set; }

    public bool DisplayVehicleDetection { get; set; }

    public bool ShowAutoRecogOSDInfo { get; set; }

    public RecognitionConfiguration.AutoDuplicateType AllowAutoDuplicate { get; set; }

    public int AllowAutoDuplicateTime { get; set; }

    public int AutoCompletedMatchingRate { get; set; }

    public bool EnableSameAreaSettings { get; set; }

    public int SameCarNumberRate { get; set; }

    public int SameAreaCompareTime { get; set; }

    public bool UseLPRServer { get; set; }

    public RecognitionConfiguration.RecognitionLPRType RecognitionLPRServerType { get; set; }

    public string RecognitionLPRServerAddress { get; set; }

    /// <summary>
    /// The LPR port is kept as a string, unlike RecognitionExternalDBPort, so any numeric use needs
    /// parsing.
    /// </summary>
    public string RecognitionLPRServerPort { get; set; }

    public string RecognitionLPRServerNetworkFolder { get; set; }

    public string RecognitionLPRServerNetworkFolderID { get; set; }

    public string RecognitionLPRServerNetworkFolderPW { get; set; }

    /// <summary>
    /// Four ints for one pan, tilt, zoom and focus position; as a struct it is copied on
    /// assignment.
    /// </summary>
    [Serializable]
    public struct AbsolutePosition
    {
      public int PanValue;
      public int TiltValue;
      public int ZoomValue;
      public int FocusValue;
    }

    /// <summary>
    /// Explicit numbers fix each member's value, which matters wherever these values are stored as
    /// numbers.
    /// </summary>
    public enum AutoDuplicateType
    {
      Allow = 0,
      Disregard = 1,
      PartAllow = 2,
    }

    public enum RecognitionExternalProgramType
    {
      UnDefine = 0,
      HanilSTM = 1,
    }

    public enum RecognitionLPRType
    {
      UnDefine = 0,
      ArrearServer = 1,
      LPRServer = 2,
    }
  }
}
