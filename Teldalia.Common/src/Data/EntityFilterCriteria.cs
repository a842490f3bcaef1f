using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// One condition of a filtered entity query: the field, the value it is compared with and the
    /// comparison (Equals unless given). Several criteria of one query must all hold.
    /// </summary>
    [Serializable]
    public class EntityFilterCriteria
    {
        public EntityFilterCriteria()
        {
            FilterComparison = DbComparison.Equals;
        }

        public EntityFilterCriteria(EntityField filterField, object filterCriteria)
            : this(filterField, filterCriteria, DbComparison.Equals)
        {
        }

        public EntityFilterCriteria(EntityField filterField, object filterCriteria, DbComparison filterComparison)
        {
            FilterField = filterField;
            FilterCriteria = filterCriteria;
            FilterComparison = filterComparison;
        }

        public EntityField FilterField { get; set; }

        public object FilterCriteria { get; set; }

        public DbComparison FilterComparison { get; set; }
    }
}
