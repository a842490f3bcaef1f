/*
 * Value type that holds a resource, a value and a memo as strings, all exposed read-only.
 */
using System;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public struct Notification
    {
        private string resource;
        private string value;
        private string memo;

        /// <summary>
        /// Resource and memo become empty strings here. Only default(Notification) or the implicit
        /// parameterless constructor leaves all three fields null.
        /// </summary>
        public Notification(string _value)
        {
            resource = "";
            value = _value;
            memo = "";
        }

        public Notification(string _resource, string _value)
        {
            resource = _resource;
            value = _value;
            memo = "";
        }

        public Notification(string _resource, string _value, string _memo) 
        {
            resource = _resource;
            value = _value;
            memo = _memo;
        }

        public string Resource
        {
            get
            {
                return resource;
            }
        }

        public string Value
        {
            get
            {
                return value;
            }
        }

        public string Memo
        {
            get
            {
                return memo;
            }
        }
    }
}
