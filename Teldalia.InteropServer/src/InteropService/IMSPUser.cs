using System;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// Represents the IMSP user.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute("User")]
    public class IMSPUser
    {
        #region Private fields

        /// <summary>
        /// Identifier handed back to the client after login.
        /// </summary>
        private int _userID;
        /// <summary>
        /// User password.
        /// </summary>
        private string _password;

        private string _firstName;
        private string _lastName;

        /// <summary>
        /// Contact fields below are optional strings and may be null.
        /// </summary>
        private string _email;
        private string _telephone;
        private string _mobile;
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IMSPUser()
        {
        }

        #region User attribues
        /// <summary>
        /// The ID returned to client after logged in.
        /// </summary>
        public int UserID { get { return this._userID; } set { this._userID = value; } }
        /// <summary>
        /// Required when login.
        /// </summary>
        public string Password { get { return this._password; } set { this._password = value; } }
        /// <summary>
        /// First name of user.
        /// </summary>
        public string FirstName { get { return _firstName; } set { _firstName = value; } }
        /// <summary>
        /// Last name of user.
        /// </summary>
        public string LastName { get { return _lastName; } set { _lastName = value; } }
        /// <summary>
        /// Email address.
        /// </summary>
        public string Email { get { return _email; } set { _email = value; } }
        /// <summary>
        /// Telephone number.
        /// </summary>
        public string Telephone { get { return _telephone; } set { _telephone = value; } }
        /// <summary>
        /// Mobile number.
        /// </summary>
        public string Mobile { get { return _mobile; } set { _mobile = value; } }
        #endregion
    }
}
