/*
 * Turns an incoming command into the ExecuteCommand event. It wraps the message in a
 * RemoteCommandMessage so a subscriber can set Result, which is then returned. With no subscriber
 * it returns null.
 */
using System;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Security;

namespace Teldalia.Common.EventSystem
{
    public class RemoteCommandHandler : MarshalByRefForever ,ICommandHandler
    {
        public event CommandMessageHandler ExecuteCommand;
        #region ICommandHandler 멤버
        public ICommandMessageResult OnExecuteCommand(object sender, CommandMessage commandMessage)
        {
            if (this.ExecuteCommand == null) return null;

            RemoteCommandMessage message = new RemoteCommandMessage(commandMessage);

            // The sender is passed on as a string; Convert.ToString gives an empty string for a
            // null sender.
            this.ExecuteCommand(this, Convert.ToString(sender), message);

            // Stays null unless a subscriber assigned a result during the event call.
            return message.Result;
            
        }
        #endregion
    }
}
