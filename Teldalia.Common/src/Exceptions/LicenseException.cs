/*
 * Defines a serializable business exception for license failures; every constructor only forwards
 * its arguments to BaseBusinessException without adding state.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    [Serializable]
    public class LicenseException : BaseBusinessException
    {
        /// <summary>
        /// The message-only form fixes severity at Critical, logging at Production and passes an
        /// empty caller string.
        /// </summary>
        public LicenseException(string message) : base(SeverityLevel.Critical, LoggingLevel.Production, "", message)
        { }

        public LicenseException(SeverityLevel serverityevel, LoggingLevel level, Exception callingException, string caller, string message) : base(serverityevel, level, callingException, caller, message)
        {
        }

        public LicenseException(SeverityLevel serverityevel, LoggingLevel level, string caller, string message) : base(serverityevel, level, caller, message)
        {
        }

        /// <summary>
        /// Deserialization constructor, so a serialized instance can be rebuilt from its
        /// SerializationInfo.
        /// </summary>
        public LicenseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
