/*
 * Holds the data for one broadcast command: the requester, its token and context, the service,
 * command and broadcast IDs, the input parameters and the timing values.
 */
using System;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Net;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Types
{
    class BranelorVSCommandBroadcastQueue 
    {
        public class BroadcastItem
        {
            #region Members
            public DateTime RequestTime;
            internal DateTime ExpireTime;
            public string ClientID;
            public SecurityToken UserToken;
            public CommandContext Context;
            public int ServiceID;
            public int CommandID;
            public int BroadcastID;
            public IVideoParameters InputParameters;
            public int LifeTime;
            #endregion

            #region Constructor
            /// <summary>
            /// Private, so items are built only through NewCommand. Both timestamps start at the
            /// current local time, read separately; ClientID starts empty, references start null
            /// and numbers start at 0.
            /// </summary>
            private BroadcastItem()
            {
                ClientID = "";
                UserToken = null;
                Context = null;
                ServiceID = 0;
                CommandID = 0;
                BroadcastID = 0;
                InputParameters = null;
                LifeTime = 0;
                RequestTime = DateTime.Now;
                ExpireTime = DateTime.Now;
            }

            public static BroadcastItem NewCommand()
            {
                return new BroadcastItem();
            }
            #endregion
        }
    }
}
