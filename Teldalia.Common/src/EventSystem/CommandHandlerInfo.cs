/*
 * Holds one command handler, set at construction and exposed read-only.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.EventSystem
{
    public class CommandHandlerInfo
	{
		#region Private Members
        private ICommandHandler     commandHandler;
		#endregion

		#region PublicProperties
        public CommandHandlerInfo(ICommandHandler handler)
		{
			this.commandHandler = handler;			
		}

        public ICommandHandler CommandHandler
		{
			get { return this.commandHandler; }
		}
		#endregion
	}
}
