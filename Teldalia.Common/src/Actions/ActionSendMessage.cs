/*
 * Holds a message action's title and contents, shows the title as its display text, and persists
 * both strings through ISerializable.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [Serializable]
    public class ActionSendMessage : ActionBase, INotifyPropertyChanged, ISerializable
    {
        // Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public ActionSendMessage()
        {
        }

        public ActionSendMessage(SerializationInfo info, StreamingContext context)
        {
            // A missing or unreadable Title or Contents becomes an empty string, matching the
            // field initializers.
            try
            {
                this._Title = info.GetString("Title");
            }
            catch
            {
                this._Title = "";
            }
            try
            {
                this._Contents = info.GetString("Contents");
            }
            catch
            {
                this._Contents = "";
            }
        }

        /// <summary>
        /// This is protected, unlike in the other actions, and GetObjectData is virtual. A derived
        /// message action can therefore raise its own property changes and add serialized values.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Title", this._Title);
            info.AddValue("Contents", this._Contents);
        }

        // Properties
        public override string DisplayText
        {
            get
            {
                // An empty title gives empty display text.
                return this._Title;
            }
        }

        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                // String inequality compares text, so assigning an equal string raises no event.
                if (this._Title != value)
                {
                    this._Title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        public string Contents
        {
            get
            {
                return this._Contents;
            }
            set
            {
                if (this._Contents != value)
                {
                    this._Contents = value;
                    this.OnPropertyChanged("Contents");
                }
            }
        }

        // Fields
        public const int MaxLengthTitle = 0x28;
        public const int MaxLengthMessage = 80;
        private string _Title = string.Empty;
        private string _Contents = string.Empty;
    }
}
