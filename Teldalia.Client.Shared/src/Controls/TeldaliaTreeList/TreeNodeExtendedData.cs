using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList {
    /// <summary>
    /// Class that serves as a tag that can be attached to <see cref="DevExpress.XtraTreeList.Nodes.TreeListNode"/>.
    /// The typical use is in tree list with check boxes displayed as it provides a means
    /// to check if a node is checked or not.
    /// </summary>
    public class TreeNodeExtendedData {
        /// <summary>
        /// The check boxes state for the node this data is attached to.
        /// </summary>
        private CheckState checkState;
        private TreeList treeList;
        private TreeListNode treeListNode;
        private object nodeTag;

        private bool haveSelectionImage;

        private bool haveConnectionImage;
        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        private int otherPreImageCount;
        #region Accessors


        /// <summary>
        /// Shorthand for a node with no selection image, no connection image and zero other
        /// pre-images.
        /// </summary>
        public TreeNodeExtendedData(TreeList list,
                                    TreeListNode node,
                                    CheckState initialState)
            :  this(list, node, initialState, false, false, 0) {


        }
        public TreeNodeExtendedData(TreeList list,
                                    TreeListNode node, 
                                    CheckState initialState, 
                                    bool selectionImage, 
                                    bool connectionImage, 
                                    int preImageCount) {
            treeList = list;
            treeListNode = node;
            checkState = initialState;
            haveSelectionImage = selectionImage;
            haveConnectionImage = connectionImage;
            otherPreImageCount = preImageCount;
            // node.Tag is copied only here. NodeTag keeps the tag the node had when this object
            // was built, even if node.Tag is later replaced, for example by this object. With a
            // null node it stays null.
            if(node != null)
                nodeTag = node.Tag;
        }

        /// <summary>
        /// The check box state for the node this data is attached to.
        /// </summary>
        public CheckState CheckState {
            get { return checkState; }
            set { checkState = value; }
        }

        public TreeList TreeList {
            get { return treeList; }
        }

        public object CustomData {
            // The record is looked up on every read, so it follows the tree's current data. The
            // list passed to the constructor must not be null.
            get { return treeList.GetDataRecordByNode(treeListNode);}
        }

        public bool HaveSelectionImage {
            get { return haveSelectionImage; }
            set { haveSelectionImage = value; }
        }

        public bool HaveConnectionImage {
            get { return haveConnectionImage; }
            set { haveConnectionImage = value; }
        }

        public int OtherPreImageCount {
            get { return otherPreImageCount; }
            set { otherPreImageCount = value; }
        }

        public object NodeTag {
            get { return nodeTag; }
        }
        #endregion
    }
}
