/*
 * Handles core commands for a remote host. It reads named input parameters from a queued command
 * item and applies them directly to the host, either switching a callback type on or off or
 * switching a specific event of a service on or off. Each call starts from an error context keyed
 * by the item's service and command IDs. Only the two recognized command IDs return a context, and
 * any other ID raises an invalid-command exception. ExecuteMode is not consulted.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;

using Teldalia.Servers.MediaControlServer.VideoSystem.Types;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher
{
	internal class BranelorVSCommandDispCore : BranelorVSCommandDispatcher
	{

		public BranelorVSCommandDispCore(BranelorVSStorageServerManager storageServerManager, Teldalia.Servers.MediaControlServer.Services.BranelorServiceManager serviceManager)
			:base(storageServerManager, serviceManager)
		{
		}
		
        public override CommandContext DispatchCommand(BranelorVSRemoteHost remoteHost, BranelorVSCommandQueue.CommandItem commandItem, ExecudeMode ExecuteMode)
		{
            // This context is marked Success only after the remote host call returns. If that
            // call throws, no context is returned.
            CommandContext commandContext = CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);

            switch ( commandItem.CommandID )
            {
                case (int)CommandTypes.CommandCoreEnableCallback:
                {
                    // The integer parameter is cast straight to CallbackType, and a C# enum cast
                    // does not check that the value is a defined member.
                    CallbackType callbackType = (CallbackType)commandItem.InputParameters.GetAsInteger("CallbackType");
                    bool onOff = commandItem.InputParameters.GetAsBoolean("OnOff");
                    remoteHost.EnableCallback(callbackType, onOff);

                    commandContext.State = CommandContext.ContextState.Success;
                    return commandContext;
                }
                case (int)CommandTypes.CommandCoreEnableEvent:
                {
                    // The event's service comes from the input parameters, not from
                    // commandItem.ServiceID, so it may name a different service than the one the
                    // command item carries.
                    int serviceID = commandItem.InputParameters.GetAsInteger("ServiceID");
                    int eventID = commandItem.InputParameters.GetAsInteger("EventID");
                    bool onOff = commandItem.InputParameters.GetAsBoolean("OnOff");

                    remoteHost.EnableEvent(serviceID, eventID, onOff);
                    commandContext.State = CommandContext.ContextState.Success;
                    return commandContext;
                }

                // Any unlisted command ID lands here, and the exception carries the item's service
                // and command IDs for reporting.
                default:
                    throw new VideoSystemException(VideoSystemExceptionCode.InvalidCommandRequest, commandItem.ServiceID, commandItem.CommandID);
            } 
		}
	}
}
