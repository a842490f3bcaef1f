/*
 * Pairs an action handler with the action types it listens for. The list is stored by reference,
 * so later changes to the caller's list show through ListenActions.
 */
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Common.EventSystem
{
	public class ActionHandlerInfo
	{
		#region Private Members
		private IActionHandler      actionHandler;
		private List<ActionTypeEnum> listenActions;
		#endregion

		#region PublicProperties
		/// <summary>
		/// Neither argument is checked, so either may be null.
		/// </summary>
		public ActionHandlerInfo(IActionHandler handler,List<ActionTypeEnum> actions)
		{
			this.actionHandler  = handler;
			this.listenActions  = actions;
		}

		public IActionHandler ActionHandler
		{
			get { return this.actionHandler; }
		}

        public List<ActionTypeEnum> ListenActions
		{
			get { return this.listenActions; }
		}
		#endregion
	}
}
