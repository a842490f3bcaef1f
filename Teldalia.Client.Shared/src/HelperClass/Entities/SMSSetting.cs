using System;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// The SMS gateway settings, kept in the system settings as "SMSSetting.&lt;name&gt;": the
    /// gateway type (e.g. "KT-Xroshot"), its address, login and database, whether messages go
    /// through the VES, and the defaults of a new message. Nothing tracks its changes, so
    /// ResetChangeFlags has nothing to clear.
    /// </summary>
    [Serializable]
    public class SMSSetting
    {
        public SMSSetting()
        {
            SmsType = Address = LoginID = LoginPassword = DbName = string.Empty;
            DefaultReplyNumber = DefaultSMSTitle = DefaultTextContent = string.Empty;
        }

        public string SmsType { get; set; }
        public string Address { get; set; }
        public string LoginID { get; set; }
        public string LoginPassword { get; set; }
        public string DbName { get; set; }
        public string DefaultReplyNumber { get; set; }
        public string DefaultSMSTitle { get; set; }
        public string DefaultTextContent { get; set; }
        public bool UseVES { get; set; }

        public void ResetChangeFlags()
        {
        }
    }
}
