/*
 * Event data for asking what text a tree list cell shows: the node and column are fixed read-only
 * values, while the cell text starts as the constructor's value and handlers may replace it.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    public class QueryNodeCellTextEventArgs : EventArgs
    {
        private TreeListNode _node;
        private TreeListColumn _column;
        private string _cellText;

        public QueryNodeCellTextEventArgs(TreeListNode node, TreeListColumn column, string text)
        {
            _node = node;
            _column = column;
            _cellText = text;
        }

        public TreeListNode Node
        {
            get { return _node; }
        }

        public TreeListColumn Column
        {
            get { return _column; }
        }

        /// <summary>
        /// The only writable member: after handlers run, the code that raised the event reads back
        /// from here whatever text they set.
        /// </summary>
        public string CellText
        {
            get { return _cellText; }
            set { _cellText = value; }
        }
    }
}
