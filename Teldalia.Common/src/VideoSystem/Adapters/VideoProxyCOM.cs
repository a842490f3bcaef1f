/*
 * Adapts one COM video core object to the managed IVideoAdapter, IVideoProxy and IVideoController
 * interfaces, shared through the lazily created Instance. Calls convert managed parameter sets to
 * COM parameter objects, forward to the core and wrap the outcome in a CommandContext. When
 * ControlService gets a COM context id back, it stores the pending context under that id; the core
 * later calls OnAsyncResult with the id, which removes the entry, sets the state from @Error and
 * hands the context and converted results to the registered IVideoCallback.
 */
using System;
using System.Collections.Generic;

using TeldaliaCoreLibrary;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;

namespace Teldalia.Common.VideoSystem.Adapters
{
	public class VideoProxyCOM : IVideoAdapter, IVideoProxy, IVideoController
	{
		#region COM관련 Private Class
		private class ParameterInfo
		{
			public bool bUse;
			public VideoParametersCOM Param = new VideoParametersCOM();
		}

		private class ContextItem
		{
			public readonly int COMContextID;
			public readonly CommandContext Context;

			public ContextItem(int comContextID, CommandContext context)
			{
				COMContextID = comContextID;
				Context = context;
			}
		}

		/// <summary>
		/// Registered with the COM core in the constructor; nothing is forwarded while Callback is
		/// null, and a result arriving then also stays in contextList.
		/// </summary>
		private class COMCallback : ITeldaliaCallback
		{
			/// <summary>
			/// Every access locks this dictionary, the same lock ControlService holds around the
			/// COM call.
			/// </summary>
			public Dictionary<int, ContextItem> contextList = new Dictionary<int, ContextItem>();
			public IVideoCallback Callback = null;

			public COMCallback() { }
			public void AddContext(int COMContextID, CommandContext context) {
				lock (contextList)
				{
					// Add throws if an id is still pending.
					contextList.Add(COMContextID, new ContextItem(COMContextID, context));
				}
			}		

			/// <summary>
			/// Copies each entry's name and value in index order into a new managed set; the COM
			/// type is read but not used.
			/// </summary>
			private VideoParametersNET CreateParameterNET(TeldaliaParameters param) {
				VideoParametersNET Parameter = new VideoParametersNET();
				Parameter.Clear();

				string ParameterName;
				object ParameterValue;
				ParameterTypeEnum ParameterType;

                for (int i = 0; i < param.GetCount(); i++)
				{
					param.GetInformation(i, out ParameterName, out ParameterValue, out ParameterType);
					Parameter.SetValue(ParameterName, ParameterValue);
				}
				return Parameter;
			}

			public void OnAsyncResult(int ContextID, TeldaliaParameters ResultParameters)
			{
				if (Callback != null)
				{
					ContextItem item = null;
					lock (contextList)
					{
						if (contextList.ContainsKey(ContextID))
						{
							item = contextList[ContextID];
							contextList.Remove(ContextID);
						}
					}

					// An unknown or already answered id is dropped without a callback.
					if (item == null) return;

					int errorCode = 0;
					IVideoParameters parameters = null;

					// A missing @Error, or one that cannot be read as an integer, counts as 0 and
					// so as success.
					if (ResultParameters != null && ResultParameters.IsContainValue("@Error"))
					{
						try { errorCode = ResultParameters.GetAsInteger("@Error"); }
						catch { }
					}

					if (errorCode == 0)
					{
                        item.Context.State = CommandContext.ContextState.Success;
					}
					else
					{
                        item.Context.State = CommandContext.ContextState.Error;
					}

					if (ResultParameters != null)
					{
						parameters = CreateParameterNET(ResultParameters);
					}

                    // The first argument passed to the callback is 0 in all three forwarders.
                    Callback.OnAsyncResult(0, item.Context, parameters);
				}
			}

			public void OnFiredEvent(int ServiceID, int EventID, TeldaliaParameters InputParameters, TeldaliaParameters OutputParameters)
			{
				if (Callback != null)
				{
					IVideoParameters InputParam = null;
					IVideoParameters OutputParam = null;

					if (InputParameters != null)
					{
						InputParam = CreateParameterNET(InputParameters);
					}

					if (OutputParameters != null)
					{
						OutputParam = CreateParameterNET(OutputParameters);
					}

					Callback.OnFiredEvent(0, ServiceID, EventID, InputParam, OutputParam);

					// Update TeldaliaParameters
					if (OutputParameters != null)
					{
                        // The callback's edits to OutputParam now replace this COM set's entries
                        // so the COM side sees them; OutputParam is non-null here because
                        // OutputParameters was.
                        OutputParameters.Clear();

						string ParameterName;
						object ParameterValue;
						BasicTypes.ParameterTypeIDs ParameterType;

						for (int i = 0; i < OutputParam.GetCount(); i++)
						{
							OutputParam.GetInformation(i, out ParameterName, out ParameterValue, out ParameterType);
                            OutputParameters.SetValue(ParameterName, ParameterValue);
						}
					}
				}
			}

			public void OnStream(int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, int StreamData, int PlayCommand)
			{
				if (Callback != null)
				{
					// The COM interface hands the stream buffer address as an int, rebuilt here
					// into an IntPtr.
					Callback.OnStream(0, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, new IntPtr(StreamData), (BasicTypes.PlayCommand)PlayCommand);
				}
			}
		}
		#endregion

		static VideoProxyCOM _Instance = null;
		static object SyncRoot = new object();

		TeldaliaCoreClass _COMObject = null;
		COMCallback _teldaliaCallback = new COMCallback();

		private VideoProxyCOM()
		{
			_COMObject = new TeldaliaCoreClass();

			// COM에서 비동기 이벤트 처리를 하기 위한 Callback Object
			_COMObject.RegisterCallback(_teldaliaCallback);
		}

		/// <summary>
		/// The first read builds the COM object under SyncRoot, so concurrent first reads still
		/// create one instance.
		/// </summary>
		static public VideoProxyCOM Instance
		{
			get
			{
				lock (VideoProxyCOM.SyncRoot)
				{
					if (_Instance == null)
					{
						_Instance = new VideoProxyCOM();
					}
					return _Instance;
				}
			}
		}

		#region IVideoAdapter 멤버 (일부는 IVideoController, IVideoProxy에서 상속)

		/// <summary>
		/// Null stays null and a set already of VideoParametersCOM passes through unchanged;
		/// anything else is wrapped.
		/// </summary>
		private IVideoParameters GetCOMParam(IVideoParameters parameters)
		{
			// VideoParameter에 대한 타입을 체크하고 COM용 VideoParameter를 만들어서 리턴한다.
			if (parameters != null)
			{
				if (parameters is VideoParametersCOM) return parameters;

				return new VideoParametersCOM(parameters);
			}

			return null;
		}

		public void RegisterCallback(IVideoCallback Callback)
		{
			_teldaliaCallback.Callback = Callback;
		}

		public CommandContext ControlService(int ProxyID, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
		{
			TeldaliaParametersClass teldaliaInputParameters = null, sudanceOutputParameters = null;

			IVideoParameters tmpInParam = null;
			IVideoParameters tmpOutParam = null;

			// Starts as an error context; the -1 branch below leaves it so.
			CommandContext ctx = CommandContext.NewErrorContext(ServiceID, CommandID);

			// OcxServieParameter type으로 변환
			if (InputParameters != null)
			{
				tmpInParam = GetCOMParam(InputParameters);
				if (tmpInParam == null)
				{
					// COM용 Paramter와 TypeEnum, OCXParameter와의 연계를 확인할 것.
					throw new Exception();
				}

				teldaliaInputParameters = (TeldaliaParametersClass)tmpInParam.GetObject();
			}

			if (OutputParameters != null)
			{
				tmpOutParam = GetCOMParam(OutputParameters);
				if (tmpOutParam == null)
				{
					// COM용 Paramter와 TypeEnum, OCXParameter와의 연계를 확인할 것.
					throw new Exception();
				}

				sudanceOutputParameters = (TeldaliaParametersClass)tmpOutParam.GetObject();
			}

			int resultContextID = 0;

			// OCX 제어함수 호출
			lock (_teldaliaCallback.contextList)
			{
				// The lock spans the COM call through AddContext, so an OnAsyncResult for this id
				// arriving on another thread waits and then finds the entry.
				try
				{
					resultContextID = _COMObject.ControlService(ServiceID, CommandID, teldaliaInputParameters, sudanceOutputParameters, ExecuteMode, LifeTime);
				}
				catch (Exception ex)
				{
					// The error is reported and rethrown, and the finally block still copies the
					// outputs back before the exception leaves.
					CoreService.DisplayCommandError(ex.Message, ServiceID, CommandID, tmpInParam, tmpOutParam);
					throw ex;
				}
				finally
				{
					// Output Parameter는 Command에 대한 결과가 리턴되므로 복사해준다.
					if (OutputParameters != null)
					{
						OutputParameters.Assign(tmpOutParam);
					}
				}

				// ResultContextID: OCX Callback에서 처리 후 리턴하는 ContextID
				if (resultContextID == 0)
				{
					// 동기화 처리된 경우 (c# 응용프로그램에서 이 경우는 없음.)
                    ctx.State = CommandContext.ContextState.Success;
					ctx.ContextID = 0;
				}
				else if (resultContextID == -1)
				{
				}
				else
				{
					// Context를 반환하는 경우, Callback에서 외부로 ResultContextID가 보고되지 않도록 처리한다.
                    ctx.State = CommandContext.ContextState.Pending;
                    // OnAsyncResult later updates and reports this stored context, looked up by
                    // resultContextID.
                    _teldaliaCallback.AddContext(resultContextID, ctx.Clone());
				}
			}

			return ctx;
		}

		/// <summary>
		/// Parameters must wrap a TeldaliaParameters object, or the cast throws.
		/// </summary>
		public void RegisterService(int ServiceID, Object ServiceName, IVideoParameters Parameters)
		{
			TeldaliaParameters COMParameters = null;

			if (Parameters != null)
			{
				COMParameters = (TeldaliaParameters)Parameters.GetObject();
			}

			_COMObject.RegisterService(ServiceID, ServiceName, COMParameters);
		}
		#endregion

		#region IVideoController 멤버

		public void StartService(int ServiceID, IVideoParameters Parameters)
		{
			TeldaliaParameters COMParameters = null;

			if (Parameters != null)
			{
				// Like RegisterService, needs a set wrapping a TeldaliaParameters, since no
				// GetCOMParam conversion happens here.
				COMParameters = (TeldaliaParameters)Parameters.GetObject();
			}

			_COMObject.StartService(ServiceID, COMParameters);
		}

		#endregion

		#region IVideoProxy 멤버

		public void StopService(int ServiceID)
		{
			_COMObject.StopService(ServiceID);
		}

		#endregion

		#region IVideoAdapter 멤버 (VideoParameters)

		/// <summary>
		/// A set made here is already COM-backed, so GetCOMParam in ControlService returns it
		/// without wrapping.
		/// </summary>
		public IVideoParameters CreateParameter()
		{
            return new VideoParametersCOM();
		}
		
		#endregion       
	}
}
