/*
 * XML message carrying a user's ID, name and password for a server restart. The parameterless
 * constructor serves XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable()]
    [XmlRoot("RestartServer")]
    public class IMSPRestartServer
    {
        private int _userID;
        /// <summary>
        /// Name and password start as empty strings, not null, so a default-built message still
        /// writes both elements, empty.
        /// </summary>
        private string _userName = string.Empty;
        private string _userPassword = string.Empty;

        public IMSPRestartServer()
        {
        }

        public IMSPRestartServer(int userID, string userName, string userPassword)
        {
            _userID = userID;
            _userName = userName;
            _userPassword = userPassword;
        }

        public int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string UserPassword
        {
            get { return _userPassword; }
            set { _userPassword = value; }
        }
    }
}
