/*
 * Declares how a command is dispatched, either to an entity by type and ID or to a session ID, and
 * each way yields a result. Handlers subscribe for a Guid that they later pass to unsubscribe, and
 * they answer each command with a result.
 */
using System;

using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.EventSystem
{
    public delegate void CommandMessageHandler(object sender, string sessionID, RemoteCommandMessage message);

    public interface ICommandDispatcher
    {
		ICommandMessageResult DispatchCommand(CommandMessage command, EntityType entityType, int entityID);
		ICommandMessageResult DispatchCommand(CommandMessage command, string sessionID);

        Guid SubscribeCommandHandler(ICommandHandler handler);

        void UnsubscribeCommandHandler(Guid guid);
    }

    public interface ICommandHandler
    {
        ICommandMessageResult OnExecuteCommand(object sender, CommandMessage commandMessage);
    }
}
