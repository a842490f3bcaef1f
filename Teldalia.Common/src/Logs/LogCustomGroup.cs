/*
 * Copies a custom group entity's ID and Name into a serializable LogBase record for logging, and
 * adds no fields of its own.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Logs
{
    [Serializable]
    public class LogCustomGroup : LogBase
    {
        public LogCustomGroup()
            : base()
        {

        }

        /// <summary>
        /// A null customGroupEntity throws NullReferenceException when its ID is read.
        /// </summary>
        public LogCustomGroup(CustomGroup customGroupEntity)
        {
            this.id = customGroupEntity.ID;
            this.name = customGroupEntity.Name;
        }
        public LogCustomGroup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
