/*
 * Holds the filter options for a tree list. It has two flags, which default to not preserving the
 * tree structure and to showing matching children, and two lists of column names and property
 * criteria.
 */
using System.Collections.Generic;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Controls.TeldaliaTreeList
{
    public class FilterSettings
    {
        List<FilterCriteria> propertyFilter = new List<FilterCriteria>();
        List<string> filterColumns = new List<string>();

        public FilterSettings()
        {
            this.PreserveTreeStructure = false;
            this.ShowMatchChildren = true;
        }

        public bool PreserveTreeStructure { get; set; }

        public bool ShowMatchChildren { get; set; }

        /// <summary>
        /// Get-only: callers add to and remove from this list in place, and the class never
        /// replaces it.
        /// </summary>
        public List<string> FilterColumns
        {
            get { return this.filterColumns; }
        }

        public List<FilterCriteria> PropertyFilter
        {
            get { return this.propertyFilter; }
        }
    }
}
