/*
 * Defines an exception that carries a severity, a logging level, a wrapped exception and a caller
 * string alongside its message. It supports binary serialization: GetObjectData writes those four
 * values, and the protected constructor reads them back under the same keys, so any key renamed in
 * one place must be renamed in the other.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    [Serializable]
    public class BaseBusinessException : Exception
    {
        public SeverityLevel Severity { get; set; }
        public LoggingLevel Level { get; set; }
        /// <summary>
        /// The wrapped exception is kept only here and is never passed to the base constructor, so
        /// Exception.InnerException stays unset.
        /// </summary>
        public Exception BaseException { get; set; }
        public string Caller { get; set; }

        public BaseBusinessException(SeverityLevel severityLevel, LoggingLevel level, Exception callingException, string Caller, string message)
            : base(message)
        {
            BaseException = callingException;
            Level = level;
            this.Caller = Caller;
            Severity = severityLevel;
        }
        public BaseBusinessException(SeverityLevel severityLevel, LoggingLevel level, string Caller, string message)
            : base(message)
        {
            Level = level;
            this.Caller = Caller;
            Severity = severityLevel;
            // Only this constructor copies Caller into Source; the other constructor leaves Source
            // at the base behaviour.
            Source = Caller;
            BaseException = null;
        }

        protected BaseBusinessException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            try
            {
                // If no "BaseException" entry was stored, GetValue throws and the catch leaves the
                // property null.
                BaseException = (Exception)info.GetValue("BaseException", typeof(Exception));
            }
            catch
            {
                BaseException = null;
            }
            Caller = info.GetString("Caller");
            Severity = (SeverityLevel)info.GetInt32("Severity");
            Level = (LoggingLevel)info.GetInt32("Level");
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // If this value cannot be added, the entry is skipped, and the deserializing
                // constructor turns its absence into null.
                info.AddValue("BaseException", BaseException);
            }
            catch { }
            info.AddValue("Caller", Caller);
            info.AddValue("Severity", Severity);
            info.AddValue("Level", Level);
            // The base call adds the message and the standard Exception fields.
            base.GetObjectData(info, context);
        }
    }
}
