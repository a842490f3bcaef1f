// Stands in for TeldaliaCoreLibrary's TeldaliaParameters / TeldaliaParametersClass (COM engine):
// the ordered named-value set passed with every command, result and event.
using System;
using System.Collections.Generic;

namespace TeldaliaCoreLibrary
{
    public enum ParameterTypeEnum
    {
        Unknown,
        Int32,
        String,
        Bool
    }

    public interface TeldaliaParameters
    {
        void Clear();
        int GetCount();
        void GetInformation(int ParamIndex, out string ParamName, out object ParamValue, out ParameterTypeEnum ParamType);
        bool GetAsBoolean(string ParameterID);
        int GetAsInteger(string ParameterID);
        long GetAsInt64(string ParameterID);
        string GetAsString(string ParameterID);
        object GetValue(string ParameterID);
        bool IsContainValue(string ValueName);
        void SetValue(string ParameterID, object ParameterValue);
    }

    public class TeldaliaParametersClass : TeldaliaParameters
    {
        private readonly List<KeyValuePair<string, object>> _values = new List<KeyValuePair<string, object>>();

        public void Clear()
        {
            lock (_values) _values.Clear();
        }

        public int GetCount()
        {
            lock (_values) return _values.Count;
        }

        public void GetInformation(int ParamIndex, out string ParamName, out object ParamValue, out ParameterTypeEnum ParamType)
        {
            lock (_values)
            {
                if (ParamIndex < 0 || ParamIndex >= _values.Count)
                    throw new ArgumentException("ParamIndex");
                ParamName = _values[ParamIndex].Key;
                ParamValue = _values[ParamIndex].Value;
            }
            if (ParamValue is string) ParamType = ParameterTypeEnum.String;
            else if (ParamValue is bool) ParamType = ParameterTypeEnum.Bool;
            else if (ParamValue is byte || ParamValue is short || ParamValue is int || ParamValue is Enum) ParamType = ParameterTypeEnum.Int32;
            else ParamType = ParameterTypeEnum.Unknown;
        }

        public bool GetAsBoolean(string ParameterID)
        {
            return Convert.ToBoolean(Get(ParameterID));
        }

        public int GetAsInteger(string ParameterID)
        {
            return Convert.ToInt32(Get(ParameterID));
        }

        public long GetAsInt64(string ParameterID)
        {
            return Convert.ToInt64(Get(ParameterID));
        }

        public string GetAsString(string ParameterID)
        {
            object value = Get(ParameterID);
            return value == null ? null : value.ToString();
        }

        public object GetValue(string ParameterID)
        {
            return Get(ParameterID);
        }

        public bool IsContainValue(string ValueName)
        {
            lock (_values) return IndexOf(ValueName) >= 0;
        }

        public void SetValue(string ParameterID, object ParameterValue)
        {
            lock (_values)
            {
                int i = IndexOf(ParameterID);
                if (i >= 0) _values[i] = new KeyValuePair<string, object>(ParameterID, ParameterValue);
                else _values.Add(new KeyValuePair<string, object>(ParameterID, ParameterValue));
            }
        }

        private object Get(string name)
        {
            lock (_values)
            {
                int i = IndexOf(name);
                if (i < 0) throw new ArgumentException("Parameter not found: " + name);
                return _values[i].Value;
            }
        }

        private int IndexOf(string name)
        {
            for (int i = 0; i < _values.Count; i++)
                if (_values[i].Key == name) return i;
            return -1;
        }
    }
}
