/*
 * Immutable event data holding a tracking position number with pan, tilt, zoom and focus values,
 * set once by the constructor. A value counts as valid when it is zero or more, and IsSuccess
 * combines the pan, tilt and zoom checks.
 */
using System;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class TrackingPositionEventArgs : EventArgs
    {
        #region Member Variables

        private int positionNumber;
        private int panValue;
        private int tiltValue;
        private int zoomValue;
        private int focusValue;
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every value at 0, which passes IsValid, so IsSuccess is true for an instance
        /// built this way.
        /// </summary>
        public TrackingPositionEventArgs()
        {
        }

        public TrackingPositionEventArgs(int position, int pan, int tilt, int zoom, int focus)
        {
            positionNumber = position;
            panValue = pan;
            tiltValue = tilt;
            zoomValue = zoom;
            focusValue = focus;
        }
        #endregion
       
        public int PositionNumber
        {
            get { return positionNumber; }
        }

        #region Pan
        public int Pan
        {
            get { return panValue; }
        } 
        
        public bool IsValidPan
        {
            get { return IsValid(panValue); }
        }
        #endregion

        #region Tilt
        public int Tilt
        {
            get { return tiltValue; }
        } 
        
        public bool IsValidTilt
        {
            get { return IsValid(tiltValue); }
        }
        #endregion

        #region Zoom
        public int Zoom
        {
            get { return zoomValue; }
        }   
        

        public bool IsValidZoom
        {
            get { return IsValid(zoomValue); }
        } 
        #endregion

        #region Focus

        public int Focus
        {
            get { return focusValue; }
        }
        
        public bool IsValidFocus
        {
            get { return IsValid(focusValue); }
        } 
        #endregion

        /// <summary>
        /// Focus is not checked; for example (1, 10, 5, 3, -4) gives true, while tilt -1 instead of
        /// 5 gives false.
        /// </summary>
        public bool IsSuccess
        {
            get { return IsValidPan && IsValidTilt && IsValidZoom; }
        }

        #region Private function

        /// <summary>
        /// Negative values are invalid, so -1 fails while 0 passes.
        /// </summary>
        protected bool IsValid(int value)
        {
            return value >= 0;
        }

        #endregion
    }
}
