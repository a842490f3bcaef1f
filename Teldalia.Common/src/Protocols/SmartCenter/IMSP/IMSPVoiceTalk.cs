/*
 * Defines the request and response messages for a voice call between two mobile clients. Each is
 * an XML element filled through setters. The request names the caller and the receiver by mobile
 * register key and carries a stream URL. The response names only the caller's key, with a user ID,
 * name, phone number and an accept, deny or ring-off status.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary>
    /// 모바일에서 모바일로 음성 통신을 요청
    /// </summary>
    [Serializable()]
    [Description("모바일에서 모바일로 음성 통신을 요청, Mobile -> MobileServer -> Mobile")]
    [XmlRoot("RequestVoiceTalk")]
    public class IMSPRequestVoiceTalk
    {
        private string _mobileRegisterKey_Caller;
        private string _mobileRegisterKey_Receiver;
        /// <summary>
        /// Only the request carries a stream URL; the response has none.
        /// </summary>
        private string _streamURL;
        private int _userID;
        private string _userName;
        private string _phoneNumber;
        /// <summary>
        /// Defaults to Request, the first member, so a new message reads as a call request until
        /// its status is set.
        /// </summary>
        private RequestVoiceTalkStatus _voiceTalkStatus;

        public IMSPRequestVoiceTalk()
        {
        }

        public string MobileRegisterKey_Caller
        {
            get { return _mobileRegisterKey_Caller; }
            set { _mobileRegisterKey_Caller = value; }
        }

        public string MobileRegisterKey_Receiver
        {
            get { return _mobileRegisterKey_Receiver; }
            set { _mobileRegisterKey_Receiver = value; }
        }

        public string StreamURL
        {
            get { return _streamURL; }
            set { _streamURL = value; }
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

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public RequestVoiceTalkStatus VoiceTalkStatus
        {
            get { return _voiceTalkStatus; }
            set { _voiceTalkStatus = value; }
        }

        /// <summary>
        /// XmlSerializer writes the member name, so renaming a member changes the message text.
        /// Ringoff exists in both status types, so either message can carry a ring-off.
        /// </summary>
        public enum RequestVoiceTalkStatus
        {
            Request,
            Ringoff,
        }
    }

    /// <summary>
    /// 모바일에서 모바일로 음성 통신 응답
    /// </summary>
    [Serializable()]
    [XmlRoot("ResponseVoiceTalk")]
    [Description("모바일에서 모바일로 음성 통신 응답, Mobile <-> MobileServer <-> Mobile")]
    public class IMSPResponseVoiceTalk
    {
        /// <summary>
        /// The response has only the caller's key and no receiver key.
        /// </summary>
        private string _mobileRegisterKey_Caller;
        private int _userID;
        private string _userName;
        private string _phoneNumber;
        /// <summary>
        /// Defaults to Accept, the first member, so a response whose status is never set reads as
        /// accepted.
        /// </summary>
        private ResponseVoiceTalkStatus _voiceTalkStatus;

        public IMSPResponseVoiceTalk()
        {
        }

        public string MobileRegisterKey_Caller
        {
            get { return _mobileRegisterKey_Caller; }
            set { _mobileRegisterKey_Caller = value; }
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

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public ResponseVoiceTalkStatus VoiceTalkStatus
        {
            get { return _voiceTalkStatus; }
            set { _voiceTalkStatus = value; }
        }

        /// <summary>
        /// By declaration order Accept, Deny and Ringoff are 0, 1 and 2.
        /// </summary>
        public enum ResponseVoiceTalkStatus
        {
            Accept,
            Deny,
            Ringoff,
        }
    }
}
