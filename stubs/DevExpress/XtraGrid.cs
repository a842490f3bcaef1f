// Stand-in for DevExpress.XtraGrid (DevExpress WinForms): a grid over the WinForms DataGridView.
// The main view's columns become DataGridView columns bound to their FieldName; a row handle is a row index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class StyleFormatCondition
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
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

    public class GridLevelNode
    {
        readonly GridLevelNodeCollection nodes = new GridLevelNodeCollection();
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get { return nodes; } }
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public new void AddRange(IEnumerable<GridLevelNode> nodes) { base.AddRange(nodes); }
    }

    public class ViewCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) { base.AddRange(views); }
    }

    public class GridControlNavigator
    {
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public AnchorStyles Anchor { get; set; }
        public Image BackgroundImage { get; set; }
        public ImageLayout BackgroundImageLayout { get; set; }
        public ImeMode ImeMode { get; set; }
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;

        readonly ViewCollection viewCollection = new ViewCollection();
        readonly GridLevelNode levelTree = new GridLevelNode();
        readonly DevExpress.XtraBars.RepositoryItemCollection repositoryItems = new DevExpress.XtraBars.RepositoryItemCollection();
        readonly GridControlNavigator embeddedNavigator = new GridControlNavigator();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        BaseView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AutoGenerateColumns = true;
            BackgroundColor = SystemColors.Window;
        }

        public ViewCollection ViewCollection { get { return viewCollection; } }
        public GridLevelNode LevelTree { get { return levelTree; } }
        public DevExpress.XtraBars.RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public GridControlNavigator EmbeddedNavigator { get { return embeddedNavigator; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public ToolTipController ToolTipController { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) { value.GridControl = this; BuildColumns(); } }
        }

        public BaseView GetViewAt(Point point) { return mainView; }

        public void RefreshDataSource()
        {
            CurrencyManager manager = DataSource == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
            if (manager != null) manager.Refresh();
            Invalidate();
        }

        // The visible columns of the main view, in VisibleIndex order, bound to their field.
        internal void BuildColumns()
        {
            ColumnView view = mainView as ColumnView;
            if (view == null || view.Columns.Count == 0) { AutoGenerateColumns = true; return; }
            AutoGenerateColumns = false;
            Columns.Clear();
            List<GridColumn> visible = new List<GridColumn>();
            foreach (GridColumn c in view.Columns) if (c.Visible) visible.Add(c);
            visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn c in visible)
            {
                DataGridViewColumn column = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = c.Name ?? c.FieldName;
                column.DataPropertyName = c.FieldName;
                column.HeaderText = c.Caption ?? c.FieldName;
                if (c.Width > 0) column.Width = c.Width;
                column.ReadOnly = !c.OptionsColumn.AllowEdit;
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) column.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                column.Tag = c;
                Columns.Add(column);
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            GridView view = mainView as GridView;
            if (view == null) return;
            // The clicked cell's column is focused before its editor shows, as the real control does.
            view.FocusedColumn = CurrentCell == null ? null : Columns[CurrentCell.ColumnIndex].Tag as GridColumn;
            view.OnFocusedRowChanged(CurrentCell == null ? InvalidRowHandle : CurrentCell.RowIndex);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            GridView view = mainView as GridView;
            if (view != null) view.OnSelectionChanged();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (mainView != null) mainView.RaiseDoubleClick();
        }

        // A cell shows its column's display format ("{0:F2} %" formats the value) and what the main
        // view's CustomDrawCell handlers make of its text and colours.
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            GridView view = mainView as GridView;
            GridColumn column = e.ColumnIndex >= 0 && e.RowIndex >= 0 ? Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (view == null || column == null || Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            string format = column.DisplayFormat.FormatString;
            if (e.Value != null && !string.IsNullOrEmpty(format) && format.Contains("{")) { e.Value = string.Format(format, e.Value); e.FormattingApplied = true; }
            view.RaiseCustomDrawCell(e, column);
        }

        // A click that toggles a check cell's editor raises its column's RepositoryItemCheckEdit.CheckedChanged.
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            GridColumn column = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex].Tag as GridColumn : null;
            RepositoryItemCheckEdit checkEdit = column == null ? null : column.ColumnEdit as RepositoryItemCheckEdit;
            if (checkEdit != null && IsCurrentCellInEditMode) checkEdit.RaiseCheckedChanged(this);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridView view = mainView as GridView;
            if (view != null && !view.RaiseShowingEditor()) e.Cancel = true;
            base.OnCellBeginEdit(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
    }

    // A column of a grid view: the field it shows and how.
    public class GridColumn : Component
    {
        readonly OptionsColumn optionsColumn = new OptionsColumn();
        readonly OptionsColumnFilter optionsFilter = new OptionsColumnFilter();
        readonly AppearanceObject appearanceCell = new AppearanceObject();
        readonly AppearanceObject appearanceHeader = new AppearanceObject();
        readonly FormatInfo displayFormat = new FormatInfo();
        int visibleIndex = -1;
        bool visible;

        public GridColumn() { optionsColumn.AllowEdit = true; }

        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return optionsFilter; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue; if (!value) visibleIndex = -1; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        void Changed() { if (View != null && View.GridControl != null && View.GridControl.MainView == View) View.GridControl.BuildColumns(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        internal ColumnView View { get; set; }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in this) if (c.FieldName == fieldName) return c;
            return null;
        }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = View; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    // A view of a grid's data.
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public event EventHandler DoubleClick;
        internal void RaiseDoubleClick() { if (DoubleClick != null) DoubleClick(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { if (GridControl != null && GridControl.MainView == this) GridControl.BuildColumns(); }
    }

    public class ColumnView : BaseView
    {
        readonly GridColumnCollection columns = new GridColumnCollection();
        public ColumnView() { columns.View = this; }
        public GridColumnCollection Columns { get { return columns; } }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public object Cell { get; set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsBehavior { public bool AutoPopulateColumns { get; set; } public bool Editable { get; set; } public bool AutoHorzWidth { get; set; } public bool Sizeable { get; set; } }
    public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } public bool AllowFilter { get; set; } public bool AllowGroup { get; set; } public bool AllowRowSizing { get; set; } public bool AllowSort { get; set; } }
    public class GridOptionsDetail { public bool AllowZoomDetail { get; set; } public bool ShowDetailTabs { get; set; } public bool SmartDetailExpand { get; set; } }
    public class GridOptionsFilter { public bool AllowColumnMRUFilterList { get; set; } public bool AllowFilterEditor { get; set; } public bool AllowMRUFilterList { get; set; } }
    public class OptionsLayoutColumns { public bool AddNewColumns { get; set; } public bool RemoveOldColumns { get; set; } public bool StoreLayout { get; set; } }
    public class OptionsLayoutGrid { readonly OptionsLayoutColumns columns = new OptionsLayoutColumns(); public OptionsLayoutColumns Columns { get { return columns; } } }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } public bool EnableFooterMenu { get; set; } public bool EnableGroupPanelMenu { get; set; } }
    public class GridOptionsNavigation { public bool UseTabKey { get; set; } }
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } public bool EnableAppearanceFocusedRow { get; set; } public bool EnableAppearanceHideSelection { get; set; } public bool InvertSelection { get; set; } public bool MultiSelect { get; set; } }
    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowCardCaption { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowEmptyFields { get; set; }
        public bool ShowHorzScrollBar { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    // The table view of a grid: rows are the data source's records, a row handle is a row index.
    public class GridView : ColumnView
    {
        readonly AppearanceCollection appearance = new AppearanceCollection();
        readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        readonly GridOptionsDetail optionsDetail = new GridOptionsDetail();
        readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        readonly OptionsLayoutGrid optionsLayout = new OptionsLayoutGrid();
        readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        readonly GridOptionsNavigation optionsNavigation = new GridOptionsNavigation();
        readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        readonly GridOptionsView optionsView = new GridOptionsView();
        readonly StyleFormatConditionCollection formatConditions = new StyleFormatConditionCollection();
        int focusedRowHandle = GridControl.InvalidRowHandle;

        public GridView() { optionsBehavior.Editable = true; }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public AppearanceCollection Appearance { get { return appearance; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsDetail OptionsDetail { get { return optionsDetail; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public OptionsLayoutGrid OptionsLayout { get { return optionsLayout; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsNavigation OptionsNavigation { get { return optionsNavigation; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }
        public ImageCollection Images { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PaintStyleName { get; set; }
        public bool ActiveFilterEnabled { get; set; }
        public GridColumn FocusedColumn { get; set; }

        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }
        public int RowCount { get { return GridControl == null ? 0 : GridControl.Rows.Count; } }
        public int SelectedRowsCount { get { return GridControl == null ? 0 : GridControl.SelectedRows.Count; } }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.Rows.Count) return;
                GridControl.ClearSelection();
                GridControl.Rows[value].Selected = true;
                foreach (DataGridViewCell cell in GridControl.Rows[value].Cells)
                    if (cell.Visible) { GridControl.CurrentCell = cell; break; }
            }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowCellStyleEventHandler RowCellStyle;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;

        internal void OnFocusedRowChanged(int handle)
        {
            if (handle == focusedRowHandle) return;
            focusedRowHandle = handle;
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(handle));
        }

        internal void OnSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs());
        }

        internal void RaiseCustomDrawCell(DataGridViewCellFormattingEventArgs cell, GridColumn column)
        {
            if (CustomDrawCell == null) return;
            IFormattable value = cell.Value as IFormattable;
            string text = cell.FormattingApplied || value == null || string.IsNullOrEmpty(cell.CellStyle.Format) ? Convert.ToString(cell.Value) : value.ToString(cell.CellStyle.Format, cell.CellStyle.FormatProvider);
            RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs { RowHandle = cell.RowIndex, Column = column, Cell = new GridCellInfo(), DisplayText = text, Bounds = GridControl.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false) };
            bool selected = IsRowSelected(cell.RowIndex);
            e.Appearance.BackColor = selected ? cell.CellStyle.SelectionBackColor : cell.CellStyle.BackColor;
            e.Appearance.ForeColor = selected ? cell.CellStyle.SelectionForeColor : cell.CellStyle.ForeColor;
            e.Appearance.Font = cell.CellStyle.Font;
            CustomDrawCell(this, e);
            cell.Value = e.DisplayText;
            cell.FormattingApplied = true;
            if (selected) { cell.CellStyle.SelectionBackColor = e.Appearance.BackColor; cell.CellStyle.SelectionForeColor = e.Appearance.ForeColor; }
            else { cell.CellStyle.BackColor = e.Appearance.BackColor; cell.CellStyle.ForeColor = e.Appearance.ForeColor; }
            cell.CellStyle.Font = e.Appearance.Font;
        }

        internal bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, e);
            return optionsBehavior.Editable && !e.Cancel;
        }

        public object GetRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            return GridControl.Rows[rowHandle].DataBoundItem;
        }


        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
            return property == null ? null : property.GetValue(row);
        }

        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            if (GridControl != null) foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
            rows.Sort();
            return rows.ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count && GridControl.Rows[rowHandle].Selected;
        }

        // A master row is empty when the handler gives it no detail list (or an empty one).
        public bool IsMasterRowEmpty(int rowHandle)
        {
            if (MasterRowGetChildList == null) return true;
            MasterRowGetChildListEventArgs e = new MasterRowGetChildListEventArgs(rowHandle);
            MasterRowGetChildList(this, e);
            return e.ChildList == null || e.ChildList.Count == 0;
        }

        // Shows the detail rows of a master row in a window of their own.
        public void ExpandMasterRow(int rowHandle)
        {
            if (MasterRowGetChildList == null || GridControl == null) return;
            MasterRowGetChildListEventArgs e = new MasterRowGetChildListEventArgs(rowHandle);
            MasterRowGetChildList(this, e);
            if (e.ChildList == null) return;
            Form form = new Form();
            DataGridView detail = new DataGridView();
            detail.Dock = DockStyle.Fill;
            detail.ReadOnly = true;
            detail.DataSource = e.ChildList;
            form.Controls.Add(detail);
            form.Show(GridControl.FindForm());
        }

        public void PostEditor() { if (GridControl != null) GridControl.EndEdit(); }

        public void RefreshData() { if (GridControl != null) GridControl.RefreshDataSource(); }

        public void RefreshRow(int rowHandle) { if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.InvalidateRow(rowHandle); }

        public GridHitInfo CalcHitInfo(Point point)
        {
            if (GridControl == null) return new GridHitInfo(GridControl.InvalidRowHandle, null, point);
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            GridColumn column = hit.ColumnIndex >= 0 ? GridControl.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            int row = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader ? hit.RowIndex : GridControl.InvalidRowHandle;
            return new GridHitInfo(row, column, point);
        }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public AppearanceObject Appearance { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetLevelDefaultViewEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public BaseView DefaultView { get; set; }
    }
    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RelationCount { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(int rowHandle, GridColumn column, Point point) { RowHandle = rowHandle; Column = column; HitPoint = point; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public Point HitPoint { get; private set; }
        public bool InRow { get { return RowHandle >= 0; } }
        public bool InRowCell { get { return RowHandle >= 0 && Column != null; } }
    }

    public class GridCellInfo
    {
        public Rectangle CellButtonRect { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : GridView
    {
        public int CardWidth { get; set; }
        public int FocusedCardTopFieldIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        readonly GridBandCollection bands = new GridBandCollection();
        public GridBandCollection Bands { get { return bands; } }
        public int ColumnPanelRowHeight { get; set; }
        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;
    }

    public class BandedGridColumn : GridColumn { }

    public class OptionsBand { public bool AllowMove { get; set; } }

    public class GridBand : Component
    {
        readonly List<BandedGridColumn> columns = new List<BandedGridColumn>();
        readonly AppearanceObject appearanceHeader = new AppearanceObject();
        readonly OptionsBand optionsBand = new OptionsBand();
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public List<BandedGridColumn> Columns { get { return columns; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public OptionsBand OptionsBand { get { return optionsBand; } }
    }

    public class GridBandCollection : List<GridBand>
    {
        public new void AddRange(IEnumerable<GridBand> bands) { base.AddRange(bands); }
    }

    public class BandHeaderInfoArgs
    {
        public GridBand Band { get; set; }
    }

    public class BandHeaderCustomDrawEventArgs : EventArgs
    {
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; set; }
        public BandHeaderInfoArgs Info { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}
