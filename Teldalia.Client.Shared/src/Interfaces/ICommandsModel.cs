/*
 * Runs CommandEnum commands either synchronously, returning an object result, or asynchronously
 * with no result. CommandExecuted is the notification event.
 */
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ICommandsModel
    {
        event CommandEventHandler CommandExecuted;

        void ExecuteAsyncCommand(object sender, CommandEnum command, object param);
        object ExecuteCommand(object sender, CommandEnum command, object param);
    }
}
