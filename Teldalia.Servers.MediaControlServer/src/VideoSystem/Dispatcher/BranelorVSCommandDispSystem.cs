/*
 * Routes system-level commands to connected storage servers. Terminate notifications name a
 * storage server directly by the manager's ID. Storage-server terminate notifications name a
 * ServerID, which is first resolved to a stored StorageServer entity, and that entity's ID is then
 * used for the manager lookup. A missing or disconnected server raises an invalid-parameter
 * exception. Otherwise the command is posted to that server along with the context and execution
 * mode, and whatever PostCommand returns is passed back. Device-based redirects go to
 * RedirectCommandByDeviceID, and unknown IDs raise invalid-command.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher
{
	internal class BranelorVSCommandDispSystem : BranelorVSCommandDispatcher
	{
		public BranelorVSCommandDispSystem(BranelorVSStorageServerManager storageServerManager, Teldalia.Servers.MediaControlServer.Services.BranelorServiceManager serviceManager)
			:base(storageServerManager, serviceManager)
		{
		}

        public override CommandContext DispatchCommand(BranelorVSRemoteHost remoteHost, BranelorVSCommandQueue.CommandItem commandItem, ExecudeMode ExecuteMode)
		{
            // Unlike the core dispatcher, this context is never marked Success here. It is passed
            // on to PostCommand, and the caller receives PostCommand's result.
            CommandContext commandContext = CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);

			switch ( commandItem.CommandID )
			{
                // The two terminate IDs share one path and differ only in CommandID, which reaches
                // the storage server inside commandItem.
                case (int)CommandTypes.CommandSystemTerminateNotify:
                case (int)CommandTypes.CommandSystemForcedTerminateNotify:
                {
                    int storageServerID = commandItem.InputParameters.GetAsInteger("StorageServerID");
                    BranelorVSStorageServer storageServer = this._storageServerManager.GetStorageServerByStorageServerID(storageServerID);
                    // The null check comes first, so IsConnected is never read on a missing
                    // server. Both failures report the StorageServerID parameter.
                    if ( storageServer == null || storageServer.IsConnected == false )
                        throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, "StorageServerID", commandItem.ServiceID, commandItem.CommandID);

                    return storageServer.PostCommand(commandContext, commandItem, ExecuteMode);
                }
                case (int)CommandTypes.CommandSystemRedirectCommandByDeviceID:
                    return this.RedirectCommandByDeviceID(commandItem, ExecuteMode);

                case (int)CommandTypes.CommandStorageServerTerminateNotify:
                {
                    int serverID = commandItem.InputParameters.GetAsInteger("ServerID");
                    // The entity is matched on its "ServerID" field, but its ID is the key for the
                    // manager: if the entity with ServerID 7 has ID 3, storage server 3 is looked
                    // up.
                    StorageServer storageServer = this._dataStore.FindEntity<StorageServer>("ServerID", serverID);
                    if ( storageServer == null )
                        throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, "ServerID", commandItem.ServiceID, commandItem.CommandID);

                    BranelorVSStorageServer localStorageServer = this._storageServerManager.GetStorageServerByStorageServerID(storageServer.ID);
                    // A missing entity and a missing or disconnected live server both report
                    // "ServerID", so the exception alone does not show which lookup failed.
                    if ( localStorageServer == null || localStorageServer.IsConnected == false )
                        throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, "ServerID", commandItem.ServiceID, commandItem.CommandID);

                    return localStorageServer.PostCommand(commandContext, commandItem, ExecuteMode);
                }
                default:
                    throw new VideoSystemException(VideoSystemExceptionCode.InvalidCommandRequest, commandItem.ServiceID, commandItem.CommandID);
            }
		}
	}
}
