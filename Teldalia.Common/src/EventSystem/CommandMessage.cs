/*
 * Holds a command name and an optional parameter, stamped with a new GUID and a UTC creation time
 * when built; properties only read the fields afterwards.
 */
using System;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class CommandMessage
    {
        protected DateTime _created;
        protected Guid _messageID;
        protected string _command;
        protected ICommandMessageParam _commandParam;

        /// <summary>
        /// Leaves every field at its default: an empty GUID, DateTime.MinValue, and a null command
        /// and parameter.
        /// </summary>
        public CommandMessage()
        {

        }

        /// <summary>
        /// Uses the enum member's name as the command; a null enum throws NullReferenceException
        /// here.
        /// </summary>
        public CommandMessage(Enum command)
            : this(command.ToString())
        {
        }

        public CommandMessage(Enum command, ICommandMessageParam param)
            : this(command.ToString(), param)
        { }

        public CommandMessage(string command)
            : this(command, null)
        {

        }

        /// <summary>
        /// Every other constructor with arguments chains here, so each such message gets its own ID
        /// and timestamp.
        /// </summary>
        public CommandMessage(string command, ICommandMessageParam param)
        {
            _command = command;
            _commandParam = param;
            _messageID = Guid.NewGuid();
            _created = DateTime.UtcNow;
        }

        //message ID
        public Guid MessageID
        {
            get { return this._messageID; }
        }

        //timestamp as of creation time
        public DateTime Created
        {
            get { return this._created; }
        }

        public string Command
        {
            get { return this._command; }
        }

        public ICommandMessageParam Param
        {
            get { return this._commandParam; }
        }
    }
}
