using System;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// Asks for a new entity of EntityType, shown as NodeType, under ParentEntity (null: at the
    /// top); SourceEntity is the node it is made from (a device dropped on a server).
    /// </summary>
    public class AddEntityCommandArgs : EventArgs
    {
        public AddEntityCommandArgs(Type entityType, TeldaliaNodeType nodeType)
            : this(entityType, nodeType, null, null)
        {
        }

        public AddEntityCommandArgs(Type entityType, TeldaliaNodeType nodeType, object parentEntity)
            : this(entityType, nodeType, parentEntity, null)
        {
        }

        public AddEntityCommandArgs(Type entityType, TeldaliaNodeType nodeType, object parentEntity, object sourceEntity)
        {
            this.EntityType = entityType;
            this.NodeType = nodeType;
            this.ParentEntity = parentEntity;
            this.SourceEntity = sourceEntity;
        }

        public Type EntityType { get; private set; }

        public TeldaliaNodeType NodeType { get; private set; }

        public object ParentEntity { get; private set; }

        public object SourceEntity { get; private set; }
    }
}
