using System;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Thrown when a property (or column) named by a caller is not found on an entity type.
    /// </summary>
    [Serializable]
    public class PropertyNotFoundException : Exception
    {
        public PropertyNotFoundException(string propertyName)
            : base(string.Format("Property {0} not found.", propertyName))
        {
            PropertyName = propertyName;
        }

        public PropertyNotFoundException(string propertyName, Type type)
            : base(string.Format("Property {0} not found on type {1}.", propertyName, type.Name))
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
