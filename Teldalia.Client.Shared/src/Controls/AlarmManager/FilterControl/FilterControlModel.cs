using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.AlarmManager.FilterControl
{
    /// <summary>
    /// One choice of a filter control: the entity, the name shown and the ID a filter setting
    /// stores, and whether it is checked.
    /// </summary>
    public class FilterControlItem
    {
        private object entity;
        private string name;
        private int id;
        private bool isChecked;

        public FilterControlItem(object entity, string name, int id)
            : this(entity, name, id, false)
        {
        }

        public FilterControlItem(object entity, string name, int id, bool isChecked)
        {
            this.entity = entity;
            this.name = name;
            this.id = id;
            this.isChecked = isChecked;
        }

        public object Entity { get { return entity; } }
        public string Name { get { return name; } }
        public int Id { get { return id; } }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// The data of one filter control: the kind of filter, its title, its choices and, for the kinds
    /// that take one, a text filter. Models sort by title.
    /// </summary>
    public class FilterControlModel : IComparable<FilterControlModel>
    {
        private FilterSettingType filterType;
        private string name;
        private bool allowTextFilter;
        private List<FilterControlItem> items;
        private DataModel dataModel;
        private string textData = string.Empty;
        private bool isDisplayed;

        public FilterControlModel(FilterSettingType filterType, string name, bool allowTextFilter, List<FilterControlItem> items, DataModel dataModel)
        {
            this.filterType = filterType;
            this.name = name;
            this.allowTextFilter = allowTextFilter;
            this.items = items;
            this.dataModel = dataModel;
        }

        public FilterSettingType FilterType { get { return filterType; } }
        public string Name { get { return name; } }
        public bool AllowTextFilter { get { return allowTextFilter; } }
        public List<FilterControlItem> Items { get { return items; } }
        public DataModel DataModel { get { return dataModel; } }

        /// <summary>
        /// Set by the view while the filter's control is shown.
        /// </summary>
        public bool IsDisplayed
        {
            get { return isDisplayed; }
            set { isDisplayed = value; }
        }

        public string TextData
        {
            get { return textData; }
            set { textData = value; }
        }

        /// <summary>
        /// A text filter counts only for the kinds that take one and only when text was entered.
        /// </summary>
        public bool HasTextFilterData
        {
            get { return allowTextFilter && !string.IsNullOrEmpty(textData); }
        }

        public int CompareTo(FilterControlModel other)
        {
            return string.Compare(name, other == null ? null : other.name, StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            return name;
        }
    }
}
