/*
 * Raises CommandExecuted so its subscribers can carry out a command. The synchronous path runs on
 * the calling thread and returns whatever Result holds on the event args afterwards. The
 * asynchronous path is queued to the thread pool and returns nothing. Both public methods wrap the
 * command and parameter in a new CommandEventArgsEx and pass it to the protected helper.
 */
using System;
using System.Threading;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.CommandModel
{
    public abstract class CommandModelBaseEx : ICommandsModelEx
    {
        #region ICommandsModelEx Implementation

        public event EventHandler<CommandEventArgsEx> CommandExecuted;

        #endregion

        protected object ExecuteCommand(EventHandler<CommandEventArgsEx> handler, object sender, CommandEventArgsEx e, bool async)
        {
            if (handler == null)
            {
                return null;
            }

            if (async)
            {
                // The work item waits 500 ms before invoking the handler. The caller gets null at
                // once, and any Result the handler sets on e is not passed back.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(500);
                    handler(sender, e);
                });

                return null;
            }

            handler(sender, e);

            return e.Result;
        }

        public void ExecuteAsyncCommand(object sender, Enum command, object param)
        {
            // With no subscribers nothing is queued at all.
            if (CommandExecuted == null)
            {
                return;
            }

            // Queues a copy of the current subscriber list, so handlers added or removed after
            // this call do not change the queued invocation.
            EventHandler<CommandEventArgsEx> handler = CommandExecuted.Clone() as EventHandler<CommandEventArgsEx>;
            ExecuteCommand(handler, sender, new CommandEventArgsEx(command, param), true);
        }

        public object ExecuteCommand(object sender, Enum command, object param)
        {
            if (CommandExecuted == null)
            {
                return null;
            }
            return ExecuteCommand(CommandExecuted, sender, new CommandEventArgsEx(command, param), false);
        }
    }
}
