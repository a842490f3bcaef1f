using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// Compares two items by the value of one property, in the given direction. Null values sort
    /// first; values that are not comparable are compared as text.
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        private PropertyDescriptor property;
        private ListSortDirection direction;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;
        }

        public int Compare(T x, T y)
        {
            object xValue = property.GetValue(x);
            object yValue = property.GetValue(y);

            int result;
            if (xValue == null)
                result = yValue == null ? 0 : -1;
            else if (yValue == null)
                result = 1;
            else if (xValue is IComparable)
                result = Comparer.Default.Compare(xValue, yValue);
            else
                result = string.Compare(xValue.ToString(), yValue.ToString(), StringComparison.CurrentCulture);

            return direction == ListSortDirection.Ascending ? result : -result;
        }
    }
}
