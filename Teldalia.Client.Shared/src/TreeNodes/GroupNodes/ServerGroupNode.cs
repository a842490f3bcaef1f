using System;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.TreeNodes.GroupNodes
{
    /// <summary>
    /// The group node of a tree's servers (the Media Control Servers of the failover page).
    /// </summary>
    public class ServerGroupNode : GroupNode
    {
        public ServerGroupNode(string name, TeldaliaNodeType nodeType)
            : base(name, nodeType)
        {
        }
    }
}
