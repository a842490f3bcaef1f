/*
 * Event data pairing a CommandEnum value with an arbitrary parameter, both fixed at construction.
 * Result starts null and can be set by a handler to pass a value back.
 */
using System;

using Teldalia.Client.Shared.Commands;

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// Summary description for CommandEventArgs.
    /// </summary>
    public class CommandEventArgs
        : EventArgs
    {
        private object result = null;

        private CommandEnum command;

        private object value;

        public CommandEventArgs(CommandEnum cmd, object param)
        {
            command = cmd;
            value = param;
        }

        public CommandEnum Command
        {
            get { return command; }
        }

        public object Value
        {
            get { return value; }
        }

        public object Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
