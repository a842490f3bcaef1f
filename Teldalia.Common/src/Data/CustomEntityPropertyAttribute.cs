/*
 * Property attribute that carries a field name string in FieldName.
 */
using System;

namespace Teldalia.Common.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CustomEntityPropertyAttribute : Attribute
    {   
        public string FieldName { get; set; }

    }
}
