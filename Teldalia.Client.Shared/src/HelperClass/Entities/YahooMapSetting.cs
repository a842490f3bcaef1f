using System;
using System.ComponentModel;
using Teldalia.Common.Client;
using Teldalia.Common.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// The web map's address, version and key, kept in the system settings as
    /// "YahooMapSetting.&lt;name&gt;" (the keys the map controller reads). Every web map provider
    /// uses it. A setter marks the setting changed until ResetChangeFlags.
    /// </summary>
    [Serializable]
    public class YahooMapSetting : EditableBase, INotifyPropertyChanged, ITrackChanges, IWebMapSetting
    {
        string _MapAddress = string.Empty;
        string _MapVersion = string.Empty;
        string _MapKey = string.Empty;
        bool _EntityChanged = false;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            _EntityChanged = true;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        public string MapAddress
        {
            get { return _MapAddress; }
            set
            {
                if (_MapAddress == value) return;
                _MapAddress = value;
                OnPropertyChanged("MapAddress");
            }
        }

        public string MapVersion
        {
            get { return _MapVersion; }
            set
            {
                if (_MapVersion == value) return;
                _MapVersion = value;
                OnPropertyChanged("MapVersion");
            }
        }

        public string MapKey
        {
            get { return _MapKey; }
            set
            {
                if (_MapKey == value) return;
                _MapKey = value;
                OnPropertyChanged("MapKey");
            }
        }

        public bool HasChanged()
        {
            return _EntityChanged;
        }

        public void ResetChangeFlags()
        {
            _EntityChanged = false;
        }
    }
}
