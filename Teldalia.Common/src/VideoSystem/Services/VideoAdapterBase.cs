/*
 * Runs video service commands and delivers their results asynchronously. ControlService either
 * calls the overridable InternalControlService on the caller's thread or, when non-blocking
 * invocation is on, queues a cloned command for a background dispatch thread and returns a pending
 * placeholder context at once. Commands whose context comes back Pending or Broadcasting are kept
 * in a pending queue keyed by context ID until NotifyOnAsyncResult or the dispatch thread pairs a
 * result with them. Results are cloned into a second queue and a separate background thread hands
 * them to the OnResult event and the registered IVideoCallback, while events and stream frames are
 * forwarded directly on the calling thread. InitCallback hands the private InternalCallback relay
 * to InternalRegisterCallback so the service's reports come back into the Notify methods, and
 * Dispose blocks new commands and aborts both worker threads.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Generic;
using System.Collections;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using System.Threading;
using Debug = System.Diagnostics.Debug;

namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// Base for video adapters; the virtual service members without a body throw
    /// NotImplementedException until a subclass overrides them.
    /// </summary>
    public class VideoAdapterBase:MarshalByRefForever, IVideoAdapter
    {
        #region Delegate Definition of Event handler
        /// <summary>
        /// Raised by NotifyOnFiredEvent before the registered callback receives the same event.
        /// </summary>
        public delegate void OnFiredEventHandler(int ProxyID,
                                        int ServiceID, int EventID,
                                        IVideoParameters InputParameters,
                                        IVideoParameters OutputParameters);
        public event OnFiredEventHandler OnFireEvent;
        
        /// <summary>
        /// Raised on the result-sending thread, not the caller's, once per queued result and before
        /// the registered callback's OnAsyncResult.
        /// </summary>
        public delegate void OnAsyncResultHandler(CommandItem command,
                                           IVideoParameters resultParameters);
        public event OnAsyncResultHandler OnResult;

        /// <summary>
        /// Raised by NotifyOnStream on the thread that delivers the frame; StreamData and
        /// StreamSize are passed through as given.
        /// </summary>
        public delegate void OnStreamHandler(int ProxyID, int SessionID, int DeviceID,
                                            int Width, int Height, string StreamTime,
                                            int StreamType, int StreamSize, IntPtr StreamData,
                                            VideoSystem.Types.BasicTypes.PlayCommand PlayCommand);
        public event OnStreamHandler OnStream;
        #endregion

        /// <summary>
        /// Read by ControlService on each call, so changing it affects only later commands; the
        /// flag is also copied into each CommandItem so its result is routed by the mode in force
        /// when it was sent.
        /// </summary>
        private bool _useNonBlockingInvocation = false;
        public bool UseNonBlockingInvocation
        {
            get { return _useNonBlockingInvocation; }
            set { _useNonBlockingInvocation = value; }
        }
        /// <summary>
        /// Commands waiting for the dispatch thread; ControlService pushes in non-blocking mode and
        /// NonBlockingInvocationThreadHandler pops under the queue's own Lock and Unlock.
        /// </summary>
        internal VideoAsyncCommandQueue _dispatchCommandQueue =
                                    new VideoAsyncCommandQueue();
        /// <summary>
        /// Commands whose context was Pending or Broadcasting, looked up by context ID when a
        /// result arrives; the bool passed to Peek and Pop chooses between the placeholder
        /// InvocationContext and the service Context, as PopPendingCommand shows.
        /// </summary>
        internal VideoAsyncCommandQueue _pendingCommandQueue = 
                                    new VideoAsyncCommandQueue();
        /// <summary>
        /// Single external listener set by RegisterCallback; while it is null, results, events and
        /// streams reach only the C# events.
        /// </summary>
        private IVideoCallback videoCallback;

        /// <summary>
        /// Creates the relay but does not register it; InitCallback must run before the service can
        /// report back.
        /// </summary>
        public VideoAdapterBase()
        {
            internalCallback = new InternalCallback(this);
        }

        public static void DisplayCOMParameter(string Message, int ServiceID, int CommandID,
                                               IVideoParameters inputParam,
                                               IVideoParameters outputParam)
        {
            LogWriter.WriteLogEntry(Message, LogType.File);
            if (outputParam != null && outputParam.IsContainValue("@ErrorCode"))
            {
                // The value is cast to uint and looked up in Errors.Code; an undefined value is
                // written as its plain number.
                uint errorCode = (uint)outputParam.GetAsInteger("@ErrorCode");
                if (Enum.IsDefined(typeof(Types.Errors.Code), errorCode))
                    LogWriter.WriteLogEntry(string.Format("Error Code : {0}",
                                                          Enum.GetName(typeof(Types.Errors.Code), errorCode)),
                                            LogType.DebugOnly);
                else
                    LogWriter.WriteLogEntry(string.Format("Error Code : {0}", errorCode), LogType.DebugOnly);
            }
            //Skip PTZ command.
            if (ServiceID == CoreServiceDevice.ServiceID && CommandID == (int)CoreServiceDevice.CommandIDs.ControlPanTilt)
                return;
            // A null input writes a NULL note instead of a list, while output is listed only when
            // it holds at least one entry.
            if (inputParam != null)
            {
                for (int index = 0; index < inputParam.GetCount(); index++)
                {
                    string name;
                    object value;
                    ParameterTypeIDs typeID;
                    inputParam.GetInformation(index, out name, out value, out typeID);
                    LogWriter.WriteLogEntry(string.Format("  [{0}] {1}={2}", index, name, value), LogType.DebugOnly);
                }
            }
            else
                LogWriter.WriteLogEntry("  Parameter is NULL", LogType.File);

            if (outputParam != null && outputParam.GetCount() > 0)
            {
                LogWriter.WriteLogEntry("OUTPUT Paramters:", LogType.File);
                for (int index = 0; index < outputParam.GetCount(); index++)
                {
                    string name;
                    object value;
                    ParameterTypeIDs typeID;
                    outputParam.GetInformation(index, out name, out value, out typeID);
                    LogWriter.WriteLogEntry(string.Format("  [{0}] {1}={2}", index, name, value), LogType.DebugOnly);
                }
            }
        }//End Method

        //------------------------------------------------ Async Result
        //Sending to Callback in different thread to prevent deadlock in their thread.
        private AutoResetEvent _asyncResultSendEvent = new AutoResetEvent(false);
        /// <summary>
        /// Pairs a command with its cloned result so both travel together through the result queue.
        /// </summary>
        private class QueueResultItem
        {
            public CommandItem commandItem;
            public IVideoParameters ResultParameters;
        }
        /// <summary>
        /// Shared by SendAsyncResult as producer and AsyncResultSendThread as consumer; the queue
        /// object is also the lock guarding it and the lazy thread start.
        /// </summary>
        private Queue<QueueResultItem> _asyncResultQueue = new Queue<QueueResultItem>();
        /// <summary>
        /// Started by the first SendAsyncResult and started again there whenever it is found not
        /// alive.
        /// </summary>
        private System.Threading.Thread _asyncResultSendThread = null;
        /// <summary>
        /// Consumer loop: each signal drains every queued result under the lock into a local queue,
        /// then delivers them outside the lock, so a slow listener never holds up SendAsyncResult.
        /// Because the whole queue is drained, several Sets before one wake-up still deliver every
        /// item.
        /// </summary>
        private void AsyncResultSendThread()
        {
            try
            {                
                // WaitOne without a timeout only returns true, so the loop ends only when the
                // thread is aborted.
                while (_asyncResultSendEvent.WaitOne())
                {
                    try
                    {
                        Queue<QueueResultItem> resultQueue = new Queue<QueueResultItem>();
                        lock (_asyncResultQueue)
                        {
                            resultQueue.Clear();
                            while(_asyncResultQueue.Count>0)
                                resultQueue.Enqueue(_asyncResultQueue.Dequeue());
                            _asyncResultQueue.Clear();
                        }//End Lock
                        
                        while (resultQueue.Count>0)
                        {
                            try
                            {

                                QueueResultItem queueItem = resultQueue.Dequeue();
                                if (queueItem == null) continue;
                                CommandContext context = queueItem.commandItem.Context;
                                CommandItem command = queueItem.commandItem;
                                IVideoParameters resultParameters = queueItem.ResultParameters;
                                // Error and Timeout results are also logged with their parameters;
                                // results in every state go on to the listeners.
                                if (context.State == CommandContext.ContextState.Error)
                                {
                                    DisplayCOMParameter(string.Format("Async Result Error (ContextID={0}) : ", context.ContextID),
                                                        command.ServiceID, command.CommandID,
                                                        command.InputParameters, resultParameters);
                                }
                                else if (context.State == CommandContext.ContextState.Timeout)
                                {
                                    DisplayCOMParameter(string.Format("Async Result Timeout (ContextID={0}) : ", context.ContextID),
                                                        command.ServiceID, command.CommandID,
                                                        command.InputParameters, resultParameters);
                                }

                                // The event is raised first, then the callback; an exception from
                                // either ends only this item, as the per-item catch moves on to
                                // the next result.
                                if (OnResult != null)
                                    this.OnResult.Invoke(command, resultParameters);
                                if (this.videoCallback!=null)
                                    videoCallback.OnAsyncResult(command.ProxyID,
                                                                context, resultParameters);

                            }
                            catch (Exception ex)
                            {
                                if (ex is ThreadAbortException) continue;
                                LogWriter.WriteLogEntry(ex);
                            }
                        }//End While
                    }
                    catch (Exception ex)
                    {
                        if (ex is ThreadAbortException) continue;
                        LogWriter.WriteLogEntry(ex);
                    }
                }//End While
            }
            catch (Exception ex)
            {
                if (ex is ThreadAbortException) return;
                LogWriter.WriteLogEntry(ex);
            }//End Exception Handle
        }//End Function

       /// <summary>
       /// Queues a result for the result thread and returns without waiting. The parameters are
       /// cloned so later changes by the caller do not reach listeners; any failure here, including
       /// a null ResultParameters, is swallowed and that result is not delivered.
       /// </summary>
       public void SendAsyncResult(CommandItem commandItem, IVideoParameters ResultParameters)
        {
            try
            {
                QueueResultItem queueItem = new QueueResultItem();
                queueItem.commandItem = commandItem;
                queueItem.ResultParameters = ResultParameters.Clone();
                lock (_asyncResultQueue)
                {
                    // Starting the thread under the same lock as the enqueue means no result is
                    // queued while no consumer thread is alive.
                    if (_asyncResultSendThread == null || !_asyncResultSendThread.IsAlive)
                    {
                        _asyncResultSendThread = new Thread(new ThreadStart(AsyncResultSendThread));
                        // A background thread does not keep the process running on exit.
                        _asyncResultSendThread.IsBackground = true;
                        _asyncResultSendThread.Start();
                    }
                    this._asyncResultQueue.Enqueue(queueItem);
                    this._asyncResultSendEvent.Set();
                }
            }
            catch
            {
            }
            
        }//End
        //------------------------------------------------End Async Result

        //-------------- Non-blocking control implementation (start) -------------//

        private class InternalCallback : MarshalByRefForever, IVideoCallback
        {
            /// <summary>
            /// Adapter whose Notify methods receive every call; the relay adds no logic of its own.
            /// </summary>
            private VideoAdapterBase _owner;

            public InternalCallback(VideoAdapterBase owner)
            {
                this._owner = owner;
            }

            #region IVideoCallback Members

            /// <summary>
            /// Sends service results into the pending-command matching of NotifyOnAsyncResult.
            /// </summary>
            public void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters)
            {
                this._owner.NotifyOnAsyncResult(ProxyID, Context, ResultParameters);
            }

            public void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
            {
                this._owner.NotifyOnFiredEvent(ProxyID, ServiceID, EventID, InputParameters, OutputParameters);
            }

            public void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, System.IntPtr StreamData, VideoSystem.Types.BasicTypes.PlayCommand PlayCommand)
            {
                this._owner.NotifyOnStream(ProxyID, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, StreamData, PlayCommand);
            }

            #endregion IVideoCallback Members
        }//End class

        /// <summary>
        /// Created in the constructor; reaches the service only once InitCallback runs.
        /// </summary>
        private InternalCallback internalCallback;
        /// <summary>
        /// Hands the relay to the subclass's InternalRegisterCallback so service reports flow into
        /// the Notify methods.
        /// </summary>
        protected void InitCallback()
        {
            this.InternalRegisterCallback(internalCallback);
        }

        /// <summary>
        /// Holds one listener: a second call replaces the first and null removes it.
        /// </summary>
        public void RegisterCallback(IVideoCallback Callback)
        {
            this.videoCallback = Callback;
        }

        /// <summary>
        /// The default does nothing, so without an override the relay is never handed to the
        /// service and no result arrives through NotifyOnAsyncResult from it.
        /// </summary>
        protected virtual void InternalRegisterCallback(IVideoCallback Callback)
        {
        }

        /// <summary>
        /// Performs the real service call; both ControlService and the dispatch thread read the
        /// State of the returned context to decide whether the command stays pending.
        /// </summary>
        protected virtual CommandContext InternalControlService(int ProxyID, int ServiceID, int Command, 
                                                        IVideoParameters InputParameters,
                                                        ref IVideoParameters OutputParameters, 
                                                        int ExecuteMode, int LifeTime) 
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Left to subclasses, like StartService and StopService; calling the base throws
        /// NotImplementedException.
        /// </summary>
        public virtual void RegisterService(int ServiceID, object ServiceName, IVideoParameters Parameters)
        {
            throw new NotImplementedException();
        }

        public virtual void StartService(int ServiceID, IVideoParameters Parameters)
        {
            throw new NotImplementedException();
        }

        public virtual void StopService(int ServiceID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Single dispatch thread, started lazily by ControlService under the
        /// _nonBlockingInvocationEvent lock and aborted by Dispose.
        /// </summary>
        private System.Threading.Thread _nonBlockingInvocationThread = null;
        /// <summary>
        /// Set after each push to the dispatch queue; the dispatch loop waits on it only once the
        /// queue is empty.
        /// </summary>
        private System.Threading.AutoResetEvent _nonBlockingInvocationEvent = new AutoResetEvent(false);

        /// <summary>
        /// Finds a pending command by context ID without removing it, retrying up to nine more
        /// times 100 ms apart, about 0.9 s in all, since ControlService queues the pending entry
        /// only after the service call returns and a result can arrive in that gap.
        /// </summary>
        private CommandItem PeekPendingCommand(CommandContext context, bool isNoneBlockingContext)
        {
            CommandItem command = null;
            command = this._pendingCommandQueue.Peek(context.ContextID,isNoneBlockingContext);
            //The Server may return two results for broadcasting command. The fist may lose.
            int repeatTimes = 10; 
            while(command == null && ((--repeatTimes)>0) )
            {
                LogWriter.DebugWrite("VideoAdapterBase.PeekPendingCommand WAITING...");
                System.Threading.Thread.Sleep(100);
                command = this._pendingCommandQueue.Peek(context.ContextID, isNoneBlockingContext);
            }
            return command;
        }

        /// <summary>
        /// Returns the matching pending command and removes it, except that a Broadcasting context
        /// stays queued until its CountOfBroadcast reaches zero; with a count of 3, the first two
        /// results return the command and keep it, and the third removes it.
        /// </summary>
        private CommandItem PopPendingCommand(CommandContext context, bool isNoneBlockingContext)
        {
            CommandItem command = this.PeekPendingCommand(context, isNoneBlockingContext);
            if (command != null)
            {
                // Locking the command keeps two results for the same broadcast from decrementing
                // the count at the same time.
                lock (command)
                {
                    // Non-blocking lookups use the placeholder InvocationContext and the rest use
                    // the service Context, matching how ControlService and the dispatch thread
                    // fill these fields.
                    CommandContext commandContext = isNoneBlockingContext ? command.InvocationContext : command.Context;
                    if (commandContext.State == CommandContext.ContextState.Broadcasting)
                    {
                        commandContext.CountOfBroadcast--;
                        if (commandContext.CountOfBroadcast == 0)
                        {
                            this._pendingCommandQueue.Pop(context.ContextID, isNoneBlockingContext);
                        }
                    }
                    else
                        this._pendingCommandQueue.Pop(context.ContextID, isNoneBlockingContext);
                }//End Lock
            }//End If
            return command;
        }

        /// <summary>
        /// Dispatch loop: pops queued commands one at a time, runs each through
        /// InternalControlService on this thread, then either attaches the returned service context
        /// to the pending entry so later results can match it, or completes the command at once
        /// through SendAsyncResult.
        /// </summary>
        private void NonBlockingInvocationThreadHandler()
        {
            try
            {
                IVideoParameters outputParam = null;
                CommandItem command=null;
                while (true)
                {
                    // The queue is drained before each wait; a Set made while draining only makes
                    // the next wait return at once.
                    while (this._dispatchCommandQueue.GetCount() > 0)
                    {
                        // A fresh output object per command, so one command's results never share
                        // an object with the next.
                        outputParam = new VideoParametersNET();
                        command = null;
                        // The queue's own lock covers the pop and the PTZ drop together, so no
                        // push falls between them.
                        this._dispatchCommandQueue.Lock();
                        try
                        {
                            command = this._dispatchCommandQueue.Pop();
                            if (command != null)
                            {
                                //Drop frequence PTZ command.
                                if (command.ServiceID == CoreServiceDevice.ServiceID
                                    && command.CommandID == (int)CoreServiceDevice.CommandIDs.ControlPanTilt)
                                {
                                    try
                                    {
                                        string action = command.InputParameters.GetAsString("Command");
                                        // On a Stop request the queue is told through
                                        // DropFrequencePTZCommand to drop PTZ commands for that
                                        // DeviceID; a failed lookup just leaves the queue as it
                                        // is.
                                        if(action==PTZCommand.Stop.ToString())
                                        {
                                            int deviceID = command.InputParameters.GetAsInteger("DeviceID");
                                            this._dispatchCommandQueue.DropFrequencePTZCommand(deviceID);
                                        }
                                    }
                                    catch
                                    {
                                        
                                    }
                                }
                            }
                        }
                        finally
                        {
                            this._dispatchCommandQueue.Unlock();
                        }//End
                        if (command != null)
                            try
                            {

                                // ProxyID and ExecuteMode are always 0 here. The caller's
                                // ExecuteMode is not stored in the CommandItem.
                                CommandContext commandContext =
                                    InternalControlService(0, command.ServiceID, command.CommandID,
                                                         command.InputParameters, ref outputParam,
                                                         0,command.LifeTime);
                                // Pending or Broadcasting means results follow through
                                // NotifyOnAsyncResult, so the entry pushed by ControlService is
                                // found by the placeholder's ID and given the service context
                                // those results will carry.
                                if (commandContext.State == CommandContext.ContextState.Pending
                                    || commandContext.State == CommandContext.ContextState.Broadcasting)
                                {
                                    CommandItem pendingCommand = this.PeekPendingCommand(command.Context, true);
                                    if (pendingCommand != null)
                                    {
                                        pendingCommand.Context = commandContext;
                                    }
                                }
                                else
                                {
                                    // Any other state is final: the pending entry is removed and
                                    // the placeholder gets the service's state and this command's
                                    // output; if no entry turns up within the retry wait, nothing
                                    // is sent and the drop is logged.
                                    CommandItem pendingCommand = this.PopPendingCommand(command.Context, true);
                                    if (pendingCommand != null)
                                    {
                                        command.Context.State = commandContext.State;
                                        this.SendAsyncResult(command, outputParam);
                                    }
                                    else
                                        LogWriter.WriteLogEntry(string.Format("[#] Command context was dropped : Command={0}, ContextID={1}",
                                                                              CoreService.GetCommandName(commandContext.ServiceID, commandContext.CommandID),
                                                                              commandContext.ContextID));
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is ThreadAbortException) continue;
                                // On failure the placeholder is marked Error, its pending entry
                                // removed and the listeners told, so anyone waiting on that
                                // context still gets a result.
                                if (command.Context != null)
                                {
                                    LogWriter.WriteLogEntry(string.Format("[#] None Blocking Execution EXCEPTION={0} : Command={1}, ContextID={2}",
                                                                          ex.Message,
                                                                          CoreService.GetCommandName(command.Context.ServiceID, command.Context.CommandID),
                                                                          command.Context.ContextID));
                                    command.Context.State = CommandContext.ContextState.Error;
                                    this.PopPendingCommand(command.Context, true);
                                    this.SendAsyncResult(command, outputParam);
                                }
                                LogWriter.WriteLogEntry(ex, LogType.File);
                            }//End try..catch
                    }//End while
                    //Wait for next...
                    this._nonBlockingInvocationEvent.WaitOne();
                }//End while
            }
            catch (Exception ex)
            {
                if (ex is ThreadAbortException) return;
                LogWriter.WriteLogEntry(ex, LogType.File);
            }//End try .. catch
        }//End Method


        #region IVideoAdapter Member
        /// <summary>
        /// Entry point for commands. In non-blocking mode it makes sure the dispatch thread runs,
        /// queues a copy of the command and returns a new placeholder context without calling the
        /// service, leaving OutputParameters and ExecuteMode unused; otherwise it calls
        /// InternalControlService on the caller's thread. Either way a Pending or Broadcasting
        /// context is recorded for later matching.
        /// </summary>
        public CommandContext ControlService(int ProxyID, int ServiceID, int Command,
                                             IVideoParameters InputParameters,
                                             ref IVideoParameters OutputParameters, int ExecuteMode,
                                             int LifeTime)
        {
            // After Dispose every call gets an error context and nothing is queued.
            if (isDisposing)
                return CommandContext.NewErrorContext(ServiceID, Command);
            CommandContext returnContext;
            if (this._useNonBlockingInvocation)
            {
                // Locking on the event object makes the alive check and the start one step, so
                // concurrent callers do not start two dispatch threads.
                lock (_nonBlockingInvocationEvent)
                {
                    if (_nonBlockingInvocationThread == null || !_nonBlockingInvocationThread.IsAlive)
                    {
                        _nonBlockingInvocationThread = new Thread(new ThreadStart(NonBlockingInvocationThreadHandler));
                        _nonBlockingInvocationThread.IsBackground = true;
                        _nonBlockingInvocationThread.Start();
                    }
                }
                
                CommandContext nonBlockingOutputContext = CommandContext.NewPendingContext(ServiceID, Command);
                CommandItem command = CommandItem.NewCommand();
                command.ServiceID = ServiceID;
                command.CommandID = Command;
                command.Context = nonBlockingOutputContext;
                command.ProxyID = ProxyID;
                command.LifeTime = LifeTime;
                // Cloned so the caller may reuse its parameter object once the call returns.
                command.InputParameters = InputParameters.Clone();
                command.UseNonBlockingInvocation = this._useNonBlockingInvocation;
                _dispatchCommandQueue.Push(command);
                _nonBlockingInvocationEvent.Set();
                returnContext = nonBlockingOutputContext;
            }
            else
            {

                returnContext = InternalControlService(ProxyID, ServiceID, Command,
                                                               InputParameters, ref OutputParameters,
                                                               ExecuteMode, LifeTime);
                
            }
            if (returnContext.State == CommandContext.ContextState.Pending
                    || returnContext.State == CommandContext.ContextState.Broadcasting)
            {
                //Queue the command context for waiting event fired later.
                CommandItem command = CommandItem.NewCommand();
                command.ServiceID = ServiceID;
                command.CommandID = Command;
                // In non-blocking mode the entry is keyed by the placeholder until the dispatch
                // thread sets Context to the service's; in blocking mode the service context is
                // the key from the start.
                if (this._useNonBlockingInvocation)
                {
                    command.InvocationContext = returnContext;
                    command.Context = null;
                }
                else
                {
                    command.InvocationContext = null;
                    command.Context = returnContext; 
                }
                command.InputParameters = InputParameters.Clone();
                command.UseNonBlockingInvocation = this._useNonBlockingInvocation;
                command.ProxyID = ProxyID;
                this._pendingCommandQueue.Push(command);
            }
            return returnContext;

        }//End Method

        /// <summary>
        /// Forwards a service event to the OnFireEvent handlers and then to the registered
        /// callback, on the calling thread.
        /// </summary>
        public void NotifyOnFiredEvent(int ProxyID, int ServiceID, int EventID,
                                              IVideoParameters InputParameters,
                                              IVideoParameters OutputParameters)
        {
            if (this.OnFireEvent != null)
                this.OnFireEvent.Invoke(ProxyID, ServiceID, EventID, InputParameters,
                                                OutputParameters);
            if (this.videoCallback != null)
                videoCallback.OnFiredEvent(ProxyID, ServiceID, EventID,
                                   InputParameters, OutputParameters);
        }//End Method

        /// <summary>
        /// Pairs a service result with its pending command by the service context's ID and queues
        /// it for delivery; if no match appears within the retry wait, the result is dropped
        /// without a log entry.
        /// </summary>
        public void NotifyOnAsyncResult(int ProxyID,
                                               CommandContext Context,
                                               IVideoParameters ResultParameters)
        {
            CommandItem command  = this.PopPendingCommand(Context, false);
            if (command != null)
            {
                // Listeners are given the placeholder context that ControlService returned, not
                // the service's internal one.
                // A copy is sent so the pending entry keeps the service context for later results.
                if (command.UseNonBlockingInvocation)
                {
                    CommandItem pendingCommand = command;
                    command = CommandItem.NewCommand();
                    command.ServiceID = pendingCommand.ServiceID;
                    command.CommandID = pendingCommand.CommandID;
                    command.ProxyID = pendingCommand.ProxyID;
                    command.LifeTime = pendingCommand.LifeTime;
                    command.InputParameters = pendingCommand.InputParameters;
                    command.UseNonBlockingInvocation = pendingCommand.UseNonBlockingInvocation;
                    command.InvocationContext = pendingCommand.InvocationContext;
                    command.Context = pendingCommand.InvocationContext;
                }
                // For a non-blocking copy this sets the caller's placeholder state; otherwise it
                // sets the stored service context.
                command.Context.State = Context.State;
                if (ResultParameters != null)
                {
                    // Defaults to ERR_FAIL, so a result without @ErrorCode is reported as a
                    // failure; with a null ResultParameters the command's ErrorCode is left
                    // unchanged.
                    UInt32 errorCode = (uint)Teldalia.Common.VideoSystem.Types.Errors.Code.ERR_FAIL;
                    if (ResultParameters.IsContainValue("@ErrorCode"))
                    {
                        errorCode = (UInt32)ResultParameters.GetAsInteger("@ErrorCode");
                    }
                    command.ErrorCode = (Types.Errors.Code)errorCode;
                }
                this.SendAsyncResult(command, ResultParameters);
            }
        }//End Method

        /// <summary>
        /// Unlike results, frames are not queued or copied; both listeners see the same pointer on
        /// the delivering thread.
        /// </summary>
        public void NotifyOnStream(int ProxyID, int SessionID, int DeviceID,
                                                  int Width, int Height,
                                                  string StreamTime, int StreamType,
                                                  int StreamSize, IntPtr StreamData,
                                                  Teldalia.Common.VideoSystem.Types.BasicTypes.PlayCommand PlayCommand)
        {
            if (this.OnStream != null)
                this.OnStream.Invoke(ProxyID, SessionID, DeviceID, Width,
                                     Height, StreamTime,
                                     StreamType, StreamSize, StreamData, PlayCommand);
            if (this.videoCallback != null)
                this.videoCallback.OnStream(ProxyID, SessionID, DeviceID, Width,
                                     Height, StreamTime,
                                     StreamType, StreamSize, StreamData, PlayCommand);
        }//End Method


        /// <summary>
        /// Default parameter factory; subclasses may return another IVideoParameters
        /// implementation.
        /// </summary>
        public virtual IVideoParameters CreateParameter()
        {
            return new VideoParametersNET();
        }

        #endregion

        #region IDisposable Member
        /// <summary>
        /// Set once by Dispose and checked by ControlService; nothing resets it.
        /// </summary>
        private bool isDisposing = false;
        /// <summary>
        /// The body runs only once and later calls do nothing; only the two worker threads are
        /// stopped, and queued commands and results stay where they are.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposing)
            {
                isDisposing = true;

                // A failing abort is ignored so the result thread is still stopped after it.
                if (this._nonBlockingInvocationThread != null
                    && this._nonBlockingInvocationThread.IsAlive)
                {
                    try
                    {
                        this._nonBlockingInvocationThread.Abort();
                    }
                    catch { }
                }//End if


                if (this._asyncResultSendThread != null
                   && this._asyncResultSendThread.IsAlive)
                {
                    try
                    {
                        this._asyncResultSendThread.Abort();
                    }
                    catch { }
                }//End if

            }
        }

        #endregion
    }//End Class
}//End namespace
