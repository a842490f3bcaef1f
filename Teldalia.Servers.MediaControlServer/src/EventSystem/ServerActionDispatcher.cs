/*
 * Runs each dispatched action on its own thread so the caller is not blocked. That thread passes
 * the message to the injected IActionHandler and writes the boolean outcome to the data store
 * under the message's ActionLogID. Exceptions are logged in both places, so an action that throws,
 * or a thread that fails to start, leaves no result recorded.
 */
using System;
using System.Threading;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Servers.MediaControlServer.Data;

namespace Teldalia.Servers.MediaControlServer.EventSystem
{
    /// <summary>
    /// Dispatches server actions.
    /// </summary>
    internal class ServerActionDispatcher
    {
        #region Delegates
        delegate bool ActionExecuteMethod(ActionMessage actionMessage);
        #endregion

        #region Variables
        private IActionHandler actionHandler;
        private BranelorDataStore branelorData;
        #endregion

        #region Properties
        /// <summary>
        /// Identifies the server this dispatcher was created for; it is set once in the
        /// constructor.
        /// </summary>
        public int ServerID
        {
            get; private set;
        }
        #endregion

        #region Constructors
        public ServerActionDispatcher(int serverID, IActionHandler _actionHandler, BranelorDataStore _branelorData)
        {
            this.ServerID = serverID;
            actionHandler = _actionHandler;
            branelorData = _branelorData;
        }
        #endregion

        #region Public Methods
        public void DispatchAction(ActionMessage actionMessage)
        {
            try
            {
                Utilities.StartParameterizedThread(new ParameterizedThreadStart(ExecuteAction), actionMessage);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

        #region Private Methods
        private void ExecuteAction(object target)
        {
            ActionMessage actionMessage = (ActionMessage)target;
            try
            {
                bool result = actionHandler.ExecuteAction(actionMessage);
                // Reached only when the handler returns normally; an exception from the handler
                // skips recording the result.
                branelorData.SetActionResult(actionMessage.ActionLogID, result);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion
    }
}
