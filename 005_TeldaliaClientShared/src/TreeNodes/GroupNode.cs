using System;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.TreeNodes
{
    /// <summary>
    /// A tree node that only groups other nodes under a caption (a header, the "[Unassigned]"
    /// bucket, a day of bookmarks...); it stands for no entity, so its ID is 0. Tag holds what the
    /// caller keys the group by, if anything.
    /// </summary>
    [Serializable]
    public class GroupNode : ITeldaliaTreeNode
    {
        private Guid guid = Guid.NewGuid();
        private string displayText;
        private TeldaliaNodeType nodeType;
        private object tag;
        private SortedBindingList<ITeldaliaTreeNode> childNodes = new SortedBindingList<ITeldaliaTreeNode>();

        public GroupNode(string displayText, TeldaliaNodeType nodeType)
            : this(displayText, nodeType, null)
        {
        }

        public GroupNode(string displayText, TeldaliaNodeType nodeType, object tag)
        {
            this.displayText = displayText;
            this.nodeType = nodeType;
            this.tag = tag;
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public TeldaliaNodeType GetNodeType()
        {
            return nodeType;
        }

        public TeldaliaNodeType GetImageType()
        {
            return nodeType;
        }

        public Guid Guid
        {
            get { return guid; }
        }

        public int ID
        {
            get { return 0; }
        }

        public string DisplayText
        {
            get { return displayText; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }

        public override string ToString()
        {
            return displayText;
        }
    }
}
