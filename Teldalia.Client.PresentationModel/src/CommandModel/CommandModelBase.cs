using System.Threading;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.CommandModel
{
    /// <summary>
    /// Base of the command models keyed by CommandEnum: a command is handed to every CommandExecuted
    /// subscriber, and ExecuteCommand returns what they left in Result. CommandModelBaseEx is the
    /// same for any enum.
    /// </summary>
    public abstract class CommandModelBase : ICommandsModel
    {
        public event CommandEventHandler CommandExecuted;

        protected CommandModelBase()
        {
        }

        public void ExecuteAsyncCommand(object sender, CommandEnum command, object param)
        {
            CommandEventHandler handler = CommandExecuted;
            if (handler == null)
            {
                return;
            }

            CommandEventArgs e = new CommandEventArgs(command, param);
            ThreadPool.QueueUserWorkItem(state => handler(sender, e));
        }

        public object ExecuteCommand(object sender, CommandEnum command, object param)
        {
            CommandEventHandler handler = CommandExecuted;
            if (handler == null)
            {
                return null;
            }

            CommandEventArgs e = new CommandEventArgs(command, param);
            handler(sender, e);
            return e.Result;
        }
    }
}
