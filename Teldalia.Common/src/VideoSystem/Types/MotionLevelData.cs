using System;

namespace Teldalia.Common.VideoSystem.Types
{
    /// <summary>
    /// Motion statistics for one period. Nothing here keeps AvgMotionLevel consistent with
    /// TotalMotionLevel and the counts; callers have to set each value themselves.
    /// </summary>
    public class MotionLevelData
    {
        // 장시간 감지되지 않았을 시 첫 감지동작이 일어나지 않는 현상 수정을 위해
        // 이벤트 동작 시간을 추가
        private DateTime motionDateTime;

        private int motionFrameCount;
        private int motionMaxLevel;
        private int motionAvgLevel;

        private int motionDetectedCount;
        private int motionTotalLevel;

        /// <summary>
        /// All fields start at zero and DateTime at DateTime.MinValue until a caller sets them.
        /// </summary>
        public MotionLevelData() { }

        // 장시간 감지되지 않았을 시 첫 감지동작이 일어나지 않는 현상 수정을 위해
        // 이벤트 동작 시간을 추가
        public DateTime DateTime
        {
            get { return this.motionDateTime; }
            set { this.motionDateTime = value; }
        }       

        public int FrameCount
        {
            get { return this.motionFrameCount; }
            set { this.motionFrameCount = value; }
        }

        public int MaxMotionLevel
        {
            get { return this.motionMaxLevel; }
            set { this.motionMaxLevel = value; }
        }

        public int AvgMotionLevel
        {
            get { return this.motionAvgLevel; }
            set { this.motionAvgLevel = value; }
        }

        public int MotionDetectedCount
        {
            get { return this.motionDetectedCount; }
            set { this.motionDetectedCount = value; }
        }

        public int TotalMotionLevel
        {
            get { return this.motionTotalLevel; }
            set { this.motionTotalLevel = value; }
        }
    }
}
