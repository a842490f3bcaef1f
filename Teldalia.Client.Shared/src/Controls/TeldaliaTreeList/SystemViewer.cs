using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    /// <summary>
    /// The system tree of the Live and Search modules: one TeldaliaTreeList per view mode (by
    /// server, by site, custom groups), the one of ViewMode shown, filled from the DataModel's
    /// views. The status image columns (connection status, recording schedule, assigned...) are
    /// columns named after StatusImageColumn that the modules draw themselves.
    /// </summary>
    public class SystemViewer : XtraUserControl, ISystemViewer
    {
        public enum AllowedType
        {
            Main,
            Display,
            Visible
        }

        public enum StatusImageColumn
        {
            None,
            Status,
            RecordingSchedule,
            AssignedDevice,
            Assigned,
            ProximityCamera,
            ProximityDevice,
            OnTour,
            Relay,
            LprFlag
        }

        private static readonly SystemViewerMode[] modes = new SystemViewerMode[]
        {
            SystemViewerMode.SystemView, SystemViewerMode.SystemSiteView, SystemViewerMode.CustomGroupView,
            SystemViewerMode.ServiceTree, SystemViewerMode.AllServiceTree
        };

        private readonly Dictionary<SystemViewerMode, TeldaliaTreeList> trees = new Dictionary<SystemViewerMode, TeldaliaTreeList>();
        private DataModel dataModel;
        private SystemViewerMode viewMode = SystemViewerMode.SystemView;
        private bool readOnly;

        public event ViewModeChangedHandler ViewModeChanged;
        public event TreeNodeEventHandler TreeNodeDoubleClicked;
        public event TreeNodeDragDropHandler NodeDragDropped;
        public event QueryNodeImageEventHandler QueryNodeSelectImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event MouseEventHandler TreeMouseMove;
        public event MouseEventHandler TreeMouseClick;
        public event EventHandler TreeMouseLeave;
        public event KeyEventHandler TreeKeyDown;

        public SystemViewer()
        {
            foreach (SystemViewerMode mode in modes)
            {
                TeldaliaTreeList tree = new TeldaliaTreeList();
                tree.Dock = DockStyle.Fill;
                tree.Visible = mode == viewMode;
                tree.Columns.Add(new TreeListColumn() { FieldName = "DisplayText", Caption = "Name", Visible = true });
                foreach (StatusImageColumn column in Enum.GetValues(typeof(StatusImageColumn)))
                    if (column != StatusImageColumn.None)
                        tree.Columns.Add(new TreeListColumn() { FieldName = column.ToString(), Name = column.ToString(), Visible = false, Width = 20 });
                tree.TreeNodeDoubleClicked += delegate(ITeldaliaTreeNode node) { if (TreeNodeDoubleClicked != null) TreeNodeDoubleClicked(node); };
                tree.NodeDragDropped += delegate(ITeldaliaTreeNode source, ITeldaliaTreeNode target, DragDropEffects effects) { if (NodeDragDropped != null) NodeDragDropped(source, target, effects); };
                tree.QueryNodeSelectImage += delegate(object sender, QueryNodeImageEventArgs e) { if (QueryNodeSelectImage != null) QueryNodeSelectImage(sender, e); };
                tree.CustomDrawNodeCell += delegate(object sender, CustomDrawNodeCellEventArgs e) { if (CustomDrawNodeCell != null) CustomDrawNodeCell(sender, e); };
                tree.CustomDrawColumnHeader += delegate(object sender, CustomDrawColumnHeaderEventArgs e) { if (CustomDrawColumnHeader != null) CustomDrawColumnHeader(sender, e); };
                tree.MouseMove += delegate(object sender, MouseEventArgs e) { if (TreeMouseMove != null) TreeMouseMove(sender, e); };
                tree.MouseClick += delegate(object sender, MouseEventArgs e) { if (TreeMouseClick != null) TreeMouseClick(sender, e); };
                tree.MouseLeave += delegate(object sender, EventArgs e) { if (TreeMouseLeave != null) TreeMouseLeave(sender, e); };
                tree.KeyDown += delegate(object sender, KeyEventArgs e) { if (TreeKeyDown != null) TreeKeyDown(sender, e); };
                trees[mode] = tree;
                this.Controls.Add(tree);
            }
        }

        /// <summary>
        /// A tree that got its window before the viewer had one (Mono makes it when a node of a
        /// hidden tree is expanded, as the modules do before the viewer is shown) is added again,
        /// so that its window moves into the viewer's and the tree shows where it is placed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (TeldaliaTreeList tree in trees.Values)
                if (tree.IsHandleCreated) { Controls.Remove(tree); Controls.Add(tree); }
        }

        public ViewerUsingType UsingType { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (TeldaliaTreeList tree in trees.Values) tree.ReadOnly = value;
            }
        }

        public bool EnableTreeList
        {
            get { return ActiveTreeList.Enabled; }
            set { foreach (TeldaliaTreeList tree in trees.Values) tree.Enabled = value; }
        }

        public SystemViewerMode ViewMode
        {
            get { return viewMode; }
            set
            {
                if (viewMode == value || !trees.ContainsKey(value))
                    return;
                viewMode = value;
                // The modules refresh only the tree shown when its view changes, so the tree
                // shown now takes its view's records when the view was rebuilt meanwhile.
                if (dataModel != null && trees[value].TreeData != ViewOf(value))
                    RefreshDataSource(value);
                foreach (KeyValuePair<SystemViewerMode, TeldaliaTreeList> pair in trees)
                    pair.Value.Visible = pair.Key == value;
                if (ViewModeChanged != null)
                    ViewModeChanged(this, value);
            }
        }

        public TeldaliaTreeList ActiveTreeList
        {
            get { return trees[viewMode]; }
        }

        public ITeldaliaTreeNode FocusedNodeData
        {
            get { return ActiveTreeList.FocusedTeldaliaTreeNode; }
            set { ActiveTreeList.FocusNodeByData(value); }
        }

        public TeldaliaTreeList GetTreeListByViewMode(SystemViewerMode mode)
        {
            TeldaliaTreeList tree;
            return trees.TryGetValue(mode, out tree) ? tree : null;
        }

        public static StatusImageColumn GetStatusImageColumnByName(string fieldName)
        {
            foreach (StatusImageColumn column in Enum.GetValues(typeof(StatusImageColumn)))
                if (column.ToString() == fieldName)
                    return column;
            return StatusImageColumn.None;
        }

        /// <summary>
        /// Takes the data model whose views the trees show; RefreshDataSource loads them.
        /// </summary>
        public void Initialize(DataModel model)
        {
            dataModel = model;
        }

        public void RefreshDataSource()
        {
            foreach (SystemViewerMode mode in trees.Keys)
                RefreshDataSource(mode);
        }

        public void RefreshDataSource(SystemViewerMode mode)
        {
            if (dataModel == null || !trees.ContainsKey(mode))
                return;
            trees[mode].TreeData = ViewOf(mode);
        }

        /// <summary>
        /// Rebuilds the shown tree keeping its expanded, checked and focused nodes.
        /// </summary>
        public void ViewRefresh()
        {
            ActiveTreeList.CustomRefreshDataSource(true);
        }

        private IList ViewOf(SystemViewerMode mode)
        {
            switch (mode)
            {
                case SystemViewerMode.SystemSiteView:
                    return dataModel.SystemSiteView;
                case SystemViewerMode.CustomGroupView:
                case SystemViewerMode.ServiceTree:
                    return dataModel.CustomGroupView;
                case SystemViewerMode.AllServiceTree:
                    return dataModel.SystemCustomGroupView;
                default:
                    return dataModel.SystemView;
            }
        }

        public void SetVisibleConnectionType(ConnectionType type)
        {
            foreach (TeldaliaTreeList tree in trees.Values) tree.VisibleConnectionType = type;
        }

        public void SetAllowedNodeTypes(AllowedType allowedType, List<TeldaliaNodeType> types)
        {
            foreach (SystemViewerMode mode in trees.Keys)
                SetAllowedNodeTypes(mode, allowedType, types);
        }

        public void SetAllowedNodeTypes(SystemViewerMode mode, AllowedType allowedType, List<TeldaliaNodeType> types)
        {
            TeldaliaTreeList tree = GetTreeListByViewMode(mode);
            if (tree == null)
                return;
            List<TeldaliaNodeType> list = allowedType == AllowedType.Display ? tree.AllowedSelectionTypes : tree.AllowedDisplayTypes;
            list.Clear();
            list.AddRange(types);
        }

        public void AddAllowedDragDropTypes(List<TeldaliaNodeType> types)
        {
            foreach (TeldaliaTreeList tree in trees.Values) tree.AddAllowedDragDropTypes(types);
        }

        /// <summary>
        /// The types that may be dragged; where they may land (targetTypes) the viewer's
        /// NodeDragDropped handler decides.
        /// </summary>
        public void AddAllowedDragDropTypes(List<TeldaliaNodeType> types, List<TeldaliaNodeType> targetTypes)
        {
            AddAllowedDragDropTypes(types);
        }

        public void ShowAllStatusImageColumns(bool show)
        {
            List<StatusImageColumn> columns = new List<StatusImageColumn>();
            foreach (StatusImageColumn column in Enum.GetValues(typeof(StatusImageColumn)))
                if (column != StatusImageColumn.None) columns.Add(column);
            ShowStatusImageColumns(columns, show);
        }

        public void ShowStatusImageColumns(List<StatusImageColumn> columns, bool show)
        {
            foreach (TeldaliaTreeList tree in trees.Values)
                foreach (StatusImageColumn column in columns)
                {
                    TreeListColumn treeColumn = tree.Columns[column.ToString()];
                    if (treeColumn != null) treeColumn.Visible = show;
                }
        }

        public void SetPopupHandler(SystemViewerMode mode, ITreePopupHandler handler)
        {
            TeldaliaTreeList tree = GetTreeListByViewMode(mode);
            if (tree != null) tree.PopupHandler = handler;
        }

        public void ExpandByLevel(int level)
        {
            foreach (TeldaliaTreeList tree in trees.Values) tree.ExpandByLevel(level);
        }

        public void ExpandNodeByTeldaliaTreeNode(ITeldaliaTreeNode node)
        {
            ActiveTreeList.ExpandNodeByTeldaliaTreeNode(node);
        }

        public void ExpandAll()
        {
            ActiveTreeList.ExpandAll();
        }

        public void CollapseAll()
        {
            ActiveTreeList.CollapseAll();
        }

        public void InvalidateNode(object data)
        {
            foreach (TeldaliaTreeList tree in trees.Values) tree.InvalidateNodeByData(data);
        }

        public void SetFocusNodeByValueNode(object data)
        {
            ActiveTreeList.FocusNodeByData(data);
        }

        public ITeldaliaTreeNode GetDataRecordByNode(TreeListNode node)
        {
            return ActiveTreeList.GetDataRecordByNode(node) as ITeldaliaTreeNode;
        }

        /// <summary>
        /// The view mode and the visible status columns, as "mode;column,column".
        /// </summary>
        public string GetLayoutString()
        {
            StringBuilder text = new StringBuilder(viewMode.ToString()).Append(';');
            foreach (TreeListColumn column in ActiveTreeList.Columns)
                if (column.Visible && GetStatusImageColumnByName(column.FieldName) != StatusImageColumn.None)
                    text.Append(column.FieldName).Append(',');
            return text.ToString();
        }

        public void SetLayoutString(string layout)
        {
            if (string.IsNullOrEmpty(layout))
                return;
            string[] parts = layout.Split(';');
            try { ViewMode = (SystemViewerMode)Enum.Parse(typeof(SystemViewerMode), parts[0]); }
            catch (ArgumentException) { return; }
            if (parts.Length < 2)
                return;
            List<StatusImageColumn> shown = new List<StatusImageColumn>();
            foreach (string name in parts[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (GetStatusImageColumnByName(name) != StatusImageColumn.None) shown.Add(GetStatusImageColumnByName(name));
            ShowAllStatusImageColumns(false);
            ShowStatusImageColumns(shown, true);
        }
    }
}
