using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Tree list of the client trees. TreeData holds the root ITeldaliaTreeNode records;
    /// CustomRefreshDataSource builds one node for each record and, below it, for its ChildNodes,
    /// leaving out the types not in AllowedDisplayTypes (when that list is not empty) and those in
    /// ExcludedDisplayTypes. Nodes of a type in DeniedFocusTypes cannot take the focus. With
    /// ShowCheckBoxes each node has a check box; CheckedItems are the records whose boxes are set.
    /// A right click on a node asks PopupHandler for its context menu. VirtualTreeGetCustomChildData
    /// lets a handler leave out the child nodes of a record.
    /// </summary>
    public class TeldaliaTreeList : TreeList
    {
        readonly List<TeldaliaNodeType> allowedDisplayTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> excludedDisplayTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> deniedFocusTypes = new List<TeldaliaNodeType>();
        readonly FilterSettings filterSettings = new FilterSettings();
        IList treeData;

        public event TreeNodeEventHandler TreeNodeClicked;
        public event TreeNodeEventHandler TreeNodeDoubleClicked;
        public event VirtualTreeGetCustomChildDataEventHandler VirtualTreeGetCustomChildData;

        public TeldaliaTreeList()
        {
            BeforeFocusNode += TeldaliaTreeList_BeforeFocusNode;
        }

        public IList TreeData
        {
            get { return treeData; }
            set { treeData = value; CustomRefreshDataSource(false); }
        }

        public List<TeldaliaNodeType> AllowedDisplayTypes { get { return allowedDisplayTypes; } }
        public List<TeldaliaNodeType> ExcludedDisplayTypes { get { return excludedDisplayTypes; } }
        public List<TeldaliaNodeType> DeniedFocusTypes { get { return deniedFocusTypes; } }
        public FilterSettings FilterSettings { get { return filterSettings; } }

        public string CheckboxColumn { get; set; }
        public bool AllowCopyByDragDrop { get; set; }
        public bool ReadOnly { get; set; }
        public bool UseCustomCellDrawing { get; set; }
        public bool UsePreFocus { get; set; }
        public bool UseDefaultImage { get; set; }
        public bool UseToolTipData { get; set; }
        public ITreePopupHandler PopupHandler { get; set; }
        public PopupMenu PopupMenu { get; set; }
        public ConnectionType VisibleConnectionType { get; set; }

        public bool ShowCheckBoxes
        {
            get { return CheckBoxes; }
            set { CheckBoxes = value; }
        }

        public ITeldaliaTreeNode FocusedTeldaliaTreeNode
        {
            get { return GetDataRecordByNode(FocusedNode) as ITeldaliaTreeNode; }
        }

        public object FocusedDataRecord
        {
            get { return GetDataRecordByNode(FocusedNode); }
        }

        /// <summary>
        /// Records of the checked nodes; setting it checks exactly the nodes of the given records.
        /// </summary>
        public List<ITeldaliaTreeNode> CheckedItems
        {
            get
            {
                List<ITeldaliaTreeNode> result = new List<ITeldaliaTreeNode>();
                foreach (TreeListNode node in EveryNode(Nodes))
                    if (node.Checked && GetDataRecordByNode(node) is ITeldaliaTreeNode)
                        result.Add((ITeldaliaTreeNode)GetDataRecordByNode(node));
                return result;
            }
            set
            {
                foreach (TreeListNode node in EveryNode(Nodes))
                    node.Checked = value != null && value.Contains(GetDataRecordByNode(node) as ITeldaliaTreeNode);
            }
        }

        /// <summary>
        /// Focuses the node of the given record; false when no node stands for it.
        /// </summary>
        public bool FocusNodeByData(object data)
        {
            foreach (TreeListNode node in EveryNode(Nodes))
                if (Equals(GetDataRecordByNode(node), data))
                {
                    FocusedNode = node;
                    node.EnsureVisible();
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Rebuilds the nodes from TreeData. With keepStatus the expanded, checked and focused
        /// records stay so.
        /// </summary>
        public void CustomRefreshDataSource(bool keepStatus)
        {
            List<object> expanded = new List<object>();
            List<ITeldaliaTreeNode> checkedItems = null;
            object focused = null;
            if (keepStatus)
            {
                foreach (TreeListNode node in EveryNode(Nodes))
                    if (node.Expanded) expanded.Add(GetDataRecordByNode(node));
                checkedItems = CheckedItems;
                focused = FocusedDataRecord;
            }

            BeginUpdate();
            try
            {
                Nodes.Clear();
                if (treeData != null)
                    foreach (object record in treeData)
                        AppendRecord(record as ITeldaliaTreeNode, null);
                if (keepStatus)
                {
                    foreach (TreeListNode node in EveryNode(Nodes))
                        if (expanded.Contains(GetDataRecordByNode(node))) node.Expanded = true;
                    CheckedItems = checkedItems;
                    if (focused != null) FocusNodeByData(focused);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        void AppendRecord(ITeldaliaTreeNode record, TreeListNode parent)
        {
            if (record == null) return;
            TeldaliaNodeType type = record.GetNodeType();
            if ((allowedDisplayTypes.Count > 0 && !allowedDisplayTypes.Contains(type)) || excludedDisplayTypes.Contains(type))
                return;
            TreeListNode node = AppendNode(record, parent);
            node.Text = record.DisplayText;
            VirtualTreeGetCustomChildDataEventArgs e = new VirtualTreeGetCustomChildDataEventArgs(record);
            if (VirtualTreeGetCustomChildData != null) VirtualTreeGetCustomChildData(this, e);
            if (e.UseDefaultNodes && record.ChildNodes != null)
                foreach (ITeldaliaTreeNode child in record.ChildNodes)
                    AppendRecord(child, node);
        }

        static IEnumerable<TreeListNode> EveryNode(TreeListNodes level)
        {
            foreach (TreeListNode node in level)
            {
                yield return node;
                foreach (TreeListNode child in EveryNode(node.Nodes))
                    yield return child;
            }
        }

        void TeldaliaTreeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;
            if (record != null && deniedFocusTypes.Contains(record.GetNodeType()))
                e.CanFocus = false;
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Node as TreeListNode) as ITeldaliaTreeNode;
            if (record != null && TreeNodeClicked != null) TreeNodeClicked(record);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || PopupHandler == null) return;
            TreeListNode node = GetNodeAt(e.Location) as TreeListNode;
            if (node != null) PopupHandler.DisplayContextMenu(this, node, e.Location);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Node as TreeListNode) as ITeldaliaTreeNode;
            if (record != null && TreeNodeDoubleClicked != null) TreeNodeDoubleClicked(record);
        }
    }
}
