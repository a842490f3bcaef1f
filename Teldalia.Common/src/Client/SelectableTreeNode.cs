/*
 * Wraps an existing tree node so it can carry a selection flag, passing node type, image type, ID
 * and display text through to the wrapped node. The constructor wraps the wrapped node's children
 * recursively, building its own child list once, so children added to the wrapped node afterwards
 * do not appear here. The identifier belongs to the wrapper and is created on first read.
 */
using System;

using Teldalia.Common.Generic;

namespace Teldalia.Common.Client
{
    public class SelectableTreeNode : ITeldaliaTreeNode
    {
        private bool selected;
        private ITeldaliaTreeNode baseTreeNode;
        /// <summary>
        /// Not taken from the wrapped node; stays empty until the Guid property is first read.
        /// </summary>
        private Guid _Guid;

        private SortedBindingList<ITeldaliaTreeNode> childNodes = new SortedBindingList<ITeldaliaTreeNode>();

        public SelectableTreeNode( ITeldaliaTreeNode treeNode )
        {
            this.baseTreeNode = treeNode;

            // Recursion wraps the whole subtree; a null node or null child list throws here.
            foreach (ITeldaliaTreeNode childNode in this.baseTreeNode.ChildNodes)
            {
                SelectableTreeNode selectableNode = new SelectableTreeNode( childNode );
                this.childNodes.Add( selectableNode );
            }
        }

        public bool Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }

        public ITeldaliaTreeNode BaseTreeNode
        {
            get { return this.baseTreeNode; }
        }

        #region ITeldaliaTreeNode Members

        public TeldaliaNodeType GetNodeType()
        {
            return this.baseTreeNode.GetNodeType();
        }

        public TeldaliaNodeType GetImageType()
        {
            return this.baseTreeNode.GetImageType();
        }

        public Guid Guid
        {
            get
            {
                // Empty means not yet assigned, so the first read creates the value and later
                // reads return the same one.
                if ( this._Guid == Guid.Empty )
                {
                    this._Guid = Guid.NewGuid();
                }

                return this._Guid;
            }
        }

        public int ID
        {
            get { return this.baseTreeNode.ID; }
        }

        public String DisplayText
        {
            get { return this.baseTreeNode.DisplayText; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return this.childNodes; }
            set { this.childNodes = value; }
        }

        /// <summary>
        /// The constructor never sets this, so wrapped children start with a null parent.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }

        #endregion
    }
}
