using System;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// A remote client's command accepted by the video core, kept until its result arrives so the
    /// result can be sent back to that client's session.
    /// </summary>
    public class SSCommandItem
    {
        // Context of the accepted command
        public CommandContext Context;

        // RemoteID of the client that sent the command
        public int RemoteSessionID;

        // Client's own context number (@ContextID)
        public int ContextID;

        SSCommandItem()
        {
        }

        public static SSCommandItem NewCommand()
        {
            return new SSCommandItem();
        }
    }
}
