/*
 * Exception detail that records who was logging in: a user name, an address and a client
 * application type, layered over the base exception type. Serialization writes these under
 * "UserName", "Address" and "ApplicationType" and reads them back under the same keys, so renaming
 * a key on only one side silently loses that value.
 */
#region

using System;
using System.Runtime.Serialization;
using Teldalia.Common.Client;

#endregion

namespace Teldalia.Common.Exceptions
{
    [Serializable]
    public class LoginUserInformation : ExceptionInfoBase
    {
        private string userName;
        private string loginedAddress;
        private ClientApplicationType clientApplicationType;

        /// <summary>
        /// All three fields stay null or default, as does the base exception type.
        /// </summary>
        public LoginUserInformation()
        {
        }

        public LoginUserInformation(BusinessExceptionType type, string user, string address, ClientApplicationType appType)
            : base(type)
        {
            userName = user;
            loginedAddress = address;
            clientApplicationType = appType;
        }

        protected LoginUserInformation(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Each value is read in its own try, so a missing entry leaves only that field null or
            // default and the others are still restored.
            try
            {
                userName = info.GetString("UserName");
            }
            catch
            {
            }
            try
            {
                loginedAddress = info.GetString("Address");
            }
            catch
            {
            }
            try
            {
                clientApplicationType = (ClientApplicationType) info.GetValue("ApplicationType",
                    typeof (ClientApplicationType));
            }
            catch
            {
            }
        }

        public string UserName
        {
            get { return userName; }
        }

        public string Address
        {
            get { return loginedAddress; }
        }

        public ClientApplicationType ApplicationType
        {
            get { return clientApplicationType; }
        }

        /// <summary>
        /// This adds its own three keys and then lets the base add ExceptionType, matching what
        /// both constructors read.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("UserName", userName);
            info.AddValue("Address", loginedAddress);
            info.AddValue("ApplicationType", clientApplicationType);
            base.GetObjectData(info, context);
        }
    }
}
