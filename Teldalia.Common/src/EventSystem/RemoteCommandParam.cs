/*
 * Two serializable command parameters whose values are fixed at construction. RtspStreamParam
 * carries a host ID and a device ID. ChangePasswordParam carries a device ID, login credentials,
 * the user whose password changes and the new password. It has two constructors, the shorter one
 * reusing the target user as the login user.
 */
using System;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class RtspStreamParam : ICommandMessageParam
    {
        private int _hostID;
        private int _deviceID;
        
        public RtspStreamParam(int hostID, int deviceID)
        {
            _hostID = hostID;
            _deviceID = deviceID;                                   
        }

        public int HostID
        {
            get { return _hostID; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
        }
    }

    [Serializable]
    public class ChangePasswordParam : ICommandMessageParam
    {
        private int _deviceID;
        private string _loginUser;
        private string _loginPassword;
        private string _userName;
        private string _newPassword;

        /// <summary>
        /// Uses userName as both login user and target user. Example: (5, "u", "p", "n") gives
        /// LoginUser "u", LoginPassword "p", UserName "u" and NewPassword "n".
        /// </summary>
        public ChangePasswordParam(int deviceID, string userName, string password, string newPassword) :
            this(deviceID, userName, password, userName, newPassword) { }

        public ChangePasswordParam(int deviceID, string loginUser, string loginPassword, string userName, string newPassword)
        {
            _deviceID = deviceID;
            _loginUser = loginUser;
            _loginPassword = loginPassword;
            _userName = userName;
            _newPassword = newPassword;
        }

        public int DeviceID
        {
            get { return _deviceID; }
        }

        public string LoginUser
        {
            get { return _loginUser; }
        }

        public string LoginPassword
        {
            get { return _loginPassword; }
        }

        public string UserName
        {
            get { return _userName; }
        }

        public string NewPassword
        {
            get { return _newPassword; }
        }
    }
}
