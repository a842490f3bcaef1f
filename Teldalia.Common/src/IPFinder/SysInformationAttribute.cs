/*
 * Attribute allowed only on properties, holding a Version number and a DefaultValue object set
 * where it is applied.
 */
using System;

namespace Teldalia.Common.IPFinder
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SysInformationAttribute : Attribute
    {
        #region - Properties -
        public double Version
        {
            get;
            set;
        }

        public object DefaultValue
        {
            get;
            set;
        }
        #endregion
    }
}
