/*
 * Describes one entity type derived from TeldaliaBase by reflecting over its attributes and
 * properties. The constructor reads the type-level attributes once: log table, no identity export
 * and table name. It also builds the matching SortedBindingList type. Everything else is computed
 * on first access and cached in fields, mostly under one of three lock objects. Properties feeds
 * the column, related-entity, localized and custom-property lists, and ColumnSchemas in turn backs
 * the primary key and identity lookups, name lookups and nullability and relation queries. The
 * cached related lists skip foreign keys whose related type is a log table, while the ForLog
 * variants keep them and are rebuilt on every call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using System.Reflection;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// The underlying system information for a specific entity.
    /// </summary>
    public class EntitySchema
    {
        #region Constructor

        public EntitySchema(Type _entityType)
        {
            // IsSubclassOf is strict, so TeldaliaBase itself is rejected as well as unrelated
            // types.
            if (!_entityType.IsSubclassOf(typeof(TeldaliaBase)))
                throw new InvalidCastException("This class is only designed for use with entity types derived from TeldaliaBase.");

            this.entityType = _entityType;
            // These flags and the table name are set only here; no member changes them later.
            if (this.GetLogTableAttrib() != null)
                this.isLogTable = true;
            if (this.GetNoIdentityExportAttrib() != null)
                this.noIdentityExport = true;
            TableNameAttribute attrib = this.GetTableNameAttrib();
            if (attrib != null)
                this.tableName = attrib.Name;
            // For an entity type T this yields the closed type SortedBindingList<T>, which callers
            // can instantiate to hold lists of that entity.
            this.genericListType = typeof(SortedBindingList<>).MakeGenericType(new Type[] { this.entityType });
        }

        #endregion

        #region Fields and properties

        /// <summary>
        /// Stays string.Empty when the type has no TableNameAttribute;
        /// TeldaliaSchema.GetEntitySchemaByTableName and GetTableName return this value as it
        /// stands.
        /// </summary>
        private string tableName = string.Empty;

        public Type EntityType
        {
            get { return entityType; }
        }
        private Type entityType;

        /// <summary>
        /// Parses the type's simple name into the EntityType enum on every read; Enum.Parse throws
        /// when no member has that exact name.
        /// </summary>
        public Teldalia.Common.Entities.EntityType EntityTypeEnum
        {
            get { return TeldaliaSchema.GetEntityEnumByType(EntityType); }
        }

        public Type GenericListType
        {
            get { return genericListType; }
        }
        private Type genericListType;

        public bool IsLogTable
        {
            get { return isLogTable; }
        }
        private bool isLogTable = false;

        public bool NoIdentityExport
        {
            get { return noIdentityExport; }
        }
        private bool noIdentityExport = false;

        /// <summary>
        /// Set by TeldaliaSchema.UpdateSchemaSupported when the database schema it is given has no
        /// table with this TableName.
        /// </summary>
        public bool IsUnsupported			// indicate it is not supported
        {
            get { return isUnsupported; }
            set { isUnsupported = value; }
        }
        private bool isUnsupported = false;

        public string TableName
        {
            get { return this.tableName; }
        }

        /// <summary>
        /// Yields an empty string rather than null when no column is marked as primary key.
        /// </summary>
        public string PrimaryKeyField
        {
            get
            {
                if (PrimaryKeyColumnSchema == null)
                    return String.Empty;

                return PrimaryKeyColumnSchema.ColumnName;
            }
        }

        private ColumnSchema primaryKeySchema = null;

        /// <summary>
        /// Picks the first IsPrimaryKey column in ColumnSchemas' sorted order and caches it. When
        /// none qualifies the field stays null, so the scan is repeated on every read.
        /// </summary>
        public ColumnSchema PrimaryKeyColumnSchema
        {
            get 
            {
                if (this.primaryKeySchema != null)
                    return primaryKeySchema;

                foreach (ColumnSchema col in this.ColumnSchemas)
                {
                    if (col.Attributes.IsPrimaryKey)
                    {
                        this.primaryKeySchema = col;
                        break;
                    }
                }

                return this.primaryKeySchema; 
            }
        }

        private ColumnSchema identitySchema = null;

        /// <summary>
        /// A column qualifies as either a database identity (IsIdentity) or a software identity
        /// (IsSWIdentity); the first in sorted order wins and is cached. A null result is not
        /// cached.
        /// </summary>
        public ColumnSchema IdentityColumnSchema
        {
            get
            {
                if (this.identitySchema != null)
                    return identitySchema;

                foreach (ColumnSchema col in this.ColumnSchemas)
                {
                    if (col.IsIdentity || col.IsSWIdentity)
                    {
                        this.identitySchema = col;
                        break;
                    }
                }

                return this.identitySchema;
            }
        }

        private object lockIdentity = new object();

        /// <summary>
        /// This check and HaveSWIdentityColumn inspect the same single column found by
        /// IdentityColumnSchema, so a later column with the other kind of identity is never
        /// considered.
        /// </summary>
        public bool HaveIdentityColumn
        {
            get
            {
                if (this.IdentityColumnSchema == null)
                    return false;
                return this.IdentityColumnSchema.IsIdentity;
            }
        }

        public bool HaveSWIdentityColumn
        {
            get
            {
                if (this.IdentityColumnSchema == null)
                    return false;
                return this.IdentityColumnSchema.IsSWIdentity;
            }
        }

        /// <summary>
        /// Requires an identity column, because a null schema makes the increment throw
        /// NullReferenceException. The increment runs under lockIdentity, so concurrent calls on
        /// the same schema get distinct values: with LastId 41, the call stores and returns 42.
        /// Code that writes LastId directly bypasses this lock.
        /// </summary>
        public int GetNextSWIdentity()
        {
            int id = 0;
            lock (lockIdentity)
            {
                ColumnSchema schema = this.IdentityColumnSchema;
                id = ++(schema.LastId);
            }
            return id;
        }

        /// <summary>
        /// Tri-state cache: -1 means not checked yet, 1 means the type has an IsDeleted property
        /// and 0 means it has none.
        /// </summary>
        private int hasIsDeleted = -1;

        public bool HasIsDeleted
        {
            get
            {
                if (this.hasIsDeleted == -1)
                {
                    PropertyInfo info = this.entityType.GetProperty("IsDeleted");
                    if (info != null)
                        this.hasIsDeleted = 1;    // true
                    else
                        this.hasIsDeleted = 0;    // false
                }

                return (this.hasIsDeleted == 1);
            }
        }

        /// <summary>
        /// Gets a list of the column names defined as properties on this entity (type)
        /// </summary>
        public List<string> ColumnNames
        {
            get
            {
                List<string> ret = new List<string>();
                foreach (ColumnSchema col in this.ColumnSchemas)
                {
                    ret.Add(col.ColumnName);
                }
                return ret;
            }
        }

        /// <summary>
        /// Matches the column name exactly and case-sensitively. It throws
        /// PropertyNotFoundException instead of returning a default, and so do the two
        /// relation-action lookups below.
        /// </summary>
        public bool IsFieldNullable(string fieldName)
        {
            foreach (ColumnSchema col in ColumnSchemas)
            {
                if (col.ColumnName == fieldName)
                    return col.Attributes.AllowNull;
            }

            throw new PropertyNotFoundException(fieldName);
        }

        /// <summary>
        /// Returns the OnDelete action from the matching column's DataColumnAttribute data.
        /// </summary>
        public RelationActions GetRelationActionOnDelete(string fieldName)
        {
            foreach (ColumnSchema col in ColumnSchemas)
            {
                if (col.ColumnName == fieldName)
                    return col.Attributes.OnDelete;
            }

            throw new PropertyNotFoundException(fieldName);
        }

        /// <summary>
        /// Returns the OnUpdate action from the matching column's DataColumnAttribute data.
        /// </summary>
        public RelationActions GetRelationActionOnUpdate(string fieldName)
        {
            foreach (ColumnSchema col in ColumnSchemas)
            {
                if (col.ColumnName == fieldName)
                    return col.Attributes.OnUpdate;
            }

            throw new PropertyNotFoundException(fieldName);
        }

        private List<PropertyInfo> properties = null;
        private object lockProperties = new object();

        /// <summary>
        /// Built once under lockProperties from the type's public properties. The same list
        /// instance is handed to every caller, so changing it changes what all the derived lists
        /// see when they are first built.
        /// </summary>
        public List<PropertyInfo> Properties
        {
            get
            {
                lock (lockProperties)
                {
                    if (properties == null)
                    {
                        properties = new List<PropertyInfo>();
                        properties.AddRange(entityType.GetProperties());
                    }
                }
                return properties;
            }
        }

        private List<PropertySchema> relatedListProps = null;
        private object lockRelated = new object();

        /// <summary>
        /// Keeps generic-typed properties whose first type argument derives from TeldaliaBase, such
        /// as a list of child entities, and that also carry a ForeignKeyAttribute. A
        /// Nullable&lt;int&gt; property is generic too, but int fails the TeldaliaBase test. The
        /// log-table exclusion checks the attribute's RelatedType rather than the list's element
        /// type. Calling TeldaliaSchema.GetEntitySchema may create and register that type's schema.
        /// </summary>
        public List<PropertySchema> RelatedListProps
        {
            get
            {
                lock (lockRelated)
                {
                    if (this.relatedListProps == null)
                    {
                        relatedListProps = new List<PropertySchema>();

                        foreach (PropertyInfo prop in Properties)
                        {
                            if (prop.PropertyType.IsGenericType)
                            {
                                Type relatedEntityType = prop.PropertyType.GetGenericArguments()[0];
                                if (typeof(TeldaliaBase).IsAssignableFrom(relatedEntityType))
                                {
                                    ForeignKeyAttribute fkAttrib = GetForeignKeyAttrib(prop);
                                    if (fkAttrib != null)
                                        if (!TeldaliaSchema.GetEntitySchema(fkAttrib.RelatedType).IsLogTable)
                                            relatedListProps.Add(new PropertySchema(this, prop, fkAttrib));
                                }
                            }
                        }
                    }
                }
                return this.relatedListProps;
            }
        }

        //no skip log table
        public List<PropertySchema> GetRelatedListPropsForLog()
        {
            List<PropertySchema> list = new List<PropertySchema>();

            foreach (PropertyInfo prop in Properties)
            {
                if (prop.PropertyType.IsGenericType)
                {
                    Type relatedEntityType = prop.PropertyType.GetGenericArguments()[0];
                    if (typeof(TeldaliaBase).IsAssignableFrom(relatedEntityType))
                    {
                        ForeignKeyAttribute fkAttrib = GetForeignKeyAttrib(prop);
                        if (fkAttrib != null)
                            list.Add(new PropertySchema(this, prop, fkAttrib));
                    }
                }
            }
            return list;
        }

        private List<PropertySchema> relatedEntityProps = null;

        /// <summary>
        /// Collects single-reference properties whose own type derives from TeldaliaBase and that
        /// carry a ForeignKeyAttribute, leaving out relations to log tables. It shares lockRelated
        /// with the other related lists.
        /// </summary>
        public List<PropertySchema> RelatedEntityProps
        {
            get
            {
                lock (lockRelated)
                {
                    if (this.relatedEntityProps == null)
                    {
                        relatedEntityProps = new List<PropertySchema>();

                        foreach (PropertyInfo prop in Properties)
                        {
                            if (typeof(TeldaliaBase).IsAssignableFrom(prop.PropertyType))
                            {
                                ForeignKeyAttribute fkAttrib = GetForeignKeyAttrib(prop);
                                if (fkAttrib != null)
                                    if (!TeldaliaSchema.GetEntitySchema(fkAttrib.RelatedType).IsLogTable)
                                        relatedEntityProps.Add(new PropertySchema(this, prop, fkAttrib));
                            }
                        }
                    }
                }
                return this.relatedEntityProps;
            }
        }

        /// <summary>
        /// This is the uncached variant of RelatedEntityProps that keeps relations to log tables.
        /// </summary>
        public List<PropertySchema> GetRelatedEntityPropsForLog()
        {
            List<PropertySchema> list = new List<PropertySchema>();

            foreach (PropertyInfo prop in Properties)
            {
                if (typeof(TeldaliaBase).IsAssignableFrom(prop.PropertyType))
                {
                    ForeignKeyAttribute fkAttrib = GetForeignKeyAttrib(prop);
                    if (fkAttrib != null)
                        list.Add(new PropertySchema(this, prop, fkAttrib));
                }
            }
            return list;
        }

        private List<Type> relatedEntityTypes = null;

        /// <summary>
        /// Lists distinct RelatedType values from RelatedEntityProps in first-seen order. It calls
        /// RelatedEntityProps while already holding lockRelated, which works because C# locks are
        /// reentrant on the same thread.
        /// </summary>
        public List<Type> RelatedEntityTypes
        {
            get
            {
                lock (lockRelated)
                {
                    if (this.relatedEntityTypes == null)
                    {
                        relatedEntityTypes = new List<Type>();
                        foreach (PropertySchema prop in RelatedEntityProps)
                        {
                            if (!this.relatedEntityTypes.Contains(prop.ForeignKeyAttribs.RelatedType))
                                this.relatedEntityTypes.Add(prop.ForeignKeyAttribs.RelatedType);
                        }
                    }
                }
                return this.relatedEntityTypes;
            }
        }

        private List<Type> relatedListTypes = null;

        /// <summary>
        /// Combines related types from both RelatedListProps and RelatedEntityProps, list relations
        /// first, without duplicates. For example, list relations to types A and B plus an entity
        /// relation to A give [A, B].
        /// </summary>
        public List<Type> RelatedListTypes
        {
            get
            {
                lock (lockRelated)
                {
                    if (this.relatedListTypes == null)
                    {
                        relatedListTypes = new List<Type>();
                        foreach (PropertySchema prop in RelatedListProps)
                        {
                            if (!this.relatedListTypes.Contains(prop.ForeignKeyAttribs.RelatedType))
                                this.relatedListTypes.Add(prop.ForeignKeyAttribs.RelatedType);
                        }

                        foreach (PropertySchema prop in RelatedEntityProps)
                        {
                            if (!this.relatedListTypes.Contains(prop.ForeignKeyAttribs.RelatedType))
                                this.relatedListTypes.Add(prop.ForeignKeyAttribs.RelatedType);
                        }
                    }
                }
                return this.relatedListTypes;
            }
        }
        

        private List<PropertyInfo> localizedProps = null;

        /// <summary>
        /// 多语言属性。
        /// </summary>
        public List<PropertyInfo> LocalizedProperties
        {
            // Built once under lockProperties. The nested Properties call takes the same lock
            // again, which is allowed because the lock is reentrant.
            get
            {
                lock (lockProperties)
                {
                    if (this.localizedProps == null)
                    {
                        localizedProps = new List<PropertyInfo>();

                        foreach (PropertyInfo prop in Properties)
                        {
                            if (IsLocalizedProperty(prop))
                                localizedProps.Add(prop);
                        }
                    }
                }
                return this.localizedProps;
            }
        }

        /// <summary>
        /// 是否是多语言属性。
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        private bool IsLocalizedProperty(PropertyInfo prop)
        {
            // GetCustomAttributes(true) also returns attributes inherited from overridden base
            // properties, so an inherited LocalizedResourceAttribute counts.
            foreach (Attribute attrib in prop.GetCustomAttributes(true))
            {
                LocalizedResourceAttribute attr = attrib as LocalizedResourceAttribute;
                if (attr != null)
                    return true;
            }

            return false;
        }

        private Dictionary<string, ColumnSchema> dicColumnSchemas = null;
        private object lockColumns = new object();

        /// <summary>
        /// Refills the name-to-column dictionary from ColumnSchemas on every call before looking up
        /// the name. The lookup is case-sensitive, and it returns null for an unknown name. If two
        /// columns share a name, the one later in sorted order wins.
        /// </summary>
        public ColumnSchema GetColumnByName(string colName)
        {
            lock (lockColumns)
            {
                if (dicColumnSchemas == null)
                    dicColumnSchemas = new Dictionary<string, ColumnSchema>();
                foreach (ColumnSchema col in ColumnSchemas)
                {
                    dicColumnSchemas[col.ColumnName] = col;
                }

                if (dicColumnSchemas.ContainsKey(colName))
                    return dicColumnSchemas[colName];
            }
            return null;
        }

        /// <summary>
        /// Uses the text after the last underscore of the enum member name, so a member named X_Y
        /// looks up column "Y". With no underscore, LastIndexOf returns -1 and the whole name is
        /// used.
        /// </summary>
        public ColumnSchema GetColumnByEntityField(EntityField entityField)
        {
            string fieldName = entityField.ToString();
            string colName = fieldName.Substring(fieldName.LastIndexOf("_", StringComparison.Ordinal) + 1);
            return GetColumnByName(colName);
        }

        private List<ColumnSchema> columnSchemas = null;

        /// <summary>
        /// Wraps every property that has a DataColumnAttribute, together with its
        /// SoftwareIdentityAttribute or null, then sorts them with ColumnSchema's own comparison.
        /// That order decides which primary-key or identity column is found first. The cached
        /// instances also keep the IsUnsupported and identity changes that TeldaliaSchema makes to
        /// them.
        /// </summary>
        public List<ColumnSchema> ColumnSchemas
        {
            get 
            {
                lock (lockColumns)
                {
                    if (columnSchemas == null)
                    {
                        columnSchemas = new List<ColumnSchema>();

                        foreach (PropertyInfo prop in Properties)
                        {
                            DataColumnAttribute columnAttrib = GetAttrib<DataColumnAttribute>(prop);
                            if (columnAttrib != null)
                                columnSchemas.Add(new ColumnSchema(prop, columnAttrib, GetAttrib<SoftwareIdentityAttribute>(prop)));
                        }

                        columnSchemas.Sort();
                    }
                }
                return this.columnSchemas; 
            }
        }

        private List<PropertyInfo> customProperties = null;
        private Dictionary<string, FieldInfo> dicCustomPropertyFields;

        /// <summary>
        /// Does a linear, case-sensitive search over CustomProperties and returns null when no
        /// match is found.
        /// </summary>
        public PropertyInfo GetCustomPropByName(string propName)
        {
            foreach (PropertyInfo prop in CustomProperties)
            {
                if (prop.Name == propName)
                    return prop;
            }

            return null;
        }

        /// <summary>
        /// Holds the properties that carry a CustomEntityPropertyAttribute. It is built once under
        /// lockColumns and keeps Properties' order.
        /// </summary>
        public List<PropertyInfo> CustomProperties
        {
            get
            {
                lock (lockColumns)
                {
                    if (customProperties == null)
                    {
                        customProperties = new List<PropertyInfo>();

                        foreach (PropertyInfo prop in Properties)
                        {
                            CustomEntityPropertyAttribute customProp = GetCustomPropertyAttrib(prop);
                            if (customProp != null)
                                customProperties.Add(prop);
                        }
                    }
                }
                return customProperties; 
            }
        }

        /// <summary>
        /// On the first call, this maps each custom property that names a FieldName to that
        /// instance field on the entity type. Type.GetField does not find private fields declared
        /// in base classes, so such lookups store null. A non-null field is read directly,
        /// bypassing the property getter. A property that is not mapped, has an empty FieldName or
        /// maps to null falls back to propInfo.GetValue.
        /// </summary>
        public object GetCustomPropertyValue(PropertyInfo propInfo, object obj)
        {
            FieldInfo field = null;
            lock (lockColumns)
            {
                if (dicCustomPropertyFields == null)
                {
                    dicCustomPropertyFields = new Dictionary<string, FieldInfo>();
                    foreach (PropertyInfo prop in Properties)
                    {
                        CustomEntityPropertyAttribute customProp = GetCustomPropertyAttrib(prop);
                        if (customProp != null)
                        {
                            if (!String.IsNullOrEmpty(customProp.FieldName))
                            {
                                dicCustomPropertyFields[prop.Name] = entityType.GetField(customProp.FieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            }
                        }
                    }
                }

                if (dicCustomPropertyFields.ContainsKey(propInfo.Name))
                    field = dicCustomPropertyFields[propInfo.Name];

            }

            if (field != null)
            {
                return field.GetValue(obj);
            }

            return propInfo.GetValue(obj,null);
        }

        /// <summary>
        /// Returns the first attribute assignable to T, including inherited ones and subclasses of
        /// T, or null. The three property-level helpers below do the same for fixed attribute
        /// types.
        /// </summary>
        private T GetAttrib<T>(PropertyInfo propInfo) where T : class
        {
            foreach (Attribute attrib in propInfo.GetCustomAttributes(true))
            {
                T tAttrib = attrib as T;
                if (tAttrib != null)
                    return tAttrib;
            }

            return null;
        }

        private CustomEntityPropertyAttribute GetCustomPropertyAttrib(PropertyInfo propInfo)
        {
            foreach (Attribute attrib in propInfo.GetCustomAttributes(true))
            {
                CustomEntityPropertyAttribute customAttrib = attrib as CustomEntityPropertyAttribute;
                if (customAttrib != null)
                    return customAttrib;
            }

            return null;
        }

        private ForeignKeyAttribute GetForeignKeyAttrib(PropertyInfo propInfo)
        {
            foreach (Attribute attrib in propInfo.GetCustomAttributes(true))
            {
                ForeignKeyAttribute fkAttrib = attrib as ForeignKeyAttribute;
                if (fkAttrib != null)
                    return fkAttrib;
            }

            return null;
        }

        /// <summary>
        /// This and the two type-level helpers below scan the entity type's attributes, including
        /// inherited ones, and return the first match or null. Only the constructor calls them.
        /// </summary>
        private LogTableAttribute GetLogTableAttrib()
        {

            foreach (Attribute attrib in entityType.GetCustomAttributes(true))
            {
                LogTableAttribute logAttrib = attrib as LogTableAttribute;
                if (logAttrib != null)
                    return logAttrib;
            }

            return null;
        }

        private NoIdentityExportAttribute GetNoIdentityExportAttrib()
        {

            foreach (Attribute attrib in entityType.GetCustomAttributes(true))
            {
                NoIdentityExportAttribute nieAttrib = attrib as NoIdentityExportAttribute;
                if (nieAttrib != null)
                    return nieAttrib;
            }

            return null;
        }
        private TableNameAttribute GetTableNameAttrib()
        {

            foreach (Attribute attrib in entityType.GetCustomAttributes(true))
            {
                TableNameAttribute tableNameAttrib = attrib as TableNameAttribute;
                if (tableNameAttrib != null)
                    return tableNameAttrib;
            }

            return null;
        }

        /// <summary>
        /// 获取entity所有属性
        /// </summary>
        /// <param name="writableOnly">是否仅仅只要可以writer的属性（对应数据库为非identity列）</param>
        /// <param name="valueTypeOnly">是否仅仅只要值类型</param>
        /// <returns></returns>
        public List<PropertyInfo> GetProperties(bool writableOnly, bool valueTypeOnly)
        {
            // Both flags false returns a fresh copy of all properties. With valueTypeOnly, a
            // string property is excluded because string is a reference type, while int? is kept
            // because Nullable is a struct. writableOnly only checks that a setter exists.
            List<PropertyInfo> ret = new List<PropertyInfo>();
            foreach (PropertyInfo prop in this.Properties)
            {
                if (!writableOnly || prop.CanWrite)
                {
                    if (!valueTypeOnly || prop.PropertyType.IsValueType)
                    {
                        ret.Add(prop);
                    }
                }
            }
            return ret;
        }

        #endregion
    }
}
