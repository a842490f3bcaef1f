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
                _hashCode = _Value.GetHashCode();
            }
        }

        public bool VerifyHashCode
        {
            get { return _hashCode == _Value.GetHashCode(); }
        }
    }
}
