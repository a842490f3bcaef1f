using System;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// Names the entity to delete and the kind of node it shows as.
    /// </summary>
    public class DeleteEntityCommandArgs : EventArgs
    {
        public DeleteEntityCommandArgs(object entity)
        {
            this.Entity = entity;
            ITeldaliaTreeNode node = entity as ITeldaliaTreeNode;
            this.NodeType = node == null ? default(TeldaliaNodeType) : node.GetNodeType();
        }

        public object Entity { get; private set; }

        public TeldaliaNodeType NodeType { get; private set; }
    }
}
