using System;

namespace Teldalia.Servers.Common.Interfaces
{
    /// <summary>
    /// This class provides information from a PTZAbsoluteMove event.
    /// </summary>
    [Serializable]
    public class PTZAbsoluteMoveEventArgs : EventArgs
    {
        /// <summary>
        /// Empty Constructor for Serialization
        /// </summary>
        public PTZAbsoluteMoveEventArgs()
        {
        }

        /// <summary>
        /// Constructor with data for a PTZAbsoluteMove event
        /// </summary>
        /// <param name="deviceID"> ID of device of source of the event</param>
        /// <param name="baseImageWidth">Width of the base image</param>
        /// <param name="baseImageHeight">Height of the base image</param>
        /// <param name="movePointX">This x value is based on pixels and relative to the base image size provide</param>
        /// <param name="movePointY">This y value is based on pixels and relative to the base image size provide</param>
        public PTZAbsoluteMoveEventArgs(int deviceID, int baseImageWidth, int baseImageHeight, int movePointX, int movePointY)
        {
            // Values are stored exactly as given. The point is in pixels of the base image: X 320
            // with width 640 is the horizontal centre.
            this.DeviceID = deviceID;
            this.BaseImageWidth = baseImageWidth;
            this.BaseImageHeight = baseImageHeight;
            // The parameterless constructor and public setters allow serialization across the
            // remoting boundary.
            this.MovePointX = movePointX;
            this.MovePointY = movePointY;
        }

        /// <summary>
        /// ID of camera
        /// </summary>
        public int DeviceID { get; set; }

        /// <summary>
        /// Width of the base image
        /// </summary>
        public int BaseImageWidth { get; set; }

        /// <summary>
        /// Height of the base image
        /// </summary>
        public int BaseImageHeight { get; set; }

        /// <summary>
        /// This x value is based on pixels and relative to the base image size provide
        /// </summary>
        public int MovePointX { get; set; }

        /// <summary>
        /// This y value is based on pixels and relative to the base image size provide
        /// </summary>
        public int MovePointY { get; set; }
    }
}
