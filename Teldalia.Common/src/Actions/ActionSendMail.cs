/*
 * Holds the settings for a mail notice: recipients, sender, subject and body, exposed as bindable
 * string properties. Each property raises PropertyChanged only when its value changes. Custom
 * serialization writes the four strings under fixed keys and reads them back one by one. The
 * private fields are also what ActionBase snapshots and restores during an edit.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Mail notice settings; every string loads as empty when its key is missing, so they are never
    /// null after deserialization.
    /// </summary>
    [Serializable]
    public class ActionSendMail : ActionBase, INotifyPropertyChanged, ISerializable
    {
        // Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public ActionSendMail()
        {
        }

        public ActionSendMail(SerializationInfo info, StreamingContext context)
        {
            // Each key is read in its own try block, so one missing or bad entry does not stop the
            // other three from loading.
            try
            {
                this._To = info.GetString("To");
            }
            catch
            {
                this._To = string.Empty;
            }
            try
            {
                this._From = info.GetString("From");
            }
            catch
            {
                this._From = string.Empty;
            }
            try
            {
                this._Title = info.GetString("Title");
            }
            catch
            {
                this._Title = string.Empty;
            }
            try
            {
                this._Body = info.GetString("Body");
            }
            catch
            {
                this._Body = string.Empty;
            }
        }

        /// <summary>
        /// Protected so subclasses can raise change notices for their own properties.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// These key names must match the ones the deserialization constructor reads, or those
        /// values come back empty.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("To", this._To);
            info.AddValue("From", this._From);
            info.AddValue("Title", this._Title);
            info.AddValue("Body", this._Body);
        }

        /// <summary>
        /// Split keeps empty entries, so "ops; sales ;" gives "ops", "sales" and "" after trimming,
        /// and an empty To gives one empty string.
        /// </summary>
        public string[] GetToAccounts()
        {
            string[] accounts = this._To.Split(new char[] { ';' });
            for (int i = 0; i < accounts.Length; i++)
            {
                accounts[i] = accounts[i].Trim();
            }
            return accounts;
        }

        // Properties
        public override string DisplayText
        {
            get
            {
                // The list shows only the subject, never the recipients.
                return this._Title;
            }
        }

        public string To
        {
            get
            {
                return this._To;
            }
            set
            {
                // String inequality compares contents, so setting an equal string raises no event.
                if (this._To != value)
                {
                    this._To = value;
                    this.OnPropertyChanged("To");
                }
            }
        }

        public string From
        {
            get
            {
                return this._From;
            }
            set
            {
                if (this._From != value)
                {
                    this._From = value;
                    this.OnPropertyChanged("From");
                }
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
                if (this._Title != value)
                {
                    this._Title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        public string Body
        {
            get
            {
                return this._Body;
            }
            set
            {
                if (this._Body != value)
                {
                    this._Body = value;
                    this.OnPropertyChanged("Body");
                }
            }
        }

        // Fields
        public const int MaxLengthTitle = 0x28;
        /// <summary>
        /// The setters do not apply these limits: 0x28 is 40 characters for the title and 80 for
        /// the body.
        /// </summary>
        public const int MaxLengthBody = 80;
        /// <summary>
        /// Initializers give instances built with the parameterless constructor empty strings
        /// rather than null, matching the deserialization fallbacks.
        /// </summary>
        private string _Title = string.Empty;
        private string _Body = string.Empty;
        private string _To = string.Empty;
        private string _From = string.Empty;
    }
}
