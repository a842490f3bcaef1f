/*
 * Session listing exchange. The request carries a session ID and a login ID, and the response
 * holds a list of MobileServerSession entries, each a session ID, address and name. Unlike several
 * other lists in these messages, MobileServerSessions has a public setter, so it can be replaced
 * whole as well as added to.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestSessionInfo")]
    public class IMSPRequestSessionInfo
    {
        public IMSPRequestSessionInfo() { }
        public IMSPRequestSessionInfo(string sessionID, string loginID)
        {
            this._sessionID = sessionID;
            this._loginID = loginID;
        }

        private string _sessionID;
        public string SessionID
        {
            get { return this._sessionID; }
            set { this._sessionID = value; }
        }

        private string _loginID;
        public string LoginID
        {
            get { return this._loginID; }
            set { this._loginID = value; }
        }
    }

    [Serializable, XmlRoot("ResponseSessionInfo")]
    public class IMSPResponseSessionInfo
    {
        public IMSPResponseSessionInfo(){ }
        /// <summary>
        /// Stores the caller's list instance, not a copy. Later changes to that list show up in the
        /// response, and passing null makes MobileServerSessions null.
        /// </summary>
        public IMSPResponseSessionInfo(List<MobileServerSession> mobileServerSessions)
        {
            this._mobileServerSessions = mobileServerSessions;
        }

        private List<MobileServerSession> _mobileServerSessions = new List<MobileServerSession>();
        public List<MobileServerSession> MobileServerSessions
        {
            get { return this._mobileServerSessions; }
            set { this._mobileServerSessions = value; }
        }
    }

    /// <summary>
    /// This class carries [Serializable] but no XmlRoot. Inside the response list, XmlSerializer
    /// names each entry after the type, MobileServerSession.
    /// </summary>
    [Serializable]
    public class MobileServerSession
    {
        public MobileServerSession() { }
        public MobileServerSession(string sessionID, string sessionAddress, string sessionName) 
        {
            this._sessionID = sessionID;
            this._sessionAddress = sessionAddress;
            this._sessionName = sessionName;
        }

        private string _sessionID;
        public string SessionID
        {
            get { return this._sessionID; }
            set { this._sessionID = value; }
        }

        private string _sessionAddress;
        public string SessionAddress
        {
            get { return this._sessionAddress; }
            set { this._sessionAddress = value; }
        }

        private string _sessionName;
        public string SessionName
        {
            get { return this._sessionName; }
            set { this._sessionName = value; }
        }
    }
}
