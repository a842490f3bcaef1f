using Teldalia.Common.Entities;

namespace Teldalia.Servers.Common.Net
{
	/// <summary>
    /// The ClientConnection class is used to encompass both server and client connections.
    /// Because a single object holds either, it makes it easier to reuse code that does things like update and retrieve user/server from the SessionManager.
    /// </summary>
    public class ClientConnection
	{
        /// <summary>
        /// Null for server connections, since only User carries a name.
        /// </summary>
        public string UserName
        {
            get { return this.User == null ? null : this.User.UserName; }
        }

        public User User { get; set; }

		public Server Server { get; set; }

        /// <summary>
        /// User wins when both are set. 0 means neither a user nor a server is attached.
        /// </summary>
        public int ID
        {
            get
            {
                if (this.User != null)
                {
                    return this.User.ID;
                }
                else if (this.Server != null)
                {
                    return this.Server.ID;
                }
                return 0;
            }
            
        }
	}
}
