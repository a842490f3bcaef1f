using System;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.TreeNodes
{
    /// <summary>
    /// A node of a client tree that only groups other nodes: it shows Name as its text and the
    /// given node type, and holds its children in ChildNodes; Tag keeps what the caller gives.
    /// </summary>
    public class GroupNode : ITeldaliaTreeNode, IGroupNode
    {
        private readonly Guid guid = Guid.NewGuid();
        private readonly TeldaliaNodeType nodeType;
        private SortedBindingList<ITeldaliaTreeNode> childNodes = new SortedBindingList<ITeldaliaTreeNode>();

        public GroupNode(string name, TeldaliaNodeType nodeType)
            : this(name, nodeType, null)
        {
        }

        public GroupNode(string name, TeldaliaNodeType nodeType, object tag)
        {
            this.Name = name;
            this.nodeType = nodeType;
            this.Tag = tag;
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        public TeldaliaNodeType GetNodeType()
        {
            return this.nodeType;
        }

        public TeldaliaNodeType GetImageType()
        {
            return this.nodeType;
        }

        public Guid Guid
        {
            get { return this.guid; }
        }

        /// <summary>A group node stands for no entity.</summary>
        public int ID
        {
            get { return 0; }
        }

        public string DisplayText
        {
            get { return this.Name; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return this.childNodes; }
            set { this.childNodes = value; }
        }
    }
}
