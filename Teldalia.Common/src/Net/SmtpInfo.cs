/*
 * Holds the settings for an SMTP connection (host, port, optional login and password, sender
 * address and an SSL switch) and records which of them have changed since the last reset. A
 * property setter ignores an unchanged value. Otherwise it stores the value, sets that property's
 * flag and the object-wide flag, and raises PropertyChanged. The flags stay set until
 * ResetChangeFlags clears them all. GetObjectData and the deserialization constructor write and
 * read the same named values, and Clone pairs the two to copy an instance without a stream;
 * equality and hashing use the seven setting values and ignore the flags.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Client;
using System.Runtime.Serialization;

namespace Teldalia.Common.Net
{
    [Serializable]
    public class SmtpInfo : EditableBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable, ITrackChanges
    {
        /// <summary>
        /// Length limits for the string settings; the setters in this class don't check them.
        /// </summary>
        public const int MaxLengthHost = 50;
        public const int MaxLengthLogin = 30;
        public const int MaxLengthPassword = 20;
        public const int MaxLengthFromAddress = 100;

        // Note:  The transient PropertyChanged event handler
        [NonSerialized]
        private PropertyChangedEventHandler _PropertyChanged;

        /// <summary>
        /// Set by any setter that changes a value and cleared only by ResetChangeFlags; unlike the
        /// per-property flags it is also serialized, so a copy keeps it.
        /// </summary>
        private bool _classChanged;
        private string _Host;
        private bool _HostChanged;
        /// <summary>
        /// A new instance starts on port 25, and deserialization falls back to the same number when
        /// no Port value can be read.
        /// </summary>
        private int _Port = 25;
        private bool _PortChanged;
        private bool _UseLogin;
        private bool _UseLoginChanged;
        private string _Login;
        private bool _LoginChanged;
        private string _Password;
        private bool _PasswordChanged;
        private string _FromAddress;
        private bool _FromAddressChanged;
        private bool _EnableSSL;
        private bool _EnableSSLChanged;

        /// <summary>
        /// String settings start as null here, while the deserialization constructor uses empty
        /// strings for absent values, so the two don't compare equal through Equals.
        /// </summary>
        public SmtpInfo()
        {
            ResetChangeFlags();
        }

        // Note:  Deserialization constructor
        public SmtpInfo(SerializationInfo info, StreamingContext context)
        {
            #region "Host "
            
            // Each value is read inside its own try block, so a missing or unreadable entry falls
            // back to a default instead of failing the whole object; the per-property changed
            // flags are not stored and so start false.
            try
            {
                _Host = info.GetString("Host");
            }
            catch
            {
                _Host = "";
            }
            #endregion
            #region "Port "
            
            try
            {
                _Port = info.GetInt32("Port");
            }
            catch
            {
                _Port = 25;
            }
            #endregion
            #region "UseLogin "
            
            try
            {
                _UseLogin = info.GetBoolean("UseLogin");
            }
            catch
            {
                _UseLogin = false;
            }
            #endregion
            #region "Login "
            
            try
            {
                _Login = info.GetString("Login");
            }
            catch
            {
                _Login = "";
            }
            #endregion
            #region "Password "
            
            try
            {
                _Password = info.GetString("Password");
            }
            catch
            {
                _Password = "";
            }
            #endregion
            #region "FromAddress "
            
            try
            {
                _FromAddress = info.GetString("FromAddress");
            }
            catch
            {
                _FromAddress = "";
            }
            #endregion
            #region "EnableSSL "
            
            try
            {
                _EnableSSL = info.GetBoolean("EnableSSL");
            }
            catch
            {
                _EnableSSL = false;
            }
            #endregion

            // Unlike the settings above, ClassChanged is read without a fallback; the value
            // written by GetObjectData restores whether the source had changes that were not yet
            // reset.
            _classChanged = info.GetBoolean("ClassChanged");
        }

        public bool ClassChanged
        {
            get { return _classChanged; }
        }

        public string Host
        {
            get { return _Host; }
            set
            {
                // Assigning the current value returns early, so it neither marks the property
                // changed nor raises PropertyChanged; string settings are compared by value.
                if ((_Host == value))
                {
                    return;
                }
                _Host = value;
                _HostChanged = true;
                // Both flags are set before notifying, so a PropertyChanged handler already sees
                // HasChanged as true.
                _classChanged = true;
                this.OnPropertyChanged("Host");
            }
        }

        public int Port
        {
            get { return _Port; }
            set
            {
                if ((_Port == value))
                {
                    return;
                }
                _Port = value;
                _PortChanged = true;
                _classChanged = true;
                this.OnPropertyChanged("Port");
            }
        }

        public bool UseLogin
        {
            get { return _UseLogin; }
            set
            {
                if ((_UseLogin == value))
                {
                    return;
                }
                _UseLogin = value;
                _UseLoginChanged = true;
                _classChanged = true;
                this.OnPropertyChanged("UseLogin");
            }
        }

        public string Login
        {
            get { return _Login; }
            set
            {
                if ((_Login == value))
                {
                    return;
                }
                _Login = value;
                _LoginChanged = true;
                _classChanged = true;
                this.OnPropertyChanged("Login");
            }
        }

        public string Password
        {
            get { return _Password; }
            set
            {
                if ((_Password == value))
                {
                    return;
                }
                _Password = value;
                _PasswordChanged = true;
                _classChanged = true;
                this.OnPropertyChanged("Password");
            }
        }

        public string FromAddress
        {
            get { return _FromAddress; }
            set
            {
                if ((_FromAddress == value))
                {
                    return;
                }
                _FromAddress = value;
                _FromAddressChanged = true;
                _classChanged = true;
                this.OnPropertyChanged("FromAddress");
            }
        }

        public bool EnableSSL
        {
            get { return _EnableSSL; }
            set
            {
                if ((_EnableSSL == value))
                {
                    return;
                }
                _EnableSSL = value;
                _EnableSSLChanged = true;
                _classChanged = true;
                this.OnPropertyChanged("EnableSSL");
            }
        }

        private void _ResetChangeFlags()
        {
            _classChanged = false;
            _HostChanged = false;
            _PortChanged = false;
            _UseLoginChanged = false;
            _LoginChanged = false;
            _PasswordChanged = false;
            _FromAddressChanged = false;
            _EnableSSLChanged = false;
        }

        /// <summary>
        /// Compares the seven setting values through the properties; change flags and event
        /// subscribers play no part, matching the fields that GetHashCode combines.
        /// </summary>
        private bool _compare(SmtpInfo c2)
        {
            return ((this.Host == c2.Host) && (this.Port == c2.Port) && (this.UseLogin == c2.UseLogin) && (this.Login == c2.Login) && (this.Password == c2.Password) && (this.FromAddress == c2.FromAddress) && (this.EnableSSL == c2.EnableSSL));
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if ((_PropertyChanged != null))
            {
                _PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the object-wide flag, which stays true once any value changes, even if that
        /// value is later set back to what it was, for example Port set to 26 and then to 25.
        /// </summary>
        public bool HasChanged()
        {
            return _classChanged;
        }

        public bool HostChanged()
        {
            return _HostChanged;
        }

        public bool PortChanged()
        {
            return _PortChanged;
        }

        public bool UseLoginChanged()
        {
            return _UseLoginChanged;
        }

        public bool LoginChanged()
        {
            return _LoginChanged;
        }

        public bool PasswordChanged()
        {
            return _PasswordChanged;
        }

        public bool FromAddressChanged()
        {
            return _FromAddressChanged;
        }

        public bool EnableSSLChanged()
        {
            return _EnableSSLChanged;
        }

        /// <summary>
        /// Clears the object-wide flag and all seven per-property flags without touching the values
        /// or raising PropertyChanged.
        /// </summary>
        public void ResetChangeFlags()
        {
            _ResetChangeFlags();
        }

        /// <summary>
        /// Writes the seven settings and the object-wide flag under fixed names that the
        /// deserialization constructor reads back; the per-property flags and subscribers are not
        /// written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            #region "Host "
            
            info.AddValue("Host", _Host);
            #endregion
            #region "Port "
            
            info.AddValue("Port", _Port);
            #endregion
            #region "UseLogin "
            
            info.AddValue("UseLogin", _UseLogin);
            #endregion
            #region "Login "
            
            info.AddValue("Login", _Login);
            #endregion
            #region "Password "
            
            info.AddValue("Password", _Password);
            #endregion
            #region "FromAddress "
            
            info.AddValue("FromAddress", _FromAddress);
            #endregion
            #region "EnableSSL "
            
            info.AddValue("EnableSSL", _EnableSSL);
            #endregion

            info.AddValue("ClassChanged", _classChanged);
        }

        /// <summary>
        /// Copies through GetObjectData and the deserialization constructor without a formatter, so
        /// the copy keeps the values and ClassChanged but has all per-property flags false and no
        /// PropertyChanged subscribers.
        /// </summary>
        public virtual SmtpInfo Clone()
        {
            SerializationInfo info = new SerializationInfo(typeof(SmtpInfo), new FormatterConverter());
            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
            this.GetObjectData(info, context);
            return new SmtpInfo(info, context);
        }

        public static bool operator !=(SmtpInfo c1, SmtpInfo c2)
        {
            return !(c1 == c2);
        }

        public static bool operator ==(SmtpInfo c1, SmtpInfo c2)
        {
            // The casts to object compare references, avoiding a recursive call to this operator;
            // two nulls are equal, and null never equals an instance.
            if ((object)c1 == null) { return ((object)c2 == null); }
            if ((object)c2 == null) { return false; }
            return (c1.Equals(c2));
        }

        public override bool Equals(object obj)
        {
            // A null or non-SmtpInfo argument fails the is test and returns false.
            if (!(obj is SmtpInfo)) { return false; }
            return _compare(((SmtpInfo)obj));
        }

        /// <summary>
        /// Combines the same seven values as Equals with the 17/31 scheme in unchecked arithmetic,
        /// so overflow wraps. Example: with Host null and Port 25, the first step gives 17*31+0 =
        /// 527, then 527*31+25 = 16362.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + (_Host == null ? 0 : _Host.GetHashCode());
                hash = hash * 31 + _Port;
                hash = hash * 31 + (_UseLogin ? 1 : 0);
                hash = hash * 31 + (_Login == null ? 0 : _Login.GetHashCode());
                hash = hash * 31 + (_Password == null ? 0 : _Password.GetHashCode());
                hash = hash * 31 + (_FromAddress == null ? 0 : _FromAddress.GetHashCode());
                hash = hash * 31 + (_EnableSSL ? 1 : 0);
                return hash;
            }
        }

        /// <summary>
        /// Subscribers are held in a field marked NonSerialized, so they are never part of the
        /// serialized data nor carried into a Clone.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes add and remove lock on the instance, so concurrent subscriptions
            // don't lose a delegate during the combine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _PropertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Combine(_PropertyChanged, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _PropertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Remove(_PropertyChanged, value)));
            }
        }
    }
}
