using System;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// A node dragged (SourceEntity) to be copied under another (DestinationEntity).
    /// </summary>
    public class CopyEntityCommandArgs : EventArgs
    {
        public CopyEntityCommandArgs(ITeldaliaTreeNode sourceEntity, ITeldaliaTreeNode destinationEntity)
        {
            this.SourceEntity = sourceEntity;
            this.DestinationEntity = destinationEntity as ITeldaliaBase;
        }

        public ITeldaliaTreeNode SourceEntity { get; private set; }

        public ITeldaliaBase DestinationEntity { get; private set; }
    }
}
