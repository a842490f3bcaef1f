/*
 * Receives asynchronous results and fired events from one storage server and forwards them to
 * remote hosts, stamping the parameters with that server's ID first. OnAsyncResult finds the
 * pending command item held by the storage server, either by the @ContextID parameter or, when
 * that is 0, by the incoming context's ID with a short polling retry. It then sends the result to
 * the host that issued the command. OnFiredEvent records device state for one service and event
 * pair, then routes the event either to the host named by @RemoteID or to all hosts. Failures in
 * the routing work are logged, not thrown back to the caller.
 */
using System;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Servers.Common.General;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Adapter
{
    /// <summary>
    /// Marshal-by-reference callback bound to one storage server; the server given to the
    /// constructor supplies both the ID stamped onto parameters and the pending command lookups.
    /// </summary>
    class BranelorVSVideoCallback: MarshalByRefForever, IVideoCallback
    {
        #region Contructor
        private BranelorVSStorageServer _storageServer;

        public BranelorVSVideoCallback(BranelorVSStorageServer storageServer)
        {
            _storageServer = storageServer;
        }
        #endregion

        #region IVideoCallback Members

        public void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters)
        {
            ResultParameters.SetValue("@StorageServerID", _storageServer.StorageServerRecord.StorageServerID);
            BranelorVSCommandQueue.CommandItem CommandItem = null;
            // Retry budget for the fallback lookup: with 5, the pop is tried up to five times with
            // four 100 ms sleeps between tries, so about 400 ms pass before it gives up with a
            // null item.
            int TimeRoll = 5;
            try
            {
                int ContextID = SafeParameter.AsInteger(ResultParameters, "@ContextID", 0);
                // A 0 @ContextID means the item is looked up by the incoming Context.ContextID
                // instead, polling while it is not yet available.
                if (ContextID == 0)
                {
                    while ((CommandItem = _storageServer.PopPendingSSContext(Context.ContextID)) == null)
                    {
                        if (--TimeRoll <= 0) break;
                        System.Threading.Thread.Sleep(100);
                    }
                }
                else
                {
                    CommandItem = _storageServer.PopPendingContext(ContextID);
                }

                // If no item matches, or no host is found for its HostID, the result is dropped
                // without a log entry.
                if (CommandItem != null)
                {
                    BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(CommandItem.HostID);
                    if (remoteHost != null)
                    {
                        // For a broadcast, the context ID is replaced with the item's BroadcastID
                        // before sending; otherwise the item keeps its own context ID. Both paths
                        // copy the state from the incoming Context.
                        if (CommandItem.Context.State == CommandContext.ContextState.Broadcasting)
                        {
                            CommandItem.Context.ContextID = CommandItem.BroadcastID;
                            CommandItem.Context.State = Context.State;
                            remoteHost.SendResultToRemoteHost(CommandItem, ResultParameters);
                        }
                        else
                        {
                            CommandItem.Context.State = Context.State;
                            remoteHost.SendResultToRemoteHost(CommandItem, ResultParameters);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
  
        }

        public void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            try
            {
                InputParameters.SetValue("@StorageServerID", _storageServer.StorageServerRecord.StorageServerID);
                // Capture device state from storage server.
                switch(ServiceID)
                { 
                    case 1:
                        switch(EventID)
                        {
                            case 16:
                                // Read or conversion failures for this one event are swallowed, so
                                // the event is still forwarded below.
                                try
                                {
                                    int deviceId = InputParameters.GetAsInteger("DeviceID");
                                    DeviceStateEnum deviceState = (DeviceStateEnum)InputParameters.GetAsInteger("DeviceState");
                                    VideoStatusMonitor.PutDeviceState(deviceId,deviceState);
                                }
                                catch { }
                                break;
                        }
                        break;
                }

                // Events tagged with @RemoteID go only to that host and are dropped if the host is
                // unknown; all others are broadcast together with OutputParameters.
                if (InputParameters.IsContainValue("@RemoteID"))
                {
                    string RemoteID = InputParameters.GetAsString("@RemoteID");
                    BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(RemoteID);
                    if (remoteHost != null)
                    {
                        remoteHost.SendFireEvent(ServiceID, EventID, InputParameters);
                    }
                }
                else
                {
                    BranelorVSRemoteHost.BroadcastFireEvent(ServiceID, EventID, InputParameters, OutputParameters);
                }
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, PlayCommand PlayCommand)
        {
        }
        #endregion
    }
}
