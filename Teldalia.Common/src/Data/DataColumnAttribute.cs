using System;
using System.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Maps an entity property to a column of the entity's table: its position, SQL type, length,
    /// nullability, key and identity flags, and the table it refers to with the relation actions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataColumnAttribute : Attribute
    {
        public DataColumnAttribute()
        { }

        public DataColumnAttribute(int colIndex, SqlDbType sqlDataType, bool allowNull)
        {
            ColIndex = colIndex;
            SqlDataType = sqlDataType;
            AllowNull = allowNull;
        }

        public DataColumnAttribute(int colIndex, SqlDbType sqlDataType, bool allowNull, int fieldLength)
            : this(colIndex, sqlDataType, allowNull)
        {
            FieldLength = fieldLength;
        }

        public DataColumnAttribute(int colIndex, SqlDbType sqlDataType, bool allowNull, bool isPrimaryKey, bool isIdentity)
            : this(colIndex, sqlDataType, allowNull)
        {
            IsPrimaryKey = isPrimaryKey;
            IsIdentity = isIdentity;
        }

        public int ColIndex { get; set; }

        public SqlDbType SqlDataType { get; set; }

        public bool AllowNull { get; set; }

        public int FieldLength { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool IsIdentity { get; set; }

        public bool IsReadOnly { get; set; }

        public bool IsTimeOnly { get; set; }

        /// <summary>
        /// Entity type whose primary key this column refers to, or null.
        /// </summary>
        public Type ForeignType { get; set; }

        public RelationActions OnUpdate { get; set; }

        public RelationActions OnDelete { get; set; }
    }
}
