/*
 * Settings for the recognition admin tool: file-creation search ranges, FTP upload details,
 * digital board words, groups and details, remote power controllers, and morning and afternoon
 * time windows. SaveOptionsBinarySerialize writes the whole object with BinaryFormatter to
 * GlobalProperties.RecognitionAdminToolConfigPath, so every type reachable from its properties
 * must be serializable. The two default-word methods rebuild DigitalBoardWordList, one from three
 * built-in lines and the other from DigitalBoardWordListDefault.
 */
using Teldalia.Common.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class RecognitionAdminToolConfiguration
  {
    public RecognitionAdminToolConfiguration()
    {
    }

    public bool NavPaneCollapsed { get; set; }

    public bool NewCreateFiles { get; set; }

    public string CreateFilePath { get; set; }

    public string CreateGroupNumber { get; set; }

    public DateTime CreateFileStartSearch { get; set; }

    public DateTime CreateFileEndSearch { get; set; }

    public DateTime CreateFileStartSearchTime { get; set; }

    public DateTime CreateFileEndSearchTime { get; set; }

    public DateTime CreateFileStartDuplicationSearch { get; set; }

    public DateTime CreateFileEndDuplicationSearch { get; set; }

    public DateTime CreateFileStartDuplicationSearchTime { get; set; }

    public DateTime CreateFileEndDuplicationSearchTime { get; set; }

    public string CreateFileType { get; set; }

    public int[] CreateFileSearchUser { get; set; }

    public string CreateFileFTPIPAddress { get; set; }

    public int CreateFileFTPPort { get; set; }

    public string CreateFileFTPUserID { get; set; }

    public string CreateFileFTPPassword { get; set; }

    public string CreateFileFTPUploadPath { get; set; }

    public int CreateFileFTPTimeout { get; set; }

    public int CreateFileFTPEncoding { get; set; }

    public List<string> DigitalBoardWordList { get; set; }

    public List<DigitalBoardGroup> DigitalBoardGroupList { get; set; }

    public List<DigitalBoardWordDetail> DigitalBoardWordDetailList { get; set; }

    public List<string> DigitalBoardWordListDefault { get; set; }

    public List<DigitalBoardSendWord> DigitalBoardSendWordList { get; set; }

    public DateTime NormalStartSearch { get; set; }

    public DateTime NormalEndSearch { get; set; }

    public int StatisticsIndex { get; set; }

    public List<RemotePowerController> RemotePowerControllerList { get; set; }

    public DateTime AmStartTime { get; set; }

    public DateTime AmEndTime { get; set; }

    public DateTime PmStartTime { get; set; }

    public DateTime PmEndTime { get; set; }

    public void SetDigitalBoardDefaultWord()
    {
      // A new list replaces the old one, so anything still holding the previous list does not see
      // the defaults.
      this.DigitalBoardWordList = new List<string>();
      this.DigitalBoardWordList.Add("CCTV설치지점에서 반경 100m내외 모든지역은 주.정차시 단속됩니다. ");
      this.DigitalBoardWordList.Add("예시구 CCTV 무인단속은 24시간 운영됩니다. ");
      this.DigitalBoardWordList.Add("운전자가 차량에 탑승하고 있어도 단속됩니다. ");
    }

    public void SetDigitalBoardDefaultWordFromSet()
    {
      this.DigitalBoardWordList = new List<string>();
      // DigitalBoardWordListDefault must be non-null, because foreach over null throws
      // NullReferenceException. The strings are copied into a new list, so the default list itself
      // is not shared.
      foreach (string str in this.DigitalBoardWordListDefault)
        this.DigitalBoardWordList.Add(str);
    }

    public void SaveOptionsBinarySerialize()
    {
      // File.Create overwrites any existing file at the path, so each save replaces the previous
      // one.
      Stream serializationStream = File.Create(GlobalProperties.RecognitionAdminToolConfigPath);
      new BinaryFormatter().Serialize(serializationStream, this);
      serializationStream.Close();
    }
  }
}
