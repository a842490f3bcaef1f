using System;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// Names the entity a command works on and the kind of node it shows as. The flag of the
    /// second constructor is the popup item's switch (enable or disable).
    /// </summary>
    public class EditEntityCommandArgs : EventArgs
    {
        public EditEntityCommandArgs(object entity)
        {
            this.Entity = entity;
            ITeldaliaTreeNode node = entity as ITeldaliaTreeNode;
            this.NodeType = node == null ? default(TeldaliaNodeType) : node.GetNodeType();
        }

        public EditEntityCommandArgs(object entity, bool enable)
            : this(entity)
        {
            this.DetailParam = enable;
        }

        public object Entity { get; private set; }

        public TeldaliaNodeType NodeType { get; private set; }

        /// <summary>
        /// The flag of the command (enable or disable), when it has one.
        /// </summary>
        public object DetailParam { get; private set; }
    }
}
