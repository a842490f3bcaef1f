/*
 * Stores name/value options as a list, the part that is serialized, and keeps a name index next to
 * it for lookups. GetOption and SetOption lock on the list and bring the index in step with the
 * list first. They then read or write by name. An option added through SetOption is one shared
 * object in both the list and the index.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable()]
    [XmlRoot("OptionInfos")]
    public class IMSPOptionInfos
    {
        /// <summary>
        /// The list is never reassigned, so every member uses it as the lock object.
        /// </summary>
        private List<IMSPOption> _options = new List<IMSPOption>();
        [NonSerialized]
        private Dictionary<string, IMSPOption> _keyValues = new Dictionary<string, IMSPOption>();

        public IMSPOptionInfos()
        {
        }

        [XmlElement("Option")]
        public List<IMSPOption> Options
        {
            get { return _options; }
            // Assigning merges rather than replaces. Each incoming option is set by name: existing
            // names take the new value, new names are appended, and names missing from the
            // assigned list stay. SetOption re-enters the same lock, which Monitor allows on one
            // thread.
            set
            {
                lock (_options)
                {
                    if (_options == value)
                        return;
                    if (value == null)
                    {
                        _options.Clear();
                        _keyValues.Clear();
                        return;
                    }
                    foreach (IMSPOption option in value)
                        SetOption(option.Name, option.Value);
                }
            }
        }

        public string GetOption(string name)
        {
            lock (_options)
            {
                SyncIndex();
                // Returns null both for an unknown name and for a name whose value is null. A null
                // name throws from the dictionary.
                if (!_keyValues.ContainsKey(name))
                    return null;
                return _keyValues[name].Value;
            }
        }

        public void SetOption(string name, string value)
        {
            lock (_options)
            {
                SyncIndex();
                // The existing object is changed in place, so the list entry sees the new value
                // too.
                if (_keyValues.ContainsKey(name))
                    _keyValues[name].Value = value;
                else
                {
                    IMSPOption option = new IMSPOption(name, value);
                    _options.Add(option);
                    _keyValues[name] = option;
                }
            }
        }

        /// <summary>
        /// Rebuilds the name index from the list when the list was filled directly, as the XML reader does.
        /// </summary>
        private void SyncIndex()
        {
            // Equal counts are taken as in step. Example: the reader adds 3 options while the
            // index holds 0, so the index is rebuilt. Null names are skipped. For a repeated name
            // the first one wins, which keeps the counts unequal and repeats the rebuild on every
            // call.
            if (_keyValues.Count == _options.Count)
                return;
            _keyValues.Clear();
            foreach (IMSPOption option in _options)
                if (option != null && option.Name != null && !_keyValues.ContainsKey(option.Name))
                    _keyValues[option.Name] = option;
        }
    }

    [Serializable()]
    [XmlRoot("Option")]
    public class IMSPOption
    {
        private string _name;
        private string _value;

        public IMSPOption()
        {
        }

        public IMSPOption(string name, string value)
        {
            _name = name;
            _value = value;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
