/*
 * Holds one filter condition: a comparison type, the value to compare against, a property name and
 * an optional logic operator.
 */
using System;

namespace Teldalia.Common.Data
{
    public class FilterCriteria
    {
        public FilterCriteria()
        { }

        /// <summary>
        /// Constructors that take no logic operator pass null for it, and this two-argument form
        /// also uses an empty property name.
        /// </summary>
        public FilterCriteria(DbComparison compareType, object criteria)
            : this(null, compareType, string.Empty, criteria)
        { }
        public FilterCriteria(DbComparison compareType, string propName, object criteria)
            : this(null, compareType, propName, criteria)
        { }

        public FilterCriteria(LogicOperator? logicOperator, DbComparison compareType, string propName, object criteria)
        {
            this.LogicOperator = logicOperator;
            this.CompareType = compareType;
            this.Criteria = criteria;
            this.PropertyName = propName;
        }


        public DbComparison CompareType { get; set; }
        public Object Criteria { get; set; }
        public string PropertyName { get; set; }
        public LogicOperator? LogicOperator { get; set; }
    }

}
