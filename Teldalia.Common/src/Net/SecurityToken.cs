/*
 * Serializable token that pairs a value with its assignment time and a hash taken when Value is
 * set, so VerifyHashCode can recompute and compare the hash later.
 */
using System;

namespace Teldalia.Common.Net
{
    [Serializable]
    public class SecurityToken
    {
        private DateTime _Assigned;
        private string _Value;
        private int _hashCode;

        public DateTime Assigned
        {
            get { return _Assigned; }
            set { _Assigned = value; }
        }

        public string Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                _hashCode = StableHash(_Value);
            }
        }

        public bool VerifyHashCode
        {
            get { return _hashCode == StableHash(_Value); }
        }

        /// <summary>
        /// Starts at 17 and folds in each char as h*31+c, letting overflow wrap; "ab" gives
        /// 17*31+97=624, then 624*31+98=19442, and an empty string gives 17.
        /// </summary>
        private static int StableHash(string s)
        {
            unchecked
            {
                int h = 17;
                foreach (char c in s)
                    h = h * 31 + c;
                return h;
            }
        }
    }
}
