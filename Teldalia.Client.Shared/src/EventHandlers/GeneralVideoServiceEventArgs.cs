#region using directives

using System;
using Teldalia.Common.VideoSystem.Types;

#endregion

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void GeneralVideoServiceEventHandler(object sender, GeneralVideoServiceEventArgs e);

    /// <summary>
    /// Exposes the outcome of a video service command from its CommandContext.
    /// </summary>
    public class GeneralVideoServiceEventArgs : EventArgs
    {
        private CommandContext _commandContext;

        public GeneralVideoServiceEventArgs(CommandContext context)
        {
            _commandContext = context;
        }

        /// <summary>
        /// ID of request which failed or succeeded. If ID is 0 then error is not actual for some request.
        /// </summary>
        public int ContextID
        {
            get
            {
                // Read from the context on each access, so changes to the context show through.
                return this._commandContext.ContextID;
            }
        }

        public bool IsSuccess
        {
            get
            {
                // Only ContextState.Success counts as success; every other state reports failure.
                if (this._commandContext.State == CommandContext.ContextState.Success)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
