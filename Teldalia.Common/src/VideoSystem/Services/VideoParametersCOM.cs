/*
 * Exposes a COM TeldaliaParameters object through IVideoParameters, forwarding each typed getter
 * and setter straight to it. The public constructors always start from a fresh COM object, either
 * empty or filled by Assign from another IVideoParameters, while the private one wraps an existing
 * COM object as is. GetObject hands out that inner object, which the COM adapter casts back to
 * pass into COM calls. Clone, Assign and GetParameters all copy by walking the entries by index
 * with GetInformation. After Dispose the inner reference is null, so any later member call throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;

using TeldaliaCoreLibrary;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Services
{
    public class VideoParametersCOM : IVideoParameters, IDisposable
    {
        #region Constructor

        //---------------------------------------------------------------------------------
        // Constructor
        //
        public VideoParametersCOM()
        {
            _parameters = new TeldaliaParametersClass();
        }

        /// <summary>
        /// Builds a separate COM object and copies the values, so later changes to the source do
        /// not affect this instance.
        /// </summary>
        public VideoParametersCOM(IVideoParameters parameters)
        {
            _parameters = new TeldaliaParametersClass();
            Assign(parameters);
        }

        /// <summary>
        /// Wraps the given COM object without copying, so changes made through either reference are
        /// seen by both.
        /// </summary>
        private VideoParametersCOM(TeldaliaParameters parameters)
        {
            _parameters = parameters;
        }
        #endregion


        public void Clear()
        {
            _parameters.Clear();
        }

        #region IDisposable Members

        /// <summary>
        /// Clears the COM object's entries before dropping the reference, so any holder of the
        /// object from GetObject also sees it empty; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_parameters != null)
            {
                _parameters.Clear();
                _parameters = null;
            }
        }

        #endregion

        #region IVideoParameters Members

        /// <summary>
        /// Values are copied into a new COM object, but reference-type values are shared, not
        /// deep-copied.
        /// </summary>
        public IVideoParameters Clone()
        {
            string name;
            object value;
            ParameterTypeEnum type;

            VideoParametersCOM getParam = new VideoParametersCOM();
            for (int i = 0; i < this._parameters.GetCount(); i++)
            {
                this._parameters.GetInformation(i, out name, out value, out type);
                getParam.SetValue(name, value);
            }

            return getParam;
        }

        public bool GetAsBoolean(string ParameterID)
        {
            return _parameters.GetAsBoolean(ParameterID);
        }

        public int GetAsInteger(string ParameterID)
        {
            return _parameters.GetAsInteger(ParameterID);
        }

        public long GetAsInt64(string ParameterID)
        {
            return _parameters.GetAsInt64(ParameterID);
        }

        public string GetAsString(string ParameterID)
        {
            return _parameters.GetAsString(ParameterID);
        }

        public int GetCount()
        {
            return _parameters.GetCount();
        }

        /// <summary>
        /// The COM ParameterTypeEnum is converted to ParameterTypeIDs by its underlying numeric
        /// value, not by name.
        /// </summary>
        public void GetInformation(int ParamIndex, out string ParamName, out object ParamValue, out ParameterTypeIDs ParamType)
        {
            ParameterTypeEnum type;

            _parameters.GetInformation(ParamIndex, out ParamName, out ParamValue, out type);

            ParamType = (ParameterTypeIDs)type;
        }

        public object GetValue(string ParameterID)
        {
            return _parameters.GetValue(ParameterID);
        }

        public bool IsContainValue(string ValueName)
        {
            return _parameters.IsContainValue(ValueName);
        }

        public void SetValue(string ParameterID, object ParameterValue)
        {
            _parameters.SetValue(ParameterID, ParameterValue);
        }

        #endregion

        #region public member


        /// <summary>
        /// Use only Proxy. Can't modify setting.!!!
        /// </summary>
        /// <returns></returns>
        public object GetObject()
        {
            return (_parameters);
        }

        public void Assign(IVideoParameters parameters)
        {
            // Skipping self-assignment matters because Clear would empty the source before the
            // copy loop runs.
            if (parameters != this)
            {
                string name;
                object value;
                ParameterTypeIDs type;

                // Existing entries are removed first, so keys that exist only in this instance do
                // not survive the copy; a null argument passes the self check and throws at
                // GetCount after this Clear has already run.
                this._parameters.Clear();
                for (int i = 0; i < parameters.GetCount(); i++)
                {
                    parameters.GetInformation(i, out name, out value, out type);
                    this._parameters.SetValue(name, value);
                }
            }
        }

        /// <summary>
        /// Builds a snapshot: the dictionary is detached from the COM object, so editing it does
        /// not change these parameters.
        /// </summary>
        public Dictionary<string, object> GetParameters()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            for (int i = 0; i < this._parameters.GetCount(); i++)
            {
                string paramName;
                object paramValue;
                ParameterTypeEnum paramType;
                this._parameters.GetInformation(i, out paramName, out paramValue, out paramType);
                // Dictionary.Add throws if the COM object reports the same name twice.
                dic.Add(paramName, paramValue);
            }

            return dic;
        }

        /// <summary>
        /// The COM object every member forwards to; it is null only after Dispose.
        /// </summary>
        TeldaliaParameters _parameters = null;
        #endregion
    }
}
