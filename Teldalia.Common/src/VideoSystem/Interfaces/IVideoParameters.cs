using System;
using System.Collections.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// Named parameter set passed with every video command, result and event
    /// (VideoParametersNET in .NET, VideoParametersCOM over the core engine).
    /// </summary>
    public interface IVideoParameters : IDisposable
    {
        void Clear();
        IVideoParameters Clone();
        bool GetAsBoolean(string ParameterID);
        int GetAsInteger(string ParameterID);
        long GetAsInt64(string ParameterID);
        string GetAsString(string ParameterID);
        int GetCount();
        void GetInformation(int ParamIndex, out string ParamName, out object ParamValue, out ParameterTypeIDs ParamType);
        object GetValue(string ParameterID);
        bool IsContainValue(string ValueName);
        void SetValue(string ParameterID, object ParameterValue);
        object GetObject();
        void Assign(IVideoParameters parameters);
        Dictionary<string, object> GetParameters();
    }
}
