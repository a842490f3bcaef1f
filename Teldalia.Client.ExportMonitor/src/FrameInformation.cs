/*
 * Holds a frame count and the time of the previous frame as a plain mutable pair. The
 * parameterless constructor chains through the others, which gives a count of 1 and a time of
 * DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Client.ExportMonitor
{
    public class FrameInformation
    {
        // 楨速
        private uint frameCount;

        // 上一個frame所花的時間
        private DateTime prevFrameTime;

        #region 建構元
        
        /// <summary>
        /// 建構元
        /// </summary>
        public FrameInformation()
            : this(1)
        {
        }

        /// <summary>
        /// 建構元
        /// </summary>
        /// <param name="_frameCount"></param>
        public FrameInformation(uint _frameCount)
            : this(_frameCount, DateTime.MinValue)
        {
        }

        /// <summary>
        /// 建構元
        /// </summary>
        /// <param name="_frameCount">楨速</param>
        /// <param name="_prevFrameTime">上一個frame所花的時間</param>
        public FrameInformation(uint _frameCount, DateTime _prevFrameTime)
        {
            this.frameCount = _frameCount;
            this.prevFrameTime = _prevFrameTime;
        }
        #endregion



        #region interface

        // 楨速
        public uint FrameCount
        {
            get { return this.frameCount; }
            set
            {
                // The inequality check only skips a redundant write: setting an equal value
                // changes nothing, and no change notification is raised either way.
                if (frameCount != value)
                    frameCount = value;
            }
        }

        // 上一個frame所花的時間
        public DateTime PrevFrameTime
        {
            get { return prevFrameTime; }
            set
            {
                // Works like the FrameCount setter: an equal value is simply not written again,
                // and nothing else happens on assignment.
                if (prevFrameTime != value)
                    prevFrameTime = value;
            }
        }
        #endregion
        

    }
}
