/*
 * Carries the time range of a bookmark request to event handlers, together with the object it
 * concerns. One constructor records a display control and the other records a camera, so only one
 * of RelatedDisplayControl and RelatedCamera is set and the other stays null. Handlers have to
 * check which one is present.
 */
#region using directives

using System;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Client.Shared.Commands
{
    public class BookmarkCommandArgs:System.EventArgs
    {
        private DateTime _startTime;
        private DateTime _endTime;
        private IDisplayControl _relatedDisplayControl;
        private Camera _relatedCamera;

        /// <summary>
        /// Used when the bookmark comes from a display control, so RelatedCamera returns null.
        /// </summary>
        public BookmarkCommandArgs(DateTime startTime, DateTime endTime, IDisplayControl displayControl)
        {
            _startTime = startTime;
            _endTime = endTime;
            _relatedDisplayControl = displayControl;
        }
        /// <summary>
        /// Used when the bookmark comes from a camera, so RelatedDisplayControl returns null.
        /// </summary>
        public BookmarkCommandArgs(DateTime startTime, DateTime endTime, Camera camera)
        {
            _startTime = startTime;
            _endTime = endTime;
            _relatedCamera = camera;
        }

        public DateTime StartTime
        {
            get 
            { 
                return _startTime; 
            }
        }

        public DateTime EndTime
        {
            get 
            { 
                return _endTime; 
            }
        }

        public IDisplayControl RelatedDisplayControl
        {
            get 
            { 
                return _relatedDisplayControl; 
            }
        }

        public Camera RelatedCamera
        {
            get 
            { 
                return _relatedCamera; 
            }
        }
    }
}
