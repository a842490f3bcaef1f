using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Teldalia.Common.Data.Sql.Adapter
{
    /// <summary>
    /// The database table column schema information.
    /// </summary>
    [Serializable]
    public class DbColumnSchema : ISerializable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the column name.
        /// </summary>
        /// <value>
        /// The name of the column name.
        /// </value>
        public string ColumnName { get; set; }

        /// <summary>
        /// Gets or sets the data column's database type.
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        public DbType DataType { get; set; }

        /// <summary>
        /// Gets or sets the data max length.
        /// </summary>
        /// <value>
        /// The length of the max data.
        /// </value>
        public int MaxLength { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the column can accept null data.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is nullable; otherwise, <c>false</c>.
        /// </value>
        public bool IsNullable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid identity.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid identity column; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidIdentity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is identity.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is identity; otherwise, <c>false</c>.
        /// </value>
        public bool IsIdentity { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DbColumnSchema"/> class.
        /// </summary>
        public DbColumnSchema()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DbColumnSchema"/> class.
        /// </summary>
        public DbColumnSchema(SerializationInfo info, StreamingContext context)
        {
            // Each field is read in its own try block, so a stream that lacks a field or holds it
            // with another type leaves that property at its default and the rest still load.
            try
            {
                ColumnName = info.GetString("ColumnName");
            }
            catch { }

            try
            {
                DataType = (DbType)info.GetValue("DataType", typeof(DbType));
            }
            catch { }

            try
            {
                MaxLength = info.GetInt32("MaxLength");
            }
            catch { }

            try
            {
                IsNullable = info.GetBoolean("IsNullable");
            }
            catch { }

            try
            {
                IsValidIdentity = info.GetBoolean("IsValidIdentity");
            }
            catch { }

            try
            {
                IsIdentity = info.GetBoolean("IsIdentity");
            }
            catch { }
        }

        /// <summary>
        /// The keys written here must match the names read by the deserialization constructor, or
        /// those properties silently come back as defaults.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ColumnName", ColumnName);
            info.AddValue("DataType", DataType);
            info.AddValue("MaxLength", MaxLength);
            info.AddValue("IsNullable", IsNullable);
            info.AddValue("IsValidIdentity", IsValidIdentity);
            info.AddValue("IsIdentity", IsIdentity);
        }

        #endregion
    }

    /// <summary>
    /// Maps column names to column schemas for one table or entity, using the default
    /// case-sensitive string comparer.
    /// </summary>
    [Serializable]
    public class DbColumnSchemaCollection : Dictionary<string, DbColumnSchema>, ISerializable
    {
        /// <summary>
        /// Gets or sets the entity name.
        /// </summary>
        /// <value>The name of the entity.</value>
        public string EntityName { get; set; }

        public DbColumnSchemaCollection() { }

        /// <summary>
        /// Dictionary entries are restored by the base constructor only after deserialization
        /// completes, so the collection may look empty inside this constructor.
        /// </summary>
        public DbColumnSchemaCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Unlike the column fields, this read is unguarded: a stream without "EntityName"
            // makes deserialization throw.
            EntityName = info.GetString("EntityName");
        }

        /// <summary>
        /// The base call stores the dictionary entries and comparer; dropping it would lose every
        /// column.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("EntityName", EntityName);

            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Maps entity names to their column collections and adds no state of its own, so serialization
    /// defers entirely to the dictionary.
    /// </summary>
    [Serializable]
    public class DbSchema : Dictionary<string, DbColumnSchemaCollection>, ISerializable
    {
        public DbSchema()
        {
        }

        /// <summary>
        /// Needed for ISerializable deserialization of a Dictionary subclass; without it the
        /// formatter cannot rebuild a DbSchema.
        /// </summary>
        public DbSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
