/*
 * DropDownItemsEventArgs carries the column a drop-down belongs to. A handler can fill Items and
 * set ShowItemImage on it. TreeListItem is a fixed image, caption and value triple used as one
 * entry of that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Columns;

namespace Teldalia.Client.Shared.Pages
{
    public class DropDownItemsEventArgs : EventArgs
    {
        #region Variables

        /// <summary>
        /// False unless a handler sets it.
        /// </summary>
        private bool _showItemImage;
        private TreeListColumn _column;
        /// <summary>
        /// Stays null until something assigns it, because the constructor creates no list.
        /// </summary>
        private List<TreeListItem> _items;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Only the column is set here. The column cannot be changed later, since SelectedColumn
        /// has no setter.
        /// </summary>
        public DropDownItemsEventArgs(TreeListColumn column)
        {
            this._column = column;
        }

        #endregion Constructors

        #region Properties

        public TreeListColumn SelectedColumn
        {
            get { return this._column; }
        }

        public List<TreeListItem> Items
        {
            get { return this._items; }
            set { this._items = value; }
        }

        public bool ShowItemImage
        {
            get { return this._showItemImage; }
            set { this._showItemImage = value; }
        }

        #endregion Properties
    }

    /// <summary>
    /// Immutable once constructed, because the properties have getters only.
    /// </summary>
    public class TreeListItem
    {
        #region Variables

        private Image _image;
        private string _caption;
        private string _value;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the arguments as given, without null checks.
        /// </summary>
        public TreeListItem(Image image, string caption, string value)
        {
            this._image = image;
            this._caption = caption;
            this._value = value;
        }

        #endregion

        #region Properties

        public Image Image
        {
            get { return this._image; }
        }

        public string Caption
        {
            get { return this._caption; }
        }

        public string Value
        {
            get { return this._value; }
        }

        #endregion

    }
}
