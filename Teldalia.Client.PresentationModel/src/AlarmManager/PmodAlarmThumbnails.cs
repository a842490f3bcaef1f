/*
 * Passes thumbnail-page actions to the view by raising events for a new alarm, a camera selection,
 * a tile size change and a full-screen request. The class keeps no state of its own apart from the
 * event subscribers. Each public method raises its one event synchronously, with this page as
 * sender where the delegate takes one.
 */
using System;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
    /// <summary>
    /// Relays thumbnail actions to the view as events: new alarms, camera selection, tile resizing
    /// and full-screen requests. Each raise is skipped when nobody is subscribed.
    /// </summary>
    public class PmodAlarmThumbnails : PmodAlarmPageBase
    {
        #region Constants

        public const int TotalChannel = 20;

        #endregion

        #region Events

        /// <summary>
        /// Raised only through SelectedCamera, which wraps the chosen event instance in
        /// EventFiredArgs.
        /// </summary>
        public event EventHandler<EventFiredArgs> ChangedSelectedThumbnail;
        protected void OnChangedSelectedThumbnail(EventInstance evt)
        {
            if (ChangedSelectedThumbnail != null)
                ChangedSelectedThumbnail(this, new EventFiredArgs(evt));
        }
        
        /// <summary>
        /// Raised by AddNewAlarm, which passes the new instance to handlers the same way as camera
        /// selection.
        /// </summary>
        public event EventHandler<EventFiredArgs> EventFired;

        /// <summary>
        /// Handlers receive width first, then height.
        /// </summary>
        public event TileSizeChangedHandler TileSizeChanged;

        public event EventHandler FullScreenEvent;
              
        #endregion

        #region Constructor

        public PmodAlarmThumbnails(IRemoteClientPM model)
            : base(model)
        {

        }
       
        #endregion

        #region Public mIports

        public void AddNewAlarm(EventInstance eventInstance)
        {
            if (EventFired != null)
                EventFired(this, new EventFiredArgs(eventInstance));
        }

        public void SelectedCamera(EventInstance eventInstance)
        {
            OnChangedSelectedThumbnail(eventInstance);
        }

        /// <summary>
        /// Width and height are passed to handlers unchecked.
        /// </summary>
        public void SetTileSizeChange(int width, int height)
        {
            if (TileSizeChanged != null)
                TileSizeChanged(width, height);
        }

        public void FullScreen()
        {
            // Sends EventArgs.Empty because a full-screen request carries no data.
            if (FullScreenEvent != null)
                FullScreenEvent(this, EventArgs.Empty);
        }

        #endregion

        #region Public/Interface overrides

        /// <summary>
        /// Releases nothing, so handlers stay subscribed after disposal.
        /// </summary>
        public override void Dispose()
        {           
            
        }

        #endregion
    }
}
