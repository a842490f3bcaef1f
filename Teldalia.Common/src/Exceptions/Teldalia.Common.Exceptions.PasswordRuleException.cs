using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Raised when a login breaks a password rule of the user, such as an expired password.
    /// Serializable, so a remoting call hands it back to the caller as this type.
    /// </summary>
    [Serializable()]
    public class PasswordRuleException : BaseBusinessException
    {
        public PasswordRuleException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {
        }

        protected PasswordRuleException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
