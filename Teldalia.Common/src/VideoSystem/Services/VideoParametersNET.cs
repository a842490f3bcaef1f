/*
 * Holds a set of named, loosely typed values behind IVideoParameters. Values go in through
 * SetValue or Assign and come out through typed getters, which throw ArgumentException for a
 * missing name and InvalidCastException for a wrong type. GetInformation exposes entries by
 * position, and Assign uses GetCount and GetInformation to copy any other IVideoParameters.
 * GetObject and GetParameters return the live dictionary, so edits made through them change this
 * instance. Static helpers write an exception's type, origin and message under fixed "@Exception"
 * keys.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Management;


using Teldalia.Common.Exceptions;
using Teldalia.Common.VideoSystem.Interfaces;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Services;

namespace Teldalia.Common.VideoSystem.Services
{
	[Serializable]
	public class VideoParametersNET:IVideoParameters, IDisposable
	{
        /// <summary>
        /// Keys use the default ordinal, case-sensitive string comparer, and values may be null.
        /// </summary>
        private Dictionary<string, object> valueList = new Dictionary<string,object>();

        public VideoParametersNET()
        {

        }

        #region IDisposable Members

        public void Dispose()
        {
            // Only empties the dictionary, so the instance can still be filled and used after
            // Dispose.
            valueList.Clear();
        }

        #endregion

        public void Clear()
        { 
            valueList.Clear();
        }
        /// <summary>
        /// Copies entry by entry into a new instance, so later SetValue calls on either side do not
        /// affect the other, but mutable values are shared references.
        /// </summary>
        public IVideoParameters Clone()
        {
            VideoParametersNET vp = new VideoParametersNET();
            foreach (string key in valueList.Keys)
            {
                vp.valueList.Add(key, valueList[key]);
            }
            return vp;
        }

        public bool GetAsBoolean(string ParameterID)
        { 
            if (valueList.ContainsKey(ParameterID))
            {
                object tmp = valueList[ParameterID];
                if (tmp is System.Boolean)
                    return (bool)tmp;
                else
                    throw new System.InvalidCastException();
            }
            else
                throw new System.ArgumentException();

        }
        /// <summary>
        /// Accepts byte, short, int or any enum; a stored long throws InvalidCastException even
        /// when small, e.g. 5L fails while (byte)5 returns 5.
        /// </summary>
        public int GetAsInteger(string ParameterID)
        {
            if (valueList.ContainsKey(ParameterID))
            {
                object tmp = valueList[ParameterID];
                if (tmp is System.Byte || tmp is System.Int16 || tmp is System.Int32 || tmp is System.Enum)
                    return System.Convert.ToInt32(tmp);
                else
                    throw new System.InvalidCastException();
            }
            else
                throw new System.ArgumentException();
        }
        /// <summary>
        /// Does no type check and leaves the conversion to Convert.ToInt64, so int, long, enum or
        /// numeric strings like "42" all work; a null value throws at GetType before conversion.
        /// </summary>
        public Int64 GetAsInt64(string ParameterID)
        {
            if (valueList.ContainsKey(ParameterID))
            {
                object tmp = valueList[ParameterID];
                TypeCode tc = Type.GetTypeCode(tmp.GetType());
                return System.Convert.ToInt64( tmp);
            }
            else
                throw new System.ArgumentException();
        }

        public string GetAsString(string ParameterID)
        {
            if (valueList.ContainsKey(ParameterID))
            {
                object tmp = valueList[ParameterID];
                if (tmp is System.String)
                    return (string)tmp;
                else
                    throw new System.InvalidCastException();
            }
            else
                throw new System.ArgumentException();



        }
        public int GetCount()
        {
            return valueList.Count;
        }
        /// <summary>
        /// Finds the entry by walking the keys in enumeration order until the counter reaches
        /// ParamIndex, so each call costs up to Count steps. A negative index never matches and,
        /// like an index of Count or more, ends at the ArgumentException.
        /// </summary>
        public void GetInformation(int ParamIndex, out string ParamName, out object ParamValue, out ParameterTypeIDs ParamType)
        {
            ParamName = "";
            ParamValue = 0;
            ParamType = ParameterTypeIDs.Unknown;
            if (ParamIndex < valueList.Count)
            {
                int i = 0;
                foreach (string key in valueList.Keys)
                {
                    if (i == ParamIndex)
                    {
                        ParamValue = valueList[key];
                        ParamName = key;
                        // Values other than string, bool, byte, short, int or enum keep the
                        // Unknown type, e.g. a long or double.
                        if (ParamValue is System.String)
                            ParamType = ParameterTypeIDs.String;
                        else
                            if (ParamValue is System.Boolean)
                                ParamType = ParameterTypeIDs.Bool;
                            else
                                if (ParamValue is System.Byte || 
                                    ParamValue is System.Int16 || 
                                    ParamValue is System.Int32 || 
                                    ParamValue is System.Enum)
                                ParamType = ParameterTypeIDs.Int32;
                        // Returning here is what keeps the throw below from running for a valid
                        // index.
                        return;
                    }
                    i++;
                }
            }
            throw new System.ArgumentException();
        }
        public object GetValue(string ParameterID)
        {
            if (valueList.ContainsKey(ParameterID))
            { 
                return valueList[ParameterID];            
            }
            else
                throw new System.ArgumentException();

        }
        public bool IsContainValue(string ValueName)
        {
            return valueList.ContainsKey(ValueName);
        }
        /// <summary>
        /// Adds a new name or overwrites the old value, so SetValue never throws for duplicates.
        /// </summary>
        public void SetValue(string ParameterID, object ParameterValue)
        { 
            if (valueList.ContainsKey(ParameterID))
            {
                valueList[ParameterID] = ParameterValue;
            }
            else
                valueList.Add(ParameterID, ParameterValue);
        }

		#region IVideoParameters Members


        public object GetObject()
        {
            return this.valueList;
        }
        public void Assign(IVideoParameters parameters)
        { 
            // Skipping self-assignment matters because the Clear below would otherwise wipe the
            // source before it is read.
            if (parameters != this)
            {
                this.valueList.Clear();

                string ParamName;
                object ParamValue;
                ParameterTypeIDs ParamType;

                for (int i = 0; i < parameters.GetCount(); i++)
                {
                    parameters.GetInformation(i, out ParamName, out ParamValue, out ParamType);
                    // Add throws if the source reports the same name twice, leaving this instance
                    // partly filled.
                    this.valueList.Add(ParamName, ParamValue);
                }
            }
        }

        public Dictionary<string, object> GetParameters()
        {
            return valueList;
        }

        #endregion
 
        /// <summary>
        /// Uses SetValue, so earlier exception entries in resultParam are overwritten rather than
        /// duplicated.
        /// </summary>
        public static void CreateException(System.Exception ex, IVideoParameters resultParam)
        { 
            resultParam.SetValue("@Exception", ex.GetType().ToString());
            resultParam.SetValue("@Exception.Caller", ex.Source);
            resultParam.SetValue("@Exception.Message", ex.Message);
        }
        public static void CreateBusinessException(Teldalia.Common.Exceptions.BaseBusinessException ex, VideoParametersNET resultParam)
        {
            // The cast selects the IVideoParameters overload; without it overload resolution picks
            // this method again and recurses until the stack overflows.
            VideoParametersNET.CreateBusinessException(ex, (IVideoParameters)resultParam);
        }
        public static void CreateBusinessException(Teldalia.Common.Exceptions.BaseBusinessException ex, IVideoParameters resultParam)
        { 
            // Stores a fixed type name and the exception's Caller, unlike CreateException, which
            // uses the runtime type and Source.
            resultParam.SetValue("@Exception", "BaseBusinessException");
            resultParam.SetValue("@Exception.Caller", ex.Caller);
            resultParam.SetValue("@Exception.Message", ex.Message);
        }
                
    }
}
