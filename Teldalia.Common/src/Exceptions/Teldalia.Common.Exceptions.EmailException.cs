/*
 * Separate BaseBusinessException subtype with three ways in. The message-only constructor chains
 * to the (exception, caller, message) one with a null exception and an empty caller string. That
 * constructor fixes severity at Information and logging at Production, so only the four-argument
 * constructor lets callers choose severity and level.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Deserialized instances are rebuilt through the protected SerializationInfo constructor,
    /// which only defers to the base.
    /// </summary>
    [Serializable()]
	public class EmailException : BaseBusinessException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message"></param>
        public EmailException( string message) : this(null, "", message)
        {}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="callingException"></param>
		public EmailException(Exception callingException, string Caller, string message)  :  base(SeverityLevel.Information, LoggingLevel.Production, callingException, Caller, message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected EmailException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
