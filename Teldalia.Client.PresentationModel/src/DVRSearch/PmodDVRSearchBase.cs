/*
 * Presentation model base for a DVR search view that holds a search time, a play mode and a speed,
 * and reads the connection, data model and video manager from the main client model it wraps. A
 * private DVRSearchCommands instance is exposed as CommandsModel. Its CommandExecuted event is
 * routed through DefCommandProc and re-raised to this object's own subscribers, with this object
 * as sender. SearchTime and PlayMode raise their change events only when the stored value actually
 * changes.
 */
using System;
using System.ComponentModel;

using Teldalia.Common;
using Teldalia.SharedResources;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.PresentationModel.DVRSearch
{
    //-----------------------------------------------------------------------------
    public class PmodDVRSearchBase :
        IPresentationModel,
        INotifyPropertyChanged,
        IDisposable
    {
        public enum DVRPlayMode
        {
            Stop,
            Play,
            Backplay,
        }

        private IClientMainPM clientMainPM;
        /// <summary>
        /// Starts at the local clock time when the object is built, so a view reads a real time
        /// before anything sets it.
        /// </summary>
        private DateTime searchTime = DateTime.Now;
        /// <summary>
        /// Defaults to Stop, the first enum member with value 0.
        /// </summary>
        private DVRPlayMode playMode;
        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        private int speed;
        //---------------------------------------------------------
        private DVRSearchCommands dvrSearchCommands = new DVRSearchCommands();
        //---------------------------------------------------------

        public PmodDVRSearchBase(IRemoteClientPM model)
        {
            // Connection, DataModel and VideoManager all read through this field, so a null model
            // makes those getters throw NullReferenceException.
            clientMainPM = model;


            // Hooking this in the constructor routes every command run on dvrSearchCommands
            // through DefCommandProc and then to this class's CommandExecuted subscribers.
            dvrSearchCommands.CommandExecuted +=
                new CommandEventHandler( DefCommandProc );
        }

        //-----------------------------------------------------------------------------
        public virtual IClientMainPM ClientMainModel
        {
            get { return clientMainPM; }
            // Swapping the model changes what the delegating getters return from then on, but no
            // change event is raised.
            set { clientMainPM = value; }
        }

        public virtual  BRANELORConnection Connection
        {
            get { return clientMainPM.Connection; }
        }

        public virtual DataModel DataModel
        {
            get { return clientMainPM.DataModel; }
        }

        public virtual VideoManager VideoManager
        {
            get { return clientMainPM.VideoManager; }
        }

        public ICommandsModel CommandsModel
        {
            get { return dvrSearchCommands; }
        }

        public DateTime SearchTime
        {
            get { return searchTime; }
            set
            {
                // Returning early on an equal value means ChangedSearchTimeEvent fires only on
                // real changes, so setting the same time twice notifies once.
                if (searchTime == value) return;

                searchTime = value;
               OnChangedSearchTimeEvent();
            }
        }

        public DVRPlayMode PlayMode
        {
            get { return playMode; }
            set
            {
                // Same guard as SearchTime, so ChangedPlayModeEvent fires only when the mode
                // really changes.
                if (playMode == value) return;
                playMode = value;
              OnChangedPlayMode();
            }
        }

        public int Speed
        {
            get { return speed; }
            set { 
                // Any int is stored without a range check or a change notification.
                speed = value;
            }
        }

        //-----------------------------------------------------------------------------
        protected virtual void DefCommandProc(object sender, CommandEventArgs e)
        {
            // Subclasses can override this to handle a command before or instead of forwarding it.
            OnCommandExecuted(e);
        }

        //---------------------------------------------------------

        public event CommandEventHandler CommandExecuted;

        protected virtual void OnCommandExecuted(CommandEventArgs e)
        {
            // Raising a null delegate would throw, so the method returns when nobody has
            // subscribed.
            if (CommandExecuted == null) return;
            CommandExecuted(this, e);
        }

        //-----------------------------------------------------------------------------
        public event EventHandler ChangedPlayModeEvent;

        private void OnChangedPlayMode()
        {
            if (ChangedPlayModeEvent != null)
            {
                ChangedPlayModeEvent(this, EventArgs.Empty);
            }
        }

        //-----------------------------------------------------------------------------

        public event EventHandler ChangedSearchTimeEvent;

        private void OnChangedSearchTimeEvent()
        {
            if (ChangedSearchTimeEvent != null)
            {
                ChangedSearchTimeEvent(this, EventArgs.Empty);
            }
        }

        //-----------------------------------------------------------------------------

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null) return;

            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        //-----------------------------------------------------------------------------
        public void Dispose()
        {
        }
        //-----------------------------------------------------------------------------

    }
    //-----------------------------------------------------------------------------
}
