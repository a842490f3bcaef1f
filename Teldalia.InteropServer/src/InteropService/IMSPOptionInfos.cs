/*
 * Keeps a list of named options that serializes to XML as repeated "Option" elements, plus a
 * name-to-option dictionary for lookups. All reads and writes lock on the list instance, which is
 * never replaced. The dictionary is rebuilt from the list whenever their counts differ.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// Represents the IMSP options.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute("OptionInfos")]
    public class IMSPOptionInfos
    {
        #region Private fields
        private List<IMSPOption> _options = new List<IMSPOption>();

        /// <summary>
        /// Lookup index over _options; it is rebuilt from the list whenever it could be out of
        /// step.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, IMSPOption> _keyValues = new Dictionary<string, IMSPOption>();

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IMSPOptionInfos()
        {
        }

        #region Public attributes of permission

        #region Options
        [XmlElementAttribute("Option")]
        public List<IMSPOption> Options
        {
            get { return _options; }
            // Merges rather than replaces: existing options keep their values unless value has the
            // same name, e.g. current {a,b} plus value {b,c} gives {a,b,c} with b updated.
            set
            {
                lock (_options)
                {
                    if (_options == value)
                        return;

                    // Null clears the list and the index together so they stay in step.
                    if (value == null)
                    {
                        _options.Clear();
                        _keyValues.Clear();
                        return;
                    }

                    foreach (IMSPOption o in value)
                    {
                        SetOption(o.Name, o.Value);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Get an option.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Option value or null if not found.</returns>
        public string GetOption(string name)
        {
            lock (_options)
            {
                EnsureIndex();
                // Returns null both for an unknown name and for an option whose value is null.
                if (!_keyValues.ContainsKey(name))
                    return null;

                return (_keyValues[name]).Value;
            }
        }

        public void SetOption(string name, string value)
        {
            lock (_options)
            {
                EnsureIndex();
                if (_keyValues.ContainsKey(name))
                {
                    _keyValues[name].Value = value;
                }
                else
                {
                    IMSPOption o = new IMSPOption(name, value);
                    _options.Add(o);
                    _keyValues[name] = o;
                }
            }
        }

        /// <summary>
        /// Rebuilds the name index when items were added to the list directly.
        /// </summary>
        private void EnsureIndex()
        {
            // Equal counts are taken as in sync. Duplicate names in the list make the counts
            // differ, so the index is rebuilt on every call, and the later entry with a name wins.
            if (_keyValues.Count == _options.Count)
                return;

            _keyValues.Clear();
            foreach (IMSPOption o in _options)
                _keyValues[o.Name] = o;
        }
        #endregion
    }
}
