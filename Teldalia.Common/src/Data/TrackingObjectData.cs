using System;
using static Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Mutable record with public fields and no initialization, so new instances hold zero, false
    /// and default DateTime.
    /// </summary>
    public class TrackingObjectData
    {
        public int ObjectID;                 //객체 고유 번호 
        public int NoChangeCount;           //검지가 되질 않은 카운트
        public TrackingDirection DirectionX;  //X축 이동 방향 
        public TrackingDirection DirectionY;  //Y축 이동 방향

        public bool bStart;                //트래킹 시작여부
        public int FixCameraID;             //트랙킹 되는 카메라 번호
        public int TrackingStartTime;       //트래킹 시작시간
        public int LastTrackingTime;        //마지막 검지 시간 
        public DateTime FirstOccurTime;      //이상감지 최초시간   
        /// <summary>
        /// In seconds, unlike FirstOccurTime, which holds the same moment as a DateTime.
        /// </summary>
        public int OccurTime;               //최초 이상 검지한 Time (초단위)
        public VCAAnalysisEvent VCAEvent;

        public TrackingObjectData() {}
    }
}
