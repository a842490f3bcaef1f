using System;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// IgnoreStackTraceAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class IgnoreStackTraceAttribute : Attribute
    {
        /// <summary>
        /// init an instance of IgnoreStackTraceAttribute
        /// </summary>
        public IgnoreStackTraceAttribute()
        {
        }

    }
}
