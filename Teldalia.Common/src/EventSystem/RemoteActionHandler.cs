/*
 * Receives actions as a MarshalByRefForever object and re-raises each ExecuteAction call as the
 * ActionFired event. The handler type is fixed by the constructor and exposed only through the
 * explicit IActionHandler implementation.
 */
using System;
using System.Runtime.Remoting;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Security;

namespace Teldalia.Common.EventSystem
{
    public class RemoteActionHandler : MarshalByRefForever, IActionHandler
	{
		protected ActionHandlerType actionHandlerType;

		public event EventHandler<ActionFiredArgs> ActionFired;

		protected void OnActionFired(ActionFiredArgs e)
		{
			// Skips raising when nobody has subscribed, which avoids a NullReferenceException.
			if (ActionFired == null)
				return;

			ActionFired(this, e);
		}

        public RemoteActionHandler(ActionHandlerType handlerType)
		{
			actionHandlerType = handlerType;
		}

		#region IActionHandler 멤버

		//ActionHandler 형식
		ActionHandlerType IActionHandler.ActionHandlerType
		{
			get { return actionHandlerType; }
		}

		//ActionHandler 가 처리 할 액션 실행.
		bool IActionHandler.ExecuteAction(ActionMessage actionMessage)
		{
			OnActionFired(new ActionFiredArgs(actionMessage));
			// Reports true whether or not any subscriber handled the action.
			return true;
		}
		#endregion

	}
}
