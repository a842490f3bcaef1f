using System;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Marks the tree nodes that only group other nodes.
    /// </summary>
    public interface IGroupNode
    {
    }
}
