/*
 * Class-only attribute that records a table name on a type, set either through the constructor or
 * through the Name property.
 */
using System;

namespace Teldalia.Common.Data
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        #region 构造函数

        /// <summary>
        /// Leaves Name null until it is assigned.
        /// </summary>
        public TableNameAttribute()
        { }

        public TableNameAttribute(string name)
        {
            this.Name = name;
        }

        #endregion

        #region 属性

        public string Name
        {
            get;
            set;
        }


        #endregion
    }
}
