/*
 * Wraps a Session and exposes its address and related entity name as read-only values, combined
 * into one display string.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Security;
using Teldalia.Common;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public class ClientSessionInformation
    {
        Session _session;
        public ClientSessionInformation(Session session)
        {
            // A null session is accepted here, but then the Address and LoginName getters throw on
            // access.
            _session = session;
        }
        public string Address
        {
            get
            {
                return _session.Address;
            }
        }
        public string LoginName
        {
            get
            {
                return _session.RelatedEntityName;
            }
        }
        public Session Session
        {
            get
            {
                return _session;
            }
        }
        [NodeColumnAttribute("Displayed Text")]
        public string DisplayText
        {
            get
            {
                return string.Format("{0}({1})", LoginName, Address);
            }
        }

        /// <summary>
        /// Returns the wrapper itself, not the session.
        /// </summary>
        public object Tag { get { return this; } }
    }
}
