/*
 * XML login message with root LoginInfo that carries a name, a password and a host type as
 * strings, plus a mobile register key. The three-argument constructor sets only the first three,
 * so MobileRegisterKey stays null unless it is assigned. XmlSerializer writes each of the four
 * properties as an element of the same name.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("LoginInfo")]
    public class IMSPLoginInfo
    {
        public IMSPLoginInfo() { }
        public IMSPLoginInfo(string name, string password, string hostType)
        { 
            this._name = name;
            this._password = password;
            this._hostType = hostType;
        }
        private string _name;
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        private string _password;
        public string Password
        {
            get { return this._password; }
            set { this._password = value; }
        }

        private string _hostType;
        public string HostType
        {
            get { return this._hostType; }
            set { this._hostType = value; }
        }

        /// <summary>
        /// Registration key of a SmartPolice mobile; other clients leave it empty.
        /// </summary>
        public string MobileRegisterKey { get; set; }
    }
}
