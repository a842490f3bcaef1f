/*
 * Holds one filter condition: an optional logic operator, a kind key with its caption, a
 * comparison, and a display value paired with a hidden value. The constructors chain into the
 * six-argument one, which only stores its arguments. The read-only text properties turn the
 * operator and comparison into display strings. FilterValue returns the hidden value when one is
 * set and the display value otherwise.
 */
using System.Web.UI.WebControls;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Pages
{
    public class FilterItem
    {
        #region Variables

        /// <summary>
        /// Nullable; null means no operator, and LogicOperatorText then returns an empty string.
        /// </summary>
        private LogicOperator? logicOperator;
        private string filterKind;
        private string filterKindText;
        private DbComparison filterComparison;
        private string filterDisplayValue;
        private string filterValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: operator null, strings null, comparison at the enum's
        /// default value.
        /// </summary>
        public FilterItem()
        {
            
        }

        /// <summary>
        /// Uses the Like comparison and no operator. Like has no symbol in FilterComparisonText, so
        /// such an item shows an empty comparison text.
        /// </summary>
        public FilterItem(string kind, string kindText, string displayValue, string hiddenValue) :
            this(null, kind, kindText, DbComparison.Like, displayValue, hiddenValue)
        {
            
        }

        public FilterItem(string kind, string kindText, DbComparison comparison, 
            string displayValue, string hiddenValue) :
            this(null, kind, kindText, comparison, displayValue, hiddenValue)
        {

        }

        public FilterItem(LogicOperator? op, string kind, string kindText, 
            DbComparison comparison, string displayValue, string hiddenValue)
        {
            this.logicOperator = op;
            this.filterKind = kind;
            this.filterKindText = kindText;
            this.filterComparison = comparison;
            this.filterDisplayValue = displayValue;
            this.filterValue = hiddenValue;
        }

        #endregion

        #region Properties

        public LogicOperator? LogicOperator
        {
            get { return logicOperator; }
            set { logicOperator = value; }
        }

        /// <summary>
        /// Null, or any value other than And and Or, gives an empty string. And and Or come from
        /// the resource strings rather than fixed text.
        /// </summary>
        public string LogicOperatorText
        {
            get
            {
                if (!logicOperator.HasValue)
                {
                    return string.Empty;
                }

                switch (logicOperator)
                {
                    case Teldalia.Common.Data.LogicOperator.And:
                        return Properties.Resources.And;

                    case Teldalia.Common.Data.LogicOperator.Or:
                        return Properties.Resources.Or;

                    default:
                        return string.Empty;
                }
            }
        }

        public string FilterKind
        {
            get { return filterKind; }
            set { filterKind = value; }
        }

        public string FilterKindText
        {
            get { return filterKindText; }
            set { filterKindText = value; }
        }

        public DbComparison FilterComparison
        {
            get { return filterComparison; }
            set { filterComparison = value; }
        }

        /// <summary>
        /// Only these five comparisons have a symbol. Like and any other value return an empty
        /// string, so the four-argument constructor's items show no symbol.
        /// </summary>
        public string FilterComparisonText
        {
            get
            {
                switch (filterComparison)
                {
                    case DbComparison.GreaterOrEquals:
                        return ">=";
                    case DbComparison.GreaterThan:
                        return ">";
                    case DbComparison.Equals:
                        return "=";
                    case DbComparison.LessThan:
                        return "<";
                    case DbComparison.LessOrEquals:
                        return "<=";
                    default:
                        return string.Empty;
                }              
            }
        }

        public string FilterDisplayValue
        {
            get { return filterDisplayValue; }
            set { filterDisplayValue = value; }
        }

        public string FilterHiddenValue
        {
            get { return filterValue; }
            set { filterValue = value; }
        }

        /// <summary>
        /// The hidden value wins unless it is null or empty. For example, display "Smith" with
        /// hidden "42" returns "42", while display "Smith" with hidden "" returns "Smith". If both
        /// values are null, the result is null.
        /// </summary>
        public string FilterValue
        {
            get
            {
                if (!string.IsNullOrEmpty(FilterHiddenValue))
                {
                    return FilterHiddenValue;
                }

                return FilterDisplayValue;
            }
        }

        #endregion
    }
}
