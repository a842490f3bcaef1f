/*
 * Declares one event, BeforeProcessCmdKey, which carries CmdKeyEventArgs.
 */
using System;


namespace Teldalia.Client.Shared.Interfaces
{
    public interface ISupportBeforeProcessCmdKey
    {
        event EventHandler<CmdKeyEventArgs> BeforeProcessCmdKey;
    }
}
