using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// A node dragged (SourceEntity) onto another (DestinationEntity; null: onto the empty part
    /// of the tree).
    /// </summary>
    public class MoveEntityCommandArgs : EventArgs
    {
        public MoveEntityCommandArgs(ITeldaliaTreeNode sourceEntity, ITeldaliaTreeNode destinationEntity)
        {
            this.SourceEntity = sourceEntity;
            this.DestinationEntity = destinationEntity as ITeldaliaBase;
        }

        public ITeldaliaTreeNode SourceEntity { get; private set; }

        public ITeldaliaBase DestinationEntity { get; private set; }
    }
}
