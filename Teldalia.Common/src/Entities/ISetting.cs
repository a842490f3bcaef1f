using System;

namespace Teldalia.Common.Entities
{
    // interface ISetting
    public interface ISetting
    {
        /// <summary>
        /// Unique key for this object
        /// </summary>
        int ID { get; }

        string Attribute { get; set; }

        /// <summary>
        /// The value is kept as a string, and SettingValueType says how to parse it.
        /// </summary>
        string Value { get; set; }
    }
}
