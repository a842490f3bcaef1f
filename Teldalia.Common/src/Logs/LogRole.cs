/*
 * Copies a Role entity's ID, RoleName and Description into a serializable LogBase record, storing
 * RoleName as the base name.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Logs
{
    [System.Serializable]
    public class LogRole : LogBase
    {
        public LogRole()
            : base()
        {

        }
        public LogRole(Role roleEntity)
        {
            this.id = roleEntity.ID;
            this.name = roleEntity.RoleName;
            this.description = roleEntity.Description;
        }
        /// <summary>
        /// LogBase restores its state from info.
        /// </summary>
        public LogRole(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
