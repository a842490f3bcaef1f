using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// The find bar above a tree list: a column to search in and a text (or a value picked from the
    /// column's drop-down items). The nodes that match the find text, the fixed criteria
    /// (FindCriterias) and the filter items set by the page show, with their parents; the others are
    /// hidden and the first match is focused.
    /// Columns in DenyFindFilterFields are not offered; columns in ComparisonFields are compared whole
    /// instead of by part.
    /// </summary>
    public class PageFindFilter : UserControl
    {
        private readonly ComboBox comboColumn = new ComboBox();
        private readonly ComboBox comboText = new ComboBox();
        private readonly List<string> denyFindFilterFields = new List<string>();
        private readonly List<string> comparisonFields = new List<string>();
        private readonly List<FilterCriteria> findCriterias = new List<FilterCriteria>();
        private List<FilterItem> filterItems = new List<FilterItem>();
        private TreeList treeList;

        public event EventHandler<CancelEventArgs> QueryPopupDropDown;
        public event EventHandler<DropDownItemsEventArgs> QueryDropDownItems;

        public PageFindFilter()
        {
            comboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            comboColumn.Dock = DockStyle.Left;
            comboColumn.Width = 120;
            comboText.Dock = DockStyle.Fill;
            comboText.DropDown += new EventHandler(comboText_DropDown);
            comboText.KeyDown += new KeyEventHandler(comboText_KeyDown);
            comboText.SelectionChangeCommitted += delegate { ApplyFilter(); };
            Controls.Add(comboText);
            Controls.Add(comboColumn);
            Height = comboText.Height;
        }

        public List<string> DenyFindFilterFields { get { return denyFindFilterFields; } }

        public List<string> ComparisonFields { get { return comparisonFields; } }

        public List<FilterCriteria> FindCriterias { get { return findCriterias; } }

        public bool UseExtensionFilter { get; set; }

        /// <summary>
        /// Setting the tree list fills the column list from its columns, less the denied fields.
        /// </summary>
        [DefaultValue(null)]
        public TreeList TreeList
        {
            get { return treeList; }
            set
            {
                if (treeList is TeldaliaTreeList) ((TeldaliaTreeList)treeList).NodesReloaded -= treeList_NodesReloaded;
                treeList = value;
                if (treeList is TeldaliaTreeList) ((TeldaliaTreeList)treeList).NodesReloaded += treeList_NodesReloaded;
                comboColumn.Items.Clear();
                if (treeList == null) return;
                foreach (TreeListColumn column in treeList.Columns)
                {
                    if (denyFindFilterFields.Contains(column.FieldName)) continue;
                    comboColumn.Items.Add(new ColumnItem(column));
                }
                if (comboColumn.Items.Count > 0) comboColumn.SelectedIndex = 0;
            }
        }

        public TreeListColumn FindFilterColumn
        {
            get
            {
                ColumnItem item = comboColumn.SelectedItem as ColumnItem;
                return item == null ? null : item.Column;
            }
        }

        public void FocusFindFilter()
        {
            comboText.Focus();
        }

        /// <summary>
        /// A value given by the caption of one of the column's drop-down items (a counter's text)
        /// is compared as that item's value, as a pick from the drop-down is.
        /// </summary>
        public void SetFilter(TreeListColumn column, DbComparison comparison, string value)
        {
            string hiddenValue = value;
            DropDownItemsEventArgs args = new DropDownItemsEventArgs(column);
            if (QueryDropDownItems != null) QueryDropDownItems(this, args);
            if (args.Items != null)
                foreach (TreeListItem item in args.Items)
                    if (item.Caption == value) hiddenValue = item.Value;
            List<FilterItem> items = new List<FilterItem>();
            items.Add(new FilterItem(column.FieldName, column.Caption, comparison, value, hiddenValue));
            SetFilter(items);
        }

        public void SetFilter(List<FilterItem> items)
        {
            filterItems = items ?? new List<FilterItem>();
            ApplyFilter();
        }

        public void ResetFilter()
        {
            filterItems = new List<FilterItem>();
            comboText.SelectedIndex = -1;
            comboText.Text = string.Empty;
            ApplyFilter();
        }

        // A tree that rebuilds its nodes (its data changed) is filtered again, as the tree list keeps its filter.
        private void treeList_NodesReloaded(object sender, EventArgs e)
        {
            if (filterItems.Count > 0 || !string.IsNullOrEmpty(comboText.Text)) ApplyFilter();
        }

        private void comboText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) ApplyFilter();
        }

        private void comboText_DropDown(object sender, EventArgs e)
        {
            comboText.Items.Clear();
            CancelEventArgs cancel = new CancelEventArgs();
            if (QueryPopupDropDown != null) QueryPopupDropDown(this, cancel);
            if (cancel.Cancel || FindFilterColumn == null || QueryDropDownItems == null) return;

            DropDownItemsEventArgs args = new DropDownItemsEventArgs(FindFilterColumn);
            QueryDropDownItems(this, args);
            if (args.Items == null) return;
            foreach (TreeListItem item in args.Items) comboText.Items.Add(new ValueItem(item));
        }

        /// <summary>
        /// Shows the nodes that pass every criterion, with their parents, and hides the others
        /// (all show when there is no criterion); the first match is focused.
        /// </summary>
        private void ApplyFilter()
        {
            if (treeList == null) return;
            List<FilterItem> items = new List<FilterItem>(filterItems);
            ValueItem picked = comboText.SelectedItem as ValueItem;
            string text = picked != null ? picked.Item.Value : comboText.Text;
            if (!string.IsNullOrEmpty(text) && FindFilterColumn != null)
            {
                DbComparison comparison = comparisonFields.Contains(FindFilterColumn.FieldName) || picked != null ? DbComparison.Equals : DbComparison.Like;
                items.Add(new FilterItem(FindFilterColumn.FieldName, FindFilterColumn.Caption, comparison, text, text));
            }

            // Children come after their parent: from the last node back, a parent knows whether a child shows.
            List<TreeListNode> nodes = new List<TreeListNode>(AllNodes(treeList.Nodes));
            HashSet<TreeListNode> shown = new HashSet<TreeListNode>();
            TreeListNode first = null;
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                TreeListNode node = nodes[i];
                bool match = items.Count > 0 && Matches(node, items);
                if (match) first = node;
                if (items.Count == 0 || match) shown.Add(node);
                else foreach (TreeListNode child in node.Nodes) if (shown.Contains(child)) { shown.Add(node); break; }
            }
            treeList.BeginUpdate();
            treeList.Selection.Clear();
            foreach (TreeListNode node in nodes) node.Visible = shown.Contains(node);
            if (first != null) treeList.SetFocusedNode(first);
            treeList.EndUpdate();
        }

        private bool Matches(TreeListNode node, List<FilterItem> items)
        {
            object record = treeList.GetDataRecordByNode(node);
            foreach (FilterCriteria criteria in findCriterias)
            {
                object value = record == null ? null : ReadProperty(record, criteria.PropertyName);
                if (!Compare(value, criteria.CompareType, criteria.Criteria)) return false;
            }

            bool result = true;
            bool first = true;
            foreach (FilterItem item in items)
            {
                TreeListColumn column = treeList.Columns[item.FilterKind];
                object value = column != null ? node.GetValue(column) : (record == null ? null : ReadProperty(record, item.FilterKind));
                bool match = Compare(value, item.FilterComparison, item.FilterValue);
                if (first || item.LogicOperator != LogicOperator.Or) result = (first || result) && match;
                else result = result || match;
                first = false;
            }
            return result;
        }

        private static object ReadProperty(object record, string name)
        {
            System.Reflection.PropertyInfo property = record.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(record, null);
        }

        private static bool Compare(object value, DbComparison comparison, object criteria)
        {
            string left = value == null ? string.Empty : value.ToString();
            string right = criteria == null ? string.Empty : criteria.ToString();
            int order;
            double l, r;
            DateTime dl, dr;
            if (double.TryParse(left, out l) && double.TryParse(right, out r)) order = l.CompareTo(r);
            else if (DateTime.TryParse(left, out dl) && DateTime.TryParse(right, out dr)) order = dl.CompareTo(dr);
            else order = string.Compare(left, right, StringComparison.CurrentCultureIgnoreCase);

            switch (comparison)
            {
                case DbComparison.Equals: return order == 0;
                case DbComparison.NotEquals: return order != 0;
                case DbComparison.Like: return left.IndexOf(right, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case DbComparison.NotLike: return left.IndexOf(right, StringComparison.CurrentCultureIgnoreCase) < 0;
                case DbComparison.GreaterThan: return order > 0;
                case DbComparison.GreaterOrEquals: return order >= 0;
                case DbComparison.LessThan: return order < 0;
                case DbComparison.LessOrEquals: return order <= 0;
                default: return order == 0;
            }
        }

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (TreeListNode child in AllNodes(node.Nodes)) yield return child;
            }
        }

        private class ColumnItem
        {
            public readonly TreeListColumn Column;
            public ColumnItem(TreeListColumn column) { Column = column; }
            public override string ToString() { return Column.Caption; }
        }

        private class ValueItem
        {
            public readonly TreeListItem Item;
            public ValueItem(TreeListItem item) { Item = item; }
            public override string ToString() { return Item.Caption; }
        }
    }
}
