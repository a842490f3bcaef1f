/*
 * Wraps one COM core object behind the VideoAdapterBase service interface as a lazily created
 * singleton. Commands go through InternalControlService, which converts parameters to COM form,
 * calls the COM object under HangMonitor, copies outputs back and turns the integer result into a
 * CommandContext. A result other than 0 or -1 is a COM context ID: a clone of the context is
 * stored in the nested COMCallback, and when the COM object later calls OnAsyncResult with that
 * ID, the stored context is updated and passed to the registered IVideoCallback. Services must be
 * started in order, CoreService first and then CoreServiceDevice, and the _startedServices list
 * gates every command.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TeldaliaCoreLibrary;

using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Services
{
    //**************************************************************************
    //
    //                          Video Adapter for C/S including COM
    //
    //**************************************************************************


    //**************************************************************************
    //
    //                          Core Service
    //
    //**************************************************************************
    public class VideoAdapterCOM : VideoAdapterBase
    {
        #region Singleton
        //---------------------------------------------------------------------------------
        // Singleton
        //
        static VideoAdapterCOM _Instance = null;
        static object SyncRoot = new object();

        public static VideoAdapterCOM Instance
        {
            get
            {
                // The lock is taken on every read, not only the first, so two threads asking at
                // once can never build two COM objects.
                lock (SyncRoot)
                {
                    if (_Instance == null)
                        _Instance = new VideoAdapterCOM();

                    return (_Instance);
                }
            }
        }
        #endregion


        #region Constructor & Destructor

        //---------------------------------------------------------------------------------
        // Constructor
        //
        private VideoAdapterCOM()
        {
            // Create COM Object
            _COMObject = new TeldaliaCoreLibrary.TeldaliaCoreClass();

            // Register callback
            _COMObject.RegisterCallback(_teldaliaCallback);

            // Init callback
            InitCallback();
        }

        //---------------------------------------------------------------------------------
        // DeConstructor
        //
        ~VideoAdapterCOM()
        {
            // The finalizer only drops the reference; no COM release method is called here.
            this._COMObject = null;
        }
        #endregion


        #region IDisposable
        /// <summary>
        /// Only clears the adapter's reference to the COM object; the singleton instance, its
        /// callback sink and its started-service list are left as they are.
        /// </summary>
        public void DisposeComObject()
        {
            this._COMObject = null;
        }
        #endregion


        #region IVideoService Methods

        /// <summary>
        /// Only stores the callback in the sink, which was handed to the COM object in the
        /// constructor, so COM events reach Callback from this moment on and are ignored while it
        /// is null.
        /// </summary>
        protected override void InternalRegisterCallback(IVideoCallback Callback)
        {
            _teldaliaCallback.Callback = Callback;
        }


        /// <summary>
        /// The integer returned by the COM call picks the state: 0 gives Success, -1 or any
        /// exception gives Error, and any other value is treated as a COM context ID whose result
        /// comes later through COMCallback.OnAsyncResult.
        /// </summary>
        protected override CommandContext InternalControlService(int ProxyID, int ServiceID, int Command, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            TeldaliaParametersClass inputParam = null;
            TeldaliaParametersClass outputParam = null;
            // The context starts as an error context, so the early return below reports failure
            // without any further setup.
            CommandContext context = CommandContext.NewErrorContext(ServiceID, Command);
            // The command name is the key under which HangMonitor tracks this COM call while it
            // runs.
            string lockName = CoreService.GetCommandName(ServiceID, Command);

            // Commands for services not recorded by StartService fail here and never reach the COM
            // object.
            if (_startedServices.Contains(ServiceID) == false)
            {
                context.State = CommandContext.ContextState.Error;
                return (context);
            }

            // A VideoParametersNET is copied key by key into a fresh COM parameter object, while
            // any other implementation is expected to wrap a TeldaliaParametersClass and is cast
            // directly.
            if (InputParameters != null)
            {
                if (InputParameters is VideoParametersNET)
                {
                    Dictionary<string, object> dic = ((VideoParametersNET)InputParameters).GetParameters();
                    inputParam = new TeldaliaParametersClass();

                    foreach (string key in dic.Keys)
                    {
                        inputParam.SetValue(key, dic[key]);
                    }
                }
                else
                {
                    // Any other implementation must return a TeldaliaParametersClass from
                    // GetObject, or this cast throws InvalidCastException.
                    inputParam = (TeldaliaParametersClass)InputParameters.GetObject();
                }
            }


            // Output parameters are converted the same way, so the caller's existing output values
            // are also passed into the COM call.
            if (OutputParameters != null)
            {
                if (OutputParameters is VideoParametersNET)
                {
                    Dictionary<string, object> dic = ((VideoParametersNET)OutputParameters).GetParameters();
                    outputParam = new TeldaliaParametersClass();

                    foreach (string key in dic.Keys)
                    {
                        outputParam.SetValue(key, dic[key]);
                    }
                }
                else
                {
                    outputParam = (TeldaliaParametersClass)OutputParameters.GetObject();
                }
            }


            int result = 0;
            // Enter is paired with HangMonitor.Leave in the finally block below, so the monitor is
            // released on every return and exception path.
            HangMonitor.Enter(lockName); 
            {

                try
                {
                    try
                    {
                        try
                        {
                            result = _COMObject.ControlService(ServiceID, Command, inputParam, outputParam, ExecuteMode, LifeTime);
                        }
                        finally
                        {
                            // Ref Paramter일 때 Parameter값을 되돌림(.NET의 한계로 인함)
                            if (OutputParameters != null && OutputParameters is VideoParametersNET)
                            {
                                string name;
                                object value;
                                ParameterTypeEnum type;

                                // Because this runs in a finally block, values the COM object
                                // wrote are copied back into the caller's VideoParametersNET even
                                // when ControlService throws. Entries are set by name, one at a
                                // time, and nothing is removed from the caller's object.
                                for (int i = 0; i < outputParam.GetCount(); i++)
                                {
                                    outputParam.GetInformation(i, out name, out value, out type);
                                    OutputParameters.SetValue(name, value);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the COM call or from the copy-back are reported together
                        // with the parameters and then handled by the -1 branch below.
                        VideoAdapterCOM.DisplayCOMParameter(ex.Message, ServiceID, Command, InputParameters, OutputParameters);
                        result = -1;
                    }


                    // CoreService의 함수호출 결과 Check
                    if (result == 0)
                    {
                        context.State = CommandContext.ContextState.Success;
                        // ContextID 0 marks a context that has no stored entry waiting for an
                        // async result.
                        context.ContextID = 0;
                    }
                    else if (result == -1)
                    {
                        // Error 발생
                        context.State = CommandContext.ContextState.Error;
                        context.ContextID = 0;
                    }
                    else
                    {
                        // ProxyID가 음수이면 proxy server 내부의 call이므로
                        // context를 모두 관리(Syncronous Call)
                        if (ProxyID < 0)
                        {
                            // With ProxyID < 0, the stored clone is already Success. When
                            // OnAsyncResult later finds it, the Pending check there skips the
                            // callback and only removes the entry.
                            context.State = CommandContext.ContextState.Success;
                            this._teldaliaCallback.AddContext(result, context.Clone());
                            context.ContextID = 0; // Internal Call Context는 의미없음
                        }
                        else
                        {
                            // For a client call the stored clone is Pending, and OnAsyncResult
                            // later sets it to Success or Error and forwards it. The returned
                            // context keeps the ContextID it got from NewErrorContext; only the
                            // clone is keyed by the result. Example: a result of 57 stores the
                            // clone under 57, and the caller gets back a Pending context.
                            context.State = CommandContext.ContextState.Pending;
                            this._teldaliaCallback.AddContext(result, context.Clone());
                        }
                    }

                    return (context);
                }
                finally
                {
                    HangMonitor.Leave();
                    inputParam = null;
                    outputParam = null;
                }
            }
        }

        /// <summary>
        /// Parameters reach COM only through GetObject. Unlike InternalControlService, this method
        /// does not convert a VideoParametersNET, so the cast must succeed for whatever GetObject
        /// returns.
        /// </summary>
        public override void RegisterService(int ServiceID, object ServiceName, IVideoParameters Parameters)
        {
            TeldaliaParameters param = null;

            if (Parameters != null)
                param = (TeldaliaParameters)Parameters.GetObject();

            _COMObject.RegisterService(ServiceID, ServiceName, param);
        }

        /// <summary>
        /// Starting a service that is already started does nothing. Any service other than
        /// CoreService needs CoreService started, and any service other than CoreServiceDevice also
        /// needs CoreServiceDevice, so the order is CoreService, then CoreServiceDevice, then the
        /// rest.
        /// </summary>
        public override void StartService(int ServiceID, IVideoParameters Parameters)
        {
            if (this._startedServices.Contains(ServiceID) == false)
            {
                if (ServiceID != CoreService.ServiceID)
                {
                    // 이미 Core Service가 시작되지 않았으면 Exception
                    if (this._startedServices.Contains(CoreService.ServiceID) == false)
                        throw (new Exception("You must start CoreService first!!!"));

                    // Device Service는 DevyceService가 시작되지 않았으면 Exception
                    if (ServiceID != CoreServiceDevice.ServiceID && this._startedServices.Contains(CoreServiceDevice.ServiceID) == false)
                        throw (new Exception("You must start DeviceService first!!!"));
                }
                else
                {
                    // Starting CoreService registers the sink with the COM object again, which
                    // also covers a restart after StopService has cleared the started list.
                    _COMObject.RegisterCallback(_teldaliaCallback);
                }

                TeldaliaParameters param = null;
                if (Parameters != null)
                {
                    if (Parameters is VideoParametersNET)
                    {
                        // A VideoParametersNET is replaced by an empty COM parameter object; its
                        // values are not copied into it.
                        param = new TeldaliaParametersClass();
                    }
                    else
                    {
                        param = (TeldaliaParameters)Parameters.GetObject();
                    }
                }

                _COMObject.StartService(ServiceID, param);
                // The service is recorded only after the COM call returns, so a StartService that
                // throws leaves the service unstarted for the checks above and in
                // InternalControlService.
                this._startedServices.Add(ServiceID);
            }
        }

        /// <summary>
        /// Stopping CoreService empties the whole list, so every other service counts as stopped
        /// and must be started again after CoreService, but COM is told to stop only the given ID.
        /// Example: with {Core, Device, 5} started, StopService(Core) leaves {} and calls COM
        /// StopService(Core) once.
        /// </summary>
        public override void StopService(int ServiceID)
        {
            if (this._startedServices.Contains(ServiceID))
            {
                this._startedServices.Remove(ServiceID);
                if (ServiceID != CoreService.ServiceID)
                {
                    // Core Service시잗 전에 다른 Service가 시작되지 않았으면 RETURN
                    if (this._startedServices.Contains(CoreService.ServiceID) == false)
                    {
                        LogWriter.DebugWrite("Already stopped all services");
                        return;
                    }
                }
                else
                {
                    // Core Service가 Stop되면 모든 Service가 종료됨
                    _startedServices.Clear();
                }

                _COMObject.StopService(ServiceID);
            }
        }

        public override IVideoParameters CreateParameter()
        {
            return (new VideoParametersCOM());
        }

        #endregion


        #region Internal Field
        //---------------------------------------------------------------------------------
        // Member fields
        TeldaliaCoreClass _COMObject = null;
        #endregion


        #region COM Callback
        /// <summary>
        /// TeldaliaCoreLibrary.ITeldaliaCallback를 구현해서 Callback 중 
        /// VideoConsoleAdapter에서 필요한 Callback을 받아서 Adapter의 IVideoCallback Interface를 통해
        /// Callback을 전달해준다.
        /// </summary>
        sealed class COMCallback : TeldaliaCoreLibrary.ITeldaliaCallback
        {
            #region Public Field
            /// <summary>
            /// Set through InternalRegisterCallback. While it is null, OnAsyncResult, OnFiredEvent
            /// and OnStream return without doing anything, and stored contexts stay in contextList.
            /// </summary>
            public IVideoCallback Callback;

            #endregion


            #region COM Callback methods (ITeldaliaCallback)
            /// <summary>
            /// TeldaliaCoreLibrary.ITeldaliaCallback.OnAsyncResult Type을 IVideoParameter Type으로 변환한다.
            /// </summary>
            /// <param name="param"></param>
            VideoParametersNET CreateParameterNET(TeldaliaParameters param)
            {
                // Copies each name and value by index into a new VideoParametersNET and drops the
                // parameter type that GetInformation reports. Callers check for a null param
                // before calling this.
                VideoParametersNET retParameter = new VideoParametersNET();

                retParameter.Clear();
                string paramName;
                object paramValue;
                ParameterTypeEnum paramType;
                for (int i = 0; i < param.GetCount(); i++)
                {
                    param.GetInformation(i, out paramName, out paramValue, out paramType);
                    retParameter.SetValue(paramName, paramValue);
                }

                return retParameter;
            }

            /// <summary>
            /// Pairs a COM context ID with the stored context clone. Both fields are readonly, but
            /// OnAsyncResult still changes the context's State.
            /// </summary>
            public class ContextItem
            {
                public readonly int COMContextID;
                public readonly CommandContext Context;
                public ContextItem(int comContextID, CommandContext context)
                {
                    this.COMContextID = comContextID;
                    this.Context = context;
                }
            }

            /// <summary>
            /// Keyed by COM context ID, and every access locks the dictionary itself. Entries are
            /// removed only when OnAsyncResult finds them.
            /// </summary>
            public Dictionary<int, ContextItem> contextList = new Dictionary<int, ContextItem>();

            public void AddContext(int COMContextID, CommandContext context)
            {
                lock (this.contextList)
                {
                    // A duplicate ID keeps the first entry and quietly ignores the new one.
                    if (this.contextList.ContainsKey(COMContextID) == false)
                    {
                        LogWriter.DebugWrite("AddContext [ContextID={0}", COMContextID);
                        this.contextList.Add(COMContextID, new ContextItem(COMContextID, context));
                    }
                }
            }

            /// <summary>
            /// TeldaliaCoreLibrary.ITeldaliaCallback.OnAsyncResult 의 Callback Method.
            /// IVideoCallback.OnAsyncResult Method가 Type만 다르고 같은 역할을 수행한다.
            /// IVideoCallback.OnAsyncResult을 호출한다.
            /// </summary>
            /// <param name="ContextID"></param>
            /// <param name="ResultParameters"></param>
            public void OnAsyncResult(int ContextID, TeldaliaParameters ResultParameters)
            {
                // When no callback is registered, the result is dropped and any stored entry for
                // ContextID stays in contextList.
                if (this.Callback != null)
                {
                    ContextItem item = null;
                    // The COM object can report a result before InternalControlService has stored
                    // the context under the returned ID. So the lookup is tried up to 20 times
                    // with a 100 ms sleep between tries, about 2 seconds at most; a hit breaks out
                    // before sleeping.
                    int count = 20;

                    while (count-- > 0)
                    {
                        lock (this.contextList)
                        {
                            if (this.contextList.ContainsKey(ContextID))
                            {
                                item = this.contextList[ContextID];
                                this.contextList.Remove(ContextID);
                                break;
                            }
                        }

                        LogWriter.DebugWrite("VideoAdapterCOM.OnAsyncResult WAITING...ContextID={0}", ContextID);
                        System.Threading.Thread.Sleep(100);
                    }

                    // If the ID never appears, the result is dropped. Only Pending contexts are
                    // forwarded; internal calls stored as Success are only removed from the list.
                    if (item != null && item.Context.State == CommandContext.ContextState.Pending)
                    {
                        int deviceError = 0;
                        // The '@Error' value decides the state. If reading it as an integer
                        // throws, deviceError stays 0 and the context is reported as Success.
                        // Example: '@Error' = 3 gives Error, and a missing key gives Success.
                        if (ResultParameters != null && ResultParameters.IsContainValue("@Error"))
                        {
                            try
                            {
                                deviceError = ResultParameters.GetAsInteger("@Error");
                            }
                            catch
                            {
                            }
                        }

                        if (deviceError == 0)
                        {
                            item.Context.State = CommandContext.ContextState.Success;
                        }
                        else
                        {
                            item.Context.State = CommandContext.ContextState.Error;
                        }

                        IVideoParameters resultParam = null;
                        if (ResultParameters != null)
                        {
                            resultParam = CreateParameterNET(ResultParameters);
                        }
                        Callback.OnAsyncResult(0, item.Context, resultParam);
                        ResultParameters = null;
                    }
                }
            }

            /// <summary>
            /// TeldaliaCoreLibrary.ITeldaliaCallback.OnFiredEvent의 Callback method.
            /// IVideoCallback.OnFiredEvent Method과 하는 일이 동일하나 Type만 COM Type으로 되어 있다는 차이점이 존재함. 
            /// </summary>
            /// <param name="ServiceID"></param>
            /// <param name="EventID"></param>
            /// <param name="InputParameters"></param>
            /// <param name="OutputParameters"></param>
            public void OnFiredEvent(int ServiceID, int EventID, TeldaliaParameters InputParameters, TeldaliaParameters OutputParameters)
            {
                // Both COM parameter sets are converted to VideoParametersNET, the callback may
                // fill outputParams, and those values are then written back into the COM
                // OutputParameters so the COM side sees the callback's answer.
                if (this.Callback != null)
                {
                    IVideoParameters inputParams = null;
                    IVideoParameters outputParams = null;

                    if (InputParameters != null)
                    {
                        inputParams = CreateParameterNET(InputParameters);
                    }

                    if (OutputParameters != null)
                    {
                        outputParams = CreateParameterNET(OutputParameters);
                    }

                    Callback.OnFiredEvent(0, ServiceID, EventID, inputParams, outputParams);



                    if (OutputParameters != null)
                    {
                        // COM Parameter인 Output param에 set하는 이유는
                        // .Net에서 COM호출 후 리턴되는 파라미터 갱신이 일어나지 않기 때문임(outputParam limitation).

                        OutputParameters.Clear();

                        // OutputParameters is cleared before the copy, so keys the callback
                        // removed are gone on the COM side too. outputParams is not null here,
                        // because it was built from this same non-null OutputParameters.
                        string paramName;
                        object paramValue;
                        ParameterTypeIDs paramType;
                        for (int i = 0; i < outputParams.GetCount(); i++)
                        {
                            outputParams.GetInformation(i, out paramName, out paramValue, out paramType);
                            OutputParameters.SetValue(paramName, paramValue);
                        }
                    }



                    InputParameters = null;
                    OutputParameters = null;
                }
            }

            public void OnStream(int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, int StreamData, int PlayCommand)
            {
                if (this.Callback != null)
                {
                    // StreamData arrives as an int and is wrapped in an IntPtr for the callback.
                    // PlayCommand is narrowed to a byte before the enum cast, so only its low 8
                    // bits are kept.
                    Callback.OnStream(0, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, new IntPtr(StreamData), (Teldalia.Common.VideoSystem.Types.BasicTypes.PlayCommand)(byte)PlayCommand);
                }
            }

            #endregion
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this sink already exists when the
        /// constructor registers it with the COM object. The same instance is registered again on
        /// every CoreService start.
        /// </summary>
        COMCallback _teldaliaCallback = new COMCallback();
        #endregion

        #region VideoParameterInfo class
        class ParameterInfo
        {
            public bool bUse = false;
            public VideoParametersCOM Param = new VideoParametersCOM();
        }
        #endregion




        #region Method

        /// <summary>
        /// Returns the argument unchanged when it is already a VideoParametersCOM, otherwise a new
        /// VideoParametersCOM built from it; null stays null.
        /// </summary>
        IVideoParameters GetCOMParam(IVideoParameters parameters)
        {
            if (parameters != null)
            {
                if (parameters is VideoParametersCOM)
                {
                    return (parameters);
                }
                else
                {
                    return (new VideoParametersCOM(parameters));
                }
            }
            else
            {
                return (null);
            }
        }

        #endregion

        /// <summary>
        /// Holds service IDs in the order StartService recorded them; InternalControlService checks
        /// it before every COM call.
        /// </summary>
        List<int> _startedServices = new List<int>();
    }
}
