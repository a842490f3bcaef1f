/*
 * The same command pattern as ICommandsModel, but any Enum can serve as the command and the event
 * args are generic.
 */
using System;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ICommandsModelEx
    {
        event EventHandler<CommandEventArgsEx> CommandExecuted;

        void ExecuteAsyncCommand(object sender, Enum command, object param);
        object ExecuteCommand(object sender, Enum command, object param);
    }
}
