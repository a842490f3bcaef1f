using System;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Marks an entity whose table is a log table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LogTableAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an entity whose identity values are not exported with the configuration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NoIdentityExportAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property whose text is a localized resource.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LocalizedResourceAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks the property that lists of the entity sort by when no sort is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultSortPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property that the settings managers do not store.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NoSettingAttribute : Attribute
    {
    }
}
