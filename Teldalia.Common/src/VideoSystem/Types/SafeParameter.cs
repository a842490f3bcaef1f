using System;
using System.Collections.Generic;
using System.Reflection;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Common.VideoSystem.Types
{
    /// <summary>
    /// Provides functions for converting safety parameters
    /// </summary>
    public class SafeParameter
    {
        /// <summary>
        /// Creates class by IVideoParameters instance
        /// </summary>
        /// <param name="videoParams"></param>
        public SafeParameter(IVideoParameters videoParams)
        {
            _videoParams = videoParams;
        }

        /// <summary>
        /// Loads the class parameters
        /// </summary>
        /// <param name="parameters">The Parameters for setting class</param>
        /// <param name="valueStruct"></param>
        public static void LoadClass(IVideoParameters parameters, Object valueStruct)
        {
            // Each parameter name is looked up as a public member of the target's runtime type.
            // Names with no matching member are ignored.
            Dictionary<string, Object> list = parameters.GetParameters();
            foreach (string name in list.Keys)
            {
                try
                {
                    // Only the first member with the given name is used. For overloaded or
                    // duplicated names, the choice depends on reflection order.
                    MemberInfo[] members = valueStruct.GetType().GetMember(name);
                    if (members.Length > 0)
                        switch (members[0].MemberType)
                        {
                            // The raw value is assigned without conversion. A type mismatch
                            // throws, the catch below swallows it, and that member is silently
                            // left unchanged while the loop continues.
                            case MemberTypes.Field:
                                ((FieldInfo)members[0]).SetValue(valueStruct, list[name]);
                                break;
                            case MemberTypes.Property:
                                ((PropertyInfo)members[0]).SetValue(valueStruct, list[name], null);
                                break;
                            default:
                                break;
                        }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// As   safety   int parameter 
        /// </summary>
        /// <param name="param"></param>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int AsInteger(IVideoParameters param, string name, int defaultValue = 0)
        {
            {
                // A null parameter set, a missing key or a failing read all return defaultValue,
                // so callers never see an exception from this method.
                if (param != null)
                {
                    try
                    {
                        if (param.IsContainValue(name))
                            return param.GetAsInteger(name);
                        return defaultValue;
                    }
                    catch
                    {
                        return defaultValue;
                    }
                }
                else
                    return defaultValue;
            }
        }
        /// <summary>
        /// As   safety   int parameter 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int AsInteger(string name, int defaultValue)
        {
            return AsInteger(_videoParams, name, defaultValue);
        }
        /// <summary>
        /// To   safety   int parameter 
        /// </summary>
        /// <param name="param"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int ToInteger(IVideoParameters param, string name)
        {
            {
                if (param != null)
                {
                    // Unlike AsInteger, this method has no default and does not catch. A missing
                    // key or a non-numeric value surfaces as whatever GetValue or Convert.ToInt32
                    // throws.
                    return Convert.ToInt32(param.GetValue(name));
                }
                else
                    throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// To   safety   int parameter 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int ToInteger(string name)
        {
            return ToInteger(_videoParams, name);
        }

        /// <summary>
        /// As   safety   string parameter 
        /// </summary>
        /// <param name="param"></param>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string AsString(IVideoParameters param, string name, string defaultValue = "")
        {
            {
                // The same fallback rules as AsInteger apply: a null set, a missing key or a
                // failing read gives defaultValue.
                if (param != null)
                {
                    try
                    {
                        if (param.IsContainValue(name))
                            return param.GetAsString(name);
                        return defaultValue;
                    }
                    catch
                    {
                        return defaultValue;
                    }
                }
                else
                    return defaultValue;
            }
        }

        /// <summary>
        /// As   safety   string parameter 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string AsString(string name, string defaultValue)
        {
            return AsString(_videoParams, name, defaultValue);
        }
        /// <summary>
        /// To   safety   string parameter 
        /// </summary>
        /// <param name="param"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ToString(IVideoParameters param, string name)
        {
            {
                if (param != null)
                {
                    // Convert.ToString turns a null value into an empty string instead of
                    // throwing.
                    return Convert.ToString(param.GetValue(name));
                }
                else
                    throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// To   safety   string parameter 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string ToString(string name)
        {
            return ToString(_videoParams, name);
        }

        /// <summary>
        /// As safety boolean parameter 
        /// </summary>
        /// <param name="param"></param>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static bool AsBoolean(IVideoParameters param, string name, bool defaultValue)
        {
            {
                // The same fallback rules as AsInteger apply: a null set, a missing key or a
                // failing read gives defaultValue.
                if (param != null)
                {
                    try
                    {
                        if (param.IsContainValue(name))
                            return param.GetAsBoolean(name);
                        return defaultValue;
                    }
                    catch
                    {
                        return defaultValue;
                    }
                }
                else
                    return defaultValue;
            }
        }
        /// <summary>
        /// As safety boolean parameter 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public bool AsBoolean(string name, bool defaultValue)
        {
            return AsBoolean(_videoParams, name, defaultValue);
        }
        /// <summary>
        /// To   safety   boolean parameter 
        /// </summary>
        /// <param name="param"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ToBoolean(IVideoParameters param, string name)
        {
            {
                if (param != null)
                {
                    // Convert.ToBoolean accepts only "True" or "False" strings, ignoring case, or
                    // numeric values. Any other text throws a FormatException to the caller.
                    return Convert.ToBoolean(param.GetValue(name));
                }
                else
                    throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// To   safety   boolean parameter 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ToBoolean(string name)
        {
            return ToBoolean(_videoParams, name);
        }

        /// <summary>
        /// This is set once by the constructor and may be null. The instance methods then behave
        /// like the static overloads given a null parameter set.
        /// </summary>
        private IVideoParameters _videoParams;
    }
}
