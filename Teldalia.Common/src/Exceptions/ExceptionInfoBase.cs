/*
 * Abstract serializable base that carries a business exception type. Subclasses override
 * GetObjectData and chain to the deserialization constructor, and both sides use the
 * "ExceptionType" key. XmlInclude lets XmlSerializer handle a LoginUserInformation held through a
 * base-typed reference.
 */
#region

using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#endregion

namespace Teldalia.Common.Exceptions
{
    [Serializable, XmlInclude(typeof (LoginUserInformation))]
    public abstract class ExceptionInfoBase : ISerializable
    {
        private BusinessExceptionType exceptionType;

        public ExceptionInfoBase()
        {
        }

        public ExceptionInfoBase(BusinessExceptionType type)
        {
            exceptionType = type;
        }

        protected ExceptionInfoBase(SerializationInfo info, StreamingContext context)
        {
            // If the entry is missing or of the wrong type, the error is swallowed and the type
            // keeps its default value.
            try
            {
                exceptionType = (BusinessExceptionType) info.GetValue("ExceptionType",
                    typeof (BusinessExceptionType));
            }
            catch
            {
            }
        }

        public BusinessExceptionType ExceptionType
        {
            get { return exceptionType; }
        }

        #region ISerializable Members

        /// <summary>
        /// Overrides must call this so that the key read back in the protected constructor is
        /// written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ExceptionType", exceptionType);
        }

        #endregion
    }
}
