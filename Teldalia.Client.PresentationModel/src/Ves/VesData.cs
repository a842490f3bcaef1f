using System;

namespace Teldalia.Client.PresentationModel.Ves
{
    /// <summary>
    /// One export request of the VES request list (a /root/list element of the web site's XML):
    /// who asked, for which device and time range, under what limits, and its status and files.
    /// VesDataEnum holds the XML element names.
    /// </summary>
    public class VesData
    {
        public enum VesDataEnum
        {
            No, Position, Depart, Team, ID, Name, Phone, ReasonCode, RequestDate, RequestReason, DeviceID,
            StartTime, EndTime, LimitCount, LimitMode, LimitDate, StatusVEI, StatusDisplay, FileName,
            TempFileName, LimitDownLoadDate, RejectReason, EncryptKey, VideoPositionTimeInfo
        }

        public int No { get; set; }
        public string Position { get; set; }
        public string Depart { get; set; }
        public string Team { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string ReasonCode { get; set; }
        public DateTime RequestDate { get; set; }
        public string RequestReason { get; set; }
        public string DeviceID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string LimitCount { get; set; }
        public string LimitMode { get; set; }
        public DateTime LimitDate { get; set; }
        public string StatusVei { get; set; }
        public string StatusDisplay { get; set; }
        public string FileName { get; set; }
        public string TempFileName { get; set; }
        public DateTime LimitDownLoadDate { get; set; }
        public string RejectReason { get; set; }
        public string EncryptKey { get; set; }
        public string VideoPosition { get; set; }
    }
}
