using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Teldalia.Common.Security;


namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// DefaultName.Common ExceptionObject Base class, This class inherits Exception.
    /// This class is extended by Information Object (database loging and/or auditing required info)
    /// Information Object is added in C-Version
    /// </summary>
    [Serializable]
    public class BusinessException : BaseBusinessException
    {
        /// <summary>
        /// Null unless the constructor taking ExceptionInfoBase was used.
        /// </summary>
        private ExceptionInfoBase exceptionInfo;

        /// <summary>
        /// Business information object  for database logging and auditing
        /// </summary>
        public ExceptionInfoBase Information
        {
            get { return exceptionInfo; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="serverityevel">Severity level</param>
        /// <param name="level">statics debug, release</param>
        /// <param name="callingException">internal exception</param>
        /// <param name="Caller">포함된 expection class 명</param>
        /// <param name="message">exception message</param>
        public BusinessException(SeverityLevel serverityevel, LoggingLevel level, System.Exception callingException, string Caller, string message)
            : base(serverityevel, level, callingException, Caller, message)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="serverityevel">Severity level</param>
        /// <param name="level">statics debug, release</param>
        /// <param name="Caller">포함된 expection class 명</param>
        /// <param name="message">exception message</param>
        public BusinessException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {
        }

        /// <summary>
        /// Uses Information severity, Debug logging and an empty caller.
        /// </summary>
        public BusinessException(string message)
            : base(SeverityLevel.Information, LoggingLevel.Debug, string.Empty, message)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="serverityevel">Severity level</param>
        /// <param name="level">statics debug, release</param>
        /// <param name="Caller">포함된 expection class 명</param>
        /// <param name="message">exception message</param>
        /// <param name="info">register information for audit log with user ID, client Machine or IP</param>
        public BusinessException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message, ExceptionInfoBase info)
            : base(serverityevel, level, Caller, message)
        {
            exceptionInfo = info;
        }

        #region Serialisation

        /// <summary>
        /// Exception serialize constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BusinessException(SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info,context)
        {
            // SerializationInfo.GetValue throws when no "Information" entry was written.
            this.exceptionInfo = (ExceptionInfoBase)info.GetValue("Information", typeof(ExceptionInfoBase));

        }

        /// <summary>
        /// specifies exception object serialization
        /// </summary>
        /// <param name="info"> will contain all the serialization</param>
        /// <param name="context">specifies the origin of the serialization data, for future object set etc</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Requires exceptionInfo to be set. Information is written only for LoginRefused,
            // declared as LoginUserInformation, so the stored object must be of that type.
            if (exceptionInfo.ExceptionType == BusinessExceptionType.LoginRefused)
            {
                info.AddValue("Information", exceptionInfo, typeof(LoginUserInformation));
            }
            // Base data is added after Information, within the same SerializationInfo.
            base.GetObjectData(info, context);
        }
        #endregion
    }
}
