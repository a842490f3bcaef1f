using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// Tree list of the client trees. TreeData holds the root ITeldaliaTreeNode records;
    /// CustomRefreshDataSource builds one node for each record and, below it, for its ChildNodes,
    /// leaving out the types not in AllowedDisplayTypes (when that list is not empty; such a record
    /// still shows as the parent of children that show, and with EnableFilteredNodes one of
    /// AllowedFilterNodes shows) and those in ExcludedDisplayTypes. Nodes
    /// of a type in DeniedFocusTypes cannot take the focus. With ShowCheckBoxes each node has a
    /// check box; CheckedItems are the records whose boxes are set. With a CheckboxColumn the box
    /// stands in that column's cells instead, in three states with UseThreeStateCheckboxes; either
    /// box starts as GetNodeInitialValue (else GetNodeDefaultValue) gives it.
    /// A right click on a node asks PopupHandler for its context menu at the screen point of the click
    /// (without one, PopupMenu opens there). VirtualTreeGetCustomChildData
    /// asks a handler before the children of a record are shown; one that clears UseDefaultNodes
    /// (for a custom group or a site) takes the children the record builds from its data, its
    /// ChildNodes (child groups and member devices, a site's devices), which this tree shows for
    /// every record unless a VirtualTreeGetChildNodes handler gives it other children (none: a flat list).
    /// A filter text (from a TreeListController) keeps the records whose text holds it: with
    /// FilterSettings.PreserveTreeStructure their parents stay, otherwise they are listed flat;
    /// with ShowMatchChildren the children of a match stay too. With EnableFilteredNodes only
    /// AllowedFilterNodes (and their parents) show; DeniedFilterNodes never show, nor the children
    /// of DeniedDisplayChildNodes types. Node types given to AddAllowedDragDropTypes can be dragged
    /// onto other nodes (NodeDragDropped). Each node carries a TreeNodeExtendedData in its Tag,
    /// whose check state follows the node's check.
    /// </summary>
    public class TeldaliaTreeList : TreeList
    {
        static readonly TeldaliaNodeType[] deviceKinds = { TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.DVR,
            TeldaliaNodeType.VideoServer, TeldaliaNodeType.AVR, TeldaliaNodeType.Relay, TeldaliaNodeType.Sensor, TeldaliaNodeType.AudioIn, TeldaliaNodeType.AudioOut };
        readonly List<TeldaliaNodeType> allowedDisplayTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> excludedDisplayTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> deniedFocusTypes = new List<TeldaliaNodeType>();
        readonly FilterSettings filterSettings = new FilterSettings();
        readonly List<TeldaliaNodeType> allowedFocusTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> allowedSelectionTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> allowedCheckNodeTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> enabledCheckNodeTypes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> deniedDisplayChildNodes = new List<TeldaliaNodeType>();
        readonly List<TeldaliaNodeType> allowedDragDropTypes = new List<TeldaliaNodeType>();
        readonly Dictionary<TeldaliaNodeType, List<TeldaliaNodeType>> allowedDropTargetTypes = new Dictionary<TeldaliaNodeType, List<TeldaliaNodeType>>();
        readonly List<ITeldaliaTreeNode> allowedFilterNodes = new List<ITeldaliaTreeNode>();
        readonly List<ITeldaliaTreeNode> deniedFilterNodes = new List<ITeldaliaTreeNode>();
        readonly List<object> deniedFocusNodes = new List<object>();
        readonly ImageList nodeImages = new ImageList();
        readonly ImageList stateImages = new ImageList();
        readonly Dictionary<ConnectionStatus, Image> statusImages = new Dictionary<ConnectionStatus, Image>();
        IList treeData;
        string filterText;
        int reloadLocks;
        bool reloadPending;

        public event TreeNodeEventHandler TreeNodeClicked;
        public event TreeNodeEventHandler TreeNodeDoubleClicked;
        public event TreeNodeEventHandler TreeNodeSelected;
        public event VirtualTreeGetCustomChildDataEventHandler VirtualTreeGetCustomChildData;
        public event EventHandler<VirtualTreeGetCustomCellValueInfo> VirtualTreeGetCustomCellValue;
        public event QueryNodeCellTextEventHandler QueryNodeCellText;
        public event QueryNodeImageEventHandler QueryNodeSelectImage;
        public event QueryNodeImageEventHandler QueryNodeConnectionStateImage;
        public event GetNodeBoolValueHandler GetNodeDefaultValue;
        public event GetNodeBoolValueHandler GetNodeInitialValue;
        public event TreeNodeDragDropHandler NodeDragDropped;
        public event NodeEventHandler NodeDoubleClicked;
        public event EventHandler CheckedChanged;
        public event EventHandler NodesReloaded;
        public event EventHandler LayoutUpdated;

        public TeldaliaTreeList()
        {
            BeforeFocusNode += TeldaliaTreeList_BeforeFocusNode;
            FocusedNodeChanged += TeldaliaTreeList_FocusedNodeChanged;
            ColumnChanged += TeldaliaTreeList_ColumnChanged;
            nodeImages.ColorDepth = ColorDepth.Depth32Bit;
            stateImages.ColorDepth = ColorDepth.Depth32Bit;
        }

        public IList TreeData
        {
            get { return treeData; }
            set { treeData = value; CustomRefreshDataSource(false); }
        }

        /// <summary>
        /// A handler joined after TreeData (PageCustomGroup's parent picker) decides the children
        /// of the nodes made before it too, as the tree list asks for a record's children when it shows it.
        /// </summary>
        public new event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes
        {
            add { base.VirtualTreeGetChildNodes += value; if (treeData != null) CustomRefreshDataSource(true); }
            remove { base.VirtualTreeGetChildNodes -= value; }
        }

        public List<TeldaliaNodeType> AllowedDisplayTypes { get { return allowedDisplayTypes; } }
        public List<TeldaliaNodeType> ExcludedDisplayTypes { get { return excludedDisplayTypes; } }
        public List<TeldaliaNodeType> DeniedFocusTypes { get { return deniedFocusTypes; } }
        public FilterSettings FilterSettings { get { return filterSettings; } }
        public List<TeldaliaNodeType> AllowedFocusTypes { get { return allowedFocusTypes; } }
        public List<TeldaliaNodeType> AllowedSelectionTypes { get { return allowedSelectionTypes; } }
        public List<TeldaliaNodeType> AllowedCheckNodeTypes { get { return allowedCheckNodeTypes; } }
        public List<TeldaliaNodeType> EnabledCheckNodeTypes { get { return enabledCheckNodeTypes; } }
        public List<TeldaliaNodeType> DeniedDisplayChildNodes { get { return deniedDisplayChildNodes; } }
        public List<ITeldaliaTreeNode> AllowedFilterNodes { get { return allowedFilterNodes; } }
        public List<ITeldaliaTreeNode> DeniedFilterNodes { get { return deniedFilterNodes; } }
        public List<object> DeniedFocusNodes { get { return deniedFocusNodes; } }
        public bool EnableFilteredNodes { get; set; }
        public bool ShowConnectionStatus { get; set; }
        public bool UseThreeStateCheckboxes { get; set; }
        public bool UseDefaultSettings { get; set; }
        public bool UseDefaultTeldaliaSkin { get; set; }
        public bool UseFindFilterAttribute { get; set; }
        public TreeListDragNodesMode DragNodesMode { get; set; }

        /// <summary>
        /// The column (field name) whose cells show each node's check box, in its
        /// TreeNodeExtendedData's state (three states with UseThreeStateCheckboxes); a click on the
        /// cell focuses the node, turns the box to its next state and raises CheckedChanged.
        /// </summary>
        public string CheckboxColumn
        {
            get { return checkboxColumn; }
            set
            {
                checkboxColumn = value;
                CustomDrawNodeCell -= DrawCheckboxColumn;
                if (!string.IsNullOrEmpty(value)) CustomDrawNodeCell += DrawCheckboxColumn;
            }
        }
        string checkboxColumn;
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

        public int FocusedNodeID
        {
            get { return FocusedNode == null ? -1 : FocusedNode.Id; }
            set
            {
                foreach (TreeListNode node in EveryNode(Nodes))
                    if (node.Id == value)
                        FocusedNode = node;
            }
        }

        public ITeldaliaTreeNode FocusedParentTeldaliaTreeNode
        {
            get { return FocusedNode == null ? null : GetDataRecordByNode(FocusedNode.ParentNode) as ITeldaliaTreeNode; }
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
                    if (IsChecked(node) && GetDataRecordByNode(node) is ITeldaliaTreeNode)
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
        public TreeListNode FindNodeByData(object data)
        {
            foreach (TreeListNode node in EveryNode(Nodes))
                if (Equals(GetDataRecordByNode(node), data))
                    return node;
            return null;
        }

        public void FocusFirstNode()
        {
            if (Nodes.Count > 0) FocusedNode = Nodes[0];
        }

        public void ExpandByLevel(int level)
        {
            foreach (TreeListNode node in EveryNode(Nodes))
                if (node.Level < level) node.Expanded = true;
        }

        public void ExpandNodeByTeldaliaTreeNode(ITeldaliaTreeNode record)
        {
            TreeListNode node = FindNodeByData(record);
            if (node == null) return;
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode) parent.Expanded = true;
            node.Expanded = true;
        }

        /// <summary>
        /// Shows the record's node anew: its text and images.
        /// </summary>
        public void InvalidateNodeByData(object data)
        {
            TreeListNode node = FindNodeByData(data);
            if (node != null) ShowNode(node, data as ITeldaliaTreeNode);
        }

        public void AddAllowedDragDropTypes(List<TeldaliaNodeType> types)
        {
            allowedDragDropTypes.AddRange(types);
            AllowDrop = allowedDragDropTypes.Count > 0;
        }

        /// <summary>
        /// The node types that can be dragged, each only onto nodes of the target types.
        /// </summary>
        public void AddAllowedDragDropTypes(List<TeldaliaNodeType> types, List<TeldaliaNodeType> targetTypes)
        {
            foreach (TeldaliaNodeType type in types) allowedDropTargetTypes[type] = targetTypes;
            AddAllowedDragDropTypes(types);
        }

        /// <summary>
        /// The node types a view lets drag (the keys of TeldaliaNodeTypeInfo.GetViewDragDropTypes).
        /// </summary>
        public void AddAllowedDragDropTypes(Dictionary<TeldaliaNodeType, List<TeldaliaNodeType>> types)
        {
            AddAllowedDragDropTypes(new List<TeldaliaNodeType>(types.Keys));
        }

        public void ClearAllowedDragDropTypes()
        {
            allowedDropTargetTypes.Clear();
            allowedDragDropTypes.Clear();
            AllowDrop = false;
        }

        public void AllCheckItems()
        {
            foreach (TreeListNode node in EveryNode(Nodes)) node.Checked = true;
        }

        public void AllUncheckItems()
        {
            foreach (TreeListNode node in EveryNode(Nodes)) node.Checked = false;
        }

        /// <summary>
        /// Checks each node as GetNodeInitialValue (else GetNodeDefaultValue) gives it; unchecked
        /// when neither gives a value. The node's check state follows (ShowCheckState).
        /// </summary>
        public void ResetCheckedStatus()
        {
            foreach (TreeListNode node in EveryNode(Nodes))
            {
                ITeldaliaTreeNode record = GetDataRecordByNode(node) as ITeldaliaTreeNode;
                bool? value = null;
                if (record != null && GetNodeInitialValue != null) GetNodeInitialValue(record, out value);
                if (value == null && record != null && GetNodeDefaultValue != null) GetNodeDefaultValue(record, out value);
                node.Checked = value == true;
                ShowCheckState(node, record);
            }
        }

        /// <summary>
        /// Sets the check of the top-level node at index (the record at that index of TreeData): the
        /// state its TreeNodeExtendedData keeps (which a CheckboxColumn box shows, in three states)
        /// and the node's check, in place of the state GetNodeInitialValue would give it.
        /// </summary>
        public void UpdateCheck(int index, CheckState state)
        {
            if (index < 0 || index >= Nodes.Count) return;
            TreeListNode node = Nodes[index];
            TreeNodeExtendedData data = node.Tag as TreeNodeExtendedData;
            pendingCheckStates.Remove(node);
            if (data != null) data.CheckState = state;
            SetCheckedSilently(node, state == CheckState.Checked);
        }

        public TreeStatusData SaveTreeStatus()
        {
            List<object> expanded = new List<object>();
            foreach (TreeListNode node in EveryNode(Nodes))
                if (node.Expanded) expanded.Add(GetDataRecordByNode(node));
            return new TreeStatusData(expanded, FocusedDataRecord);
        }

        public void RestoreTreeStatus(TreeStatusData? data)
        {
            RestoreTreeStatus(data, true, true);
        }

        public void RestoreTreeStatus(TreeStatusData? data, bool restoreExpansion, bool restoreFocus)
        {
            if (data == null) return;
            if (restoreExpansion && data.Value.ExpandedRecords != null)
                foreach (TreeListNode node in EveryNode(Nodes))
                    node.Expanded = data.Value.ExpandedRecords.Contains(GetDataRecordByNode(node));
            if (restoreFocus && data.Value.FocusedRecord != null) FocusNodeByData(data.Value.FocusedRecord);
        }

        /// <summary>
        /// While locked, CustomRefreshDataSource waits; the last unlock rebuilds once if asked.
        /// </summary>
        public void LockReloadNodes()
        {
            reloadLocks++;
        }

        public void UnlockReloadNodes()
        {
            if (reloadLocks > 0) reloadLocks--;
            if (reloadLocks == 0 && reloadPending) CustomRefreshDataSource(true);
        }

        internal void ApplyFilter(string text)
        {
            text = string.IsNullOrEmpty(text) ? null : text;
            if (text == filterText) return;
            filterText = text;
            CustomRefreshDataSource(true);
        }

        public TreeListNode FocusNodeByData(object data)
        {
            foreach (TreeListNode node in EveryNode(Nodes))
                if (Equals(GetDataRecordByNode(node), data))
                {
                    FocusedNode = node;
                    node.EnsureVisible();
                    return node;
                }
            return null;
        }

        public void CustomRefreshDataSource()
        {
            CustomRefreshDataSource(false);
        }

        /// <summary>
        /// A tree fed through TreeData rebuilds its nodes from TreeData (keeping their status), not
        /// from the DataSource that it leaves unset.
        /// </summary>
        public new void RefreshDataSource()
        {
            if (treeData == null) base.RefreshDataSource();
            else CustomRefreshDataSource(true);
        }

        /// <summary>
        /// A node made from a DataSource record carries its TreeNodeExtendedData too, whose
        /// CustomData is the record.
        /// </summary>
        protected override TreeListNode CreateDataNode(object record)
        {
            TreeListNode node = base.CreateDataNode(record);
            node.Tag = new TreeNodeExtendedData(this, node, CheckState.Unchecked);
            return node;
        }

        /// <summary>
        /// Rebuilds the nodes from TreeData, or from DataSource when there is none. With keepStatus
        /// the expanded, checked and focused records of TreeData stay so.
        /// </summary>
        public void CustomRefreshDataSource(bool keepStatus)
        {
            if (reloadLocks > 0)
            {
                reloadPending = true;
                return;
            }
            reloadPending = false;
            // A list bound through DataSource rather than TreeData (PageExceptionVehicles) shows
            // the nodes of its records, as RefreshDataSource does.
            if (treeData == null && DataSource != null)
            {
                base.RefreshDataSource();
                if (NodesReloaded != null) NodesReloaded(this, EventArgs.Empty);
                return;
            }
            // A tree whose designer gives it no column (the emergency tree, the macro action's
            // type tree) shows each node's text in a column of its own, without a header.
            if (Columns.Count == 0)
            {
                TreeListColumn column = new TreeListColumn();
                column.FieldName = "DisplayText";
                Columns.Add(column);
                column.Visible = true;
                OptionsView.ShowColumns = false;
            }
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
                pendingCheckStates.Clear();
                if (treeData != null)
                    foreach (object record in treeData)
                        AppendRecord(record as ITeldaliaTreeNode, null, false);
                if (keepStatus)
                {
                    foreach (TreeListNode node in EveryNode(Nodes))
                        if (expanded.Contains(GetDataRecordByNode(node))) node.Expanded = true;
                    if (GetNodeInitialValue == null) CheckedItems = checkedItems;
                    if (focused != null) FocusNodeByData(focused);
                }
            }
            finally
            {
                EndUpdate();
            }
            if (NodesReloaded != null) NodesReloaded(this, EventArgs.Empty);
        }

        /// <summary>
        /// Appends the record's node under parent, then its children; false when the record and
        /// all its children were left out. showAll keeps the children of a filter match.
        /// </summary>
        bool AppendRecord(ITeldaliaTreeNode record, TreeListNode parent, bool showAll)
        {
            if (record == null || deniedFilterNodes.Contains(record)) return false;
            TeldaliaNodeType type = record.GetNodeType();
            if (excludedDisplayTypes.Contains(type)) return false;
            // A record whose type the list does not let through still shows as the parent of
            // children that show (PageAssociatedAudios' microphones under their storage server and
            // encoder). A node that EnableFilteredNodes lets through shows whatever its type
            // (PageProximityCameras lists its sites, not the cameras it offers).
            bool allowed = allowedDisplayTypes.Count == 0 || allowedDisplayTypes.Contains(type) || (record is Device && DevicesAllowed())
                || (EnableFilteredNodes && allowedFilterNodes.Contains(record));
            bool filtering = !showAll && (filterText != null || EnableFilteredNodes);
            bool matched = allowed && (!filtering || Matches(record));
            bool flat = filtering && filterText != null && !filterSettings.PreserveTreeStructure;
            TreeListNode node = null;
            if (!flat || matched)
            {
                node = AppendNode(record, flat ? null : parent);
                node.Tag = new TreeNodeExtendedData(this, node, CheckState.Unchecked);
                if (!ShowCheckState(node, record)) pendingCheckStates.Add(node);
                ShowNode(node, record);
            }
            bool anyChild = false;
            VirtualTreeGetCustomChildDataEventArgs e = new VirtualTreeGetCustomChildDataEventArgs(record);
            if (VirtualTreeGetCustomChildData != null) VirtualTreeGetCustomChildData(this, e);
            VirtualTreeGetChildNodesInfo children = new VirtualTreeGetChildNodesInfo(record) { Children = record.ChildNodes };
            RaiseVirtualTreeGetChildNodes(children);
            if (children.Children != null && !deniedDisplayChildNodes.Contains(type))
                foreach (ITeldaliaTreeNode child in children.Children)
                    anyChild |= AppendRecord(child, flat ? null : node, showAll || (filtering && matched && filterSettings.ShowMatchChildren));
            if ((filtering || !allowed) && !matched && !anyChild && node != null)
            {
                DeleteNode(node);
                return false;
            }
            return matched || anyChild;
        }

        /// <summary>
        /// A list that names storage servers but no kind of device (CopyScheduleForm's, whose
        /// targets are the cameras under the custom groups) lets the devices through.
        /// </summary>
        bool DevicesAllowed()
        {
            if (!allowedDisplayTypes.Contains(TeldaliaNodeType.StorageServer)) return false;
            foreach (TeldaliaNodeType kind in deviceKinds)
                if (allowedDisplayTypes.Contains(kind)) return false;
            return true;
        }

        /// <summary>
        /// Gives the node the check state that GetNodeInitialValue gives its record: true checked,
        /// false unchecked, none (inherited) indeterminate with UseThreeStateCheckboxes, otherwise
        /// as GetNodeDefaultValue gives it; a check box of the tree view shows the value (an
        /// indeterminate node its default). Without these handlers the node stays as it is (false).
        /// </summary>
        bool ShowCheckState(TreeListNode node, ITeldaliaTreeNode record)
        {
            TreeNodeExtendedData data = node.Tag as TreeNodeExtendedData;
            if (record == null || data == null || (GetNodeInitialValue == null && GetNodeDefaultValue == null)) return false;
            bool? value = null, defaultValue = null;
            if (GetNodeInitialValue != null) GetNodeInitialValue(record, out value);
            if (GetNodeDefaultValue != null) GetNodeDefaultValue(record, out defaultValue);
            bool check = (value ?? defaultValue) == true;
            data.CheckState = value == null && UseThreeStateCheckboxes ? CheckState.Indeterminate : check ? CheckState.Checked : CheckState.Unchecked;
            if (node.Checked != check) SetCheckedSilently(node, check);
            return true;
        }

        bool settingChecks;

        // Sets the node's check box without the handling of a user's check (OnAfterCheck).
        void SetCheckedSilently(TreeListNode node, bool check)
        {
            settingChecks = true;
            try { node.Checked = check; }
            finally { settingChecks = false; }
        }

        // Nodes made before their page joined GetNodeInitialValue (PageSystemPermission joins it
        // after it sets TreeData) take their check state when first drawn, focused or read.
        readonly HashSet<TreeListNode> pendingCheckStates = new HashSet<TreeListNode>();

        void ResolveCheckState(TreeListNode node)
        {
            if (node != null && (GetNodeInitialValue != null || GetNodeDefaultValue != null) && pendingCheckStates.Remove(node))
                ShowCheckState(node, GetDataRecordByNode(node) as ITeldaliaTreeNode);
        }

        bool IsChecked(TreeListNode node)
        {
            ResolveCheckState(node);
            TreeNodeExtendedData data = node.Tag as TreeNodeExtendedData;
            return string.IsNullOrEmpty(checkboxColumn) || data == null ? node.Checked : data.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// The check box of a CheckboxColumn cell, in the node's check state.
        /// </summary>
        void DrawCheckboxColumn(object sender, CustomDrawNodeCellEventArgs e)
        {
            ResolveCheckState(e.Node);
            TreeNodeExtendedData data = e.Node.Tag as TreeNodeExtendedData;
            if (e.Column.FieldName != checkboxColumn || data == null) return;
            Rectangle box = new Rectangle(e.Bounds.Left + (e.Bounds.Width - 13) / 2, e.Bounds.Top + (e.Bounds.Height - 13) / 2, 13, 13);
            if (data.CheckState == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(e.Graphics, box, ButtonState.Checked | ButtonState.Flat);
            else
                ControlPaint.DrawCheckBox(e.Graphics, box, ButtonState.Flat | (data.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal));
            e.Handled = true;
        }

        /// <summary>
        /// A click on a CheckboxColumn cell focuses its node (the page reads the focused node) and
        /// turns its box to the next state: unchecked, checked, then indeterminate with
        /// UseThreeStateCheckboxes.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (string.IsNullOrEmpty(checkboxColumn) || e.Button != MouseButtons.Left) return;
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            TreeNodeExtendedData data = hit.Node == null ? null : hit.Node.Tag as TreeNodeExtendedData;
            if (data == null || hit.Column == null || hit.Column.FieldName != checkboxColumn) return;
            ResolveCheckState(hit.Node);
            FocusedNode = hit.Node;
            if (FocusedNode != hit.Node) return;
            data.CheckState = data.CheckState == CheckState.Unchecked ? CheckState.Checked
                : data.CheckState == CheckState.Checked && UseThreeStateCheckboxes ? CheckState.Indeterminate : CheckState.Unchecked;
            Invalidate();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        bool Matches(ITeldaliaTreeNode record)
        {
            if (EnableFilteredNodes && !allowedFilterNodes.Contains(record)) return false;
            return filterText == null || (record.DisplayText != null && record.DisplayText.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>
        /// Gives the node its text and the images the handlers of QueryNodeSelectImage and, with
        /// ShowConnectionStatus, QueryNodeConnectionStateImage give.
        /// </summary>
        void ShowNode(TreeListNode node, ITeldaliaTreeNode record)
        {
            if (record != null) node.Text = record.DisplayText;
            if (QueryNodeSelectImage != null)
            {
                QueryNodeImageEventArgs image = new QueryNodeImageEventArgs(node.Bounds, node);
                QueryNodeSelectImage(this, image);
                if (image.Image != null)
                {
                    ImageList = nodeImages;
                    node.ImageKey = node.SelectedImageKey = KeyOf(nodeImages, image.Image);
                }
            }
            if (ShowConnectionStatus && QueryNodeConnectionStateImage != null)
            {
                QueryNodeImageEventArgs state = new QueryNodeImageEventArgs(node.Bounds, node);
                QueryNodeConnectionStateImage(this, state);
                if (state.Image != null)
                {
                    StateImageList = stateImages;
                    node.StateImageKey = KeyOf(stateImages, state.Image);
                }
            }
        }

        /// <summary>
        /// The state image of a node's connection status: a dot, green when OK, red when
        /// disconnected, orange on a problem, grey while connecting (one image per status).
        /// </summary>
        public Image GetNodeStateImage(ITeldaliaTreeNode node, ConnectionStatus status)
        {
            Image image;
            if (!statusImages.TryGetValue(status, out image))
            {
                Color color = status == ConnectionStatus.OK ? Color.LimeGreen : status == ConnectionStatus.Disconnected ? Color.Red
                    : status == ConnectionStatus.Problem ? Color.Orange : Color.Gray;
                Bitmap bitmap = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Brush brush = new SolidBrush(color))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.FillEllipse(brush, 4, 4, 8, 8);
                }
                statusImages.Add(status, image = bitmap);
            }
            return image;
        }

        static string KeyOf(ImageList list, Image image)
        {
            string key = image.GetHashCode().ToString();
            if (!list.Images.ContainsKey(key)) list.Images.Add(key, image);
            return key;
        }

        protected override object GetCellValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (VirtualTreeGetCustomCellValue == null) return value;
            VirtualTreeGetCustomCellValueInfo e = new VirtualTreeGetCustomCellValueInfo(GetDataRecordByNode(node), column, value);
            VirtualTreeGetCustomCellValue(this, e);
            return e.IsHandled ? e.CellData : value;
        }

        protected override string GetCellDisplayText(TreeListNode node, TreeListColumn column, string text)
        {
            if (QueryNodeCellText == null) return text;
            QueryNodeCellTextEventArgs e = new QueryNodeCellTextEventArgs(node, column, text);
            QueryNodeCellText(this, e);
            return e.CellText;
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
            if (record != null && (deniedFocusTypes.Contains(record.GetNodeType())
                || (allowedFocusTypes.Count > 0 && !allowedFocusTypes.Contains(record.GetNodeType()))
                || (allowedSelectionTypes.Count > 0 && !allowedSelectionTypes.Contains(record.GetNodeType()))))
                e.CanFocus = false;
            if (deniedFocusNodes.Contains(GetDataRecordByNode(e.Node)))
                e.CanFocus = false;
        }

        void TeldaliaTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            ResolveCheckState(e.Node);
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;
            if (record != null && TreeNodeSelected != null) TreeNodeSelected(record);
        }

        void TeldaliaTreeList_ColumnChanged(object sender, ColumnChangedEventArgs e)
        {
            if (LayoutUpdated != null) LayoutUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only nodes of AllowedCheckNodeTypes and EnabledCheckNodeTypes (where given) take a
        /// check; a read-only tree takes none.
        /// </summary>
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Node as TreeListNode) as ITeldaliaTreeNode;
            if (ReadOnly || (record != null && ((allowedCheckNodeTypes.Count > 0 && !allowedCheckNodeTypes.Contains(record.GetNodeType()))
                || (enabledCheckNodeTypes.Count > 0 && !enabledCheckNodeTypes.Contains(record.GetNodeType())))))
                e.Cancel = true;
            base.OnBeforeCheck(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (settingChecks) return;
            // A click on a box leaves the focus where it was under Mono; the handlers act on the
            // focused node.
            if (e.Action != TreeViewAction.Unknown && e.Node != null && FocusedNode != e.Node) FocusedNode = e.Node as TreeListNode;
            TreeNodeExtendedData data = e.Node == null ? null : e.Node.Tag as TreeNodeExtendedData;
            if (data != null) data.CheckState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Item as TreeListNode) as ITeldaliaTreeNode;
            if (record != null && allowedDragDropTypes.Contains(record.GetNodeType()))
                DoDragDrop(e.Item, AllowCopyByDragDrop ? DragDropEffects.Move | DragDropEffects.Copy : DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!e.Data.GetDataPresent(typeof(TreeListNode))) return;
            e.Effect = AllowCopyByDragDrop && (e.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            TreeListNode source = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (source == null) return;
            TreeListNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y))) as TreeListNode;
            if (target == source) return;
            ITeldaliaTreeNode sourceRecord = GetDataRecordByNode(source) as ITeldaliaTreeNode;
            ITeldaliaTreeNode targetRecord = GetDataRecordByNode(target) as ITeldaliaTreeNode;
            if (sourceRecord != null && allowedDropTargetTypes.ContainsKey(sourceRecord.GetNodeType())
                && (targetRecord == null || !allowedDropTargetTypes[sourceRecord.GetNodeType()].Contains(targetRecord.GetNodeType()))) return;
            if (NodeDragDropped != null)
                NodeDragDropped(GetDataRecordByNode(source) as ITeldaliaTreeNode, GetDataRecordByNode(target) as ITeldaliaTreeNode, e.Effect);
        }

        // Mono raises a node's click on the mouse's release before it focuses the node (by mouse,
        // so that a multi-select tree keeps its Ctrl+click), and TreeNodeClicked's handlers read the
        // focused node: the click is told once the release has focused it.
        TreeListNode clickedNode;

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            clickedNode = e.Node as TreeListNode;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ITeldaliaTreeNode record = GetDataRecordByNode(clickedNode) as ITeldaliaTreeNode;
            clickedNode = null;
            if (record != null && TreeNodeClicked != null) TreeNodeClicked(record);
            // Without a PopupHandler the tree's PopupMenu opens at the click (its BeforePopup reads the point).
            if (e.Button == MouseButtons.Right && PopupHandler == null && PopupMenu != null) PopupMenu.ShowPopup(PointToScreen(e.Location));
            if (e.Button != MouseButtons.Right || PopupHandler == null) return;
            TreeListNode node = GetNodeAt(e.Location) as TreeListNode;
            if (node != null) PopupHandler.DisplayContextMenu(this, node, PointToScreen(e.Location));
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (NodeDoubleClicked != null) NodeDoubleClicked(this, new NodeEventArgs(e.Node as TreeListNode));
            ITeldaliaTreeNode record = GetDataRecordByNode(e.Node as TreeListNode) as ITeldaliaTreeNode;
            if (record != null && TreeNodeDoubleClicked != null) TreeNodeDoubleClicked(record);
        }
    }
}
