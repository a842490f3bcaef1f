/*
 * Plays a list of beeps on a background thread and persists its settings through custom
 * serialization. Play starts BeepPlayRoutine with this instance. The routine repeatedly copies the
 * item list under a lock and sounds each item while RepeatPlay stays true. Stop aborts that
 * thread. Both Stop and the routine's natural end clear isPlaying and raise Stopped. The BeepItems
 * accessors and the worker lock on the list object itself.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Threading;

    [Serializable]
    public class ActionBeep : ActionBase, INotifyPropertyChanged, ISerializable
    {
        // Events
        [field: NonSerialized]
        public event EventHandler Played;
        [field: NonSerialized]
        public event EventHandler Stopped;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public ActionBeep()
        {
        }

        public ActionBeep(SerializationInfo info, StreamingContext context)
        {
            // Each value is read in its own try, so a stream missing RepeatPlay still keeps its
            // beep items. A missing RepeatPlay falls back to true, matching the field default.
            try
            {
                this._RepeatPlay = info.GetBoolean("RepeatPlay");
            }
            catch
            {
                this._RepeatPlay = true;
            }
            try
            {
                this._BeepItems = (List<BeepItem>) info.GetValue("BeepItems", typeof(List<BeepItem>));
            }
            catch
            {
                // Field initializers have already created an empty list here, so a missing or
                // unreadable BeepItems entry leaves the action with no items.
                this._BeepItems.Clear();
            }
        }

        private void OnPlayed()
        {
            if (this.Played != null)
            {
                this.Played(this, EventArgs.Empty);
            }
        }

        private void OnStopped()
        {
            if (this.Stopped != null)
            {
                this.Stopped(this, EventArgs.Empty);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static void BeepPlayRoutine(object objParam)
        {
            ActionBeep beep = objParam as ActionBeep;
            BeepItem item = null;
            int count = 0;
            // RepeatPlay is read only after a full pass, so clearing it lets the current pass
            // finish first.
            do
            {
                BeepItem[] items;
                // The list is copied under the lock so it can be edited during playback; any edits
                // take effect on the next pass.
                lock (beep._BeepItems)
                {
                    items = beep._BeepItems.ToArray();
                }
                count = items.Length;
                // An empty list ends playback, even when RepeatPlay is on.
                if (count <= 0)
                {
                    break;
                }
                for (int i = 0; i < count; i++)
                {
                    item = items[i];
                    if (item != null)
                    {
                        // Console.Beep blocks for the length of the tone. The item's delay is then
                        // slept before the next tone, and null entries are skipped.
                        Console.Beep(item.Frequency, item.Duration);
                        Thread.Sleep(item.Delay);
                    }
                }
            }
            while (beep.RepeatPlay);
            // This runs on the worker thread, so Stopped handlers invoked from here execute off
            // the caller's thread.
            beep.isPlaying = false;
            beep.OnStopped();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("RepeatPlay", this._RepeatPlay);
            info.AddValue("BeepItems", this._BeepItems);
        }

        public bool Play()
        {
            if (this.BeepItems.Count <= 0)
            {
                return false;
            }
            // A second Play aborts any running pass and restarts from the first item.
            if (this.threadBeepPlay != null && this.threadBeepPlay.IsAlive)
            {
                this.threadBeepPlay.Abort();
            }
            this.threadBeepPlay = new Thread(new ParameterizedThreadStart(ActionBeep.BeepPlayRoutine));
            this.isPlaying = true;
            this.threadBeepPlay.Start(this);
            // Played is raised on the caller's thread just after the worker starts, so playback
            // may already be under way.
            this.OnPlayed();
            return true;
        }

        public void Stop()
        {
            if (this.threadBeepPlay != null)
            {
                this.threadBeepPlay.Abort();
                this.isPlaying = false;
                this.OnStopped();
            }
        }

        // Properties
        public override string DisplayText
        {
            get
            {
                // Joins the item texts with slashes; for example, two items shown as A and B give
                // A/B. An empty list gives an empty string.
                string text = "";
                foreach (BeepItem item in this._BeepItems)
                {
                    if (text.Length > 0)
                    {
                        text = text + "/";
                    }
                    text = text + item.DisplayText;
                }
                return text;
            }
        }

        public bool RepeatPlay
        {
            get
            {
                return this._RepeatPlay;
            }
            set
            {
                if (this._RepeatPlay != value)
                {
                    this._RepeatPlay = value;
                    this.OnPropertyChanged("RepeatPlay");
                }
            }
        }

        public List<BeepItem> BeepItems
        {
            get
            {
                lock (this._BeepItems)
                {
                    return this._BeepItems;
                }
            }
            set
            {
                lock (this._BeepItems)
                {
                    // The items are copied to an array before Clear, so assigning the list its own
                    // instance keeps the items instead of emptying them.
                    BeepItem[] items = value.ToArray();
                    this._BeepItems.Clear();
                    foreach (BeepItem item in items)
                    {
                        this._BeepItems.Add(item);
                    }
                }
                this.OnPropertyChanged("BeepItems");
            }
        }

        public bool IsPlaying
        {
            get
            {
                return this.isPlaying;
            }
        }

        // Fields
        public const int MaxBeepItemCount = 10;
        [NonSerialized]
        private Thread threadBeepPlay;
        private bool _RepeatPlay = true;
        [NonSerialized]
        private bool isPlaying;
        private List<BeepItem> _BeepItems = new List<BeepItem>();
    }
}
