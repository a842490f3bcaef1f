using System;
using System.Data;
using System.Reflection;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// One column of an entity's table, read from a property and its DataColumn attribute (and
    /// its SoftwareIdentity attribute, when the application hands out the column's values).
    /// Columns sort by their ColIndex.
    /// </summary>
    public class ColumnSchema : IComparable<ColumnSchema>
    {
        private PropertyInfo property;
        private DataColumnAttribute attributes;
        private FieldKey fieldKey;

        public ColumnSchema(PropertyInfo property, DataColumnAttribute attributes, SoftwareIdentityAttribute softwareIdentity)
        {
            this.property = property;
            this.attributes = attributes;
            this.SoftwareIdentity = softwareIdentity;
            this.fieldKey = new FieldKey(property.Name, false, attributes.ForeignType != null);
        }

        public PropertyInfo Property
        {
            get { return property; }
        }

        public DataColumnAttribute Attributes
        {
            get { return attributes; }
        }

        public string ColumnName
        {
            get { return property.Name; }
        }

        public Type ColumnType
        {
            get { return property.PropertyType; }
        }

        public SqlDbType SqlDataType
        {
            get { return attributes.SqlDataType; }
        }

        public FieldKey FieldKey
        {
            get { return fieldKey; }
        }

        public bool IsDateTime
        {
            get
            {
                return attributes.SqlDataType == SqlDbType.DateTime || attributes.SqlDataType == SqlDbType.SmallDateTime
                    || attributes.SqlDataType == SqlDbType.DateTime2 || attributes.SqlDataType == SqlDbType.Date
                    || property.PropertyType == typeof(DateTime);
            }
        }

        /// <summary>
        /// The database generates the column's values.
        /// </summary>
        public bool IsIdentity
        {
            get { return attributes.IsIdentity; }
        }

        /// <summary>
        /// The application generates the column's values (the database does not).
        /// </summary>
        public bool IsSWIdentity
        {
            get { return SoftwareIdentity != null && !attributes.IsIdentity; }
        }

        public SoftwareIdentityAttribute SoftwareIdentity { get; set; }

        /// <summary>
        /// Last value handed out for a software identity column.
        /// </summary>
        public int LastId;

        /// <summary>
        /// The column is missing from the current database.
        /// </summary>
        public bool IsUnsupported { get; set; }

        public int CompareTo(ColumnSchema other)
        {
            return attributes.ColIndex.CompareTo(other.attributes.ColIndex);
        }

        public override string ToString()
        {
            return ColumnName;
        }
    }
}
