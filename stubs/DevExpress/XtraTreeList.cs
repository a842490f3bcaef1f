// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms): a tree of nodes with column values, over the
// WinForms TreeView. A node shows the display texts of the visible columns; the focused node is the selected one.
// Nodes come from AppendNode or from DataSource (KeyFieldName/ParentFieldName make the hierarchy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Column, Button, RowIndicator, Empty }
    public enum TreeListDragNodesMode { Single, Advanced }

    public class TreeListOptionsView
    {
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowRoot { get; set; }
        // As the tree list's: the column header panel shows unless switched off.
        bool showColumns = true;
        public bool ShowColumns { get { return showColumns; } set { showColumns = value; if (Owner != null) Owner.UpdateHeader(); } }
        public bool ShowButtons { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        // As the tree list's: the columns stretch to the tree's width unless switched off.
        public bool AutoWidth { get; set; } = true;
        public bool AutoCalcPreviewLineCount { get; set; }
        internal TreeList Owner { get; set; }
        public bool ShowCheckBoxes { get { return Owner.CheckBoxes; } set { Owner.CheckBoxes = value; } }
    }

    public class TreeListOptionsBehavior
    {
        // As the tree list's: its cells are editable unless switched off.
        public bool Editable { get; set; } = true;
        public bool DragNodes { get; set; }
        public bool AllowExpandOnDblClick { get; set; }
        public bool PopulateServiceColumns { get; set; }
        public bool ResizeNodes { get; set; }
        public bool ImmediateEditor { get; set; }
        public bool AutoSelectAllInEditor { get; set; }
        public bool AutoNodeHeight { get; set; }
        public bool KeepSelectedOnClick { get; set; }
        public bool CloseEditorOnLostFocus { get; set; }
        public bool AutoChangeParent { get; set; }
        public bool AutoFocusNewNode { get; set; }
        public bool AutoMoveRowFocus { get; set; }
        public bool ExpandNodeOnDrag { get; set; }
        public bool AutoPopulateColumns { get; set; }
        public bool UseTabKey { get; set; }
        public bool MoveOnEdit { get; set; }
        internal TreeList Owner { get; set; }
        // The nodes' tool tips are the tree view's.
        public bool ShowToolTips { get { return Owner.ShowNodeToolTips; } set { Owner.ShowNodeToolTips = value; } }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        internal TreeList TreeList { get; set; }

        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }

        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            foreach (TreeListColumn c in this) if (c.FieldName == fieldName) return c;
            return null;
        }

        public TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn c in this) if (c.Name == name) return c;
            return null;
        }

        protected override void InsertItem(int index, TreeListColumn item) { base.InsertItem(index, item); item.TreeList = TreeList; Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        void Changed() { if (TreeList != null) TreeList.RefreshTexts(); }
    }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        internal TreeList TreeList { get; set; }

        List<TreeListNode> Current
        {
            get
            {
                nodes.RemoveAll(n => n.TreeView != TreeList);
                if (nodes.Count == 0 && TreeList.FocusedNode != null) return new List<TreeListNode> { TreeList.FocusedNode };
                return nodes;
            }
        }

        public int Count { get { return Current.Count; } }
        public TreeListNode this[int index] { get { return Current[index]; } }
        // A change of the selection made by code tells the tree list's SelectionChanged handlers.
        public void Add(TreeListNode node) { if (!nodes.Contains(node)) { nodes.Add(node); TreeList.RaiseSelectionChanged(); } }
        public void Clear() { if (nodes.Count == 0) return; nodes.Clear(); TreeList.RaiseSelectionChanged(); }
        internal void Toggle(TreeListNode focused, TreeListNode node)
        {
            if (nodes.Count == 0 && focused != null) nodes.Add(focused);
            if (!nodes.Remove(node)) nodes.Add(node);
        }
        public bool Contains(TreeListNode node) { return Current.Contains(node); }
        internal void Reset() { nodes.Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { return Current.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node, TreeListColumn column, HitInfoType type, Point point, Rectangle bounds)
        {
            Node = node; Column = column; HitInfoType = type; MousePoint = point; Bounds = bounds;
        }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public HitInfoType HitInfoType { get; private set; }
        public Point MousePoint { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node) { Node = node; }
        public object Node { get; private set; }
        public IList Children { get; set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; CanFocus = true; }
        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
        public bool CanFocus { get; set; }
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class BeforeDragNodeEventArgs : NodeEventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { }
    }
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ColumnChangedEventArgs : EventArgs
    {
        public ColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; private set; }
    }
    public delegate void ColumnChangedEventHandler(object sender, ColumnChangedEventArgs e);
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnChangedEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public TreeListColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public bool Handled { get; set; }
        public object ObjectArgs { get; set; }
        public ObjectPainter Painter { get; set; }
    }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class ObjectPainter
    {
        public void DrawObject(object args) { }
    }

    // What a custom-draw handler of a node cell is given; drawing goes to Graphics (Cache.Graphics).
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, TreeListNode node, TreeListColumn column, string cellText)
        {
            Cache = cache; Bounds = bounds; Node = node; Column = column; CellText = cellText; Appearance = new AppearanceObject();
        }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public string CellText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawNodeImagesEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public Rectangle SelectRect { get; set; }
        public Graphics Graphics { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);

    public class DragInsertInfo
    {
        public int Index { get; set; }
        public bool Valid { get; set; }
    }

    public class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectOverEventArgs(DragInsertInfo info) { DropInfo = info; }
        public DragInsertInfo DropInfo { get; private set; }
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) { Node = node; Column = column; RepositoryItem = item; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public AppearanceObject Appearance { get; set; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetNodeDisplayValueEventArgs : EventArgs { }

    public class InvalidNodeExceptionEventArgs : EventArgs
    {
        public ExceptionMode ExceptionMode { get; set; }
    }
    public delegate void InvalidNodeExceptionEventHandler(object sender, InvalidNodeExceptionEventArgs e);

    public class TreeListMenuEventArgs : EventArgs
    {
        public TreeListMenuEventArgs(DevExpress.Utils.Menu.DXPopupMenu menu, Point point) { Menu = menu; Point = point; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; private set; }
        public Point Point { get; private set; }
    }
    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);

    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node) { Valid = true; }
        public bool Valid { get; set; }
    }
    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);

    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);

    public class TreeList : TreeView, ISupportInitialize
    {
        readonly TreeListColumnCollection columns = new TreeListColumnCollection();
        readonly TreeListNodes nodes;
        readonly TreeListMultiSelection selection = new TreeListMultiSelection();
        readonly TreeListOptionsView optionsView = new TreeListOptionsView();
        readonly TreeListOptionsBehavior optionsBehavior = new TreeListOptionsBehavior();
        readonly TreeListOptionsSelection optionsSelection = new TreeListOptionsSelection();
        readonly TreeListOptionsMenu optionsMenu = new TreeListOptionsMenu();
        readonly AppearanceCollection appearance = new AppearanceCollection();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        readonly DevExpress.XtraBars.RepositoryItemCollection repositoryItems = new DevExpress.XtraBars.RepositoryItemCollection();
        readonly DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatConditionCollection formatConditions = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatConditionCollection();
        object dataSource;
        int nextId;
        int updating;
        Control activeEditor;

        public TreeList()
        {
            HideSelection = false;
            FullRowSelect = true;
            nodes = new TreeListNodes(this, null, base.Nodes);
            columns.TreeList = this;
            selection.TreeList = this;
            optionsView.Owner = this;
            optionsBehavior.Owner = this;
        }

        public TreeListColumnCollection Columns { get { return columns; } }
        public new TreeListNodes Nodes { get { return nodes; } }
        public TreeListMultiSelection Selection { get { return selection; } }
        public TreeListOptionsView OptionsView { get { return optionsView; } }
        public TreeListOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public TreeListOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public TreeListOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public AppearanceCollection Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public DevExpress.XtraBars.RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }
        // Records nest by these fields when they have them; "ID" and "ParentID" by default, as the tree list has them.
        string keyFieldName = "ID";
        string parentFieldName = "ParentID";
        public string KeyFieldName { get { return keyFieldName; } set { keyFieldName = value; } }
        public string ParentFieldName { get { return parentFieldName; } set { parentFieldName = value; } }
        public int VisibleColumnCount { get { return VisibleColumns.Count; } }

        // The tree list's border kinds over the tree view's three.
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : base.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle ? BorderStyles.Simple : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Simple || value == BorderStyles.Flat || value == BorderStyles.HotFlat || value == BorderStyles.UltraFlat ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        TreeListColumn focusedColumn;
        // The first shown column until another is focused, as in the tree list.
        public TreeListColumn FocusedColumn { get { return focusedColumn ?? (VisibleColumns.Count > 0 ? VisibleColumns[0] : null); } set { focusedColumn = value; } }
        public Control ActiveEditor { get { return activeEditor; } }
        public DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo ViewInfo { get { return new DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo(this); } }

        public List<TreeListColumn> VisibleColumns
        {
            get
            {
                List<TreeListColumn> visible = new List<TreeListColumn>();
                foreach (TreeListColumn c in columns) if (c.Visible) visible.Add(c);
                visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                return visible;
            }
        }

        readonly Dictionary<TreeListColumn, string> columnErrors = new Dictionary<TreeListColumn, string>();
        CustomDrawNodeCellEventHandler customDrawNodeCell;

        public ToolTipController ToolTipController { get; set; }
        public object SelectImageList { get; set; }
        public object ColumnsImageList { get; set; }
        public object MenuManager { get; set; }
        public int HorzScrollStep { get; set; }
        public Form CustomizationForm { get; private set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public event EventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CellValueChangedEventHandler CellValueChanging;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        public event ColumnChangedEventHandler ColumnChanged;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event DragObjectOverEventHandler DragObjectOver;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;
        public event InvalidNodeExceptionEventHandler InvalidNodeException;
        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;

        // Cells are drawn by the handler: the tree draws its nodes' text itself once one is attached.
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell
        {
            add { customDrawNodeCell += value; UpdateDrawMode(); }
            remove { customDrawNodeCell -= value; UpdateDrawMode(); }
        }

        // The tree draws its nodes' cells itself, in the columns' places, when a handler draws them, the
        // header strip shows two columns or more or a column shows check boxes; otherwise a node shows its text.
        void UpdateDrawMode()
        {
            DrawMode = customDrawNodeCell != null || ((header != null || paintedParent != null) && VisibleColumns.Count > 1)
                || VisibleColumns.Exists(c => c.ColumnEdit is RepositoryItemCheckEdit) ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
        }

        // The visible columns' places across the tree's client area: with AutoWidth the columns of no
        // fixed width share the room the others leave in proportion to their widths.
        internal List<KeyValuePair<TreeListColumn, Rectangle>> ColumnCells(int top, int height)
        {
            List<TreeListColumn> visible = VisibleColumns;
            int room = ClientSize.Width, shared = 0;
            foreach (TreeListColumn column in visible)
                if (optionsView.AutoWidth && !column.OptionsColumn.FixedWidth) shared += column.Width > 0 ? column.Width : 75;
                else room -= column.Width > 0 ? column.Width : 75;
            List<KeyValuePair<TreeListColumn, Rectangle>> cells = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            int x = 0;
            foreach (TreeListColumn column in visible)
            {
                int width = column.Width > 0 ? column.Width : 75;
                if (optionsView.AutoWidth && !column.OptionsColumn.FixedWidth)
                {
                    int share = shared == width ? room : (int)((long)room * width / shared);
                    shared -= width;
                    room -= share;
                    width = Math.Max(share, Math.Max(column.MinWidth, 20));
                }
                cells.Add(new KeyValuePair<TreeListColumn, Rectangle>(column, new Rectangle(x, top, width, height)));
                x += width;
            }
            return cells;
        }

        // The column header panel: the tree view has no room above its nodes, so where the tree fills
        // its parent (or docks at its top) the strip docks there just before the tree, above it; where the tree is placed (not
        // docked) the strip takes the top of its place, the tree the rest (from its initialisation's end
        // on, once the designer has placed it); in a table cell the tree leaves a strip of its cell above
        // it and the table paints the captions there.
        TreeListHeader header;
        Control paintedParent;
        internal const int HeaderHeight = 20;

        internal void UpdateHeader()
        {
            bool show = optionsView.ShowColumns && Parent != null && VisibleColumns.Count > 0;
            bool docked = show && !(Parent is TableLayoutPanel) && (Dock == DockStyle.Fill || Dock == DockStyle.Top);
            bool placed = show && !(Parent is TableLayoutPanel) && Dock == DockStyle.None && (updating == 0 || header != null && header.Dock == DockStyle.None);
            bool inCell = show && Parent is TableLayoutPanel;
            if (header != null && (header.Dock == DockStyle.None ? !placed : !docked))
            {
                if (header.Dock == DockStyle.None) Bounds = new Rectangle(Left, Top - HeaderHeight, Width, Height + HeaderHeight);
                header.Dispose();
                header = null;
            }
            if (docked || placed)
            {
                if (header == null)
                {
                    header = new TreeListHeader(this) { Visible = headerVisible };
                    if (placed) { header.Dock = DockStyle.None; Bounds = new Rectangle(Left, Top + HeaderHeight, Width, Math.Max(0, Height - HeaderHeight)); }
                }
                if (header.Parent != Parent) Parent.Controls.Add(header);
                Parent.Controls.SetChildIndex(header, Parent.Controls.GetChildIndex(this) + 1);
                PlaceHeader();
                header.Invalidate();
            }
            if (paintedParent != null && (!inCell || paintedParent != Parent))
            {
                paintedParent.Paint -= PaintHeaderOnParent;
                Margin = new Padding(Margin.Left, Math.Max(0, Margin.Top - HeaderHeight), Margin.Right, Margin.Bottom);
                paintedParent = null;
            }
            if (inCell && paintedParent == null)
            {
                paintedParent = Parent;
                paintedParent.Paint += PaintHeaderOnParent;
                Margin = new Padding(Margin.Left, Margin.Top + HeaderHeight, Margin.Right, Margin.Bottom);
            }
            if (paintedParent != null) paintedParent.Invalidate(new Rectangle(Left, Top - HeaderHeight, Width, HeaderHeight));
            UpdateDrawMode();
        }

        void PaintHeaderOnParent(object sender, PaintEventArgs e)
        {
            if (!Visible) return;
            e.Graphics.TranslateTransform(Left, Top - HeaderHeight);
            TreeListHeader.Draw(this, e.Graphics, Width, HeaderHeight, ForeColor);
            e.Graphics.ResetTransform();
        }

        bool headerVisible = true;
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            headerVisible = value;
            if (header != null) header.Visible = value;
        }

        void PlaceHeader()
        {
            if (header != null && header.Dock == DockStyle.None) { header.Bounds = new Rectangle(Left, Top - HeaderHeight, Width, HeaderHeight); header.Anchor = Anchor & ~AnchorStyles.Bottom | AnchorStyles.Top; }
        }

        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceHeader(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceHeader(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdateHeader(); }
        protected override void OnDockChanged(EventArgs e) { base.OnDockChanged(e); UpdateHeader(); }
        protected override void OnClientSizeChanged(EventArgs e) { base.OnClientSizeChanged(e); if (header != null) header.Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && header != null) { header.Dispose(); header = null; }
            if (disposing && paintedParent != null) { paintedParent.Paint -= PaintHeaderOnParent; paintedParent = null; }
            if (disposing && boundList != null) { boundList.ListChanged -= BoundListChanged; boundList = null; }
            base.Dispose(disposing);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeListNode node = e.Node as TreeListNode;
            if (node == null || DrawMode == TreeViewDrawMode.Normal || e.Bounds.IsEmpty) { e.DrawDefault = true; base.OnDrawNode(e); return; }
            GraphicsCache cache = new GraphicsCache(e.Graphics);
            int x = e.Bounds.Left;
            bool selected = (e.State & TreeNodeStates.Selected) != 0 || optionsSelection.MultiSelect && selection.Contains(node);
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, new Rectangle(x, e.Bounds.Top, ClientSize.Width - x, e.Bounds.Height));
            foreach (KeyValuePair<TreeListColumn, Rectangle> place in ColumnCells(e.Bounds.Top, e.Bounds.Height))
            {
                TreeListColumn column = place.Key;
                Rectangle cell = NodeCell(place.Value, x);
                CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(cache, cell, node, column, node.GetDisplayText(column));
                args.Appearance.ForeColor = selected ? SystemColors.HighlightText : ForeColor;
                args.Appearance.Font = Font;
                if (NodeCellStyle != null) NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs { Node = node, Column = column, Appearance = args.Appearance });
                if (customDrawNodeCell != null) customDrawNodeCell(this, args);
                // A back color the handlers gave the cell fills it under its content.
                if (!args.Handled && !args.Appearance.BackColor.IsEmpty)
                    using (SolidBrush brush = new SolidBrush(args.Appearance.BackColor)) e.Graphics.FillRectangle(brush, cell);
                // A check edit's cell shows its value as a check box, the others their text.
                if (!args.Handled && column.ColumnEdit is RepositoryItemCheckEdit)
                    ControlPaint.DrawCheckBox(e.Graphics, CheckBoxBounds(cell), ButtonState.Flat | (Equals(node.GetValue(column), true) ? ButtonState.Checked : ButtonState.Normal));
                else if (!args.Handled)
                    TextRenderer.DrawText(e.Graphics, args.CellText, args.Appearance.Font, cell, args.Appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        // The first cell of a node starts after the node's indent (x) and ends where its column does.
        static Rectangle NodeCell(Rectangle cell, int x)
        {
            return cell.Left < x ? new Rectangle(x, cell.Top, Math.Max(cell.Right - x, 40), cell.Height) : cell;
        }

        static Rectangle CheckBoxBounds(Rectangle cell)
        {
            return new Rectangle(cell.Left + (cell.Width - 13) / 2, cell.Top + (cell.Height - 13) / 2, 13, 13);
        }

        // F2 opens the editor of the focused cell, where the tree and its column are editable, as in the tree list.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            TreeListColumn column = FocusedColumn;
            if (e.KeyCode == Keys.F2 && optionsBehavior.Editable && column != null && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly) ShowEditor();
        }

        // A click on a check box toggles it as the tree list's in-place check edit does: the node and
        // column take the focus, the editor opens unless a ShowingEditor handler cancels it, its
        // repository item tells of the new state (CheckedChanged and EditValueChanged, the editor the
        // sender, the cell still holding the old value) and the editor posts the value as the other editors do.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TreeListNode node = GetNodeAt(e.Location) as TreeListNode;
            // A right click focuses the node under it, as the tree list's does, before a menu opens there.
            if (e.Button == MouseButtons.Right && node != null) FocusedNode = node;
            // A tree that shows its nodes' text draws its one column across the node, where a click opens its editor.
            if (e.Button != MouseButtons.Left || node == null || DrawMode == TreeViewDrawMode.Normal && VisibleColumns.Count > 1) return;
            foreach (KeyValuePair<TreeListColumn, Rectangle> place in ColumnCells(node.Bounds.Top, node.Bounds.Height))
            {
                RepositoryItemCheckEdit item = place.Key.ColumnEdit as RepositoryItemCheckEdit;
                if (item == null || place.Key.OptionsColumn.ReadOnly || !CheckBoxBounds(NodeCell(place.Value, node.Bounds.Left)).Contains(e.Location)) continue;
                FocusedNode = node;
                if (FocusedNode != node) return;
                FocusedColumn = place.Key;
                HideEditor();
                CancelEventArgs showing = new CancelEventArgs();
                if (ShowingEditor != null) ShowingEditor(this, showing);
                if (showing.Cancel) return;
                CheckEdit editor = new CheckEdit();
                activeEditor = editor;
                editor.Checked = !Equals(node.GetValue(place.Key), true);
                item.RaiseCheckedChanged(editor);
                item.RaiseEditValueChanged(editor);
                PostEditor(node, place.Key);
                HideEditor();
                return;
            }
            // A click on a cell whose column has an editor of its own opens that editor, as the tree
            // list's in-place editors do (where the tree and the column are editable).
            if (!optionsBehavior.Editable) return;
            foreach (KeyValuePair<TreeListColumn, Rectangle> place in ColumnCells(node.Bounds.Top, node.Bounds.Height))
            {
                TreeListColumn column = place.Key;
                if (column.ColumnEdit == null || column.ColumnEdit is RepositoryItemCheckEdit || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly
                    || !NodeCell(place.Value, node.Bounds.Left).Contains(e.Location)) continue;
                FocusedNode = node;
                if (FocusedNode != node) return;
                FocusedColumn = column;
                ShowEditor();
                return;
            }
        }

        // Mono raises a click on the mouse's release before the tree view's own release handler
        // focuses the node under it, and MouseClick's handlers read the focused node: the click is
        // raised once the release has run.
        MouseEventArgs releasedClick;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            releasedClick = e;
        }

        // A right click asks the handler for the menu of the point, then shows its items.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseEventArgs click = releasedClick;
            releasedClick = null;
            if (click != null) base.OnMouseClick(click);
            if (e.Button != MouseButtons.Right || ShowTreeListMenu == null) return;
            DevExpress.Utils.Menu.DXPopupMenu menu = new DevExpress.Utils.Menu.DXPopupMenu();
            TreeListMenuEventArgs args = new TreeListMenuEventArgs(menu, e.Location);
            ShowTreeListMenu(this, args);
            if (menu.Items.Count == 0) return;
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (DevExpress.Utils.Menu.DXMenuItem item in menu.Items)
            {
                if (item.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                DevExpress.Utils.Menu.DXMenuItem clicked = item;
                ToolStripItem menuItem = strip.Items.Add(item.Caption, null, delegate { clicked.RaiseClick(); });
                menuItem.Enabled = item.Enabled;
            }
            strip.Show(this, e.Location);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            TreeListNode node = e.Item as TreeListNode;
            if (!optionsBehavior.DragNodes || node == null) { base.OnItemDrag(e); return; }
            BeforeDragNodeEventArgs args = new BeforeDragNodeEventArgs(node);
            if (BeforeDragNode != null) BeforeDragNode(this, args);
            DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy);
            base.OnItemDrag(e);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            if (DragObjectOver == null) return;
            TreeNode target = GetNodeAt(PointToClient(new Point(drgevent.X, drgevent.Y)));
            DragInsertInfo info = new DragInsertInfo { Index = target == null ? -1 : target.Index, Valid = true };
            DragObjectOver(this, new DragObjectOverEventArgs(info));
            if (!info.Valid) drgevent.Effect = DragDropEffects.None;
        }

        internal void RaiseColumnChanged(TreeListColumn column, bool width)
        {
            if (updating == 0) UpdateHeader();
            if (width) { if (ColumnWidthChanged != null) ColumnWidthChanged(this, new ColumnChangedEventArgs(column)); }
            else if (ColumnChanged != null) ColumnChanged(this, new ColumnChangedEventArgs(column));
        }

        public void SetColumnError(TreeListColumn column, string error)
        {
            if (column == null) return;
            if (string.IsNullOrEmpty(error)) columnErrors.Remove(column);
            else columnErrors[column] = error;
        }

        public bool HasColumnErrors { get { return columnErrors.Count > 0; } }
        public void ClearColumnErrors() { columnErrors.Clear(); }

        public TreeListNode MoveLast()
        {
            TreeNode last = base.Nodes.Count == 0 ? null : base.Nodes[base.Nodes.Count - 1];
            while (last != null && last.IsExpanded && last.Nodes.Count > 0) last = last.Nodes[last.Nodes.Count - 1];
            if (last != null) SelectedNode = last;
            return last as TreeListNode;
        }

        public int GetNodeIndex(TreeListNode node) { return node == null ? -1 : node.Index; }
        public void InvalidateNode(TreeListNode node) { if (node != null) { node.RefreshText(); Invalidate(node.Bounds); } }
        public void InvalidateNodes() { RefreshTexts(); Invalidate(); }
        public void InvalidateCell(TreeListNode node, TreeListColumn column) { InvalidateNode(node); }
        public void ForceInitialize() { CreateControl(); }
        public void ClearSorting() { foreach (TreeListColumn c in columns) c.SortOrder = SortOrder.None; }
        public void BestFitColumns() { BestFitColumns(false); }
        // Each visible column as wide as its caption and its cells' texts, the first with the nodes' indent.
        public void BestFitColumns(bool applyAutoWidth)
        {
            List<TreeListColumn> visible = VisibleColumns;
            foreach (TreeListColumn c in visible)
            {
                int width = TextRenderer.MeasureText(c.Caption ?? "", Font).Width;
                foreach (TreeListNode node in AllNodes(nodes))
                    width = Math.Max(width, TextRenderer.MeasureText(GetCellDisplayText(node, c, node.GetDisplayText(c)), Font).Width
                        + (c == visible[0] ? Indent * (node.Level + (ShowRootLines ? 1 : 0)) + (ImageList == null ? 0 : ImageList.ImageSize.Width) : 0));
                c.Width = Math.Max(c.MinWidth, width + 10);
            }
            RefreshTexts();
        }
        public void EndCurrentEdit() { PostEditor(); }
        public void CancelCurrentEdit() { HideEditor(); }

        public void DestroyCustomization()
        {
            if (CustomizationForm == null) return;
            CustomizationForm.Close();
            CustomizationForm = null;
        }

        // Writes the visible columns of every node, one line a node, tab-separated.
        public void ExportToXls(string path)
        {
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(path))
            {
                List<string> header = new List<string>();
                foreach (TreeListColumn c in VisibleColumns) header.Add(c.Caption ?? c.FieldName);
                writer.WriteLine(string.Join("\t", header.ToArray()));
                foreach (TreeListNode node in AllNodes(nodes))
                {
                    List<string> cells = new List<string>();
                    foreach (TreeListColumn c in VisibleColumns) cells.Add(node.GetDisplayText(c));
                    writer.WriteLine(string.Join("\t", cells.ToArray()));
                }
            }
        }

        // The nodes (their values by field name, nested as in the tree) as XML, and back.
        public void ExportToXml(string path)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = document.CreateElement("TreeList");
            document.AppendChild(root);
            WriteNodes(document, root, nodes);
            document.Save(path);
        }

        void WriteNodes(System.Xml.XmlDocument document, System.Xml.XmlElement parent, TreeListNodes level)
        {
            foreach (TreeListNode node in level)
            {
                System.Xml.XmlElement element = document.CreateElement("Node");
                foreach (TreeListColumn c in columns)
                {
                    object value = node.GetValue(c);
                    if (value != null && !string.IsNullOrEmpty(c.FieldName)) element.SetAttribute(c.FieldName, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                parent.AppendChild(element);
                WriteNodes(document, element, node.Nodes);
            }
        }

        public void ImportFromXml(string path)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(path);
            BeginUpdate();
            nodes.Clear();
            if (document.DocumentElement != null) ReadNodes(document.DocumentElement, null);
            EndUpdate();
        }

        void ReadNodes(System.Xml.XmlElement parent, TreeListNode parentNode)
        {
            foreach (System.Xml.XmlNode child in parent.ChildNodes)
            {
                System.Xml.XmlElement element = child as System.Xml.XmlElement;
                if (element == null) continue;
                object[] values = new object[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                    if (!string.IsNullOrEmpty(columns[i].FieldName) && element.HasAttribute(columns[i].FieldName)) values[i] = element.GetAttribute(columns[i].FieldName);
                ReadNodes(element, AppendNode(values, parentNode));
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event ValidateNodeEventHandler ValidateNode;

        // A node removed from the tree (its nodes cleared on a reload) is focused no longer.
        public TreeListNode FocusedNode
        {
            get { TreeListNode node = SelectedNode as TreeListNode; return node != null && node.TreeView == this ? node : null; }
            set { SelectedNode = value; }
        }

        public void SetFocusedNode(TreeNode node) { SelectedNode = node; }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            // nodeData is the node's cell values, or else the record the node stands for.
            object[] values = nodeData as object[];
            TreeListNode node = new TreeListNode(this, nextId++, values, values == null ? nodeData : null);
            (parentNode == null ? nodes : parentNode.Nodes).Add(node);
            FocusFirstNode();
            return node;
        }

        // The tree list focuses its first node once it has one, from its initialisation on (shown, or ForceInitialize).
        void FocusFirstNode()
        {
            if (IsHandleCreated && FocusedNode == null && base.Nodes.Count > 0) SetFocusedNode(base.Nodes[0]);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); FocusFirstNode(); }

        internal static IEnumerable<TreeListNode> AllNodes(TreeListNodes level)
        {
            foreach (TreeListNode node in level)
            {
                yield return node;
                foreach (TreeListNode child in AllNodes(node.Nodes)) yield return child;
            }
        }

        // A derived tree asks the VirtualTreeGetChildNodes handlers for a record's children (e.Children).
        protected void RaiseVirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo e)
        {
            if (VirtualTreeGetChildNodes != null) VirtualTreeGetChildNodes(this, e);
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            node.Remove();
        }

        public void ClearNodes() { nodes.Clear(); }

        // The records of the data source become nodes; KeyFieldName/ParentFieldName nest them. The
        // nodes follow the changes of a binding list.
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null) boundList.ListChanged -= BoundListChanged;
                dataSource = value;
                DataList = (value is IListSource ? ((IListSource)value).GetList() : value) as IList;
                boundList = DataList as IBindingList;
                if (boundList != null) boundList.ListChanged += BoundListChanged;
                RefreshDataSource();
            }
        }

        IBindingList boundList;

        // An added record gets its node (under its parent's), a removed one loses it, a changed one
        // shows its values; other changes rebuild the nodes.
        void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (InvokeRequired) { Invoke(new ListChangedEventHandler(BoundListChanged), sender, e); return; }
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                object record = boundList[e.NewIndex], parent = ReadField(record, ParentFieldName);
                // The records after it have moved one place on.
                foreach (TreeListNode node in AllNodes(nodes)) if (node.Bound && node.Id >= e.NewIndex) node.Id++;
                TreeListNode parentNode = null;
                if (parent != null) foreach (TreeListNode node in AllNodes(nodes)) if (Equals(ReadField(node.DataRecord, KeyFieldName), parent)) parentNode = node;
                (parentNode == null ? nodes : parentNode.Nodes).Add(CreateDataNode(record, e.NewIndex));
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                foreach (TreeListNode node in new List<TreeListNode>(AllNodes(nodes))) if (node.Bound && node.Id == e.NewIndex) node.Remove(); else if (node.Bound && node.Id > e.NewIndex) node.Id--;
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged) InvalidateNodes();
            else RefreshDataSource();
        }

        public void RefreshDataSource()
        {
            IEnumerable list = dataSource as IEnumerable;
            IListSource source = dataSource as IListSource;
            if (source != null) list = source.GetList();
            // The focus stays on the focused record's new node, or on the node in its place where the
            // list holds new records, as in the tree list.
            object focused = FocusedNode != null ? FocusedNode.DataRecord : null;
            int focusedIndex = focused == null ? -1 : new List<TreeListNode>(AllNodes(nodes)).IndexOf(FocusedNode);
            BeginUpdate();
            nodes.Clear();
            if (list != null)
            {
                Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
                List<KeyValuePair<TreeListNode, object>> pending = new List<KeyValuePair<TreeListNode, object>>();
                int index = 0;
                foreach (object record in list)
                {
                    TreeListNode node = CreateDataNode(record, index++);
                    object key = ReadField(record, KeyFieldName);
                    object parent = ReadField(record, ParentFieldName);
                    if (key != null && !byKey.ContainsKey(key)) byKey[key] = node;
                    pending.Add(new KeyValuePair<TreeListNode, object>(node, parent));
                }
                foreach (KeyValuePair<TreeListNode, object> p in pending)
                {
                    TreeListNode parentNode;
                    if (p.Value != null && byKey.TryGetValue(p.Value, out parentNode) && parentNode != p.Key) parentNode.Nodes.Add(p.Key);
                    else nodes.Add(p.Key);
                }
            }
            EndUpdate();
            List<TreeListNode> all = new List<TreeListNode>(AllNodes(nodes));
            TreeListNode place = focused == null ? null : all.Find(node => node.DataRecord == focused);
            if (place == null && focusedIndex >= 0 && all.Count > 0) place = all[Math.Min(focusedIndex, all.Count - 1)];
            if (place != null) SetFocusedNode(place);
            FocusFirstNode();
        }

        // The node of a data source's record; a derived list may give it its tag.
        protected virtual TreeListNode CreateDataNode(object record) { return new TreeListNode(this, nextId++, null, record); }

        // The node of the record at index in the data source: it stands for the list's record in
        // that place (its Id), as in the tree list.
        TreeListNode CreateDataNode(object record, int index)
        {
            TreeListNode node = CreateDataNode(record);
            node.Id = index;
            node.Bound = true;
            return node;
        }

        // The data source's list (an IListSource's), whose records the bound nodes read and write by index.
        internal IList DataList { get; private set; }

        internal static object ReadField(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(record).Find(field, true);
            // A property that throws (Permission.IsAllow of an access level) shows an empty cell,
            // as in the tree list.
            try { return property == null ? null : property.GetValue(record); }
            catch (Exception) { return null; }
        }

        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.DataRecord; }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListNode node = GetNodeAt(point) as TreeListNode;
            Rectangle bounds = node == null ? Rectangle.Empty : node.Bounds;
            TreeListColumn column = null;
            if (node != null)
                foreach (KeyValuePair<TreeListColumn, Rectangle> place in ColumnCells(0, 0))
                    if (column == null || point.X >= place.Value.Left) column = place.Key;
            return new TreeListHitInfo(node, column, node == null ? HitInfoType.Empty : HitInfoType.Cell, point, bounds);
        }

        // Opens the editor of the focused cell over the node; leaving it stores the value.
        public void ShowEditor()
        {
            TreeListNode node = FocusedNode;
            TreeListColumn column = FocusedColumn;
            if (node == null || column == null || !optionsBehavior.Editable && activeEditor == null) return;
            HideEditor();
            CancelEventArgs showing = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, showing);
            if (showing.Cancel) return;
            RepositoryItem item = column.ColumnEdit;
            if (CustomNodeCellEdit != null)
            {
                GetCustomNodeCellEditEventArgs e = new GetCustomNodeCellEditEventArgs(node, column, item);
                CustomNodeCellEdit(this, e);
                item = e.RepositoryItem;
            }
            Control editor = CreateEditor(item, node.GetValue(column));
            // A time edit's change and spin are its item's (PageScheduleAdvanced's bounds); a spin the
            // item's handler takes (the record's time moved) shows the cell's new time.
            TimeEdit time = editor as TimeEdit;
            if (time != null)
            {
                RepositoryItemTimeEdit p = (RepositoryItemTimeEdit)item;
                time.Properties.EditValueChanging += p.RaiseEditValueChanging;
                time.Properties.Spin += delegate(object sender, SpinEventArgs e) { p.RaiseSpin(sender, e); if (e.Handled) time.Value = DateTime.Today + Convert.ToDateTime(node.GetValue(column)).TimeOfDay; };
            }
            // The editor of a column whose field is read-only in the node's record (SystemViewer's DisplayText)
            // is read-only, as in the tree list: its buttons still work (PageAssetHistory's device), its text stays.
            PropertyDescriptor field = node.DataRecord == null || string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(node.DataRecord).Find(column.FieldName, true);
            if (field != null && field.IsReadOnly && editor is TextBoxBase) ((TextBoxBase)editor).ReadOnly = true;
            editor.Bounds = node.Bounds;
            // Over its cell where the tree draws its cells in the columns' places, or its one column's.
            if (DrawMode != TreeViewDrawMode.Normal || VisibleColumns.Count == 1)
                foreach (KeyValuePair<TreeListColumn, Rectangle> place in ColumnCells(node.Bounds.Top, node.Bounds.Height))
                    if (place.Key == column) editor.Bounds = NodeCell(place.Value, node.Bounds.Left);
            editor.Leave += delegate { PostEditor(node, column); };
            // Enter posts the value and Escape drops it, closing the editor (before a form's accept
            // or cancel button takes the key); the tree takes the focus back.
            editor.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e) { e.IsInputKey |= e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape; };
            editor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
                e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Enter) PostEditor(node, column); else HideEditor();
                if (activeEditor == null) Focus();
            };
            activeEditor = editor;
            Controls.Add(editor);
            editor.Focus();
        }

        static Control CreateEditor(RepositoryItem item, object value)
        {
            if (item is RepositoryItemCheckEdit) { CheckEdit edit = new CheckEdit(); edit.EditValue = value; return edit; }
            if (item is RepositoryItemSpinEdit) { SpinEdit edit = new SpinEdit(); edit.EditValue = value; return edit; }
            // A time cell's picker shows its time of day (no date before 1753 shows, as DateTime.MinValue's).
            if (item is RepositoryItemTimeEdit) { TimeEdit edit = new TimeEdit(); edit.Value = DateTime.Today + Convert.ToDateTime(value).TimeOfDay; return edit; }
            if (item is RepositoryItemLookUpEdit)
            {
                RepositoryItemLookUpEdit p = (RepositoryItemLookUpEdit)item;
                LookUpEdit edit = new LookUpEdit();
                edit.Properties.DisplayMember = p.DisplayMember;
                edit.Properties.ValueMember = p.ValueMember;
                edit.Properties.DataSource = p.DataSource;
                edit.EditValue = value;
                return edit;
            }
            if (item is RepositoryItemComboBox)
            {
                ComboBoxEdit edit = new ComboBoxEdit();
                edit.Properties.Items.AddRange(new List<object>(((RepositoryItemComboBox)item).Items).ToArray());
                edit.EditValue = value;
                return edit;
            }
            if (item is RepositoryItemButtonEdit)
            {
                ButtonEdit edit = new ButtonEdit();
                RepositoryItemButtonEdit p = (RepositoryItemButtonEdit)item;
                foreach (EditorButton b in p.Buttons) edit.Properties.Buttons.Add(b);
                edit.ButtonClick += delegate(object s, ButtonPressedEventArgs e) { p.RaiseButtonClick(s, e.Button); };
                edit.EditValue = value;
                return edit;
            }
            TextEdit text = new TextEdit();
            text.EditValue = value;
            return text;
        }

        public void PostEditor()
        {
            if (activeEditor != null && FocusedNode != null) PostEditor(FocusedNode, FocusedColumn);
        }

        void PostEditor(TreeListNode node, TreeListColumn column)
        {
            Control editor = activeEditor;
            if (editor == null || column == null) return;
            // The editor of a node that is gone (its record removed) stores nothing.
            if (node.TreeView != this) { HideEditor(); return; }
            object value = editor is CheckEdit ? ((CheckEdit)editor).EditValue
                : editor is SpinEdit ? ((SpinEdit)editor).EditValue
                : editor is LookUpEdit ? ((LookUpEdit)editor).EditValue
                : editor is ComboBoxEdit ? ((ComboBoxEdit)editor).EditValue
                : editor is TimeEdit ? Convert.ToDateTime(node.GetValue(column)).Date + ((TimeEdit)editor).Value.TimeOfDay
                : ((TextEdit)editor).EditValue;
            // A new time goes through the item's EditValueChanging, which may refuse it (the cell
            // keeps its time) or change it.
            if (editor is TimeEdit && !Equals(value, node.GetValue(column)))
            {
                ChangingEventArgs changing = new ChangingEventArgs(node.GetValue(column), value);
                ((TimeEdit)editor).Properties.RaiseEditValueChanging(editor, changing);
                if (changing.Cancel) { HideEditor(); return; }
                value = changing.NewValue;
            }
            if (ValidatingEditor != null)
            {
                BaseContainerValidateEditorEventArgs validating = new BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, validating);
                if (!validating.Valid) return;
                value = validating.Value;
            }
            if (!Equals(value, node.GetValue(column)))
            {
                if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(node, column, value));
                node.SetValue(column, value);
                if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(node, column, value));
                ValidateNodeEventArgs validate = new ValidateNodeEventArgs(node);
                if (ValidateNode != null) ValidateNode(this, validate);
                if (!validate.Valid && InvalidNodeException != null) InvalidNodeException(this, new InvalidNodeExceptionEventArgs());
            }
            HideEditor();
        }

        // CloseEditor stores the editor's value, HideEditor drops it.
        public void CloseEditor()
        {
            PostEditor();
            HideEditor();
        }

        public void HideEditor()
        {
            Control editor = activeEditor;
            activeEditor = null;
            if (editor == null) return;
            Controls.Remove(editor);
            editor.Dispose();
            if (HiddenEditor != null) HiddenEditor(this, EventArgs.Empty);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (BeforeFocusNode != null)
            {
                BeforeFocusNodeEventArgs args = new BeforeFocusNodeEventArgs(FocusedNode, e.Node as TreeListNode);
                BeforeFocusNode(this, args);
                e.Cancel = !args.CanFocus;
            }
            base.OnBeforeSelect(e);
            if (!e.Cancel) { previousFocused = FocusedNode; selectAction = e.Action; }
        }

        TreeListNode previousFocused;
        // How the focus moves: Mono tells it before the move only.
        TreeViewAction selectAction;

        internal void RaiseSelectionChanged()
        {
            Invalidate();
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // The editor closes when the focus moves to another node; Mono selects the clicked node
            // again on the release of the click that opened the editor on the focused node.
            if (e.Node != previousFocused) HideEditor();
            // With MultiSelect a focus moved by code keeps the selection and Ctrl+click adds the node
            // to it (or takes it out); otherwise the focused node is the selection.
            bool byUser = selectAction != TreeViewAction.Unknown;
            selectAction = TreeViewAction.Unknown;
            if (!optionsSelection.MultiSelect || byUser && (ModifierKeys & Keys.Control) == 0) selection.Reset();
            else if (byUser) selection.Toggle(previousFocused, e.Node as TreeListNode);
            base.OnAfterSelect(e);
            RaiseSelectionChanged();
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(previousFocused, e.Node as TreeListNode));
        }

        // What a cell of a record's node holds and shows; a derived tree may supply its own.
        protected internal virtual object GetCellValue(TreeListNode node, TreeListColumn column, object value) { return value; }
        protected internal virtual string GetCellDisplayText(TreeListNode node, TreeListColumn column, string text) { return text; }

        internal void RefreshTexts()
        {
            if (updating > 0) return;
            foreach (TreeListNode node in AllNodes(nodes)) node.RefreshText();
        }

        public new void BeginUpdate() { updating++; base.BeginUpdate(); }

        public new void EndUpdate()
        {
            if (updating > 0) updating--;
            RefreshTexts();
            if (updating == 0) UpdateHeader();
            base.EndUpdate();
        }

        public void BeginInit() { updating++; }
        public void EndInit() { if (updating > 0) updating--; RefreshTexts(); if (updating == 0) UpdateHeader(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    // The header strip of a tree list: its visible columns' captions in their places.
    internal class TreeListHeader : Control
    {
        readonly TreeList owner;

        public TreeListHeader(TreeList owner)
        {
            this.owner = owner;
            Dock = DockStyle.Top;
            Height = TreeList.HeaderHeight;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(owner.Left - Left, 0);
            Draw(owner, e.Graphics, Width, Height, ForeColor);
            e.Graphics.ResetTransform();
        }

        // The strip at the tree's left, its captions over the tree's cells.
        internal static void Draw(TreeList owner, Graphics g, int width, int height, Color foreColor)
        {
            g.FillRectangle(SystemBrushes.Control, 0, 0, width, height);
            int left = (owner.Width - owner.ClientSize.Width) / 2;
            foreach (KeyValuePair<TreeListColumn, Rectangle> place in owner.ColumnCells(0, height))
            {
                Rectangle cell = place.Value;
                cell.Offset(left, 0);
                TextRenderer.DrawText(g, place.Key.Caption, owner.Font, Rectangle.Inflate(cell, -3, 0), foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                g.DrawLine(SystemPens.ControlDark, cell.Right - 1, 2, cell.Right - 1, height - 3);
            }
            g.DrawLine(SystemPens.ControlDark, 0, height - 1, width, height - 1);
        }
    }

    // A node of a TreeList: a TreeNode holding one value per column (or a data record).
    public class TreeListNode : TreeNode
    {
        readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        readonly object[] initialValues;
        readonly object record;
        TreeListNodes nodes;

        internal TreeListNode(TreeList treeList, int id, object[] values, object record)
        {
            Owner = treeList;
            Id = id;
            initialValues = values;
            this.record = record;
        }

        public int Id { get; internal set; }
        internal TreeList Owner { get; private set; }
        // A node of the data source stands for the record at its index in the list (Id), as in the
        // tree list: its cells are read and written through the list's record in that place.
        internal bool Bound { get; set; }
        internal object DataRecord { get { IList list = Bound ? Owner.DataList : null; return list == null ? record : Id < list.Count ? list[Id] : null; } }
        public new TreeList TreeList { get { return Owner; } }
        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
        public new TreeListNodes Nodes { get { return nodes ?? (nodes = new TreeListNodes(Owner, this, base.Nodes)); } }
        public bool HasChildren { get { return base.Nodes.Count > 0; } }
        public bool Focused { get { return IsSelected; } }
        public bool Selected { get { return IsSelected || Owner != null && Owner.Selection.Contains(this); } }
        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        // A hidden node (a filter's) leaves the tree view; its siblings' collection keeps it and
        // puts it back in its place when it shows again.
        internal TreeListNodes HiddenIn;
        public bool Visible
        {
            get { return HiddenIn == null; }
            set
            {
                if (value == Visible || !value && Parent == null && TreeView == null) return;
                (value ? HiddenIn : ParentNode != null ? ParentNode.Nodes : Owner.Nodes).SetVisible(this, value);
            }
        }

        // A value by column, column index (AbsoluteIndex) or field name.
        public object GetValue(object column)
        {
            TreeListColumn c = ColumnOf(column);
            if (c == null) return null;
            object value;
            if (values.TryGetValue(c, out value)) return value;
            if (DataRecord != null) return Owner.GetCellValue(this, c, TreeList.ReadField(DataRecord, c.FieldName));
            int index = c.AbsoluteIndex;
            return initialValues != null && index >= 0 && index < initialValues.Length ? initialValues[index] : null;
        }

        public void SetValue(object column, object value)
        {
            TreeListColumn c = ColumnOf(column);
            if (c == null) return;
            values[c] = value;
            if (DataRecord != null && !string.IsNullOrEmpty(c.FieldName))
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(DataRecord).Find(c.FieldName, true);
                // An editor's value (a spin edit's decimal) takes the type of the record's field.
                if (property != null && !property.IsReadOnly) property.SetValue(DataRecord, value is IConvertible && property.PropertyType.IsPrimitive ? Convert.ChangeType(value, property.PropertyType) : value);
                // The cell of a field in the record shows the record's value (read-only there, its own;
                // changed later, as a spin handler's time, the new one), as in the tree list.
                if (property != null) values.Remove(c);
            }
            RefreshText();
        }

        public string GetDisplayText(object column)
        {
            TreeListColumn c = ColumnOf(column);
            // A column editor's display format, where one is set ("t" of a time edit), shows the value, as in the tree list.
            return c == null ? "" : (c.ColumnEdit != null && !string.IsNullOrEmpty(c.ColumnEdit.DisplayFormat.FormatString) ? c.ColumnEdit.DisplayFormat : c.Format).Format(GetValue(c));
        }

        TreeListColumn ColumnOf(object column)
        {
            if (Owner == null) return null;
            TreeListColumn c = column as TreeListColumn;
            if (c != null) return c;
            if (column is int) { int i = (int)column; return i >= 0 && i < Owner.Columns.Count ? Owner.Columns[i] : null; }
            if (column is string) return Owner.Columns.ColumnByFieldName((string)column);
            return null;
        }

        internal void RefreshText()
        {
            if (Owner == null) return;
            List<string> parts = new List<string>();
            foreach (TreeListColumn c in Owner.VisibleColumns)
            {
                string text = Owner.GetCellDisplayText(this, c, GetDisplayText(c));
                if (!string.IsNullOrEmpty(text)) parts.Add(text);
            }
            string joined = string.Join("   ", parts.ToArray());
            if (Text != joined) Text = joined;
        }
    }

    // The child nodes of a TreeList or of a node.
    public class TreeListNodes : IEnumerable<TreeListNode>, ICollection
    {
        void ICollection.CopyTo(Array array, int index) { foreach (TreeListNode node in this) array.SetValue(node, index++); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }

        readonly TreeList treeList;
        readonly TreeListNode parent;
        readonly TreeNodeCollection inner;
        // The hidden nodes, in the order they were made (the order of the siblings).
        readonly List<TreeListNode> hidden = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parent, TreeNodeCollection inner)
        {
            this.treeList = treeList;
            this.parent = parent;
            this.inner = inner;
        }

        // Every node, the hidden ones too, as the enumeration gives them.
        public int Count { get { return inner.Count + hidden.Count; } }
        public TreeListNode this[int index] { get { return new List<TreeListNode>(this)[index]; } }
        public TreeList TreeList { get { return treeList; } }
        public TreeListNode ParentNode { get { return parent; } }

        internal void Add(TreeListNode node)
        {
            inner.Add(node);
            node.RefreshText();
        }

        public TreeListNode Add(object nodeData) { return treeList.AppendNode(nodeData, parent); }
        public void Remove(TreeListNode node) { inner.Remove(node); if (hidden.Remove(node)) node.HiddenIn = null; }
        public void Clear() { inner.Clear(); hidden.Clear(); }
        public int IndexOf(TreeListNode node) { return inner.IndexOf(node); }

        internal void SetVisible(TreeListNode node, bool visible)
        {
            int index = 0;
            if (visible)
            {
                while (index < inner.Count && ((TreeListNode)inner[index]).Id < node.Id) index++;
                hidden.Remove(node);
                node.HiddenIn = null;
                inner.Insert(index, node);
            }
            else
            {
                while (index < hidden.Count && hidden[index].Id < node.Id) index++;
                inner.Remove(node);
                node.HiddenIn = this;
                hidden.Insert(index, node);
            }
        }

        // Every node, the hidden ones too, in order.
        public IEnumerator<TreeListNode> GetEnumerator()
        {
            int next = 0;
            foreach (TreeNode node in inner)
            {
                while (next < hidden.Count && hidden[next].Id < ((TreeListNode)node).Id) yield return hidden[next++];
                yield return (TreeListNode)node;
            }
            while (next < hidden.Count) yield return hidden[next++];
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        // As the tree list's: a column is editable unless switched off.
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    // A column of a TreeList: which field (FieldName) or value index (AbsoluteIndex) its cells show.
    public class TreeListColumn
    {
        readonly TreeListOptionsColumn optionsColumn = new TreeListOptionsColumn();
        readonly AppearanceObject appearanceCell = new AppearanceObject();
        readonly AppearanceObject appearanceHeader = new AppearanceObject();
        readonly FormatInfo format = new FormatInfo();
        int visibleIndex = -1;
        bool visible;
        int width = 75;

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public object Tag { get; set; }
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public SortOrder SortOrder { get; set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public TreeListOptionsColumn OptionsColumn { get { return optionsColumn; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public FormatInfo Format { get { return format; } }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public int Width { get { return width; } set { width = value; if (TreeList != null) TreeList.RaiseColumnChanged(this, true); } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (value && visibleIndex < 0) visibleIndex = TreeList == null ? 0 : TreeList.VisibleColumns.Count; if (!value) visibleIndex = -1; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        void Changed() { if (TreeList != null) { TreeList.RefreshTexts(); TreeList.RaiseColumnChanged(this, false); } }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public class StyleFormatCondition
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public StyleFormatCondition() { }
        public StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum condition) { Condition = condition; }
        public StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum condition, TreeListColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public DevExpress.XtraGrid.FormatConditionEnum Condition { get; set; }
        public TreeListColumn Column { get; set; }
        public object Tag { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool ApplyToRow { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public new void AddRange(IEnumerable<StyleFormatCondition> conditions) { base.AddRange(conditions); }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; }
        public event EventHandler Click;
        internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : List<DXMenuItem> { }

    public class DXPopupMenu : DXMenuItem
    {
        readonly DXMenuItemCollection items = new DXMenuItemCollection();
        public DXMenuItemCollection Items { get { return items; } }
    }
}
