/*
 * Wraps a tree node type and display text into an ITeldaliaTreeNode, so the entry can sit in the
 * same tree as other nodes. Its ID is always 0, so a Guid created on first read is what tells two
 * instances apart.
 */
using System;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel
{
    public class AddViewItem : ITeldaliaTreeNode
    {
        private TeldaliaNodeType addingNodeType;
        private string displayText;
        private bool allNode;

        /// <summary>
        /// Delegates to the three-argument constructor with all set to false.
        /// </summary>
        public AddViewItem(TeldaliaNodeType type, string display)
            : this(type, display, false)
        { }
        public AddViewItem(TeldaliaNodeType type, string display, bool all)
        {
            addingNodeType = type;
            displayText = display;
            allNode = all;
        }

        public TeldaliaNodeType AddingNodeType
        {
            get { return addingNodeType; }
        }

        private Guid _Guid;
        public Guid Guid
        {
            get
            {
                // Guid.Empty marks "not yet assigned", so the first read creates the Guid and
                // every later read returns that same value.
                if (_Guid == Guid.Empty)
                    _Guid = Guid.NewGuid();
                return _Guid;
            }
        }

        public string DisplayText
        {
            get { return displayText; }
        }

        public bool IsAllNode
        {
            get { return allNode; }
            set { allNode = value; }
        }


        #region ITeldaliaTreeNode Members

        public int ID
        {
            // Every instance reports 0, so ID cannot distinguish entries.
            get { return 0 ; }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get;
            set;
        }

        public ITeldaliaTreeNode ParentNode { get; set; }

        public TeldaliaNodeType GetNodeType()
        {
            return addingNodeType;
        }

        public TeldaliaNodeType GetImageType()
        {
            // The image type is the same value as the node type.
            return addingNodeType;
        }

        #endregion
    }
}
