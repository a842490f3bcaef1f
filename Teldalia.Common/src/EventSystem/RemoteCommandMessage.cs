/*
 * RemoteLogOffArgs is serializable and carries two sessions, the requesting one and the one to log
 * off, both settable after construction. RemoteCommandMessage copies an existing CommandMessage
 * and adds a settable Result slot for the handler's answer.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Security;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class RemoteLogOffArgs : EventArgs
    {
        private Session _requestSession;
        private Session _logOffSession;

        public RemoteLogOffArgs()
        {

        }
        public RemoteLogOffArgs(Session requestSession, Session logOffSession)
        {
            _requestSession = requestSession;
            _logOffSession = logOffSession;
        }

        public Session RequestSession
        {
            get { return _requestSession; }
            set { _requestSession = value; }
        }


        public Session LogOffSession
        {
            get { return _logOffSession; }
            set { _logOffSession = value; }
        }
    }

    public class RemoteCommandMessage : CommandMessage
    {
        private ICommandMessageResult _result;

        public RemoteCommandMessage(CommandMessage message)
        {
            // Copies the base message's ID, creation time, command and parameter into the
            // protected base fields. The parameter object is shared, not duplicated, and Result
            // starts null.
            this._messageID = message.MessageID;
            this._created = message.Created;
            this._command = message.Command;
            this._commandParam = message.Param;
        }

        public ICommandMessageResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
