/*
 * Plain data types for a VES service: host settings with separate web and FTP endpoints and
 * credentials, per-item encryption ID, key and reject reason, and a request record that carries
 * user, video time range, limits and a VESStatus. VESHostInfo and VESItem are marked Serializable,
 * so binary serialization can carry them; VESRequestItem and the two enums have no such mark.
 */
using System;

namespace Teldalia.Client.Shared.Export
{
    [Serializable]
    public struct VESHostInfo
    {
        public string VesWebHost;
        public string VesWebManagerID;
        public string VesWebManagerPW;
        public int VesWebPort;

        public string VesFtpHost;
        public string VesFtpID;
        public string VesFtpPW;
        public int VesFtpPort;
    }

    [Serializable]
    public struct VESItem
    {
        public string EncryptID;
        public string EncryptKey;
        public string RejectReason;
    }

    public struct VESRequestItem
    {
        public int SerialNo;
        public string UserID;
        public string UserName;
        public string Phone;
        public string ReasonCode;
        public string ReqReason;
        public string Position;
        public string Depart;
        public string Team;
        public DateTime Date;
        public string VideoID;
        public DateTime VideoStartTime;
        public DateTime VideoEndTime;
        public int LimitCnt;
        public int ModLimit;
        public DateTime LimitDate;
        public VESStatus Status;
        public string OrigFileName;
        public string TmpFileName;
        public string DNLimitDate;
        public string RejectReason;
        public string CryptKey;
    }

    public enum VESResponse
    {
        Sucess,
        Fail
    }

    public enum VESStatus
    {
        /// <summary>
        /// Wait is pinned to 0, so a default VESStatus reads as Wait, including the Status field of
        /// a new VESRequestItem.
        /// </summary>
        Wait = 0,
        Processing,
        Complete,
        Reject,
    }
}
