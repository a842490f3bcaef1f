using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// The field changes of several entities of one type, keyed by entity ID.
    /// </summary>
    [Serializable]
    public class EntityChangeSet : Dictionary<int, EntityChanges>, ISerializable
    {
        private EntityType entityType = EntityType.None;
        private string entityTypeName = string.Empty;

        public EntityChangeSet()
        {
        }

        public EntityChangeSet(EntityType entityType, int entityID, EntityChanges fieldChanges)
        {
            this.EntityType = entityType;
            this.Add(entityID, fieldChanges);
        }

        public EntityChangeSet(EntityType entityType, IDictionary<int, EntityChanges> changes)
            : base(changes)
        {
            this.EntityType = entityType;
        }

        protected EntityChangeSet(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            entityTypeName = info.GetString("EntityTypeName");
            // The name is kept with the set, so a type whose number differs between versions is
            // still found; an unknown name gives None.
            if (!string.IsNullOrEmpty(entityTypeName) && Enum.IsDefined(typeof(EntityType), entityTypeName))
                entityType = (EntityType)Enum.Parse(typeof(EntityType), entityTypeName);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("EntityTypeName", entityTypeName);
        }

        public EntityType EntityType
        {
            get { return entityType; }
            set
            {
                entityType = value;
                entityTypeName = value.ToString();
            }
        }

        public string EntityTypeName
        {
            get { return entityTypeName; }
        }

        /// <summary>
        /// True when every change is of a custom (state) field; false for an empty set.
        /// </summary>
        public bool IsStateChangeOnly
        {
            get
            {
                if (this.Count == 0)
                    return false;
                foreach (EntityChanges changes in this.Values)
                {
                    if (!changes.IsCustomFieldChangeOnly)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True when any change is of a foreign-key field.
        /// </summary>
        public bool IsForeignKeyChange
        {
            get
            {
                foreach (EntityChanges changes in this.Values)
                {
                    foreach (FieldValueChange change in changes.Values)
                    {
                        if (change.Field != null && change.Field.IsForeignKey)
                            return true;
                    }
                }
                return false;
            }
        }
    }
}
